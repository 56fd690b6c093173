/*
 * A ProgressBar made indeterminate on construction, so it shows motion without a progress value.
 */
using System.Windows.Controls;

namespace CamShop.Controls
{
    /// <summary>
    /// 加载中的忙碌指示
    /// </summary>
    public class LoadingControl : ProgressBar
    {
        public LoadingControl()
        {
            IsIndeterminate = true;
        }
    }
}
