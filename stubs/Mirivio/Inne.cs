// Stand-in for the Mirivio ERP host's smaller parts: the modules that the add-in's generated code
// links (Kasa, Waluty, Towary, Magazyny), dates and periods (Mirivio.Types) and tools (Mirivio.Tools).
using System;
using System.IO;
using System.Threading;
using Mirivio.Business;

namespace Mirivio.Kasa
{
    public class KasaModule : HostModule<KasaModule>
    {
        public KasaModule(Session session) : base(session) { }
    }
}

namespace Mirivio.Waluty
{
    public class WalutyModule : HostModule<WalutyModule>
    {
        public WalutyModule(Session session) : base(session) { }
    }
}

namespace Mirivio.Towary
{
    public class TowaryModule : HostModule<TowaryModule>
    {
        public TowaryModule(Session session) : base(session) { }
    }
}

namespace Mirivio.Magazyny
{
    public enum KierunekMagazynu { Wyprzedaż }

    public enum TypPartii { Niewykorzystywana }

    public class MagazynyModule : HostModule<MagazynyModule>
    {
        public MagazynyModule(Session session) : base(session) { }
    }

    public class Magazyn : GuidedRow { }
}

namespace Mirivio.Types
{
    public readonly struct Date : IEquatable<Date>, IComparable<Date>
    {
        readonly DateTime value;

        public Date(DateTime value) { this.value = value.Date; }
        public Date(int year, int month, int day) : this(new DateTime(year, month, day)) { }

        public static Date Empty => default;
        public static Date Today => new Date(DateTime.Today);
        public static Date Now => Today;
        public static Date MaxValid => new Date(9999, 12, 31);

        public int Year => value.Year;
        public int Month => value.Month;
        public int Day => value.Day;

        public Date AddDays(int days) => new Date(value.AddDays(days));

        public static implicit operator DateTime(Date date) => date.value;

        public int CompareTo(Date other) => value.CompareTo(other.value);
        public bool Equals(Date other) => value == other.value;
        public override bool Equals(object obj) => obj is Date other && Equals(other);
        public override int GetHashCode() => value.GetHashCode();
        public static bool operator ==(Date a, Date b) => a.Equals(b);
        public static bool operator !=(Date a, Date b) => !a.Equals(b);
        public static bool operator <=(Date a, Date b) => a.CompareTo(b) <= 0;
        public static bool operator >=(Date a, Date b) => a.CompareTo(b) >= 0;
        public override string ToString() => value.ToString("yyyy-MM-dd");
    }

    public readonly struct FromTo
    {
        public FromTo(Date from, Date to)
        {
            From = from;
            To = to;
        }

        public Date From { get; }
        public Date To { get; }

        public static FromTo Day(Date day) => new FromTo(day, day);

        public bool Contains(Date date) => From <= date && date <= To;

        public override string ToString() => From + "..." + To;
    }
}

namespace Mirivio.Tools
{
    public static class CoreTools
    {
        public static string Translate(string text) => text;

        public static string TranslateFormat(string format, params object[] args) => string.Format(format, args);

        /// <summary>Waits up to the given time for a file to be there.</summary>
        public static bool WaitForFile(string path, int milliseconds)
        {
            for (var waited = 0; !File.Exists(path); waited += 50)
            {
                if (waited >= milliseconds)
                    return false;
                Thread.Sleep(50);
            }
            return true;
        }
    }
}
