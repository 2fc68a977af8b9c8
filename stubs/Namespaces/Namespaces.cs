// Stand-in for outside namespaces that the program only names in using directives (ReportViewer, the Acrobat
// ActiveX control and other libraries of the original solution). No member of them is used: each namespace holds
// one internal placeholder class so that it exists.
namespace Microsoft.Reporting.WinForms { internal class Marcador { } }
namespace AxAcroPDFLib { internal class Marcador { } }
namespace Seguridad_NET.Clases { internal class Marcador { } }
namespace EpPlusM.Logica { internal class Marcador { } }
namespace SDK2 { internal class Marcador { } }
namespace EmailProject { internal class Marcador { } }
namespace Crystal_Pagare.cls_Salidas { internal class Marcador { } }
namespace CryptoSystem { internal class Marcador { } }
namespace Presupuesto.Busquedas { internal class Marcador { } }
