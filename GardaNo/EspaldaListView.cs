/*
 * Shows the back-exercise rows on a transparent list, with each cell bound to one MenuItem.
 */
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GardaNo
{
    public class EspaldaListView : ListView
    {
        public EspaldaListView()
        {

            List<MenuItem> Lista = new EspaldaListData();

            // List<T> raises no change notifications, so the list shows exactly the entries
            // present when it is assigned.
            ItemsSource = Lista;
            VerticalOptions = LayoutOptions.FillAndExpand;

            BackgroundColor = Color.Transparent;
            SeparatorColor = Color.Transparent;

            var celda = new DataTemplate(typeof(MenuCell));

            // The bindings name properties by string, so renaming Titulo or Icon would break them
            // without any compile error.
            celda.SetBinding(TextCell.TextProperty, "Titulo");
            celda.SetBinding(ImageCell.ImageSourceProperty, "Icon");

            ItemTemplate = celda;
        }
    }
}
