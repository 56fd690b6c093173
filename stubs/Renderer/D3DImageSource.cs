// Stand-in for the Direct3D video renderer that DrawYUV draws through, which is not rebuilt here:
// a grey WriteableBitmap of the frame's size that Render fills from the frame's Y plane.
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Renderer.Core
{
    public enum FrameFormat
    {
        Yv12,
        I420
    }

    public class D3DImageSource
    {
        private WriteableBitmap bitmap;

        public ImageSource ImageSource => bitmap;

        public bool SetupSurface(int width, int height, FrameFormat format)
        {
            if (width <= 0 || height <= 0)
                return false;
            bitmap = new WriteableBitmap(width, height, 96, 96, PixelFormats.Gray8, null);
            return true;
        }

        /// <summary>
        /// Both formats start with the full-size Y plane, one byte a pixel.
        /// </summary>
        public void Render(IntPtr frame)
        {
            bitmap.WritePixels(new Int32Rect(0, 0, bitmap.PixelWidth, bitmap.PixelHeight), frame, bitmap.PixelWidth * bitmap.PixelHeight, bitmap.PixelWidth);
        }
    }
}
