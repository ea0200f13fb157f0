/*
 * Builds a Xamarin.Forms page that shows one day's workout as a table. It downloads the day's
 * title and its exercise list from a web service and turns each XML record into a row with sets,
 * reps, a video button and an edit button. The constructor resolves the platform fonts and then
 * starts consultar, which fills the page once both downloads end; procesar2 and procesar parse the
 * two XML replies into lists. A video tap asks the service for a playable address and opens
 * Reproductor, while an edit tap opens a modal form whose values guardarmodal sends back to the
 * service. The Entry fields, ejercicio1 and medida are shared by mostrardetalles, the radio
 * handler and guardarmodal, so the form has to be open before a save can read them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Xml.Linq;
using Xamarin.Forms;

namespace GardaNo
{
    /// <summary>
    /// Takes the day key as its only input and fetches everything else at runtime, so the page
    /// starts with no content and gets its ScrollView only after consultar's awaits finish.
    /// </summary>
    public class RutinaEjerciciosVideos : ContentPage
    {
        /// <summary>
        /// Form fields of the sobrecarga modal. mostrardetalles replaces all four with new Entry
        /// instances each time it runs and guardarmodal reads their Text, so they are null until
        /// the first modal has been opened.
        /// </summary>
        Entry semana;
        Entry repeticiones;
        Entry series;
        Entry peso;
        /// <summary>
        /// Font family names resolved for the current platform in the constructor; they stay empty
        /// until then, and consultar and mostrarinfo apply them to labels.
        /// </summary>
        string amaticbold = "";
        string amaticregular = "";
        /// <summary>
        /// Weight unit sent with each save; mostrardetalles resets it to "Libras" to match the
        /// radio button it checks by default, and Medicionlbs_CheckedChanged overwrites it with the
        /// tapped radio's label.
        /// </summary>
        string medida = "Libras";
        /// <summary>
        /// Id of the exercise whose modal is open, stored by mostrardetalles so guardarmodal can
        /// send it as the ejercicio parameter after the modal's own locals are out of scope.
        /// </summary>
        string ejercicio1 = "";
        public RutinaEjerciciosVideos(string dia)
        {
            Title = "Rutina";
            // Both font resources are expected to be OnPlatform<string> entries in the
            // application's resource dictionary; the as-cast leaves null when the key holds
            // another type.
            var amaticboldserr = (Application.Current.Resources["AmaticSCBold"] as OnPlatform<string>);
            var amaticregularserr = (Application.Current.Resources["AmaticSCRegular"] as OnPlatform<string>);
            // Picks the platform entry whose first platform name equals the running platform, for
            // example "Android", and takes its Value, which is the font family string for this
            // device.
            var amaticboldser = amaticboldserr.Platforms.FirstOrDefault(arg => arg.Platform.FirstOrDefault() == Device.RuntimePlatform).Value;
            var amaticregularser = amaticregularserr.Platforms.FirstOrDefault(arg => arg.Platform.FirstOrDefault() == Device.RuntimePlatform).Value;
            amaticbold = amaticboldser.ToString();
            amaticregular = amaticregularser.ToString();
            // Must come after the font lookups, because consultar assigns amaticbold to the labels
            // it builds. consultar is async void, so the constructor returns at its first await
            // and the page is filled later.
            consultar(dia);

        }

        /// <summary>
        /// Turns the exercise service's XML reply into one EjerciciosClass per "valor" child of the
        /// root, keeping document order, which is also the row order on screen.
        /// </summary>
        public List<EjerciciosClass> procesar(string respuesta)
        {
            var response = new List<EjerciciosClass>();
            // A reply of exactly "0" means no data, and the empty list is returned without
            // parsing. Any other text must be well-formed XML, or XDocument.Parse throws to the
            // caller, where consultar's catch shows the connectivity alert.
            if (respuesta != "0")
            {
                var xml = XDocument.Parse(respuesta);
                if (xml.Root != null)
                {
                    // Every field except ejercicio is URL-decoded; ejercicio is taken as sent. A
                    // missing child element casts to a null string, so a record without idvideo
                    // yields a null idvideo.
                    response = xml.Root.Elements("valor").Select(r => new EjerciciosClass
                    {
                        id = WebUtility.UrlDecode((string)r.Element("id")),
                        categoria = WebUtility.UrlDecode((string)r.Element("categoria")),
                        ejercicio = (string)r.Element("ejercicio"),
                        notas = WebUtility.UrlDecode((string)r.Element("notas")),
                        sets = WebUtility.UrlDecode((string)r.Element("sets")),
                        reps = WebUtility.UrlDecode((string)r.Element("reps")),
                        fuerza = WebUtility.UrlDecode((string)r.Element("fuerza")),
                        idvideo = WebUtility.UrlDecode((string)r.Element("idvideo")),
                        titulo = WebUtility.UrlDecode((string)r.Element("titulo")),
                    }).ToList();
                }
            }
            return response;
        }

        /// <summary>
        /// Parses the day service's reply the same way as procesar: "0" gives an empty list, and
        /// otherwise each "valor" element becomes a Dias with its URL-decoded id, dia and titulo.
        /// </summary>
        public List<Dias> procesar2(string respuesta)
        {
            var response = new List<Dias>();
            if (respuesta != "0")
            {
                var xml = XDocument.Parse(respuesta);
                if (xml.Root != null)
                {
                    response = xml.Root.Elements("valor").Select(r => new Dias
                    {
                        id = WebUtility.UrlDecode((string)r.Element("id")),
                        dia = WebUtility.UrlDecode((string)r.Element("dia")),
                        titulo = WebUtility.UrlDecode((string)r.Element("titulo")),
                    }).ToList();
                }
            }
            return response;
        }

        /// <summary>
        /// Builds the whole page in two independent stages, the day header and then the exercise
        /// rows, both appended to one StackLayout that becomes the page content at the end.
        /// </summary>
        public async void consultar(string dia)
        {
            try
            {
                // The bottom padding of 30 leaves space under the last row when the list is
                // scrolled to the end.
                var stack1 = new StackLayout { Padding = new Thickness(0, 0, 0, 30), Spacing = 0 };

                // Icon fonts are named differently per platform: iOS uses the font's registered
                // name and Android uses "file#name". On any other platform the string stays empty
                // and the default font draws the glyphs.
                string fontfamily2 = "";
                if (Device.RuntimePlatform == Device.iOS)
                {
                    fontfamily2 = "FontAwesome5Free-Solid";
                }
                else if (Device.RuntimePlatform == Device.Android)
                {
                    fontfamily2 = "fa-solid-900.ttf#Font Awesome 5 Free Solid";
                }
                // Each download has its own try, so a failed day request still lets the exercise
                // rows load, and the reverse.
                try
                {
                    Random random = new Random();
                    // Random.Next excludes its upper bound, so numero is between 1 and 1000008 and
                    // two requests for the same day almost always get different URLs.
                    int numrandom = random.Next(1, 1000009);
                    // The day key is URL-encoded before it goes into the query, so spaces or
                    // ampersands in it cannot break the parameter list.
                    string url3 = string.Format("http://fitness-app.example/WS//dia.php?llave={0}&numero={1}", WebUtility.UrlEncode(dia), numrandom);
                    var httprequest3 = await httpRequest(url3);
                    var diasdescargados = procesar2(httprequest3);
                    // Each day record adds a title banner and a column header row. With zero
                    // records nothing is added, and the exercise rows follow directly.
                    for (int i = 0; i < diasdescargados.Count(); i++)
                    {
                        stack1.Children.Add(new Label { HorizontalTextAlignment = TextAlignment.Center, Text = diasdescargados.ElementAt(i).titulo, TextColor = Color.White, BackgroundColor = Color.FromHex("#204779"), FontFamily = amaticbold, HorizontalOptions = LayoutOptions.FillAndExpand, FontSize = 30, MinimumHeightRequest = 80, HeightRequest = 80, VerticalTextAlignment = TextAlignment.Center });
                        // The header widths (a filling EJERCICIO column, 50 for SERIES and REPS,
                        // 48 for each icon) are set to sit over the exercise rows' columns built
                        // further down, which use 50 for sets and reps and 30 plus margins for
                        // each icon frame.
                        stack1.Children.Add(new Frame
                        {
                            Padding = new Thickness(1),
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
                                new Label{FontSize=18, BackgroundColor = Color.FromHex("#204779"), FontFamily = amaticbold, TextColor = Color.White, Text = "EJERCICIO",HorizontalTextAlignment=TextAlignment.Center,HorizontalOptions = LayoutOptions.FillAndExpand},
                                new Label{FontSize=18, BackgroundColor = Color.FromHex("#204779"), FontFamily = amaticbold, TextColor = Color.White, Text = "SERIES",HorizontalTextAlignment=TextAlignment.Center,HorizontalOptions = LayoutOptions.End,WidthRequest=50},
                                new Label{FontSize=18, BackgroundColor = Color.FromHex("#204779"), FontFamily = amaticbold, TextColor = Color.White, Text = "REPS",HorizontalTextAlignment=TextAlignment.Center,HorizontalOptions = LayoutOptions.End,WidthRequest=50},
                                new Label{FontSize=18, BackgroundColor = Color.FromHex("#204779"), FontFamily = fontfamily2, TextColor = Color.White, Text = "\uf144",HorizontalTextAlignment=TextAlignment.Center,HorizontalOptions = LayoutOptions.End,VerticalTextAlignment=TextAlignment.Center,WidthRequest=48},
                                new Label{FontSize=18, BackgroundColor = Color.FromHex("#204779"), FontFamily = fontfamily2, TextColor = Color.White, Text = "\uf044",HorizontalTextAlignment=TextAlignment.Center,HorizontalOptions = LayoutOptions.End,VerticalTextAlignment=TextAlignment.Center,WidthRequest=48}
                            }
                            }
                        });
                    }
                }
                catch (Exception)
                {
                    // Shown without awaiting, so execution goes straight on to the exercise
                    // download while the alert is displayed.
                    DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
                }

                // Exercise rows are requested with the same day key as the header, plus their own
                // random numero.
                try
                {
                    Random random = new Random();
                    int numrandom = random.Next(1, 1000009);
                    string url2 = string.Format("http://fitness-app.example/WS//Ejercicios.php?dia={0}&numero={1}", WebUtility.UrlEncode(dia), numrandom.ToString());
                    var httprequest3 = await httpRequest(url2);
                    var ejerciciosdescargados = procesar(httprequest3);
                    string categoria = "";
                    // Builds one table row per exercise, in the order the service returned them.
                    for (int i = 0; i < ejerciciosdescargados.Count(); i++)
                    {
                        // Tracks the current category as the list is walked; the value is not used
                        // by the rows built below.
                        if (categoria != ejerciciosdescargados.ElementAt(i).categoria)
                        {
                            categoria = ejerciciosdescargados.ElementAt(i).categoria;
                        }
                        string ejercicio = ejerciciosdescargados.ElementAt(i).ejercicio;
                        string notas = ejerciciosdescargados.ElementAt(i).notas;

                        var botonsobrecarga = new Button
                        {
                            Margin = new Thickness(3, 5),
                            HorizontalOptions = LayoutOptions.CenterAndExpand,
                            Text = "Carga",
                            BackgroundColor = Color.FromHex("#204779"),
                            TextColor = Color.White,
                            Padding = new Thickness(10, 5),
                            CornerRadius = 5,
                            FontSize = 14,
                            ClassId = ejercicio,
                        };
                        var titulo = ejerciciosdescargados.ElementAt(i).titulo;
                        // The row's video id is the last '/'-separated segment of idvideo. For
                        // example "a/b/123456" splits into three parts and gives "123456". An
                        // empty idvideo splits into one empty part and gives "". A null idvideo
                        // throws here, which ends the loop through the surrounding catch.
                        var videoarray = ejerciciosdescargados.ElementAt(i).idvideo.Split('/');
                        int cuentavideoarray = videoarray.Count();
                        var vimeo = videoarray[cuentavideoarray - 1];
                        var labelvideo = new Label
                        {
                            FontSize = 13,
                            FontFamily = fontfamily2,
                            TextColor = Color.White,
                            Text = "\uf144",
                            HorizontalOptions = LayoutOptions.CenterAndExpand,
                            VerticalOptions = LayoutOptions.Center,

                        };
                        // ClassId carries the video id to the tap handler, so the closure reads it
                        // from the frame and not from loop variables.
                        var framevideo = new Frame
                        {
                            ClassId = vimeo,
                            HasShadow = false,
                            Padding = 4,
                            BackgroundColor = Color.FromHex("#204779"),
                            CornerRadius = 7,
                            WidthRequest = 30,
                            MinimumWidthRequest = 30,
                            VerticalOptions = LayoutOptions.Center,
                            Content = labelvideo,
                            Margin = new Thickness(5, 4),
                        };

                        framevideo.GestureRecognizers.Add(new TapGestureRecognizer()
                        {
                            Command = new Command(() =>
                            {
                                try
                                {
                                    // An empty id means the row has no video, and the tap does
                                    // nothing.
                                    if (framevideo.ClassId != "")
                                    {
                                        ReproducirVideo(framevideo.ClassId);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    DisplayAlert("Ayuda", ex.Message, "OK");
                                }
                            }),
                            NumberOfTapsRequired = 1
                        });
                        // A non-empty titulo replaces the raw exercise name for display and for
                        // the modal. For example ejercicio "sentadilla_1" with titulo "Sentadilla"
                        // shows "Sentadilla".
                        if (titulo != "")
                        {
                            ejercicio = titulo;
                        }
                        var id = ejerciciosdescargados.ElementAt(i).id;
                        var labelsobrecarga = new Label
                        {
                            FontSize = 13,
                            FontFamily = fontfamily2,
                            TextColor = Color.White,
                            Text = "\uf044",
                            HorizontalOptions = LayoutOptions.CenterAndExpand,
                            VerticalOptions = LayoutOptions.Center,

                        };
                        // Packs video id, display name and record id into one '|'-separated
                        // string. For example "123456|Sentadilla|45" is split back in the tap
                        // handler into name "Sentadilla" and id "45". The name is packed before
                        // the accent stripping below, so the modal shows the accented text.
                        var sobrecarga = new Frame
                        {
                            ClassId = vimeo + "|" + ejercicio + "|" + id,
                            HasShadow = false,
                            Padding = 4,
                            BackgroundColor = Color.FromHex("#204779"),
                            CornerRadius = 7,
                            WidthRequest = 30,
                            MinimumWidthRequest = 30,
                            VerticalOptions = LayoutOptions.Center,
                            Content = labelsobrecarga,
                            Margin = new Thickness(5, 4),
                        };

                        sobrecarga.GestureRecognizers.Add(new TapGestureRecognizer()
                        {
                            Command = new Command(() =>
                            {
                                try
                                {
                                    // The modal opens only when the third field, the record id, is
                                    // non-empty; it does not depend on the video id.
                                    if (sobrecarga.ClassId.Split('|')[2] != "")
                                    {
                                        mostrardetalles(sobrecarga.ClassId.Split('|')[1], sobrecarga.ClassId.Split('|')[2]);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    DisplayAlert("Ayuda", ex.Message, "OK");
                                }
                            }),
                            NumberOfTapsRequired = 1
                        });

                        // Without a video both icon frames are made fully transparent instead of
                        // hidden. Opacity 0 keeps their width in the row, so the remaining columns
                        // stay under their headers.
                        if (vimeo == "")
                        {
                            labelvideo.IsVisible = false;
                            framevideo.Opacity = 0;
                            labelsobrecarga.IsVisible = false;
                            sobrecarga.Opacity = 0;
                        }

                        // Only lowercase acute vowels are replaced, so "Press en máquina" becomes
                        // "Press en maquina" while uppercase "Á" or "ñ" stay as they are. This
                        // changes only the row label text.
                        ejercicio = ejercicio.Replace("á", "a").Replace("é", "e").Replace("í", "i").Replace("ó", "o").Replace("ú", "u");
                        // The row's first cell shows the name, a blank line and the notes, for
                        // example "Sentadilla\r\n\r\nNotas: lento".
                        var ejercicioandnotes = ejercicio + "\r\n\r\nNotas: " + notas;
                        // Cell order is name, sets, reps, video icon and edit icon, each followed
                        // by a 1-unit dark BoxView acting as a vertical divider.
                        var stackfila = new StackLayout
                        {
                            Orientation = StackOrientation.Horizontal,
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            Spacing = 0,
                            Children =
                            {
                                new Label
                                {
                                    FontSize = 13,
                                    TextColor = Color.Black,
                                    Text = ejercicioandnotes,
                                    HorizontalOptions=LayoutOptions.FillAndExpand,
                                    BackgroundColor = Color.FromHex("#f7f7f7"),
                                },new BoxView
                                {
                                    VerticalOptions = LayoutOptions.FillAndExpand,
                                    WidthRequest = 1,
                                    BackgroundColor = Color.FromHex("#444444")
                                },
                                new Label
                                 {
                                        MinimumWidthRequest = 50,
                                        WidthRequest = 50,
                                        FontSize = 13,
                                        HorizontalTextAlignment = TextAlignment.Center,
                                        VerticalTextAlignment = TextAlignment.Center,
                                        TextColor = Color.Black,
                                        Text = ejerciciosdescargados.ElementAt(i).sets
                                },
                                new BoxView
                                {
                                    VerticalOptions = LayoutOptions.FillAndExpand,
                                    WidthRequest = 1,
                                    BackgroundColor = Color.FromHex("#444444")
                                },
                                new Label
                                 {
                                     MinimumWidthRequest = 50,
                                        WidthRequest = 50,
                                        FontSize = 13,
                                        HorizontalTextAlignment = TextAlignment.Center,
                                        VerticalTextAlignment = TextAlignment.Center,
                                        TextColor = Color.Black,
                                        Text = ejerciciosdescargados.ElementAt(i).reps
                                },
                                new BoxView
                                {
                                    VerticalOptions = LayoutOptions.FillAndExpand,
                                    WidthRequest = 1,
                                    BackgroundColor = Color.FromHex("#444444")
                                },
                                    framevideo,
								new BoxView
                                {
                                    VerticalOptions = LayoutOptions.FillAndExpand,
                                    WidthRequest = 1,
                                    BackgroundColor = Color.FromHex("#444444")
                                },
                                       sobrecarga,
                                new BoxView
                                {
                                    VerticalOptions = LayoutOptions.FillAndExpand,
                                    WidthRequest = 1,
                                    BackgroundColor = Color.FromHex("#444444")
                                },
                            }
                        };
                        // Each row sits in a bordered Frame with a thin translucent line under it,
                        // which visually separates consecutive exercises.
                        stack1.Children.Add(new StackLayout
                        {
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            Spacing = 0,
                            Children =
                    {
                        new Frame
                        {
                            // A padding of 1 lets the frame's border show around the row's own
                            // background colors.
                            Padding=1,
    				        HorizontalOptions = LayoutOptions.FillAndExpand,
    				        BorderColor = Color.FromHex("#444444"),
                            HasShadow = false,
                            Content = stackfila
                        },
                        new Label{HorizontalOptions= LayoutOptions.FillAndExpand,HeightRequest=1,BackgroundColor=Color.FromRgb(147, 170, 99).MultiplyAlpha(0.3)},
					}
                        });

                    }
                }
                catch (Exception)
                {
                    // Not awaited, so the page content is still assigned below even when the
                    // exercise download fails.
                    DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
                }

                // Assigned after both stages whatever their outcome, so a total failure still
                // replaces the initial blank page with an empty scrollable list.
                var contentscroll = new ScrollView
                {
                    BackgroundColor = Color.FromHex("FCFCFC"),
                    Content = stack1,
                };
                Content = contentscroll;
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Asks the service to resolve a video id into a playable address and its dimensions, then
        /// opens the player page.
        /// </summary>
        public async void ReproducirVideo(string videostring)
        {
            try
            {
                string url = string.Format("http://fitness-app.example/WS/vimeo.php?vimeo={0}", WebUtility.UrlEncode(videostring));
                var httprequest = await httpRequest(url);
                // The reply is expected as three '|'-separated fields: address, width and height,
                // for example "u|1280|720". Fewer fields or non-numeric sizes throw, and the catch
                // shows the connectivity alert instead of navigating.
                var urlvideo = httprequest.Split('|')[0];
                var anchoxf = httprequest.Split('|')[1];
                var largoxf = httprequest.Split('|')[2];
                // The address is stored in Settings before navigation, so it is already saved when
                // Reproductor is constructed.
                Settings.VideoSettings = urlvideo;
                await Navigation.PushAsync(new Reproductor(urlvideo, int.Parse(anchoxf), int.Parse(largoxf)));
            }
            catch (Exception)
            {
                await DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
            }
        }

        /// <summary>
        /// Opens a modal form for logging one week's reps, sets and weight for an exercise, with
        /// links to its history and to an explanatory text.
        /// </summary>
        async void mostrardetalles(string ejercicio, string idejercicio)
        {
            try
            {
                // These two fields outlive this method and are read by guardarmodal when Guardar
                // is tapped.
                ejercicio1 = idejercicio;
                medida = "Libras";

                // An eight-digit hex color includes an alpha channel, so the page under the modal
                // stays partly visible around the centered frame.
                var mymodalpage = new ContentPage
                {
                    BackgroundColor = Color.FromHex("AB000000")
                };

                // Both radios share one group so only one is checked at a time, and both report to
                // the same handler, which copies the sender's label into medida.
                var radioButtonenlbs = new RadioButton { GroupName = "mediciones", IsChecked = true, Content = "Libras" };
                radioButtonenlbs.CheckedChanged += Medicionlbs_CheckedChanged;
                var radioButtonenkls = new RadioButton { GroupName = "mediciones", Content = "Kilos" };
                radioButtonenkls.CheckedChanged += Medicionlbs_CheckedChanged;

                var stackmedidas = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Children =
                    {
                        radioButtonenlbs,
                        radioButtonenkls
                    }
                };

                // The fixed 300 by 400 frame holds the form; the ScrollView inside it lets the
                // content scroll when it is taller than the frame.
                var Modalframe = new Frame
                {
                    HorizontalOptions = LayoutOptions.Center,
                    WidthRequest = 300,
                    VerticalOptions = LayoutOptions.Center,
                    HeightRequest = 400,
                    BackgroundColor = Color.White,
                };

                var lblejercicio = new Label
                {
                    Text = ejercicio,
                    TextColor = Color.FromHex("#204779"),
                    HorizontalOptions = LayoutOptions.Center,
                    FontSize = 25
                };

                var botoncerrar = new Button
                {
                    Margin = new Thickness(10, 15),
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    Text = "Cerrar",
                    BackgroundColor = Color.FromHex("#C8C8C8"),
                    TextColor = Color.FromHex("#444"),
                    Padding = new Thickness(35, 5),
                    CornerRadius = 5,
                };
                // Cerrar only pops the modal; nothing typed into the entries is sent.
                botoncerrar.Clicked += cerrarmodal;
                var botonguardar = new Button
                {
                    Margin = new Thickness(10, 15),
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    Text = "Guardar",
                    BackgroundColor = Color.FromHex("#204779"),
                    TextColor = Color.White,
                    Padding = new Thickness(35, 5),
                    CornerRadius = 5,
                };
                // Guardar sends the form through guardarmodal, which reads the fields stored on
                // the page instance.
                botonguardar.Clicked += guardarmodal;
                var stackbotones = new StackLayout { HorizontalOptions = LayoutOptions.CenterAndExpand, Orientation = StackOrientation.Horizontal, Children = { botoncerrar, botonguardar } };

                string fontfamily2 = "";
                if (Device.RuntimePlatform == Device.iOS)
                {
                    fontfamily2 = "FontAwesome5Free-Solid";
                }
                else if (Device.RuntimePlatform == Device.Android)
                {
                    fontfamily2 = "fa-solid-900.ttf#Font Awesome 5 Free Solid";
                }
                // Tapping this icon stacks a second modal with the explanatory text on top of this
                // one.
                var historico = new Label
                {
                    FontSize = 18,
                    FontFamily = fontfamily2,
                    TextColor = Color.FromHex("#204779"),
                    Text = "\uf05a",
                    HorizontalTextAlignment = TextAlignment.End,
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    VerticalTextAlignment = TextAlignment.Center,
                    WidthRequest = 50
                };
                // The tap is wrapped in its own try so an exception surfaces as an alert instead
                // of escaping the gesture command.
                historico.GestureRecognizers.Add(new TapGestureRecognizer()
                {
                    Command = new Command(() =>
                    {
                        try
                        {
                            mostrarinfo();
                        }
                        catch (Exception ex)
                        {
                            DisplayAlert("Ayuda", ex.Message, "OK");
                        }
                    }),
                    NumberOfTapsRequired = 1
                });

                var lblverhisotircolados = new Label { Text = "Ver historial", TextColor = Color.FromHex("#444444"), HorizontalOptions = LayoutOptions.FillAndExpand, FontSize = 12 };
                var lblhistorico = new Label
                {
                    FontSize = 18,
                    FontFamily = fontfamily2,
                    TextColor = Color.FromHex("#204779"),
                    Text = "\uf00b",
                    HorizontalTextAlignment = TextAlignment.Start,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalTextAlignment = TextAlignment.Center
                };

                // The exercise id rides on the row's ClassId and is read back when the row is
                // tapped.
                var stackhistorico = new StackLayout
                {
                    ClassId=idejercicio,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Orientation = StackOrientation.Horizontal,
                    Children = {lblhistorico, lblverhisotircolados,historico }
                };

                // Closes the form first and then opens the history page for this exercise on the
                // main navigation stack; neither call is awaited, so both start in that order at
                // once.
                stackhistorico.GestureRecognizers.Add(new TapGestureRecognizer()
                {
                    Command = new Command(() =>
                    {
                        try
                        {
                            Navigation.PopModalAsync();
                            Navigation.PushAsync(new Historico(stackhistorico.ClassId,ejercicio));
                        }
                        catch (Exception ex)
                        {
                            DisplayAlert("Ayuda", ex.Message, "OK");
                        }
                    }),
                    NumberOfTapsRequired = 1
                });
                // New Entry instances are created on every opening, so values typed in an earlier
                // modal are never carried into the next one.
                semana = new Entry { Placeholder = "Semana", Keyboard = Keyboard.Numeric, PlaceholderColor = Color.FromHex("#93aa63"), TextColor = Color.FromHex("#204779"), FontSize = 15, HorizontalOptions = LayoutOptions.FillAndExpand };
                repeticiones = new Entry { Placeholder = "Repeticiones", Keyboard = Keyboard.Numeric, PlaceholderColor = Color.FromHex("#93aa63"), TextColor = Color.FromHex("#204779"), FontSize = 15, HorizontalOptions = LayoutOptions.FillAndExpand };
                series = new Entry { Placeholder = "Series", Keyboard = Keyboard.Numeric, PlaceholderColor = Color.FromHex("#93aa63"), TextColor = Color.FromHex("#204779"), FontSize = 15, HorizontalOptions = LayoutOptions.FillAndExpand };
                peso = new Entry { Placeholder = "Peso ", Keyboard = Keyboard.Numeric, PlaceholderColor = Color.FromHex("#93aa63"), TextColor = Color.FromHex("#204779"), FontSize = 15, HorizontalOptions = LayoutOptions.FillAndExpand };

                // The unit radios sit under the four numeric entries, and that ordering is the
                // form's visual order from top to bottom.
                var entriesstack = new StackLayout
                {
                    Margin=new Thickness(0,20),
                    HorizontalOptions=LayoutOptions.FillAndExpand,
                    Spacing=1,
                    Children=
                    {
                        semana,
                        repeticiones,
                        series,
                        peso,
                        stackmedidas
                    }
                };

                // Top to bottom the modal holds the history link, the exercise name, the inputs
                // and the buttons.
                var stack1 = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Children ={
                    stackhistorico,
                        lblejercicio,entriesstack,stackbotones}
                };

                var contentscroll = new ScrollView
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Content = stack1
                };
                Modalframe.Content = contentscroll;
                mymodalpage.Content = Modalframe;

                // Any failure while building or pushing the modal is swallowed by the empty catch,
                // and the page stays as it was.
                await Navigation.PushModalAsync(mymodalpage);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Copies the label of whichever radio raised the event into medida, either "Libras" or
        /// "Kilos".
        /// </summary>
        void Medicionlbs_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            try
            {
                var radio = (RadioButton)sender;
                // The event fires for the radio being unchecked as well as the one being checked,
                // and this line uses the sender's label in both cases without reading e.Value.
                medida = radio.Content.ToString();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Shows a read-only modal explaining progressive overload with example progressions; it
        /// holds no state and only offers Cerrar.
        /// </summary>
        async void mostrarinfo()
        {
            try
            {
                var mymodalpage = new ContentPage
                {
                    BackgroundColor = Color.FromHex("AB000000")
                };

                var Modalframe = new Frame
                {
                    HorizontalOptions = LayoutOptions.Center,
                    WidthRequest = 300,
                    VerticalOptions = LayoutOptions.Center,
                    HeightRequest = 400,
                    BackgroundColor = Color.White,
                };
                var botoncerrar = new Button
                {
                    Margin = new Thickness(10, 15),
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    Text = "Cerrar",
                    BackgroundColor = Color.FromHex("#C8C8C8"),
                    TextColor = Color.FromHex("#444"),
                    Padding = new Thickness(35, 5),
                    CornerRadius = 5,
                };
                // This modal opens on top of the details modal, so cerrarmodal pops only this one
                // and the form underneath stays open with its entries intact.
                botoncerrar.Clicked += cerrarmodal;
                var stack1 = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    Children ={
                         new Label
                                {
                                    Margin = new Thickness(0, 0, 0, 20),
                                    Text = "Sobrecarga progresiva:" ,
                                    TextColor = Color.FromHex("#204779"),
                                    FontSize = 25,
                                    FontFamily=amaticbold,
                                    HorizontalOptions=LayoutOptions.Center
                                },
                        new ScrollView
                        {
                            HorizontalOptions = LayoutOptions.Center,VerticalOptions=LayoutOptions.FillAndExpand,
                            Content=new Label
                            {
                                Text = "La sobrecarga progresiva es indispensable para ver un resultado en tus entrenamientos ya que tu cuerpo crea adaptaciones al estimulo muscular que estés haciendo.\r\n\r\n¿Cómo puedo lograr hacer sobrecarga semana tras semana? \r\n\r\nPuedes mejorar en técnica, aumentando intensidad (cargar más peso que tu sesión anterior), aumentando volumen (hacer más series o repeticiones que la sesión anterior), mejorar técnica y control de movimiento (tiempo bajo tensión) y mejorar ROM (rangos de movimiento).\r\n\r\nRecuerda que lo importante es controlar el movimiento, tener una correcta ejecución y rangos completos antes de incrementar peso. \r\n\r\nUn ejemplo de sobrecarga progresiva en peso:\r\n\r\nSemana 1 : 4 series x 12 repeticiones 40 lbs \r\n\r\nSemana 2 : 4 series x 12 repeticiones 42.5 lbs \r\n\r\nSemana 3: 4 series x 12 repeticiones 45 lbs \r\n\r\nSemana 4 : 4 series x 12 repeticiones 50 lbs\r\n\r\n\r\n\r\n Un ejemplo de sobre carga progresiva en repeticiones:\r\n\r\nSemana 1 : 4 series x 12 repeticiones 40 lbs \r\n\r\nSemana 2 : 4 series x 13 repeticiones 40 lbs \r\n\r\nSemana 3 : 4 series x 15 repeticiones 40 lbs \r\n\r\nSemana 4 : 4 series x 17 repeticiones 40 lbs \r\n\r\n(Esta progresión te la recomiendo si no controlas bien el peso que vas aumentando o en ejercicios como lagartijas, dominadas etc)\r\n\r\n*Los pesos y las repeticiones únicamente son ejemplo* ",
                                TextColor = Color.FromHex("#444444"),
                                FontSize = 15,
                                HorizontalOptions=LayoutOptions.FillAndExpand
                            }
                        },
                        botoncerrar
                        }
                };
                // The frame keeps the same 300 by 400 size as the form modal, and the inner
                // ScrollView lets the long text scroll within it.
                Modalframe.Content = stack1;
                mymodalpage.Content = Modalframe;
                await Navigation.PushModalAsync(mymodalpage);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Opens the Carga page for the exercise name stored in the tapped button's ClassId.
        /// </summary>
        void pantallacarga(object sender, EventArgs e)
        {
            try
            {
                var boton = (Button)sender;
                Navigation.PushAsync(new Carga(boton.ClassId));
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Shared close handler for both modals; each call pops only the topmost modal page.
        /// </summary>
        void cerrarmodal(object sender, EventArgs e)
        {
            try
            {
                Navigation.PopModalAsync();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Saves one overload record using the user key from Settings, the four entry texts, the
        /// exercise id stored in ejercicio1 and the chosen unit.
        /// </summary>
        async void guardarmodal(object sender, EventArgs e)
        {
            try
            {
                // Each value is URL-encoded separately, so a weight like "42.5" or text with
                // spaces stays one parameter.
                string url = string.Format("https://fitness-app.example/WS//guardarsobrecarga.php?llave={0}&semana={1}&repeticiones={2}&series={3}&peso={4}&ejercicio={5}&medida={6}", WebUtility.UrlEncode(Settings.IdSettings), WebUtility.UrlEncode(semana.Text), WebUtility.UrlEncode(repeticiones.Text), WebUtility.UrlEncode(series.Text), WebUtility.UrlEncode(peso.Text), WebUtility.UrlEncode(ejercicio1), WebUtility.UrlEncode(medida));
                var httprequest = await httpRequest(url);
                // The service answers "0" when it rejects the record. The modal then stays open so
                // the user can correct the values and save again.
                if (httprequest == "0")
                {
                    await DisplayAlert("Ayuda", "No se guardó el registro, favor de verificar los datos ingresados.", "OK");
                    return;
                }
                await DisplayAlert("Guardado", "Nuevo registro de sobrecarga progresiva guardado correctamente .", "OK");
                // Closing the modal happens only after a non-"0" reply and after the success alert
                // has been dismissed.
                await Navigation.PopModalAsync();
            }
            catch (Exception)
            {
                await DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
            }
        }

        /// <summary>
        /// Opens the RutinaEjercicios page for the given day id; a failed push shows the
        /// connectivity alert without awaiting it.
        /// </summary>
        async void diaclicked(string id2)
        {
            try
            {
                await Navigation.PushAsync(new RutinaEjercicios(id2));
            }
            catch (Exception)
            {
                DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
            }
        }

        /// <summary>
        /// Sends a GET to the given URL and returns the whole response body as text. It has no
        /// catch of its own, so network errors and error statuses reach the caller's try blocks as
        /// exceptions.
        /// </summary>
        public async Task<string> httpRequest(string url)
        {

            HttpWebRequest fr = (HttpWebRequest)WebRequest.Create(new Uri(url));
            // FromAsync turns the Begin/End pair of HttpWebRequest into an awaitable Task, so the
            // UI thread is not blocked while waiting for the response.
            WebResponse wrs = await Task<WebResponse>.Factory.FromAsync(fr.BeginGetResponse, fr.EndGetResponse, null);

            // The nested using blocks release the reader, the stream and then the response, in
            // that order, once the body has been read or if reading throws.
            using (HttpWebResponse response = (HttpWebResponse)wrs)
            {
                using (Stream responseStream = response.GetResponseStream())
                {
                    using (StreamReader sr = new StreamReader(responseStream))
                    {
                        var desencriptar = await sr.ReadToEndAsync();
                        return desencriptar;
                    }
                }
            }

        }
    }
}
