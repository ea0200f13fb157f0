/*
 * Builds the eight shoulder-exercise rows, and the list shows them in the order they are added.
 * Every row uses the m10.png icon and the Detalles target, so rows differ only by Titulo, the
 * value stored under "ejer".
 */
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GardaNo
{
    public class HombrosListData : List<MenuItem>
    {
        public HombrosListData()
        {

            // ImageSource.FromFile resolves the file name against each platform's bundled
            // resources when the cell needs the image.
            Add(new MenuItem
            {
               Icon = ImageSource.FromFile("m10.png"),
               Titulo = "Elevación frontal con mancuernas",
               TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
               Icon = ImageSource.FromFile("m10.png"),
               Titulo = "Elevación inclinada con mancuernas",
               TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Elevación lateral inclinado con mancuernas",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Flexiones con elevación lateral",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Plancha frontal con elevación",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Press de hombros con mancuernas",
                TargetType = typeof(Detalles)
            });

            // Accented letters in Titulo are kept exactly as written, both in the label and in the
            // stored value.
            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Press de hombros en máquina Smith por detrás del cuello",
                TargetType = typeof(Detalles)
            });


            // A new Add after this one appears last in the list. Duplicate titles could not be
            // told apart once tapped.
            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Remo vertical con barra",
                TargetType = typeof(Detalles)
            });
        }
    }
}
