/*
 * Sets up a transparent, separator-free list over BicepsListData using MenuCell rows. Titulo is
 * bound to the cell text and Icon to the cell image.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace GardaNo
{
    public class BicepsListView : ListView
    {
        public BicepsListView()
        {
            List<MenuItem> data = new BicepsListData();

            ItemsSource = data;
            VerticalOptions = LayoutOptions.FillAndExpand;
            BackgroundColor = Color.Transparent;
            SeparatorColor = Color.Transparent;
            var cell = new DataTemplate(typeof(MenuCell));
            cell.SetBinding(TextCell.TextProperty, "Titulo");
            cell.SetBinding(ImageCell.ImageSourceProperty, "Icon");
            ItemTemplate = cell;
        }
    }
}
