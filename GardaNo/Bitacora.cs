/*
 * Builds a page whose list holds seven chart entries, each tying a title and icon to the page type
 * it opens. Selecting a row hands its MenuItem to NavigateTo, which clears the selection, creates
 * that page through its parameterless constructor and pushes it on this page's navigation stack.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;

namespace GardaNo
{
    /// <summary>
    /// Log page: lists the measurement charts and opens the one selected.
    /// </summary>
    public class Bitacora : ContentPage
    {
        public ListView Menu { get; set; }

        public Bitacora()
        {
            Title = "Bitácora";
            var celda = new DataTemplate(typeof(MenuCell));
            // Rows bind to Titulo and Icon by name, so renaming either property leaves the rows
            // blank instead of failing to compile.
            celda.SetBinding(TextCell.TextProperty, "Titulo");
            celda.SetBinding(ImageCell.ImageSourceProperty, "Icon");
            Menu = new ListView
            {
                ItemTemplate = celda,
                ItemsSource = new List<MenuItem>
                {
                    new MenuItem { Icon = ImageSource.FromFile("m10.png"), Titulo = "IMC", TargetType = typeof(imc) },
                    new MenuItem { Icon = ImageSource.FromFile("m10.png"), Titulo = "Peso", TargetType = typeof(peso) },
                    new MenuItem { Icon = ImageSource.FromFile("m10.png"), Titulo = "Grasa corporal", TargetType = typeof(grasa) },
                    new MenuItem { Icon = ImageSource.FromFile("m10.png"), Titulo = "Masa muscular", TargetType = typeof(masa) },
                    new MenuItem { Icon = ImageSource.FromFile("m10.png"), Titulo = "Masa ósea", TargetType = typeof(osea) },
                    new MenuItem { Icon = ImageSource.FromFile("m10.png"), Titulo = "Edad metabólica", TargetType = typeof(edad) },
                    new MenuItem { Icon = ImageSource.FromFile("m10.png"), Titulo = "Grasa visceral", TargetType = typeof(vicer) }
                }
            };
            Menu.ItemSelected += (sender, e) => NavigateTo(e.SelectedItem as MenuItem);
            Content = new StackLayout { Padding = new Thickness(20, 40), BackgroundColor = Color.FromHex("FCFCFC"), Children = { Menu } };
        }

        async void NavigateTo(MenuItem menu)
        {
            // Clearing the selection raises ItemSelected again with null, which the check below
            // ignores. It also lets the same row be picked again.
            Menu.SelectedItem = null;
            if (menu == null)
                return;
            // TargetType must be a Page type with a public parameterless constructor, or this line
            // throws.
            Page displayPage = (Page)Activator.CreateInstance(menu.TargetType);
            await Navigation.PushAsync(displayPage);
        }
    }
}
