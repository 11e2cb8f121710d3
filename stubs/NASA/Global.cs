// Stand-in for the host's global settings and signed-in user. Sign-in is not rebuilt: the running program's
// config names the connection string ("System") and the user (appSetting "Usuario").
using System.Configuration;

namespace NASA.PROCNASA.GLOBAL
{
    public static class CONFIG
    {
        private static string systemConnectionString;

        /// <summary>The host database's connection string, from the config's connection string "System".</summary>
        public static string SystemConnectionString
        {
            get { return systemConnectionString ?? (systemConnectionString = ConfigurationManager.ConnectionStrings["System"]?.ConnectionString ?? ""); }
            set { systemConnectionString = value; }
        }
    }
}

namespace NASA.CONSOFT.CoreFoundation.gSecurity.Security
{
    public static class gUsuario
    {
        private static string iniciales;

        /// <summary>The signed-in user's initials, from the config's appSetting "Usuario".</summary>
        public static string Iniciales
        {
            get { return iniciales ?? (iniciales = ConfigurationManager.AppSettings["Usuario"] ?? ""); }
            set { iniciales = value; }
        }
    }
}
