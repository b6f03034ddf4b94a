// Stand-in for the Mirivio ERP host's report assembly (Mirivio.Handel.Reports): the print
// parameters of the sales document report.
using Mirivio.Business;

namespace Mirivio.Handel.Reports
{
    public class SprzedazSnippet
    {
        public class MyParametryWydruku : ContextBase
        {
            public MyParametryWydruku(Context context) : base(context) { }
        }
    }
}
