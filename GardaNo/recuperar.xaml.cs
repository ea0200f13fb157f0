/*
 * Password-recovery page: the user enters an email, and a button sends it to a web service whose
 * reply decides between an error alert and a confirmation that also closes the page. The
 * constructor resolves the platform font and builds logo, entry and button; the click handler
 * reads the mail field, requests the URL through httpRequest and treats a reply of "0" as an
 * unknown address.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace GardaNo
{
    public class recuperar : ContentPage
    {
        string amaticbold;
        Entry mail;

        public recuperar()
        {
            amaticbold = "";

            // Gives mail a value before the try; the styled Entry assigned below replaces it and
            // is the one shown and read on click.
            mail = new Entry { Placeholder = "Correo" };
            try
            {
                // Same platform font lookup as in peso; if it or anything else in this block
                // throws, the empty catch leaves the page without content.
                object amaticsc = ((OnPlatform<string>)Application.Current.Resources["AmaticSCBold"]).Platforms.FirstOrDefault(arg => arg.Platform.FirstOrDefault() == Device.RuntimePlatform).Value;

                amaticbold = amaticsc.ToString();

                var moderna = new Image { 
                    Aspect = Aspect.AspectFill, 
                    WidthRequest= 150
                };
                moderna.Source = ImageSource.FromFile("logo3.png");

                // Empty labels with CenterAndExpand on both sides split the spare width, centring
                // the logo; the button row uses the same arrangement.
                StackLayout logo = new StackLayout()
                {
                    Orientation = StackOrientation.Horizontal,
                    Children = {
                        new Label { HorizontalOptions = LayoutOptions.CenterAndExpand, MinimumWidthRequest = 20 },
                        moderna,
                        new Label { HorizontalOptions = LayoutOptions.CenterAndExpand, MinimumWidthRequest = 20 },
                    },
                };

                mail = new Entry
                {
                    Placeholder = "Correo",
                    PlaceholderColor = Color.FromHex("#93aa63"),
                    FontFamily = amaticbold,
                    TextColor = Color.FromHex("#204779"),
                    FontSize = 20,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                };

                Button enviar = new Button
                {

                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    FontFamily = amaticbold,
                    Text = "Enviar email",
                    BorderRadius = 5,
                    BorderWidth = 1,
                    BackgroundColor = Color.FromHex("#204779"),
                    TextColor = Color.FromHex("#fff"),
                    FontSize = 24,

                };
                enviar.Clicked += OnButtonClicked;


                StackLayout stackcontra = new StackLayout() { Orientation = StackOrientation.Horizontal, Padding = new Thickness(20, 5) };
                stackcontra.Children.Add(mail);

                StackLayout ac = new StackLayout()
                {
                    Orientation = StackOrientation.Horizontal,
                    Children = {
                            new Label { HorizontalOptions = LayoutOptions.CenterAndExpand, MinimumWidthRequest = 20 },
                            enviar,
                            new Label { HorizontalOptions = LayoutOptions.CenterAndExpand, MinimumWidthRequest = 20 },
                        },
                };


                // Labels holding a single space act as vertical spacers between logo, entry and
                // button.
                StackLayout stackcontent = new StackLayout()
                {
                    Padding = new Thickness(0, 100, 0, 0),
                    BackgroundColor=Color.Transparent,
                    Children = {
                        logo,
                        new Label{FontSize=15,Text=" " },
                        stackcontra,
                        new Label{FontSize=15,Text=" " },
                        ac,
                        new Label{FontSize=15,Text=" " },



                    },

                };

                ScrollView scroll = new ScrollView { BackgroundColor = Color.FromHex("FCFCFC"), Content = stackcontent };
                Content = scroll;

            }
            catch (Exception)
            {
            }
        }

        public async Task<string> httpRequest(string url)
        {
            var httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(url));

            // Same request helper as in the other pages: wraps the asynchronous response in a Task
            // and reads the whole body as a string, disposing reader, stream and response.
            var responseAsync = await Task.Factory.FromAsync<WebResponse>(httpWebRequest.BeginGetResponse, httpWebRequest.EndGetResponse, null);

            using (var response = (HttpWebResponse)responseAsync)
            using (var responseStream = response.GetResponseStream())
            using (var sr = new StreamReader(responseStream))
                return await sr.ReadToEndAsync();

        }

        private async void OnButtonClicked(object sender, EventArgs e)
        {

            try { 
            string correo = mail.Text;

                // The address is escaped so characters such as + or & stay part of the mail value
                // instead of altering the query string.
                string url = "http://wellness-api.example/WS/contra.php?mail=" + Uri.EscapeDataString(correo);
                string datos = await httpRequest(url);
            // Only an exact "0" means the address was rejected; any other body, even an empty one,
            // is taken as success and the page is popped after the alert.
            if (datos == "0")
            {
                await DisplayAlert("Ayuda", "Correo incorrecto.", "OK");
            }
            else {
                await DisplayAlert("Citas", "En breve recibirás un correo con tu contraseña.", "OK");
                    await Navigation.PopAsync();
                }
            }
            catch (Exception)
            {
                // Network errors, failed requests and exceptions from building the URL all end
                // here with one generic message.
                await DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red y correo ingresados.", "OK");    
            }
        }

        
    }
}
