using System.Windows.Controls;

namespace CamShop.Views
{
    /// <summary>
    /// 主窗口承载的主视图
    /// </summary>
    public class FucView : UserControl
    {
    }
}
