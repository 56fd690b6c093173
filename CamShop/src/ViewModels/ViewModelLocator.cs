using System.Windows;

namespace CamShop.ViewModels
{
    /// <summary>
    /// The one place the views find their view models.
    /// </summary>
    public class ViewModelLocator
    {
        private static readonly ViewModelLocator instance = new ViewModelLocator();

        /// <summary>
        /// 主窗口
        /// </summary>
        public static Window MainViewInstance { get; set; }

        public static ViewModelLocator GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// 主窗口的 DataContext
        /// </summary>
        public CommonMainViewModel CommonMainViewModel { get; } = new CommonMainViewModel();
    }

    /// <summary>
    /// 主窗口的视图模型
    /// </summary>
    public class CommonMainViewModel
    {
    }
}
