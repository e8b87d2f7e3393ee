namespace PersonRegist
{
    public partial class JsonUtil
    {
        /// <summary>
        /// AES-256 key text (32 characters, see CryptgraphyAES) for a server's configured encryption
        /// key; empty when the server has none, so its personal fields are read as plain text.
        /// </summary>
        public string createEncryptKey(string encryptionKey)
        {
            if (string.IsNullOrEmpty(encryptionKey))
            {
                return string.Empty;
            }
            return (encryptionKey.Length >= 32) ? encryptionKey.Substring(0, 32) : encryptionKey.PadRight(32, '0');
        }
    }
}
