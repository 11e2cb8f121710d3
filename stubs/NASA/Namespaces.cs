// Stand-in: host namespaces that the module's and the form's files name in a using, and whose types nothing here calls.
// Each holds one empty type, so that the namespace exists.
namespace NASA.CONSOFT.CoreFoundation.eBOOK.Service { /// <summary>The host's eBook services.</summary>
    public static class CLS_eBookService { } }
namespace NASA.CONSOFT.CoreFoundation.gSecurity.EntityObjects { /// <summary>The host's user entity.</summary>
    public class CLS_UsuarioInfo { } }
namespace NASA.CONSOFT.Guardata.Core.DataLayer { /// <summary>The host's Guardata data layer.</summary>
    public class CLS_GuardataDAL { } }
namespace NASA.CONSOFT.Guardata.Core.EntityObjects { /// <summary>The host's Guardata entities.</summary>
    public class CLS_GuardataInfo { } }
namespace NASA.CONSOFT.Satelites.Guardata.Core.Utilidades { /// <summary>The host's satellite utilities.</summary>
    public static class CLS_Utilidades { } }
namespace NASA.LABORATORIOS.PROCNASA.EntityObjects { /// <summary>The host's laboratory entities.</summary>
    public class CLS_LaboratorioInfo { } }
namespace NASA.PROCNASA.Responsiveness { /// <summary>The host's responsiveness helpers.</summary>
    public static class CLS_Responsiveness { } }
