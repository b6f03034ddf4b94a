/*
 * Starts GM24Serwer on a free loopback HTTPS port over a new temp folder, publishes its URL
 * through GM24_URL, and hands out Baza instances logged in with its fixed account; Dispose undoes
 * all three. GM24Kolekcja defines the "GM24" collection that stops tests using it from running in
 * parallel.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using GM24Service;
using Microsoft.AspNetCore.Builder;
using Xunit;

namespace Mirivio.TelroNor.Tests
{
    [CollectionDefinition("GM24")]
    public class GM24Kolekcja { }

    /// <summary>The GM24 service stand-in on a free loopback port over a new data folder; GM24_URL points at it.</summary>
    sealed class Serwer : IDisposable
    {
        public const string Login = "firma";
        public const string Haslo = "tajne";
        readonly WebApplication app;

        public Serwer()
        {
            Katalog = Directory.CreateTempSubdirectory("gm24").FullName;
            // Port 0 makes the OS choose a free port, and the listener is stopped again before the
            // server binds that port.
            var nasluch = new TcpListener(IPAddress.Loopback, 0);
            nasluch.Start();
            var port = ((IPEndPoint)nasluch.LocalEndpoint).Port;
            nasluch.Stop();
            var adres = "https://127.0.0.1:" + port;
            app = GM24Serwer.Start(adres, Katalog, Login, Haslo).GetAwaiter().GetResult();
            // The variable gets the base address with GM24Serwer.Sciezka appended.
            Environment.SetEnvironmentVariable("GM24_URL", adres + GM24Serwer.Sciezka);
        }

        public string Katalog { get; }

        public string Plik(string folder, string nazwa) => Path.Combine(Katalog, folder, nazwa);

        /// <summary>Points the add-in's configuration at the service's account.</summary>
        public Baza Baza()
        {
            var baza = new Baza();
            baza.Ogolne.Login = Login;
            baza.Ogolne.Haslo = Haslo;
            return baza;
        }

        public void Dispose()
        {
            // The variable is cleared first, then the app is stopped, then the data folder is
            // deleted.
            Environment.SetEnvironmentVariable("GM24_URL", null);
            app.StopAsync().GetAwaiter().GetResult();
            Directory.Delete(Katalog, true);
        }
    }
}
