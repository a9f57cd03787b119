using System;
using System.Security.Cryptography;
using System.Text;

namespace HovedOpgave
{
    /// <summary>
    /// Dekrypterer brugerens password fra databasen (TripleDES, base64 tekst)
    /// med en fast nøgle.
    /// </summary>
    class LoginCryptor
    {
        private const string Nøgle = "HovedOpgaveLogin";

        #region Decrypt
        public string Decrypt(string cipherText, bool useHashing)
        {
            byte[] data = Convert.FromBase64String(cipherText);
            using (ICryptoTransform transform = Cryptography.Transform(Nøgle, useHashing, false))
                return Encoding.UTF8.GetString(transform.TransformFinalBlock(data, 0, data.Length));
        }
        #endregion
    }
}
