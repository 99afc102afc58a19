/*
 * Builds a fingerprint crypto object whose cipher uses AES in CBC mode with PKCS7 padding and is
 * initialised for encryption. The constructor opens the Android key store once. Each
 * BuildCryptoObject call makes a new cipher and asks GetKey for the key. GetKey creates the key
 * only when the key store has no entry under the name.
 */
using Android.Security.Keystore;
using Android.Support.V4.Hardware.Fingerprint;
using Java.Security;
using Javax.Crypto;

namespace Common.Mobile.Android.Classes
{
    /// <summary>
    /// Builds the crypto object that a fingerprint check unlocks, over an AES key in the Android key
    /// store. The key is made under the key name on first use and reused after that.
    /// </summary>
    public class CryptoObjectHelper
    {
        private const string KeyStoreName = "AndroidKeyStore";
        private const string Transformation = KeyProperties.KeyAlgorithmAes + "/" + KeyProperties.BlockModeCbc + "/" + KeyProperties.EncryptionPaddingPkcs7;

        private readonly string _keyName;
        private readonly KeyStore _keystore;

        public CryptoObjectHelper(string keyName)
        {
            _keyName = keyName;
            _keystore = KeyStore.GetInstance(KeyStoreName);
            // The Android key store must be loaded before it is queried. It takes no stream or
            // password, so null is passed.
            _keystore.Load(null);
        }

        public FingerprintManagerCompat.CryptoObject BuildCryptoObject()
        {
            var cipher = Cipher.GetInstance(Transformation);
            // The key requires user authentication, so this cipher is usable only after the
            // fingerprint check succeeds.
            cipher.Init(CipherMode.EncryptMode, GetKey());
            return new FingerprintManagerCompat.CryptoObject(cipher);
        }

        private IKey GetKey()
        {
            if (!_keystore.IsKeyEntry(_keyName))
                CreateKey();
            return _keystore.GetKey(_keyName, null);
        }

        private void CreateKey()
        {
            var keyGenerator = KeyGenerator.GetInstance(KeyProperties.KeyAlgorithmAes, KeyStoreName);
            // The block mode and padding must match Transformation, or Cipher.Init rejects this
            // key.
            keyGenerator.Init(new KeyGenParameterSpec.Builder(_keyName, KeyStorePurpose.Encrypt | KeyStorePurpose.Decrypt)
                .SetBlockModes(KeyProperties.BlockModeCbc)
                .SetEncryptionPaddings(KeyProperties.EncryptionPaddingPkcs7)
                .SetUserAuthenticationRequired(true)
                .Build());
            keyGenerator.GenerateKey();
        }
    }
}
