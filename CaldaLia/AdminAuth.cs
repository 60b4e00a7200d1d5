using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;

namespace CaldaLia
{
    /// <summary>
    /// Verifica la clave del modo admin contra el hash SHA-256 (hexadecimal) guardado en appSettings
    /// "Admin_Clave_SHA256". Sin hash configurado no se acepta ninguna clave.
    /// </summary>
    public static class AdminAuth
    {
        public static bool Verify(string clave)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            string hashConfigurado = config.AppSettings.Settings["Admin_Clave_SHA256"]?.Value;
            if (string.IsNullOrWhiteSpace(hashConfigurado) || clave == null) return false;

            using (SHA256 sha = SHA256.Create())
            {
                string hashClave = BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(clave))).Replace("-", "");
                return string.Equals(hashClave, hashConfigurado.Trim(), StringComparison.OrdinalIgnoreCase);
            }
        }
    }
}
