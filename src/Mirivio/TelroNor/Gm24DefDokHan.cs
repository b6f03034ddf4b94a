/*
 * Adds defaults and editing rules to a trade-document definition row. Template and folder
 * properties fall back to fixed names when the stored value is null or empty, and the
 * print-template properties read and write the same stored Wzorzec differently depending on
 * RodzajWydruku. Sprzedaz and the IsReadOnly methods decide which fields a form may edit. Report
 * template names come from assembly attributes, chosen by OldReportMode, and are cached after the
 * first request.
 */
using Mirivio.Core;
using Mirivio.Handel;
using Mirivio.Magazyny;
using Mirivio.Tools;
using Mirivio.Types;
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivio.Business;

namespace Mirivio.TelroNor
{
	public class Gm24DefDokHan: TelroNorModule.Gm24DefDokHanRow
	{
		/// <summary>
		/// Filled once by GetListWzorzec and then kept for the life of the object.
		/// </summary>
		private List<string> _wzorce;

		public override string ToString() {
			return Definicja?.ToString() ?? "";
		}
		
		public bool OldReportMode {
			get {
				return BusinessModule.GetInstance(this).Config.ReportsSetting.OldMode;
			}
		}

		public SubTable GetListSchematDanych() {
			// The three conditions are joined with &, so a row must match every one of them.
			return CoreModule.GetInstance(Session).DefsXmlNag.WgNazwa[
				new Mirivio.Business.FieldCondition.Equal("Selektor", Core.SelektorDefXml.DokHandlowy)
				& new Mirivio.Business.FieldCondition.Equal("TableName", "DokHandlowe")
				& new Mirivio.Business.FieldCondition.Equal("Blokada", false)];
		}

		
		public string SzablonDokumentuDomyslny
		{
			get { return getWzorzec(SzablonDokumentu, "dokument");}
		}

		public string SzablonFakturyDomyslny
		{
			get { return getWzorzec(SzablonFaktury, "e-faktura"); }
		}

		public string SzablonKorektyFakturyDomyslny
		{
			get{return getWzorzec(SzablonFaktury, "e-faktura korygująca");}
		}

		public string SzablonObrazuFakturyDomyslny
		{
			get { return getWzorzec(SzablonDokumentu, "faktura"); }
		}

		public string SzablonObrazuKorektyFakturyDomyslny
		{
			get { return getWzorzec(SzablonDokumentu, "faktura korygująca"); }
		}




		public string KatalogDomyslny {
			get {
				if (!String.IsNullOrEmpty(Katalog))
					return Katalog;
				else
					return "Projekty";
			}
		}

		public bool Sprzedaz
		{
			get {
				// All five checks must hold; for example, a definition with PlanSplat set is not
				// Sprzedaz, so IsReadOnlySzablonFaktury makes the invoice template read-only for
				// it.
				return Definicja.KierunekPlatnosci == KierunekPlatnosci.Należność &&
						Definicja.PlanSplat == false &&
						Definicja.KierunekMagazynu == KierunekMagazynu.Wyprzedaż &&
						Definicja.TypPartiiMagazynowej == TypPartii.Niewykorzystywana &&
						Definicja.DuplikatWartosci == false;
			}
		}

		public bool IsReadOnlySzablonFaktury() {
			return !Sprzedaz;
		}

		public string DOMYSLNY_WZORZEC_WYDRUKU { get { return OldReportMode ? "handel\\sprzedaz.aspx" : "Sprzedaz.repx"; } }

		[ControlEdit(ControlEditKind.EditComboBox)]
		public new string Wzorzec {
			// Domyślny gives a fixed name that depends on OldReportMode, and WgCechy gives an
			// empty string. Any other kind returns the stored value. The setter always writes the
			// stored value, even when the getter will not show it.
			get {
				switch (RodzajWydruku) {
					case RodzajWydruku.Domyślny:
						return DOMYSLNY_WZORZEC_WYDRUKU;
					case RodzajWydruku.WgCechy:
						return "";
					default:
						return base.Wzorzec;
				}
			}
			set { base.Wzorzec = value; }
		}

		public Type TemplateType
		{
			get
			{
				// Empty under WgCechy. Otherwise every loaded assembly is searched for a type with
				// this full name, and the first match wins.
				if (OldReportMode || String.IsNullOrEmpty(Wzorzec))
					return null;
				foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().ToList())
				{
					var t = assembly.GetType(Wzorzec);
					if (t != null)
						return t;
				}

				return null;
			}


		}

		public string WlasnyWzorzec {
			get {
				// Writes are ignored unless the kind is Własny.
				if (RodzajWydruku != RodzajWydruku.Własny)
					return "";
				return base.Wzorzec;
			}
			set {
				if (RodzajWydruku == RodzajWydruku.Własny)
					base.Wzorzec = value;
			}
		}

		public bool IsReadOnlyWzorzec() {
			return RodzajWydruku != RodzajWydruku.InnyStandardowy;
		}

		public bool IsReadOnlyCechaWzorzec() {
			return RodzajWydruku != RodzajWydruku.WgCechy;
			
		}

		public bool IsReadOnlyWlasnyWzorzec() {
			return RodzajWydruku != RodzajWydruku.Własny;
		}

		public List<string> GetListWzorzec()
		{
			return this._wzorce ?? (this._wzorce = getReportTemplates());
		}

		private List<string> getReportTemplates()
		{
			if (!OldReportMode)
			{
				// Distinct drops repeats when several attributes name the same template.
				var wzorce = AssemblyAttributes.GetCustom<DxReportAttribute>(dxa => dxa.DataType == typeof (DokumentHandlowy)).Select(
						dxa => dxa.TemplateType.ToString()).Distinct().ToList();

				return wzorce;
			}
			else
			{
				var wzorce = AssemblyAttributes.GetCustom<AspReportAttribute>(ara => ara.DataType == typeof(DokumentHandlowy)).Select(
						ara => ara.TemplateFileName).Distinct().ToList();

				return wzorce;
			}
		}

		public new RodzajWydruku RodzajWydruku {
			get { return base.RodzajWydruku; }
			set { base.RodzajWydruku = value; }
		}

		public object GetListCechaWzorzec() {
			var _Browse = BusinessModule.GetInstance(this).FeatureDefs.ByName["DokHandlowe"].CreateView();

			// Only text-typed, user-defined features of DokHandlowe can act as the template
			// feature.
			_Browse.Condition = new Mirivio.Business.FieldCondition.Equal("TypeNumber", FeatureTypeNumber.Text)
				& new Mirivio.Business.FieldCondition.Equal("Algorithm", FeatureAlgorithm.UserDefined);
			return _Browse;
		}
		 
		private string getWzorzec(string template, string def) {
			if (!String.IsNullOrEmpty(template))
				return template;
			else
				return def;
		}
		
	}


}
