// Stand-in for Mono.Android's key store and cipher (Java.Security, Javax.Crypto and
// Android.Security.Keystore): the Android key store keeps the keys generated in it by alias, and
// a cipher initialises only with a key of its transformation's algorithm.
using System;
using System.Collections.Concurrent;
using System.Security.Cryptography;

namespace Java.Security
{
    public interface IKey
    {
        string Algorithm { get; }
    }

    public class KeyStore : Java.Lang.Object
    {
        internal static readonly ConcurrentDictionary<string, IKey> AndroidKeys = new ConcurrentDictionary<string, IKey>();
        private bool _loaded;

        public static KeyStore GetInstance(string type) =>
            type == "AndroidKeyStore" ? new KeyStore() : throw new KeyStoreException(type + " not found");

        public void Load(object param) => _loaded = true;

        public bool IsKeyEntry(string alias)
        {
            EnsureLoaded();
            return AndroidKeys.ContainsKey(alias);
        }

        public IKey GetKey(string alias, char[] password)
        {
            EnsureLoaded();
            return AndroidKeys.TryGetValue(alias, out var key) ? key : null;
        }

        private void EnsureLoaded()
        {
            if (!_loaded) throw new KeyStoreException("KeyStore not loaded");
        }
    }

    public class KeyStoreException : Exception
    {
        public KeyStoreException(string message) : base(message)
        {
        }
    }
}

namespace Android.Security.Keystore
{
    [Flags]
    public enum KeyStorePurpose
    {
        Encrypt = 1,
        Decrypt = 2
    }

    public static class KeyProperties
    {
        public const string KeyAlgorithmAes = "AES";
        public const string BlockModeCbc = "CBC";
        public const string EncryptionPaddingPkcs7 = "PKCS7Padding";
    }

    public sealed class KeyGenParameterSpec : Java.Lang.Object
    {
        private KeyGenParameterSpec(string keystoreAlias) => KeystoreAlias = keystoreAlias;

        public string KeystoreAlias { get; }

        public sealed class Builder : Java.Lang.Object
        {
            private readonly string _alias;

            /// <summary>
            /// The purposes are dropped in this stub, and the built spec keeps only the alias; on
            /// Android the spec records them and the key may then be used only for those purposes.
            /// </summary>
            public Builder(string keystoreAlias, KeyStorePurpose purposes) => _alias = keystoreAlias;

            /// <summary>
            /// Block modes, paddings and the user-authentication flag are ignored here; on Android
            /// the key allows only the listed modes and paddings, and with authentication required
            /// it can be used only after the user authenticates.
            /// </summary>
            public Builder SetBlockModes(params string[] blockModes) => this;

            public Builder SetEncryptionPaddings(params string[] paddings) => this;

            public Builder SetUserAuthenticationRequired(bool required) => this;

            public KeyGenParameterSpec Build() => new KeyGenParameterSpec(_alias);
        }
    }
}

namespace Javax.Crypto
{
    public enum CipherMode
    {
        EncryptMode = 1,
        DecryptMode = 2
    }

    public interface ISecretKey : Java.Security.IKey
    {
    }

    public class KeyGenerator : Java.Lang.Object
    {
        private readonly string _algorithm;
        private Android.Security.Keystore.KeyGenParameterSpec _spec;

        private KeyGenerator(string algorithm) => _algorithm = algorithm;

        public static KeyGenerator GetInstance(string algorithm, string provider) => new KeyGenerator(algorithm);

        public void Init(Android.Security.Keystore.KeyGenParameterSpec spec) => _spec = spec;

        public ISecretKey GenerateKey()
        {
            var key = new SecretKey(_algorithm, RandomNumberGenerator.GetBytes(32));
            Java.Security.KeyStore.AndroidKeys[_spec.KeystoreAlias] = key;
            return key;
        }

        private sealed class SecretKey : ISecretKey
        {
            public SecretKey(string algorithm, byte[] material)
            {
                Algorithm = algorithm;
                Material = material;
            }

            public string Algorithm { get; }
            public byte[] Material { get; }
        }
    }

    public class Cipher : Java.Lang.Object
    {
        private Cipher(string transformation) => Transformation = transformation;

        public string Transformation { get; }

        public static Cipher GetInstance(string transformation) => new Cipher(transformation);

        public void Init(CipherMode mode, Java.Security.IKey key)
        {
            // Only the algorithm before the first slash is checked, and the mode is ignored, so
            // this stub throws ArgumentException where Java's Cipher throws InvalidKeyException,
            // and it never refuses a mode or padding the key was not made for.
            if (key == null || !Transformation.StartsWith(key.Algorithm + "/", StringComparison.Ordinal))
                throw new ArgumentException("The key does not fit " + Transformation);
        }
    }
}
