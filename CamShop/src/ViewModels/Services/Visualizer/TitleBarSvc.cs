using System.Windows;
using CamShop.Views.Visualizer;

namespace CamShop.ViewModels.Services.Visualizer
{
    /// <summary>
    /// 标题栏服务
    /// </summary>
    public interface ITitleBarSvc
    {
        void MainWinLoad(Window window);
    }

    public class TitleBarSvc : ITitleBarSvc
    {
        /// <summary>
        /// Puts the resize grip on the main window when it loads, and again each time its state
        /// changes.
        /// </summary>
        public void MainWinLoad(Window window)
        {
            if (window is VisualPreviewWin main)
            {
                main.SetResizeAdorner();
                main.StateChanged += (sender, e) => main.SetResizeAdorner();
            }
        }
    }
}
