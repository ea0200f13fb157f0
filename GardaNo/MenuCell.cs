using Xamarin.Forms;

namespace GardaNo
{
    /// <summary>
    /// Row of the menu lists: the entry's icon beside its title.
    /// </summary>
    public class MenuCell : ImageCell
    {
    }
}
