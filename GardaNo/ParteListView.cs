/*
 * Shows the lower-body rows on a transparent list, with each cell bound to one MenuItem.
 */
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GardaNo
{
    public class ParteListView : ListView
    {
        public ParteListView()
        {

            List<MenuItem> Lista = new ParteListData();

            // List<T> raises no change notifications, so the list shows exactly the entries
            // present when it is assigned.
            ItemsSource = Lista;
            VerticalOptions = LayoutOptions.FillAndExpand;

            BackgroundColor = Color.Transparent;
            SeparatorColor = Color.Transparent;

            var celda = new DataTemplate(typeof(MenuCell));

            celda.SetBinding(TextCell.TextProperty, "Titulo");
            celda.SetBinding(ImageCell.ImageSourceProperty, "Icon");

            ItemTemplate = celda;
        }
    }
}
