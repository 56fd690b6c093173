/*
 * A RadioButton subclass with no added behavior; its look comes only from the paired XAML.
 */
using System.Windows;
using System.Windows.Controls;
using CamShop;

namespace CamShop.Controls
{
    /// <summary>
    /// CommonRadioButton.xaml 的交互逻辑
    /// </summary>
    public partial class CommonRadioButton : RadioButton
    {
        public CommonRadioButton()
        {
            // Loads the parts defined in XAML; without this call they never appear.
            InitializeComponent();
        }
    }
}
