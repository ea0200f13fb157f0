/*
 * Builds a page that shows one exercise's load history as a table: a title bar, a fixed header
 * row, then one bordered row per record returned by a web service. The constructor first resolves
 * the platform's font from application resources and sets the icon font fields, then starts
 * consultar without awaiting it. consultar fetches XML through httpRequest, turns it into
 * SobrecargasClass records with procesar2, and builds the rows. The whole layout is assigned to
 * Content only at the end, so the page stays blank until loading finishes. Any exception during
 * the request, parsing or layout shows a connectivity alert instead.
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
    public class Historico : ContentPage
    {
        /// <summary>
        /// Font family name for the titles and headers, filled in once by the constructor before
        /// any label is built.
        /// </summary>
        string amaticbold = "";

        public Historico(string ejercicio, string titulo)
        {
            Title = "Sobrecarga progresiva";

            // Picks the entry of the "AmaticSCBold" OnPlatform resource whose first platform name
            // equals Device.RuntimePlatform. If no entry matches, FirstOrDefault yields null and
            // the constructor throws here, before the page loads.
            amaticbold = ((OnPlatform<string>)Application.Current.Resources["AmaticSCBold"]).Platforms.FirstOrDefault(arg => arg.Platform.FirstOrDefault() == Device.RuntimePlatform).Value.ToString();

            cargartipoicons();
            // consultar is async void, so the constructor returns as soon as the first await
            // starts. The page has no Content until the request completes, and its errors never
            // reach the caller.
            consultar(ejercicio, titulo);
        }

        /// <summary>
        /// Rebuilds the whole page from scratch on each call. The parameters go to the title label
        /// and the query string, and nothing is stored in fields.
        /// </summary>
        public async void consultar(string ejercicio, string titulo)
        {
            try
            {
                StackLayout stack1 = new StackLayout { Padding = new Thickness(0, 0, 0, 30), Spacing = 0 };

                Label titulole = new Label { HorizontalTextAlignment = TextAlignment.Center, Text = titulo, TextColor = Color.White};
                titulole.BackgroundColor = Color.FromHex("#204779");
                titulole.FontFamily = amaticbold;
                titulole.HorizontalOptions = LayoutOptions.FillAndExpand;
                titulole.FontSize = 30;
                titulole.MinimumHeightRequest = 80;
                titulole.HeightRequest = 80;
                titulole.VerticalTextAlignment = TextAlignment.Center;
                stack1.Children.Add(titulole);

                Frame frame1 = new Frame { Padding = 1, HorizontalOptions = LayoutOptions.FillAndExpand, BorderColor= Color.FromHex("#FFFFFF"), HasShadow = false };

                // The header cells line up with the data rows only because their widths match: 80
                // for week and 50 each for the last three columns, while the date column takes the
                // remaining width.
                StackLayout stack3 = new StackLayout { Spacing = (1) };
                stack3.HorizontalOptions = LayoutOptions.FillAndExpand;
                stack3.Orientation = StackOrientation.Horizontal;

                Label label5 = new Label { FontSize = 18 };
                label5.BackgroundColor = Color.FromHex("#204779");
                label5.FontFamily = amaticbold;
                label5.TextColor = Color.White;
                label5.Text = "FECHA";
                label5.HorizontalTextAlignment = TextAlignment.Center;
                label5.HorizontalOptions = LayoutOptions.FillAndExpand;
                stack3.Children.Add(label5);

                Label lsemana = new Label { FontSize = 18 };
                lsemana.BackgroundColor = Color.FromHex("#204779");
                lsemana.FontFamily = amaticbold;
                lsemana.TextColor = Color.White;
                lsemana.Text = "SEMANA";
                lsemana.HorizontalTextAlignment = TextAlignment.Center;
                lsemana.HorizontalOptions = LayoutOptions.End;
                lsemana.WidthRequest = 80;
                stack3.Children.Add(lsemana);

                Label label7 = new Label { FontSize = 18 };
                label7.BackgroundColor = Color.FromHex("#204779");
                label7.FontFamily = amaticbold;
                label7.TextColor = Color.White;
                label7.Text = "REPETICIONES";
                label7.HorizontalTextAlignment = TextAlignment.Center;
                label7.HorizontalOptions = LayoutOptions.End;
                label7.WidthRequest = 50;
                stack3.Children.Add(label7);

                Label label8 = new Label { FontSize = 18 };
                label8.BackgroundColor = Color.FromHex("#204779");
                label8.FontFamily = amaticbold;
                label8.TextColor = Color.White;
                label8.Text = "SERIES";
                label8.HorizontalTextAlignment = TextAlignment.Center;
                label8.HorizontalOptions = LayoutOptions.End;
                label8.WidthRequest = 50;
                stack3.Children.Add(label8);

                Label label9 = new Label { FontSize = 18 };
                label9.BackgroundColor = Color.FromHex("#204779");
                label9.FontFamily = amaticbold;
                label9.TextColor = Color.White;
                label9.Text = "PESO";
                label9.HorizontalTextAlignment = TextAlignment.Center;
                label9.HorizontalOptions = LayoutOptions.End;
                label9.WidthRequest = 50;
                stack3.Children.Add(label9);


                frame1.Content = stack3;
                stack1.Children.Add(frame1);


                // Random.Next excludes its upper bound, so the value runs from 1 to 1000008. It is
                // appended to the query string, so the request URL varies from call to call.
                var number = new Random().Next(1, 1000009);

                // ejercicio and Settings.IdSettings are inserted into the query as they are,
                // without escaping.
                string respuesta = await httpRequest($"https://coachapp.example/WS//cargarsobrecargas.php?llave={Settings.IdSettings}&ejercicio={ejercicio}&number={number}");
                // An empty list, such as a "0" reply, leaves only the title and header rows on the
                // page.
                List<SobrecargasClass> lejercicio = procesar2(respuesta);
                foreach (var ver in lejercicio)
                {
                    var fecha = ver.fecha;
                    var semana = ver.semana;
                    var repeticiones = ver.repeticiones;
                    var series = ver.series;
                    var peso = ver.peso;

                    StackLayout stackejer = new StackLayout();
                    stackejer.Orientation = StackOrientation.Horizontal;
                    stackejer.HorizontalOptions = LayoutOptions.FillAndExpand;
                    stackejer.Spacing = 0;

                    Label fechaejer = new Label();
                    fechaejer.FontSize = 13;
                    fechaejer.HorizontalTextAlignment = TextAlignment.Center;
                    fechaejer.VerticalTextAlignment = TextAlignment.Center;
                    fechaejer.TextColor = Color.Black;
                    // Shows only the text before the first space: "a b" displays as "a". A missing
                    // fecha element decodes to null, so Split throws, and the catch shows the
                    // alert in place of the table.
                    fechaejer.Text = fecha.Split(' ')[0];
                    fechaejer.HorizontalOptions = LayoutOptions.FillAndExpand;
                    fechaejer.BackgroundColor = Color.FromHex("#f7f7f7");
                    stackejer.Children.Add(fechaejer);

                    // Rows use zero spacing with one-unit dark BoxViews between cells to draw the
                    // column rules, unlike the header's one-unit gaps.
                    BoxView lineafechaejer = new BoxView { VerticalOptions = LayoutOptions.FillAndExpand, WidthRequest = 1, BackgroundColor = Color.FromHex("#444444") };
                    stackejer.Children.Add(lineafechaejer);

                    Label semanaejer = new Label { FontSize = 13, HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center, TextColor = Color.Black, Text = semana };
                    semanaejer.MinimumWidthRequest = 80;
                    semanaejer.WidthRequest = 80;
                    stackejer.Children.Add(semanaejer);

                    BoxView lineasemanaejer = new BoxView { VerticalOptions = LayoutOptions.FillAndExpand, WidthRequest = 1, BackgroundColor = Color.FromHex("#444444") };
                    stackejer.Children.Add(lineasemanaejer);

                    Label cantidadrepejer = new Label { FontSize = 13, HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center, TextColor = Color.Black, Text = repeticiones };
                    cantidadrepejer.MinimumWidthRequest = 50;
                    cantidadrepejer.WidthRequest = 50;
                    stackejer.Children.Add(cantidadrepejer);

                    BoxView lineacantidadrepejer = new BoxView { VerticalOptions = LayoutOptions.FillAndExpand, WidthRequest = 1, BackgroundColor = Color.FromHex("#444444") };
                    stackejer.Children.Add(lineacantidadrepejer);

                    Label cantidadseejer = new Label { FontSize = 13, HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center, TextColor = Color.Black, Text = series };
                    cantidadseejer.MinimumWidthRequest = 50;
                    cantidadseejer.WidthRequest = 50;
                    stackejer.Children.Add(cantidadseejer);



                    BoxView lineacantidadseejer = new BoxView { VerticalOptions = LayoutOptions.FillAndExpand, WidthRequest = 1, BackgroundColor = Color.FromHex("#444444") };
                    stackejer.Children.Add(lineacantidadseejer);

                    Label pesojer = new Label { FontSize = 13, HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center, TextColor = Color.Black, Text = peso };
                    pesojer.MinimumWidthRequest = 50;
                    pesojer.WidthRequest = 50;
                    stackejer.Children.Add(pesojer);

                    BoxView lineapesojer = new BoxView { VerticalOptions = LayoutOptions.FillAndExpand, WidthRequest = 1, BackgroundColor = Color.FromHex("#444444") };
                    stackejer.Children.Add(lineapesojer);







                    StackLayout stack3noejer = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, Spacing = 0 };


                    Frame frame = new Frame { Padding = 1, HorizontalOptions = LayoutOptions.FillAndExpand, BorderColor = Color.FromHex("#444444"), HasShadow = false };
                    frame.Content = stackejer;
                    stack3noejer.Children.Add(frame);

                    // A one-unit-high, tinted, semi-transparent label acts as a separator under
                    // each row.
                    stack3noejer.Children.Add(new Label { HorizontalOptions = LayoutOptions.FillAndExpand, HeightRequest = 1, BackgroundColor = Color.FromRgb(147, 170, 99).MultiplyAlpha(0.3) });


                    stack1.Children.Add(stack3noejer);
                }

                // The page content is swapped in only here, after every row is built, so a failure
                // partway through leaves no partial table.
                ScrollView mainscroll = new ScrollView { BackgroundColor = Color.FromHex("FCFCFC"), Content = stack1 };

                Content = mainscroll;
            }
            catch (Exception) { await DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK"); }
        }

        /// <summary>
        /// Converts the service reply into records. A body that is exactly "0" yields an empty list
        /// without parsing, and any other body must be well-formed XML or XDocument.Parse throws to
        /// the caller.
        /// </summary>
        public List<SobrecargasClass> procesar2(string respuesta)
        {
            List<SobrecargasClass> lista1 = new List<SobrecargasClass>();

            if (respuesta != "0")
            {
                XDocument docs = XDocument.Parse(respuesta);
                if (docs.Root != null)
                {
                    // Each "valor" child of the root becomes one record, and every field is
                    // URL-decoded. A missing child element casts to null, and UrlDecode passes
                    // null through, so that field ends up null.
                    lista1 = docs.Root.Elements("valor").Select(r => new SobrecargasClass()
                    {
                        id = WebUtility.UrlDecode((string)r.Element("id")),
                        usuario = WebUtility.UrlDecode((string)r.Element("usuario")),
                        fecha = WebUtility.UrlDecode((string)r.Element("fecha")),
                        semana = WebUtility.UrlDecode((string)r.Element("semana")),
                        repeticiones = WebUtility.UrlDecode((string)r.Element("repeticiones")),
                        series = WebUtility.UrlDecode((string)r.Element("series")),
                        peso = WebUtility.UrlDecode((string)r.Element("peso")),

                    }).ToList();
                }
            }

            return lista1;
        }


        string fontfamily = "";
        string fontfamily2 = "";

        /// <summary>
        /// Contains no await, so it runs synchronously inside the constructor. On platforms other
        /// than iOS and Android, both font fields stay empty.
        /// </summary>
        public async void cargartipoicons()
        {
            try
            {
                // iOS refers to the font by its PostScript name, while Android uses the asset file
                // name followed by "#" and the family name.
                if (Device.RuntimePlatform == Device.iOS)
                {
                    fontfamily = "FontAwesome5Free-Regular";
                }
                else if (Device.RuntimePlatform == Device.Android)
                {
                    fontfamily = "fa-regular-400.ttf#Font Awesome 5 Free Regular";
                }

                if (Device.RuntimePlatform == Device.iOS)
                {
                    fontfamily2 = "FontAwesome5Free-Solid";
                }
                else if (Device.RuntimePlatform == Device.Android)
                {
                    fontfamily2 = "fa-solid-900.ttf#Font Awesome 5 Free Solid";
                }

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Returns the whole response body as a string. FromAsync wraps the Begin/End pair in a
        /// Task, and EndGetResponse throws WebException for error status codes, which surfaces in
        /// consultar's catch.
        /// </summary>
        public async Task<string> httpRequest(string url)
        {
            var request = (HttpWebRequest)WebRequest.Create(new Uri(url));
            var response = await Task<WebResponse>.Factory.FromAsync(request.BeginGetResponse, request.EndGetResponse, null);

            // The response, its stream and the reader are disposed in reverse order once the body
            // has been read.
            using (var httpsResponse = (HttpWebResponse)response)
            using (var stream = httpsResponse.GetResponseStream())
            using (var sr = new System.IO.StreamReader(stream))
            {
                return await sr.ReadToEndAsync();
            }
        }

    }
}
