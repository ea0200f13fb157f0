/*
 * Page code-behind whose whole content comes from its XAML, loaded by InitializeComponent.
 */
using Xamarin.Forms;

namespace GardaNo
{
    public partial class Rutina : ContentPage
    {
        public Rutina()
        {
            InitializeComponent();
        }
    }
}
