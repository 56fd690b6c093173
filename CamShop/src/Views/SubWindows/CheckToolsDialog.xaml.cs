/*
 * Code-behind for a dialog window whose constructor only loads its XAML-defined layout and adds no
 * behavior.
 */
using System.Windows;
using System.Windows.Controls;

namespace CamShop.Views.SubWindows
{
    /// <summary>
    /// CheckToolsDialog.xaml 的交互逻辑
    /// </summary>
    public partial class CheckToolsDialog : Window
    {

        public CheckToolsDialog()
        {
            InitializeComponent();
        }
    }
}
