/*
 * Fetches the signed-in user's BMI history from a web service and shows it as a column chart,
 * under a header with their profile photo, name and age. The constructor resolves the platform
 * font and starts consultar without awaiting it. consultar downloads the reply through
 * httpRequest, turns the XML into IMC records through procesar, and adds one point per record to
 * Puntos. It builds and assigns the page content only after that try/catch ends, so the page stays
 * empty until the request finishes or fails.
 */
using Syncfusion.SfChart.XForms;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace GardaNo
{
    public class imc : ContentPage
    {
        /// <summary>
        /// One point per IMC record, with the date text as the category and the IMC value as the
        /// height. The column series binds to it as its ItemsSource.
        /// </summary>
        public ObservableCollection<ChartDataPoint> Puntos { get; set; }
        /// <summary>
        /// Font family name for the running platform, set in the constructor before the header
        /// labels use it.
        /// </summary>
        string amaticbold = "";

        public imc()
        {
            Puntos = new ObservableCollection<ChartDataPoint>();
            string llave = Settings.IdSettings;

            // amaticbold
            var valueamaticbold = (OnPlatform<string>)Xamarin.Forms.Application.Current.Resources["AmaticSCBold"];
            // Compares only the first platform name listed in each OnPlatform entry with
            // Device.RuntimePlatform.
            var amaticboldpla = valueamaticbold.Platforms.FirstOrDefault(arg => arg.Platform.FirstOrDefault() == Device.RuntimePlatform);
            amaticbold = amaticboldpla.Value.ToString();

            // consultar is async void, so the constructor returns before any data arrives and
            // Content is assigned later.
            consultar(llave);

        }

        public async void consultar(string llave)
        {
            try
            {
                
                Random r = new Random();
                // Gives a value from 1 to 1000008, because the upper bound of Next is exclusive.
                // It makes the query string differ from call to call.
                int semilla = r.Next(1,1000009);

                var url = string.Format("https://clinic.example/WS/imc.php?llave={0}&numero={1}",llave,semilla.ToString());
                var respuesta = await httpRequest(url);
                // Gives an empty list when the reply is exactly "0", so the loop adds nothing.
                List<IMC> httpResponseLoad = procesar(respuesta);

                // Points are added in the order the server listed them, and the category axis
                // keeps that order.
                for (int i = 0; i < httpResponseLoad.Count(); i++)
                {
                    Puntos.Add(new ChartDataPoint(httpResponseLoad.ElementAt(i).Fecha.ToString(), httpResponseLoad.ElementAt(i).Imc));
                }
            }
            catch (Exception)
            {
                // Network errors, XML parse errors and missing or non-numeric imc values all end
                // up here. The chart is still built with any points added before the failure.
                await DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
            }
            var chart = new SfChart()
            {
                BackgroundColor = Color.Transparent,
                Title = new ChartTitle()
                {

                    Text = "Progreso de IMC",
                    TextColor = Color.White,
                },
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // A category axis spaces each date label evenly as plain text, not by elapsed time.
            var primaryAxis = new CategoryAxis
            {
                Title = new ChartAxisTitle()
                {
                    Text = "fecha",
                    TextColor = Color.White
                }
            };
            chart.PrimaryAxis = primaryAxis;

            var secondaryAxis = new NumericalAxis
            {
                Title = new ChartAxisTitle()
                {
                    Text = "IMC",
                    TextColor = Color.White
                }
            };
            chart.SecondaryAxis = secondaryAxis;

            chart.Series.Add(
                    new ColumnSeries()
                    {
                        EnableTooltip = true,
                        ItemsSource = Puntos,
                        Label = "IMC",
                        Color = Color.FromHex("#204779")
                    });

            chart.Legend = new ChartLegend()
            {
                IsVisible = true
            };
            // Swaps the stored photo URL's upload prefix for the clinic uploads folder. A URL
            // without that prefix is used unchanged, and Uri needs it to be absolute.
            var imagen = Settings.perfilSettings.Replace("http://studio.example/uploads/", "http://clinic.example/WS/uploads/");
            // Caching is turned off, so the photo is fetched again each time the page is built.
            var perfilImage = new ImageCircle.Forms.Plugin.Abstractions.CircleImage
            {
                HeightRequest = 100,
                WidthRequest = 100,
                Aspect = Aspect.AspectFill,
                HorizontalOptions = LayoutOptions.Start,
                Source = new UriImageSource()
                {
                    Uri = new Uri(imagen),
                    CachingEnabled = false
                },
            };

            var content = new StackLayout()
            {
                Children = {
                    new StackLayout
                    {
                        Children={
                            new StackLayout
                            {
                                Orientation = StackOrientation.Horizontal,
                                Margin = new Thickness(0,0,0,15),
                                Children={
                                    perfilImage,
                                    new StackLayout
                                    {
                                        Children = {
                                            new Label
                                            {
                                                Text = Settings.nombreSettings,
                                                TextColor = Color.FromHex("#204779"),
                                                HorizontalOptions = LayoutOptions.Center,
                                                FontSize = 22,
                                                FontFamily = amaticbold,
                                            },
                                            new Label
                                            {
                                                Text = Settings.edadSettings+" Años",
                                                FontFamily = amaticbold,
                                                TextColor = Color.FromHex("#000"),
                                                HorizontalOptions = LayoutOptions.Start,
                                                FontSize = 16,
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    },
                    chart
                },
                Padding = new Thickness(10, 20)
            };

            Content = new ScrollView()
            {
                Content = content,
                BackgroundColor = Color.FromHex("FCFCFC")
            };
        }

        public List<IMC> procesar(string respuesta)
        {
            List<IMC> informacion = new List<IMC>();
            // A reply of exactly "0" counts as no data and skips XML parsing.
            if (respuesta != "0")
            {
                XDocument doc = XDocument.Parse(respuesta);

                if (doc.Root != null)
                {
                    // Each valor child of the root becomes one IMC. For example,
                    // <valor><fecha>x</fecha><imc>24.3</imc></valor> gives Fecha "x" and Imc 24.3.
                    // The double cast parses with invariant culture, so the decimal separator must
                    // be '.'. A missing fecha gives null, while a missing or non-numeric imc
                    // throws.
                    informacion = doc.Root.Elements("valor").Select(r => new IMC()
                    {
                        Fecha = (string)r.Element("fecha"),
                        Imc = (double)r.Element("imc")
                    }).ToList();
                }
            }
            return informacion;
        }

        //Función auxiliar
        public async Task<string> httpRequest(string url)
        {
            HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(new Uri(url));
            // FromAsync wraps the Begin/End pair in a Task. A non-success HTTP status throws
            // WebException from EndGetResponse, and that error reaches the catch in consultar.
            var httpResponse = await Task.Factory.FromAsync<WebResponse>(httpRequest.BeginGetResponse, httpRequest.EndGetResponse, null);
            // The nested using blocks close the reader, the stream and the response once the body
            // has been read, even if reading throws.
            using (HttpWebResponse response = (HttpWebResponse)httpResponse)
            {
                using (Stream responseStream = response.GetResponseStream())
                {
                    using (StreamReader sr = new StreamReader(responseStream))
                    {
                        return await sr.ReadToEndAsync();
                    }
                }
            }
        }

    }
}
