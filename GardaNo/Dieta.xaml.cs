/*
 * Builds a page that shows the signed-in user's assigned meal plan as collapsible sections. The
 * constructor fills the name, age and profile picture from Settings and starts consultar2.
 * consultar2 asks the web service for the user's plan key, stores it in Settings.dietaSettings and
 * hands it to consultar. consultar fetches the plan rows, turns each row's fields into labels
 * grouped into six StackLayouts appended to stack1 under tappable headers, and starts them all
 * hidden. Each expandir method toggles one section, using the rotation of an arrow image as its
 * open/closed flag, then scrolls to it. Both requests go through httpRequest, and their XML
 * replies are parsed by procesar2 and procesar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Xml.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GardaNo
{
    
    public partial class Dieta : ContentPage
    {
        /// <summary>
        /// The six sections of the plan, built by consultar and toggled by expandir1 to expandir6.
        /// sec1 holds the notes; sec2, sec4 and sec6 hold four lettered blocks each; sec3 and sec5
        /// hold one label each. They are reassigned on every pass of consultar's row loop, so after
        /// it ends they refer to the sections of the last row.
        /// </summary>
        private  StackLayout sec1;
        private  StackLayout sec2;
        private  StackLayout sec3;
        private  StackLayout sec4;
        private  StackLayout sec5;
        private  StackLayout sec6;
        /// <summary>
        /// The Rotation of these arrow images doubles as each section's open/closed state: 0 means
        /// open and -90 means closed. consultar creates them and sets them all to -90, and
        /// expandirN reads and flips the matching one.
        /// </summary>
        private Image flecha,flecha2, flecha3,flecha4,flecha5, flecha6;
        /// <summary>
        /// dieta1 keeps the plan key that consultar2 passes to consultar. amaticbold is the font
        /// family name resolved in the constructor and applied to every block header label.
        /// </summary>
        private string dieta1="",amaticbold="";

        /// <summary>
        /// Fills the header from stored settings and starts the load. Because consultar2 is async
        /// void and is not awaited, the constructor returns and the page appears before any plan
        /// content arrives.
        /// </summary>
        public Dieta()
        {
            InitializeComponent();
            this.Title = "Dieta";
            labelnombre.Text = Settings.nombreSettings;
            // The age is shown with the word Años appended; for example, a stored 34 displays as
            // "34 Años".
            labeledad.Text = Settings.edadSettings + " Años";
            // Resolves the AmaticSCBold resource, an OnPlatform<string>, to the value of the first
            // entry whose first listed platform equals Device.RuntimePlatform. If no entry
            // matches, FirstOrDefault yields null and reading Value throws out of the constructor.
            amaticbold = ((OnPlatform<string>)Application.Current.Resources["AmaticSCBold"]).Platforms.FirstOrDefault(arg => arg.Platform.FirstOrDefault() == Device.RuntimePlatform).Value.ToString();
            // Rewrites the stored profile picture URL from one upload prefix to the service's
            // upload folder; a URL without that prefix passes through unchanged. The Uri
            // constructor below throws if the result is not an absolute URI.
            string fotoPerfil = Settings.perfilSettings.Replace("http://legacy-uploads.example/uploads/", "http://dietservice.example/WS/uploads/");
            // Caching is turned off, so the picture is fetched again each time the page is built
            // rather than served from the image cache.
            circ.Source = new UriImageSource
            {
                Uri = new Uri(fotoPerfil),
                CachingEnabled = false,
            };

            // Exceptions raised inside consultar2 are caught there and shown as an alert; none
            // reach the constructor.
            consultar2();
        }



        /// <summary>
        /// First of the two requests. It gets the plan key for Settings.IdSettings, stores it in
        /// settings and passes it on to consultar. A failed request or an unparsable reply ends in
        /// the connectivity alert below.
        /// </summary>
        public async void consultar2()
        {
            try
            {
                Random random = new Random();
                // Next's upper bound is exclusive, so numero ranges from 1 to 1000008. The
                // changing value makes each request URL differ, so a cached reply is not reused.
                int number = random.Next(1, 1000009);
                string path = "https://dietservice.example/WS/dieta.php?id=" + Settings.IdSettings+"&numero="+number.ToString();
                // httpRequest throws on network errors and on HTTP error statuses, and either one
                // lands in the catch below.
                var html = await httpRequest(path);
                // A reply of exactly "0" yields an empty list plus an alert from procesar2. Any
                // other reply must be XML, or the parse throws.
                List<DietaUsuario> userList = procesar2(html);
                // Each row overwrites the setting, so the last valor element wins. With an empty
                // list, the key stored before is kept, and consultar then runs with that older
                // value.
                for (int i = 0; i < userList.Count(); i++)
                {
                    Settings.dietaSettings = userList.ElementAt(i).idDieta;
                }
                string nombre = Settings.nombreSettings;
                dieta1 = Settings.dietaSettings;
                // consultar is async void and is not awaited, so this method finishes before the
                // plan is drawn; consultar handles its own failures.
                consultar(dieta1, nombre);
            }
            catch (Exception)
            {
                // The same message is shown for every kind of failure here, including malformed
                // XML.
                await DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
            }

        }

        /// <summary>
        /// Second request: it fetches the plan rows for key llave and builds the visible sections
        /// into stack1. A key of "0" shows a placeholder label instead and makes no request.
        /// </summary>
        public async void consultar(string llave, string nombre)
        {
            // Fresh arrow images are created on every call. EndAndExpand on flecha pushes it to
            // the right end of the notes header row that holds it.
            flecha = new Image() { WidthRequest = 20, HorizontalOptions = LayoutOptions.EndAndExpand, Source = ImageSource.FromFile("expand.png") };
            flecha2 = new Image() { WidthRequest = 20, Source = ImageSource.FromFile("expand.png") };
            flecha3 = new Image() { WidthRequest = 20, HorizontalOptions = LayoutOptions.EndAndExpand, Source = ImageSource.FromFile("expand.png") };
            flecha4 = new Image() { WidthRequest = 20, HorizontalOptions = LayoutOptions.EndAndExpand, Source = ImageSource.FromFile("expand.png") };
            flecha5 = new Image() { WidthRequest = 20, HorizontalOptions = LayoutOptions.EndAndExpand, Source = ImageSource.FromFile("expand.png") };
            flecha6 = new Image() { WidthRequest = 20, HorizontalOptions = LayoutOptions.EndAndExpand, Source = ImageSource.FromFile("expand.png") };
            // Only the exact string "0" is treated as having no assigned plan; a null or empty key
            // goes on to the request.
            if (llave == "0")
            {
                stack1.Children.Add(new Label { Text = "No ha sido asignada una dieta aún", TextColor = Color.White, HorizontalOptions = LayoutOptions.Center, FontSize = 22 }) ;

            }
            else
            {
                
                try
                {
                    Random random = new Random();
                    // cache takes a value from 0 to 9999, so repeated loads use distinct URLs.
                    int number = random.Next(0, 10000);
                    string path = "http://dietservice.example/WS/dietas.php?llave=" + llave+"&cache="+number;
                    var html = await httpRequest(path);
                    // procesar URL-decodes every field. A reply of "0" yields an empty list here,
                    // so the loop adds nothing and no alert is shown.
                    List<Dietas> userList = procesar(html);
                    // One full set of panel, banners and sections is appended to stack1 per valor
                    // row. The tap handlers read the sec and flecha fields when tapped, so they
                    // act on the sections built in the final pass.
                    for (int i = 0; i < userList.Count(); i++)
                    {
                        //Categoria
                        Label descripcion = new Label()
                        {
                            Text = userList.ElementAt(i).Descripcion,
                            TextColor = Color.Black,
                            Margin = new Thickness(10, 20),
                            HorizontalOptions = LayoutOptions.Center,
                            FontSize = 22
                        };
                        // The notes use white text because they sit on the green notes panel built
                        // below.
                        Label notas = new Label()
                        {
                            Text = userList.ElementAt(i).Notas,
                            TextColor = Color.FromHex("#FFFFFF"),
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            FontSize = 13
                        };
                        // Every plan entry label shares this style: black text on light grey with
                        // 3 units of padding, filling the width. Text is null when the XML lacks
                        // that element, and the label then shows nothing.
                        Label datodesayuno = new Label
                        {
                            Text = userList.ElementAt(i).Desayuno,
                            TextColor = Color.FromHex("#000000"),
                            BackgroundColor = Color.FromHex("#f3f3f3"),
                            Padding = new Thickness(3),
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            FontSize = 13
                        };
                        Label datodesayunob = new Label
                        {
                            Text = userList.ElementAt(i).Desayunob,
                            TextColor = Color.FromHex("#000000"),
                            BackgroundColor = Color.FromHex("#f3f3f3"),
                            Padding = new Thickness(3),
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            FontSize = 13
                        };
                        Label datodesayunoc = new Label
                        {
                            Text = userList.ElementAt(i).Desayunoc,
                            TextColor = Color.FromHex("#000000"),
                            BackgroundColor = Color.FromHex("#f3f3f3"),
                            Padding = new Thickness(3),
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            FontSize = 13
                        };
                        Label datodesayunod = new Label
                        {
                            Text = userList.ElementAt(i).Desayunod,
                            TextColor = Color.FromHex("#000000"),
                            BackgroundColor = Color.FromHex("#f3f3f3"),
                            Padding = new Thickness(3),
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            FontSize = 13
                        };
                        Label datocol1 = new Label
                        {
                            Text = userList.ElementAt(i).Col1,
                            TextColor = Color.FromHex("#000000"),
                            BackgroundColor = Color.FromHex("#f3f3f3"),
                            Padding = new Thickness(3),
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            FontSize = 13
                        };
                        Label datocomida = new Label
                        {
                            Text = userList.ElementAt(i).Comida,
                            TextColor = Color.FromHex("#000000"),
                            BackgroundColor = Color.FromHex("#f3f3f3"),
                            Padding = new Thickness(3),
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            FontSize = 13
                        };

                        Label datocomidab = new Label
                        {
                            Text = userList.ElementAt(i).Comidab,
                            TextColor = Color.FromHex("#000000"),
                            BackgroundColor = Color.FromHex("#f3f3f3"),
                            Padding = new Thickness(3),
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            FontSize = 13
                        };
                        Label datocomidac = new Label
                        {
                            Text = userList.ElementAt(i).Comidac,
                            TextColor = Color.FromHex("#000000"),
                            BackgroundColor = Color.FromHex("#f3f3f3"),
                            Padding = new Thickness(3),
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            FontSize = 13
                        };
                        Label datocomidad = new Label
                        {
                            Text = userList.ElementAt(i).Comidad,
                            TextColor = Color.FromHex("#000000"),
                            BackgroundColor = Color.FromHex("#f3f3f3"),
                            Padding = new Thickness(3),
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            FontSize = 13
                        };
                        Label datocol2 = new Label
                        {
                            Text = userList.ElementAt(i).Col2,
                            TextColor = Color.FromHex("#000000"),
                            BackgroundColor = Color.FromHex("#f3f3f3"),
                            Padding = new Thickness(3),
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            FontSize = 13
                        };
                        Label datocena = new Label
                        {
                            Text = userList.ElementAt(i).Cena,
                            TextColor = Color.FromHex("#000000"),
                            BackgroundColor = Color.FromHex("#f3f3f3"),
                            Padding = new Thickness(3),
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            FontSize = 13
                        };
                        Label datocenab = new Label
                        {
                            Text = userList.ElementAt(i).Cenab,
                            TextColor = Color.FromHex("#000000"),
                            BackgroundColor = Color.FromHex("#f3f3f3"),
                            Padding = new Thickness(3),
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            FontSize = 13
                        };
                        Label datocenac = new Label
                        {
                            Text = userList.ElementAt(i).Cenac,
                            TextColor = Color.FromHex("#000000"),
                            BackgroundColor = Color.FromHex("#f3f3f3"),
                            Padding = new Thickness(3),
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            FontSize = 13
                        };
                        Label datocenad = new Label
                        {
                            Text = userList.ElementAt(i).Cenad,
                            TextColor = Color.FromHex("#000000"),
                            BackgroundColor = Color.FromHex("#f3f3f3"),
                            Padding = new Thickness(3),
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            FontSize = 13
                        };
                   
                            new Label { HorizontalOptions = LayoutOptions.FillAndExpand };

                            // sec1 holds only the notes. It is placed inside the green notes panel
                            // rather than directly in stack1.
                            sec1 = new StackLayout
                            {
                                Padding = new Thickness(20, 10),
                                Children = {
                                notas,
                            }
                            };

                            // Four entries from the Desayuno fields, each under a white-on-blue
                            // header lettered A to D in the Amatic font. The first header has a
                            // 10-unit margin only below it; Thickness(0, 10) gives the others 10
                            // above and 10 below.
                            sec2 = new StackLayout
                            {
                                Padding = new Thickness(20, 10),
                                Children = {
                                     new Label {Margin = new Thickness (0, 0, 0, 10),Text = "BLOQUE A",FontSize = 20,TextColor = Color.FromHex("#FFFFFF"),BackgroundColor = Color.FromHex("#204779"),FontFamily = amaticbold},
                                datodesayuno,
                                new Label {Margin = new Thickness (0, 10),Text = "BLOQUE B",FontSize = 20,TextColor = Color.FromHex("#FFFFFF"),BackgroundColor = Color.FromHex("#204779"),FontFamily = amaticbold},
                                datodesayunob,
                                new Label {Margin = new Thickness (0, 10),Text = "BLOQUE C",FontSize = 20,TextColor = Color.FromHex("#FFFFFF"),BackgroundColor = Color.FromHex("#204779"),FontFamily = amaticbold},
                                datodesayunoc,
                                new Label {Margin = new Thickness (0, 10),Text = "BLOQUE D",FontSize = 20,TextColor = Color.FromHex("#FFFFFF"),BackgroundColor = Color.FromHex("#204779"),FontFamily = amaticbold},
                                datodesayunod,
                            }
                            };
                            // sec3 and sec5 each hold a single label, Col1 or Col2, with no block
                            // headers.
                            sec3 = new StackLayout
                            {
                                Padding = new Thickness(20, 10),
                                Children =
                            {

                               datocol1,
                            }
                            };
                            // Same four-block layout as sec2, filled from the Comida fields.
                            sec4 = new StackLayout {
                                Padding = new Thickness(20,10),
                                Children ={
                           new Label {Margin = new Thickness (0, 0, 0, 10),Text = "BLOQUE A",FontSize = 20,TextColor = Color.FromHex("#FFFFFF"),BackgroundColor = Color.FromHex("#204779"),FontFamily = amaticbold},
                            datocomida,
                            new Label {Margin = new Thickness (0, 10),Text = "BLOQUE B",FontSize = 20,TextColor = Color.FromHex("#FFFFFF"),BackgroundColor = Color.FromHex("#204779"),FontFamily = amaticbold},
                            datocomidab,
                            new Label {Margin = new Thickness (0, 10),Text = "BLOQUE C",FontSize = 20,TextColor = Color.FromHex("#FFFFFF"),BackgroundColor = Color.FromHex("#204779"),FontFamily = amaticbold},
                            datocomidac,
                            new Label {Margin = new Thickness (0, 10),Text = "BLOQUE D",FontSize = 20,TextColor = Color.FromHex("#FFFFFF"),BackgroundColor = Color.FromHex("#204779"),FontFamily = amaticbold},
                            datocomidad,
                        }
                            };
                            sec5 = new StackLayout
                            {
                                Padding = new Thickness(20, 10),
                                Children =

                                    {
                                        datocol2,
                                    }
                            };
                            // Same four-block layout as sec2, filled from the Cena fields.
                            sec6 = new StackLayout
                            {
                                Padding = new Thickness(20, 10),
                                Children = {
                               new Label {Margin = new Thickness (0, 0, 0, 10),Text = "BLOQUE A",FontSize = 20,TextColor = Color.FromHex("#FFFFFF"),BackgroundColor = Color.FromHex("#204779"),FontFamily = amaticbold},
                               datocena,
                               new Label {Margin = new Thickness (0, 10),Text = "BLOQUE B",FontSize = 20,TextColor = Color.FromHex("#FFFFFF"),BackgroundColor = Color.FromHex("#204779"),FontFamily = amaticbold},
                               datocenab,
                               new Label {Margin = new Thickness (0, 10),Text = "BLOQUE C",FontSize = 20,TextColor = Color.FromHex("#FFFFFF"),BackgroundColor = Color.FromHex("#204779"),FontFamily = amaticbold},
                               datocenac,
                               new Label {Margin = new Thickness (0, 10),Text = "BLOQUE D",FontSize = 20,TextColor = Color.FromHex("#FFFFFF"),BackgroundColor = Color.FromHex("#204779"),FontFamily = amaticbold},
                               datocenad,
                           }
                            };
                            // The green notes panel, 300 wide. It holds a horizontal header row
                            // with the large Notas title and flecha, followed by sec1. The tap
                            // recognizer is attached to the whole panel, so once sec1 is open,
                            // tapping the notes text itself also closes it.
                            var stackLayout1 = new StackLayout
                            {
                                WidthRequest = 300,
                                Padding = new Thickness(5, 0),
                                BackgroundColor = Color.FromHex("#93aa63"),
                                Children = {
                           new StackLayout{Orientation = StackOrientation.Horizontal, Children ={ new StackLayout{Children ={ new Label {Margin = new Thickness(15, 0, 0, 0),HeightRequest = 60,VerticalOptions = LayoutOptions.Center,Text = "Notas",TextColor = Color.FromHex("#FFFFFF"),HorizontalOptions = LayoutOptions.FillAndExpand,HorizontalTextAlignment = TextAlignment.Start,VerticalTextAlignment = TextAlignment.Center,FontSize = 30,FontFamily = amaticbold}, } },                           flecha,
                        } },

                           sec1,

                        }
                            };
                            var tapGestureRecognizer = new TapGestureRecognizer();
                            tapGestureRecognizer.Tapped += (s, e) => {
                                expandir1();
                            };

                            stackLayout1.GestureRecognizers.Add(tapGestureRecognizer);

                             // For each row the notes panel is added first. After it, stack1 gets
                             // banner, section pairs in the order sec2 to sec6.
                             stack1.Children.Add(stackLayout1);


                            // Each banner image acts as the tappable header for the section added
                            // right after it. Only ban1 uses AspectFill; the other banners keep
                            // the Image default, AspectFit.
                            var stackLayout2 = new Image
                            {
                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                Source = ImageSource.FromFile("ban1.jpg"),
                                Aspect=Aspect.AspectFill
                            };
                            var tapGestureRecognizer2 = new TapGestureRecognizer();
                            tapGestureRecognizer2.Tapped += (s, e) => {
                                expandir2();
                            };

                            stackLayout2.GestureRecognizers.Add(tapGestureRecognizer2);

                            stack1.Children.Add(stackLayout2);

                            

                            // sec2 goes directly under the first banner; its Y within stack1 is
                            // where expandir2 scrolls.
                            stack1.Children.Add(sec2);

                            var stackLayout3 = new Image
                            {
                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                Source = ImageSource.FromFile("ban2.jpg")
                            };
                            var tapGestureRecognizer3 = new TapGestureRecognizer();
                            tapGestureRecognizer3.Tapped += (s, e) => {
                                expandir3();
                            };

                            stackLayout3.GestureRecognizers.Add(tapGestureRecognizer3);

                            stack1.Children.Add(stackLayout3);

                            stack1.Children.Add(sec3);

                            var stackLayout4 = new Image
                            {
                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                Source = ImageSource.FromFile("ban3.jpg")
                            };
                            var tapGestureRecognizer4 = new TapGestureRecognizer();
                            tapGestureRecognizer4.Tapped += (s, e) =>
                            {
                                expandir4();
                            };

                            stackLayout4.GestureRecognizers.Add(tapGestureRecognizer4);

                            stack1.Children.Add(stackLayout4);

                            stack1.Children.Add(sec4);

                            var stackLayout5 = new Image
                            {
                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                Source = ImageSource.FromFile("ban4.jpg")
                            };
                            var tapGestureRecognizer5 = new TapGestureRecognizer();
                            tapGestureRecognizer5.Tapped += (s, e) => {
                                expandir5();
                            };

                            stackLayout5.GestureRecognizers.Add(tapGestureRecognizer5);

                            stack1.Children.Add(stackLayout5);

                            stack1.Children.Add(sec5);

                            var stackLayout6 = new Image
                            {
                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                Source = ImageSource.FromFile("ban5.jpg")
                            };
                            var tapGestureRecognizer6 = new TapGestureRecognizer();
                            tapGestureRecognizer6.Tapped += (s, e) => {
                                expandir6();
                            };

                            stackLayout6.GestureRecognizers.Add(tapGestureRecognizer6);

                            stack1.Children.Add(stackLayout6);


                            stack1.Children.Add(sec6);

                        // This runs after every section is in the tree. All six sections start
                        // closed, with each arrow at -90 to match, which is the state the expandir
                        // toggles expect. Without it, the arrows would read 0, so the first tap
                        // would close a section that is already showing.
                        flecha.Rotation = -90;
                        sec1.IsVisible = false;
                        flecha2.Rotation = -90;
                        sec2.IsVisible = false;
                        flecha3.Rotation = -90;
                        sec3.IsVisible = false;
                        flecha4.Rotation = -90;
                        sec4.IsVisible = false;
                        flecha5.Rotation = -90;
                        sec5.IsVisible = false;
                        flecha6.Rotation = -90;
                        sec6.IsVisible = false;

                    }

                }
                catch
                {
                    // This bare catch covers network errors, HTTP statuses and XML parse errors
                    // alike with the connectivity alert.
                    await DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
                }
            }

        }

        /// <summary>
        /// Toggles sec1 and scrolls to it. An arrow rotation of 0 means the section is open, so the
        /// arrow goes to -90 and the section is hidden; any other value opens it.
        /// </summary>
        private async void expandir1()
        {
            try
            {

                // Animates sec1's opacity to 1 over 500 ms with SpringIn. The call is awaited, so
                // the toggle happens only after the animation ends.
                await sec1.FadeTo(1D, 500U, Easing.SpringIn);



                // Rotation is only ever assigned 0 or -90 in this class, so the exact comparison
                // separates the two states.
                if (flecha.Rotation == 0)
                {
                    flecha.Rotation = -90;
                    sec1.IsVisible = false;
                }
                else
                {
                    flecha.Rotation = 0;
                    sec1.IsVisible = true;
                }
                // Waits half a second so the layout reflects the visibility change before the
                // position is read. For example, if sec1.Y is 100 after layout, the view scrolls
                // to y 40.
                await Task.Delay(500);
                // sec1 sits inside the notes panel, so its X and Y are measured from that panel's
                // origin rather than from stack1.
                await scrolldieta.ScrollToAsync(sec1.X, sec1.Y - 60, true);

            }
            catch
            {
                // Any exception from the animation or the scroll shows the same connectivity
                // alert.
                await DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
            }
        }

        /// <summary>
        /// Same pattern as expandir1 for sec2 and flecha2: fade, flip the rotation and visibility,
        /// wait, then scroll.
        /// </summary>
        private async void expandir2()
        {
            try
            {
                await sec2.FadeTo(1D, 500U, Easing.SpringIn);



                if (flecha2.Rotation == 0)
                {
                    flecha2.Rotation = -90;
                    sec2.IsVisible = false;
                }
                else
                {
                    flecha2.Rotation = 0;
                    sec2.IsVisible = true;
                }
                await Task.Delay(500);
                // sec2 is a direct child of stack1, so scrolling to 60 units above its Y brings
                // the lower part of the banner above it into view. For example, a sec2.Y of 700
                // scrolls to 640.
                await scrolldieta.ScrollToAsync(sec2.X, sec2.Y - 60, true);
            }
            catch
            {
                await DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");

            }
        }

        /// <summary>
        /// Toggles sec3, the single Col1 label, using flecha3 as its state, then scrolls 60 units
        /// above it.
        /// </summary>
        private async void expandir3()
        {
            try {

                await sec3.FadeTo(1D, 500U, Easing.SpringIn);



                if (flecha3.Rotation == 0)
                {
                    flecha3.Rotation = -90;
                    sec3.IsVisible = false;
                }
                else
                {
                    flecha3.Rotation = 0;
                    sec3.IsVisible = true;
                }
                await Task.Delay(500);
                await scrolldieta.ScrollToAsync(sec3.X, sec3.Y - 60, true);
            }
            catch
            {
                await DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
            }
        }

        /// <summary>
        /// Toggles sec4, the Comida blocks, using flecha4 as its state, then scrolls 60 units above
        /// it.
        /// </summary>
        private async void expandir4()
        {
            try {
                await sec4.FadeTo(1D, 500U, Easing.SpringIn);



                if (flecha4.Rotation == 0)
                {
                    flecha4.Rotation = -90;
                    sec4.IsVisible = false;
                }
                else
                {
                    flecha4.Rotation = 0;
                    sec4.IsVisible = true;
                }
                await Task.Delay(500);
                await scrolldieta.ScrollToAsync(sec4.X, sec4.Y - 60, true);

            }
            catch
            {
                await DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
            }
        }

        /// <summary>
        /// Toggles sec5, the single Col2 label, using flecha5 as its state, then scrolls 60 units
        /// above it.
        /// </summary>
        private async void expandir5()
        {
            try
            {

                await sec5.FadeTo(1D, 500U, Easing.SpringIn);



                if (flecha5.Rotation == 0)
                {
                    flecha5.Rotation = -90;
                    sec5.IsVisible = false;
                }
                else
                {
                    flecha5.Rotation = 0;
                    sec5.IsVisible = true;
                }
                await Task.Delay(500);
                await scrolldieta.ScrollToAsync(sec5.X, sec5.Y - 60, true);

            }
            catch {
                await DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
            }
        }

        /// <summary>
        /// Toggles sec6, the Cena blocks, using flecha6 as its state, then scrolls 60 units above
        /// it.
        /// </summary>
        private async void expandir6()
        {
            try {
                await sec6.FadeTo(1D, 500U, Easing.SpringIn);



                if (flecha6.Rotation == 0)
                {
                    flecha6.Rotation = -90;
                    sec6.IsVisible = false;
                }
                else
                {
                    flecha6.Rotation = 0;
                    sec6.IsVisible = true;
                }
                await Task.Delay(500);
                await scrolldieta.ScrollToAsync(sec6.X, sec6.Y - 60, true);
            }
            catch
            {
                await DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
            }
        }

        /// <summary>
        /// Parses the plan-key reply. Each valor child of the root becomes a DietaUsuario whose
        /// idDieta is the text of its dieta element, or null if that element is absent. The exact
        /// string "0" skips parsing and returns an empty list. The no-plan alert is started without
        /// being awaited, so the list returns at once.
        /// </summary>
        public List<DietaUsuario> procesar2(String respuesta)
        {

            List<DietaUsuario> userList = new List<DietaUsuario>();

            if (respuesta != "0")
            {
                XDocument doc = XDocument.Parse(respuesta);

                if (doc.Root != null)
                {
                    // Only direct children of the root named valor count; XML with none of them
                    // gives an empty list.
                    userList = doc.Root.Elements("valor")
                                    .Select(r => new DietaUsuario
                                    {
                                        idDieta = (string)r.Element("dieta"),
                                    })
                                    .ToList();
                }
            }
            else
            {
                DisplayAlert("Vida Sana", "dieta no asignada", "OK");

            }
            return userList;
        }

        /// <summary>
        /// Maps each valor element to a Dietas object and URL-decodes every field: plus signs
        /// become spaces and %XX escapes become characters, so Huevo+con%20pan turns into "Huevo
        /// con pan". A missing element gives null, and UrlDecode passes null through. Unlike
        /// procesar2, a "0" reply returns the empty list without any alert.
        /// </summary>
        public List<Dietas> procesar(String respuesta)
        {
            
            List<Dietas> userList = new List<Dietas>();

            if (respuesta != "0")
            {
                XDocument doc = XDocument.Parse(respuesta);

                if (doc.Root != null)
                {
                    // Col1 and Col2 are read from the colacion1 and colacion2 elements; every
                    // other property reads the element named after it in lower case.
                    userList = doc.Root.Elements("valor")
                                    .Select(r => new Dietas
                                    {
                                        Descripcion = WebUtility.UrlDecode((string)r.Element("descripcion")),
                                        Notas = WebUtility.UrlDecode((string)r.Element("notas")),
                                        Desayuno = WebUtility.UrlDecode((string)r.Element("desayuno")),
                                        Desayunob = WebUtility.UrlDecode((string)r.Element("desayunob")),
                                        Desayunoc = WebUtility.UrlDecode((string)r.Element("desayunoc")),
                                        Desayunod = WebUtility.UrlDecode((string)r.Element("desayunod")),
                                        Col1 = WebUtility.UrlDecode((string)r.Element("colacion1")),
                                        Comida = WebUtility.UrlDecode((string)r.Element("comida")),
                                        Comidab = WebUtility.UrlDecode((string)r.Element("comidab")),
                                        Comidac = WebUtility.UrlDecode((string)r.Element("comidac")),
                                        Comidad = WebUtility.UrlDecode((string)r.Element("comidad")),
                                        Col2 = WebUtility.UrlDecode((string)r.Element("colacion2")),
                                        Cena = WebUtility.UrlDecode((string)r.Element("cena")),
                                        Cenab = WebUtility.UrlDecode((string)r.Element("cenab")),
                                        Cenac = WebUtility.UrlDecode((string)r.Element("cenac")),
                                        Cenad = WebUtility.UrlDecode((string)r.Element("cenad")),
                                    })
                                    .ToList();
                }
            }
            return userList;
        }

        /// <summary>
        /// Sends a GET to the URL and returns the whole body as a string. FromAsync wraps the
        /// Begin/End pair of HttpWebRequest into a Task so the response can be awaited. Failures,
        /// including HTTP error statuses, are raised when the Task is awaited and reach the
        /// callers' catch blocks.
        /// </summary>
        public async Task<String> httpRequest(String url)
        {
            // The cast to HttpWebRequest holds for the http and https URLs, the only schemes built
            // in this class.
            System.Net.HttpWebRequest httpWebRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(new Uri(url));

            var response = await Task<System.Net.WebResponse>.Factory.FromAsync(httpWebRequest.BeginGetResponse, httpWebRequest.EndGetResponse, null);

            // The response, the stream and the reader are all released once the body is read.
            // StreamReader decodes the body as UTF-8 unless it starts with a byte order mark for
            // another encoding.
            using (HttpWebResponse response_ = (HttpWebResponse)response)
            using (System.IO.Stream dataStream = response_.GetResponseStream())
            using (System.IO.StreamReader sr = new System.IO.StreamReader(dataStream))
                return await sr.ReadToEndAsync();
        }

               
    }
}
