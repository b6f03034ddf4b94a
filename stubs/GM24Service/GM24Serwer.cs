// Stand-in for the TelroNor GM24 SOAP service: SoapCore on the given loopback address, with the
// operations of the GM24 integration contract that the TelroNor add-in calls. It answers https with
// a self-signed certificate for 127.0.0.1 and localhost, which this user's .NET programs trust
// (the CurrentUser Root store) while the service runs.
using System;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using SoapCore;

namespace GM24Service
{
    public static class GM24Serwer
    {
        public const string Sciezka = "/webservice/GM24IntegrationService.svc";

        static readonly Lazy<X509Certificate2> certyfikat = new Lazy<X509Certificate2>(() =>
        {
            using var rsa = RSA.Create(2048);
            var zadanie = new CertificateRequest("CN=GM24Service", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            var nazwy = new SubjectAlternativeNameBuilder();
            nazwy.AddIpAddress(IPAddress.Loopback);
            nazwy.AddDnsName("localhost");
            zadanie.CertificateExtensions.Add(nazwy.Build());
            using var wystawiony = zadanie.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
            return X509CertificateLoader.LoadPkcs12(wystawiony.Export(X509ContentType.Pfx), null);
        });

        /// <summary>Starts the service at the address (e.g. https://127.0.0.1:5024) over the data folder, for one account.</summary>
        public static async Task<WebApplication> Start(string adres, string katalog, string login, string haslo)
        {
            var builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls(adres);
            builder.WebHost.ConfigureKestrel(k => k.ConfigureHttpsDefaults(h => h.ServerCertificate = certyfikat.Value));
            builder.Services.AddSoapCore();
            builder.Services.AddSingleton<IGM24IntegrationService>(new GM24IntegrationService(katalog, login, haslo));
            var app = builder.Build();
            ((IApplicationBuilder)app).UseSoapEndpoint<IGM24IntegrationService>(Sciezka, new SoapEncoderOptions(), SoapSerializer.DataContractSerializer);
            app.Lifetime.ApplicationStopped.Register(() => Zaufany(false));
            await app.StartAsync();
            Zaufany(true);
            return app;
        }

        static void Zaufany(bool tak)
        {
            using var magazyn = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
            magazyn.Open(OpenFlags.ReadWrite);
            var publiczny = X509CertificateLoader.LoadCertificate(certyfikat.Value.RawData);
            if (tak)
                magazyn.Add(publiczny);
            else
                magazyn.Remove(publiczny);
        }
    }
}
