using System.Windows;
using LanleVel.MVVM.Framework;

namespace CamShop.ViewModels.Services
{
    /// <summary>
    /// 主窗口的事件处理
    /// </summary>
    public static class CommoMainViewModelService
    {
        /// <summary>
        /// Files dragged onto the main window are copied; anything else is refused.
        /// </summary>
        public static void DragEnter(EventCommandParameter parameter)
        {
            if (parameter.EventArgs is DragEventArgs e)
            {
                e.Effects = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Ends the window's mouse capture when the left button is let go.
        /// </summary>
        public static void MouseLeftButtonUp(EventCommandParameter parameter)
        {
            (parameter.Parameter as UIElement)?.ReleaseMouseCapture();
        }
    }
}
