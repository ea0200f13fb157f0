/*
 * Shows the abdomen exercise list. Tapping a row stores the row's title under the "ejer"
 * application property and pushes a new instance of that row's target page.
 */
using System;
using Xamarin.Forms;

namespace GardaNo
{
    public class Abdomen : ContentPage
    {
        public ListView Menu { get; set; }

        public Abdomen()
        {
            Title = "ABDOMEN";
            Menu = new AbdomenListView();
            Menu.ItemSelected += (sender, e) => NavigateTo(e.SelectedItem as MenuItem);
            var stackLayout = new StackLayout { Spacing = 0, VerticalOptions = LayoutOptions.FillAndExpand };
            stackLayout.Children.Add(Menu);
            Content = stackLayout;
        }

        async void NavigateTo(MenuItem menu)
        {
            // Clearing the selection raises ItemSelected again with null, which the check below
            // ignores. It also lets the same row be tapped again.
            Menu.SelectedItem = null;
            if (menu == null)
                return;
            Application.Current.Properties["ejer"] = menu.Titulo;
            Page displayPage = (Page)Activator.CreateInstance(menu.TargetType);
            await Navigation.PushAsync(displayPage);
        }
    }
}
