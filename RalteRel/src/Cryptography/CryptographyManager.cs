/*
 * Encrypts and decrypts text with Triple DES in ECB mode, turning UTF-8 text into Base64 and back.
 * Each call hashes a password with MD5 and uses the 16-byte digest as the cipher key, so the same
 * password and text always give the same output. The overloads without a password first decrypt a
 * built-in encrypted key with a built-in password, then use that result as the password. Every
 * failure is swallowed and surfaces as a null return.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace RalteRel.Cryptography
{
  public class CryptographyManager
  {
    #region Encryption/Decryption

    /// <summary>
    /// Returns null for null or empty input and whenever a step throws; a null password throws
    /// inside the try, so it also gives null. Example: "hello" is 5 UTF-8 bytes, padded to one
    /// 8-byte block, which Base64 turns into 12 characters.
    /// </summary>
    public static String EncryptString(String stringToEncrypt, string password)
    {
      String encryptedString = null;

      if (!String.IsNullOrEmpty(stringToEncrypt))
      {
        try
        {
          MD5CryptoServiceProvider hashMd5 = new MD5CryptoServiceProvider();
          // ASCII encoding turns every non-ASCII character into '?', so passwords that differ only
          // in such characters produce the same key.
          byte[] key = hashMd5.ComputeHash(System.Text.Encoding.ASCII.GetBytes(password));
          hashMd5 = null;

          TripleDESCryptoServiceProvider tripleDes = new TripleDESCryptoServiceProvider();
          tripleDes.Key = key;
          tripleDes.Mode = CipherMode.ECB;
          byte[] stringArray = System.Text.Encoding.UTF8.GetBytes(stringToEncrypt);

          encryptedString = (Convert.ToBase64String(tripleDes.CreateEncryptor().TransformFinalBlock(stringArray, 0, stringArray.Length)));
        }
        catch
        { }
      }

      return encryptedString;
    }

    /// <summary>
    /// If the built-in key fails to decrypt, the derived password is null, the hashing step throws,
    /// and the method returns null.
    /// </summary>
    public static String EncryptString(String stringToEncrypt)
    {
      String encryptedString = null;

      String password = "<password>";

      if (!String.IsNullOrEmpty(stringToEncrypt))
      {
        try
        {
          String encryptedKey = "<encrypted-key>";
          String decryptedPassword = DecryptString(encryptedKey, password);

          MD5CryptoServiceProvider hashMd5 = new MD5CryptoServiceProvider();
          byte[] key = hashMd5.ComputeHash(System.Text.Encoding.ASCII.GetBytes(decryptedPassword));
          hashMd5 = null;

          TripleDESCryptoServiceProvider tripleDes = new TripleDESCryptoServiceProvider();
          tripleDes.Key = key;
          tripleDes.Mode = CipherMode.ECB;
          byte[] stringArray = System.Text.Encoding.UTF8.GetBytes(stringToEncrypt);

          encryptedString = (Convert.ToBase64String(tripleDes.CreateEncryptor().TransformFinalBlock(stringArray, 0, stringArray.Length)));
        }
        catch
        { }
      }

      return encryptedString;
    }

    /// <summary>
    /// Unlike encryption, this does not reject empty input up front. Input that is not valid
    /// Base64, or that fails to decrypt under the derived key, makes the call return null.
    /// </summary>
    public static String DecryptString(String stringToDecrypt, string password)
    {
      String decryptedString = null;      

      try
      {
        MD5CryptoServiceProvider hashMd5 = new MD5CryptoServiceProvider();
        byte[] key = hashMd5.ComputeHash(System.Text.Encoding.ASCII.GetBytes(password));
        hashMd5 = null;

        TripleDESCryptoServiceProvider tripleDes = new TripleDESCryptoServiceProvider();
        tripleDes.Key = key;
        tripleDes.Mode = CipherMode.ECB;
        byte[] stringArray = Convert.FromBase64String(stringToDecrypt);

        decryptedString = (System.Text.Encoding.UTF8.GetString(tripleDes.CreateDecryptor().TransformFinalBlock(stringArray, 0, stringArray.Length)));
      }
      catch
      { }

      return decryptedString;
    }

    /// <summary>
    /// Must use the same built-in strings as the one-argument EncryptString, or that method's
    /// output cannot be read back.
    /// </summary>
    public static String DecryptString(String stringToDecrypt)
    {
      String decryptedString = null;

      String password = "<password>";

      try
      {
        String encryptedKey = "<encrypted-key>";
        String decryptedPassword = DecryptString(encryptedKey, password);

        MD5CryptoServiceProvider hashMd5 = new MD5CryptoServiceProvider();
        byte[] key = hashMd5.ComputeHash(System.Text.Encoding.ASCII.GetBytes(decryptedPassword));
        hashMd5 = null;

        TripleDESCryptoServiceProvider tripleDes = new TripleDESCryptoServiceProvider();
        tripleDes.Key = key;
        tripleDes.Mode = CipherMode.ECB;
        byte[] stringArray = Convert.FromBase64String(stringToDecrypt);

        decryptedString = (System.Text.Encoding.UTF8.GetString(tripleDes.CreateDecryptor().TransformFinalBlock(stringArray, 0, stringArray.Length)));
      }
      catch
      { }

      return decryptedString;
    }

    #endregion
  }
}
