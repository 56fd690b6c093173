// Stand-in for the host of the SDL2 video renderer, which is not rebuilt here: a plain Grid.
using System.Windows.Controls;

namespace PreViewControl
{
    public class SDL2Grid : Grid
    {
    }
}
