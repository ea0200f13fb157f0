/*
 * Builds a page showing a user's photo and name, read from Settings, then fetches that user's
 * routine from a web service and lays it out as nine collapsible sections per returned record. The
 * constructor goes through consultar2, which reads the user key and passes it to consultar.
 * consultar builds the header, gets the raw XML text from httpRequest, turns it into Rut objects
 * with procesar, and appends one tappable block per routine field. consultar shares the sec and
 * flecha fields with the nine expandir handlers: it creates and collapses them, and each handler
 * later flips one body/arrow pair between open and closed. A key of "0" skips the network call and
 * shows a fixed message under the header.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.IO;
using Xamarin.Forms;
using System.Threading.Tasks;
using System.Xml.Linq;
using Xamarin.Forms.Xaml;
using System.Runtime.CompilerServices;

namespace GardaNo
{
    /// <summary>
    /// Content page whose visible tree is assigned only at the very end of consultar, so until that
    /// point the page shows just its title and background image.
    /// </summary>
    public class RutinaPersonal : ContentPage
    {
        /// <summary>
        /// Body layouts of the nine sections, each wrapping a single Label with one routine field.
        /// consultar reassigns them on every record it lays out, and expandir1 to expandir9 read
        /// them at tap time to show or hide the body.
        /// </summary>
        StackLayout sec1;
        StackLayout sec2;
        StackLayout sec3;
        StackLayout sec4;
        StackLayout sec5;
        StackLayout sec6;
        StackLayout sec7;
        StackLayout sec8;
        StackLayout sec9;
        /// <summary>
        /// Arrow icons for the nine section headers. Their Rotation doubles as the open/closed
        /// state: 0 means the matching sec layout is visible, -90 means it is hidden. These are the
        /// only two values the code ever assigns.
        /// </summary>
        Image flecha;
        Image flecha2;
        Image flecha3;
        Image flecha4;
        Image flecha5;
        Image flecha6;
        Image flecha7;
        Image flecha8;
        Image flecha9;
        /// <summary>
        /// Copy of Settings.IdSettings taken in consultar2. The value "0" is treated as "no routine
        /// assigned", and any other value is sent to the web service as the lookup key.
        /// </summary>
        String idusuario = "";

        /// <summary>
        /// Title and background are set before consultar2 runs, so they are in place while the
        /// request is pending. consultar2 is not awaited, so the constructor returns as soon as
        /// consultar reaches its first await.
        /// </summary>
        public RutinaPersonal()
        {
            Title = "Rutina Personal";
            BackgroundImage = "fondo1.png";
            // In the "0" path consultar never awaits, so the full page, including Content, is
            // built synchronously inside this call.
            consultar2();
        }
        /// <summary>
        /// Reads the stored user id into idusuario and hands it to consultar. The call is not
        /// awaited, so anything consultar does after its own await runs later, after this method
        /// has already returned.
        /// </summary>
        public async void consultar2()
        {
            idusuario = Settings.IdSettings;
           consultar(idusuario);
        }
        /// <summary>
        /// Builds the whole page for the given key. It creates the arrows, the profile header and
        /// the outer column stack1. When llave is "0" it adds a message; otherwise it fetches and
        /// parses the routine and appends nine header-plus-body blocks per record. It finally wraps
        /// stack1 in a ScrollView and assigns it to Content. Because it awaits the request, Content
        /// is set only after the response arrives or after the catch block has shown its alert.
        /// </summary>
        public async void consultar(String llave)
        {
           
            // Profile picture location. It is passed to new Uri below, which needs an absolute URI
            // string.
            String perfil1 = Settings.perfilSettings;
            // All nine arrows start with the same icon and size. Their rotation is set to -90 only
            // inside the record loop, after the sections are added.
            flecha = new Image
            {
                WidthRequest = 20,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Source = ImageSource.FromFile("expand.png")
            };
            flecha2 = new Image
            {
                WidthRequest = 20,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Source = ImageSource.FromFile("expand.png")
            };
            flecha3 = new Image
            {
                WidthRequest = 20,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Source = ImageSource.FromFile("expand.png")
            };
            flecha4 = new Image
            {
                WidthRequest = 20,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Source = ImageSource.FromFile("expand.png")
            };
            flecha5 = new Image
            {
                WidthRequest = 20,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Source = ImageSource.FromFile("expand.png")
            };
            flecha6 = new Image
            {
                WidthRequest = 20,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Source = ImageSource.FromFile("expand.png")
            };
            flecha7 = new Image
            {
                WidthRequest = 20,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Source = ImageSource.FromFile("expand.png")
            };
            flecha8 = new Image
            {
                WidthRequest = 20,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Source = ImageSource.FromFile("expand.png")
            };
            flecha9 = new Image
            {
                WidthRequest = 20,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Source = ImageSource.FromFile("expand.png")
            };

            // Round profile image 150 by 150, filled and cropped by AspectFill. new Uri throws for
            // a null or relative perfil1, and since this line sits outside the try block, the
            // catch below does not handle that case.
            ImageCircle.Forms.Plugin.Abstractions.CircleImage imagenUsuario = new ImageCircle.Forms.Plugin.Abstractions.CircleImage
            {
                HeightRequest = 150,
                WidthRequest = 150,
                Aspect = Aspect.AspectFill,
                HorizontalOptions = LayoutOptions.Center,
                Source = ImageSource.FromUri(new Uri(perfil1))
            };

            // Horizontal row that centres the round image between two empty, expanding labels.
            // Each label has a minimum width of 20.
            StackLayout p4 = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = {
                    new Label { HorizontalOptions = LayoutOptions.CenterAndExpand,MinimumWidthRequest=20},
                    imagenUsuario,
                     new Label { HorizontalOptions = LayoutOptions.CenterAndExpand,MinimumWidthRequest=20},
                }
            };

            // Single vertical column for the page. It holds the header, a blank spacer label, and
            // then either the message or every section block, in the order they are added below.
            // It is transparent, so the ScrollView's background shows through.
            StackLayout stack1 = new StackLayout
            {
                Padding = new Thickness(0, 30, 0, 0),
                BackgroundColor = Color.Transparent,
                Children = {
                    p4,
                    new Label { Text =Settings.nombreSettings,HorizontalOptions=LayoutOptions.Center,TextColor=Color.White,FontSize=22},

                    new Label{Text = " ",FontSize=15}

                }
            };


            // Plain string comparison. Only the exact text "0" takes this branch, so an empty key
            // still goes to the web service.
            if (llave == "0")
            {
                // No await happens on this path, so the message appears as soon as the constructor
                // finishes.
                stack1.Children.Add(new Label { Text = "No ha sido asignada una dieta aún", HorizontalOptions = LayoutOptions.Center, TextColor = Color.White, FontSize = 22 });

            }
            else
            {
                // The try covers the request, the XML parse and the layout building. Any exception
                // from these, including a WebException for a failed response or a parse error,
                // ends in the connectivity alert. The header built above is still shown
                // afterwards.
                try
                {
                    Random aleatorio = new Random();
                    // Random.Next excludes its upper bound, so the value ranges from 1 to 1000008.
                    // It is sent as the numero parameter, which makes consecutive request URLs
                    // differ even for the same key.
                    int valorAleatorio = aleatorio.Next(1, 1000009);

                    string url = "https://rutinas.example/WS/rutina.php?llave=" + llave + "&numero=" + valorAleatorio.ToString();
                    // Control returns to the caller here. The rest of the method, including the
                    // Content assignment, runs once the response body has been read.
                    String resultado = await httpRequest(url);
                    // For a body of "0" procesar returns an empty list. The loop below then never
                    // runs, and the page shows only the header and spacer.
                    List<Rut> lt_rutinas = procesar(resultado);

                    // Each record produces its own full set of nine blocks appended to stack1. For
                    // example, two records give eighteen blocks: Notas through Cardio twice, in
                    // that order.
                    for (int a = 0; a < lt_rutinas.Count; a++)
                    {

                        // Nota2 to Nota10 carry the Rut fields notas, pecho, espalda, hombros,
                        // biceps, triceps, abdomen, inferior and cardio, in that order. A field
                        // that procesar left null gives a label with no text.
                        Label Nota2 = new Label
                        {
                            Text = lt_rutinas.ElementAt(a).notas,
                            HorizontalOptions = LayoutOptions.Start,
                          
                            TextColor = Color.FromHex("#ffffff"),
                            FontSize = 16,FontAttributes=FontAttributes.Bold};
                        Label Nota3 = new Label
                        {
                            Text = lt_rutinas.ElementAt(a).pecho,
                            HorizontalOptions = LayoutOptions.Start,
                         
                            TextColor = Color.FromHex("#ffffff"),
                            FontSize = 16,FontAttributes=FontAttributes.Bold};
                        Label Nota4 = new Label
                        {
                            Text = lt_rutinas.ElementAt(a).espalda,
                            HorizontalOptions = LayoutOptions.Start,
                          
                            TextColor = Color.FromHex("#ffffff"),
                            FontSize = 16,FontAttributes=FontAttributes.Bold};
                        Label Nota5 = new Label
                        {
                            Text = lt_rutinas.ElementAt(a).hombros,
                            HorizontalOptions = LayoutOptions.Start,
                            
                            TextColor = Color.FromHex("#ffffff"),
                            FontSize = 16,FontAttributes=FontAttributes.Bold};
                        Label Nota6 = new Label
                        {
                            Text = lt_rutinas.ElementAt(a).biceps,
                            HorizontalOptions = LayoutOptions.Start,
                           
                            TextColor = Color.FromHex("#ffffff"),
                            FontSize = 16,FontAttributes=FontAttributes.Bold};
                        Label Nota7 = new Label
                        {
                            Text = lt_rutinas.ElementAt(a).triceps,
                            HorizontalOptions = LayoutOptions.Start,
                           
                            TextColor = Color.FromHex("#ffffff"),
                            FontSize = 16,FontAttributes=FontAttributes.Bold};
                        Label Nota8 = new Label
                        {
                            Text = lt_rutinas.ElementAt(a).abdomen,
                            HorizontalOptions = LayoutOptions.Start,
                           
                            TextColor = Color.FromHex("#ffffff"),
                            FontSize = 16,FontAttributes=FontAttributes.Bold};
                        Label Nota9 = new Label
                        {
                            Text = lt_rutinas.ElementAt(a).inferior,
                            HorizontalOptions = LayoutOptions.Start,
                           
                            TextColor = Color.FromHex("#ffffff"),
                            FontSize = 16,FontAttributes=FontAttributes.Bold
                        };
                        Label Nota10 = new Label
                        {
                            Text = lt_rutinas.ElementAt(a).cardio,
                            HorizontalOptions = LayoutOptions.Start,
                            TextColor = Color.FromHex("#ffffff"),
                            FontSize = 16,FontAttributes=FontAttributes.Bold
                        };
                        // div1 is created on each pass but is not added to any layout.
                        Label div1 = new Label
                        {
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                        };
                        // Each pass overwrites sec1 to sec9. After the loop, the fields refer to
                        // the layouts built for the last record, and those are the ones the
                        // expandir methods show and hide.
                        sec1 = new StackLayout
                        {
                            Children = {
                                Nota2,
                            }
                        };
                        sec2 = new StackLayout
                        {
                            Children = {
                                Nota3,
                            }
                        };
                        sec3 = new StackLayout
                        {
                            Children = {
                                Nota4,
                            }
                        };
                        sec4 = new StackLayout
                        {
                            Children = {
                                Nota5,
                            }
                        };
                        sec5 = new StackLayout
                        {
                            Children = {
                                Nota6,
                            }
                        };
                        sec6 = new StackLayout
                        {
                            Children = {
                                Nota7,
                            }
                        };
                        sec7 = new StackLayout
                        {
                            Children = {
                                Nota8,
                            }
                        };
                        sec8 = new StackLayout
                        {
                            Children = {
                                Nota9,
                            }
                        };
                        sec9 = new StackLayout
                        {
                            Children = {
                                Nota10,
                            }
                        };

                        // Block layout shared by all nine sections: a dark 300-wide panel holding
                        // a header row and the body. The header row has a title label 60 high plus
                        // the arrow, and sec1 is the body below it.
                        StackLayout seccion1 = new StackLayout
                        {
                            WidthRequest = 300,
                            Padding = new Thickness(5, 0),
                            BackgroundColor = Color.FromHex("#404040"),
                            Children = {
                                new StackLayout
                                {
                                    Orientation=StackOrientation.Horizontal,
                                    Children=
                                    {
                                        new StackLayout{ Children = { new Label { Text = "Notas", HorizontalOptions = LayoutOptions.FillAndExpand,VerticalOptions=LayoutOptions.Center,TextColor=Color.FromHex("#ffffff"),FontSize =16,
                                        HorizontalTextAlignment = TextAlignment.Start,
                                        VerticalTextAlignment = TextAlignment.Center,HeightRequest=60} } },
                                        flecha,
                                    }
                                },
                               
                                 
                             sec1,
                            }
                        };
                        // The tap recogniser is attached to the whole block, so tapping either the
                        // header or the visible body calls expandir1. expandir1 reads the field
                        // sec1 when it runs, not a reference captured here.
                        var gestureRecognizer1 = new TapGestureRecognizer();
                        gestureRecognizer1.Tapped += (view, args) =>
                        {
                            expandir1();

                        };
                        seccion1.GestureRecognizers.Add(gestureRecognizer1);

                        // Blocks are added to stack1 in the fixed order Notas, Pecho, Espalda,
                        // Hombro, Biceps, Triceps, Abdomen, Parte inferior, Cardio.
                        stack1.Children.Add(seccion1);
                        // Same structure as seccion1, titled "Pecho", with flecha2 and the body
                        // sec2.
                        StackLayout seccion2 = new StackLayout
                        {
                            WidthRequest = 300,
                            Padding = new Thickness(5, 0),
                            BackgroundColor = Color.FromHex("#404040"),
                            Children = {
                               
                                new StackLayout
                                {
                                    Orientation=StackOrientation.Horizontal,
                                    Children=
                                    {
                                        new StackLayout{ Children = { new Label { Text = "Pecho", HorizontalOptions = LayoutOptions.FillAndExpand,VerticalOptions=LayoutOptions.Center,TextColor=Color.FromHex("#ffffff"),FontSize =16,
                                        HorizontalTextAlignment = TextAlignment.Start,
                                        VerticalTextAlignment = TextAlignment.Center,HeightRequest=60} } },
                                        flecha2,
                                    }
                                },
                              sec2,
                        }
                        };
                        var gestureRecognizer2 = new TapGestureRecognizer();
                        gestureRecognizer2.Tapped += (view, args) =>
                        {
                            expandir2();

                        };
                        seccion2.GestureRecognizers.Add(gestureRecognizer2);
                        stack1.Children.Add(seccion2);

                        // Same structure as seccion1, titled "Espalda", with flecha3 and sec3.
                        StackLayout seccion3 = new StackLayout
                        {
                            WidthRequest = 300,
                            Padding = new Thickness(5, 0),
                            BackgroundColor = Color.FromHex("#404040"),
                            Children = {
                                new StackLayout
                                {
                                    Orientation=StackOrientation.Horizontal,
                                    Children=
                                    {
                                        new StackLayout{ Children = { new Label { Text = "Espalda", HorizontalOptions = LayoutOptions.FillAndExpand,VerticalOptions=LayoutOptions.Center,TextColor=Color.FromHex("#ffffff"),FontSize =16,
                                        HorizontalTextAlignment = TextAlignment.Start,
                                        VerticalTextAlignment = TextAlignment.Center,HeightRequest=60} } },
                                        flecha3,
                                    }
                                },
                               sec3,
                        }
                        };
                        var gestureRecognizer3 = new TapGestureRecognizer();
                        gestureRecognizer3.Tapped += (view, args) =>
                        {
                            expandir3();

                        };
                        seccion3.GestureRecognizers.Add(gestureRecognizer3);

                        stack1.Children.Add(seccion3);
                        
                        // Same structure, titled "Hombro", with flecha4 and sec4, which holds the
                        // hombros field.
                        StackLayout seccion4 = new StackLayout
                        {
                            WidthRequest = 300,
                            Padding = new Thickness(5, 0),
                            BackgroundColor = Color.FromHex("#404040"),
                            Children = {
                                 new StackLayout
                                {
                                    Orientation=StackOrientation.Horizontal,
                                    Children=
                                    {
                                        new StackLayout{ Children = { new Label { Text = "Hombro", HorizontalOptions = LayoutOptions.FillAndExpand,VerticalOptions=LayoutOptions.Center,TextColor=Color.FromHex("#ffffff"),FontSize =16,
                                        HorizontalTextAlignment = TextAlignment.Start,
                                        VerticalTextAlignment = TextAlignment.Center,HeightRequest=60} } },
                                        flecha4,
                                    }
                                },
                                sec4,
                        }
                        };
                        var gestureRecognizer4 = new TapGestureRecognizer();
                        gestureRecognizer4.Tapped += (view, args) =>
                        {
                            expandir4();

                        };

                        seccion4.GestureRecognizers.Add(gestureRecognizer4);
                        stack1.Children.Add(seccion4);

                        // Same structure, titled "Biceps", with flecha5 and sec5.
                        StackLayout seccion5 = new StackLayout
                        {
                            WidthRequest = 300,
                            Padding = new Thickness(5, 0),
                            BackgroundColor = Color.FromHex("#404040"),
                            Children = {
                                new StackLayout
                                {
                                    Orientation=StackOrientation.Horizontal,
                                    Children=
                                    {
                                        new StackLayout{ Children = { new Label { Text = "Biceps", HorizontalOptions =LayoutOptions.FillAndExpand,VerticalOptions=LayoutOptions.Center,TextColor=Color.FromHex("#ffffff"),FontSize =16,
                                        HorizontalTextAlignment = TextAlignment.Start,
                                        VerticalTextAlignment = TextAlignment.Center,HeightRequest=60} } },
                                        flecha5,
                                    }
                                },
                               sec5,
                        }
                        };
                        var gestureRecognizer5 = new TapGestureRecognizer();
                        gestureRecognizer5.Tapped += (view, args) =>
                        {
                            expandir5();

                        };
                        seccion5.GestureRecognizers.Add(gestureRecognizer5);
                        stack1.Children.Add(seccion5);
                        
                        // Same structure, titled "Triceps", with flecha6 and sec6.
                        StackLayout seccion6 = new StackLayout
                        {
                            WidthRequest = 300,
                            Padding = new Thickness(5, 0),
                            BackgroundColor = Color.FromHex("#404040"),
                            Children = {
                                new StackLayout
                                {
                                    Orientation=StackOrientation.Horizontal,
                                    Children=
                                    {
                                        new StackLayout{ Children = { new Label { Text = "Triceps", HorizontalOptions = LayoutOptions.FillAndExpand,VerticalOptions=LayoutOptions.Center,TextColor=Color.FromHex("#ffffff"),FontSize =16,
                                        HorizontalTextAlignment = TextAlignment.Start,
                                        VerticalTextAlignment = TextAlignment.Center,HeightRequest=60} } },
                                        flecha6,
                                    }
                                },
                                sec6,
                        }
                        };
                        var gestureRecognizer6 = new TapGestureRecognizer();
                        gestureRecognizer6.Tapped += (view, args) =>
                        {
                            expandir6();

                        };
                        seccion6.GestureRecognizers.Add(gestureRecognizer6);
                        stack1.Children.Add(seccion6);

                        // Same structure, titled "Abdomen", with flecha7 and sec7.
                        StackLayout seccion7 = new StackLayout
                        {
                            WidthRequest = 300,
                            Padding = new Thickness(5, 0),
                            BackgroundColor = Color.FromHex("#404040"),
                            Children = {
                                new StackLayout
                                {
                                    Orientation=StackOrientation.Horizontal,
                                    Children=
                                    {
                                        new StackLayout{ Children = { new Label { Text = "Abdomen", HorizontalOptions = LayoutOptions.FillAndExpand,VerticalOptions=LayoutOptions.Center,TextColor=Color.FromHex("#ffffff"),FontSize =16,
                                        HorizontalTextAlignment = TextAlignment.Start,
                                        VerticalTextAlignment = TextAlignment.Center,HeightRequest=60} } },
                                        flecha7,
                                    }
                                },
                               
                                 
                             sec7,
                            }
                        };
                        var gestureRecognizer7 = new TapGestureRecognizer();
                        gestureRecognizer7.Tapped += (view, args) =>
                        {
                            expandir7();

                        };
                        seccion7.GestureRecognizers.Add(gestureRecognizer7);
                        stack1.Children.Add(seccion7);

                        // Same structure, titled "Parte inferior", with flecha8 and sec8, which
                        // holds the inferior field.
                        StackLayout seccion8 = new StackLayout
                        {
                            WidthRequest = 300,
                            Padding = new Thickness(5, 0),
                            BackgroundColor = Color.FromHex("#404040"),
                            Children = {
                                new StackLayout
                                {
                                    Orientation=StackOrientation.Horizontal,
                                    Children=
                                    {
                                        new StackLayout{ Children = { new Label { Text = "Parte inferior", HorizontalOptions = LayoutOptions.FillAndExpand,VerticalOptions=LayoutOptions.Center,TextColor=Color.FromHex("#ffffff"),FontSize =16,
                                        HorizontalTextAlignment = TextAlignment.Start,
                                        VerticalTextAlignment = TextAlignment.Center,HeightRequest=60} } },
                                        flecha8,
                                    }
                                },
                               
                                 
                             sec8,
                            }
                        };
                        var gestureRecognizer8 = new TapGestureRecognizer();
                        gestureRecognizer8.Tapped += (view, args) =>
                        {
                            expandir8();

                        };
                        seccion8.GestureRecognizers.Add(gestureRecognizer8);
                        stack1.Children.Add(seccion8);

                        // Same structure, titled "Cardio", with flecha9 and sec9.
                        StackLayout seccion9 = new StackLayout
                        {
                            WidthRequest = 300,
                            Padding = new Thickness(5, 0),
                            BackgroundColor = Color.FromHex("#404040"),
                            Children = {
                                new StackLayout
                                {
                                    Orientation=StackOrientation.Horizontal,
                                    Children=
                                    {
                                        new StackLayout{ Children = { new Label { Text = "Cardio", HorizontalOptions = LayoutOptions.FillAndExpand,VerticalOptions=LayoutOptions.Center,TextColor=Color.FromHex("#ffffff"),FontSize =16,
                                        HorizontalTextAlignment = TextAlignment.Start,
                                        VerticalTextAlignment = TextAlignment.Center,HeightRequest=60} } },
                                        flecha9,
                                    }
                                },
                               
                                 
                             sec9,
                            }
                        };
                        var gestureRecognizer9 = new TapGestureRecognizer();
                        gestureRecognizer9.Tapped += (view, args) =>
                        {
                            expandir9();

                        };
                        seccion9.GestureRecognizers.Add(gestureRecognizer9);
                        stack1.Children.Add(seccion9);

                        // Sections start collapsed. Each arrow is turned to -90 and its body
                        // hidden, which puts every pair in the closed state that the expandir
                        // methods test for. This runs at the end of each pass, after all nine
                        // blocks of that record are in stack1.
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
                        flecha7.Rotation = -90;
                        sec7.IsVisible = false;
                        flecha8.Rotation = -90;
                        sec8.IsVisible = false;
                        flecha9.Rotation = -90;
                        sec9.IsVisible = false;


                    }
                }
                catch (Exception)
                {
                    // Shows a one-button alert. It is not awaited, so the method continues
                    // straight on to build the ScrollView.
                    DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");


                }
            }

            // Scroll container so that many records, nine blocks each, can extend past the screen
            // height.
            ScrollView sv1 = new ScrollView
            {
                Content = stack1,
                BackgroundColor = Color.FromHex("FCFCFC")
            };
            // Setting Content replaces whatever the page showed before. In the network path this
            // is the first time the page gets any content.
            Content = sv1;
        }
        /// <summary>
        /// Toggles the Notas section. Rotation 0 means open, so it closes the section (-90,
        /// hidden); any other value opens it (0, visible). Starting from the collapsed state, the
        /// first tap opens and the second closes.
        /// </summary>
        private async void expandir1()
        {
            try
            {
                // Starts a 500 ms fade to full opacity with SpringIn easing. The call is not
                // awaited, so the visibility toggle below runs right away, while the animation
                // plays.
                sec1.FadeTo(1, 500, Easing.SpringIn);
            
                // An exact float comparison works here because Rotation is only ever set to the
                // literal values 0 or -90.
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

                

            }
            catch (Exception)
            {
                // Any exception from the fade or toggle shows the same connectivity message that
                // consultar uses.
                await DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");


            }
        }
        /// <summary>
        /// Same toggle as expandir1, applied to flecha2 and sec2, the Pecho section.
        /// </summary>
        private async void expandir2()
        {
            try
            {
                sec2.FadeTo(1, 500, Easing.SpringIn);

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
                

            }
            catch (Exception)
            {
                await DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");


            }
        }

        /// <summary>
        /// Same toggle, applied to flecha3 and sec3, the Espalda section.
        /// </summary>
        private async void expandir3()
        {
            try
            {
                sec3.FadeTo(1, 500, Easing.SpringIn);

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
                

            }
            catch (Exception)
            {
                await DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");


            }
        }
        /// <summary>
        /// Same toggle, applied to flecha4 and sec4, the Hombro section.
        /// </summary>
        private async void expandir4()
        {
            try
            {
                sec4.FadeTo(1, 500, Easing.SpringIn);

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
               

            }
            catch (Exception)
            {
                await DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");


            }
        }

        /// <summary>
        /// Same toggle, applied to flecha5 and sec5, the Biceps section.
        /// </summary>
        private async void expandir5()
        {
            try
            {
                sec5.FadeTo(1, 500, Easing.SpringIn);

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
                

            }
            catch (Exception)
            {
                await DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");


            }
        }
        /// <summary>
        /// Same toggle, applied to flecha6 and sec6, the Triceps section.
        /// </summary>
        private async void expandir6()
        {
            try
            {
                sec6.FadeTo(1, 500, Easing.SpringIn);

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
               

            }
            catch (Exception)
            {
                await DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");


            }
        }

        /// <summary>
        /// Same toggle, applied to flecha7 and sec7, the Abdomen section.
        /// </summary>
        private async void expandir7()
        {
            try
            {
                sec7.FadeTo(1, 500, Easing.SpringIn);

                if (flecha7.Rotation == 0)
                {
                    flecha7.Rotation = -90;
                    sec7.IsVisible = false;

                }
               
                else
                {
                    flecha7.Rotation = 0;
                    sec7.IsVisible = true;
                }
               

            }
            catch (Exception)
            {
                await DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");


            }
        }

        /// <summary>
        /// Same toggle, applied to flecha8 and sec8, the Parte inferior section.
        /// </summary>
        private async void expandir8()
        {
            try
            {
                sec8.FadeTo(1, 500, Easing.SpringIn);

                if (flecha8.Rotation == 0)
                {
                    flecha8.Rotation = -90;
                    sec8.IsVisible = false;

                }
               
                else
                {
                    flecha8.Rotation = 0;
                    sec8.IsVisible = true;
                }
               

            }
            catch (Exception)
            {
                await DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");


            }
        }
        /// <summary>
        /// Same toggle, applied to flecha9 and sec9, the Cardio section.
        /// </summary>
        private async void expandir9()
        {
            try
            {
                sec9.FadeTo(1, 500, Easing.SpringIn);

                if (flecha9.Rotation == 0)
                {
                    flecha9.Rotation = -90;
                    sec9.IsVisible = false;

                }
               
                else
                {
                    flecha9.Rotation = 0;
                    sec9.IsVisible = true;
                }
                

            }
            catch (Exception)
            {
                await DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");


            }
        }
        /// <summary>
        /// Turns the response text into Rut records and always returns a list, which may be empty.
        /// Each "valor" child of the XML root becomes one Rut, and its named child elements fill
        /// the fields of the same names, except hombros and inferior, which map to the Hombro and
        /// Parte inferior sections.
        /// </summary>
        public List<Rut> procesar(String respuesta)
        {
            List<Rut> lt_rutinas = new List<Rut>();

            // The exact text "0" means the service has no data. It yields an empty list without
            // any parsing.
            if (respuesta != "0")
            {

                // Parse throws on text that is not well-formed XML, for example an HTML error
                // page. That exception reaches consultar's catch.
                XDocument doc = XDocument.Parse(respuesta);
                if (doc.Root != null)
                {
                    // The explicit string cast of XElement returns null when the child element is
                    // missing, so an absent field becomes a null property rather than an
                    // exception. Records keep document order, and non-"valor" children of the root
                    // are ignored.
                    lt_rutinas = doc.Root.Elements("valor").Select(r => new Rut()
                    {


                        notas = (String)r.Element("notas"),
                        pecho = (String)r.Element("pecho"),
                        espalda = (String)r.Element("espalda"),
                        hombros = (String)r.Element("hombros"),
                        biceps = (String)r.Element("biceps"),
                        triceps = (String)r.Element("triceps"),
                        abdomen = (String)r.Element("abdomen"),
                        inferior = (String)r.Element("inferior"),
                        cardio = (String)r.Element("cardio"),

                    }).ToList();
                }
            }
            // On the "0" path this is still the empty list created above, never null.
            return lt_rutinas;
        }
        /// <summary>
        /// Sends a GET to url and returns the full response body as a string. HttpWebRequest raises
        /// a WebException for failed connections and for non-success status codes, so callers get
        /// either the body or an exception.
        /// </summary>
        public async Task<String> httpRequest(string url)
        {
            System.Net.HttpWebRequest requestCancelarViaje = (HttpWebRequest)WebRequest.Create(new Uri(url));
            // Task.Factory.FromAsync wraps the Begin/End pair in a Task, so the request can be
            // awaited without blocking the calling thread.
            WebResponse response = await Task<WebResponse>.Factory.FromAsync(requestCancelarViaje.BeginGetResponse, requestCancelarViaje.EndGetResponse, null);

            // The nested using blocks dispose the reader, the stream and then the response, in
            // that order, once the body has been read or if reading throws.
            using (HttpWebResponse responsex = (HttpWebResponse)response)
            {
                using (Stream responseStream = responsex.GetResponseStream())
                {
                    using (var sr = new StreamReader(responseStream))
                    {
                        // StreamReader decodes as UTF-8 by default and switches to another
                        // encoding only when it finds a byte-order mark. The whole body is read
                        // into memory before it is returned.
                        string content = await sr.ReadToEndAsync();
                        return content;
                    }
                }


            }
        }

    }
}
