/*
 * Holds one row of the login table and converts its stored user name and password to and from
 * plain text. The setters append a fixed suffix, compress the bytes with ZlibSupport and keep the
 * result as a string in the system default encoding. The getters run the same steps backwards and
 * cut the suffix off again. A value must therefore be written through its setter for the matching
 * getter to return it.
 */
using SelroLor.WinRecepcia.Fx;
using System;

namespace SelroLor.WinRecepcia.Data.Mdb
{
    public class Login
    {
        public string Flags { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public int OwnerId { get; set; }
        internal string Password { get; set; }
        internal string UserName { get; set; }
        public string Type { get; set; }

        private const string OBF_SRC_1 = "Toto je reťazec.";
        private const string OBF_SRC_2 = "Toto je ďalší stupídny reťazec v rade.";

        internal string GetUnobfuscatedUserName()
        {
            var data = ZlibSupport.UncompressDataToData(System.Text.Encoding.Default.GetBytes(UserName));
            var ret = System.Text.Encoding.Default.GetString(data);

            // Cuts only when the text is longer than the suffix, so a value no longer than it
            // comes back unchanged; an empty name stored with its suffix returns the suffix
            // itself.
            if (ret.Length > OBF_SRC_1.Length)
            {
                ret = ret.Substring(0, ret.Length - OBF_SRC_1.Length);
            }

            return ret;
        }

        internal string GetUnobfuscatedPassword()
        {
            var data = ZlibSupport.UncompressDataToData(System.Text.Encoding.Default.GetBytes(Password));
            var ret = System.Text.Encoding.Default.GetString(data);

            if (ret.Length > OBF_SRC_2.Length)
            {
                ret = ret.Substring(0, ret.Length - OBF_SRC_2.Length);
            }

            return ret;
        }

        internal void SetUnobfuscatedUserName(string userName)
        {
            var source = userName + OBF_SRC_1;
            var data = System.Text.Encoding.Default.GetBytes(source);
            UserName = System.Text.Encoding.Default.GetString(ZlibSupport.CompressDataToData(data));
        }

        internal void SetUnobfuscatedPassword(string password)
        {
            var source = password + OBF_SRC_2;
            var data = System.Text.Encoding.Default.GetBytes(source);
            Password = System.Text.Encoding.Default.GetString(ZlibSupport.CompressDataToData(data));
        }
    }
}
