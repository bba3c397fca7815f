/*
 * Returns the lowercase hex MD5 digest of a string's UTF-8 bytes. Each byte is padded to two hex
 * digits, so 0x0a becomes "0a" and the 16 hash bytes give exactly 32 characters.
 */
using System;
using System.Text;
using System.Security.Cryptography;

using UnityEngine;

public class MD5Utils : MonoBehaviour {
	
	public static string EncryptString(string strToEncrypt)
    {
        var ue = new UTF8Encoding();
        byte[] bytes = ue.GetBytes(strToEncrypt);

        // hash bytes
        var md5 = new MD5CryptoServiceProvider();
        byte[] hashBytes = md5.ComputeHash(bytes);

        // Convert the hash bytes to a string (base 16)
        string hashString = "";

        for (int i = 0; i < hashBytes.Length; i++)
        {
            hashString += Convert.ToString((byte)hashBytes[i], 16).PadLeft(2, '0');
        }

        return hashString.PadLeft(32, '0');
    }
}
