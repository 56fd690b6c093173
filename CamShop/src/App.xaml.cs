/*
 * Registers a TitleBarSvc as the ITitleBarSvc instance in the static IocContainer, then creates
 * and shows VisualPreviewWin as the main window. The registration comes before the window is
 * built, so code that runs while the window is built can resolve the service; Resolve throws for a
 * type that was never registered.
 */
using System.Windows;
using CamShop.Enums;
using CamShop.Model;
using CamShop.ViewModels.Services.Visualizer;
using CamShop.Views.Visualizer;
using LanleVel.MVVM.Framework;

namespace CamShop
{
    /// <summary>
    /// App.xaml 的交互逻辑：注册服务后打开主窗口
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// 软件信息
        /// </summary>
        public static SoftwareModel SoftwareModel { get; } = new SoftwareModel();

        /// <summary>
        /// 视频渲染方式，默认 Direct3D
        /// </summary>
        public static SRenderMode RenderMode { get; set; } = SRenderMode.Direct3D;

        protected override void OnStartup(StartupEventArgs e)
        {
            // The base call raises the Startup event before any window exists.
            base.OnStartup(e);
            IocContainer.Register<ITitleBarSvc>(new TitleBarSvc());
            MainWindow = new VisualPreviewWin();
            MainWindow.Show();
        }
    }
}
