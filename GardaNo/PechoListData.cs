/*
 * Builds the nine chest-exercise rows, and the list shows them in the order they are added. Every
 * row uses the m10.png icon and the Detalles target, so rows differ only by Titulo, the value
 * stored under "ejer".
 */
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GardaNo
{
    public class PechoListData : List<MenuItem>
    {
        public PechoListData()
        {

            // ImageSource.FromFile resolves the file name against each platform's bundled
            // resources. Each Add makes its own source object.
            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Aperturas con mancuernas",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Aperturas de pecho con polea",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Extensión horizontal con mancuernas",
                TargetType = typeof(Detalles)
            });

            // The parenthesised part is part of Titulo, so it is shown and stored under "ejer" as
            // written.
            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Peck Deck (Crucifijos)",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Press de banco inclinado con máquina Smith",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Press de banco plano con barra",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Press de martillo",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Press de pecho con mancuernas",
                TargetType = typeof(Detalles)
            });

            // This is the last row. A new Add after it appears at the bottom, and duplicate titles
            // could not be told apart once tapped.
            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Press de pecho inclinado con barra",
                TargetType = typeof(Detalles)
            });
        }
    }
}
