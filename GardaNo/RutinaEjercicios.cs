/*
 * Shows one day's workout routine as a scrollable page. The constructor resolves a platform font
 * and starts an asynchronous load that calls two web endpoints: one for the day's block titles and
 * one for its exercise list. Each XML reply is parsed into a record list, and the lists become
 * stacked labels and bordered rows. The page content is set only after both requests have been
 * attempted; a failure in either shows an alert without stopping the other. Other handlers open an
 * exercise detail modal, close it, open a load page keyed by a button's ClassId, or open another
 * day's routine.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GardaNo
{
    /// <summary>
    /// Page whose content is built in code rather than XAML, from data fetched at construction
    /// time.
    /// </summary>
    public class RutinaEjercicios : ContentPage
    {
         
        /// <summary>
        /// Font family name for this platform, resolved once in the constructor and reused by every
        /// title and header label.
        /// </summary>
        string amaticbold = "";
        /// <summary>
        /// The dia value is passed unchanged into both request URLs: as llave for the titles and as
        /// dia for the exercises.
        /// </summary>
        public RutinaEjercicios(string dia)
        {
            Title = "Rutina";
            // Reads the AmaticSCBold resource as an OnPlatform<string> and takes the first entry
            // whose first listed platform equals the running platform. Only that first platform
            // name of each entry is compared.
            amaticbold = ((OnPlatform<string>)Application.Current.Resources["AmaticSCBold"]).Platforms.FirstOrDefault(arg => arg.Platform.FirstOrDefault() == Device.RuntimePlatform).Value.ToString();
            // Not awaited, so the constructor returns while the requests are still running and the
            // page has no content until consultar assigns it.
            consultar(dia);
        }

        /// <summary>
        /// Turns the exercise endpoint's reply into records; consultar uses the ejercicio, sets and
        /// reps fields when it builds the rows.
        /// </summary>
        public List<EjerciciosClass> procesar(string respuesta)
        {
            List<EjerciciosClass> lista_registros = new List<EjerciciosClass>();
            // A reply of exactly "0" means no records and yields an empty list. Any other text
            // must be well-formed XML, or Parse throws and the caller's catch shows the
            // connectivity alert.
            if (respuesta != "0")
            {
                XDocument xml = XDocument.Parse(respuesta);
                if (xml.Root != null)
                {
                    // Reads only the direct valor children of the root, one record each. A missing
                    // child element casts to null. Present values are URL-decoded, so "a%20b" or
                    // "a+b" becomes "a b".
                    lista_registros = xml.Root
                        .Elements("valor").Select(r => new EjerciciosClass
                        {
                            categoria = WebUtility.UrlDecode((string)r.Element("categoria")),
                            ejercicio = WebUtility.UrlDecode((string)r.Element("ejercicio")),
                            notas = WebUtility.UrlDecode((string)r.Element("notas")),
                            sets = WebUtility.UrlDecode((string)r.Element("sets")),
                            reps = WebUtility.UrlDecode((string)r.Element("reps")),
                            fuerza = WebUtility.UrlDecode((string)r.Element("fuerza"))
                        }).ToList();
                }
            }
            return lista_registros;
        }
        /// <summary>
        /// Same XML shape and "0" rule as procesar, but for day records; consultar displays only
        /// titulo.
        /// </summary>
        public List<Dias> procesar2(string respuesta)
        {
            List<Dias> lista_registros = new List<Dias>();
            if (respuesta != "0")
            {
                XDocument xml = XDocument.Parse(respuesta);
                if (xml.Root != null)
                {
                    // One Dias per valor element, with id, dia and titulo URL-decoded the same way
                    // as in procesar.
                    lista_registros = xml.Root
                        .Elements("valor").Select(r => new Dias
                        {
                            id = WebUtility.UrlDecode((string)r.Element("id")),
                            dia = WebUtility.UrlDecode((string)r.Element("dia")),
                            titulo = WebUtility.UrlDecode((string)r.Element("titulo")),

                        }).ToList();
                }
            }
            return lista_registros;
        }
        /// <summary>
        /// Builds the whole page in one pass. Every day title and header row is added first, then
        /// every exercise row, so exercises are not nested under their titles.
        /// </summary>
        public async void consultar(string dia)
        {
            // Catches anything the two inner blocks do not handle, such as a failure while
            // building the layout. The page is then left without content.
            try
            {
                // stack1 collects every row; its zero spacing lets the rows' own borders and
                // separators define the gaps.
                StackLayout stack1 = new StackLayout();

                stack1.Padding = new Thickness(0, 0, 0, 30);
                stack1.Spacing = 0;


                try
                {
                    Random random = new Random();
                    // Random.Next excludes its upper bound, so numero ranges from 1 to 1000008 and
                    // each request URL carries a fresh value.
                    int s = random.Next(1, 1000009);
                    string urlpr = string.Format("http://wellness-coach.example/WS//dia.php?llave={0}&numero={1}", dia, s);
                    // Throws if the request fails. The catch below then shows an alert, and
                    // execution continues with the exercise request.
                    string respuesta_pr = await httpRequest(urlpr);

                    List<Dias> lista_pr = procesar2(respuesta_pr);
                    // Each day record adds two children, an 80-high title label and a header row.
                    // Two records therefore put four children in stack1 before any exercise.
                    for (int i = 0; i < lista_pr.Count(); i++)
                    {

                        // The block title spans the full width on the dark blue background, in the
                        // resolved font.
                        stack1.Children.Add(new Label
                        {
                            HorizontalTextAlignment = TextAlignment.Center,
                            Text = lista_pr.ElementAt(i).titulo,
                            TextColor = Color.White,
                            BackgroundColor = Color.FromHex("#204779"),
                            FontFamily = amaticbold,
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            FontSize=30,
                            MinimumHeightRequest=80,
                            HeightRequest=80,
                            VerticalTextAlignment=TextAlignment.Center
                            
                            });
                        //Titulos por bloque   
                        stack1.Children.Add(new Frame
                        {
                            Padding = new Thickness(1, 1),
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            BorderColor = Color.FromHex("#FFFFFF"),
                            HasShadow = false,

                            Content = new StackLayout
                            {
                                Spacing = 1,
                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                Orientation = StackOrientation.Horizontal,
                                Children =
                                {
                                    new Label
                                    {
                                        // The header cells have a 1-unit gap between them. SERIES
                                        // and REPS are fixed at 50 wide so they line up with the
                                        // 50-wide sets and reps cells in each exercise row.
                                        FontSize=18, BackgroundColor = Color.FromHex("#204779"), FontFamily = amaticbold,
                                        TextColor = Color.White,
                                        Text = "EJERCICIO",
                                        HorizontalTextAlignment = TextAlignment.Center,
                                        HorizontalOptions = LayoutOptions.FillAndExpand,
                                    },
                                    new Label
                                    {
                                        FontSize=18, BackgroundColor = Color.FromHex("#204779"), FontFamily = amaticbold,
                                        TextColor = Color.White,
                                        Text = "SERIES",
                                        HorizontalTextAlignment = TextAlignment.Center,
                                        HorizontalOptions=LayoutOptions.End,
                                        WidthRequest=50

                                    },
                                    new Label
                                    {
                                        FontSize=18, BackgroundColor = Color.FromHex("#204779"), FontFamily = amaticbold,
                                        TextColor = Color.White,
                                        Text = "REPS",
                                        HorizontalTextAlignment = TextAlignment.Center,
                                        HorizontalOptions=LayoutOptions.End,
                                        WidthRequest=50
                                    }
                                }
                            }
                        });
                    }
                }
                catch (Exception)
                {
                    // Not awaited; the method carries on to the exercise request while the alert
                    // is shown.
                    DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
                }



                ////Rutina diaria
                try
                {

                    Random random = new Random();
                    int s = random.Next(1, 1000009);
                    // Same random numero scheme as the titles request, here on the exercise
                    // endpoint with dia as the day key.
                    string urlpro = string.Format("http://wellness-coach.example/WS//Ejercicios.php?dia={0}&numero={1}",dia, s.ToString());

                    string respuesta_pro = await httpRequest(urlpro);

                    // An empty list, whether from a "0" reply or an XML root without valor
                    // elements, adds no rows; the scroll view is still built.
                    List<EjerciciosClass> lista_pro = procesar(respuesta_pro);

                    var categoria = "";
                    // One stack2 per exercise, appended after the title blocks. Two day records
                    // and five exercises give stack1 nine children.
                    for (int i = 0; i < lista_pro.Count(); i++)
                    {

                        // categoria follows the category of the current record. It changes only when
                        // consecutive records switch category.
                        if (categoria != lista_pro.ElementAt(i).categoria)
                        {
                            categoria = lista_pro.ElementAt(i).categoria;
                        }


                        // titulo is the exercise name; it labels the row and is stored in the
                        // button's ClassId.
                        string titulo = lista_pro.ElementAt(i).ejercicio;
                        string notas = lista_pro.ElementAt(i).notas;


                        // ClassId carries the exercise name; pantallacarga reads it to choose what
                        // the Carga page opens with.
                        var btnCarga = new Button
                        {
                            Margin = new Thickness(3, 5),
                            HorizontalOptions = LayoutOptions.CenterAndExpand,
                            Text = "Carga",
                            BackgroundColor = Color.FromHex("#204779"),
                            TextColor = Color.White,
                            Padding = new Thickness(10, 5),
                            CornerRadius = 5,
                            FontSize = 14,
                            ClassId = titulo
                        };
                        // The row is the name filling the remaining width, then sets and reps
                        // cells fixed at 50 wide. A 1-wide dark gray BoxView separates the cells
                        // and closes the right edge.
                        StackLayout stackrepeticion = new StackLayout
                        {
                            Orientation = StackOrientation.Horizontal,
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            Spacing = 0,
                            Children =
                            {
                                new Label
                                {
                                    FontSize=14,
                                    TextColor=Color.Black,
                                    Text=titulo,
                                    HorizontalOptions=LayoutOptions.FillAndExpand,
                                    BackgroundColor=Color.FromHex("#f7f7f7")

                                },
                                new BoxView
                                {
                                    VerticalOptions = LayoutOptions.FillAndExpand,
                                    WidthRequest = 1,
                                    BackgroundColor = Color.FromHex("#444444")
                                },
                                new Label
                                {
                                    FontSize=13,
                                    Text=lista_pro.ElementAt(i).sets,
                                    HorizontalTextAlignment = TextAlignment.Center,
                                    VerticalTextAlignment=TextAlignment.Center,
                                    TextColor=Color.Black,
                                    MinimumWidthRequest=50,
                                    WidthRequest=50
                                },
                                new BoxView
                                {
                                    VerticalOptions = LayoutOptions.FillAndExpand,
                                    WidthRequest = 1,
                                    BackgroundColor = Color.FromHex("#444444")
                                },
                                new Label
                                {
                                    FontSize=13,
                                    Text=lista_pro.ElementAt(i).reps,
                                    HorizontalTextAlignment = TextAlignment.Center,
                                    VerticalTextAlignment=TextAlignment.Center,
                                    TextColor=Color.Black,
                                    MinimumWidthRequest=50,
                                    WidthRequest=50
                                },
                                new BoxView
                                {
                                    VerticalOptions = LayoutOptions.FillAndExpand,
                                    WidthRequest = 1,
                                    BackgroundColor = Color.FromHex("#444444")
                                },

                            }

                        };
                        // The Frame's 1-unit padding with a gray border draws an outline around
                        // the row. The 1-high label below acts as a faint green separator at 30%
                        // opacity.
                        StackLayout stack2 = new StackLayout
                        {
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            Spacing = 0,
                            Children =
                            {
                                new Frame {
                                    Padding = new Thickness(1, 1),
                                    HorizontalOptions = LayoutOptions.FillAndExpand,
                                    BorderColor = Color.FromHex("#444444"),
                                    HasShadow = false,
                                    Content =stackrepeticion
                                },
                                new Label
                                {
                                    HorizontalOptions = LayoutOptions.FillAndExpand,
                                    HeightRequest = 1,
                                    BackgroundColor = Color.FromRgb(147, 170, 99).MultiplyAlpha(0.3)

                                }

                            }
                        };
                        stack1.Children.Add(stack2);

                    }
                }
                catch (Exception)
                {
                    DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
                }


                // The stack goes inside a ScrollView so long routines can scroll. This runs
                // whether or not either request succeeded.
                ScrollView scrool = new ScrollView
                {
                    BackgroundColor = Color.FromHex("FCFCFC"),
                    Content = stack1
                };
                // The only place the page gets content, after both requests have finished or
                // failed.
                Content = scrool;


                
            }
            catch (Exception)
            {

            }
        }


        //detalles del ejercicio
        private async void mostrardetalles(string ejercicio, string notas, string gif)
        {
            // Any failure while building or pushing the modal is swallowed, so the page simply
            // stays as it was.
            try
            {
                ContentPage pagina = new ContentPage();
                // The eight-digit hex is read as alpha then RGB, giving a partly transparent dark
                // fill around the fixed 300 by 400 frame.
                pagina.BackgroundColor = Color.FromHex("AB000000");
                Frame modal = new Frame
                {
                    HorizontalOptions = LayoutOptions.Center,
                    WidthRequest = 300,
                    VerticalOptions = LayoutOptions.Center,
                    HeightRequest = 400,
                    BackgroundColor = Color.White
                };
                // gif is loaded as a local file, and IsAnimationPlaying lets an animated image
                // play when shown.
                Image imagegif = new Image
                {
                    WidthRequest = 150,
                    IsAnimationPlaying = true,
                    HeightRequest = 150,
                    Source = ImageSource.FromFile(gif),
                    HorizontalOptions = LayoutOptions.CenterAndExpand
                };
                Label labeltitulo = new Label
                {
                    Text = ejercicio,
                    HorizontalOptions = LayoutOptions.Center,
                    TextColor =Color.FromHex("#204779"),
                    FontFamily=amaticbold,
                    FontSize=25
                    
                };
                Label labelnotas = new Label
                {
                    Text = notas,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    FontSize = 15
                };
                Button BtnMinimizar = new Button
                {
                    Margin = new Thickness(10, 15),
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    Text = "Cerrar",
                    BackgroundColor = Color.FromHex("#204779"),
                    TextColor = Color.White,
                    Padding = new Thickness(35, 5),
                    CornerRadius = 5
                };
                // Closing pops the topmost modal, which is this page as long as nothing else was
                // pushed on top of it.
                BtnMinimizar.Clicked += cerrarmodal;
                Entry e1 = new Entry
                {
                    Placeholder = "Semana",
                    PlaceholderColor = Color.FromHex("#93aa63"),
                    TextColor = Color.FromHex("#204779"),
                    FontSize = 15,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                Entry e2 = new Entry
                {
                    Placeholder = "Repeticiones",
                    PlaceholderColor = Color.FromHex("#93aa63"),
                    TextColor = Color.FromHex("#204779"),
                    FontSize = 15,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                Entry e3 = new Entry
                {
                    Placeholder = "Series",
                    PlaceholderColor = Color.FromHex("#93aa63"),
                    TextColor = Color.FromHex("#204779"),
                    FontSize = 15,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                Entry e4 = new Entry
                {
                    Placeholder = "Peso",
                    PlaceholderColor = Color.FromHex("#93aa63"),
                    TextColor = Color.FromHex("#204779"),
                    FontSize = 15,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };

                // The four entries (week, reps, sets, weight) are stacked with 1-unit spacing
                // between the notes and the close button. They are created fresh on each call, so
                // they always start empty.
                StackLayout stack1 = new StackLayout
                {
                    Margin = new Thickness(0, 20),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Spacing = 1,
                    Children = { e1, e2, e3, e4 }
                };
                // Order inside the modal: title, notes, input fields, close button. The scroll
                // view lets this fit the 400-high frame.
                StackLayout stack = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Children = { labeltitulo, labelnotas, stack1, BtnMinimizar }
                };
                ScrollView scroll = new ScrollView
                {
                    Content = stack,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                modal.Content = scroll;

                pagina.Content = modal;
                // Awaited inside the try, so a navigation failure lands in the empty catch.
                await Navigation.PushModalAsync(pagina);
            }
            catch (Exception)
            {

            }
        }

        //clic en el boton de carga
        private void pantallacarga(object sender, EventArgs e)
        {
            try
            {
                // Throws if the sender is not a Button; the empty catch then ignores the click.
                Button boton = (Button)sender;
                // Opens the Carga page with the exercise name stored in ClassId, pushed onto the
                // navigation stack rather than shown as a modal.
                Navigation.PushAsync(new Carga(boton.ClassId));

            }
            catch (Exception)
            {

            }
        }

        //clic en el boton de cerrar modal
        void cerrarmodal(object sender, EventArgs e)
        {
            try
            {
                // Removes whatever modal is on top, which is the detail page opened by
                // mostrardetalles.
                Navigation.PopModalAsync();
            }
            catch (Exception)
            {

            }
        }

        //clic en los dias de la rutina
        private async void diaclicked(string id2)
        {
            try
            {
                // The new page's constructor immediately starts loading the routine for id2.
                await Navigation.PushAsync(new RutinaEjercicios(id2));
            }
            catch (Exception)
            {
                // Any navigation failure shows this alert, even though its text refers to
                // connectivity.
                DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
            }

        }

        /// <summary>
        /// Performs a GET and returns the whole response body as a string. Failures surface as
        /// exceptions to the caller rather than as a return value.
        /// </summary>
        public async Task<string> httpRequest(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(url));
            // FromAsync wraps the Begin/End pair in a Task. EndGetResponse throws a WebException
            // on network errors and on error status codes.
            WebResponse response = await Task<WebResponse>.Factory.FromAsync(request.BeginGetResponse, request.EndGetResponse, null);
            // The using blocks dispose the reader, stream and response in reverse order once the
            // body has been read. The reader uses UTF-8 unless it detects a byte-order mark.
            using (HttpWebResponse r = (HttpWebResponse)response)
            using (Stream responseStream = r.GetResponseStream())
            using (StreamReader sr = new StreamReader(responseStream))
                return await sr.ReadToEndAsync();
        }
    }
}
