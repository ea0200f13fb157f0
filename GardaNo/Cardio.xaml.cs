/*
 * Shows the cardio list. A tapped row's title is stored under "ejer", then a new instance of its
 * target page is pushed.
 */
using System;
using Xamarin.Forms;

namespace GardaNo
{
    public class Cardio : ContentPage
    {
        public ListView Menu { get; set; }

        public Cardio()
        {
            Title = "CARDIO";
            Menu = new CardioListView();
            Menu.ItemSelected += (sender, e) => NavigateTo(e.SelectedItem as MenuItem);
            var stackLayout = new StackLayout { Spacing = 0, VerticalOptions = LayoutOptions.FillAndExpand };
            stackLayout.Children.Add(Menu);
            Content = stackLayout;
        }

        async void NavigateTo(MenuItem menu)
        {
            // Resetting the selection fires ItemSelected with null, so the null check prevents a
            // second navigation.
            Menu.SelectedItem = null;
            if (menu == null)
                return;
            Application.Current.Properties["ejer"] = menu.Titulo;
            Page displayPage = (Page)Activator.CreateInstance(menu.TargetType);
            await Navigation.PushAsync(displayPage);
        }
    }
}
