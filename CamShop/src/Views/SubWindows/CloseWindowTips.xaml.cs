using System.Windows;
using System.Windows.Controls;

namespace CamShop.Views.SubWindows
{
    /// <summary>
    /// Interaction logic for CloseWindowTips.xaml
    /// </summary>
    public partial class CloseWindowTips : Window
    {
        /// <summary>
        /// The dialog only loads its XAML; TipsTb and ContentTb are set elsewhere.
        /// </summary>
        public CloseWindowTips()
        {
            InitializeComponent();
        }
    }
}
