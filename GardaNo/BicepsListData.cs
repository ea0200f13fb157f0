/*
 * Builds the fixed list of eight biceps exercises in display order. Every entry has the same icon
 * and the Detalles target page, so only the title tells rows apart.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace GardaNo
{
    public class BicepsListData : List<MenuItem>
    {
        /// <summary>
        /// The list is filled in the constructor, so every instance is a new list of the same eight
        /// entries.
        /// </summary>
        public BicepsListData()
        {

            // This title text is what gets stored under "ejer" when the row is picked.
            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Flexión alternada con mancuernas",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Flexión con barra de agarre cerrado",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Flexión con barra de agarre largo",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Flexión de biceps cruzada con polea",
                TargetType = typeof(Detalles)
            });  
            
            // To send a row to another page, change its TargetType to a Page type with a public
            // parameterless constructor, because the page is created with
            // Activator.CreateInstance.
            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Flexión de concentración con mancuernas",
                TargetType = typeof(Detalles)
            });  
            
            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Flexión de martillo con mancuerna",
                TargetType = typeof(Detalles)
            });  
            
            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Flexiones en predicador",
                TargetType = typeof(Detalles)
            });   
            
            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Flexiones para bíceps con polea alta",
                TargetType = typeof(Detalles)
            });    
        }
    }
}
