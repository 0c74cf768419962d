using System;
using System.Security.Cryptography;
using System.Text;

public class StringEncryption
{
    //DES加密, 密钥的8个字节同时作为IV, 结果为Base64
    public static string EncryptDES(string encryptString, string encryptKey)
    {
        using (DES des = Create(encryptKey))
        {
            byte[] input = Encoding.UTF8.GetBytes(encryptString);
            return Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(input, 0, input.Length));
        }
    }

    //DES解密
    public static string DecryptDES(string decryptString, string decryptKey)
    {
        // Text that is not Base64 or not encrypted with this key comes back as it is, so a
        // missing PlayerPrefs entry ("") reads as 0 in DataBinding.GetInt.
        try
        {
            using (DES des = Create(decryptKey))
            {
                byte[] input = Convert.FromBase64String(decryptString);
                return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(input, 0, input.Length));
            }
        }
        catch (Exception)
        {
            return decryptString;
        }
    }

    private static DES Create(string key)
    {
        DES des = DES.Create();
        des.Key = Encoding.ASCII.GetBytes(key.Substring(0, 8));
        des.IV = des.Key;
        return des;
    }
}
