/*
 * Writes HeatmapData to an XML file in UTF-8. For the duration of the write, each camera password
 * is replaced with an AES-CBC, Base64-encoded form. The plaintext is restored afterwards, so the
 * caller's object ends unchanged. Any failure, including a null Camera array or a null password,
 * is caught and reported as false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace Lorvolin.Bus.Asx.FW.Common
{
    public static class HeatmapFile
    {
        private const string AesIV = @"PLACEHOLDER_IV16";
        private const string AesKey = @"PLACEHOLDERKEY16";

        public static bool Write(string directory, string filename, HeatmapData data)
        {
            try
            {
                // Only directory is created, and it is left alone if it already exists. filename
                // is opened as given and overwritten, because append is false.
                Directory.CreateDirectory(directory);
                using (StreamWriter writer = new StreamWriter(filename, false, System.Text.Encoding.GetEncoding("UTF-8")))
                {
                    // パスワード暗号化
                    List<string> originalPasses = new List<string>();
                    try
                    {
                        foreach (HeatmapCameraData cameraAuthInfo in data.Camera)
                        {
                            originalPasses.Add(cameraAuthInfo.Pass);
                            cameraAuthInfo.Pass = Encrypt(cameraAuthInfo.Pass);
                        }
                        XmlSerializer serializer = new XmlSerializer(typeof(HeatmapData));
                        serializer.Serialize(writer, data);
                    }
                    finally
                    {
                        // Each original password is saved before its Encrypt call, so a camera
                        // whose encryption fails still gets its unchanged password back. The count
                        // check stops at cameras that were never reached. If Camera is null, this
                        // loop throws too, and the outer catch returns false.
                        int index = 0;
                        foreach (HeatmapCameraData cameraAuthInfo in data.Camera)
                        {
                            if (index >= originalPasses.Count) break;
                            cameraAuthInfo.Pass = originalPasses[index++];
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static string Encrypt(string text)
        {
            AesCryptoServiceProvider c = new AesCryptoServiceProvider();
            c.BlockSize = 128;
            c.KeySize = 128;
            // Key and IV are the UTF-8 bytes of the constants. The plaintext is encoded as UTF-16
            // (Encoding.Unicode), so reading it back needs the same key, IV, CBC mode, PKCS7
            // padding and a UTF-16 decode.
            c.IV = Encoding.UTF8.GetBytes(AesIV);
            c.Key = Encoding.UTF8.GetBytes(AesKey);
            c.Mode = CipherMode.CBC;
            c.Padding = PaddingMode.PKCS7;

            byte[] bytes = Encoding.Unicode.GetBytes(text);
            using (var encryptor = c.CreateEncryptor())
            {
                return Convert.ToBase64String(encryptor.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }
    }
}
