/*
 * Encrypts and decrypts strings by XOR-ing each character with an integer key; XOR undoes itself,
 * so both directions share one routine.
 */
using Common.Mobile.Meso.Interfaces.GeneralAbstractions;
using System.Text;

namespace Common.Mobile.Application
{
    /// <summary>
    ///    Example only do not use in Production code.
    /// </summary>
    public class EncryptionProviderXor : IEncryptionProvider
    {
        public string EncryptData(string data, string key)
        {
            return HandleXor(data, key);
        }

        public string DecryptData(string encryptedData, string key)
        {
            return HandleXor(encryptedData, key);
        }

        private string HandleXor(string data, string key)
        {
            // A non-integer key makes both calls return null.
            if (!int.TryParse(key, out int xorKey))
            {
                return null;
            }

            StringBuilder result = new StringBuilder(data.Length);

            for (int ctr = 0; ctr < data.Length; ctr++)
            {
                char character = data[ctr];
                // The cast keeps only the key's low 16 bits; with key 1, 'A' (65) becomes '@'
                // (64), and XOR-ing again restores 'A'.
                character = (char)(character ^ xorKey);
                result.Append(character);
            }

            return result.ToString();
        }
    }
}
