/*
 * Builds the twelve back-exercise rows, and the list shows them in the order they are added. Every
 * row uses the m10.png icon and the Detalles target, so rows differ only by Titulo, which is the
 * value stored under "ejer" when the row is tapped.
 */
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GardaNo
{
    public class EspaldaListData : List<MenuItem>
    {
        public EspaldaListData()
        {
            // The escaped \" marks become literal quotes in the label and in the stored "ejer"
            // value. ImageSource.FromFile looks up the name among each platform's bundled
            // resources.
            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Barra \"Buenos dias\"",
                TargetType = typeof(Detalles)
            });

            // Titulo is both the label on the row and the value handed on when the row is tapped,
            // so editing the text changes what is stored under "ejer".
            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Desplazamiento lateral (Agarre largo)",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Desplazamientos descendente para tríceps con barra V",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Encogimiento de hombros con mancuernas",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Hiperextensión",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Isométricos laterales bajos",
                TargetType = typeof(Detalles)
            });

            // Each Add creates its own MenuItem and ImageSource, even though the file name is the
            // same.
            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Peso muerto",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Remo en polea baja",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Remo inclinado con barra",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Remo inclinado con mancuerna (un brazo)",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Tracciones con agarre corto",
                TargetType = typeof(Detalles)
            });

            // Two rows with equal titles could not be told apart once tapped, because only Titulo
            // is stored. A new Add after this one appears last in the list.
            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Tracciones con agarre largo",
                TargetType = typeof(Detalles)
            });

        }
    }
}
