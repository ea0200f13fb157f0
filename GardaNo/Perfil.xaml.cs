/*
 * Builds a profile page that loads the signed-in user's data, seven toggle states and a list of
 * reminders from the web service, and lets the user replace the profile photo. The constructor
 * starts proceso1, cargarperfil and consultarRecordatorios without awaiting them, so their
 * requests overlap and may finish in any order; each one reads Settings.IdSettings and writes
 * results into Settings or the page's controls. Every GET goes through httpRequest and carries a
 * random "numero" value, and XML replies are turned into lists by procesar2 and procesar. The
 * switch handlers report changes only after proceso1 has set vali to 1, and a photo change runs
 * OnFotoClicked, then Upload, then consultarI.
 */
using Plugin.Media;
using Plugin.Media.Abstractions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Xml.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GardaNo
{
    public partial class Perfil : ContentPage
    {
        /// <summary>
        /// Photo taken or picked in OnFotoClicked, kept so Upload can read it; it is disposed once
        /// the upload attempt ends.
        /// </summary>
        MediaFile file;
        /// <summary>
        /// Gate for the switch handlers: it stays at its default 0 while proceso1 sets the
        /// switches, and becomes 1 only after all of them are set.
        /// </summary>
        int vali;
        /// <summary>
        /// Goes into the uploaded photo's file name; with IdSettings "42" and numero 0 the name is
        /// "42_0perfil.jpg".
        /// </summary>
        int numero;
        public Perfil()
        {
            InitializeComponent();
            this.Title = "Perfil";
            // These async void calls return at their first await, so all three requests are in
            // flight together; none of them relies on another's result.
            proceso1();
            cargarperfil();
            consultarRecordatorios();
        }
        /// <summary>
        /// Gets the user's age and name, or sends the user to the Cerrar page when the service
        /// marks the account with st "0" or when any step throws. It also rewrites the stored photo
        /// URL before showing it.
        /// </summary>
        public async void cargarperfil()
        {
            try
            {
                Random rnd = new Random();
                // Next(1, 1000009) gives 1 to 1000008, so repeated requests to the same endpoint
                // rarely share a URL.
                int r = rnd.Next(1, 1000009);
                string url = "https://app-server.example/WS/usuario.php?usu=" + Settings.IdSettings + "&numero=" + r.ToString();

                var response = await httpRequest(url);

                List<Usuario> datos1 = procesar2(response);
                // If several <valor> elements come back, the last one's age and name remain in
                // Settings.
                for (int i = 0; i < datos1.Count(); i++)
                {
                    if (datos1.ElementAt(i).st == "0")
                    {
                        await Navigation.PushAsync(new Cerrar());
                        return;
                    }
                    Settings.edadSettings = datos1.ElementAt(i).edad;
                    labeledad.Text = Settings.edadSettings + " Años";
                    Settings.nombreSettings = datos1.ElementAt(i).nombre;                    
                }
                // The name is read from Settings after the loop, so an empty reply keeps the name
                // stored from an earlier session.
                labelnombre.Text = Settings.nombreSettings;
                string datofoto = Settings.perfilSettings;
                // Each Replace turns a known doubled or alternate prefix into the single uploads
                // prefix; a URL with none of these prefixes passes through unchanged.
                datofoto = datofoto.Replace("http://app-server.example/WS/uploads/http://app-server.example/WS/uploads/", "http://app-server.example/WS/uploads/");
                datofoto = datofoto.Replace("http://app-server.example/WS/uploads/http://admin.images-host.example/imagenes/", "http://app-server.example/WS/uploads/");
                datofoto = datofoto.Replace("http://legacy-uploads.example/uploads/", "http://app-server.example/WS/uploads/");
                datofoto = datofoto.Replace("http://app-server.example/WS/uploads/https://app-server.example/WS/uploads/", "http://app-server.example/WS/uploads/");

                // The rewritten URL is saved so later reads of perfilSettings get the
                // single-prefix form.
                Settings.perfilSettings = datofoto;
                try
                {
                    // Caching is off so a newly uploaded photo saved at the same URL is fetched
                    // again instead of being served from the image cache.
                    circ.Source = new UriImageSource()
                    {
                        Uri = new Uri(datofoto),
                        CachingEnabled = false
                    };
                }
                catch (Exception)
                {
                }       
            }
            catch (Exception)
            {
                // Reached on network errors, malformed XML or a null perfilSettings.
                await Navigation.PushAsync(new Cerrar());
            }
        }
        /// <summary>
        /// Maps each &lt;valor&gt; child of the XML root to a Usuario. A reply of exactly "0" gives
        /// an empty list, a missing child element gives a null field, and malformed XML throws to
        /// the caller.
        /// </summary>
        public List<Usuario> procesar2(string respuesta)
        {
            List<Usuario> datos1 = new List<Usuario>();

            if (respuesta != "0")
            {
                var doc1 = XDocument.Parse(respuesta);

                if (doc1.Root != null)
                {
                    datos1 = doc1.Root.Elements("valor").Select(r =>
                                                                          new Usuario()
                                                                          {
                                                                              edad = (string)r.Element("edad"),
                                                                              nombre = (string)r.Element("nombre"),
                                                                              st = (string)r.Element("st")
                                                                          }
                ).ToList();
                }
            }
            return datos1;
        }
        /// <summary>
        /// Reads which of the seven switches should be on, and whether stSettings is "1" or "0",
        /// from the check1 reply.
        /// </summary>
        public async void proceso1()
        {
            try
            {
                Random rnd = new Random();
                int l = rnd.Next(1, 1000009);
                // The date parameter is the literal text "NOW()", not a date computed on the
                // device.
                string url = "https://app-server.example/WS/check1.php?idusu=" + Settings.IdSettings + "&fecha=" + "NOW()" + "&numero=" + l.ToString();
                Console.Write(url);
                var response = await httpRequest(url);

                // All switches are cleared first, so only the digits in this reply decide the
                // final state. While vali is still 0, the Toggled events these assignments raise
                // send no requests.
                switcher0.IsToggled = false;
                switcher.IsToggled = false;
                switcher2.IsToggled = false;
                switcher3.IsToggled = false;
                switcher4.IsToggled = false;
                switcher5.IsToggled = false;
                switcher6.IsToggled = false;
                // Contains looks for the digit anywhere in the text, so a reply "1,3,7" turns on
                // switcher and switcher3, leaves the others off and sets stSettings to "1".
                if (response.Contains("0"))
                {
                    vali = 0;
                    switcher0.IsToggled = true;
                }
                if (response.Contains("1"))
                {
                    vali = 0;
                    switcher.IsToggled = true;
                }
                if (response.Contains("2"))
                {
                    vali = 0;
                    switcher2.IsToggled = true;
                }
                if (response.Contains("3"))
                {
                    vali = 0;
                    switcher3.IsToggled = true;
                }
                if (response.Contains("4"))
                {
                    vali = 0;
                    switcher4.IsToggled = true;
                }
                if (response.Contains("5"))
                {
                    vali = 0;
                    switcher5.IsToggled = true;
                }
                if (response.Contains("6"))
                {
                    vali = 0;
                    switcher6.IsToggled = true;
                }

                if (response.Contains("7"))
                {
                    Settings.stSettings = "1";
                }
                else
                {
                    Settings.stSettings = "0";
                }
                // Only from here on does a user toggle send a check request; if any earlier line
                // throws, vali stays 0 and the switches send nothing.
                vali = 1;
            }
            catch (Exception)
            {
                // Not awaited, so the method ends while the alert is still on screen.
                DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
            }
        }
        /// <summary>
        /// Same parsing as procesar2, but for reminders: each &lt;valor&gt; gives a Tipo and a
        /// Ruta, and a reply of "0" gives an empty list.
        /// </summary>
        public List<Recordatorio> procesar(string respuesta)
        {
            List<Recordatorio> datos1 = new List<Recordatorio>();
            if (respuesta != "0")
            {

                var doc1 = XDocument.Parse(respuesta);
                if (doc1.Root != null)
                {

                    datos1 = doc1.Root.Elements("valor").Select(r =>
                                                                          new Recordatorio()
                                                                          {
                                                                              Tipo = (string)r.Element("tipo"),
                                                                              Ruta = (string)r.Element("ruta")
                                                                          }
                                                                ).ToList();
                }
            }

            return datos1;
        }
        /// <summary>
        /// Fills stackrecordatorios with one view per reminder, each followed by a thin divider,
        /// and then may send the user to Cerrar once.
        /// </summary>
        public async void consultarRecordatorios()
        {
            try
            {
                try
                {
                    Random rnd = new Random();
                    int l = rnd.Next(1, 1000009);
                    string url = "https://app-server.example/WS/recordatorios.php?llave=" + Settings.IdSettings + "&numero=" + l.ToString();
                    var response = await httpRequest(url);
                    List<Recordatorio> recordatorios = procesar(response);
                    // A reminder with Tipo "1" is shown as an image loaded from the URI in Ruta;
                    // any other Tipo, including null, shows Ruta as text.
                    for (int id = 0; id < recordatorios.Count(); id++)
                    {
                        if (recordatorios.ElementAt(id).Tipo == "1")
                        {
                            var imagen = new Image
                            {
                                HeightRequest = 150
                            };
                            // An invalid Ruta makes new Uri throw; the inner catch then shows the
                            // connectivity alert, and any views already added remain.
                            imagen.Source = new UriImageSource()
                            {
                                Uri = new Uri(recordatorios.ElementAt(id).Ruta),
                                CachingEnabled = true,
                                CacheValidity = new TimeSpan(5, 0, 0, 0)
                            };

                            BoxView boxv = new BoxView();

                            // setting parameters
                            boxv.Color = Color.FromHex("#93aa63");
                            boxv.WidthRequest = 100;
                            boxv.HeightRequest = 1;
                            boxv.Opacity = 0.5;

                            stackrecordatorios.Children.Add(imagen);
                            stackrecordatorios.Children.Add(boxv);
                        }
                        else
                        {
                            BoxView boxv = new BoxView();

                            // setting parameters
                            boxv.Color = Color.FromHex("#93aa63");
                            boxv.WidthRequest = 100;
                            boxv.HeightRequest = 1;
                            boxv.Opacity = 0.5;

                            Label labelrec = new Label()
                            {
                                Text = recordatorios.ElementAt(id).Ruta,
                                TextColor = Color.FromHex("#707070"),
                                HorizontalOptions = LayoutOptions.Center
                            };
                            labelrec.FontSize = 15;


                            stackrecordatorios.Children.Add(labelrec);
                            stackrecordatorios.Children.Add(boxv);
                        }
                    }
                }
                catch (Exception)
                {
                    DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
                }
                // This runs after the reminder request whether it succeeded or failed. While
                // ReinicioSettings is empty it is set to "1" and Cerrar is pushed, so this happens
                // only once for as long as the setting keeps that value.
                if (Settings.ReinicioSettings == "")
                {
                    Settings.ReinicioSettings = "1";
                    Navigation.PushAsync(new Cerrar());
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Sends a GET and returns the whole response body as a string. HttpWebRequest throws
        /// WebException on connection failures and non-success HTTP statuses, so each caller
        /// catches errors itself.
        /// </summary>
        public async Task<string> httpRequest(string url)
        {
            //Creating the HttpWebRequest
            HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
            //Getting the Web Response.
            var response = await Task<WebResponse>.Factory.FromAsync(request.BeginGetResponse, request.EndGetResponse, null) as
            HttpWebResponse;
            // Disposing the response also closes the connection once the body has been read.
            using (response)
            using (var sr2 = new StreamReader(response.GetResponseStream()))
                return await sr2.ReadToEndAsync();
        }

        /// <summary>
        /// Each of the seven handlers calls check.php with tipo set to its own switch number (this
        /// one sends 0). The request is the same whether the switch was turned on or off, because
        /// e.Value is not read.
        /// </summary>
        private async void switcher0_Toggled(object sender, ToggledEventArgs e)
        {
            if (vali == 1)
            {
                try
                {
                    Random rnd = new Random();
                    int l = rnd.Next(1, 1000009);
                    string url = "https://app-server.example/WS/check.php?idusu=" + Settings.IdSettings + "&tipo=" + "0" + "&fecha=" + "NOW()" + "&numero=" + l.ToString();
                    await httpRequest(url);
                }
                catch (Exception)
                {
                    DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
                }
            }
        }
        /// <summary>
        /// Same request as switcher0_Toggled, with tipo 1.
        /// </summary>
        private async void switcher_Toggled(object sender, ToggledEventArgs e)
        {
            if (vali == 1)
            {
                try
                {

                    Random rnd = new Random();
                    int l = rnd.Next(1, 1000009);
                    string url = "https://app-server.example/WS/check.php?idusu=" + Settings.IdSettings + "&tipo=" + "1" + "&fecha=" + "NOW()" + "&numero=" + l.ToString();
                    await httpRequest(url);
                }
                catch (Exception)
                {
                    DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
                }
            }
        }
        /// <summary>
        /// Same request with tipo 2.
        /// </summary>
        private async void switcher_Toggled2(object sender, ToggledEventArgs e)
        {
            if (vali == 1)
            {
                try
                {

                    Random rnd = new Random();
                    int l = rnd.Next(1, 1000009);
                    string url = "https://app-server.example/WS/check.php?idusu=" + Settings.IdSettings + "&tipo=" + "2" + "&fecha=" + "NOW()" + "&numero=" + l.ToString();
                    await httpRequest(url);
                }
                catch (Exception)
                {
                    DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
                }
            }
        }
        /// <summary>
        /// Same request with tipo 3.
        /// </summary>
        private async void switcher_Toggled3(object sender, ToggledEventArgs e)
        {
            if (vali == 1)
            {
                try
                {

                    Random rnd = new Random();
                    int l = rnd.Next(1, 1000009);
                    string url = "https://app-server.example/WS/check.php?idusu=" + Settings.IdSettings + "&tipo=" + "3" + "&fecha=" + "NOW()" + "&numero=" + l.ToString();
                    await httpRequest(url);
                }
                catch (Exception)
                {
                    DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
                }
            }
        }
        /// <summary>
        /// Same request with tipo 4.
        /// </summary>
        private async void switcher_Toggled4(object sender, ToggledEventArgs e)
        {
            if (vali == 1)
            {
                try
                {

                    Random rnd = new Random();
                    int l = rnd.Next(1, 1000009);
                    string url = "https://app-server.example/WS/check.php?idusu=" + Settings.IdSettings + "&tipo=" + "4" + "&fecha=" + "NOW()" + "&numero=" + l.ToString();
                    await httpRequest(url);
                }
                catch (Exception)
                {
                    DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
                }
            }
        }
        /// <summary>
        /// Same request with tipo 5.
        /// </summary>
        private async void switcher_Toggled5(object sender, ToggledEventArgs e)
        {
            if (vali == 1)
            {
                try
                {

                    Random rnd = new Random();
                    int l = rnd.Next(1, 1000009);
                    string url = "https://app-server.example/WS/check.php?idusu=" + Settings.IdSettings + "&tipo=" + "5" + "&fecha=" + "NOW()" + "&numero=" + l.ToString();
                    await httpRequest(url);
                }
                catch (Exception)
                {
                    DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
                }
            }
        }
        /// <summary>
        /// Same request with tipo 6.
        /// </summary>
        private async void switcher_Toggled6(object sender, ToggledEventArgs e)
        {
            if (vali == 1)
            {
                try
                {

                    Random rnd = new Random();
                    int l = rnd.Next(1, 1000009);
                    string url = "https://app-server.example/WS/check.php?idusu=" + Settings.IdSettings + "&tipo=" + "6" + "&fecha=" + "NOW()" + "&numero=" + l.ToString();
                    await httpRequest(url);
                }
                catch (Exception)
                {
                    DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
                }
            }
        }

        /// <summary>
        /// Lets the user take or pick a photo, shows it right away in circ, then uploads it and
        /// records its new URL.
        /// </summary>
        private async void OnFotoClicked(object sender, EventArgs args)
        {
            try
            {
                // CrossMedia has to be initialized before availability checks or capture calls.
                await CrossMedia.Current.Initialize();
                Stream stream1 = null;
                // DisplayAlert with two buttons returns true for the accept button ("Camara") and
                // false for "Galería".
                if (await DisplayAlert("Cambiar foto", "Seleccione el origen de la foto", "Camara", "Galería"))
                {
                    if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                    {
                        DisplayAlert("No se detectó camara", "Camara no disponible.", "OK");
                        return;
                    }

                    // CustomPhotoSize with PhotoSize.Custom is a percentage, so the photo is
                    // scaled to 10 percent of its original size before upload.
                    file = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                    {
                        Directory = "Sample",
                        Name = "test.jpg",
                        AllowCropping = true,
                        PhotoSize = PhotoSize.Custom,
                        CustomPhotoSize = 10
                    });

                    // Null means the user cancelled, so the shown photo and the server copy stay
                    // as they were.
                    if (file == null)
                        return;
                    circ.Source = ImageSource.FromStream(() =>
                    {
                        return file.GetStream();
                    });
                }
                else
                {
                    file = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions
                    {
                        PhotoSize = PhotoSize.Custom,
                        CustomPhotoSize = 10

                    });

                    if (file == null)
                        return;
                    circ.Source = ImageSource.FromStream(() =>
                    {
                        stream1 = file.GetStream();
                        return stream1;
                    });

                }

                try
                {
                    // Upload must finish before consultarI, so the server already holds the file
                    // when the profile is pointed at it. An Upload failure skips consultarI, and
                    // its message is shown by the inner catch.
                    await Upload(file, Settings.IdSettings + "_" + numero.ToString() + "perfil.jpg");
                    string datofoto = "http://app-server.example/WS/uploads/" + Settings.IdSettings + "_" + numero.ToString() + "perfil.jpg";
                    // Not awaited; consultarI shows its own success or failure alert.
                    consultarI(datofoto);

                }
                catch (Exception ex)
                {
                    await DisplayAlert("Seleccionaste", ex.Message, "cerrar");
                }
                finally
                {
                    file.Dispose();
                }
            }
            catch (Exception)
            {
                await DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
            }
        }
        /// <summary>
        /// Tells the service to use the uploaded file as the profile photo, and stores the full URL
        /// in perfilSettings only when the reply is not "0".
        /// </summary>
        public async void consultarI(string foto)
        {
            try
            {
                // Only the file name is sent. Known host prefixes are removed before encoding; the
                // second UrlEncode runs on text that is already encoded, so "a b" becomes "a+b"
                // and then "a%2Bb".
                string foto1 = WebUtility.UrlEncode(foto.Replace("http://app-server.example/WS/uploads/", ""));
                foto1 = WebUtility.UrlEncode(foto1.Replace("http://admin.images-host.example/imagenes/", ""));
                string request = "https://app-server.example/WS/eperfil.php?val5=" + foto1 + "&id=" + Settings.IdSettings;

                var response = await httpRequest(request);
                if (response != "0")
                {
                    Settings.perfilSettings = foto;
                    await DisplayAlert("Carga exitosa", "Foto actualizada", "OK");
                }
            }
            catch (Exception)
            {
                await DisplayAlert("Ayuda", "Surgió un problema para cargar la foto, se recomienda revisar la conexión a internet y el tamaño de la foto que no exceda de un 1Mb.", "OK");
            }
        }
        /// <summary>
        /// Sends the photo as a single multipart/form-data part named "fileUpload" with the given
        /// file name.
        /// </summary>
        public async Task<bool> Upload(MediaFile mediaFile, string filename)
        {
            // The whole photo is copied into memory so its bytes can go into a ByteArrayContent.
            MemoryStream ms = new MemoryStream();
            using (var foto = mediaFile.GetStream())
                foto.CopyTo(ms);

            var content = new ByteArrayContent(ms.ToArray());
            content.Headers.ContentType = MediaTypeHeaderValue.Parse("image/jpg");
            content.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data")
            {
                Name = "fileUpload",
                FileName = filename
            };

            // A fixed boundary string separates the form parts in the request body.
            var requestContent = new MultipartFormDataContent("---8393774hhy37373773");
            requestContent.Add(content);
            using (var client = new HttpClient())
            using (var response = await client.PostAsync("https://app-server.example/WS/subirfoto.php", requestContent))
            {
                // A non-2xx status throws HttpRequestException here; in OnFotoClicked that message
                // appears in the "Seleccionaste" alert.
                response.EnsureSuccessStatusCode();
                if (response.IsSuccessStatusCode)
                {
                    var responseContent = await response.Content.ReadAsStringAsync();
                    return true;
                }
                return false;
            }

        }
    }
}
