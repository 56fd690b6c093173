/*
 * Code-behind for a registration window; the constructor only loads its XAML layout and adds no
 * behavior of its own.
 */
using System.Windows;
using System.Windows.Controls;
using CamShop.ViewModels.Visualizer;

namespace CamShop.Views.SubWindows
{
    /// <summary>
    /// Interaction logic for IRISRegisterWin.xaml
    /// </summary>
    public partial class IRISRegisterWin : Window
    {
        public IRISRegisterWin()
        {
            InitializeComponent();
        }
    }
}
