/*
 * Encrypts and decrypts text under one of two embedded password strings that the instance picks by
 * index, rejects null input, and passes the password and text to CryptographyCtrl.Encode or
 * CryptographyCtrl.Decode.
 */
using System;

using System.Security.Cryptography;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    public class CryptographyManager
    {
        /// <summary>
        /// These ordinals do not line up with AESCryptographyManager.KeyID: BootAdmin is 1 here but
        /// 0 there, so an index only has meaning for the class it is given to.
        /// </summary>
        public enum KeyID
        {
            AuthenticationData = 0,
            BootAdmin,
        };
        private static string[] m_KeyString =
        {   
            "AUTHENTICATIONDATA_KEY_PLACEHOLDER",
            "BOOTADMIN_KEY_PLACEHOLDER",
        };
        private int m_KeyID;

        /// <summary>
        /// As with the AES class, the index is not checked here; a value other than 0 or 1 throws
        /// IndexOutOfRangeException at Encode or Decode.
        /// </summary>
        public CryptographyManager(int keyID)
        {
            m_KeyID = keyID;
        }

        // 暗号化
        public string Encode(string plaintext)
        {
            if (plaintext == null)
            {
                throw new ArgumentNullException("plaintext");
            }

            return CryptographyCtrl.Encode(m_KeyString[m_KeyID], plaintext);
        }

        // 復号化
        public string Decode(string encryptedText)
        {
            if (encryptedText == null)
            {
                throw new ArgumentNullException("encryptedText");
            }

            return CryptographyCtrl.Decode(m_KeyString[m_KeyID], encryptedText);
        }
    }
}
