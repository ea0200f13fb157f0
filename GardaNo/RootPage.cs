/*
 * Hosts the app's main master-detail view, with MenuPage as the flyout and Perfil inside a
 * green-barred NavigationPage as the detail. Items selected in the menu's list are turned into
 * pages from their TargetType and pushed on the root navigation, except the Cerrar type, which
 * logs out by replacing the root with Login.
 */
using System;

using Xamarin.Forms;

namespace GardaNo
{
    public class RootPage : MasterDetailPage
    {
        MenuPage menuPage;
        public RootPage()
        {
            // Hides this page's own bar inside the outer NavigationPage, so only the Detail's bar
            // shows.
            NavigationPage.SetHasNavigationBar(this, false);

            menuPage = new MenuPage();
            // Clearing SelectedItem at the end of NavigateTo raises this event again with null,
            // which the null check there ignores.
            menuPage.Menu.ItemSelected += (sender, e) => NavigateTo(e.SelectedItem as MenuItem);

            Master = menuPage;


            ((NavigationPage)Application.Current.MainPage).BarBackgroundColor = Color.FromHex("#93aa63");
            ((NavigationPage)Application.Current.MainPage).BarTextColor = Color.White;
            try
            {
                Detail = new NavigationPage(new Perfil())
                { BarBackgroundColor = Color.FromHex("#93aa63"), BarTextColor = Color.FromHex("#FFFFFF") };
            }
            catch (Exception e)
            {
                DisplayAlert("Ayuda", e.Message, "OK");
            }
        }

        async void NavigateTo(MenuItem menu)
        {
            if (menu == null)
                return;

            // TargetType needs a parameterless constructor and must derive from Page, or this line
            // throws outside the try.
            Page displayPage = (Page)Activator.CreateInstance(menu.TargetType);
            // Page does not override ToString, so this compares the full type name; a Cerrar page
            // object is created and then discarded here.
            if (displayPage.ToString() != "GardaNo.Cerrar")
            {
                try
                {                                        
                    await Application.Current.MainPage.Navigation.PushAsync(displayPage);

                    ((NavigationPage)Application.Current.MainPage).BarBackgroundColor = Color.FromHex("#93aa63");
                    ((NavigationPage)Application.Current.MainPage).BarTextColor = Color.White;
                }
                catch (Exception e)
                {
                    await Application.Current.MainPage.DisplayAlert("Error", "Error " + e.Message, "Ok");
                }
            }
            else
            {
                Application.Current.MainPage = new NavigationPage(new Login());
                // Resets the stored id to "0" after the login page is in place.
                Settings.IdSettings = "0";
            }                                          
            // Clearing the selection lets the same item fire ItemSelected again the next time it
            // is picked.
            menuPage.Menu.SelectedItem = null;
            IsPresented = false;
        }
    }
}
