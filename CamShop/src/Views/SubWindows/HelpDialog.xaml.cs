using System.Windows;
using System.Windows.Controls;

namespace CamShop.Views.SubWindows
{
    /// <summary>
    /// Interaction logic for HelpDialog.xaml
    /// </summary>
    public partial class HelpDialog : Window
    {
        /// <summary>
        /// The dialog only loads its XAML here.
        /// </summary>
        public HelpDialog()
        {
            InitializeComponent();
        }
    }
}
