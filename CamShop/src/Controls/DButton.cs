using System.Windows.Controls;

namespace CamShop.Controls
{
    /// <summary>
    /// 对话框按钮
    /// </summary>
    public class DButton : Button
    {
    }
}
