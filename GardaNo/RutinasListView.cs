/*
 * Fills a ListView with eight routine entries, one per muscle group plus cardio, each tying a
 * title and icon to the page type that selecting it should open. Rows are drawn with MenuCell,
 * whose text and image bind by name to each MenuItem's Titulo and Icon. The list has no selection
 * handler of its own, so opening the target page is left to code that subscribes to its
 * ItemSelected.
 */
using System.Collections.Generic;

using Xamarin.Forms;

namespace GardaNo
{
    /// <summary>
    /// List of the muscle-group routine pages, shown with MenuCell like the other lists.
    /// </summary>
    public class RutinasListView : ListView
    {
        public RutinasListView()
        {
            List<MenuItem> Lista = new List<MenuItem>
            {
                new MenuItem { Icon = ImageSource.FromFile("m10.png"), Titulo = "Pecho", TargetType = typeof(Pecho) },
                new MenuItem { Icon = ImageSource.FromFile("m10.png"), Titulo = "Espalda", TargetType = typeof(Espalda) },
                new MenuItem { Icon = ImageSource.FromFile("m10.png"), Titulo = "Hombros", TargetType = typeof(Hombros) },
                new MenuItem { Icon = ImageSource.FromFile("m10.png"), Titulo = "Biceps", TargetType = typeof(Biceps) },
                new MenuItem { Icon = ImageSource.FromFile("m10.png"), Titulo = "Triceps", TargetType = typeof(Triceps) },
                new MenuItem { Icon = ImageSource.FromFile("m10.png"), Titulo = "Abdomen", TargetType = typeof(Abdomen) },
                new MenuItem { Icon = ImageSource.FromFile("m10.png"), Titulo = "Parte inferior del cuerpo", TargetType = typeof(Parte) },
                new MenuItem { Icon = ImageSource.FromFile("m10.png"), Titulo = "Cardio", TargetType = typeof(Cardio) }
            };

            ItemsSource = Lista;
            // FillAndExpand lets the list take the spare height of its layout.
            VerticalOptions = LayoutOptions.FillAndExpand;

            var celda = new DataTemplate(typeof(MenuCell));
            celda.SetBinding(TextCell.TextProperty, "Titulo");
            celda.SetBinding(ImageCell.ImageSourceProperty, "Icon");

            ItemTemplate = celda;
        }
    }
}
