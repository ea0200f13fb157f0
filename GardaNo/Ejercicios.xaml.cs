/*
 * Code-behind page whose constructor only loads the page's XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GardaNo
{
    public partial class Ejercicios : ContentPage
    {
        public Ejercicios()
        {
            InitializeComponent();
        }
    }
}
