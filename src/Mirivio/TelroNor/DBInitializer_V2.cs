/*
 * When the stored database version is 0, runs a one-time setup in two committed transactions
 * inside one session. The first updates the configuration through CfgManager. The second assigns a
 * fixed XML schema definition to the GM24 settings of trade document definitions with selected
 * symbols. The session is saved only after both transactions have committed, so the schema step
 * always runs after the configuration update. For any other version the method does nothing.
 */
using System;
using Mirivio.Business.App;
using Mirivio.Config;
using Mirivio.Core;
using Mirivio.Business;
using Mirivio.Handel;


namespace Mirivio.TelroNor
{
    internal class DBInitializer_V2 : IDatabaseInitializer
    {
        void IDatabaseInitializer.Initialize(Mirivio.Business.App.Login login, int version)
        {
            if (version == 0)
            {
                using (var s = login.CreateSession(false, true, "CfgManager.Initializer TelroNor"))
                {
                    using (ITransaction t = s.Logout(true))
                    {
                        new CfgManager(s).UpdateDB();
                        t.Commit();
                    }

                    using (ITransaction t = s.Logout(true))
                    {
                        TelroNorModule module = TelroNorModule.GetInstance(s);
                        DefXmlNag schemat = null;
                        try
                        {
                            // If the lookup by this Guid throws, schemat stays null and no
                            // definition is changed.
                            schemat = Core.CoreModule.GetInstance(s).DefsXmlNag[new Guid("00000000-0001-0035-0008-000000000000")];
                        }
                        catch { }
                        if (schemat != null)
                        {
                            foreach (DefDokHandlowego def in Handel.HandelModule.GetInstance(s).DefDokHandlowych.WgSymbolu)
                            {
                                if (symbol(def.Symbol))
                                {
                                    Gm24DefDokHan dd = module.Gm24DefsDokHan.GetGm24DefDokHan(def);
                                    // GetGm24DefDokHan creates the settings row when it is
                                    // missing. A SchematDanych that is already set is never
                                    // overwritten, so a repeated run keeps any schema that was
                                    // assigned before.
                                    if (dd != null && dd.SchematDanych == null)
                                        dd.SchematDanych = schemat;
                                }
                            }
                        }
                        t.Commit();
                    }
                    s.Save();
                }
            }
        }

        /// <summary>
        /// Matches symbols exactly and is case-sensitive. For example, "FV 2" matches, but "fv" and
        /// "FV2" do not.
        /// </summary>
        bool symbol(string s)
        {
            switch (s)
            {
                case "FV":
                case "FF":
                case "FZAL":
                case "FFZAL":
                case "FV 2":
                    return true;
                default:
                    return false;
            }
        }
    }
}
