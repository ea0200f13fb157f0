/*
 * Builds the seven triceps-exercise rows, and the list shows them in the order they are added.
 * Every row uses the m10.png icon and the Detalles target, so rows differ only by Titulo, the
 * value stored under "ejer".
 */
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GardaNo
{
    public class TricepsListData : List<MenuItem>
    {
        public TricepsListData()
        {
            // Titulo is both the label on the row and the value handed on when the row is tapped,
            // so editing the text changes what is stored under "ejer".
            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Barra paralela",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Desplazamientos descendente para tríceps con polea",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Flexiones de tríceps inversa",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Patada para tríceps con mancuernas",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Press en banco con mancuernas de agarre cerrado",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Press francés de pie con barra",
                TargetType = typeof(Detalles)
            });

            // The parentheses and accents in this title are shown and stored exactly as written. A
            // new Add after this row appears last in the list.
            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Skull crusher (tritura cráneos)",
                TargetType = typeof(Detalles)
            });

        }
    }
}
