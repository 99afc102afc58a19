namespace Common.Mobile.Meso.Interfaces.GeneralAbstractions
{
    /// <summary>
    /// Encrypts and decrypts text with a key.
    /// </summary>
    public interface IEncryptionProvider
    {
        string EncryptData(string data, string key);
        string DecryptData(string encryptedData, string key);
    }
}
