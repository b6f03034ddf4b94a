/*
 * Supplies a configuration view for GM24 XML definitions: IsVisible turns a throwing licence check
 * into false, and Definicje builds the selector view with one new-row option.
 */
using Mirivio.Business;
using Mirivio.Core;
#pragma warning disable 1591

namespace Mirivio.TelroNor.UI {


public class ConfigTelroNorExtender
{
    [Context]
    public Session Session { get; set; }

    public bool IsVisible()
    {
        bool result = true;
        try
        {
            Tools.CheckLicence(Session);
        }
        catch 
        {
            result = false;
        }
        return result;
    }

    public View Definicje()
    {
    View  result = CoreModule.GetInstance(Session).DefsXmlNag.WgSelektor[SelektorDefXml.GM24].CreateView();
      // Replaces the new-row choices, so users can create only DefXmlNagGM24 records here.
      result.NewRows = new NewRowAttribute[] { new NewRowAttribute("Definicja XML", typeof(DefXmlNagGM24)) };
   
   return result;

    }
}}
