// Stand-in for the Mirivio ERP host (Mirivio.Business.App): the login with its in-memory database,
// table, key and module descriptions, the add-in registry, the password coder and the host's
// extension interfaces. Plain and in memory: only what the TelroNor add-in calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Mirivio.Business.Licence;
using Mirivio.Core;
using Mirivio.CRM;
using Mirivio.Handel;
using Mirivio.Magazyny;
using Mirivio.Types;

namespace Mirivio.Business.App
{
    public class TableInfo
    {
        readonly Func<Table> createTable;
        readonly Func<Record> createRecord;

        public TableInfo(string name, Func<Table> createTable, Func<Record> createRecord = null)
        {
            Name = name;
            this.createTable = createTable;
            this.createRecord = createRecord;
        }

        public string Name { get; }
        internal Table CreateTable() => createTable();
        internal Record CreateRecord() => createRecord();

        public class Create<TTable, TRow, TRecord> : TableInfo
            where TTable : Table, new() where TRow : Row where TRecord : Record, new()
        {
            public Create(string name) : base(name, () => new TTable(), () => new TRecord()) { }
        }
    }

    public class KeyInfo
    {
        public KeyInfo(TableInfo tableInfo, Func<Table, TableKey> createKey)
        {
            TableInfo = tableInfo;
            CreateKey = createKey;
        }

        public TableInfo TableInfo { get; }
        internal Func<Table, TableKey> CreateKey { get; }
        public string Name { get; set; }
        public string RelationTo { get; set; }
        public bool DeleteCascade { get; set; }
        public bool PrimaryRelation { get; set; }
        public bool Unique { get; set; }
        public bool PrimaryKey { get; set; }
        public string[] KeyFields { get; set; }
    }

    public class ModuleInfo
    {
        internal static readonly List<ModuleInfo> All = new List<ModuleInfo>();

        public ModuleInfo(Func<Session, Module> create)
        {
            Create = create;
            lock (All) All.Add(this);
        }

        internal Func<Session, Module> Create { get; }
    }

    public interface IDatabaseInitializer
    {
        void Initialize(Login login, int version);
    }

    public interface ILoginListenerUI
    {
        void AfterLoginResult(AfterLoginResultArgs args);
    }

    public class AfterLoginResultArgs
    {
        internal AfterLoginResultArgs(Context context) { Context = context; }
        public Context Context { get; }
        public List<object> Values { get; } = new List<object>();
    }

    /// <summary>A part that the add-in registers: a worker and the data type it serves.</summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class WorkerAttribute : Attribute
    {
        public WorkerAttribute(Type workerType, Type dataType)
        {
            WorkerType = workerType;
            DataType = dataType;
        }

        public Type WorkerType { get; }
        public Type DataType { get; }
    }

    /// <summary>A part that the add-in registers: a service of an interface and its implementation.</summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class ServiceAttribute : Attribute
    {
        public ServiceAttribute(Type serviceType, Type implementation)
        {
            ServiceType = serviceType;
            Implementation = implementation;
        }

        public Type ServiceType { get; }
        public Type Implementation { get; }
    }

    /// <summary>The database's rows, shared by every session of one login.</summary>
    internal class Database
    {
        readonly Dictionary<string, List<Row>> tables = new Dictionary<string, List<Row>>();
        internal readonly Dictionary<Kontrahent, EFaktura> ZapisaneEFaktura = new Dictionary<Kontrahent, EFaktura>();
        internal readonly Config.CfgNode.Data ConfigRoot = new Config.CfgNode.Data();
        internal readonly List<ChangeInfo> ChangeInfos = new List<ChangeInfo>();
        internal bool OldReportMode;
        int lastId;

        internal List<Row> Rows(string table)
        {
            lock (tables)
            {
                if (!tables.TryGetValue(table, out var rows))
                    tables[table] = rows = new List<Row>();
                return rows;
            }
        }

        internal int NextId() => ++lastId;
    }

    public class Login
    {
        internal readonly Database Database = new Database();
        readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        /// <summary>Opens a new database: the host's standard rows, then each registered initializer with version 0.</summary>
        public Login()
        {
            using (var session = CreateSession(false, true, "Standard"))
            {
                DodajStandardoweWiersze(session);
                session.Save();
            }
            foreach (var initializer in Services<IDatabaseInitializer>())
                initializer.Initialize(this, 0);
        }

        public Session CreateSession(bool readOnly, bool config) => new Session(this);

        public Session CreateSession(bool readOnly, bool config, string name) => new Session(this);

        /// <summary>Logs a user in: the registered login listeners run and their messages are returned.</summary>
        public AfterLoginResultArgs LogOn()
        {
            var args = new AfterLoginResultArgs(new Context(CreateSession(false, false, "Login")));
            foreach (var listener in Services<ILoginListenerUI>())
                listener.AfterLoginResult(args);
            return args;
        }

        public void CheckAddinLicence(string producer, string addin)
        {
            throw new LicenceException(string.Format("Brak licencji na dodatek {0} ({1}).", addin, producer));
        }

        public void CheckAddinLicence(string producer, string addin, Date date, bool check)
        {
            CheckAddinLicence(producer, addin);
        }

        /// <summary>The registered implementations of a service, one instance each per login.</summary>
        public IEnumerable<T> Services<T>() => Services(typeof(T)).Cast<T>();

        internal List<object> Services(Type serviceType)
        {
            lock (services)
            {
                return AssemblyAttributes.GetCustom<ServiceAttribute>(a => a.ServiceType == serviceType)
                    .Select(a => a.Implementation).Distinct()
                    .Select(type => services.TryGetValue(type, out var s) ? s : services[type] = Activator.CreateInstance(type, true))
                    .ToList();
            }
        }

        /// <summary>Every change note the sessions of this login have added.</summary>
        public IReadOnlyList<ChangeInfo> ChangeInfos => Database.ChangeInfos;

        static void DodajStandardoweWiersze(Session session)
        {
            var core = CoreModule.GetInstance(session);
            core.DefsXmlNag.AddRow(new DefXmlNag
            {
                Guid = DefXmlNag.GM24Guid,
                Nazwa = "GM24 - dokument handlowy",
                Selektor = SelektorDefXml.DokHandlowy,
                TableName = "DokHandlowe"
            });
            core.RodzajeKontaktow.AddRow(new RodzajKontaktu { Guid = RodzajeKontaktow.AdresEmail });
            core.Slowniki.AddRow(new ElementSlownika { Kategoria = "CeleKontaktow", Nazwa = "eFaktura" });
            core.Slowniki.AddRow(new ElementSlownika { Kategoria = "CeleKontaktow", Nazwa = "eFakturaCC" });
            var handel = HandelModule.GetInstance(session);
            foreach (var symbol in new[] { "FV", "FF", "FZAL", "FFZAL", "FV 2", "PA" })
                handel.DefDokHandlowych.AddRow(new DefDokHandlowego
                {
                    Symbol = symbol,
                    KierunekPlatnosci = KierunekPlatnosci.Należność,
                    KierunekMagazynu = KierunekMagazynu.Wyprzedaż,
                    TypPartiiMagazynowej = TypPartii.Niewykorzystywana
                });
        }
    }

    /// <summary>The host's password coder: AES with a key derived from the host's secret and the given key.</summary>
    public static class Coder
    {
        static byte[] Klucz(string key) => SHA256.HashData(Encoding.UTF8.GetBytes("Mirivio.Coder:" + key));

        public static string Encrypt(string value, string key)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            using (var aes = Aes.Create())
            {
                aes.Key = Klucz(key);
                aes.GenerateIV();
                var cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(value), aes.IV);
                return Convert.ToBase64String(aes.IV.Concat(cipher).ToArray());
            }
        }

        public static string Decrypt(string value, string key)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            var bytes = Convert.FromBase64String(value);
            using (var aes = Aes.Create())
            {
                aes.Key = Klucz(key);
                return Encoding.UTF8.GetString(aes.DecryptCbc(bytes.AsSpan(16), bytes.AsSpan(0, 16)));
            }
        }
    }
}

namespace Mirivio.Business.Licence
{
    public class LicenceException : Exception
    {
        public LicenceException(string message) : base(message) { }
    }

    /// <summary>The host asks the add-in whether its licence is in force.</summary>
    public interface IGm24LicenceService
    {
        bool IsLicence(Session session);
    }
}
