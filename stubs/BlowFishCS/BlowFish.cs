// Replacement for the Blowfish library (namespace BlowFishCS) that CryptManager and
// CryptManagerDesktop call: only the members they use. The cipher itself is
// BouncyCastle's Blowfish engine in CBC mode without padding.
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

namespace BlowFishCS
{
    public class BlowFish
    {
        private byte[] _key;

        /// <summary>CBC initialisation vector, 8 bytes.</summary>
        public byte[] IV { get; set; }

        public void SetupKey(byte[] key)
        {
            this._key = key;
        }

        /// <summary>Encrypts whole 8-byte blocks; the output is as long as the input.</summary>
        public byte[] Encrypt_CBC(byte[] data)
        {
            return this.Run(true, data);
        }

        /// <summary>Decrypts whole 8-byte blocks; the output is as long as the input.</summary>
        public byte[] Decrypt_CBC(byte[] data)
        {
            return this.Run(false, data);
        }

        private byte[] Run(bool forEncryption, byte[] data)
        {
            IBufferedCipher cipher = CipherUtilities.GetCipher("Blowfish/CBC/NoPadding");
            cipher.Init(forEncryption, new ParametersWithIV(new KeyParameter(this._key), this.IV));
            return cipher.DoFinal(data);
        }
    }

    /// <summary>The desktop flavour that CryptManagerDesktop creates.</summary>
    public class BlowFishDesktop : BlowFish
    {
    }
}
