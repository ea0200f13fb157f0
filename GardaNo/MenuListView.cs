using Xamarin.Forms;

namespace GardaNo
{
    /// <summary>
    /// The menu page's list; RootPage listens to its selection.
    /// </summary>
    public class MenuListView : ListView
    {
    }
}
