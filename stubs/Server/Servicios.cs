// Stand-in for the app's PHP scripts: each is answered by its file name, whatever the host or
// path, from the data file kept in memory. What the app writes is kept while the program runs.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Xml.Linq;

namespace GardaNo.Server
{
    public class Servicios
    {
        static readonly string[] Medidas = { "imc", "peso", "grasa", "masa", "osea", "edad", "vicer" };
        static readonly string[] CamposDieta = { "descripcion", "notas", "desayuno", "desayunob", "desayunoc", "desayunod", "colacion1", "comida", "comidab", "comidac", "comidad", "colacion2", "cena", "cenab", "cenac", "cenad" };

        readonly string uploads;

        public Servicios(XDocument datos, string uploads)
        {
            Datos = datos;
            this.uploads = uploads;
        }

        public XDocument Datos { get; }

        static string Hoy => DateTime.Now.ToString("yyyy-MM-dd");

        public (int, byte[]) Atender(Uri uri, string tipo, byte[] cuerpo)
        {
            string archivo = uri.AbsolutePath.Substring(uri.AbsolutePath.LastIndexOf('/') + 1);
            // A key sent in both the query and the form reads as both values joined by a comma,
            // where PHP's $_REQUEST keeps only the form's value.
            var q = HttpUtility.ParseQueryString(uri.Query);
            // A form sent in the body is read as the query is, as PHP's $_REQUEST does.
            if (tipo != null && tipo.StartsWith("application/x-www-form-urlencoded"))
                q.Add(HttpUtility.ParseQueryString(Encoding.UTF8.GetString(cuerpo)));
            lock (Datos)
            {
                if (!archivo.EndsWith(".php"))
                {
                    var (codigo, bytes) = Archivo(archivo);
                    Console.WriteLine($"{archivo} -> {codigo}, {bytes.Length} bytes");
                    return (codigo, bytes);
                }
                string texto = Script(archivo.Substring(0, archivo.Length - 4), q, uri, tipo, cuerpo);
                if (texto == null)
                    return (404, Encoding.UTF8.GetBytes("Not found"));
                Console.WriteLine($"{uri.AbsoluteUri} -> {(texto.Length > 60 ? texto.Substring(0, 60) + "..." : texto)}");
                return (200, Encoding.UTF8.GetBytes(texto));
            }
        }

        string Script(string nombre, NameValueCollection q, Uri uri, string tipo, byte[] cuerpo)
        {
            var raiz = Datos.Root;
            XElement usuario;
            switch (nombre)
            {
                case "login":
                    return Valores(Buscar("usuario", "usu", q["usu"]).Where(u => (string)u.Attribute("pass") == q["pass"]).Take(1),
                        false, "id", "nombre", "edad", "estatura", "peso", "IMC", "perfil", "dieta", "rutina", "st");
                case "contra":
                    usuario = Buscar("usuario", "mail", q["mail"]).FirstOrDefault();
                    if (usuario == null) return "0";
                    Console.WriteLine($"Mail to {q["mail"]}: Hola {(string)usuario.Attribute("nombre")}, tu contraseña es {(string)usuario.Attribute("pass")}");
                    return "1";
                case "usuario":
                    return Valores(Buscar("usuario", "id", q["usu"]), false, "nombre", "edad", "st");
                case "check1":
                    return string.Concat(Checks(q["idusu"]).Select(c => (string)c.Attribute("tipo")).Distinct());
                case "check":
                    var check = Checks(q["idusu"]).FirstOrDefault(c => (string)c.Attribute("tipo") == q["tipo"]);
                    if (check != null) check.Remove();
                    else raiz.Add(new XElement("check", new XAttribute("usuario", q["idusu"]), new XAttribute("tipo", q["tipo"]), new XAttribute("fecha", Hoy)));
                    return "1";
                case "recordatorios":
                    return Valores(Buscar("recordatorio", "usuario", q["llave"]), false, "tipo", "ruta");
                case "subirfoto":
                    var (nombreArchivo, contenido) = Multipart(tipo, cuerpo, "fileUpload");
                    if (nombreArchivo == null) return "0";
                    File.WriteAllBytes(Path.Combine(uploads, Path.GetFileName(nombreArchivo)), contenido);
                    return "1";
                case "eperfil":
                    usuario = Buscar("usuario", "id", q["id"]).FirstOrDefault();
                    if (usuario == null) return "0";
                    usuario.SetAttributeValue("perfil", q["val5"]);
                    return "1";
                case "dieta":
                    return Valores(Buscar("usuario", "id", q["id"]), false, "dieta");
                case "dietas":
                    return Valores(Buscar("dieta", "id", q["llave"]), true, CamposDieta);
                case "dias":
                    return Valores(Buscar("dia", "usuario", q["llave"]), true, "id", "dia", "titulo");
                case "dia":
                    return Valores(Buscar("dia", "id", q["llave"]), true, "id", "dia", "titulo");
                case "Ejercicios":
                    return Valores(Buscar("ejercicio", "dia", q["dia"]), true, "id", "categoria", "ejercicio", "notas", "sets", "reps", "fuerza", "idvideo", "titulo");
                case "vimeo":
                    var video = Buscar("video", "id", q["vimeo"]).FirstOrDefault();
                    if (video == null) return "0";
                    return $"http://{uri.Authority}/WS/videos/{(string)video.Attribute("archivo")}|{(string)video.Attribute("ancho")}|{(string)video.Attribute("alto")}";
                case "guardarsobrecarga":
                    int id = raiz.Elements("sobrecarga").Select(s => (int)s.Attribute("id")).DefaultIfEmpty(0).Max() + 1;
                    raiz.Add(new XElement("sobrecarga", new XAttribute("id", id), new XAttribute("usuario", q["llave"] ?? ""),
                        new XAttribute("fecha", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
                        new[] { "semana", "repeticiones", "series", "peso", "ejercicio", "medida" }.Select(c => new XAttribute(c, q[c] ?? ""))));
                    return "1";
                case "cargarsobrecargas":
                    return Valores(Buscar("sobrecarga", "usuario", q["llave"]).Where(s => (string)s.Attribute("ejercicio") == q["ejercicio"]),
                        true, "id", "usuario", "fecha", "semana", "repeticiones", "series", "peso");
            }
            if (Medidas.Contains(nombre))
                return Valores(Buscar("medida", "usuario", q["llave"]).Where(m => m.Attribute(nombre) != null).OrderBy(m => (string)m.Attribute("fecha")),
                    false, "fecha", nombre);
            return null;
        }

        IEnumerable<XElement> Buscar(string elemento, string atributo, string valor)
        {
            return Datos.Root.Elements(elemento).Where(e => valor != null && (string)e.Attribute(atributo) == valor);
        }

        IEnumerable<XElement> Checks(string usuario)
        {
            return Buscar("check", "usuario", usuario).Where(c => (string)c.Attribute("fecha") == Hoy);
        }

        // The answer the app's parsers read: one <valor> a row, or 0 when there is nothing.
        // Fields that the app passes through WebUtility.UrlDecode are sent URL-encoded; the
        // exercise name of Ejercicios.php is the one it reads as it comes.
        static string Valores(IEnumerable<XElement> filas, bool codificar, params string[] campos)
        {
            var valores = filas.Select(f => new XElement("valor", campos.Select(c =>
            {
                string v = (string)f.Attribute(c) ?? "";
                return new XElement(c, codificar && c != "ejercicio" ? WebUtility.UrlEncode(v) : v);
            }))).ToList();
            if (valores.Count == 0) return "0";
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + new XElement("datos", valores).ToString(SaveOptions.DisableFormatting);
        }

        (int, byte[]) Archivo(string nombre)
        {
            string ruta = Path.Combine(uploads, Path.GetFileName(nombre));
            if (File.Exists(ruta))
                return (200, File.ReadAllBytes(ruta));
            var video = Datos.Root.Elements("video").FirstOrDefault(v => (string)v.Attribute("archivo") == nombre);
            if (video != null)
                return (200, Convert.FromBase64String(video.Value));
            return (404, Encoding.UTF8.GetBytes("Not found"));
        }

        // The named part of a multipart/form-data body: its file name and its bytes.
        static (string, byte[]) Multipart(string tipo, byte[] cuerpo, string parte)
        {
            string limite = tipo?.Split(';').Select(p => p.Trim()).FirstOrDefault(p => p.StartsWith("boundary="))?.Substring(9).Trim('"');
            if (limite == null) return (null, null);
            var latin = Encoding.Latin1;
            string texto = latin.GetString(cuerpo);
            foreach (var seccion in texto.Split("--" + limite))
            {
                int fin = seccion.IndexOf("\r\n\r\n");
                if (fin < 0) continue;
                string cabecera = seccion.Substring(0, fin);
                var disposicion = cabecera.Split("\r\n").FirstOrDefault(l => l.StartsWith("Content-Disposition", StringComparison.OrdinalIgnoreCase));
                if (disposicion == null || !disposicion.Contains("name=" + parte) && !disposicion.Contains("name=\"" + parte + "\"")) continue;
                int i = disposicion.IndexOf("filename=");
                if (i < 0) continue;
                string archivo = disposicion.Substring(i + 9).Split(';')[0].Trim().Trim('"');
                string datos = seccion.Substring(fin + 4);
                if (datos.EndsWith("\r\n")) datos = datos.Substring(0, datos.Length - 2);
                return (archivo, latin.GetBytes(datos));
            }
            return (null, null);
        }
    }
}
