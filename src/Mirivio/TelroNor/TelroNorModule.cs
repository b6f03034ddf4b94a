namespace Mirivio.TelroNor;

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Mirivio.Business;
using Mirivio.Business.App;
using Mirivio.Config;
using Mirivio.Core;
using Mirivio.CRM;
using Mirivio.Handel;
using Mirivio.Kasa;
using Mirivio.Magazyny;
using Mirivio.Towary;
using Mirivio.Types;

[GeneratedCode("Mirivio.Generator", "4")]
public class TelroNorModule : Mirivio.Business.Module
{
	#region static Module members

	static ModuleInfo moduleInfo;

	Mirivio.Core.CoreModule moduleCore;
	Mirivio.CRM.CRMModule moduleCRM;
	Mirivio.Kasa.KasaModule moduleKasa;
	Mirivio.Waluty.WalutyModule moduleWaluty;
	Mirivio.Towary.TowaryModule moduleTowary;
	Mirivio.Handel.HandelModule moduleHandel;
	Mirivio.Magazyny.MagazynyModule moduleMagazyny;

	public static readonly TableInfo Gm24DefsDokHanTableInfo;
	static KeyInfo keyInfoGm24DefDokHanDefinicja;
	static KeyInfo keyInfoGm24DefDokHanSchematDanych;
	static KeyInfo keyInfoGm24DefDokHanCechaWzorzec;
	public static readonly TableInfo Gm24KontrahenciTableInfo;
	static KeyInfo keyInfoGm24KontrahentKontrahent;

	TelroNorModule.ConfigNode config;

	static TelroNorModule()
	{
		moduleInfo = new ModuleInfo(session => new TelroNorModule(session));

		// Tables
		Gm24DefsDokHanTableInfo = new TableInfo.Create<Gm24DefsDokHan, Gm24DefDokHan, Gm24DefDokHanRecord>("Gm24DDH")
		{
	
		};
		// Keys
		keyInfoGm24DefDokHanDefinicja = new KeyInfo(Gm24DefsDokHanTableInfo, table => new Gm24DefDokHanTable.DefinicjaRelation(table))
		{
			Name = "Relacja pola Definicja",
			RelationTo = "DefDokHandlowego",
			DeleteCascade = true,
			PrimaryRelation = true,
			Unique = true,
			PrimaryKey = true,
			KeyFields = new string[] { @"Definicja" }
		};
		keyInfoGm24DefDokHanSchematDanych = new KeyInfo(Gm24DefsDokHanTableInfo, table => new Gm24DefDokHanTable.SchematDanychRelation(table))
		{
			Name = "Relacja pola SchematDanych",
			RelationTo = "DefXmlNag",
			KeyFields = new string[] { @"SchematDanych", "ID" }
		};
		keyInfoGm24DefDokHanCechaWzorzec = new KeyInfo(Gm24DefsDokHanTableInfo, table => new Gm24DefDokHanTable.CechaWzorzecRelation(table))
		{
			Name = "Relacja pola CechaWzorzec",
			RelationTo = "FeatureDefinition",
			KeyFields = new string[] { @"CechaWzorzec", "ID" }
		};

		Gm24KontrahenciTableInfo = new TableInfo.Create<Gm24Kontrahenci, Gm24Kontrahent, Gm24KontrahentRecord>("Gm24K");
		// Keys
		keyInfoGm24KontrahentKontrahent = new KeyInfo(Gm24KontrahenciTableInfo, table => new Gm24KontrahentTable.KontrahentRelation(table))
		{
			Name = "Relacja pola Kontrahent",
			RelationTo = "Kontrahent",
			DeleteCascade = true,
			PrimaryRelation = true,
			Unique = true,
			PrimaryKey = true,
			KeyFields = new string[] { @"Kontrahent" }
		};
	}

	public static TelroNorModule GetInstance(ISessionable session) { return (TelroNorModule)session?.Session?.Modules[moduleInfo]; }

	#endregion

	private TelroNorModule(Mirivio.Business.Session session) : base(session) { }

	[Browsable(false)]
	public Mirivio.Core.CoreModule Core { get { return moduleCore ?? (moduleCore = Mirivio.Core.CoreModule.GetInstance(this.Session)); } }

	[Browsable(false)]
	public Mirivio.CRM.CRMModule CRM { get { return moduleCRM ?? (moduleCRM = Mirivio.CRM.CRMModule.GetInstance(this.Session)); } }

	[Browsable(false)]
	public Mirivio.Kasa.KasaModule Kasa { get { return moduleKasa ?? (moduleKasa = Mirivio.Kasa.KasaModule.GetInstance(this.Session)); } }

	[Browsable(false)]
	public Mirivio.Waluty.WalutyModule Waluty { get { return moduleWaluty ?? (moduleWaluty = Mirivio.Waluty.WalutyModule.GetInstance(this.Session)); } }

	[Browsable(false)]
	public Mirivio.Towary.TowaryModule Towary { get { return moduleTowary ?? (moduleTowary = Mirivio.Towary.TowaryModule.GetInstance(this.Session)); } }

	[Browsable(false)]
	public Mirivio.Handel.HandelModule Handel { get { return moduleHandel ?? (moduleHandel = Mirivio.Handel.HandelModule.GetInstance(this.Session)); } }

	[Browsable(false)]
	public Mirivio.Magazyny.MagazynyModule Magazyny { get { return moduleMagazyny ?? (moduleMagazyny = Mirivio.Magazyny.MagazynyModule.GetInstance(this.Session)); } }

	public Gm24DefsDokHan Gm24DefsDokHan { get { return (Gm24DefsDokHan)this.Session.Tables[Gm24DefsDokHanTableInfo]; } }

	public Gm24Kontrahenci Gm24Kontrahenci { get { return (Gm24Kontrahenci)this.Session.Tables[Gm24KontrahenciTableInfo]; } }

	public TelroNorModule.ConfigNode Config
	{
		get
		{
			if (config == null)
			{
				CfgManager manager = new CfgManager(this.Session);
				config = new TelroNorModule.ConfigNode(manager.Root.FindSubNode("TelroNor", true));
			}
			return config;
		}
	}

	// Class wrapping a collection of records of definicji dokumentów.
	[Caption("TelroNor - Defincje dokumentu.")]
	public
		abstract class Gm24DefDokHanTable : Mirivio.Business.Table
	{
		protected Gm24DefDokHanTable() {}

		public Gm24DefDokHanTable.DefinicjaRelation WgDefinicja { get { return (Gm24DefDokHanTable.DefinicjaRelation)this.Session.Keys[TelroNorModule.keyInfoGm24DefDokHanDefinicja]; } }
		public Gm24DefDokHanTable.SchematDanychRelation WgSchematDanych { get { return (Gm24DefDokHanTable.SchematDanychRelation)this.Session.Keys[TelroNorModule.keyInfoGm24DefDokHanSchematDanych]; } }
		public Gm24DefDokHanTable.CechaWzorzecRelation WgCechaWzorzec { get { return (Gm24DefDokHanTable.CechaWzorzecRelation)this.Session.Keys[TelroNorModule.keyInfoGm24DefDokHanCechaWzorzec]; } }
		public new TelroNorModule Module { get { return (TelroNorModule)base.Module; } }

		public IQueryable<Gm24DefDokHan> AsQuery()
		{
			return base.AsQuery<Gm24DefDokHan>();
		}

		public new Gm24DefDokHan this[int id] { get { return (Gm24DefDokHan)base[id]; } }

		public new Gm24DefDokHan[] this[int[] ids] { get { return (Gm24DefDokHan[])base[ids]; } }

		protected override Mirivio.Business.Row CreateRow(Mirivio.Business.RowCreator creator)
		{
			return new Gm24DefDokHan();
		}

		[Mirivio.Langs.TranslateIgnore]
			protected sealed override void PrepareNames(System.Text.StringBuilder names, string divider)
		{
			names.Append(divider);
			names.Append("Definicja");
			names.Append(divider);
			names.Append("SchematDanych");
			names.Append(divider);
			names.Append("Katalog");
			names.Append(divider);
			names.Append("SzablonFaktury");
			names.Append(divider);
			names.Append("SzablonDokumentu");
			names.Append(divider);
			names.Append("RodzajWydruku");
			names.Append(divider);
			names.Append("Wzorzec");
			names.Append(divider);
			names.Append("CechaWzorzec");
		}

		public class DefinicjaRelation : Key<Gm24DefDokHan>
		{
			internal DefinicjaRelation(Mirivio.Business.Table table) : base(table) { }
			protected override object[] GetData(Mirivio.Business.Row row, Mirivio.Business.Record rec)
			{
				return new object[] { ((Gm24DefDokHanRecord)rec).Definicja };
			}

			public new Gm24DefDokHan this[Mirivio.Handel.DefDokHandlowego definicja] { get { return base.Find(new object[] { definicja }); } }
		}

		public class SchematDanychRelation : Key<Gm24DefDokHan>
		{
			internal SchematDanychRelation(Mirivio.Business.Table table) : base(table) { }
			protected override object[] GetData(Mirivio.Business.Row row, Mirivio.Business.Record rec)
			{
				return new object[] { ((Gm24DefDokHanRecord)rec).SchematDanych, row.ID };
			}

			public SubTable<Gm24DefDokHan> this[Mirivio.Core.DefXmlNag schematdanych] { get { return new SubTable<Gm24DefDokHan>(this, schematdanych); } }
		}

		public class CechaWzorzecRelation : Key<Gm24DefDokHan>
		{
			internal CechaWzorzecRelation(Mirivio.Business.Table table) : base(table) { }
			protected override object[] GetData(Mirivio.Business.Row row, Mirivio.Business.Record rec)
			{
				return new object[] { ((Gm24DefDokHanRecord)rec).CechaWzorzec, row.ID };
			}

			public SubTable<Gm24DefDokHan> this[Mirivio.Business.FeatureDefinition cechawzorzec] { get { return new SubTable<Gm24DefDokHan>(this, cechawzorzec); } }
		}
	} // class Gm24DefDokHanTable

	// Class implementing a single row of definicji dokumentów.
	[Caption("TelroNor - Defincja dokumentu")]
	public
		abstract class Gm24DefDokHanRow : Mirivio.Business.Row
	{
		// Pole Katalog has a maximum length of 128 characters.
		public const int KatalogLength = 128;
		// Pole SzablonFaktury has a maximum length of 128 characters.
		public const int SzablonFakturyLength = 128;
		// Pole SzablonDokumentu has a maximum length of 128 characters.
		public const int SzablonDokumentuLength = 128;
		// Pole Wzorzec has a maximum length of 512 characters.
		public const int WzorzecLength = 512;

		Gm24DefDokHanRecord record;
		protected override void AssignRecord(Mirivio.Business.Record rec)
		{
			this.record = (Gm24DefDokHanRecord)rec;
		}

		protected Gm24DefDokHanRow() : base(true) { }

		protected override Mirivio.Business.Row PrimaryRow { get { return Definicja; } }

		// Pole Definicja is a required field holding reference to object DefDokHandlowego.
		[Description("Opcje dotyczące wybranej definicji dokumentu handlowego.")]
		[Caption("Definicja")]
		[Required]
		public Mirivio.Handel.DefDokHandlowego Definicja
		{
			get
			{
				if (this.record == null) this.GetRecord();
				return (Mirivio.Handel.DefDokHandlowego)this.GetRowReference(ref this.record.Definicja);
			}
			set
			{
				TelroNorModule.Gm24DefDokHanSchema.DefinicjaBeforeEdit?.Invoke((Gm24DefDokHanRow)this, ref value);
				this.GetEdit(this.record == null);
				if (value == null) throw new Mirivio.Business.RequiredException(this, "Definicja");
				if (this.record.Definicja != null) throw new Mirivio.Business.SecondarySetException(this, "Definicja");
				this.record.Definicja = value;
				this.LockGuidedRoot();
				if (this.State != 0) this.ResyncSet(TelroNorModule.keyInfoGm24DefDokHanDefinicja);
				TelroNorModule.Gm24DefDokHanSchema.DefinicjaAfterEdit?.Invoke((Gm24DefDokHanRow)this);
			}
		}

		public bool IsReadOnlyDefinicja() { return this.IsReadOnly() || this.Definicja != null; }

		// Pole SchematDanych has type DefXmlNag.
		[Description("Schemat danych wykorzystywany do wysyłania dokumentów.")]
		[Category("eFaktura")]
		[Caption("Schemat danych")]
		public Mirivio.Core.DefXmlNag SchematDanych
		{
			get
			{
				if (this.record == null) this.GetRecord();
				return (Mirivio.Core.DefXmlNag)this.GetRowReference(ref this.record.SchematDanych);
			}
			set
			{
				TelroNorModule.Gm24DefDokHanSchema.SchematDanychBeforeEdit?.Invoke((Gm24DefDokHanRow)this, ref value);
				this.GetEdit(this.record == null);
				this.record.SchematDanych = value;
				if (this.State != 0) this.ResyncSet(TelroNorModule.keyInfoGm24DefDokHanSchematDanych);
				TelroNorModule.Gm24DefDokHanSchema.SchematDanychAfterEdit?.Invoke((Gm24DefDokHanRow)this);
			}
		}
		// Pole Katalog has type string and is a string field with a maximum length of 128 characters.
		[Description("Katalog GM24, w którym umieszczane są wysyłane dokumenty.")]
		[Category("eFaktura")]
		[Caption("Katalog")]
		[MaxLength(128)]
		public string Katalog
		{
			get
			{
				if (this.record == null) this.GetRecord();
				return this.record.Katalog;
			}
			set
			{
				TelroNorModule.Gm24DefDokHanSchema.KatalogBeforeEdit?.Invoke((Gm24DefDokHanRow)this, ref value);
				if (value != null) value = value.TrimEnd();
				if (value.Length > Gm24DefDokHanRow.KatalogLength) throw new Mirivio.Business.ValueToLongException(this, "Katalog", Gm24DefDokHanRow.KatalogLength);
				this.GetEdit(this.record == null);
				this.record.Katalog = value;
				TelroNorModule.Gm24DefDokHanSchema.KatalogAfterEdit?.Invoke((Gm24DefDokHanRow)this);
			}
		}
		// Pole SzablonFaktury has type string and is a string field with a maximum length of 128 characters.
		[Description("Szablon GM24 wykorzystywany przy wysyłaniu e-faktur.")]
		[Category("eFaktura")]
		[Caption("Szablon")]
		[MaxLength(128)]
		public string SzablonFaktury
		{
			get
			{
				if (this.record == null) this.GetRecord();
				return this.record.SzablonFaktury;
			}
			set
			{
				TelroNorModule.Gm24DefDokHanSchema.SzablonFakturyBeforeEdit?.Invoke((Gm24DefDokHanRow)this, ref value);
				if (value != null) value = value.TrimEnd();
				if (value.Length > Gm24DefDokHanRow.SzablonFakturyLength) throw new Mirivio.Business.ValueToLongException(this, "SzablonFaktury", Gm24DefDokHanRow.SzablonFakturyLength);
				this.GetEdit(this.record == null);
				this.record.SzablonFaktury = value;
				TelroNorModule.Gm24DefDokHanSchema.SzablonFakturyAfterEdit?.Invoke((Gm24DefDokHanRow)this);
			}
		}
		// Pole SzablonDokumentu has type string and is a string field with a maximum length of 128 characters.
		[Description("Szablon GM24 wykorzystywany przy wysyłaniu obrazów dokumentów.")]
		[Category("eFaktura")]
		[Caption("Szablon")]
		[MaxLength(128)]
		public string SzablonDokumentu
		{
			get
			{
				if (this.record == null) this.GetRecord();
				return this.record.SzablonDokumentu;
			}
			set
			{
				TelroNorModule.Gm24DefDokHanSchema.SzablonDokumentuBeforeEdit?.Invoke((Gm24DefDokHanRow)this, ref value);
				if (value != null) value = value.TrimEnd();
				if (value.Length > Gm24DefDokHanRow.SzablonDokumentuLength) throw new Mirivio.Business.ValueToLongException(this, "SzablonDokumentu", Gm24DefDokHanRow.SzablonDokumentuLength);
				this.GetEdit(this.record == null);
				this.record.SzablonDokumentu = value;
				TelroNorModule.Gm24DefDokHanSchema.SzablonDokumentuAfterEdit?.Invoke((Gm24DefDokHanRow)this);
			}
		}
		// Pole RodzajWydruku has type RodzajWydruku.
		[Description("Rodzaj wydruku.")]
		[Category("Wydruk")]
		[Caption("Rodzaj wydruku")]
		public RodzajWydruku RodzajWydruku
		{
			get
			{
				if (this.record == null) this.GetRecord();
				return this.record.RodzajWydruku;
			}
			set
			{
				TelroNorModule.Gm24DefDokHanSchema.RodzajWydrukuBeforeEdit?.Invoke((Gm24DefDokHanRow)this, ref value);
				this.GetEdit(this.record == null);
				this.record.RodzajWydruku = value;
				TelroNorModule.Gm24DefDokHanSchema.RodzajWydrukuAfterEdit?.Invoke((Gm24DefDokHanRow)this);
			}
		}
		// Pole Wzorzec has type string and is a string field with a maximum length of 512 characters.
		[Category("Wydruk")]
		[Caption("Wzorzec wydruku")]
		[MaxLength(512)]
		public string Wzorzec
		{
			get
			{
				if (this.record == null) this.GetRecord();
				return this.record.Wzorzec;
			}
			set
			{
				TelroNorModule.Gm24DefDokHanSchema.WzorzecBeforeEdit?.Invoke((Gm24DefDokHanRow)this, ref value);
				if (value != null) value = value.TrimEnd();
				if (value.Length > Gm24DefDokHanRow.WzorzecLength) throw new Mirivio.Business.ValueToLongException(this, "Wzorzec", Gm24DefDokHanRow.WzorzecLength);
				this.GetEdit(this.record == null);
				this.record.Wzorzec = value;
				TelroNorModule.Gm24DefDokHanSchema.WzorzecAfterEdit?.Invoke((Gm24DefDokHanRow)this);
			}
		}

		// Pole CechaWzorzec has type FeatureDefinition.
		[Description("Definicja cechy algorytmicznej, służącej do ustalania wzorca wydruku.")]
		public Mirivio.Business.FeatureDefinition CechaWzorzec
		{
			get
			{
				if (this.record == null) this.GetRecord();
				return (Mirivio.Business.FeatureDefinition)this.GetRowReference(ref this.record.CechaWzorzec);
			}
			set
			{
				TelroNorModule.Gm24DefDokHanSchema.CechaWzorzecBeforeEdit?.Invoke((Gm24DefDokHanRow)this, ref value);
				this.GetEdit(this.record == null);
				this.record.CechaWzorzec = value;
				if (this.State != 0) this.ResyncSet(TelroNorModule.keyInfoGm24DefDokHanCechaWzorzec);
				TelroNorModule.Gm24DefDokHanSchema.CechaWzorzecAfterEdit?.Invoke((Gm24DefDokHanRow)this);
			}
		}

		[Browsable(false)]
		public new Gm24DefsDokHan Table
		{
			get { return (Gm24DefsDokHan)base.Table; }
		}

		[Browsable(false)]
		public TelroNorModule Module { get { return this.Table.Module; } }

		protected override Mirivio.Business.App.TableInfo TableInfo { get { return TelroNorModule.Gm24DefsDokHanTableInfo; } }

		public sealed override AccessRights GetObjectRight()
		{
			AccessRights result = CalcObjectRight();
			TelroNorModule.Gm24DefDokHanSchema.OnCalcObjectRight?.Invoke((Gm24DefDokHanRow)this, ref result);
			return result;
		}

		protected sealed override Mirivio.Business.AccessRights GetParentsObjectRight()
		{
			Mirivio.Business.AccessRights result = CalcParentsObjectRight();
			TelroNorModule.Gm24DefDokHanSchema.OnCalcParentsObjectRight?.Invoke((Gm24DefDokHanRow)this, ref result);
			return result;
		}

		protected override bool CalcReadOnly()
		{
			bool result = false;
			TelroNorModule.Gm24DefDokHanSchema.OnCalcReadOnly?.Invoke((Gm24DefDokHanRow)this, ref result);
			return result;
		}

		protected override void OnAdded()
		{
			base.OnAdded();
			Session.Verifiers.Add(new DefinicjaRequiredVerifier(this));
			TelroNorModule.Gm24DefDokHanSchema.OnAdded?.Invoke((Gm24DefDokHanRow)this);
		}

		protected override void OnLoaded()
		{
			base.OnLoaded();
			TelroNorModule.Gm24DefDokHanSchema.OnLoaded?.Invoke((Gm24DefDokHanRow)this);
		}

		protected override void OnEditing()
		{
			base.OnEditing();
			TelroNorModule.Gm24DefDokHanSchema.OnEditing?.Invoke((Gm24DefDokHanRow)this);
		}

		protected override void OnDeleting()
		{
			base.OnDeleting();
			TelroNorModule.Gm24DefDokHanSchema.OnDeleting?.Invoke((Gm24DefDokHanRow)this);
		}

		protected override void OnDeleted()
		{
			base.OnDeleted();
			TelroNorModule.Gm24DefDokHanSchema.OnDeleted?.Invoke((Gm24DefDokHanRow)this);
		}

		protected override void OnRepacked()
		{
			base.OnRepacked();
			TelroNorModule.Gm24DefDokHanSchema.OnRepacked?.Invoke((Gm24DefDokHanRow)this);
		}

		protected override void LockGuidedRoot()
		{
			base.LockGuidedRoot(this.Definicja);
		}

		public override Mirivio.Business.GuidedRow GetGuidedRoot()
		{
			return this.Definicja?.GetGuidedRoot();
		}

		private class DefinicjaRequiredVerifier : RequiredVerifier
		{
			internal DefinicjaRequiredVerifier(Mirivio.Business.IRow row) : base(row, "Definicja") {}
			protected override bool IsValid()
			{
				return ((TelroNorModule.Gm24DefDokHanRow)this.Row).Definicja != null;
			}
		}
	} // class Gm24DefDokHanRow

	// Class implementing storage of a definicja dokumentu.
	public sealed class Gm24DefDokHanRecord : Mirivio.Business.Record
	{
		// Pole Definicja has type Mirivio.Business.IRow.
		[Required]
		[ParentTable("DefDokHandlowego")]
		public Mirivio.Business.IRow Definicja;
		// Pole SchematDanych has type Mirivio.Business.IRow.
		[ParentTable("DefXmlNag")]
		public Mirivio.Business.IRow SchematDanych;
		// Pole Katalog has type string and is a string field with a maximum length of 128 characters.
		[MaxLength(128)]
		public string Katalog = "";
		// Pole SzablonFaktury has type string and is a string field with a maximum length of 128 characters.
		[MaxLength(128)]
		public string SzablonFaktury = "";
		// Pole SzablonDokumentu has type string and is a string field with a maximum length of 128 characters.
		[MaxLength(128)]
		public string SzablonDokumentu = "";
		// Pole RodzajWydruku has type RodzajWydruku.
		public RodzajWydruku RodzajWydruku;
		// Pole Wzorzec has type string and is a string field with a maximum length of 512 characters.
		[MaxLength(512)]
		public string Wzorzec = "";
		// Pole CechaWzorzec has type Mirivio.Business.IRow.
		[ParentTable("FeatureDefinition")]
		public Mirivio.Business.IRow CechaWzorzec;
		public override Mirivio.Business.Record Clone()
		{
			return (Gm24DefDokHanRecord)base.MemberwiseClone();
		}

		public override void Load(Mirivio.Business.RecordReader creator)
		{

			this.Definicja = creator.Read_Row("DefDokHandlowych");
			this.SchematDanych = creator.Read_Row("DefsXmlNag");
			this.Katalog = creator.Read_string();
			this.SzablonFaktury = creator.Read_string();
			this.SzablonDokumentu = creator.Read_string();
			this.RodzajWydruku = (RodzajWydruku)creator.Read_int();
			this.Wzorzec = creator.Read_string();
			this.CechaWzorzec = creator.Read_Row("FeatureDefs");
		}
	} // class Gm24DefDokHanRecord

	// Delegates for schema events.
	public static class Gm24DefDokHanSchema
	{
		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow, Mirivio.Handel.DefDokHandlowego> DefinicjaBeforeEdit;
		public static void AddDefinicjaBeforeEdit(Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow, Mirivio.Handel.DefDokHandlowego> value) { DefinicjaBeforeEdit = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow, Mirivio.Handel.DefDokHandlowego>)System.Delegate.Combine(DefinicjaBeforeEdit, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow> DefinicjaAfterEdit;
		public static void AddDefinicjaAfterEdit(Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow> value) { DefinicjaAfterEdit = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow>)System.Delegate.Combine(DefinicjaAfterEdit, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow, Mirivio.Core.DefXmlNag> SchematDanychBeforeEdit;
		public static void AddSchematDanychBeforeEdit(Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow, Mirivio.Core.DefXmlNag> value) { SchematDanychBeforeEdit = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow, Mirivio.Core.DefXmlNag>)System.Delegate.Combine(SchematDanychBeforeEdit, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow> SchematDanychAfterEdit;
		public static void AddSchematDanychAfterEdit(Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow> value) { SchematDanychAfterEdit = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow>)System.Delegate.Combine(SchematDanychAfterEdit, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow, string> KatalogBeforeEdit;
		public static void AddKatalogBeforeEdit(Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow, string> value) { KatalogBeforeEdit = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow, string>)System.Delegate.Combine(KatalogBeforeEdit, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow> KatalogAfterEdit;
		public static void AddKatalogAfterEdit(Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow> value) { KatalogAfterEdit = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow>)System.Delegate.Combine(KatalogAfterEdit, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow, string> SzablonFakturyBeforeEdit;
		public static void AddSzablonFakturyBeforeEdit(Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow, string> value) { SzablonFakturyBeforeEdit = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow, string>)System.Delegate.Combine(SzablonFakturyBeforeEdit, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow> SzablonFakturyAfterEdit;
		public static void AddSzablonFakturyAfterEdit(Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow> value) { SzablonFakturyAfterEdit = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow>)System.Delegate.Combine(SzablonFakturyAfterEdit, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow, string> SzablonDokumentuBeforeEdit;
		public static void AddSzablonDokumentuBeforeEdit(Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow, string> value) { SzablonDokumentuBeforeEdit = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow, string>)System.Delegate.Combine(SzablonDokumentuBeforeEdit, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow> SzablonDokumentuAfterEdit;
		public static void AddSzablonDokumentuAfterEdit(Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow> value) { SzablonDokumentuAfterEdit = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow>)System.Delegate.Combine(SzablonDokumentuAfterEdit, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow, RodzajWydruku> RodzajWydrukuBeforeEdit;
		public static void AddRodzajWydrukuBeforeEdit(Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow, RodzajWydruku> value) { RodzajWydrukuBeforeEdit = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow, RodzajWydruku>)System.Delegate.Combine(RodzajWydrukuBeforeEdit, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow> RodzajWydrukuAfterEdit;
		public static void AddRodzajWydrukuAfterEdit(Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow> value) { RodzajWydrukuAfterEdit = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow>)System.Delegate.Combine(RodzajWydrukuAfterEdit, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow, string> WzorzecBeforeEdit;
		public static void AddWzorzecBeforeEdit(Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow, string> value) { WzorzecBeforeEdit = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow, string>)System.Delegate.Combine(WzorzecBeforeEdit, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow> WzorzecAfterEdit;
		public static void AddWzorzecAfterEdit(Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow> value) { WzorzecAfterEdit = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow>)System.Delegate.Combine(WzorzecAfterEdit, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow, Mirivio.Business.FeatureDefinition> CechaWzorzecBeforeEdit;
		public static void AddCechaWzorzecBeforeEdit(Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow, Mirivio.Business.FeatureDefinition> value) { CechaWzorzecBeforeEdit = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow, Mirivio.Business.FeatureDefinition>)System.Delegate.Combine(CechaWzorzecBeforeEdit, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow> CechaWzorzecAfterEdit;
		public static void AddCechaWzorzecAfterEdit(Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow> value) { CechaWzorzecAfterEdit = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow>)System.Delegate.Combine(CechaWzorzecAfterEdit, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow> OnLoaded;
		public static void AddOnLoaded(Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow> value) { OnLoaded = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow>)System.Delegate.Combine(OnLoaded, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow> OnAdded;
		public static void AddOnAdded(Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow> value) { OnAdded = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow>)System.Delegate.Combine(OnAdded, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow> OnEditing;
		public static void AddOnEditing(Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow> value) { OnEditing = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow>)System.Delegate.Combine(OnEditing, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow> OnDeleting;
		public static void AddOnDeleting(Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow> value) { OnDeleting = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow>)System.Delegate.Combine(OnDeleting, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow> OnDeleted;
		public static void AddOnDeleted(Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow> value) { OnDeleted = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow>)System.Delegate.Combine(OnDeleted, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow> OnRepacked;
		public static void AddOnRepacked(Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow> value) { OnRepacked = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24DefDokHanRow>)System.Delegate.Combine(OnRepacked, value); }

		internal static Mirivio.Business.RowAccessRightsDelegate<TelroNorModule.Gm24DefDokHanRow> OnCalcObjectRight;
		public static void AddOnCalcObjectRight(Mirivio.Business.RowAccessRightsDelegate<TelroNorModule.Gm24DefDokHanRow> value) { OnCalcObjectRight = (Mirivio.Business.RowAccessRightsDelegate<TelroNorModule.Gm24DefDokHanRow>)System.Delegate.Combine(OnCalcObjectRight, value); }

		internal static Mirivio.Business.RowAccessRightsDelegate<TelroNorModule.Gm24DefDokHanRow> OnCalcParentsObjectRight;
		public static void AddOnCalcParentsObjectRight(Mirivio.Business.RowAccessRightsDelegate<TelroNorModule.Gm24DefDokHanRow> value) { OnCalcParentsObjectRight = (Mirivio.Business.RowAccessRightsDelegate<TelroNorModule.Gm24DefDokHanRow>)System.Delegate.Combine(OnCalcParentsObjectRight, value); }

		internal static Mirivio.Business.RowReadOnlyDelegate<TelroNorModule.Gm24DefDokHanRow> OnCalcReadOnly;
		public static void AddOnCalcReadOnly(Mirivio.Business.RowReadOnlyDelegate<TelroNorModule.Gm24DefDokHanRow> value) { OnCalcReadOnly = (Mirivio.Business.RowReadOnlyDelegate<TelroNorModule.Gm24DefDokHanRow>)System.Delegate.Combine(OnCalcReadOnly, value); }
	} // static class Gm24DefDokHanSchema

	// Class wrapping a collection of records of kontrahenci.
	[Caption("TelroNor - Kontrahenci.")]
	public
		abstract class Gm24KontrahentTable : Mirivio.Business.Table
	{
		protected Gm24KontrahentTable() {}

		public Gm24KontrahentTable.KontrahentRelation WgKontrahent { get { return (Gm24KontrahentTable.KontrahentRelation)this.Session.Keys[TelroNorModule.keyInfoGm24KontrahentKontrahent]; } }
		public new TelroNorModule Module { get { return (TelroNorModule)base.Module; } }

		public IQueryable<Gm24Kontrahent> AsQuery()
		{
			return base.AsQuery<Gm24Kontrahent>();
		}

		public new Gm24Kontrahent this[int id] { get { return (Gm24Kontrahent)base[id]; } }

		public new Gm24Kontrahent[] this[int[] ids] { get { return (Gm24Kontrahent[])base[ids]; } }

		protected override Mirivio.Business.Row CreateRow(Mirivio.Business.RowCreator creator)
		{
			return new Gm24Kontrahent();
		}

		[Mirivio.Langs.TranslateIgnore]
			protected sealed override void PrepareNames(System.Text.StringBuilder names, string divider)
		{
			names.Append(divider);
			names.Append("Kontrahent");
			names.Append(divider);
			names.Append("WysylkaDokumentow");
			names.Append(divider);
			names.Append("Haslo");
			names.Append(divider);
			names.Append("WysylkaXml");
		}

		public class KontrahentRelation : Key<Gm24Kontrahent>
		{
			internal KontrahentRelation(Mirivio.Business.Table table) : base(table) { }
			protected override object[] GetData(Mirivio.Business.Row row, Mirivio.Business.Record rec)
			{
				return new object[] { ((Gm24KontrahentRecord)rec).Kontrahent };
			}

			public new Gm24Kontrahent this[Mirivio.CRM.Kontrahent kontrahent] { get { return base.Find(new object[] { kontrahent }); } }
		}
	} // class Gm24KontrahentTable

	// Class implementing a single row of kontrahenci.
	[Caption("TelroNor - Kontrahent")]
	public
		abstract class Gm24KontrahentRow : Mirivio.Business.Row
	{
		// Pole Haslo has a maximum length of 128 characters.
		public const int HasloLength = 128;

		Gm24KontrahentRecord record;
		protected override void AssignRecord(Mirivio.Business.Record rec)
		{
			this.record = (Gm24KontrahentRecord)rec;
		}

		protected Gm24KontrahentRow() : base(true) { }

		protected override Mirivio.Business.Row PrimaryRow { get { return Kontrahent; } }

		// Pole Kontrahent is a required field holding reference to object Kontrahent.
		[Description("Dodatkowe opcje kartoteki kontrahenta.")]
		[Caption("Kontrahent")]
		[Required]
		public Mirivio.CRM.Kontrahent Kontrahent
		{
			get
			{
				if (this.record == null) this.GetRecord();
				return (Mirivio.CRM.Kontrahent)this.GetRowReference(ref this.record.Kontrahent);
			}
			set
			{
				TelroNorModule.Gm24KontrahentSchema.KontrahentBeforeEdit?.Invoke((Gm24KontrahentRow)this, ref value);
				this.GetEdit(this.record == null);
				if (value == null) throw new Mirivio.Business.RequiredException(this, "Kontrahent");
				if (this.record.Kontrahent != null) throw new Mirivio.Business.SecondarySetException(this, "Kontrahent");
				this.record.Kontrahent = value;
				this.LockGuidedRoot();
				if (this.State != 0) this.ResyncSet(TelroNorModule.keyInfoGm24KontrahentKontrahent);
				TelroNorModule.Gm24KontrahentSchema.KontrahentAfterEdit?.Invoke((Gm24KontrahentRow)this);
			}
		}

		public bool IsReadOnlyKontrahent() { return this.IsReadOnly() || this.Kontrahent != null; }

		// Pole WysylkaDokumentow has type WysylkaDokumentow.
		[Description("Sposób wysyłania dokumentów.")]
		[Category("eFaktura")]
		[Caption("Wysyłanie dokumentów")]
		public WysylkaDokumentow WysylkaDokumentow
		{
			get
			{
				if (this.record == null) this.GetRecord();
				return this.record.WysylkaDokumentow;
			}
			set
			{
				TelroNorModule.Gm24KontrahentSchema.WysylkaDokumentowBeforeEdit?.Invoke((Gm24KontrahentRow)this, ref value);
				this.GetEdit(this.record == null);
				this.record.WysylkaDokumentow = value;
				TelroNorModule.Gm24KontrahentSchema.WysylkaDokumentowAfterEdit?.Invoke((Gm24KontrahentRow)this);
			}
		}
		// Pole Haslo has type string and is a string field with a maximum length of 128 characters.
		[Description("Hasło dostępu do dokumentów.")]
		[Category("eFaktura")]
		[Caption("Hasło")]
		[MaxLength(128)]
		public string Haslo
		{
			get
			{
				if (this.record == null) this.GetRecord();
				return this.record.Haslo;
			}
			set
			{
				TelroNorModule.Gm24KontrahentSchema.HasloBeforeEdit?.Invoke((Gm24KontrahentRow)this, ref value);
				if (value != null) value = value.TrimEnd();
				if (value.Length > Gm24KontrahentRow.HasloLength) throw new Mirivio.Business.ValueToLongException(this, "Haslo", Gm24KontrahentRow.HasloLength);
				this.GetEdit(this.record == null);
				this.record.Haslo = value;
				TelroNorModule.Gm24KontrahentSchema.HasloAfterEdit?.Invoke((Gm24KontrahentRow)this);
			}
		}
		// Pole WysylkaXml has type bool.
		[Description("Określa, czy wysyłać plik XML.")]
		[Category("eFaktura")]
		[Caption("Wysyłanie XML")]
		public bool WysylkaXml
		{
			get
			{
				if (this.record == null) this.GetRecord();
				return this.record.WysylkaXml;
			}
			set
			{
				TelroNorModule.Gm24KontrahentSchema.WysylkaXmlBeforeEdit?.Invoke((Gm24KontrahentRow)this, ref value);
				this.GetEdit(this.record == null);
				this.record.WysylkaXml = value;
				TelroNorModule.Gm24KontrahentSchema.WysylkaXmlAfterEdit?.Invoke((Gm24KontrahentRow)this);
			}
		}

		[Browsable(false)]
		public new Gm24Kontrahenci Table
		{
			get { return (Gm24Kontrahenci)base.Table; }
		}

		[Browsable(false)]
		public TelroNorModule Module { get { return this.Table.Module; } }

		protected override Mirivio.Business.App.TableInfo TableInfo { get { return TelroNorModule.Gm24KontrahenciTableInfo; } }

		public sealed override AccessRights GetObjectRight()
		{
			AccessRights result = CalcObjectRight();
			TelroNorModule.Gm24KontrahentSchema.OnCalcObjectRight?.Invoke((Gm24KontrahentRow)this, ref result);
			return result;
		}

		protected sealed override Mirivio.Business.AccessRights GetParentsObjectRight()
		{
			Mirivio.Business.AccessRights result = CalcParentsObjectRight();
			TelroNorModule.Gm24KontrahentSchema.OnCalcParentsObjectRight?.Invoke((Gm24KontrahentRow)this, ref result);
			return result;
		}

		protected override bool CalcReadOnly()
		{
			bool result = false;
			TelroNorModule.Gm24KontrahentSchema.OnCalcReadOnly?.Invoke((Gm24KontrahentRow)this, ref result);
			return result;
		}

		protected override void OnAdded()
		{
			base.OnAdded();
			Session.Verifiers.Add(new KontrahentRequiredVerifier(this));
			TelroNorModule.Gm24KontrahentSchema.OnAdded?.Invoke((Gm24KontrahentRow)this);
		}

		protected override void OnLoaded()
		{
			base.OnLoaded();
			TelroNorModule.Gm24KontrahentSchema.OnLoaded?.Invoke((Gm24KontrahentRow)this);
		}

		protected override void OnEditing()
		{
			base.OnEditing();
			TelroNorModule.Gm24KontrahentSchema.OnEditing?.Invoke((Gm24KontrahentRow)this);
		}

		protected override void OnDeleting()
		{
			base.OnDeleting();
			TelroNorModule.Gm24KontrahentSchema.OnDeleting?.Invoke((Gm24KontrahentRow)this);
		}

		protected override void OnDeleted()
		{
			base.OnDeleted();
			TelroNorModule.Gm24KontrahentSchema.OnDeleted?.Invoke((Gm24KontrahentRow)this);
		}

		protected override void OnRepacked()
		{
			base.OnRepacked();
			TelroNorModule.Gm24KontrahentSchema.OnRepacked?.Invoke((Gm24KontrahentRow)this);
		}

		protected override void LockGuidedRoot()
		{
			base.LockGuidedRoot(this.Kontrahent);
		}

		public override Mirivio.Business.GuidedRow GetGuidedRoot()
		{
			return this.Kontrahent?.GetGuidedRoot();
		}

		private class KontrahentRequiredVerifier : RequiredVerifier
		{
			internal KontrahentRequiredVerifier(Mirivio.Business.IRow row) : base(row, "Kontrahent") {}
			protected override bool IsValid()
			{
				return ((TelroNorModule.Gm24KontrahentRow)this.Row).Kontrahent != null;
			}
		}
	} // class Gm24KontrahentRow

	// Class implementing storage of a kontrahent.
	public sealed class Gm24KontrahentRecord : Mirivio.Business.Record
	{
		// Pole Kontrahent has type Mirivio.Business.IRow.
		[Required]
		[ParentTable("Kontrahent")]
		public Mirivio.Business.IRow Kontrahent;
		// Pole WysylkaDokumentow has type WysylkaDokumentow.
		public WysylkaDokumentow WysylkaDokumentow;
		// Pole Haslo has type string and is a string field with a maximum length of 128 characters.
		[MaxLength(128)]
		public string Haslo = "";
		// Pole WysylkaXml has type bool.
		public bool WysylkaXml;
		public override Mirivio.Business.Record Clone()
		{
			return (Gm24KontrahentRecord)base.MemberwiseClone();
		}

		public override void Load(Mirivio.Business.RecordReader creator)
		{

			this.Kontrahent = creator.Read_Row("Kontrahenci");
			this.WysylkaDokumentow = (WysylkaDokumentow)creator.Read_int();
			this.Haslo = creator.Read_string();
			this.WysylkaXml = creator.Read_boolean();
		}
	} // class Gm24KontrahentRecord

	// Delegates for schema events.
	public static class Gm24KontrahentSchema
	{
		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow, Mirivio.CRM.Kontrahent> KontrahentBeforeEdit;
		public static void AddKontrahentBeforeEdit(Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow, Mirivio.CRM.Kontrahent> value) { KontrahentBeforeEdit = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow, Mirivio.CRM.Kontrahent>)System.Delegate.Combine(KontrahentBeforeEdit, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow> KontrahentAfterEdit;
		public static void AddKontrahentAfterEdit(Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow> value) { KontrahentAfterEdit = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow>)System.Delegate.Combine(KontrahentAfterEdit, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow, WysylkaDokumentow> WysylkaDokumentowBeforeEdit;
		public static void AddWysylkaDokumentowBeforeEdit(Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow, WysylkaDokumentow> value) { WysylkaDokumentowBeforeEdit = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow, WysylkaDokumentow>)System.Delegate.Combine(WysylkaDokumentowBeforeEdit, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow> WysylkaDokumentowAfterEdit;
		public static void AddWysylkaDokumentowAfterEdit(Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow> value) { WysylkaDokumentowAfterEdit = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow>)System.Delegate.Combine(WysylkaDokumentowAfterEdit, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow, string> HasloBeforeEdit;
		public static void AddHasloBeforeEdit(Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow, string> value) { HasloBeforeEdit = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow, string>)System.Delegate.Combine(HasloBeforeEdit, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow> HasloAfterEdit;
		public static void AddHasloAfterEdit(Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow> value) { HasloAfterEdit = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow>)System.Delegate.Combine(HasloAfterEdit, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow, bool> WysylkaXmlBeforeEdit;
		public static void AddWysylkaXmlBeforeEdit(Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow, bool> value) { WysylkaXmlBeforeEdit = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow, bool>)System.Delegate.Combine(WysylkaXmlBeforeEdit, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow> WysylkaXmlAfterEdit;
		public static void AddWysylkaXmlAfterEdit(Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow> value) { WysylkaXmlAfterEdit = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow>)System.Delegate.Combine(WysylkaXmlAfterEdit, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow> OnLoaded;
		public static void AddOnLoaded(Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow> value) { OnLoaded = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow>)System.Delegate.Combine(OnLoaded, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow> OnAdded;
		public static void AddOnAdded(Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow> value) { OnAdded = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow>)System.Delegate.Combine(OnAdded, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow> OnEditing;
		public static void AddOnEditing(Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow> value) { OnEditing = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow>)System.Delegate.Combine(OnEditing, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow> OnDeleting;
		public static void AddOnDeleting(Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow> value) { OnDeleting = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow>)System.Delegate.Combine(OnDeleting, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow> OnDeleted;
		public static void AddOnDeleted(Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow> value) { OnDeleted = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow>)System.Delegate.Combine(OnDeleted, value); }

		internal static Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow> OnRepacked;
		public static void AddOnRepacked(Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow> value) { OnRepacked = (Mirivio.Business.RowDelegate<TelroNorModule.Gm24KontrahentRow>)System.Delegate.Combine(OnRepacked, value); }

		internal static Mirivio.Business.RowAccessRightsDelegate<TelroNorModule.Gm24KontrahentRow> OnCalcObjectRight;
		public static void AddOnCalcObjectRight(Mirivio.Business.RowAccessRightsDelegate<TelroNorModule.Gm24KontrahentRow> value) { OnCalcObjectRight = (Mirivio.Business.RowAccessRightsDelegate<TelroNorModule.Gm24KontrahentRow>)System.Delegate.Combine(OnCalcObjectRight, value); }

		internal static Mirivio.Business.RowAccessRightsDelegate<TelroNorModule.Gm24KontrahentRow> OnCalcParentsObjectRight;
		public static void AddOnCalcParentsObjectRight(Mirivio.Business.RowAccessRightsDelegate<TelroNorModule.Gm24KontrahentRow> value) { OnCalcParentsObjectRight = (Mirivio.Business.RowAccessRightsDelegate<TelroNorModule.Gm24KontrahentRow>)System.Delegate.Combine(OnCalcParentsObjectRight, value); }

		internal static Mirivio.Business.RowReadOnlyDelegate<TelroNorModule.Gm24KontrahentRow> OnCalcReadOnly;
		public static void AddOnCalcReadOnly(Mirivio.Business.RowReadOnlyDelegate<TelroNorModule.Gm24KontrahentRow> value) { OnCalcReadOnly = (Mirivio.Business.RowReadOnlyDelegate<TelroNorModule.Gm24KontrahentRow>)System.Delegate.Combine(OnCalcReadOnly, value); }
	} // static class Gm24KontrahentSchema

	public class ConfigNode : CfgNodeProxy
	{
		internal ConfigNode(CfgNode node) : base(node) { }

		public Ogolne Ogólne
		{
			get
			{
				return new Ogolne(this.Node.FindSubNode("Ogólne", true));
			}
		}

		public class OgólneLeaf : CfgNodeProxy
		{
			internal OgólneLeaf(CfgNode node) : base(node) { }

			public string Login
			{
				get
				{
					return (string)this.GetAttribute("Login", typeof(string), "");
				}
				set
				{
					this.SetAttribute("Login", value);
				}
			}

			public string Haslo
			{
				get
				{
					return (string)this.GetAttribute("Haslo", typeof(string), "");
				}
				set
				{
					this.SetAttribute("Haslo", value);
				}
			}

			public int ZachowacPliki
			{
				get
				{
					return (int)this.GetAttribute("ZachowacPliki", typeof(int), (int)0);
				}
				set
				{
					this.SetAttribute("ZachowacPliki", value);
				}
			}

			public string Katalog
			{
				get
				{
					return (string)this.GetAttribute("Katalog", typeof(string), "");
				}
				set
				{
					this.SetAttribute("Katalog", value);
				}
			}

			public int Konto
			{
				get
				{
					return (int)this.GetAttribute("Konto", typeof(int), 0);
				}
				set
				{
					this.SetAttribute("Konto", value);
				}
			}

			public bool WysylkaWszystkichDokumentow
			{
				get
				{
					return (bool)this.GetAttribute("WysylkaWszystkichDokumentow", typeof(bool), false);
				}
				set
				{
					this.SetAttribute("WysylkaWszystkichDokumentow", value);
				}
			}

			public bool ZnakowanieCzasem
			{
				get
				{
					return (bool)this.GetAttribute("ZnakowanieCzasem", typeof(bool), false);
				}
				set
				{
					this.SetAttribute("ZnakowanieCzasem", value);
				}
			}

			public int RodzajIdentyfikatoraDokumentu
			{
				get
				{
					return (int)this.GetAttribute("RodzajIdentyfikatoraDokumentu", typeof(int), (int)0);
				}
				set
				{
					this.SetAttribute("RodzajIdentyfikatoraDokumentu", value);
				}
			}

			public string KatalogPobranych
			{
				get
				{
					return (string)this.GetAttribute("KatalogPobranych", typeof(string), "");
				}
				set
				{
					this.SetAttribute("KatalogPobranych", value);
				}
			}

			public int ArchiwizacjaDokumentow
			{
				get
				{
					return (int)this.GetAttribute("ArchiwizacjaDokumentow", typeof(int), (int)0);
				}
				set
				{
					this.SetAttribute("ArchiwizacjaDokumentow", value);
				}
			}

			public string CechaIdentyfikatoraDokumentuObcego
			{
				get
				{
					return (string)this.GetAttribute("CechaIdentyfikatoraDokumentuObcego", typeof(string), "");
				}
				set
				{
					this.SetAttribute("CechaIdentyfikatoraDokumentuObcego", value);
				}
			}

			public bool PobierajXml
			{
				get
				{
					return (bool)this.GetAttribute("PobierajXml", typeof(bool), false);
				}
				set
				{
					this.SetAttribute("PobierajXml", value);
				}
			}

			public bool PobierajPdf
			{
				get
				{
					return (bool)this.GetAttribute("PobierajPdf", typeof(bool), false);
				}
				set
				{
					this.SetAttribute("PobierajPdf", value);
				}
			}

			public int PodpisywanieDokumentow
			{
				get
				{
					return (int)this.GetAttribute("PodpisywanieDokumentow", typeof(int), (int)0);
				}
				set
				{
					this.SetAttribute("PodpisywanieDokumentow", value);
				}
			}

			public bool WymaganiePinu
			{
				get
				{
					return (bool)this.GetAttribute("WymaganiePinu", typeof(bool), false);
				}
				set
				{
					this.SetAttribute("WymaganiePinu", value);
				}
			}

			public bool Zapamietaj
			{
				get
				{
					return (bool)this.GetAttribute("Zapamietaj", typeof(bool), false);
				}
				set
				{
					this.SetAttribute("Zapamietaj", value);
				}
			}
		}
	}
}
