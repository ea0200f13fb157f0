// Stand-in network side: an HTTP proxy on 127.0.0.1 that answers every request itself.
// Plain http requests arrive in absolute form; https ones as CONNECT tunnels, ended here with a
// certificate for the requested host, signed by a certificate authority made at start and
// written (PEM) to a file that the device trusts.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace GardaNo.Server
{
    public class Servidor
    {
        readonly Servicios servicios;
        readonly ConcurrentDictionary<string, X509Certificate2> certificados = new ConcurrentDictionary<string, X509Certificate2>();
        TcpListener listener;
        X509Certificate2 autoridad;

        public Servidor(XDocument datos)
        {
            // A new temporary folder is made on each start, so nothing uploaded in an earlier run
            // is served again.
            Uploads = Directory.CreateTempSubdirectory("gardano-uploads-").FullName;
            servicios = new Servicios(datos, Uploads);
        }

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;
        public string Uploads { get; }
        public XDocument Datos => servicios.Datos;

        // Port 0 takes a free port.
        public void Start(int port, string certFile)
        {
            using (var key = RSA.Create(2048))
            {
                var request = new CertificateRequest("CN=GardaNo services stand-in", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
                request.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.KeyCertSign, true));
                autoridad = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
            }
            File.WriteAllText(certFile, autoridad.ExportCertificatePem() + "\n");
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Task.Run(Aceptar);
        }

        public void Stop()
        {
            listener.Stop();
        }

        async Task Aceptar()
        {
            while (true)
            {
                TcpClient cliente;
                try { cliente = await listener.AcceptTcpClientAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() => Atender(cliente));
            }
        }

        async Task Atender(TcpClient cliente)
        {
            try
            {
                using (cliente)
                {
                    Stream stream = cliente.GetStream();
                    var (linea, cabeceras) = LeerCabecera(stream);
                    if (linea == null) return;
                    var partes = linea.Split(' ');
                    string host = partes[1];
                    if (partes[0] == "CONNECT")
                    {
                        host = host.Split(':')[0];
                        var ok = Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n");
                        stream.Write(ok, 0, ok.Length);
                        var ssl = new SslStream(stream);
                        await ssl.AuthenticateAsServerAsync(Certificado(host));
                        stream = ssl;
                        (linea, cabeceras) = LeerCabecera(stream);
                        if (linea == null) return;
                        partes = linea.Split(' ');
                    }
                    else
                    {
                        cabeceras.TryGetValue("host", out host);
                    }
                    byte[] cuerpo = new byte[0];
                    if (cabeceras.TryGetValue("content-length", out var largo))
                    {
                        cuerpo = new byte[int.Parse(largo)];
                        int leidos = 0;
                        while (leidos < cuerpo.Length)
                        {
                            int n = stream.Read(cuerpo, leidos, cuerpo.Length - leidos);
                            if (n == 0) break;
                            leidos += n;
                        }
                    }
                    var uri = new Uri(new Uri((stream is SslStream ? "https://" : "http://") + host), partes[1]);
                    cabeceras.TryGetValue("content-type", out var tipo);
                    var (estado, respuesta) = servicios.Atender(uri, tipo, cuerpo);
                    // Every answer closes its connection, so each connection carries a single
                    // request, unlike a proxy that keeps connections alive.
                    var cabecera = Encoding.ASCII.GetBytes(
                        $"HTTP/1.1 {estado} {(estado == 200 ? "OK" : "Not Found")}\r\n" +
                        $"Content-Type: {(uri.AbsolutePath.EndsWith(".php") ? "text/html; charset=utf-8" : "application/octet-stream")}\r\n" +
                        $"Content-Length: {respuesta.Length}\r\nConnection: close\r\n\r\n");
                    stream.Write(cabecera, 0, cabecera.Length);
                    stream.Write(respuesta, 0, respuesta.Length);
                    stream.Flush();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("request failed: " + e.Message);
            }
        }

        // Reads the request line and the headers, byte by byte so that nothing of the body or of
        // a TLS handshake is taken.
        static (string, Dictionary<string, string>) LeerCabecera(Stream stream)
        {
            var cabeceras = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string primera = null;
            var linea = new StringBuilder();
            while (true)
            {
                int b = stream.ReadByte();
                if (b < 0) return (null, cabeceras);
                if (b == '\r') continue;
                if (b != '\n') { linea.Append((char)b); continue; }
                if (linea.Length == 0) return (primera, cabeceras);
                if (primera == null) primera = linea.ToString();
                else
                {
                    var texto = linea.ToString();
                    int dos = texto.IndexOf(':');
                    if (dos > 0) cabeceras[texto.Substring(0, dos).Trim()] = texto.Substring(dos + 1).Trim();
                }
                linea.Clear();
            }
        }

        X509Certificate2 Certificado(string host)
        {
            return certificados.GetOrAdd(host, h =>
            {
                using (var key = RSA.Create(2048))
                {
                    var request = new CertificateRequest("CN=" + h, key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                    var nombres = new SubjectAlternativeNameBuilder();
                    nombres.AddDnsName(h);
                    request.CertificateExtensions.Add(nombres.Build());
                    request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
                    var serie = new byte[8];
                    RandomNumberGenerator.Fill(serie);
                    using (var firmado = request.Create(autoridad, DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddMonths(6), serie))
                    using (var conClave = firmado.CopyWithPrivateKey(key))
                        return X509CertificateLoader.LoadPkcs12(conClave.Export(X509ContentType.Pfx), null);
                }
            });
        }
    }
}
