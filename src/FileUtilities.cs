using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using FullSerializer;
using UnityEngine;

/// <summary>
/// Reads and writes the game's files under Application.persistentDataPath. Plain save files hold
/// base64 text; files written with a password are AES-encrypted with a key made from it.
/// </summary>
public static class FileUtilities
{
    private static readonly fsSerializer serializer = new fsSerializer();

    public static fsSerializer JSONSerializer
    {
        get { return serializer; }
    }

    public static string GetWritablePath(string fileName)
    {
        return Path.Combine(Application.persistentDataPath, fileName);
    }

    private static string FullPath(string fileName, bool isAbsolutePath)
    {
        return isAbsolutePath ? fileName : GetWritablePath(fileName);
    }

    public static string EncodeData(string data)
    {
        return Convert.ToBase64String(Encoding.UTF8.GetBytes(data));
    }

    public static string DecodeData(string data)
    {
        return Encoding.UTF8.GetString(Convert.FromBase64String(data));
    }

    public static void SaveFile(byte[] bytes, string fileName, bool isAbsolutePath)
    {
        File.WriteAllBytes(FullPath(fileName, isAbsolutePath), bytes);
    }

    /// <summary>
    /// Returns null when the file does not exist.
    /// </summary>
    public static byte[] LoadFile(string fileName, bool isAbsolutePath)
    {
        string path = FullPath(fileName, isAbsolutePath);
        return File.Exists(path) ? File.ReadAllBytes(path) : null;
    }

    private static byte[] KeyFrom(string password)
    {
        return SHA256.HashData(Encoding.UTF8.GetBytes(password));
    }

    /// <summary>
    /// Writes the IV followed by the AES-CBC cipher text of the UTF-8 text.
    /// </summary>
    public static void SaveFileWithPassword(string text, string filePath, string password, bool isAbsolutePath)
    {
        using (Aes aes = Aes.Create())
        {
            aes.Key = KeyFrom(password);
            byte[] cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(text), aes.IV);
            byte[] bytes = new byte[aes.IV.Length + cipher.Length];
            aes.IV.CopyTo(bytes, 0);
            cipher.CopyTo(bytes, aes.IV.Length);
            SaveFile(bytes, filePath, isAbsolutePath);
        }
    }

    /// <summary>
    /// Returns null when the file is missing or does not decrypt with the password.
    /// </summary>
    public static string LoadFileWithPassword(string filePath, string password, bool isAbsolutePath)
    {
        byte[] bytes = LoadFile(filePath, isAbsolutePath);
        if (bytes == null || bytes.Length < 16)
            return null;
        try
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = KeyFrom(password);
                byte[] plain = aes.DecryptCbc(bytes.AsSpan(16), bytes.AsSpan(0, 16));
                return Encoding.UTF8.GetString(plain);
            }
        }
        catch (CryptographicException)
        {
            return null;
        }
    }

    public static void SerializeObjectToFile<T>(T obj, string fileName, string password = null, bool isAbsolutePath = false)
    {
        fsData data;
        serializer.TrySerialize(obj, out data);
        if (password != null)
            SaveFileWithPassword(data.ToString(), fileName, password, isAbsolutePath);
        else
            SaveFile(Encoding.UTF8.GetBytes(EncodeData(data.ToString())), fileName, isAbsolutePath);
    }

    /// <summary>
    /// Returns default(T) when the file is missing or cannot be read back.
    /// </summary>
    public static T DeserializeObjectFromFile<T>(string fileName, string password = null, bool isAbsolutePath = false)
    {
        string json;
        if (password != null)
        {
            json = LoadFileWithPassword(fileName, password, isAbsolutePath);
        }
        else
        {
            byte[] bytes = LoadFile(fileName, isAbsolutePath);
            json = bytes == null ? null : DecodeData(Encoding.UTF8.GetString(bytes));
        }
        T result = default(T);
        if (json == null || serializer.TryDeserialize(fsJsonParser.Parse(json), ref result).Failed)
            return default(T);
        return result;
    }
}
