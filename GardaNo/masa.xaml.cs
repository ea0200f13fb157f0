/*
 * Shows a column chart of the user's muscle-mass readings below a header with their picture, name
 * and age. The constructor resolves the platform font and starts consultar without awaiting it.
 * consultar fetches XML through httpRequest, converts it with procesar, fills Puntos, and only
 * then builds the layout and sets Content, so the page is blank until the request ends. Failures
 * show an alert, and the page is still built with an empty chart.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Xamarin.Forms;
using Syncfusion.SfChart.XForms;
using Xamarin.Essentials;
using ImageCircle.Forms.Plugin.Abstractions;

namespace GardaNo
{
    public class masa : ContentPage
    {
        public ObservableCollection<ChartDataPoint> Puntos;
        string amaticbold = "";
        public masa()
        {
            this.Puntos = new ObservableCollection<ChartDataPoint>();
            string llave = Settings.IdSettings;
            // Picks the first OnPlatform entry whose first platform equals Device.RuntimePlatform.
            // If none matches, FirstOrDefault gives null and reading Value throws, so the resource
            // must list every platform the app runs on.
            var amatic = ((OnPlatform<string>)Application.Current.Resources["AmaticSCBold"])
            .Platforms.FirstOrDefault(arg => arg.Platform.FirstOrDefault() == Device.RuntimePlatform).Value;
            amaticbold = amatic.ToString();
            this.consultar(llave);
        }
        public async void consultar(string llave)
        {
            try
            {
                var random = new Random();
                // The upper bound is exclusive, so numero ranges from 1 to 1000008, which makes
                // successive request URLs differ.
                int randomnumber = random.Next(1, 1000009);
                string url = "https://wellness-service.example/WS/masa.php?" +
                            "llave=" + llave +
                            "&numero=" + randomnumber.ToString();
                // Network errors, non-success statuses and bad XML all reach the catch. Puntos
                // then stays empty, because points are added only after procesar has returned the
                // whole list.
                string response = await httpRequest(url);
                List<MasaClass> lista = procesar(response);
                for (int i = 0; i < lista.Count(); i++)
                {
                    this.Puntos.Add(new ChartDataPoint(lista.ElementAt(i).Fecha, lista.ElementAt(i).Masa));
                }
            }
            catch (Exception)
            {
                // Execution continues past the alert, so the chart is still built.
                await DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
            }
            // The category axis gives each Fecha string its own column, in arrival order. The
            // value axis is fixed at 10 to 60, so readings outside that span fall outside the
            // plotted range.
            SfChart chart = new SfChart()
            {
                BackgroundColor = Color.Transparent,
                Title = new ChartTitle() { Text = "Masa Muscular", TextColor = Color.White },
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                WidthRequest = 300,
                HeightRequest = 600,

                PrimaryAxis = new CategoryAxis()
                {
                    Title = new ChartAxisTitle() { Text = "Fecha", TextColor = Color.White },
                },

                SecondaryAxis = new NumericalAxis() 
                { Title = new ChartAxisTitle() { Text = "Masa", TextColor = Color.White } ,
                Maximum =60.0,
                Minimum=10.0},

                Series =
                {
                    new ColumnSeries()
                {
                    EnableTooltip = true,
                    ItemsSource=Puntos,
                    Label="Masa",
            Color=Color.FromHex("#204779")
                    },
                },

                Legend = new ChartLegend()
                {

                    IsVisible = true
                }

            };

            //imagen de perfil
            var profilepicture = Settings.perfilSettings;
            // Only the old upload prefix is rewritten, and other URLs pass through unchanged. The
            // result must be an absolute URL, since new Uri rejects relative or malformed text.
            var profilepicturereplace = profilepicture.Replace("http://old-uploads.example/uploads/", "http://wellness-service.example/WS/uploads/");
            // Caching is off, so the picture is downloaded again each time the page is built.
            CircleImage FileImage = new CircleImage
            {
                HeightRequest = 100,
                WidthRequest = 100,
                Aspect = Aspect.AspectFill,
                HorizontalOptions = LayoutOptions.Start,
                Source = new UriImageSource
                {
                    Uri = new Uri(profilepicturereplace),
                    CachingEnabled = false
                }
            };
            StackLayout infoStackLayout = new StackLayout
            {
                Padding = new Thickness(10, 20),
                Children =
            {
                new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Margin = new Thickness(0, 0, 0, 15),
                    Children =
                    {
                        FileImage,
                        new StackLayout{
                            Children=
                            {
                                new Label { Text=Settings.nombreSettings,TextColor=Color.FromHex("#204779"),FontFamily=amaticbold,HorizontalOptions=LayoutOptions.Center,FontSize=22},
                                new Label { Text=Settings.edadSettings+" Años",FontFamily=amaticbold,TextColor=Color.FromHex("#000"),HorizontalOptions=LayoutOptions.Start,FontSize=16}
                            }
                        }
                    }
                },
                chart
            }
            };
            ScrollView scrollInfo = new ScrollView
            {
                BackgroundColor = Color.FromHex("FCFCFC"),
                Content = infoStackLayout
            };
            var root = scrollInfo;
            Content = root;
        }

        /// <summary>
        /// The literal reply 0 means no data and gives an empty list. Otherwise each valor element
        /// under the root becomes one MasaClass, in document order. XDocument.Parse throws on
        /// malformed text, which consultar reports as a connectivity problem.
        /// </summary>
        public List<MasaClass> procesar(string respuesta)
        {
            List<MasaClass> lista = new List<MasaClass>();
            if (respuesta != "0")
            {
                System.Xml.Linq.XDocument xelement = System.Xml.Linq.XDocument.Parse(respuesta);
                if (xelement.Root != null)
                    lista = (from valor in xelement.Root.Elements("valor")
                             select new MasaClass
                             {
                                 // A missing fecha becomes null. The double cast throws if masa is
                                 // missing, and it parses invariant XML numbers, so 35.5 reads the
                                 // same under any device culture.
                                 Fecha = (String)valor.Element("fecha"),
                                 Masa = (Double)valor.Element("masa"),
                             }).ToList();
            }
            return lista;
        }

        /// <summary>
        /// Adapts HttpWebRequest's Begin/EndGetResponse pair to a Task with FromAsync and returns
        /// the whole body as text. EndGetResponse throws WebException for failed connections and
        /// error statuses, and that exception reaches the caller's catch.
        /// </summary>
        public async Task<string> httpRequest(string url)
        {
            var webRequest = (HttpWebRequest)WebRequest.Create(new Uri(url));

            WebResponse webResponse = await Task<WebResponse>.Factory.FromAsync(
            webRequest.BeginGetResponse, webRequest.EndGetResponse, null);

            using (HttpWebResponse response = (HttpWebResponse)webResponse)
            {
                using (Stream responseStream = response.GetResponseStream())
                {

                    using (var sr = new StreamReader(responseStream))
                    {
                        return (await sr.ReadToEndAsync());
                    }
                }
            }
        }
    }
}
