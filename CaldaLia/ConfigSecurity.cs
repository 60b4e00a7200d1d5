using System.Configuration;
using System.IO;

namespace CaldaLia
{
    /// <summary>
    /// Protege y desprotege secciones del archivo de configuración con DataProtectionConfigurationProvider.
    /// </summary>
    public static class ConfigSecurity
    {
        public const string Proveedor = "DataProtectionConfigurationProvider";

        /// <summary>
        /// Nombre de la copia en plano que deja ExportPlainCopy junto al archivo de configuración.
        /// </summary>
        public const string ArchivoCopiaPlano = "CaldaLia.config.plano.xml";

        public static void Protect(Configuration config, string section)
        {
            SectionInformation info = config.GetSection(section).SectionInformation;
            if (!info.IsProtected) info.ProtectSection(Proveedor);
            info.ForceSave = true;
            config.Save(ConfigurationSaveMode.Full);
        }

        public static void Unprotect(Configuration config, string section)
        {
            SectionInformation info = config.GetSection(section).SectionInformation;
            if (info.IsProtected) info.UnprotectSection();
            info.ForceSave = true;
            config.Save(ConfigurationSaveMode.Full);
        }

        /// <summary>
        /// Escribe una copia en plano de la configuración junto al archivo original, que queda protegido.
        /// </summary>
        public static string ExportPlainCopy()
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            string copia = Path.Combine(Path.GetDirectoryName(config.FilePath), ArchivoCopiaPlano);

            foreach (string section in new[] { "connectionStrings", "appSettings" })
            {
                SectionInformation info = config.GetSection(section).SectionInformation;
                if (info.IsProtected) info.UnprotectSection();
                info.ForceSave = true;
            }
            config.SaveAs(copia, ConfigurationSaveMode.Full, true);
            return copia;
        }
    }
}
