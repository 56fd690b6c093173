/*
 * Extends TabItem with one image-valued dependency property, Source, whose default is null. The
 * empty constructor adds no behavior, so the image has an effect only where a style or template
 * reads it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace CamShop.Controls
{
    /// <summary>
    /// 选项卡样式原件
    /// </summary>
    public class ImageTabItem : TabItem
    {
        public static readonly DependencyProperty SourceProperty =
            DependencyProperty.Register("Source", typeof(ImageSource), typeof(ImageTabItem),
                new FrameworkPropertyMetadata());

        public ImageSource Source
        {
            get { return (ImageSource)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        public ImageTabItem()
        {

        }
    }
}
