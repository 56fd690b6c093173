using System.Windows.Media;

namespace CamShop.Controls
{
    /// <summary>
    /// ImageGrid.xaml 的交互逻辑
    /// </summary>
    public partial class ImageGrid
    {
        /// <summary>
        /// Neither property below raises change notifications, so bindings will not see later
        /// updates.
        /// </summary>
        public ImageGrid()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 图片源
        /// </summary>
        public ImageSource OrignalSource { get; set; }

        /// <summary>
        /// 当前旋转角度
        /// </summary>
        public double CurAngle { get; set; }

    }
}
