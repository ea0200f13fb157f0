/*
 * Shows the shoulder exercises as a full-height list. Tapping a row saves that row's title under
 * "ejer" and opens a new page of the row's TargetType.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ImageCircle.Forms.Plugin.Abstractions;

namespace GardaNo
{
    public class Hombros : ContentPage
    {
        public ListView Menu { get; set; }

        public Hombros()
        {
            Title = "HOMBROS";
            Menu = new HombrosListView();
            Menu.ItemSelected += (sender, e) => NavigateTo(e.SelectedItem as MenuItem);
            var stack = new StackLayout { Spacing = 0, VerticalOptions = LayoutOptions.FillAndExpand };
            stack.Children.Add(Menu);
            Content = stack;
        }
       
        async void NavigateTo(MenuItem menu)
        {
            // Clearing the selection raises ItemSelected again with null, which the check below
            // ignores. It also lets the same row be tapped again.
            Menu.SelectedItem = null;
            if (menu == null)
                return;
            Application.Current.Properties["ejer"] = menu.Titulo;
            // This throws unless TargetType is a Page subclass with a public parameterless
            // constructor.
            Page displayPage = (Page)Activator.CreateInstance(menu.TargetType);
            await Navigation.PushAsync(displayPage);
        }
    }
}
