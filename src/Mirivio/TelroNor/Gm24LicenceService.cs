/*
 * Checks whether the session's login holds the add-in licence; any exception from the check is
 * reported as no licence instead of propagating.
 */
using Mirivio.Types;
using Mirivio.Business;
using Mirivio.Business.Licence;
using Mirivio.Core;

namespace Mirivio.TelroNor
{
    public class Gm24LicenceService : IGm24LicenceService
    {
        public bool IsLicence(Session session)
        {
            bool result = true;
            try
            {
                session.Login.CheckAddinLicence("Mirivio", "Mirivio.TelroNor", Date.Empty, true);
            }
            catch { result = false; };
            return result;
        }

        internal static bool IsAddinLicence(Session session)
        {
            return new Gm24LicenceService().IsLicence(session);
        }
    }
}
