/*
 * Each fact opens its own Sesion, disposed when the fact ends, drives it through a login or a
 * chain of taps, typed text and answers, and checks the text it gets back, and in places its
 * Consola or Ajustes. Together they cover a wrong password, password recovery with an empty or
 * unknown address, a phone without a camera, a deactivated account, a user with no diet and
 * services that cannot be reached.
 */
using Xunit;

namespace GardaNo.Tests
{
    // The rules and error paths that the jobs rest on.
    public class ReglasTests
    {
        [Fact]
        public void ContraseñaIncorrecta_AvisaYLimpiaLosCampos()
        {
            using var s = new Sesion();
            var p = s.Entrar("ana", "mala");
            Assert.Contains("Usuario o contraseña incorrecto, favor de verificar", p);
            // Both fields read empty after the failed login, which is how the fact shows they were
            // cleared.
            Assert.Contains("entry Usuario: \nentry Contraseña: \n", p);
        }

        [Fact]
        public void Recuperar_CorreoVacioYCorreoDesconocido()
        {
            using var s = new Sesion();
            var p = s.Enviar("tap ¿Olvidaste tu contraseña?", "tap Enviar email");
            Assert.Contains("Problema de conectividad, favor de validar la red y correo ingresados.", p);
            p = s.Enviar("answer OK", "type Correo nadie@prueba.example", "tap Enviar email");
            Assert.Contains("Correo incorrecto.", p);
            // Servicios' contra prints its "Mail to" line only when the address matches a user, so
            // its absence shows that no reminder went out for the unknown address.
            Assert.DoesNotContain("Mail to", s.Consola);
        }

        [Fact]
        public void FotoConCamara_SinCamaraAvisa()
        {
            using var s = new Sesion();
            s.Entrar("ana", "secreta");
            var p = s.Enviar("tap 1.jpg", "answer Camara");
            Assert.Contains("-- alert: No se detectó camara --", p);
        }

        [Fact]
        public void CuentaDadaDeBaja_SeCierraDesdeElPerfil()
        {
            using var s = new Sesion();
            var p = s.Entrar("caro", "clave3");
            Assert.Contains("entry Usuario:", p);
            Assert.DoesNotContain("== Perfil ==", p);
            Assert.DoesNotContain("Caro Baja", s.Ajustes);
        }

        [Fact]
        public void UsuarioSinDieta_VeQueNoTieneDieta()
        {
            using var s = new Sesion();
            s.Entrar("beto", "clave2");
            Assert.Contains("No ha sido asignada una dieta aún", s.Enviar("menu", "tap Dieta"));
        }

        [Fact]
        public void ServiciosInalcanzables_AvisoDeConectividad()
        {
            using var s = new Sesion(conServicios: false);
            var p = s.Entrar("ana", "secreta");
            Assert.Contains("Problema de conectividad, favor de validar la red.", p);
            // The notice must reach the screen in place of a raw exception message.
            Assert.DoesNotContain("Value cannot be null", p);
            Assert.DoesNotContain("== Perfil ==", p);
        }
    }
}
