/*
 * WPF user control whose only code loads its XAML-declared content.
 */
using System.Windows.Controls;

namespace CamShop.Controls.CustomControls
{
    /// <summary>
    /// PIPControl.xaml 的交互逻辑
    /// </summary>
    public partial class PIPContorl : UserControl
    {
        public PIPContorl()
        {
            // Without this call the control shows nothing.
            InitializeComponent();
        }
    }
}
