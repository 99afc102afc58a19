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
            if (!int.TryParse(key, out int xorKey))
            {
                return null;
            }

            StringBuilder builder = new StringBuilder(data);
            StringBuilder result = new StringBuilder(data.Length);

            for (int ctr = 0; ctr < data.Length; ctr++)
            {
                char blah = builder[ctr];
                blah = (char)(blah ^ xorKey);
                result.Append(blah);
            }

            return result.ToString();
        }
    }
}
