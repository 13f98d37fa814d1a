using System;
using System.Text;

/// <summary>
/// Encodes saved values as UTF-8 Base64 and reads them back.
/// </summary>
public static class Encryption
{
    public static string EncodeBase64(string plainText)
    {
        return Convert.ToBase64String(Encoding.UTF8.GetBytes(plainText));
    }

    public static string DecodeBase64(string encodedText)
    {
        return Encoding.UTF8.GetString(Convert.FromBase64String(encodedText));
    }
}
