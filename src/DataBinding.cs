/*
 * Stores integers in PlayerPrefs, with both the key and the value DES-encrypted by
 * StringEncryption under one fixed key string.
 */
using UnityEngine;


public  class DataBinding : MonoBehaviour {

    private static string keyString = "KEY_HERE";

    //保存值
    public static void SetInt(string name, int num)
    {

        // The stored key is the encrypted name, so GetInt finds an entry only if EncryptDES gives
        // the same output for the same name.
        string nameString = StringEncryption.EncryptDES(name, keyString);
        string valueString = StringEncryption.EncryptDES(num.ToString(), keyString);
        PlayerPrefs.SetString(nameString, valueString);
    }

    //根据键取值
    public static int GetInt(string name)
    {
        // TryParse gives 0 on failure, so a missing or unreadable entry returns 0.
        int value;
        string nameString = StringEncryption.EncryptDES(name, keyString);
        
        //解密
        int.TryParse(StringEncryption.DecryptDES(PlayerPrefs.GetString(nameString), keyString), out value);
        

        return value;
    }

}
