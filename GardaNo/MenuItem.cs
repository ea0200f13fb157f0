using System;

using Xamarin.Forms;

namespace GardaNo
{
    /// <summary>
    /// One list entry: its title, its icon and the page that selecting it opens.
    /// </summary>
    public class MenuItem
    {
        public string Titulo { get; set; }
        public ImageSource Icon { get; set; }
        public Type TargetType { get; set; }
    }
}
