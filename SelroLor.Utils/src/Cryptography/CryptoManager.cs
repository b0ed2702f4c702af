/*
 * Encrypts strings with AES under a passphrase, and serializes objects to JSON before encrypting
 * them. Each call draws two random 16-byte salts, and Rfc2898DeriveBytes with 1200 iterations
 * turns the passphrase and each salt into a 16-byte AES key and a 16-byte IV. The output is Base64
 * of the plaintext's character count (4 bytes), the IV salt, the key salt and the ciphertext.
 * DecryptString splits that layout in the same order, derives both values again and cuts the
 * plaintext to the stored count. The object methods add JSON with type names and a UTF-8 Base64
 * step around these two.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SelroLor.Utils.Cryptography
{
    /// <summary>
    /// Šifrovanie a dešifrovanie reťazcov a objektov pomocou AES.
    /// <para> </para>
    /// Taktiež boli doplnené metódy, ktoré prijímajú generické šablóny. Preto je metóda DecryptObject overloadnutá.
    /// </summary>
    public static class CryptoManager
    {
        /// <summary>
        /// Blank text or a blank passphrase throws ArgumentNullException, so an empty string cannot
        /// be encrypted.
        /// </summary>
        public static string EncryptString(string text, string passphrase)
        {
            if (string.IsNullOrWhiteSpace(text))
                throw new ArgumentNullException(text);
            if (string.IsNullOrWhiteSpace(passphrase))
                throw new ArgumentNullException(passphrase);

            // secretMessageSalt, derived from this salt, is the key argument of CreateEncryptor
            // below; a 16-byte key selects AES-128.
            byte[] salt = new byte[16];
            byte[] secretMessageSalt;
            {
                using (var rngCryptoService = new RNGCryptoServiceProvider())
                {
                    rngCryptoService.GetBytes(salt);
                    var rfc2898DeriveBytes = new Rfc2898DeriveBytes(passphrase, salt, 1200);
                    secretMessageSalt = rfc2898DeriveBytes.GetBytes(16);
                }
            }

            // The value derived from keySalt, named key, is the IV argument of CreateEncryptor.
            // Both salts are fresh on every call, so equal inputs give different outputs.
            byte[] keySalt = new byte[16];
            byte[] key;
            {
                using (var rngCryptoService = new RNGCryptoServiceProvider())
                {                    
                    rngCryptoService.GetBytes(keySalt);
                    var rfc2898DeriveBytes = new Rfc2898DeriveBytes(passphrase, keySalt, 1200);
                    key = rfc2898DeriveBytes.GetBytes(16);                    
                }
            }

            byte[] encrypted;
            {
                using (var memoryStream = new MemoryStream())
                {
                    using (var aesCryptoService = new AesCryptoServiceProvider())
                    {
                        using (var cryptoStream = new CryptoStream(memoryStream, aesCryptoService.CreateEncryptor(secretMessageSalt, key), CryptoStreamMode.Write))
                        {
                            // StreamWriter writes UTF-8 without a byte order mark. Disposing it
                            // closes cryptoStream, which writes the final PKCS7-padded block
                            // before memoryStream.ToArray reads the whole ciphertext.
                            using (var streamWriter = new StreamWriter(cryptoStream))
                            {
                                streamWriter.Write(text);
                            }
                        }
                        encrypted = memoryStream.ToArray();
                    }
                }
            }

            // Counts characters, not bytes, and DecryptString keeps exactly this many characters
            // of the decoded text. For abc the count is 3; the single 16-byte block decrypts to
            // abc plus 13 padding bytes, and the cut leaves abc.
            int secretLength = Convert.ToInt32(text.Length);
            byte[] lengthBytes = BitConverter.GetBytes(secretLength);
            
            // Each Prepend puts its argument in front, so the final order is count, keySalt, salt,
            // ciphertext, giving 4 + 16 + 16 header bytes. BitConverter writes the count in the
            // machine's byte order.
            encrypted = encrypted.Prepend(salt);
            encrypted = encrypted.Prepend(keySalt);
            encrypted = encrypted.Prepend(lengthBytes);
            return Convert.ToBase64String(encrypted);
        }

        public static string DecryptString(string encryptedText, string passphrase)
        {
            var message = Convert.FromBase64String(encryptedText);
            var (lengthBytes, rest) = message.Shift(4);
            // Here key receives keySalt, the IV salt, and salt receives the key salt. The
            // derivations below pair them the same way as in EncryptString.
            var (key, messageWithSalt) = rest.Shift(16);
            var (salt, encrypted) = messageWithSalt.Shift(16);

            int messageLength = BitConverter.ToInt32(lengthBytes, 0);

            string decrypted;

            byte[] dec, dek;
            var secretMessageSalt = new Rfc2898DeriveBytes(passphrase, salt, 1200);
            dek = secretMessageSalt.GetBytes(16);
            var rfc = new Rfc2898DeriveBytes(passphrase, key, 1200);
            dec = rfc.GetBytes(16);

            using (var memoryStream = new MemoryStream(encrypted))
            {
                // Padding is off, so the decryptor does not remove the padding bytes. They come
                // through as characters, and the Substring with the stored count drops them.
                using (var aesCryptoService = new AesCryptoServiceProvider { Padding = PaddingMode.None })
                {
                    using (var cryptoStream = new CryptoStream(memoryStream, aesCryptoService.CreateDecryptor(dek, dec), CryptoStreamMode.Read))
                    {
                        using (var streamReader = new StreamReader(cryptoStream))
                        {
                            decrypted = streamReader.ReadToEnd().Substring(0, messageLength);
                        }
                    }
                }
            }
            return decrypted;
        }
        /// <summary>
        /// Zašifruje ihneď po serializácii do JSON formátu.
        /// </summary>
        /// <param name="object">Objekt určený na serializáciu a následne treba ho je zašifrovať.</param>
        public static string EncryptObject(object @object, string passphrase)
        {
            // The passphrase is checked before the object, so a null object with a blank
            // passphrase still throws; otherwise a null object returns null.
            if (string.IsNullOrWhiteSpace(passphrase))
                throw new ArgumentException("Parameter passphrase can not be empty.");

            if (@object == null)
                return null;

            // TypeNameHandling.All writes .NET type names into the JSON, which lets the
            // non-generic DecryptObject rebuild the original type.
            var serializationSettings = new JsonSerializerSettings()
            {
                Formatting = Newtonsoft.Json.Formatting.None,
                TypeNameHandling = TypeNameHandling.All
            };

            string serialized = JsonConvert.SerializeObject(@object, serializationSettings);

            byte[] utf8Bytes = Encoding.UTF8.GetBytes(serialized);
            // The Base64 step makes the text handed to EncryptString ASCII, so its character count
            // equals its UTF-8 byte count.
            string encheaded = Convert.ToBase64String(utf8Bytes);

            return EncryptString(encheaded, passphrase);
        }
        /// <summary>
        /// Dešifruje a následne deserializuje objekt z JSON reprezentácie do objektu platného typu. 
        /// </summary>
        public static object DecryptObject(this string encryptedObjectBase64, string passphrase)
        {
            // Reverses EncryptObject: decrypt, Base64-decode to UTF-8 JSON, then deserialize using
            // the embedded type names. A blank input returns null before any decryption.
            if (string.IsNullOrWhiteSpace(passphrase))
                throw new ArgumentException("Parameter passphrase can not be empty.");

            if (string.IsNullOrWhiteSpace(encryptedObjectBase64))
                return null;

            string decryptedText = DecryptString(encryptedObjectBase64, passphrase);
            byte[] data = Convert.FromBase64String(decryptedText);
            decryptedText = Encoding.UTF8.GetString(data);

            var serializationSettings = new JsonSerializerSettings()
            {
                Formatting = Newtonsoft.Json.Formatting.None,
                TypeNameHandling = TypeNameHandling.All
            };

            return JsonConvert.DeserializeObject(decryptedText, serializationSettings);
        }
        /// <summary>
        /// Dešifruje a následne deserializuje objekt z JSON reprezentácie do objektu platného typu. 
        /// </summary>
        public static T DecryptObject<T>(string encryptedObjectBase64, string passphrase)
        {
            // Generic counterpart: a blank input returns default(T), and the JSON is deserialized
            // to T with the embedded type names honoured.
            if (string.IsNullOrWhiteSpace(passphrase))
                throw new ArgumentException("Parameter passphrase can not be empty.");

            if (string.IsNullOrWhiteSpace(encryptedObjectBase64))
                return default(T);

            string decryptedText = DecryptString(encryptedObjectBase64, passphrase);
            byte[] data = Convert.FromBase64String(decryptedText);
            decryptedText = Encoding.UTF8.GetString(data);

            var serializationSettings = new JsonSerializerSettings()
            {
                Formatting = Newtonsoft.Json.Formatting.None,
                TypeNameHandling = TypeNameHandling.All
            };

            return JsonConvert.DeserializeObject<T>(decryptedText, serializationSettings);
        }

        /// <summary>
        /// Returns a new array with bytesToPrepend first: [3,4].Prepend([1,2]) gives [1,2,3,4].
        /// </summary>
        private static byte[] Prepend(this byte[] bytes, byte[] bytesToPrepend)
        {
            var bytesPrepended = new byte[bytes.Length + bytesToPrepend.Length];
            bytesToPrepend.CopyTo(bytesPrepended, 0);
            bytes.CopyTo(bytesPrepended, bytesToPrepend.Length);
            return bytesPrepended;
        }

        /// <summary>
        /// Splits at size: a 36-byte array shifted by 4 gives parts of 4 and 32 bytes. An array
        /// shorter than size throws, because the second array would get a negative length.
        /// </summary>
        private static (byte[] firstBytes, byte[] lastBytes) Shift(this byte[] bytes, int size)
        {
            byte[] firstBytes = new byte[size];
            byte[] lastBytes = new byte[bytes.Length - size];
            Array.Copy(bytes, 0, firstBytes, 0, firstBytes.Length);
            Array.Copy(bytes, firstBytes.Length, lastBytes, 0, lastBytes.Length);
            return (firstBytes, lastBytes);
        }
    }
}
