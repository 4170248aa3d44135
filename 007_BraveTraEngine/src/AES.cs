/*
 * Encrypts text to Base64 and decrypts it back with AES (Rijndael with its default 128-bit block),
 * using the static 32-byte key, ECB mode and PKCS7 padding in both methods. Before encrypting,
 * every "+" is escaped as "%2B", and AESDecrypt undoes that after decrypting, so the two methods
 * only round-trip text when used as a pair.
 */
namespace BraveTra.Engine
{
  using System;
  using System.Security.Cryptography;
  using System.Text;

  /// <summary>
  /// AES 对称式加密解密
  /// </summary>
  public class AES
  {
    /// <summary>
    /// AESKey，密钥 16个数字，每个数字取值范围0-255
    /// </summary>
    private static byte[] _key1 = new byte[16] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

    private static byte[] key = new byte[32] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
      0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
      0x00, 0x00 };

    public static string AESEncrypt(string plainText)
    {
      if (String.IsNullOrEmpty(plainText))
        return String.Empty;
      // Because decryption turns every "%2B" back into "+", input that already contains the
      // literal "%2B" comes back with "+" in its place.
      plainText = plainText.Replace("+", "%2B");
      byte[] plaintext = Encoding.UTF8.GetBytes(plainText);
      RijndaelManaged Aes = new RijndaelManaged();
      Aes.Key = key;
      Aes.Mode = CipherMode.ECB;
      Aes.Padding = PaddingMode.PKCS7;

      ICryptoTransform ict = Aes.CreateEncryptor();

      // PKCS7 pads up to the next multiple of 16 bytes: 5 UTF-8 bytes become 16 cipher bytes, and
      // exactly 16 bytes become 32.
      byte[] enc = ict.TransformFinalBlock(plaintext, 0, plaintext.Length);

      return Convert.ToBase64String(enc, 0, enc.Length);
    }

    /// <summary>
    /// AES 解密
    /// </summary>
    /// <param name="cipherText">被解密的密文</param>
    /// <returns>明文</returns>
    public static string AESDecrypt(String cipherText)
    {
      //如果错误，返回空值
      try
      {
        if (string.IsNullOrEmpty(cipherText))
          return String.Empty;
        // Invalid Base64, a length that is not a multiple of 16, or bad padding all throw here,
        // and the catch turns them into an empty string, the same result as null input.
        byte[] encrypted = Convert.FromBase64String(cipherText);
        RijndaelManaged Aes = new RijndaelManaged();
        Aes.Key = key;
        Aes.Mode = CipherMode.ECB;
        Aes.Padding = PaddingMode.PKCS7;

        ICryptoTransform dct = Aes.CreateDecryptor();

        byte[] clearText = dct.TransformFinalBlock(encrypted, 0, encrypted.Length);


        cipherText = System.Text.Encoding.UTF8.GetString(clearText);
        cipherText = cipherText.Replace("%2B", "+");
        return cipherText;
      }
      catch (Exception)
      {
        return "";
      }
    }
  }
}
