/*
 * Lists routines on a padded light background and pushes the chosen row's target page. Unlike the
 * exercise lists, it stores nothing under "ejer" before navigating.
 */
using System;
using Xamarin.Forms;

namespace GardaNo
{
    public class Rutinas : ContentPage
    {
        public ListView Menu { get; set; }

        public Rutinas()
        {
            try
            {
                Title = "RUTINAS";
                Menu = new RutinasListView();
                Menu.ItemSelected += (sender, e) => NavigateTo(e.SelectedItem as MenuItem);
                // Thickness(20, 40) gives 20 units of left and right padding and 40 of top and
                // bottom padding.
                var layout1 = new StackLayout { Spacing = 10, Padding = new Thickness(20, 40), VerticalOptions = LayoutOptions.FillAndExpand, BackgroundColor = Color.FromHex("FCFCFC") };

                layout1.Children.Add(Menu);
                Content = layout1;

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
                // Any exception here is caught and ignored, including a type that cannot be
                // created or cast to Page, so the tap does nothing.
                Page displayPage = (Page)Activator.CreateInstance(menu.TargetType);
                await Navigation.PushAsync(displayPage);
            }
            catch (Exception)
            {
            }
            
        }
    }
}
