/*
 * Holds a single cardio entry, Trote, which opens Detalles with the shared icon.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace GardaNo
{
    public class CardioListData : List<MenuItem>
    {
        public CardioListData()
        {

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Trote",
                TargetType = typeof(Detalles)
            });
        }
    }
}
