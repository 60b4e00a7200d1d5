// DPAPI stand-in for CaldaLia under Mono: Mono's DpapiProtectedConfigurationProvider throws
// NotSupportedException, so machine.config (in the folder MONO_CFG_DIR names) registers this class as
// "DataProtectionConfigurationProvider". It encrypts a section with ProtectedData, which Mono implements.
using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace DpapiStandIn
{
    public class DpapiProtectedConfigurationProvider : ProtectedConfigurationProvider
    {
        public override XmlNode Encrypt(XmlNode node)
        {
            byte[] cipher = ProtectedData.Protect(Encoding.UTF8.GetBytes(node.OuterXml), null, DataProtectionScope.LocalMachine);
            var doc = new XmlDocument();
            doc.LoadXml("<EncryptedData><CipherData><CipherValue>" + Convert.ToBase64String(cipher) + "</CipherValue></CipherData></EncryptedData>");
            return doc.DocumentElement;
        }

        public override XmlNode Decrypt(XmlNode encryptedNode)
        {
            byte[] cipher = Convert.FromBase64String(encryptedNode.SelectSingleNode("descendant-or-self::CipherValue").InnerText);
            var doc = new XmlDocument { PreserveWhitespace = true };
            doc.LoadXml(Encoding.UTF8.GetString(ProtectedData.Unprotect(cipher, null, DataProtectionScope.LocalMachine)));
            return doc.DocumentElement;
        }
    }
}
