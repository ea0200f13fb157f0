/*
 * Runs one app session for a test. It creates a temp folder and sends Console output into a
 * synchronized buffer, so tests can read what the app and server print. It builds a Servidor from
 * the XML in Datos and starts it on a port the system picks. It then launches MainActivity on a
 * Phone that points at that server. Tests drive the screen with Enviar or Entrar and read the last
 * screen from Pantalla and the log from Consola. Because Console.SetOut is process-wide, the
 * assembly attribute turns off parallel tests so sessions don't mix their output.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using GardaNo.Device;
using GardaNo.Droid;
using GardaNo.Server;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GardaNo.Tests
{
    // One run of the app as a user has it: the services stand-in in-process on a free port with
    // the tests' data, and the app started through MainActivity on the device stand-in.
    public sealed class Sesion : IDisposable
    {
        /// <summary>
        /// A new uniquely named folder per session holds ca.pem, the device's data folder and any
        /// files made by Archivo, so sessions never share state.
        /// </summary>
        readonly string carpeta = Directory.CreateTempSubdirectory("gardano-test-").FullName;
        readonly StringWriter consola = new StringWriter();
        /// <summary>
        /// Keeps the Console writer that was active before the session so Dispose can put it back.
        /// </summary>
        readonly TextWriter salida = Console.Out;
        readonly bool conServicios;
        /// <summary>
        /// Replaced on each Iniciar, so it always holds the app run that is current.
        /// </summary>
        Phone phone;

        public Servidor Servidor { get; }
        /// <summary>
        /// The text of the last screen, set by Launch or by each Send.
        /// </summary>
        public string Pantalla { get; private set; }

        public Sesion(bool conServicios = true)
        {
            this.conServicios = conServicios;
            // Redirected before the server is created so that anything the server prints from the
            // start lands in Consola; Synchronized keeps writes from several threads whole within
            // the buffer.
            Console.SetOut(TextWriter.Synchronized(consola));
            Servidor = new Servidor(Datos());
            // Port 0 asks the system for a free port, which Iniciar then reads back through
            // Servidor.Port; this is why the server has to start before the first Iniciar.
            Servidor.Start(0, Path.Combine(carpeta, "ca.pem"));
            Iniciar();
        }

        public string Consola => consola.ToString();

        // What the app keeps in the device's settings.
        public string Ajustes => File.ReadAllText(Path.Combine(carpeta, "data", "settings.xml"));

        public void Iniciar()
        {
            // A relaunch disposes the running phone first; the data folder is kept, so
            // settings.xml and anything else it holds carry over to the next run.
            phone?.Dispose();
            // Without services the phone is given port 1 instead of the server's port, so none of
            // its requests reach the server.
            phone = new Phone(conServicios ? "127.0.0.1:" + Servidor.Port : "127.0.0.1:1", Path.Combine(carpeta, "ca.pem"), Path.Combine(carpeta, "data"));
            Pantalla = phone.Launch(new MainActivity());
        }

        /// <summary>
        /// Each command's resulting screen replaces Pantalla and the last one is returned; with no
        /// commands, the current screen comes back unchanged.
        /// </summary>
        public string Enviar(params string[] comandos)
        {
            foreach (var comando in comandos)
                Pantalla = phone.Send(comando);
            return Pantalla;
        }

        public string Entrar(string usuario, string clave) =>
            Enviar("type Usuario " + usuario, "type Contraseña " + clave, "tap Iniciar sesión");

        /// <summary>
        /// Writes the bytes into the session folder and returns the full path, which tests pass to
        /// a "pick" command.
        /// </summary>
        public string Archivo(string nombre, byte[] contenido)
        {
            string ruta = Path.Combine(carpeta, nombre);
            File.WriteAllBytes(ruta, contenido);
            return ruta;
        }

        public void Dispose()
        {
            phone.Dispose();
            Servidor.Stop();
            Console.SetOut(salida);
        }

        /// <summary>
        /// The local E turns (name, value) pairs into attributes. User 1 links to dieta 7, and dia
        /// 20 and its ejercicio 200 chain back to that user. Both recordatorio and both medida
        /// entries also belong to user 1, and the medidas are listed newest first. The video
        /// element carries 4096 bytes as base64 text.
        /// </summary>
        static XDocument Datos()
        {
            XElement E(string nombre, params (string, object)[] atributos) =>
                new XElement(nombre, atributos.Select(a => new XAttribute(a.Item1, a.Item2)));
            return new XDocument(new XElement("datos",
                E("usuario", ("id", 1), ("usu", "ana"), ("pass", "secreta"), ("mail", "ana@prueba.example"), ("nombre", "Ana Prueba"), ("edad", 30),
                    ("estatura", 1.6), ("peso", 60), ("IMC", 23.4), ("perfil", "1.jpg"), ("dieta", 7), ("rutina", 1), ("st", 1)),
                E("usuario", ("id", 2), ("usu", "beto"), ("pass", "clave2"), ("mail", "beto@prueba.example"), ("nombre", "Beto Prueba"), ("edad", 40),
                    ("estatura", 1.8), ("peso", 80), ("IMC", 24.7), ("perfil", "2.jpg"), ("dieta", 0), ("rutina", 0), ("st", 1)),
                E("usuario", ("id", 3), ("usu", "caro"), ("pass", "clave3"), ("mail", "caro@prueba.example"), ("nombre", "Caro Baja"), ("edad", 25),
                    ("estatura", 1.7), ("peso", 55), ("IMC", 19), ("perfil", "3.jpg"), ("dieta", 0), ("rutina", 0), ("st", 0)),
                E("dieta", ("id", 7), ("descripcion", "Ligera"), ("notas", "Sin azúcar & sin sal"), ("desayuno", "Avena"), ("desayunob", "Huevo"),
                    ("desayunoc", "Yogur"), ("desayunod", "Fruta"), ("colacion1", "Nueces"), ("comida", "Pollo"), ("comidab", "Pescado"), ("comidac", "Res"),
                    ("comidad", "Tofu"), ("colacion2", "Pera"), ("cena", "Sopa"), ("cenab", "Ensalada"), ("cenac", "Tacos"), ("cenad", "Atún")),
                E("dia", ("id", 20), ("usuario", 1), ("dia", "Martes"), ("titulo", "Espalda ancha")),
                E("ejercicio", ("id", 200), ("dia", 20), ("categoria", "Espalda"), ("ejercicio", "Remo"), ("notas", "Codos pegados"), ("sets", 5),
                    ("reps", 15), ("fuerza", ""), ("idvideo", "https://vimeo.example/555"), ("titulo", "")),
                new XElement("video", new XAttribute("id", 555), new XAttribute("archivo", "555.mp4"), new XAttribute("ancho", 640),
                    new XAttribute("alto", 360), Convert.ToBase64String(new byte[4096])),
                E("recordatorio", ("usuario", 1), ("tipo", 0), ("ruta", "Beber agua")),
                E("recordatorio", ("usuario", 1), ("tipo", 1), ("ruta", "http://app-server.example/WS/uploads/aviso.png")),
                E("medida", ("usuario", 1), ("fecha", "2026-02-01"), ("peso", 61.5)),
                E("medida", ("usuario", 1), ("fecha", "2026-01-01"), ("peso", 63))));
        }
    }
}
