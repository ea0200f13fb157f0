/*
 * Covers each user-facing job of the app, one test per job, each in a fresh Sesion so no state
 * leaks between tests. A test logs in through the login screen using the seeded data, moves
 * between screens with text commands such as menu, tap, type, answer and pick, and then checks
 * three things. These are the rendered screen text, the console log where each request shows up as
 * "url -> response", and the server's live XML after a write. Some tests also stop the server or
 * relaunch the app partway through to check failure and persistence paths.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace GardaNo.Tests
{
    // One test a job of the app, driven as a user drives it.
    public class TrabajosTests
    {
        /// <summary>
        /// Reads the server's in-memory data, so it reflects writes made during the test; Single
        /// throws if the id is missing or repeated.
        /// </summary>
        static XElement Usuario(Sesion s, int id) =>
            s.Servidor.Datos.Root.Elements("usuario").Single(u => (int)u.Attribute("id") == id);

        [Fact]
        public void Inicio_SplashLuegoLogin_YConUsuarioGuardadoElPerfil()
        {
            using var s = new Sesion();
            // The splash image and the login form appear together in the first screen text.
            Assert.StartsWith("image: logo3.png\n", s.Pantalla);
            Assert.Contains("entry Usuario:", s.Pantalla);
            s.Entrar("ana", "secreta");
            // After a login, a relaunch goes straight to the profile, which shows the login is
            // kept in the device data folder across runs.
            s.Iniciar();
            Assert.Contains("== Perfil ==", s.Pantalla);
        }

        [Fact]
        public void IniciarSesion_AbreElPerfilDelUsuario()
        {
            using var s = new Sesion();
            var p = s.Entrar("ana", "secreta");
            Assert.Contains("== Perfil ==", p);
            Assert.Contains("Ana Prueba\n30 Años", p);
            Assert.Contains("https://portal-salud.example/WS/login.php -> <?xml", s.Consola);
            // The password may appear in the request but never in the logged text.
            Assert.DoesNotContain("secreta", s.Consola);
        }

        [Fact]
        public void RecuperarContraseña_EnviaElCorreo()
        {
            using var s = new Sesion();
            var p = s.Enviar("tap ¿Olvidaste tu contraseña?", "type Correo ana@prueba.example", "tap Enviar email");
            Assert.Contains("En breve recibirás un correo con tu contraseña.", p);
            // The app doesn't send real mail; the mail's text shows up in the console, including
            // the stored password.
            Assert.Contains("Mail to ana@prueba.example: Hola Ana Prueba, tu contraseña es secreta", s.Consola);
        }

        [Fact]
        public void Perfil_ChecksYRecordatorios_ElCheckSigueAlVolverPorElMenuPerfil()
        {
            using var s = new Sesion();
            var p = s.Entrar("ana", "secreta");
            Assert.Contains("Beber agua", p);
            Assert.Contains("image: http://app-server.example/WS/uploads/aviso.png", p);
            Assert.Contains("switch Hidratación: off", p);
            s.Enviar("tap Hidratación");
            // A tap on the switch writes a check element for user 1 with tipo 0.
            Assert.Equal("0", (string)s.Servidor.Datos.Root.Elements("check").Single(c => (string)c.Attribute("usuario") == "1").Attribute("tipo"));
            // Leaving for Dieta and coming back through the menu rebuilds the profile, and the
            // switch must come back on from saved data.
            p = s.Enviar("menu", "tap Dieta", "back", "menu", "tap Perfil");
            Assert.Contains("== Perfil ==", p);
            Assert.Contains("switch Hidratación: on", p);
            Assert.Contains("switch Cena: off", p);
            Assert.Contains("https://app-server.example/WS/check.php?idusu=1&tipo=0&", s.Consola);
            // The reminder image has a plain-http address, yet no request to that http host may
            // show up in the log.
            Assert.DoesNotContain("http://app-server.example", s.Consola);
        }

        [Fact]
        public void FotoDePerfil_DesdeLaGaleria_SeSubeYQuedaEnElPerfil()
        {
            using var s = new Sesion();
            s.Entrar("ana", "secreta");
            // The byte cast wraps, so the 3000 bytes cycle through 0 to 255; byte 256 becomes 0
            // again.
            var foto = Enumerable.Range(0, 3000).Select(i => (byte)i).ToArray();
            var p = s.Enviar("tap 1.jpg", "answer Galería", "pick " + s.Archivo("yo.jpg", foto));
            Assert.Contains("Foto actualizada", p);
            // The server stores the upload under a name built from the user id and also points the
            // user's perfil attribute at it.
            Assert.Equal(foto, File.ReadAllBytes(Path.Combine(s.Servidor.Uploads, "1_0perfil.jpg")));
            Assert.Equal("1_0perfil.jpg", (string)Usuario(s, 1).Attribute("perfil"));
            Assert.Contains("https://app-server.example/WS/subirfoto.php -> 1", s.Consola);
        }

        [Fact]
        public void Dieta_SeccionesSeAbrenYCierranAlTocarlas()
        {
            using var s = new Sesion();
            s.Entrar("ana", "secreta");
            var p = s.Enviar("menu", "tap Dieta");
            Assert.Contains("== Dieta ==", p);
            Assert.DoesNotContain("Sin azúcar & sin sal", p);
            // Sections start closed, and tapping a header opens only that section.
            Assert.Contains("Sin azúcar & sin sal", s.Enviar("tap Notas"));
            Assert.Contains("Nueces", s.Enviar("tap ban2.jpg"));
            // Tapping Notas again closes it, while the section opened through ban2.jpg stays open,
            // so each section toggles on its own.
            p = s.Enviar("tap Notas");
            Assert.DoesNotContain("Sin azúcar & sin sal", p);
            Assert.Contains("Nueces", p);
            Assert.Contains("https://dietservice.example/WS/dieta.php?id=1&", s.Consola);
        }

        [Fact]
        public void RutinaPersonal_DiasYEjerciciosDelDia()
        {
            using var s = new Sesion();
            s.Entrar("ana", "secreta");
            var p = s.Enviar("menu", "tap Rutina Personal");
            Assert.Contains("Martes\nEspalda ancha", p);
            p = s.Enviar("tap Martes");
            Assert.Contains("Remo / Notas: Codos pegados\n5\n15\n[play]\n[edit]", p);
            Assert.Contains("https://wellness-api.example/WS/dias.php?llave=1&", s.Consola);
        }

        [Fact]
        public void Video_SeReproduceYVuelveALosEjercicios()
        {
            using var s = new Sesion();
            s.Entrar("ana", "secreta");
            // A tap on play makes the app fetch the video, and the log shows its 4096 bytes. After
            // playback the screen is back on the exercise list, with no video left on it.
            var p = s.Enviar("menu", "tap Rutina Personal", "tap Martes", "tap play");
            Assert.Contains("555.mp4 -> 200, 4096 bytes", s.Consola);
            Assert.Contains("Remo / Notas: Codos pegados", p);
            Assert.DoesNotContain("video:", p);
        }

        [Fact]
        public void SobrecargaProgresiva_SeGuardaYApareceEnElHistorial()
        {
            using var s = new Sesion();
            s.Entrar("ana", "secreta");
            var p = s.Enviar("menu", "tap Rutina Personal", "tap Martes", "tap edit", "type Semana 3", "type Repeticiones 10",
                "type Series 4", "type Peso 50", "tap Kilos", "tap Guardar");
            Assert.Contains("-- alert: Guardado --", p);
            var registro = s.Servidor.Datos.Root.Elements("sobrecarga").Single();
            // Attributes are compared in a fixed order, so 3, 10, 4, 50 line up with semana,
            // repeticiones, series and peso.
            Assert.Equal(new[] { "1", "200", "3", "10", "4", "50", "Kilos" },
                new[] { "usuario", "ejercicio", "semana", "repeticiones", "series", "peso", "medida" }.Select(a => (string)registro.Attribute(a)));
            p = s.Enviar("answer OK", "tap edit", "tap info");
            Assert.Contains("La sobrecarga progresiva es indispensable", p);
            p = s.Enviar("tap Cerrar", "tap Ver historial");
            Assert.Contains("== Sobrecarga progresiva ==", p);
            // The history shows the first 10 characters of the fecha attribute, which the server
            // set when it saved the record.
            Assert.Contains("PESO\n" + ((string)registro.Attribute("fecha")).Substring(0, 10), p);
            Assert.EndsWith("\n3\n10\n4\n50\n", p);
            Assert.Contains("https://fitness-app.example/WS//guardarsobrecarga.php?llave=1&", s.Consola);
            Assert.Contains("https://coachapp.example/WS//cargarsobrecargas.php?llave=1&", s.Consola);
            // Opened again, the form saves in the unit it shows (Libras), not the one picked before.
            s.Enviar("back", "tap edit", "type Semana 4", "tap Guardar", "answer OK");
            Assert.Equal("Libras", (string)s.Servidor.Datos.Root.Elements("sobrecarga").Last().Attribute("medida"));
            // A save that can't reach the services says so, and says nothing of a save.
            s.Servidor.Stop();
            p = s.Enviar("tap edit", "type Semana 5", "tap Guardar");
            Assert.Contains("Problema de conectividad, favor de validar la red .", p);
            Assert.DoesNotContain("Guardado", p);
        }

        [Fact]
        public void Bitacora_GraficaConLosValoresDelUsuario()
        {
            using var s = new Sesion();
            s.Entrar("ana", "secreta");
            var p = s.Enviar("menu", "tap Bitacora");
            Assert.Contains("row: Grasa visceral", p);
            p = s.Enviar("tap Peso");
            // The points appear in ascending date order even though the data lists them newest
            // first, so the order comes from the app or server and not from the data.
            Assert.Contains("chart: Progreso de Peso\n  2026-01-01: 63\n  2026-02-01: 61.5\n  Syncfusion: no valid license", p);
            Assert.Contains("https://wellness-api.example/WS/peso.php?llave=1&", s.Consola);
        }

        [Fact]
        public void CerrarSesion_VuelveAlLogin_YElSiguienteInicioTambien()
        {
            using var s = new Sesion();
            s.Entrar("ana", "secreta");
            // Logging out leads to the login screen, and a relaunch must not open the profile
            // again, so the saved login has been cleared.
            Assert.Contains("entry Usuario:", s.Enviar("menu", "tap Cerrar Sesión"));
            s.Iniciar();
            Assert.Contains("entry Usuario:", s.Pantalla);
            Assert.DoesNotContain("Perfil", s.Pantalla);
        }
    }
}
