/*
 * Builds the slide-out menu page: a header with two coloured vertical bars and a logo, a column of
 * tappable rows separated by green dividers, and the app version at the bottom. Each row's tap
 * handler creates a fresh page when tapped, closes the menu flyout wherever the MasterDetailPage
 * sits, and then either pushes that page or, for the profile row, replaces the whole app root with
 * a new RootPage. Fonts are looked up per platform in the constructor before any label is built,
 * so the order of the setup steps matters.
 */
using System;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GardaNo
{
    /// <summary>
    /// Page used as the Master of RootPage; it handles its own row taps, while RootPage listens to
    /// the Menu list's selection.
    /// </summary>
    public class MenuPage : ContentPage
    {
        /// <summary>
        /// Public so RootPage can subscribe to ItemSelected and reset SelectedItem after each
        /// navigation.
        /// </summary>
        public ListView Menu { get; set; }

        string amaticbold = "";

        public MenuPage()
        {
            Title = "MENÚ";
            Icon = "menu.png";

            BackgroundColor = Color.FromHex("#FFFFFF");

            // The top and bottom margins of 70 and 10 are the list's own spacing.
            Menu = new MenuListView
            {
                Margin = new Thickness(0, 70, 0, 10),
                SeparatorColor = Color.FromHex("#93aa63"),
                SeparatorVisibility = SeparatorVisibility.Default
            };

            // The indexer throws if the AmaticSCBold key is missing from the app resources, and
            // resource becomes null if that entry is not an OnPlatform<string>.
            var resource = Application.Current.Resources["AmaticSCBold"] as OnPlatform<string>;
            // Only the first platform name of each On entry is compared with the running platform;
            // if none matches, FirstOrDefault returns null and reading Value throws, ending
            // construction.
            amaticbold = resource.Platforms.FirstOrDefault(arg => arg.Platform.FirstOrDefault() == Device.RuntimePlatform).Value.ToString();

            var logo = new Image()
            {
                Source = ImageSource.FromFile("logo3.png"),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 100,
                Aspect = Aspect.AspectFit,
                Margin = new Thickness(0, 40, 0, 0)
            };

            // The two 10-unit bars, blue then green, sit to the left of the logo with Spacing 0
            // and stretch vertically to the header's height.
            var linea = new BoxView
            {
                BackgroundColor = Color.FromHex("#204779"),
                HorizontalOptions = LayoutOptions.Start,
                WidthRequest = 10,
                VerticalOptions = LayoutOptions.FillAndExpand    
            };
            var linea2 = new BoxView
            {
                BackgroundColor = Color.FromHex("#93aa63"),
                HorizontalOptions = LayoutOptions.Start,
                WidthRequest = 10,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            var layoutheader = new StackLayout
            {
                Spacing = 0,
                BackgroundColor = Color.FromHex("#FFFFFF"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Children = { linea, linea2, logo }
            };
            // iOS takes the font's registered name, while Android takes "file#family"; on any
            // other platform the name stays empty and the labels use the default font.
            string FontAwesomeRe = "";

            if (Device.RuntimePlatform == Device.iOS)
            {
                FontAwesomeRe = "FontAwesome5Free-Regular";
            }
            else if (Device.RuntimePlatform == Device.Android)
            {
                FontAwesomeRe = "fa-regular-400.ttf#Font Awesome 5 Free Regular";
            }

            // The same per-platform rule, for the solid weight used by every row icon except the
            // profile one.
            string FontAwesomeSo = "";

            if (Device.RuntimePlatform == Device.iOS)
            {
                FontAwesomeSo = "FontAwesome5Free-Solid";
            }
            else if (Device.RuntimePlatform == Device.Android)
            {
                FontAwesomeSo = "fa-solid-900.ttf#Font Awesome 5 Free Solid";
            }

            // Each row is framed by one of these 2-unit green dividers, with 2 units of vertical
            // margin above and below it.
            var divider2 = new BoxView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 2,
                BackgroundColor = Color.FromHex("#93aa63"),
                Margin = new Thickness(0, 2)
            };

            var profilelabel = new Label { Text = "Perfil", FontSize = 22, FontFamily = amaticbold, TextColor = Color.FromHex("#000") };
            // A fixed WidthRequest of 30 keeps every icon column the same width, so the row labels
            // line up.
            var profileicon = new Label
            {
                Text = "\uf007",
                FontSize = 20,
                TextColor = Color.FromHex("#204779"),
                FontFamily = FontAwesomeRe,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest=30
            };
            var profilelayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(15, 3),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.FromHex("#f3f3f3"),
                Children = { profileicon, profilelabel }
            };

            // The profile row is the only one that does not push a page; it rebuilds the app root
            // through OnButtonClicked2.
            profilelayout.GestureRecognizers.Add(new TapGestureRecognizer((view) => { OnButtonClicked2(); }));


            var divider3 = new BoxView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 2,
                BackgroundColor = Color.FromHex("#93aa63"),
                Margin = new Thickness(0, 2)
            };

            var dietaLabel = new Label { Text = "Dieta", FontSize = 22, FontFamily = amaticbold, TextColor = Color.FromHex("#000") };
            var dietaIcon = new Label { Text = "\uf2e7", FontSize = 20, TextColor = Color.FromHex("#204779"), FontFamily = FontAwesomeSo, VerticalOptions = LayoutOptions.CenterAndExpand, WidthRequest = 30 };
            var dietaLayout = new StackLayout { Orientation = StackOrientation.Horizontal, Padding = new Thickness(15, 3), HorizontalOptions = LayoutOptions.FillAndExpand, BackgroundColor = Color.FromHex("#f3f3f3"), Children = { dietaIcon, dietaLabel } };

            // The page is created inside the lambda, so each tap builds a new Dieta instead of
            // reusing one.
            dietaLayout.GestureRecognizers.Add(new TapGestureRecognizer((view) => { OnButtonClicked(new Dieta()); }));

            var divider4 = new BoxView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 2,
                BackgroundColor = Color.FromHex("#93aa63"),
                Margin = new Thickness(0, 2)
            };

            var rutinaLabel = new Label { Text = "Rutina Personal", FontFamily = amaticbold, FontSize = 22, TextColor = Color.FromHex("#000") };
            var rutinaIcon = new Label { Text = "\uf44b", FontSize = 20, TextColor = Color.FromHex("#204779"), FontFamily = FontAwesomeSo, VerticalOptions = LayoutOptions.CenterAndExpand, WidthRequest = 30 };
            var rutinaLayout = new StackLayout { Orientation = StackOrientation.Horizontal, Padding = new Thickness(15, 3), HorizontalOptions = LayoutOptions.FillAndExpand, BackgroundColor = Color.FromHex("#f3f3f3"), Children = { rutinaIcon, rutinaLabel } };

            rutinaLayout.GestureRecognizers.Add(new TapGestureRecognizer((view) => { OnButtonClicked(new RutinaDias()); }));


            var divider5 = new BoxView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 2,
                BackgroundColor = Color.FromHex("#93aa63"),
                Margin = new Thickness(0, 2)
            };

            var bitacoraLabel = new Label { Text = "Bitacora", FontFamily = amaticbold, FontSize = 22, TextColor = Color.FromHex("#000") };
            var bitacoraIcon = new Label { Text = "\uf201", FontSize = 20, TextColor = Color.FromHex("#204779"), FontFamily = FontAwesomeSo, VerticalOptions = LayoutOptions.CenterAndExpand, WidthRequest = 30 };
            var bitacoralayout = new StackLayout { Orientation = StackOrientation.Horizontal, Padding = new Thickness(15, 3), HorizontalOptions = LayoutOptions.FillAndExpand, BackgroundColor = Color.FromHex("#f3f3f3"), Children = { bitacoraIcon, bitacoraLabel } };

            bitacoralayout.GestureRecognizers.Add(new TapGestureRecognizer((view) => { OnButtonClicked(new Bitacora()); }));

            var divider6 = new BoxView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 2,
                BackgroundColor = Color.FromHex("#93aa63"),
                Margin = new Thickness(0, 2)
            };

            var cerrarLabel = new Label { Text = "Cerrar Sesión", FontFamily = amaticbold, FontSize = 22, TextColor = Color.FromHex("#000") };
            var cerrarIcon = new Label { Text = "\uf2f5", FontSize = 20, TextColor = Color.FromHex("#204779"), FontFamily = FontAwesomeSo, VerticalOptions = LayoutOptions.CenterAndExpand, WidthRequest = 30 };
            var cerrarLayout = new StackLayout { Orientation = StackOrientation.Horizontal, Padding = new Thickness(15, 3), HorizontalOptions = LayoutOptions.FillAndExpand, BackgroundColor = Color.FromHex("#f3f3f3"), Children = { cerrarIcon, cerrarLabel } };

            // Logging out here only pushes the page built by new Cerrar(), unlike
            // RootPage.NavigateTo, which replaces the root with Login.
            cerrarLayout.GestureRecognizers.Add(new TapGestureRecognizer((view) => { OnButtonClicked(new Cerrar()); }));

            var divider7 = new BoxView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 2,
                BackgroundColor = Color.FromHex("#93aa63"),
                Margin = new Thickness(0, 2)
            };

            // Shows the installed app version reported by Xamarin.Essentials VersionTracking.
            var versionLabel = new Label { Text = VersionTracking.CurrentVersion, FontFamily = amaticbold, Padding = new Thickness(40, 30), HorizontalOptions = LayoutOptions.CenterAndExpand };
            versionLabel.FontSize = 18;
            versionLabel.TextColor = Color.FromHex("#999");
            // EndAndExpand, together with FillAndExpand on the outer stack, pushes the version
            // label to the bottom of the page.
            versionLabel.VerticalOptions = LayoutOptions.EndAndExpand;
            
            // Rows and dividers alternate, starting and ending with a divider, so 6 dividers frame
            // 5 rows.
            var layoutlist = new StackLayout
            {
                VerticalOptions = LayoutOptions.StartAndExpand,
                Margin = new Thickness(0, 60, 0, 0),
                Children = { divider2, profilelayout, divider3, dietaLayout, divider4, rutinaLayout, divider5, bitacoralayout, divider6, cerrarLayout, divider7 }
            };

            // Spacing 0 and zero padding let the header bars reach the top edge with no gap above
            // the list.
            Content = new StackLayout
            {
                BackgroundColor = Color.FromHex("#ffffff"),
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(0),
                Children = { layoutheader, layoutlist, versionLabel }
            };
        }

        /// <summary>
        /// Because the method is async void, callers cannot await it or see its exceptions; any
        /// failure in closing the flyout or pushing the page ends in the alert below.
        /// </summary>
        private async void OnButtonClicked(Page pagina)
        {
            try
            {
                // The flyout is closed before pushing, so the new page is not left under the open
                // menu; both the bare MasterDetailPage root and one wrapped in a NavigationPage
                // are handled.
                if (Application.Current.MainPage is MasterDetailPage)
                {
                    (Application.Current.MainPage as MasterDetailPage).IsPresented = false;
                }
                else if (Application.Current.MainPage is NavigationPage)
                {
                    //then get the masterdetail within
                    NavigationPage navigationPage = (NavigationPage)Application.Current.MainPage;
                    // Only the NavigationPage's current page is checked; if another page has been
                    // pushed on top, the flyout is not closed.
                    if (navigationPage.CurrentPage is MasterDetailPage)
                    {
                        ((MasterDetailPage)navigationPage.CurrentPage).IsPresented = false;
                    }
                }

                // Pushes onto this page's own Navigation rather than
                // Application.Current.MainPage.Navigation, which RootPage uses.
                await Navigation.PushAsync(pagina);
            }
            catch (Exception)
            {
                // The same connectivity message appears for every exception, whatever its cause.
                await DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
            }
        }


        /// <summary>
        /// Same flyout closing as OnButtonClicked, but it resets the app to a fresh RootPage
        /// instead of pushing a page.
        /// </summary>
        private async void OnButtonClicked2()
        {
            try
            {
                if (Application.Current.MainPage is MasterDetailPage)
                {
                    (Application.Current.MainPage as MasterDetailPage).IsPresented = false;
                }
                else if (Application.Current.MainPage is NavigationPage)
                {
                    //then get the masterdetail within
                    NavigationPage navigationPage = (NavigationPage)Application.Current.MainPage;
                    if (navigationPage.CurrentPage is MasterDetailPage)
                    {
                        ((MasterDetailPage)navigationPage.CurrentPage).IsPresented = false;
                    }
                }

                // new RootPage() runs before the assignment, so inside its constructor MainPage is
                // still the old root; the RootPage constructor casts that old root to
                // NavigationPage, and an exception there ends up in the alert below.
                Application.Current.MainPage = new NavigationPage(new RootPage());
            }
            catch (Exception)
            {
                await DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
            }            
        }
    }
}
