// Stand-in for the app's PHP web services (the real hosts can't be reached here).
// Usage: Server [--port N] [--cert FILE] [--datos FILE]
using System;
using System.IO;
using System.Threading;
using System.Xml.Linq;

namespace GardaNo.Server
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = 8888;
            string cert = Path.GetFullPath("gardano-proxy-ca.pem");
            string datos = Path.Combine(AppContext.BaseDirectory, "datos.xml");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--cert") cert = Path.GetFullPath(args[i + 1]);
                else if (args[i] == "--datos") datos = args[i + 1];
                else throw new ArgumentException("Usage: Server [--port N] [--cert FILE] [--datos FILE]");
            }

            var servidor = new Servidor(XDocument.Load(datos));
            servidor.Start(port, cert);
            Console.WriteLine($"GardaNo services stand-in: HTTP proxy on 127.0.0.1:{servidor.Port}");
            Console.WriteLine($"Certificate (PEM) for its https tunnels: {cert}");
            Console.WriteLine($"Data: {Path.GetFullPath(datos)}; uploads in {servidor.Uploads}");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
