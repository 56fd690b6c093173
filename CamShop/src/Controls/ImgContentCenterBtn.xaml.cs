/*
 * Gives a XAML-defined control three image dependency properties named for the normal, hover and
 * pressed states. Unlike the two radio controls, it has no disabled slot. Each property is a plain
 * wrapper with a null default, and the constructor only loads the markup.
 */
using System.Windows;
using System.Windows.Media;

namespace CamShop.Controls
{
    /// <summary>
    /// ImgContentCenterBtn.xaml 的交互逻辑
    /// </summary>
    public partial class ImgContentCenterBtn
    {
        /// <summary>
        /// Empty metadata means no default image, no inheritance and no change callback, so setting
        /// a new image triggers nothing in code.
        /// </summary>
        public static readonly DependencyProperty SourceProperty =
            DependencyProperty.Register("Source", typeof(ImageSource), typeof(ImgContentCenterBtn),
                new FrameworkPropertyMetadata());

        public static readonly DependencyProperty HoverSourceProperty =
            DependencyProperty.Register("HoverSource", typeof(ImageSource), typeof(ImgContentCenterBtn),
                new FrameworkPropertyMetadata());

        public static readonly DependencyProperty PressSourceProperty =
            DependencyProperty.Register("PressSource", typeof(ImageSource), typeof(ImgContentCenterBtn),
                new FrameworkPropertyMetadata());

        public ImageSource Source
        {
            get { return (ImageSource)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        public ImageSource HoverSource
        {
            get { return (ImageSource)GetValue(HoverSourceProperty); }
            set { SetValue(HoverSourceProperty, value); }
        }

        public ImageSource PressSource
        {
            get { return (ImageSource)GetValue(PressSourceProperty); }
            set { SetValue(PressSourceProperty, value); }
        }

        public ImgContentCenterBtn()
        {
            InitializeComponent();
        }
    }
}
