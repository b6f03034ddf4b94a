using System.Runtime.CompilerServices;
using Mirivio.Business.App;
using Mirivio.Business.Licence;
using Mirivio.CRM;
using Mirivio.Handel;
using Mirivio.TelroNor;
using Mirivio.TelroNor.UI;

[assembly: InternalsVisibleTo("Mirivio.TelroNor.Tests")]

// Workers: the type and the data it serves
[assembly: Worker(typeof(ISignableWorkerTable), typeof(DokHandlowe))]
[assembly: Worker(typeof(ISignableWorkerRow), typeof(DokumentHandlowy))]
[assembly: Worker(typeof(KontrahenciPobierzZgodyWorker), typeof(Kontrahenci))]
[assembly: Worker(typeof(DokHandlowePobierzDokumenty), typeof(DokHandlowe))]
[assembly: Worker(typeof(DokHandloweSprawdzStatusWorker), typeof(DokHandlowe))]
[assembly: Worker(typeof(DokumentHandlowySprawdzStatusWorker), typeof(DokHandlowe))]
[assembly: Worker(typeof(DokumentHandlowyPobierzPdfWorker), typeof(DokumentHandlowy))]
[assembly: Worker(typeof(ConfigTelroNorExtender), typeof(TelroNorModule.ConfigNode))]
[assembly: Worker(typeof(DefDokHanGm24Extender), typeof(DefDokHandlowego))]
[assembly: Worker(typeof(KontrahentGm24Extender), typeof(Kontrahent))]

// Services: the interface and its implementation
[assembly: Service(typeof(IKontrahentArchiwumService), typeof(KontrahentArchiwumService))]
[assembly: Service(typeof(IZmianaDokumentuHandlowego), typeof(ZmianaDokumentuHandlowegoService))]
[assembly: Service(typeof(IGm24LicenceService), typeof(Gm24LicenceService))]
[assembly: Service(typeof(ILoginListenerUI), typeof(StartKomunikat))]
[assembly: Service(typeof(IDatabaseInitializer), typeof(DBInitializer_V2))]
