// Stand-in for ImageCircle.Forms.Plugin (Xam.Plugins.Forms.ImageCircle, not served by NuGet):
// an Image that a renderer would draw inside a circle with a border.
using Xamarin.Forms;

namespace ImageCircle.Forms.Plugin.Abstractions
{
    public class CircleImage : Image
    {
        public Color BorderColor { get; set; }
        public int BorderThickness { get; set; }
    }
}
