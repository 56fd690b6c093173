/*
 * Puts a 12x12 Thumb in the adorned element's bottom-right corner and resizes the window that
 * holds the element while the thumb is dragged. The adorner owns the thumb through a
 * VisualCollection, reports it as its only visual child, and places it against the final size on
 * each layout pass.
 */
using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace CamShop.Controls
{
    /// <summary>
    /// A grip at the bottom-right corner of the adorned element that resizes its window.
    /// </summary>
    public class WindowResizeAdorner : Adorner
    {
        private readonly Thumb grip = new Thumb { Width = 12, Height = 12, Cursor = Cursors.SizeNWSE };
        private readonly VisualCollection visuals;

        public WindowResizeAdorner(UIElement adornedElement) : base(adornedElement)
        {
            visuals = new VisualCollection(this) { grip };
            grip.DragDelta += Grip_DragDelta;
        }

        private void Grip_DragDelta(object sender, DragDeltaEventArgs e)
        {
            Window window = Window.GetWindow(AdornedElement);
            // GetWindow returns null when the element is not inside a window, so the drag then
            // does nothing.
            if (window == null)
                return;
            // Each delta is added to the actual size and clamped to the minimum; for example,
            // ActualWidth 400 with HorizontalChange -500 gives -100, so Width becomes MinWidth.
            window.Width = Math.Max(window.MinWidth, window.ActualWidth + e.HorizontalChange);
            window.Height = Math.Max(window.MinHeight, window.ActualHeight + e.VerticalChange);
        }

        protected override int VisualChildrenCount => visuals.Count;

        protected override Visual GetVisualChild(int index) => visuals[index];

        protected override Size ArrangeOverride(Size finalSize)
        {
            // Subtracting the grip size keeps its corner on the element's corner; a 300x200
            // element puts it at 288,188.
            grip.Arrange(new Rect(finalSize.Width - grip.Width, finalSize.Height - grip.Height, grip.Width, grip.Height));
            return finalSize;
        }
    }
}
