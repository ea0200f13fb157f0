/*
 * Builds a page charting the user's body-fat percentage history in columns below their picture,
 * name and age. It follows the same sequence as the edad page: the constructor starts consultar
 * unawaited, consultar fetches XML through httpRequest, procesar maps each valor element to a
 * grasaClass, and the points feed a column series. The layout is created only after the fetch
 * completes or fails. Unlike edad, the value axis has a fixed range.
 */
using Syncfusion.SfChart.XForms;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Xml.Linq;
using Xamarin.Forms;

namespace GardaNo
{
    public class grasa : ContentPage
    {
        /// <summary>
        /// Filled from the parsed records before the series binds to it.
        /// </summary>
        public   ObservableCollection<ChartDataPoint> Puntos;

        public grasa()
        {
            Puntos = new ObservableCollection<ChartDataPoint>();
            // Passed to the service as llave.
            string llave = Settings.IdSettings;
            /*Recupero fuentes*/
            amaticbold = ((OnPlatform<string>)Application.Current
            .Resources["AmaticSCBold"]).Platforms
            .FirstOrDefault(
            arg => arg.Platform.FirstOrDefault() ==
            Device.RuntimePlatform).Value.ToString();
            // Fire-and-forget async void call: the page has no Content until consultar reaches its
            // end.
            consultar(llave);
        }
         

        /// <summary>
        /// Platform-specific AmaticSCBold family, looked up in application resources by matching
        /// Device.RuntimePlatform against each OnPlatform entry's first platform name.
        /// </summary>
        string amaticbold = "";
        public async void consultar(string llave)
        {
            try
            {
                //NUMERO RANDOM PARA LA CONSULTA
                Random rnd = new Random();
                // Gives a value between 1 and 1000008 inclusive, used only as an extra query
                // parameter.
                int numero = rnd.Next(1, 1000009);
                string url = string.Format("https://api-service.example/WS/grasa.php?llave={0}&numero={1}", llave, numero.ToString());
                //OBTENEMOS LA RESPUESTA
                string respuesta = await httpRequest(url);
                //PROCESAMOS LA RESPUESTA
                List<grasaClass> lista = procesar(respuesta);

                // One column per record, kept in the order procesar returned them.
                for (int i = 0; i < lista.Count(); i++)
                {
                    // Grasa is the column height and Fecha its category label.
                    Puntos.Add(new ChartDataPoint(lista.ElementAt(i).Fecha, lista.ElementAt(i).Grasa));
                }



            }
            catch (Exception)
            { await DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK"); }

            // Reached after both success and the connectivity alert, so a failure still leaves an
            // empty chart on screen.
            SfChart chart = new SfChart() { BackgroundColor = Color.Transparent, Title = new ChartTitle() {  Text = "% de Grasa corporal",TextColor = Color.White } };
            chart.HorizontalOptions = LayoutOptions.FillAndExpand;
            chart.VerticalOptions = LayoutOptions.FillAndExpand;

            //Initializing Primary Axis
            CategoryAxis primaryAxis = new CategoryAxis() { Title = new ChartAxisTitle() { Text = "fecha", TextColor = Color.White } };
            // Categories come from the Fecha strings, evenly spaced in list order.
            chart.PrimaryAxis = primaryAxis;

            //Initializing Secondary Axis
            NumericalAxis secondaryAxis = new NumericalAxis() { Title = new ChartAxisTitle() { Text = "Grasa", TextColor = Color.White }, Maximum = 60, Minimum = 10 };
            // Fixed at 10 to 60 whatever the data holds, so a reading of 8 or 65 lies outside the
            // drawn range instead of widening it.
            chart.SecondaryAxis = secondaryAxis;

            //Initializing column series.
            chart.Series.Add(new ColumnSeries()
            {
                EnableTooltip = true,
                ItemsSource = Puntos,
                Label = "Grasa",
                Color = Color.FromHex("#204779")
            });

            //Initializing Legend
            chart.Legend = new ChartLegend() { IsVisible = true };



            // Swaps the old uploads prefix in the stored picture URL for the current one. Other
            // URLs are left unchanged.
            string foto = Settings.perfilSettings.Replace("http://legacy-uploads.example/uploads/", "http://api-service.example/WS/uploads/");
            // Caching is off, so the photo is fetched again every time the page is built.
            ImageCircle.Forms.Plugin.Abstractions.CircleImage perfil = new ImageCircle.Forms.Plugin.Abstractions.CircleImage()
            {

                HeightRequest = 100,
                WidthRequest = 100,
                Aspect = Aspect.AspectFill,
                HorizontalOptions = LayoutOptions.Start,

                Source = new UriImageSource()
                {
                    Uri = new Uri(foto),
                    CachingEnabled = false
                }
            };
            #region Informacion de usuario
            StackLayout stackUsuario = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                Children =
                    {
                        perfil,

                        new StackLayout()
                        {

                             Children=
                             {

                                 new Label(){Text=Settings.nombreSettings,FontSize=22,TextColor=Color.FromHex("#204779"),HorizontalOptions=LayoutOptions.Center,FontFamily=amaticbold},
                                 new Label(){Text=Settings.edadSettings+" Años",FontSize=16,HorizontalOptions=LayoutOptions.Start,FontFamily=amaticbold,TextColor=Color.FromHex("#000")},
                             }


                        }

                    }
            };
            stackUsuario.Margin = new Thickness(0, 0, 0, 15);
            #endregion

            StackLayout stack = new StackLayout()
            { Padding = new Thickness(10, 20), Children = { stackUsuario, chart } };



            ScrollView scroll = new ScrollView()
            {
                BackgroundColor = Color.FromHex("FCFCFC"),
                Content = stack
            };


            // The scroll view becomes the page content only after the data has loaded or the error
            // alert has closed.
            this.Content = scroll;
             
        }


        /// <summary>
        /// A reply of "0" or a rootless document yields an empty list. Otherwise each valor element
        /// under the root maps to one record; a grasa of "23.4" becomes 23.4 through XmlConvert. A
        /// missing or non-numeric grasa throws, as does unparsable XML, and the exception reaches
        /// consultar's catch.
        /// </summary>
        public List<grasaClass> procesar(string respuesta)
        {
            List<grasaClass> lista = new List<grasaClass>();
            if (respuesta != "0")
            {

                #region Procesar XML
                XDocument doc = XDocument.Parse(respuesta);
                if (doc.Root != null)
                {
                    lista = doc.Root.Elements("valor")
                    .Select(r => new grasaClass()
                    {

                        Fecha = (string)r.Element("fecha"),
                        Grasa = (double)r.Element("grasa")


                    }).ToList();
                }
                #endregion

            }
            return lista;
        }

        public async Task<string> httpRequest(string url)
        {

            // Converts the Begin/EndGetResponse pattern into a Task so it can be awaited. An error
            // status makes EndGetResponse throw a WebException back to the caller.
            var request = (HttpWebRequest)WebRequest.Create(new Uri(url));
            WebResponse webResponse = await Task<WebResponse>.Factory.FromAsync(request.BeginGetResponse, request.EndGetResponse, null);
            // Reader, stream and response are disposed in reverse order after the body is read.
            using (HttpWebResponse response = (HttpWebResponse)webResponse)

            using (System.IO.Stream responseStream = response.GetResponseStream())
            using (System.IO.StreamReader sr = new System.IO.StreamReader(responseStream))
            {
                return await sr.ReadToEndAsync();
            }


        }
    }
}
