/*
 * Declares the same four image slots as the fill variant, but registered with ImageRadioBtn as
 * owner, so the two controls keep separate property identities despite sharing names. Each wrapper
 * only forwards to GetValue and SetValue, which lets styles and bindings supply the images.
 * InitializeComponent in the constructor builds the element tree from the paired markup.
 */
using System.Windows;
using System.Windows.Media;

namespace CamShop.Controls
{
    /// <summary>
    /// ImageRadioBtn.xaml 的交互逻辑
    /// </summary>
    public partial class ImageRadioBtn
    {
        /// <summary>
        /// The owner type must stay ImageRadioBtn, because registering the name "Source" twice for
        /// one owner throws when the type initializes.
        /// </summary>
        public static readonly DependencyProperty SourceProperty =
            DependencyProperty.Register("Source", typeof(ImageSource), typeof(ImageRadioBtn),
                new FrameworkPropertyMetadata());

        public static readonly DependencyProperty HoverSourceProperty =
            DependencyProperty.Register("HoverSource", typeof(ImageSource), typeof(ImageRadioBtn),
                new FrameworkPropertyMetadata());

        public static readonly DependencyProperty PressSourceProperty =
            DependencyProperty.Register("PressSource", typeof(ImageSource), typeof(ImageRadioBtn),
                new FrameworkPropertyMetadata());

        public static readonly DependencyProperty DisabledSourceProperty =
            DependencyProperty.Register("DisabledSource", typeof(ImageSource), typeof(ImageRadioBtn),
                new FrameworkPropertyMetadata());

        /// <summary>
        /// Returns null until a value is set, since the metadata gives no default.
        /// </summary>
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

        public ImageRadioBtn()
        {
            InitializeComponent();
        }
    }
}
