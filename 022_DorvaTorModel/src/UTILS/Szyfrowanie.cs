using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DorvaTor.Model.UTILS
{
    /// <summary>
    /// Encrypts credentials kept in settings and the database (AES, Base64 text), and hashes keys (MD5).
    /// </summary>
    public static class Szyfrowanie
    {
        // Fixed key of the program: what Szyfruj wrote, Odszyfruj reads back on any machine.
        private static readonly byte[] Klucz = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("DorvaTor.Model.UTILS.Szyfrowanie"));

        /// <summary>
        /// AES-encrypts the text; the result is Base64 of a random IV followed by the cipher text.
        /// Null or empty text gives an empty string.
        /// </summary>
        public static string Szyfruj(string tekst)
        {
            if (string.IsNullOrEmpty(tekst))
                return string.Empty;

            using (var aes = Aes.Create())
            {
                aes.Key = Klucz;
                aes.GenerateIV();
                using (var ms = new MemoryStream())
                {
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    using (var cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] dane = Encoding.UTF8.GetBytes(tekst);
                        cs.Write(dane, 0, dane.Length);
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        /// <summary>
        /// Reverses Szyfruj. Null or empty text gives an empty string.
        /// </summary>
        public static string Odszyfruj(string szyfr)
        {
            if (string.IsNullOrEmpty(szyfr))
                return string.Empty;

            byte[] dane = Convert.FromBase64String(szyfr);
            using (var aes = Aes.Create())
            {
                aes.Key = Klucz;
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(dane, iv, iv.Length);
                aes.IV = iv;
                using (var ms = new MemoryStream())
                {
                    using (var cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(dane, iv.Length, dane.Length - iv.Length);
                    }
                    return Encoding.UTF8.GetString(ms.ToArray());
                }
            }
        }

        /// <summary>
        /// Lower-case hex MD5 hash of the UTF-8 text.
        /// </summary>
        public static string GetMd5Hash(string tekst)
        {
            using (var md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(tekst));
                var sb = new StringBuilder(hash.Length * 2);
                foreach (byte b in hash)
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
