/*
 * Encrypts a string with the RSA public key from an X.509 certificate loaded from the Resources
 * asset public_key and returns Base64. It returns null when the asset, the key or an encryption
 * result is missing. The text is cut into pieces of at most 500 UTF-8 bytes, and each piece is
 * encrypted separately with PKCS#1 v1.5 padding (fOAEP false). The first 512 bytes of each
 * ciphertext are concatenated in order, so the receiver must split the result into 512-byte
 * blocks, decrypt each one and join the plaintexts.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using UnityEngine;

namespace Belsavel.Core
{
    class EncryptRSA
    {
        public static string Encrypt(string plainText)
        {
            TextAsset publicCertFile = Resources.Load<TextAsset>("public_key");
            if (publicCertFile == null)
			{
				return null;
			}

            var cert = new X509Certificate2(publicCertFile.bytes);
            if (cert == null)
            {
                return null;
            }

            var provider = (RSACryptoServiceProvider)cert.PublicKey.Key;
            if (provider == null)
			{
				return null;
			}
			
            // Must chunk the encryption request because if the buffer exceeds the
            // max unpadded length, it won't parse the key properly.
            int maxRequestSize = 500;
            // Sets the starting buffer size: 1200 characters give ceil(1200/500) = 3 chunks and
            // 1536 bytes. The buffer is grown below if multi-byte characters force more, smaller
            // chunks. An empty string skips the loop and yields an empty Base64 string.
            int numChunks = (int)Math.Ceiling((double)plainText.Length / (double)maxRequestSize);
            int encryptedSessionDataSize = numChunks * 512;
            Byte[] encryptedSessionData = new byte[encryptedSessionDataSize];

            int encryptionStride = 0;
            int substrSize = 0;
            for (int plainTextBufferStride = 0; plainTextBufferStride < plainText.Length; plainTextBufferStride += substrSize)
            {
                substrSize = Math.Min(maxRequestSize, plainText.Length - plainTextBufferStride);
                // Shrinks the chunk until its UTF-8 form fits in 500 bytes and, unless it is the
                // final chunk, it does not end on a high surrogate, so a surrogate pair stays in
                // one chunk.
                while (System.Text.Encoding.UTF8.GetByteCount(plainText.Substring(plainTextBufferStride, substrSize)) > maxRequestSize
                    || (substrSize < plainText.Length - plainTextBufferStride && char.IsHighSurrogate(plainText[plainTextBufferStride + substrSize - 1])))
                {
                    substrSize--;
                }
                Byte[] sessionDataBytes = System.Text.Encoding.UTF8.GetBytes(plainText.Substring(plainTextBufferStride, substrSize));
                Byte[] encryptedBytes = provider.Encrypt(sessionDataBytes, false);

                if (encryptedBytes == null)
                {
                    return null;
                }
                
                if (encryptionStride + 512 > encryptedSessionData.Length)
                {
                    Array.Resize(ref encryptedSessionData, encryptionStride + 512);
                }
                Array.Copy(encryptedBytes, 0, encryptedSessionData, encryptionStride, 512);
                encryptionStride += 512;
            }

            return Convert.ToBase64String(encryptedSessionData);
        }


    }
}
