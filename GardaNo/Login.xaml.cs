/*
 * Runs the sign-in screen. It clears the stored user values, posts the typed user name and
 * password as a form to a login web service, and turns the XML reply into Usuario objects. It then
 * copies their fields into Settings and replaces the app's main page. A reply of exactly "0"
 * counts as bad credentials, and errors from the request or the parsing end up in one alert in
 * OnLoginClicked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GardaNo
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class Login : ContentPage
	{
		public Login ()
		{
			InitializeComponent ();

            // Empties every stored user field, so values from an earlier session stay blank until
            // a successful login fills them again.
            Settings.ReinicioSettings = "1";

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
        }

        async void olvidasteclicked(System.Object sender, System.EventArgs e)
        {
            try
            {
                await Navigation.PushAsync(new recuperar());

            }
            catch (Exception)
            {
                // Any exception from the navigation is reported as a network problem.
                await DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
            }
        }

        async void OnLoginClicked(System.Object sender, System.EventArgs e)
        {
            try
            {
                // A null entry becomes an empty string. Escaping keeps characters such as & or =
                // in the input from splitting the form body, so a user "a b" is sent as
                // "usu=a%20b".
                var strusu = Uri.EscapeDataString(txtusuario.Text ?? "");
                var strpass = Uri.EscapeDataString(txtpassword.Text ?? "");

                string _url = "https://portal-salud.example/WS/login.php";

                string output2 = await httpRequest(_url, "usu="+strusu+"&pass="+strpass);


                // Returns an empty list for a rejected login or an XML root with no valor
                // children, and then the loop body never runs.
                List<Usuario> listSource = procesar2(output2);

                // With several valor elements, each one overwrites Settings and sets MainPage
                // again, so the last element's values are the ones kept.
                for (int i = 0; i < listSource.Count(); i++)
                {
                    Settings.IdSettings = listSource.ElementAt(i).Id;
                    Settings.nombreSettings = listSource.ElementAt(i).nombre;
                    Settings.edadSettings = listSource.ElementAt(i).edad;
                    Settings.estaturaSettings = listSource.ElementAt(i).estatura;
                    Settings.pesoSettings = listSource.ElementAt(i).peso;
                    Settings.IMCSettings = listSource.ElementAt(i).IMC;
                    Settings.perfilSettings = "http://portal-salud.example/WS/uploads/" + listSource.ElementAt(i).perfil;
                    Settings.dietaSettings = listSource.ElementAt(i).dieta;
                    Settings.rutinaSettings = listSource.ElementAt(i).rutina;
                    Settings.stSettings = listSource.ElementAt(i).st;

                    Application.Current.MainPage = new NavigationPage(new RootPage());
                }
            }
            catch (Exception excepcion)
            {
                // The exception text is shown too, which also covers XML parse errors when the
                // reply is neither "0" nor well-formed XML.
                await DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red." + "\n\nError:" + excepcion.Message , "OK");
            }
        }

        public List<Usuario> procesar2(string respuesta)
        {
            List<Usuario> listSource = new List<Usuario>();

            // Only the exact string "0" is treated as rejected credentials. Anything else is
            // handed to the XML parser, which throws on non-XML text, and OnLoginClicked catches
            // that.
            if (respuesta == "0")
            {
                DisplayAlert("Bienestar Integral", "Usuario o contraseña incorrecto, favor de verificar", "OK");
                txtusuario.Text = "";
                txtpassword.Text = "";
            }
            else
            {
                XDocument document = XDocument.Parse(respuesta);

                // Si el documento no esta vacio toca crear el objeto
                if (document.Root != null)
                {

                    // Ejecuta los comandos para obtener los datos de cada uno de los elementos
                    listSource = document.Root.Elements("valor").Select(feed => new Usuario
                    {

                        Id = (string)feed.Element("id"),
                        nombre = (string)feed.Element("nombre"),
                        edad = (string)feed.Element("edad"),
                        estatura = (string)feed.Element("estatura"),
                        peso = (string)feed.Element("peso"),
                        IMC = (string)feed.Element("IMC"),
                        perfil = (string)feed.Element("perfil"),
                        dieta = (string)feed.Element("dieta"),
                        rutina = (string)feed.Element("rutina"),
                        st = (string)feed.Element("st"),
                    }).ToList();

                }
            }
            return listSource;
        }

        public async Task<string> httpRequest2(string url)
        {
            try
            {
                var client = new HttpClient
                {
                    BaseAddress = new Uri("https://portal-salud.example/WS/login.php")
                };

                var response = await client.GetStringAsync("?usu=us&pass=pas");


                return response;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Sends datos as an x-www-form-urlencoded POST body and returns the whole response body as
        /// a string.
        /// </summary>
        public async Task<string> httpRequest(string url, string datos)
        {
            try
            {
                var webRequest = (HttpWebRequest)WebRequest.Create(new Uri(url));
                webRequest.Method = "POST";
                webRequest.ContentType = "application/x-www-form-urlencoded";
                // The writer must be disposed, which flushes the body and closes the request
                // stream, before the response is requested.
                using (var requestStream = await webRequest.GetRequestStreamAsync())
                using (var sw = new System.IO.StreamWriter(requestStream))
                    await sw.WriteAsync(datos);

                string result;
                // FromAsync wraps the Begin/End pair of the older API in an awaitable Task.
                using (var response = (HttpWebResponse)await Task.Factory.FromAsync(
                   webRequest.BeginGetResponse,
                   webRequest.EndGetResponse,
                   null))
                using (var responseStream = response.GetResponseStream())
                using (var sr = new System.IO.StreamReader(responseStream))
                    result = await sr.ReadToEndAsync();


                return result;

            }
            catch (Exception)
            {
                // Rethrowing keeps the original stack trace and lets the caller's handler show the
                // message.
                throw;
            }
        }
    }
}
