/*
 * Encrypts and decrypts strings with RijndaelManaged, using a key and IV held in static fields and
 * the class's default mode and padding. EncryptString turns text into UTF-16 bytes, encrypts them
 * in one TransformFinalBlock call and returns Base64. DecryptString reverses each step, so only
 * text produced with the same key and IV round-trips. Both return null for null or empty input,
 * and they log and return null when a CryptographicException is raised.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

namespace Belsavel.Core
{
    public static class EncryptRijndael {
        #region Constants

        // Should not change in any case, because user's game tokens will be invalid
        private static string _secretKey = "KEY_HERE";   // Must be 8 bytes long
        private static string _secretIv = "IV__HERE";    // Must be 8 bytes long

        #endregion

        #region Public API

        public static string EncryptString(string textToEncrypt) {
            if (!string.IsNullOrEmpty(textToEncrypt)) {
                RijndaelManaged rijndaelManaged = GetRijndaelManaged();
                try {
                    ICryptoTransform transform = rijndaelManaged.CreateEncryptor(rijndaelManaged.Key, rijndaelManaged.IV);
                    byte[] unicodeBytes = GetBytesFromUnicodeString(textToEncrypt);
                    byte[] encryptedBytes = transform.TransformFinalBlock(unicodeBytes, 0, unicodeBytes.Length);

                    if (encryptedBytes != null) {
                        return Convert.ToBase64String(encryptedBytes);
                    }
                }
                catch (CryptographicException cEx) {
                    Debug.LogError("Exception while encrypting: " + cEx.Message);
                }
            }

            return null;
        }

        public static string DecryptString(string encryptedText) {
            if (!string.IsNullOrEmpty(encryptedText)) {
                RijndaelManaged rijndaelManaged = GetRijndaelManaged();
                try {
                    ICryptoTransform transform = rijndaelManaged.CreateDecryptor(rijndaelManaged.Key, rijndaelManaged.IV);
                    byte[] encryptedBytes = Convert.FromBase64String(encryptedText);
                    byte[] decryptedBytes = transform.TransformFinalBlock(encryptedBytes, 0, encryptedBytes.Length);

                    if (decryptedBytes != null) {
                        return GetUnicodeStringFromBytes(decryptedBytes);
                    }
                }
                catch (CryptographicException cEx) {
                    Debug.LogError("Exception while decrypting: " + cEx.Message);
                }
            }

            return null;
        }

        #endregion

        #region Private functions

        /// <summary>
        /// Builds a new instance per call. Under Encoding.Unicode each 8-character secret becomes
        /// 16 bytes, which is a valid 128-bit key and matches the 16-byte IV that Rijndael's
        /// default 128-bit block needs; a different string length changes the key size or makes the
        /// IV assignment throw.
        /// </summary>
        private static RijndaelManaged GetRijndaelManaged() {
            RijndaelManaged rijndaelRez = new RijndaelManaged();
            rijndaelRez.Key = GetBytesFromUnicodeString(_secretKey);
            rijndaelRez.IV = GetBytesFromUnicodeString(_secretIv);
            return rijndaelRez;
        }

        /// <summary>
        /// Null or empty input yields null instead of an empty array; the public methods screen
        /// user text for this before calling.
        /// </summary>
        private static byte[] GetBytesFromUnicodeString(string s) {
            if (!string.IsNullOrEmpty(s)) {
                return Encoding.Unicode.GetBytes(s);
            }
            return null;
        }

        private static string GetUnicodeStringFromBytes(byte[] bytes) {
            if (bytes != null) {
                return Encoding.Unicode.GetString(bytes);
            }
            return null;
        }

        #endregion
    }
}
