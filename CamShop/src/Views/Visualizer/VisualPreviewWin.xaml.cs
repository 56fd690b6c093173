/*
 * Hosts the main preview window, whose content depends on App.RenderMode: in SDL2 mode it only
 * adds an SDL2Grid sized to the window, otherwise it registers itself as the main view, opens
 * maximized, borderless and transparent, hosts FucView and forwards drops and left mouse releases
 * to the main view-model service. Loading and closing are passed to title-bar helpers.
 * SetResizeAdorner attaches or detaches a resize adorner to match the application main window's
 * state, and EnableResizeAdorner switches that adorner on or off.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using CamShop.Enums;
using CamShop.ViewModels;
using CamShop.ViewModels.Services;
using CamShop.ViewModels.Services.Visualizer;
using LanleVel.MVVM.Framework;
using PreViewControl;
using Brushes = System.Windows.Media.Brushes;
using Point = System.Windows.Point;
using CamShop.ViewModels.Visualizer;
using CamShop.Controls;

namespace CamShop.Views.Visualizer
{
    /// <summary>
    /// VisualPreviewWin.xaml 的交互逻辑
    /// </summary>
    public partial class VisualPreviewWin
    {
        /// <summary>
        /// Created lazily on the first Normal state and then kept for reuse; it stays null until
        /// then.
        /// </summary>
        private WindowResizeAdorner resizeAdorner = null;
        public VisualPreviewWin()
        {
            InitializeComponent();
            Title = App.SoftwareModel.Soft_Name;
            Loaded += Window_Loaded;

            // Only the non-SDL2 branch registers the drop and mouse handlers, sets DataContext and
            // publishes this window as MainViewInstance.
            if (App.RenderMode == SRenderMode.SDL2)
            {
                SDL2Grid sdlGrid = new SDL2Grid();
                // Bindings to the element named Win keep the grid's size equal to that element's
                // actual width and height as it resizes.
                sdlGrid.SetBinding(WidthProperty,
                                          new System.Windows.Data.Binding("ActualWidth")
                                          {
                                              ElementName = "Win"
                                          });

                sdlGrid.SetBinding(HeightProperty,
                                          new System.Windows.Data.Binding("ActualHeight")
                                          {
                                              ElementName = "Win"
                                          });
                // AddChild fills the window's single Content slot with the grid.
                AddChild(sdlGrid);
            }
            else
            {
                AllowDrop = true;
                ViewModelLocator.MainViewInstance = this;
                WindowState = WindowState.Maximized;
                this.Drop += VisualPreviewWin_Drop;
                this.MouseLeftButtonUp += VisualPreviewWin_MouseLeftButtonUp;

                // DataContext comes from the shared locator's CommonMainViewModel, so the FucView
                // added below inherits it.
                DataContext = ViewModelLocator.GetInstance().CommonMainViewModel;
                AddChild(new FucView());
                // AllowsTransparency can only be set before the window is first shown, which is
                // why it is set here in the constructor, and only on a window without a style.
                WindowStyle = WindowStyle.None;
                AllowsTransparency = true;
            }

        }

        void VisualPreviewWin_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Wraps this window and the event args together so the service receives both the
            // source window and the mouse event.
            CommoMainViewModelService.MouseLeftButtonUp(new EventCommandParameter
            {
                Parameter = this,
                EventArgs = e
            });
        }

        void VisualPreviewWin_Drop(object sender, DragEventArgs e)
        {
            // A drop is forwarded to the service's DragEnter method, with this window and the drag
            // args.
            CommoMainViewModelService.DragEnter(new EventCommandParameter
            {
                Parameter = this,
                EventArgs = e
            });
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // The title-bar helper runs before base.OnClosing, which is where Closing event
            // subscribers are raised.
            TitleBarViewModel.CloseWindow(this);
            base.OnClosing(e);
        }

        void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The title-bar service is resolved from the IoC container when the window has loaded,
            // then handed this window.
            var titleBar = IocContainer.Resolve<ITitleBarSvc>();
            titleBar.MainWinLoad(this);
        }

        public void SetResizeAdorner()
        {
            // The adorner layer is looked up above the window's Content, which is also the element
            // the adorner is built on.
            System.Windows.Documents.AdornerLayer layer = System.Windows.Documents.AdornerLayer.GetAdornerLayer(Content as UIElement);
            // The state read here is the application main window's, which need not be this window.
            switch (System.Windows.Application.Current.MainWindow.WindowState)
            {
                case System.Windows.WindowState.Maximized:
                case System.Windows.WindowState.Minimized:
                    // On maximize or minimize the adorner is only detached, not discarded, so a later
                    // Normal state re-adds the same instance.
                    if (resizeAdorner != null)
                    {
                        layer.Remove(resizeAdorner);
                    }
                    return;
                case System.Windows.WindowState.Normal:
                    if (resizeAdorner == null)
                    {
                        resizeAdorner = new WindowResizeAdorner(Content as UIElement);
                    }
                    // Every other state has detached the adorner, so it is off the layer here.
                    layer.Add(resizeAdorner);
                    break;
            }
        }

        /// <summary>
        /// Sets IsEnabled on the existing adorner; before the first Normal state there is none and
        /// the call does nothing.
        /// </summary>
        public void EnableResizeAdorner(bool enable)
        {
            if (resizeAdorner != null)
            {
                resizeAdorner.IsEnabled = enable;
            }
        }
    }
}
