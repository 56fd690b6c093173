/*
 * Code-behind for a loading window; it only loads its XAML layout and holds no logic.
 */
using System.Windows;
using System.Windows.Controls;
using CamShop.Controls;

namespace CamShop.Views.SubWindows
{
    /// <summary>
    /// LoadingView.xaml 的交互逻辑
    /// </summary>
    public partial class LoadingView : Window
    {
        public LoadingView()
        {
            InitializeComponent();
        }
    }
}
