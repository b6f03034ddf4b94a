// The host's part and no more: opens a new stand-in database, logs in, lists the actions that the
// add-in registers with whether the host shows them, and runs the action whose caption is given.
//   dotnet run --project example [-- "<action caption>"]
using System;
using System.Linq;
using System.Reflection;
using Mirivio.Business;
using Mirivio.Business.App;
using Mirivio.Business.UI;
using Mirivio.Handel;

namespace Mirivio.TelroNor.Example
{
    static class Program
    {
        static int Main(string[] args)
        {
            var login = new Login();
            Console.WriteLine("Nowa baza danych.");
            foreach (var komunikat in login.LogOn().Values.OfType<MessageBoxInformation>())
                Console.WriteLine("Po zalogowaniu: " + komunikat.Caption + ": " + komunikat.Text);

            var context = new Context(login.CreateSession(false, false));
            var handel = HandelModule.GetInstance(context);
            var dokument = new DokumentHandlowy { Definicja = handel.DefDokHandlowych.WgSymbolu.GetNext(), Data = Types.Date.Today };
            dokument.Numer.NumerPelny = "FV/1/" + dokument.Data.Year;
            handel.DokHandlowe.AddRow(dokument);
            // The new invoice is placed in the context, and Utworz later reads it from there
            // through context.Get to fill [Context] properties.
            context.Set(dokument);

            // Gathers every public method marked as an action on each type registered as a worker,
            // keeping the worker, the method and its attribute together so later steps need no
            // second lookup.
            var akcje = AssemblyAttributes.GetCustom<WorkerAttribute>(w => true)
                .SelectMany(w => w.WorkerType.GetMethods().Select(m => (Worker: w, Metoda: m, Akcja: m.GetCustomAttribute<ActionAttribute>())))
                .Where(a => a.Akcja != null).ToList();
            // Counts the actions the host would show; if none are shown, a message says the
            // add-in's licence is rejected.
            var pokazane = 0;
            foreach (var (worker, metoda, akcja) in akcje)
            {
                var widoczna = Widoczna(worker.WorkerType, metoda, context);
                pokazane += widoczna ? 1 : 0;
                Console.WriteLine((widoczna ? "[pokazana] " : "[ukryta]   ") + akcja.Caption + "  (" + worker.WorkerType.Name + ", " + worker.DataType.Name + ")");
            }
            if (pokazane == 0)
                Console.WriteLine("Licencja dodatku Mirivio.TelroNor jest odrzucona: host nie pokazuje żadnej z jego akcji.");

            if (args.Length == 0)
                return 0;
            var wybrana = akcje.FirstOrDefault(a => a.Akcja.Caption == args[0]);
            // When no caption matches, FirstOrDefault returns a default tuple whose Akcja is null,
            // so that field is what tells a match apart.
            if (wybrana.Akcja == null)
            {
                Console.WriteLine("Brak akcji \"" + args[0] + "\".");
                return 1;
            }
            // Visibility is checked again before running, so a hidden action never runs even when
            // its caption matches.
            if (!Widoczna(wybrana.Worker.WorkerType, wybrana.Metoda, context))
            {
                Console.WriteLine("Host nie pokazuje akcji \"" + args[0] + "\", więc jej nie uruchamia.");
                return 1;
            }
            // Action methods are invoked with no arguments, on a fresh worker built the same way
            // the visibility check builds one.
            var wynik = wybrana.Metoda.Invoke(Utworz(wybrana.Worker.WorkerType, context), null);
            // A MessageBoxInformation result prints its Text, any other non-null result prints as
            // itself, and a null result prints the fallback word.
            Console.WriteLine("Wynik: " + ((wynik as MessageBoxInformation)?.Text ?? wynik ?? "wykonano"));
            return 0;
        }

        /// <summary>The worker with its [Context] properties filled from the context, as the host makes it.</summary>
        static object Utworz(Type typ, Context context)
        {
            // A constructor that takes a Context is used when present; otherwise the parameterless
            // one is used.
            var worker = typ.GetConstructor(new[] { typeof(Context) }) != null ? Activator.CreateInstance(typ, context) : Activator.CreateInstance(typ);
            foreach (var wlasciwosc in typ.GetProperties().Where(p => p.GetCustomAttribute<ContextAttribute>() != null))
            {
                var typWartosci = wlasciwosc.PropertyType;
                // The order of the checks matters. Session comes straight from the context. An
                // array gets the context's value for its element type. A ContextBase type is built
                // with the context. Anything else is read with context.Get.
                object wartosc = typWartosci == typeof(Session) ? context.Session
                    : typWartosci.IsArray ? Tablica(typWartosci.GetElementType(), context.Get(typWartosci.GetElementType()))
                    : typeof(ContextBase).IsAssignableFrom(typWartosci) ? Activator.CreateInstance(typWartosci, context)
                    : context.Get(typWartosci);
                wlasciwosc.SetValue(worker, wartosc);
            }
            return worker;
        }

        static Array Tablica(Type typ, object element)
        {
            // A missing value gives an empty array, and a present one gives a one-element array
            // holding it.
            var tablica = Array.CreateInstance(typ, element == null ? 0 : 1);
            if (element != null)
                tablica.SetValue(element, 0);
            return tablica;
        }

        /// <summary>The action's IsVisible method: static with the context, or on the worker made from it.</summary>
        static bool Widoczna(Type typ, MethodInfo metoda, Context context)
        {
            // For an action method named Wyslij, the lookup is for a public IsVisibleWyslij. When
            // there is no such method, the action counts as shown.
            var isVisible = typ.GetMethod("IsVisible" + metoda.Name);
            if (isVisible == null)
                return true;
            // A static check gets the context as its only argument, while an instance check runs
            // on a worker built by Utworz.
            return (bool)(isVisible.IsStatic ? isVisible.Invoke(null, new object[] { context }) : isVisible.Invoke(Utworz(typ, context), null));
        }
    }
}
