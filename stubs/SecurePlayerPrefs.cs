// Stand-in for the SecurePlayerPrefs asset: AES-encrypted values in PlayerPrefs.
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class SecurePlayerPrefs {
    public static void SetString(string key, string value, string password) {
        using Aes aes = Aes.Create();
        aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(password));
        PlayerPrefs.SetString(key, Convert.ToBase64String([.. aes.IV, .. aes.EncryptCbc(Encoding.UTF8.GetBytes(value), aes.IV)]));
    }
    public static void Save() => PlayerPrefs.Save();
}
