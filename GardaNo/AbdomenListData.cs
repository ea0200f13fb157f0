/*
 * Builds the fixed list of fourteen abdomen exercises, shown in the order they are added. Every
 * entry uses the same icon file and the same target page, Detalles. The title is therefore the
 * only field that differs between rows, and it is what the page opener passes on through the
 * "ejer" property.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace GardaNo
{
    public class AbdomenListData : List<MenuItem>
    {
        /// <summary>
        /// Entries are added in the constructor, so each new instance is a fresh, fully filled list
        /// and nothing is loaded at run time.
        /// </summary>
        public AbdomenListData()
        {

            // Each title is the exact string stored under "ejer" when its row is chosen. Editing a
            // title changes what the opened page receives.
            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Elevación vertical de piernas/rodillas",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Plancha",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Sentadillas con descenso",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Elevaciones",
                TargetType = typeof(Detalles)
            });

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Elevaciones de tronco en suelo",
                TargetType = typeof(Detalles)
            });  
            
            // Every row creates its icon from the same file name. ImageSource.FromFile resolves
            // that name from the platform's bundled app resources.
            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Encogimiento de pies en un banco",
                TargetType = typeof(Detalles)
            });  
            
            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Elevaciones del tronco, inclinado",
                TargetType = typeof(Detalles)
            });  
            
            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Encogimientos con polea",
                TargetType = typeof(Detalles)
            });   
            
            // A new row that uses the same target type needs no new page class. Only a different
            // TargetType opens a different page.
            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Elevación de piernas",
                TargetType = typeof(Detalles)
            }); 

            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Elevación de rodillas en paralelas",
                TargetType = typeof(Detalles)
            }); 
            
            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Elevación de piernas, suspendido",
                TargetType = typeof(Detalles)
            });    
            
            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Rotación de tronco con bastón",
                TargetType = typeof(Detalles)
            });   
            
            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Flexión lateral con mancuerna",
                TargetType = typeof(Detalles)
            });  
             
            // Last of the fourteen rows. Entries appended after it appear at the bottom of the
            // list.
            Add(new MenuItem
            {
                Icon = ImageSource.FromFile("m10.png"),
                Titulo = "Flexión lateral del tronco con banco",
                TargetType = typeof(Detalles)
            });    
        }
    }
}
