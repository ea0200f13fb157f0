/*
 * Builds the seven lower-body exercise rows, and the list shows them in the order they are added.
 * Every row uses the m10.png icon and the Detalles target, so rows differ only by Titulo, the
 * value stored under "ejer".
 */
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GardaNo
{
    public class ParteListData : List<MenuItem>
    {
        public ParteListData()
        {

            // Titulo is both the label on the row and the value handed on when the row is tapped,
            // so editing the text changes what is stored under "ejer".
            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Elevaciones de pantorrilla sentado",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Estocadas paso a paso con mancuernas",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Extensión de piernas",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Flexión de pierna invertido",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Press de piernas sentado",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Sentadillas con barra",
                TargetType = typeof(Detalles)
            });

            // This is the last row. A new Add after it appears at the bottom, and an equal title
            // would be indistinguishable once tapped.
            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Sentadillas con máquina para remo",
                TargetType = typeof(Detalles)
            });


        }
    }
}
