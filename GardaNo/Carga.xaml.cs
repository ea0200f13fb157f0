using System;

using Xamarin.Forms;

using Xamarin.Forms.Xaml;

namespace GardaNo
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Carga : ContentPage
	{

        

		/// <summary>
        /// Constructor que se encarga de la visualizacion en la pantalla del ejercicio
        /// </summary>
		public Carga (string ejercicio1)
		{
			// InitializeComponent must run first: it creates the ejercicio label from the XAML,
			// which is null before then.
			InitializeComponent ();

            this.Title = "Carga progresiva";
            this.ejercicio.Text = ejercicio1;

        }


        /// <summary>
        /// Wired to the button's Clicked event in the XAML.
        /// </summary>
        async void AgregarCarga(object sender, EventArgs e)
        {

    
        }






       
    }
}
