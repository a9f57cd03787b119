/*
 * Encrypts a file in place with TripleDES, storing the result as base64 text, and decrypts such a
 * file back to raw bytes in place. Both paths read the key from App.config through SecurityKey on
 * every call and build their transform with Transform, so a changed key takes effect at once.
 * Decrypt must get the same useHashing value that Encrypt used, or the key bytes differ.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace HovedOpgave
{
    /// <summary>
    /// Krypterer og dekrypterer en fil (TripleDES) med nøglen
    /// "SecurityKey" fra App.config, læst ved hvert kald.
    /// Filen holder krypteringen som base64 tekst.
    /// </summary>
    class Cryptography
    {
        #region Encrypt
        public void Encrypt(string path, bool useHashing)
        {
            byte[] data = File.ReadAllBytes(path);
            using (ICryptoTransform transform = Transform(SecurityKey(), useHashing, true))
                File.WriteAllText(path, Convert.ToBase64String(transform.TransformFinalBlock(data, 0, data.Length)));
        }
        #endregion

        #region Decrypt
        public void Decrypt(string path, bool useHashing)
        {
            // The base64 decoding and the transform both run before WriteAllBytes, so an exception
            // from either leaves the file unchanged.
            byte[] data = Convert.FromBase64String(File.ReadAllText(path));
            using (ICryptoTransform transform = Transform(SecurityKey(), useHashing, false))
                File.WriteAllBytes(path, transform.TransformFinalBlock(data, 0, data.Length));
        }
        #endregion

        #region Nøgle
        private string SecurityKey()
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(AppDomain.CurrentDomain.BaseDirectory + "App.config");
            // A missing SecurityKey entry or value attribute throws NullReferenceException here.
            return doc.SelectSingleNode("configuration/appSettings/add[@key='SecurityKey']").Attributes["value"].Value;
        }

        //TripleDES, ECB, PKCS7; nøglen er MD5 af teksten når useHashing, ellers tekstens UTF8 bytes
        internal static ICryptoTransform Transform(string key, bool useHashing, bool encrypt)
        {
            byte[] keyArray;
            // MD5 always yields 16 bytes. Without hashing, the UTF-8 bytes must be 16 or 24 long,
            // or setting Key throws.
            if (useHashing)
                using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
                    keyArray = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
            else
                keyArray = Encoding.UTF8.GetBytes(key);

            using (TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider())
            {
                tdes.Key = keyArray;
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;
                // The transform is created before tdes is disposed, and the caller owns and
                // disposes it.
                return encrypt ? tdes.CreateEncryptor() : tdes.CreateDecryptor();
            }
        }
        #endregion
    }
}
