/*
 * Holds four image-valued dependency properties for a XAML-defined control, named for the normal,
 * hover, pressed and disabled states. Each CLR property only wraps GetValue and SetValue, so
 * styles, bindings or templates can supply the images through the WPF property system. The
 * constructor loads the control's markup through InitializeComponent. No property has a change
 * callback, so no code here reacts when an image is swapped.
 */
using System.Windows;
using System.Windows.Media;

namespace CamShop.Controls
{
    /// <summary>
    /// ImageFillRadioBtn.xaml 的交互逻辑
    /// </summary>
    public partial class ImageFillRadioBtn
    {
        /// <summary>
        /// Registered with empty metadata, so the default is null and no callback or coercion runs.
        /// The other three properties follow the same pattern.
        /// </summary>
        public static readonly DependencyProperty SourceProperty =
            DependencyProperty.Register("Source", typeof(ImageSource), typeof(ImageFillRadioBtn),
                new FrameworkPropertyMetadata());

        public static readonly DependencyProperty HoverSourceProperty =
           DependencyProperty.Register("HoverSource", typeof(ImageSource), typeof(ImageFillRadioBtn),
               new FrameworkPropertyMetadata());

        public static readonly DependencyProperty PressSourceProperty =
          DependencyProperty.Register("PressSource", typeof(ImageSource), typeof(ImageFillRadioBtn),
              new FrameworkPropertyMetadata());

        public static readonly DependencyProperty DisabledSourceProperty =
          DependencyProperty.Register("DisabledSource", typeof(ImageSource), typeof(ImageFillRadioBtn),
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

        public ImageSource DisabledSource
        {
            get { return (ImageSource)GetValue(DisabledSourceProperty); }
            set { SetValue(DisabledSourceProperty, value); }
        }

        public ImageFillRadioBtn()
        {
            InitializeComponent();
        }
    }
}
