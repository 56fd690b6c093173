/*
 * Renders planar YUV frames from a native buffer into a WPF ImageSource through a Direct3D-backed
 * image source. Draw rebuilds that source with CreateD3DSource on first use or on a size change,
 * then renders, returning null rather than throwing.
 */
using System;

namespace LanleVel.Controls.Draw
{
    public class DrawYUV
    {
        Renderer.Core.D3DImageSource d3dSource;
        bool hasLoad = false;
        public System.Windows.Media.ImageSource Draw(IntPtr src, int width,int height,int size ,int drawType)
        {
            try
            {
                // The !hasLoad check comes first, so d3dSource is not read before the first setup.
                if (!hasLoad || d3dSource.ImageSource.Width != width || d3dSource.ImageSource.Height != height)
                {
                    CreateD3DSource(width, height,drawType);
                }

                if (hasLoad)
                {
                    try
                    {
                        d3dSource.Render(src);
                    }
                    catch (Exception)
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                return d3dSource.ImageSource;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public bool CreateD3DSource(int width, int height,int drawType)
        {
            d3dSource = new Renderer.Core.D3DImageSource();
            Renderer.Core.FrameFormat d3DFormat = Renderer.Core.FrameFormat.Yv12;
            // drawType 0 selects Yv12 and 1 selects I420; any other value keeps the Yv12 default.
            if (drawType == 0)
            {
                d3DFormat = Renderer.Core.FrameFormat.Yv12;
            }
            else if (drawType == 1)
            {
                d3DFormat = Renderer.Core.FrameFormat.I420;
            }
            bool hr =d3dSource.SetupSurface(width,height, d3DFormat);
            // hasLoad mirrors the setup result, so after a failed setup Draw returns null and
            // retries setup on its next call.
            hasLoad = false;
            if (hr == true)
            {
                hasLoad = true;
            }

            return hr;
        }
    }
}
