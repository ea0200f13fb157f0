using Xamarin.Forms;

using Xamarin.Forms.Xaml;

namespace GardaNo
{
	/// <summary>
    /// Clase encargada de resetear el login para poder volver a hacer login o para realizar el login de otra persona
    /// </summary>
	public class Cerrar : ContentPage
	{
		public Cerrar()
		{
          

            // Every stored profile field is blanked, so nothing from this user carries over to the
            // next login.
            Settings.IdSettings = "";
            Settings.nombreSettings = "";
            Settings.edadSettings = "";
            Settings.estaturaSettings = "";
            Settings.pesoSettings = "";
            Settings.IMCSettings = "";
            Settings.perfilSettings = "";
            Settings.dietaSettings = "";
            Settings.rutinaSettings = "";
            Settings.stSettings = "";

            // Replacing MainPage discards the whole navigation stack, so the user cannot navigate
            // back into the logged-out pages.
            Application.Current.MainPage = new NavigationPage(new Login());



		}
	}
}
