/*
 * Shows the triceps rows on a transparent list, with each cell bound to one MenuItem.
 */
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GardaNo
{
    public class TricepsListView : ListView
    {
        public TricepsListView()
        {

            List<MenuItem> Lista = new TricepsListData();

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
