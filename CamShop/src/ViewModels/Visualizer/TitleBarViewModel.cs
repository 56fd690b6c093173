using System.Windows;

namespace CamShop.ViewModels.Visualizer
{
    /// <summary>
    /// 标题栏
    /// </summary>
    public class TitleBarViewModel
    {
        /// <summary>
        /// Closing the main window ends the program.
        /// </summary>
        public static void CloseWindow(Window window)
        {
            if (window == Application.Current.MainWindow)
            {
                Application.Current.Shutdown();
            }
        }
    }
}
