/*
 * Shows the signed-in user's routine as a list of days and opens a day's exercise page when its
 * row is tapped. The constructor reads the user id, resolves the platform's AmaticSCBold font into
 * a field, then starts consultar without awaiting it. consultar fetches XML with httpRequest,
 * turns it into Dias objects through procesar, and builds one row per day. Each row keeps its day
 * id in ClassId, which the tap handler passes to diaclicked for navigation.
 */
using System;
using System.Net;
using System.IO;
using System.Collections.Generic;
using Xamarin.Forms;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Linq;

namespace GardaNo
{
    public class RutinaDias : ContentPage
    {
        /// <summary>
        /// Holds the font family name that every label in consultar uses, so the constructor must
        /// set it before consultar runs.
        /// </summary>
        string amaticbold = "";
        public RutinaDias()
        {
            Title = "Rutina";


            String IDuser = Settings.IdSettings;

            // Chooses the OnPlatform entry whose first listed platform equals the running
            // platform; other platform names in an entry are not compared.
            var resourceamatic = ((OnPlatform<string>)Application.Current.Resources["AmaticSCBold"]).Platforms.FirstOrDefault(arg => arg.Platform.FirstOrDefault() == Device.RuntimePlatform).Value;
            amaticbold = resourceamatic.ToString();

            // consultar is async void, so the constructor returns right away and the page content
            // appears only once the request and layout finish.
            consultar(IDuser);
        }

        /// <summary>
        /// Maps each "valor" child of the root to a Dias, URL-decoding its id, dia and titulo; a
        /// missing child element casts to a null string.
        /// </summary>
        public List<Dias> procesar(string respuesta)
        {


            List<Dias> objects = new List<Dias>();

            // A reply of exactly "0" skips parsing and returns an empty list, so the page shows
            // only its header.
            if (respuesta != "0")
            {

                // Malformed XML throws here, and the exception reaches the inner catch in
                // consultar.
                XDocument xdoc = XDocument.Parse(respuesta);

                if (xdoc.Root != null)
                    objects = xdoc.Root.Elements("valor").Select(r => new Dias()
                    {
                        id = WebUtility.UrlDecode((String)r.Element("id")),
                        dia = WebUtility.UrlDecode((String)r.Element("dia")),
                        titulo = WebUtility.UrlDecode((String)r.Element("titulo"))
                    }).ToList();

            }

            return objects;
        }

        /// <summary>
        /// Any failure in fetching or parsing shows an alert but still falls through to set
        /// Content, so the header is always displayed.
        /// </summary>
        public async void consultar(string llave)
        {

            try
            {
                StackLayout stack = new StackLayout
                {
                    Padding = new Thickness(20, 40, 20, 30),
                    VerticalOptions = LayoutOptions.FillAndExpand
                };

                stack.Children.Add(new Label
                {
                    Text = "RUTINA",
                    Margin = new Thickness(0, 0, 0, 15),
                    FontFamily = amaticbold,
                    TextColor = Color.FromHex("#204779"),
                    HorizontalOptions = LayoutOptions.Center,
                    FontSize = 30
                });

               
                try
                {
                    Random rnd = new Random();
                    // The random value goes into the query, so successive calls use different
                    // URLs, for example numero=5123 one time and numero=88 the next.
                    int aleatorio = rnd.Next(1, 1000009);

                    string url1 = string.Format("https://wellness-api.example/WS/dias.php?llave={0}&numero={1}", llave, aleatorio.ToString());

                    string response1 = await httpRequest(url1);

                    List<Dias> dias = procesar(response1);

                    for (var i = 0; i < dias.Count(); i++)
                    {
        
                        StackLayout stackpadre = new StackLayout
                        {
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            ClassId = dias.ElementAt(i).id,
                            Orientation = StackOrientation.Horizontal
                        };

                        stackpadre.Children.Add(new Label
                        {
                            BackgroundColor = Color.FromHex("#204779"),
                            WidthRequest = 100,
                            TextColor = Color.White,
                            FontSize = 22,
                            FontFamily = amaticbold,
                            Text = dias.ElementAt(i).dia,
                            HeightRequest = 30,
                            HorizontalOptions = LayoutOptions.Start,
                            VerticalTextAlignment = TextAlignment.Center,
                            HorizontalTextAlignment = TextAlignment.Center
                        });


                        // Stacks the day title above a one-pixel grey label that acts as a
                        // separator.
                        stackpadre.Children.Add(new StackLayout
                        {
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            Children = {
                                new Label {
                                    TextColor = Color.Black,
                                    Text = dias.ElementAt(i).titulo,
                                    FontSize = 22,
                                    FontFamily = amaticbold,
                                    HorizontalOptions = LayoutOptions.FillAndExpand,
                                },
                                new Label {
                                    HorizontalOptions = LayoutOptions.FillAndExpand,
                                    HeightRequest = 1,
                                    BackgroundColor = Color.FromHex("#ccc")

                                }
                            }
                        });



                      
                        // stackpadre is declared inside the loop, so each closure captures its own
                        // row and passes that row's id.
                        stackpadre.GestureRecognizers.Add(new TapGestureRecognizer((view) => 
                        {
                            diaclicked(stackpadre.ClassId);
                        }));

                        stack.Children.Add(stackpadre);


                    }

                }
                catch (Exception)
                {                   
                    // The alert is not awaited, so execution continues and the page content is
                    // still set.
                    DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
                }

                Content = new ScrollView
                {
                    BackgroundColor = Color.FromHex("FCFCFC"),
                    Content = stack
                };

            }
            catch (Exception)
            {
  
            }
        }

        /// <summary>
        /// Pushes the exercise page for the tapped day's id and shows the connectivity alert if
        /// navigation throws.
        /// </summary>
        private async void diaclicked(string id2)
        {
         
            try
            {
                await Navigation.PushAsync(new RutinaEjerciciosVideos(id2));
            }
            catch (Exception)
            {
                DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");

            }
        }

        /// <summary>
        /// Wraps the Begin/EndGetResponse pair in a Task and returns the whole response body as a
        /// string; an HTTP error status makes EndGetResponse throw a WebException, which consultar
        /// catches.
        /// </summary>
        public async Task<string> httpRequest(string url){
            var httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(url));

            var r = await Task<WebResponse>.Factory.FromAsync(httpWebRequest.BeginGetResponse, httpWebRequest.EndGetResponse, null);

            // The reader, the stream and the response are disposed in reverse order once the body
            // has been read.
            using (HttpWebResponse response = (HttpWebResponse)r)
            using (Stream responseStream = response.GetResponseStream())
            using (var sr = new StreamReader(responseStream))
            {
                return await sr.ReadToEndAsync();
            }
        }
    }
}
