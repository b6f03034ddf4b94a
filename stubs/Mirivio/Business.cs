// Stand-in for the Mirivio ERP host (Mirivio.Business): sessions, contexts, modules, tables, keys,
// rows and records, verifiers, server events, attributes and the assembly-attribute registry.
// Plain and in memory: sessions of one login share its rows, with no isolation and no rollback.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Mirivio.Business.App;
using Mirivio.Business.UI;
using Mirivio.Core;
using Mirivio.CRM;

namespace Mirivio.Business
{
    public interface ISessionable
    {
        Session Session { get; }
    }

    public interface IRow : ISessionable
    {
        int ID { get; }
    }

    public interface ITransaction : IDisposable
    {
        void Commit();
        void CommitUI();
    }

    public class Session : ISessionable, IServiceProvider, IDisposable
    {
        readonly Dictionary<TableInfo, Table> tables = new Dictionary<TableInfo, Table>();
        readonly Dictionary<KeyInfo, TableKey> keys = new Dictionary<KeyInfo, TableKey>();
        readonly Dictionary<ModuleInfo, Module> modules = new Dictionary<ModuleInfo, Module>();

        internal Session(Login login)
        {
            Login = login;
            Tables = new Indexer<TableInfo, Table>(info => Get(tables, info, () =>
            {
                var table = info.CreateTable();
                table.Attach(this, info);
                return table;
            }));
            Keys = new Indexer<KeyInfo, TableKey>(info => Get(keys, info, () => info.CreateKey(Tables[info.TableInfo])));
            Modules = new Indexer<ModuleInfo, Module>(info => Get(modules, info, () => info.Create(this)));
        }

        static TValue Get<TKey, TValue>(Dictionary<TKey, TValue> cache, TKey key, Func<TValue> create)
        {
            if (!cache.TryGetValue(key, out var value))
                cache[key] = value = create();
            return value;
        }

        public Login Login { get; }
        Session ISessionable.Session => this;
        internal Database Database => Login.Database;
        public Indexer<TableInfo, Table> Tables { get; }
        public Indexer<KeyInfo, TableKey> Keys { get; }
        public Indexer<ModuleInfo, Module> Modules { get; }
        public List<Verifier> Verifiers { get; } = new List<Verifier>();
        public ServerEvents ServerEvents { get; } = new ServerEvents();
        public ChangeInfos ChangeInfos => new ChangeInfos(Database);

        public ITransaction Logout(bool editMode) => new Transaction();

        /// <summary>The module whose generated code declares the given table type.</summary>
        internal Module ModuleOf(Type tableType)
        {
            for (var type = tableType; type != null; type = type.BaseType)
            {
                var moduleType = type.DeclaringType;
                if (moduleType != null && typeof(Module).IsAssignableFrom(moduleType))
                {
                    List<ModuleInfo> all;
                    lock (ModuleInfo.All) all = ModuleInfo.All.ToList();
                    return all.Select(info => Modules[info]).First(m => m.GetType() == moduleType);
                }
            }
            return null;
        }

        /// <summary>Ends a unit of work: contractors whose EFaktura changed go to the archive services, then the server events run.</summary>
        public void Save()
        {
            var zmienieni = new List<Kontrahent>();
            lock (Database.ZapisaneEFaktura)
            {
                foreach (Kontrahent k in Database.Rows(Kontrahenci.Nazwa).ToList())
                {
                    Database.ZapisaneEFaktura.TryGetValue(k, out var zapisana);
                    if (zapisana != k.EFaktura)
                    {
                        Database.ZapisaneEFaktura[k] = k.EFaktura;
                        zmienieni.Add(k);
                    }
                }
            }
            foreach (var k in zmienieni)
                foreach (var service in Login.Services<IKontrahentArchiwumService>())
                    service.EFakturaZmiana(new KontrahentArchiwumArgs(k));
            ServerEvents.Run();
        }

        public void InvokeChanged() { }

        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(IReportService))
                return new ReportService();
            return Login.Services(serviceType).FirstOrDefault();
        }

        public void Dispose() { }

        class Transaction : ITransaction
        {
            public void Commit() { }
            public void CommitUI() { }
            public void Dispose() { }
        }
    }

    public class Indexer<TKey, TValue>
    {
        readonly Func<TKey, TValue> get;
        public Indexer(Func<TKey, TValue> get) { this.get = get; }
        public TValue this[TKey key] => get(key);
    }

    public class Indexer<TKey1, TKey2, TValue>
    {
        readonly Func<TKey1, TKey2, TValue> get;
        public Indexer(Func<TKey1, TKey2, TValue> get) { this.get = get; }
        public TValue this[TKey1 key1, TKey2 key2] => get(key1, key2);
    }

    public delegate void BusEventHandler(BusEventArgs args);

    public abstract class BusEventArgs { }

    public class ServerEvents
    {
        readonly List<(BusEventHandler Handler, BusEventArgs Args)> events = new List<(BusEventHandler, BusEventArgs)>();

        public void Add(BusEventHandler handler, BusEventArgs args)
        {
            if (!events.Any(e => e.Args.Equals(args)))
                events.Add((handler, args));
        }

        internal void Run()
        {
            var run = events.ToList();
            events.Clear();
            foreach (var e in run)
                e.Handler(e.Args);
        }
    }

    public enum ChangeInfoType { Modification, Sent }

    public class ChangeInfo
    {
        internal ChangeInfo(Row row, ChangeInfoType type, string text)
        {
            Row = row;
            Type = type;
            Text = text;
        }

        public Row Row { get; }
        public ChangeInfoType Type { get; }
        public string Text { get; }
    }

    public class ChangeInfos
    {
        readonly Database database;
        internal ChangeInfos(Database database) { this.database = database; }

        public void Add(Row row, ChangeInfoType type, string text)
        {
            lock (database.ChangeInfos) database.ChangeInfos.Add(new ChangeInfo(row, type, text));
        }
    }

    public class Context : ISessionable
    {
        readonly List<object> values = new List<object>();

        public Context(Session session) { Session = session; }

        public Session Session { get; }

        public void Set(object value)
        {
            if (value != null)
                values.Insert(0, value);
        }

        public T Get<T>() => values.OfType<T>().FirstOrDefault();

        public object Get(Type type) => values.FirstOrDefault(type.IsInstanceOfType);
    }

    public class ContextBase : ISessionable
    {
        public ContextBase(Context context) { Context = context; }
        public Context Context { get; }
        public Session Session => Context.Session;
    }

    public abstract class Module : ISessionable
    {
        protected Module(Session session) { Session = session; }
        public Session Session { get; }
    }

    public class RowCreator { }

    public abstract class Table : IEnumerable
    {
        TableInfo info;

        internal void Attach(Session session, TableInfo tableInfo)
        {
            Session = session;
            info = tableInfo;
        }

        public Session Session { get; private set; }
        public Module Module => Session.ModuleOf(GetType());
        internal List<Row> Rows => Session.Database.Rows(info.Name);
        internal IEnumerable<Row> Snapshot() { lock (Rows) return Rows.ToList(); }

        public void AddRow(Row row)
        {
            row.Added(this, Session.Database.NextId());
            lock (Rows) Rows.Add(row);
            row.InvokeAdded();
        }

        public Row this[int id] => Snapshot().FirstOrDefault(r => r.ID == id);
        public Row[] this[int[] ids] => ids.Select(id => this[id]).ToArray();

        protected IQueryable<T> AsQuery<T>() => Snapshot().OfType<T>().AsQueryable();

        protected virtual Row CreateRow(RowCreator creator) => null;
        protected virtual void PrepareNames(StringBuilder names, string divider) { }

        public IEnumerator GetEnumerator() => Snapshot().GetEnumerator();
    }

    /// <summary>A table of the host's own rows, looked up through queries over the database.</summary>
    public abstract class HostTable<T> : Table where T : Row
    {
        protected SubTable<T> Where(Func<T, bool> condition) => new SubTable<T>(() => Snapshot().OfType<T>().Where(condition));
    }

    public abstract class GuidedTable<T> : HostTable<T> where T : GuidedRow
    {
        public T this[Guid guid] => Snapshot().OfType<T>().FirstOrDefault(r => r.Guid == guid)
            ?? throw new RowNotFoundException(guid);
    }

    public class RowNotFoundException : Exception
    {
        public RowNotFoundException(object key) : base("Nie znaleziono wiersza: " + key + ".") { }
    }

    public abstract class TableKey
    {
        protected TableKey(Table table) { Table = table; }

        public Table Table { get; }

        protected abstract object[] GetData(Row row, Record rec);

        internal IEnumerable<Row> Matching(object[] values) =>
            Table.Snapshot().Where(row =>
            {
                var data = GetData(row, row.GetRecordForKey());
                return values.Select((v, i) => Equals(v, data[i])).All(x => x);
            });
    }

    public abstract class Key<T> : TableKey where T : Row
    {
        protected Key(Table table) : base(table) { }

        protected T Find(object[] values) => (T)Matching(values).FirstOrDefault();
    }

    public class SubTable : IEnumerable
    {
        readonly Func<IEnumerable<Row>> rows;

        public SubTable(Func<IEnumerable<Row>> rows) { this.rows = rows; }

        public Row GetNext() => rows().FirstOrDefault();

        public View CreateView() => new View(this);

        public IEnumerator GetEnumerator() => rows().ToList().GetEnumerator();
    }

    public class SubTable<T> : SubTable where T : Row
    {
        public SubTable(TableKey key, params object[] values) : base(() => key.Matching(values)) { }

        public SubTable(Func<IEnumerable<T>> rows) : base(rows) { }

        public new T GetNext() => (T)base.GetNext();
    }

    public class View : IEnumerable
    {
        readonly SubTable source;

        internal View(SubTable source) { this.source = source; }

        public FieldCondition Condition { get; set; }
        public NewRowAttribute[] NewRows { get; set; }

        public IEnumerator GetEnumerator() =>
            source.Cast<Row>().Where(r => Condition == null || Condition.IsTrue(r)).ToList().GetEnumerator();
    }

    public class NewRowAttribute : Attribute
    {
        public NewRowAttribute(string caption, Type rowType)
        {
            Caption = caption;
            RowType = rowType;
        }

        public string Caption { get; }
        public Type RowType { get; }
    }

    public abstract class FieldCondition
    {
        public abstract bool IsTrue(object row);

        public static FieldCondition operator &(FieldCondition left, FieldCondition right) => new And(left, right);

        public class Equal : FieldCondition
        {
            readonly string field;
            readonly object value;

            public Equal(string field, object value)
            {
                this.field = field;
                this.value = value;
            }

            public override bool IsTrue(object row) => Equals(row.GetType().GetProperty(field)?.GetValue(row), value);
        }

        class And : FieldCondition
        {
            readonly FieldCondition left, right;

            public And(FieldCondition left, FieldCondition right)
            {
                this.left = left;
                this.right = right;
            }

            public override bool IsTrue(object row) => left.IsTrue(row) && right.IsTrue(row);
        }
    }

    public enum RowState { Detached, Added, Deleted }

    public enum AccessRights { }

    public abstract class Record
    {
        public abstract Record Clone();
        public abstract void Load(RecordReader creator);
    }

    public abstract class RecordReader
    {
        public abstract IRow Read_Row(string table);
        public abstract int Read_int();
        public abstract string Read_string();
        public abstract bool Read_boolean();
    }

    public interface IRecordInvoker<TRow, TResult>
    {
        TResult InvokeAction(Delegate action, Action<Record, Delegate> invoke);
    }

    public delegate void RowDelegate<TRow>(TRow row);
    public delegate void RowDelegate<TRow, TValue>(TRow row, ref TValue value);
    public delegate void RowAccessRightsDelegate<TRow>(TRow row, ref AccessRights result);
    public delegate void RowReadOnlyDelegate<TRow>(TRow row, ref bool result);

    public abstract class Row : IRow
    {
        Record record;

        protected Row() { }
        protected Row(bool guided) { }

        public int ID { get; private set; }
        public RowState State { get; private set; }
        public Table Table { get; private set; }
        public Session Session => Table?.Session;

        internal void Added(Table table, int id)
        {
            Table = table;
            ID = id;
            State = RowState.Added;
        }

        internal void InvokeAdded() => OnAdded();

        protected virtual TableInfo TableInfo => null;
        protected virtual Row PrimaryRow => null;
        protected virtual void AssignRecord(Record rec) { }

        internal Record GetRecordForKey()
        {
            GetRecord();
            return record;
        }

        protected void GetRecord()
        {
            if (record == null && TableInfo != null)
                AssignRecord(record = TableInfo.CreateRecord());
        }

        protected void GetEdit(bool newRecord)
        {
            GetRecord();
            OnEditing();
        }

        protected Row GetRowReference(ref IRow reference) => (Row)reference;

        protected void ResyncSet(KeyInfo key) { }

        protected virtual void LockGuidedRoot() { }
        protected void LockGuidedRoot(Row root) { }
        public virtual GuidedRow GetGuidedRoot() => null;

        public bool IsReadOnly() => CalcReadOnly();
        protected virtual bool CalcReadOnly() => false;
        public virtual AccessRights GetObjectRight() => CalcObjectRight();
        protected AccessRights CalcObjectRight() => default;
        protected virtual AccessRights GetParentsObjectRight() => CalcParentsObjectRight();
        protected AccessRights CalcParentsObjectRight() => default;

        public void Delete()
        {
            OnDeleting();
            lock (Table.Rows) Table.Rows.Remove(this);
            State = RowState.Deleted;
            OnDeleted();
        }

        protected virtual void OnAdded() { }
        protected virtual void OnLoaded() { }
        protected virtual void OnEditing() { }
        protected virtual void OnDeleting() { }
        protected virtual void OnDeleted() { }
        protected virtual void OnRepacked() { }
    }

    public abstract class GuidedRow : Row
    {
        protected GuidedRow() : base(true) { }
        public Guid Guid { get; set; } = Guid.NewGuid();
        public override GuidedRow GetGuidedRoot() => this;
    }

    public enum VerifierType { Error }

    public enum VerifierAction { Invoke }

    public abstract class Verifier
    {
        public virtual VerifierType Type => VerifierType.Error;
        public virtual string Description => GetType().Name;
        public virtual object Source => null;

        protected abstract bool IsValid();
        protected virtual bool IsAccept(object data, string property, VerifierAction action) => true;
    }

    public abstract class RequiredVerifier : Verifier
    {
        protected RequiredVerifier(IRow row, string property)
        {
            Row = row;
            Property = property;
        }

        public IRow Row { get; }
        public string Property { get; }
        public override object Source => Row;
        public override string Description => "Pole " + Property + " jest wymagane.";
    }

    public class RowException : Exception
    {
        public RowException(IRow row, string message) : base(message) { Row = row; }
        public IRow Row { get; }
    }

    public class RequiredException : RowException
    {
        public RequiredException(IRow row, string property) : base(row, "Pole " + property + " jest wymagane.") { }
    }

    public class SecondarySetException : RowException
    {
        public SecondarySetException(IRow row, string property) : base(row, "Pola " + property + " nie można zmienić.") { }
    }

    public class ValueToLongException : RowException
    {
        public ValueToLongException(IRow row, string property, int length)
            : base(row, "Wartość pola " + property + " jest dłuższa niż " + length + " znaków.") { }
    }

    public class InvalidOperationExException : InvalidOperationException
    {
        public InvalidOperationExException(string message) : base(message) { }
    }

    public enum FeatureTypeNumber { Text }

    public enum FeatureAlgorithm { UserDefined }

    public class FeatureDefinition : GuidedRow
    {
        public string TableName { get; set; }
        public string Name { get; set; }
        public Type FeatureType { get; set; } = typeof(string);
        public FeatureTypeNumber TypeNumber { get; set; }
        public FeatureAlgorithm Algorithm { get; set; }
        public override string ToString() => Name;
    }

    public class FeatureDefs : HostTable<FeatureDefinition>
    {
        public Indexer<string, SubTable<FeatureDefinition>> ByName => new Indexer<string, SubTable<FeatureDefinition>>(table => Where(f => f.TableName == table));
    }

    public class ReportsSetting
    {
        readonly Database database;
        internal ReportsSetting(Database database) { this.database = database; }

        public bool OldMode
        {
            get => database.OldReportMode;
            set => database.OldReportMode = value;
        }
    }

    public class BusinessConfig
    {
        internal BusinessConfig(Database database) { ReportsSetting = new ReportsSetting(database); }
        public ReportsSetting ReportsSetting { get; }
    }

    /// <summary>A module of the host: one instance a session, its tables kept in the login's database.</summary>
    public abstract class HostModule<T> : Module where T : HostModule<T>
    {
        static readonly ModuleInfo info = new ModuleInfo(s => (T)Activator.CreateInstance(typeof(T), s));
        static readonly Dictionary<string, TableInfo> tables = new Dictionary<string, TableInfo>();

        protected HostModule(Session session) : base(session) { }

        public static T GetInstance(ISessionable session) => (T)session.Session.Modules[info];

        protected TTable Tabela<TTable>(string name) where TTable : Table, new()
        {
            TableInfo tableInfo;
            lock (tables)
                if (!tables.TryGetValue(name, out tableInfo))
                    tables[name] = tableInfo = new TableInfo(name, () => new TTable());
            return (TTable)Session.Tables[tableInfo];
        }
    }

    public class BusinessModule : HostModule<BusinessModule>
    {
        public BusinessModule(Session session) : base(session) { }

        public FeatureDefs FeatureDefs => Tabela<FeatureDefs>("FeatureDefs");
        public BusinessConfig Config => new BusinessConfig(Session.Database);
    }

    /// <summary>Reads the assembly attributes of the host and of the add-ins in its folder.</summary>
    public static class AssemblyAttributes
    {
        static readonly Lazy<Assembly[]> assemblies = new Lazy<Assembly[]>(() =>
        {
            foreach (var file in Directory.GetFiles(AppContext.BaseDirectory, "Mirivio.*.dll"))
            {
                var name = AssemblyName.GetAssemblyName(file);
                if (!AppDomain.CurrentDomain.GetAssemblies().Any(a => AssemblyName.ReferenceMatchesDefinition(a.GetName(), name)))
                    Assembly.Load(name);
            }
            return AppDomain.CurrentDomain.GetAssemblies();
        });

        public static IEnumerable<T> GetCustom<T>(Func<T, bool> condition) where T : Attribute =>
            assemblies.Value.Concat(AppDomain.CurrentDomain.GetAssemblies()).Distinct()
                .SelectMany(a => a.GetCustomAttributes<T>()).Where(condition).ToList();
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class DxReportAttribute : Attribute
    {
        public DxReportAttribute(Type dataType, Type templateType)
        {
            DataType = dataType;
            TemplateType = templateType;
        }

        public Type DataType { get; }
        public Type TemplateType { get; }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class AspReportAttribute : Attribute
    {
        public AspReportAttribute(Type dataType, string templateFileName)
        {
            DataType = dataType;
            TemplateFileName = templateFileName;
        }

        public Type DataType { get; }
        public string TemplateFileName { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class CaptionAttribute : Attribute
    {
        public CaptionAttribute(string caption) { Caption = caption; }
        public string Caption { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class MaxLengthAttribute : Attribute
    {
        public MaxLengthAttribute(int length) { Length = length; }
        public int Length { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class RequiredAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public class ParentTableAttribute : Attribute
    {
        public ParentTableAttribute(string table) { Table = table; }
        public string Table { get; }
    }

    public enum ControlEditKind { EditComboBox }

    [AttributeUsage(AttributeTargets.All)]
    public class ControlEditAttribute : Attribute
    {
        public ControlEditAttribute(ControlEditKind kind) { Kind = kind; }
        public ControlEditKind Kind { get; }
    }

    /// <summary>A worker's property that the host fills from the context.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ContextAttribute : Attribute
    {
        public bool Required { get; set; }
    }

    public enum ActionTarget { ToolbarWithText }

    [Flags]
    public enum ActionMode
    {
        ConfirmSave = 1,
        Edit = 2,
        ReadOnlyFocusRow = 4,
        Progress = 8,
        SingleSession = 16,
        SingleSessionWeakReference = 32,
        OnceOpened = 64,
        NewTransaction = 128
    }

    /// <summary>A worker's method that the host offers as an action.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ActionAttribute : Attribute
    {
        public ActionAttribute(string caption) { Caption = caption; }
        public string Caption { get; }
        public int Priority { get; set; }
        public ActionTarget Target { get; set; }
        public ActionMode Mode { get; set; }
        public Commands.CommandShortcut CommandShortcut { get; set; }
    }

    public static class TraceInfo
    {
        public static void WriteProgress(string text) => System.Diagnostics.Trace.WriteLine(text);
        public static void SetProgressBar(int percent) => System.Diagnostics.Trace.WriteLine(percent + "%");
    }

    public class Log
    {
        readonly string file;

        public Log(string name, bool open) { file = FileName(name); }

        /// <summary>The text file that a log of the given name appends to.</summary>
        public static string FileName(string name) => Path.Combine(Path.GetTempPath(), name + ".log");

        public void WriteLine(string text)
        {
            lock (typeof(Log)) File.AppendAllText(file, DateTime.Now.ToString("s") + " " + text + Environment.NewLine);
        }
    }
}

namespace Mirivio.Commands
{
    public enum CommandShortcut
    {
        None = 0,
        CtrlShiftG = KeyboardModifiers.CtrlShift + 'G',
        CtrlShiftO = KeyboardModifiers.CtrlShift + 'O',
        CtrlShiftP = KeyboardModifiers.CtrlShift + 'P',
        CtrlShiftS = KeyboardModifiers.CtrlShift + 'S',
        CtrlShiftW = KeyboardModifiers.CtrlShift + 'W'
    }

    public static class KeyboardModifiers
    {
        public const int CtrlShift = 0x30000;
        public const CommandShortcut FullShift = (CommandShortcut)0x70000;
    }

    public static class Key
    {
        public const int W = 'W';
    }
}

namespace Mirivio.Langs
{
    [AttributeUsage(AttributeTargets.All)]
    public class TranslateIgnoreAttribute : Attribute { }
}
