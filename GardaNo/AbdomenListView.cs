/*
 * Sets up a transparent, separator-free list over AbdomenListData whose rows use the MenuCell
 * template. Each item's Titulo is bound to the cell text and its Icon to the cell image.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace GardaNo
{
    public class AbdomenListView : ListView
    {
        public AbdomenListView()
        {
            List<MenuItem> data = new AbdomenListData();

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
