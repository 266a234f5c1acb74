/*
 * Stores objects in PlayerPrefs as JSON that is TripleDES-encrypted and Base64-encoded, under a
 * key name derived from the MD5 hash of the caller's key. Init must run first, because every
 * encrypt and decrypt call reads the static secret it sets; DataManager does this in Awake.
 * GetStringData and GetClass_String give the same encrypted string form without touching
 * PlayerPrefs, for cloud snapshots. HasKey and DeleteKey use the same key hashing as SetClass and
 * GetClass, so a given key string always reaches the same entry.
 */
using UnityEngine;

using System.IO;

using System.Text;
using System;
using System.Security.Cryptography;
using JsonFx.Json;

public class PlayerPrefsPro2
{
    static byte[] secret;

    /// <summary>
    /// Hashes the passphrase to a 16-byte MD5 digest, which TripleDES accepts as a two-key key.
    /// </summary>
    public static void Init(string secretKey)
    {
        MD5 md5 = new MD5CryptoServiceProvider();
        secret = md5.ComputeHash(UTF8Encoding.UTF8.GetBytes(secretKey));
    }
    // 클라우드 저장용 암호화 문자열
    public static string GetStringData(string key, object value)
    {
        // Produces the same ciphertext that SetClass would store, but returns it instead of
        // writing it.
        MD5 md5 = MD5.Create();
        byte[] key_hash = md5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));

        // The 16 raw hash bytes are decoded as UTF-8 text, and that text becomes the PlayerPrefs
        // key name.
        string keyMd5 = UTF8Encoding.UTF8.GetString(key_hash);
        string classSerialized = JsonWriter.Serialize(value);

        // Encrypt
        byte[] keyByte = UTF8Encoding.UTF8.GetBytes(classSerialized);

        TripleDES des = new TripleDESCryptoServiceProvider();
        des.Key = secret;
        des.Mode = CipherMode.ECB;
        ICryptoTransform ict = des.CreateEncryptor();
        byte[] encryptedBytes = ict.TransformFinalBlock(keyByte, 0, keyByte.Length);

        // Base64 makes the binary ciphertext storable as a string.
        string encryptedMd5 = Convert.ToBase64String(encryptedBytes);
        return encryptedMd5;
    }
    /// <summary>
    /// Reverses GetStringData by Base64 decoding, decrypting with the Init secret, then parsing the
    /// JSON into T.
    /// </summary>
    public static T GetClass_String<T>(string key, string IntoStringData_)
    {
        string encryptedMd5 = IntoStringData_;

        byte[] encryptedBytes = Convert.FromBase64String(encryptedMd5);

        TripleDES des = new TripleDESCryptoServiceProvider();
        des.Key = secret;
        des.Mode = CipherMode.ECB;
        ICryptoTransform ict = des.CreateDecryptor();

        byte[] bytes = ict.TransformFinalBlock(encryptedBytes, 0, encryptedBytes.Length);

        string classSerialized = UTF8Encoding.UTF8.GetString(bytes);
        return JsonReader.Deserialize<T>(classSerialized);
    }

    public static void SetClass(string key, object value)
    {
        MD5 md5 = MD5.Create();
        byte[] key_hash = md5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));

        string keyMd5 = UTF8Encoding.UTF8.GetString(key_hash);

        string classSerialized = JsonWriter.Serialize(value);

        // Encrypt
        byte[] keyByte = UTF8Encoding.UTF8.GetBytes(classSerialized);

        TripleDES des = new TripleDESCryptoServiceProvider();
        des.Key = secret;
        des.Mode = CipherMode.ECB;
        ICryptoTransform ict = des.CreateEncryptor();
        byte[] encryptedBytes = ict.TransformFinalBlock(keyByte, 0, keyByte.Length);

        string encryptedMd5 = Convert.ToBase64String(encryptedBytes);

        // The entry is stored under the hashed key name, never under the plain key.
        PlayerPrefs.SetString(keyMd5, encryptedMd5);
    }

	public static T GetClass<T>(string key)
    {

        MD5 md5 = MD5.Create();
        byte[] key_hash = md5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));

        string keyMd5 = UTF8Encoding.UTF8.GetString(key_hash);
        // A missing entry yields an empty string, so callers such as DataManager check HasKey
        // before calling this.
        string encryptedMd5 = PlayerPrefs.GetString(keyMd5);
        
        byte[] encryptedBytes = Convert.FromBase64String(encryptedMd5);

        TripleDES des = new TripleDESCryptoServiceProvider();
        des.Key = secret;
        des.Mode = CipherMode.ECB;
        ICryptoTransform ict = des.CreateDecryptor();

        byte[] bytes = ict.TransformFinalBlock(encryptedBytes, 0, encryptedBytes.Length);

        string classSerialized = UTF8Encoding.UTF8.GetString(bytes);
        return JsonReader.Deserialize<T>(classSerialized);
    }

	public static bool HasKey(string key)
    {
        MD5 md5 = MD5.Create();
        byte[] key_hash = md5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
        string keyMd5 = UTF8Encoding.UTF8.GetString(key_hash);

        return PlayerPrefs.HasKey(keyMd5);
    }

	public static void DeleteKey(string key)
    {
        MD5 md5 = MD5.Create();
        byte[] key_hash = md5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
        string keyMd5 = UTF8Encoding.UTF8.GetString(key_hash);

        PlayerPrefs.DeleteKey(keyMd5);
    }

	/// <summary>
	/// Clears every PlayerPrefs entry, including plain ones such as Language and USERID, not only
	/// those written here.
	/// </summary>
	public static void DeleteAll()
    {
        PlayerPrefs.DeleteAll();
    }
}
