// Stand-in for the TelroNor GM24 SOAP service: started as a program with its address, its data
// folder and the account's login and password, e.g.
//   dotnet run --project stubs/GM24Service -- https://127.0.0.1:5024 /tmp/gm24 demo haslo
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Hosting;

namespace GM24Service
{
    public static class Program
    {
        public static async Task<int> Main(string[] args)
        {
            if (args.Length != 4)
            {
                Console.Error.WriteLine("GM24Service <adres> <katalog danych> <login> <hasło>");
                return 2;
            }
            var app = await GM24Serwer.Start(args[0], args[1], args[2], args[3]);
            Console.WriteLine("GM24: " + args[0] + GM24Serwer.Sciezka);
            await app.WaitForShutdownAsync();
            return 0;
        }
    }
}
