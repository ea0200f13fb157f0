/*
 * Fetches the weight history for the key in Settings.IdSettings and shows it as a column chart
 * beneath a header with profile photo, name and age. The constructor resolves the platform font,
 * then starts consultar without awaiting it, so the page has no content until the request finishes
 * or fails. consultar downloads with httpRequest, turns the XML into PesoClass items with procesar
 * and fills Puntos, the chart series' ItemsSource; the chart and header are built afterwards
 * either way.
 */
using Syncfusion.SfChart.XForms;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Xml.Linq;
using Xamarin.Forms;



namespace GardaNo
{
    public class peso : ContentPage
    {
        public ObservableCollection<ChartDataPoint> Puntos;
        string amaticbold = "";
        public peso()
        {
            Puntos = new ObservableCollection<ChartDataPoint>();
            string llave = Settings.IdSettings;
            // Takes the AmaticSCBold entry whose first platform name matches the running platform;
            // if none matches, FirstOrDefault yields null and reading Value throws, failing the
            // constructor.
            object amaticscbold = ((OnPlatform<string>)Application.Current.Resources["AmaticSCBold"]).Platforms.FirstOrDefault(arg => arg.Platform.FirstOrDefault() == Device.RuntimePlatform).Value;

            amaticbold = amaticscbold.ToString();
            consultar(llave);
        }

        public async void consultar(string llave )
        {
            try
            {

                Random r = new Random();
                // Random.Next excludes its upper bound, so numero ranges from 1 to 1000008 and the
                // URL varies between calls.
                int x = r.Next(1, 1000009);
                string fin = x.ToString();
                string url = "https://wellness-api.example/WS/peso.php?llave=" + llave + "&numero=" + fin;
                string datos = await httpRequest(url);
                List<PesoClass> lista = procesar(datos);

                for (int i = 0; i < lista.Count(); i++)
                {

                    // Each item becomes one column: Fecha is its category label and Peso its
                    // height, in the order the service returned them.
                    Puntos.Add(new ChartDataPoint(lista.ElementAt(i).Fecha, lista.ElementAt(i).Peso));
                }


            }
            catch (Exception)
            {
                // Any failure in download, parsing or conversion lands here; points added before
                // it stay, and the chart below is still built.
                await DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
            }
            SfChart chart = new SfChart
            {
                BackgroundColor = Color.Transparent,
                Title = new ChartTitle()
                {
                    Text = "Progreso de Peso",
                    TextColor = Color.White,
                },
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            // A category axis gives every fecha its own slot in list order, so dates are not
            // spaced by time.
            CategoryAxis PrimaryAxis = new CategoryAxis();
            PrimaryAxis.Title = new ChartAxisTitle { Text = "fecha", TextColor = Color.White };
            chart.PrimaryAxis = PrimaryAxis;

            NumericalAxis Secondaryaxis = new NumericalAxis();
            Secondaryaxis.Title = new ChartAxisTitle { Text = "Peso", TextColor = Color.White };
            chart.SecondaryAxis = Secondaryaxis;


            chart.Series.Add(new ColumnSeries()
            {
                EnableTooltip = true,
                ItemsSource = Puntos,
                Label = "Peso",
                Color = Color.FromHex("#204779"),


            });


            chart.Legend = new ChartLegend { IsVisible = true };

            //Mostrar imagen
            string image = Settings.perfilSettings.Replace("http://media-old.example/uploads/", "http://wellness-api.example/WS/uploads/");

            ImageCircle.Forms.Plugin.Abstractions.CircleImage img1 = new ImageCircle.Forms.Plugin.Abstractions.CircleImage
            {
                HeightRequest = 100,
                WidthRequest = 100,
                Aspect = Aspect.AspectFill,
                HorizontalOptions = LayoutOptions.Start

            };

            // Caching is off so the photo is fetched again each time the page is built; new Uri
            // requires an absolute address.
            img1.Source = new UriImageSource
            {
                Uri = new Uri(image),
                CachingEnabled = false
            };


            StackLayout fija = new StackLayout { Padding = new Thickness(10, 20) };
            fija.Children.Add(new StackLayout { Orientation = StackOrientation.Horizontal, Margin = new Thickness(0, 0, 0, 15), Children = { img1, new StackLayout { Children = { new Label { Text =Settings.nombreSettings, TextColor = Color.FromHex("#204779"), HorizontalOptions = LayoutOptions.Center, FontFamily =amaticbold, FontSize = 22 }, new Label { Text = Settings.edadSettings+" Años", FontFamily =amaticbold, TextColor = Color.FromHex("#000"), HorizontalOptions = LayoutOptions.Start, FontSize = 16 } } } } });
            fija.Children.Add(chart);

            StackLayout content = fija;
            ScrollView scroll = new ScrollView { BackgroundColor = Color.FromHex("FCFCFC"), Content = content };
            Content = scroll;
        }

        public List<PesoClass> procesar(string respuesta)
        {
            List<PesoClass> resultado = new List<PesoClass>();

            // A body of exactly "0" means no data and yields an empty list.
            if (respuesta != "0")
            {
                var doc = XDocument.Parse(respuesta);

                if (doc.Root != null)
                {
                    // Each valor element under the root gives one item, e.g. fecha "d1" and peso
                    // "70.5" give Fecha "d1", Peso 70.5. The double cast throws if peso is missing
                    // or not numeric, and XDocument.Parse throws on malformed XML; consultar
                    // catches both.
                    resultado = doc.Root.Elements("valor").Select(x => new PesoClass
                    {
                        Fecha = (string)x.Element("fecha"),
                        Peso = (double)(double)x.Element("peso"),
                    }).ToList();
                }
            }

            return resultado;
        }

        public async Task<string> httpRequest(string url)
        {
            var httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(url));

            // FromAsync wraps the Begin/EndGetResponse pair in a Task; errors, including
            // WebException for failed requests, propagate to the caller.
            var responseAsync = await Task.Factory.FromAsync<WebResponse>(httpWebRequest.BeginGetResponse, httpWebRequest.EndGetResponse, null);

            using (var response = (HttpWebResponse)responseAsync)
            using (var responseStream = response.GetResponseStream())
            using (var sr = new StreamReader(responseStream))
                return await sr.ReadToEndAsync();

        }

    }
}
