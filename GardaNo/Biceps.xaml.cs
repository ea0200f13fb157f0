/*
 * Biceps version of the list-and-navigate page. Setup and navigation run inside try blocks whose
 * catch discards every exception.
 */
using System;
using Xamarin.Forms;

namespace GardaNo
{
    public class Biceps : ContentPage
    {
        public ListView Menu { get; set; }

        public Biceps()
        {
            // If building the list throws, the exception is swallowed and the page shows whatever
            // Content was set by then, possibly none.
            try
            {

                Title = "BICEPS";
                Menu = new BicepsListView();
                Menu.ItemSelected += (sender, e) => NavigateTo(e.SelectedItem as MenuItem);
                var stackLayout = new StackLayout { Spacing = 0, VerticalOptions = LayoutOptions.FillAndExpand };
                stackLayout.Children.Add(Menu);
                Content = stackLayout;
            }
            catch (Exception)
            {
            }
            
        }

        async void NavigateTo(MenuItem menu)
        {
            try
            {
                Menu.SelectedItem = null;
                if (menu == null)
                    return;


                // The title is stored before the page is created, so it is already set when the
                // new page's constructor runs.
                Application.Current.Properties["ejer"] = menu.Titulo;
                Page displayPage = (Page)Activator.CreateInstance(menu.TargetType);
                await Navigation.PushAsync(displayPage);
            }
            catch (Exception)
            {
            }
            
        }
    }
}
