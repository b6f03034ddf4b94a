// Stand-in for the TelroNor GM24 SOAP service: SoapCore on the given loopback address, with the
// operations of the GM24 integration contract that the TelroNor add-in calls.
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

        /// <summary>Starts the service at the address (e.g. http://127.0.0.1:5024) over the data folder, for one account.</summary>
        public static async Task<WebApplication> Start(string adres, string katalog, string login, string haslo)
        {
            var builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls(adres);
            builder.Services.AddSoapCore();
            builder.Services.AddSingleton<IGM24IntegrationService>(new GM24IntegrationService(katalog, login, haslo));
            var app = builder.Build();
            ((IApplicationBuilder)app).UseSoapEndpoint<IGM24IntegrationService>(Sciezka, new SoapEncoderOptions(), SoapSerializer.DataContractSerializer);
            await app.StartAsync();
            return app;
        }
    }
}
