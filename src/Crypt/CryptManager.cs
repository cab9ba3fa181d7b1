/*
 * Password-based encryption of byte buffers into a small file format. SetPassword derives a
 * 16-byte key with the subclass's MD5, and the PASSWORD flag gates Encrypt and Decrypt, which run
 * Blowfish in CBC mode with that key and a fixed IV. EncryptData builds a payload of 8 random
 * bytes, the MD5 of the plain data, and the data padded to 8-byte blocks. It encrypts the payload
 * and prefixes a clear 8-byte header holding an ID and the data length. DecryptData reverses this
 * and rejects any result whose hash does not match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BlowFishCS;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Yanma.Crypt
{
    public abstract class CryptManager
    {
        /// <summary>
        /// True only after a successful SetPassword; ResetPassword clears it.
        /// </summary>
        public bool PASSWORD
        {
            get;
            set;
        }

        private const string INIT_VECTOR = "BLOWFISH";
        private const string ID_STRING = "BF01";
        private const UInt32 HEADER_VERSION_SIZE = 4;
        private const UInt32 HEADER_KEY_SIZE = 4;
        /// <summary>
        /// Header layout: 4 ASCII ID bytes, then the plain data length as 4 bytes in BitConverter's
        /// machine byte order.
        /// </summary>
        private const UInt32 HEADER_SIZE = HEADER_VERSION_SIZE + HEADER_KEY_SIZE;

        private BlowFishCS.BlowFish _blowFish = null;
        byte[] _md5key = new byte[16];

        public CryptManager(BlowFishCS.BlowFish blowFish)
        {
            _blowFish = blowFish;
        }

        ~CryptManager()
        {
            _md5key = null;
        }

        public abstract byte[] GenerateMD5(string key);
        public abstract byte[] GenerateMD5(byte[] srcData);

        public bool SetPassword(string strKey)
        {
            // An empty key returns false and leaves the current key and flag as they were.
            if (strKey.Length > 0)
            {
                _md5key = GenerateMD5(strKey);
                if (_md5key != null)
                {
                    PASSWORD = true;
                    return true;
                }
            }
            return false;
        }

        public void ResetPassword()
        {
            _md5key = new byte[16];
            PASSWORD = false;
        }

        // CBC暗号化
        public bool Encrypt(ref byte[] data)
        {
            if (PASSWORD == false) return false;
            _blowFish.SetupKey(_md5key);
            // The IV is the 8 ASCII bytes of INIT_VECTOR, one Blowfish block, and is the same on
            // every call. The random first block written by EncryptData is what makes equal inputs
            // encrypt differently.
            _blowFish.IV = Encoding.UTF8.GetBytes(INIT_VECTOR);
            byte[] res = _blowFish.Encrypt_CBC(data);
            // The ciphertext is copied over the caller's buffer, so data holds the encrypted bytes
            // afterwards.
            res.CopyTo(data, 0);
            return true;
        }

        // CBC復号
        public bool Decrypt(byte[] data)
        {
            if (PASSWORD == false) return false;
            _blowFish.SetupKey(_md5key);
            _blowFish.IV = Encoding.UTF8.GetBytes(INIT_VECTOR);
            byte[] res = _blowFish.Decrypt_CBC(data);
            res.CopyTo(data, 0);
            return true;
        }

        public byte[] EncryptData(byte[] srcData, Int32 size)
        {
            if (srcData == null || srcData.Length == 0 || size == 0) return null;
            // サイズの取得
            Int32 dataSize = (size >> 3) + 1;
            dataSize *= 8;
            dataSize += 24;

            // ヘッダーの作成
            byte[] header = new byte[HEADER_SIZE];
            byte[] res = new byte[dataSize];

            //ヘッダー(バージョン)の書き込み
            byte[] verArray = Encoding.ASCII.GetBytes(ID_STRING);
            Buffer.BlockCopy(verArray, 0, header, 0, verArray.Length);
            //ヘッダー(本体）の書き込み
            byte[] srcDataSize = BitConverter.GetBytes(size);
            Buffer.BlockCopy(srcDataSize, 0, header, (int)HEADER_VERSION_SIZE, srcDataSize.Length);

            //ランダム値を取得
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                byte[] randBytes = new byte[8];
                rng.GetBytes(randBytes);
                Buffer.BlockCopy(randBytes, 0, res, 0, randBytes.Length);
            }
            //MD5ハッシュ値の取得
            byte[] hash = this.GenerateMD5(srcData.Take(size).ToArray());
            Buffer.BlockCopy(hash,  0, res,  8, hash.Length);
            //本体（ヘッダーに書いたサイズ分）
            Buffer.BlockCopy(srcData, 0, res, 24, size);

            //暗号化
            if (this.Encrypt(ref res) == false) return null;

            //ヘッダーと結合
            var srcList = new System.Collections.Generic.List<byte>(header.Length + res.Length);
            // Encrypt has already returned null at this point if no password is set. The header
            // stays unencrypted so DecryptData can read the ID and length before decrypting.
            srcList.AddRange(header);
            srcList.AddRange(res);

            return srcList.ToArray();
        }

        public byte[] DecryptData(byte[] fileData)
        {
            // Data shorter than the 8-byte header, or whose first four bytes are not BF01, gives
            // null.
            if (fileData == null || fileData.Length < HEADER_SIZE) return null;
            byte[] result = null;

            //ヘッダー(バージョン)の取得
            byte[] ver = new byte[HEADER_VERSION_SIZE];
            Buffer.BlockCopy(fileData, 0, ver, 0, (Int32)HEADER_VERSION_SIZE);
            string strVer = Encoding.ASCII.GetString(ver);
            if (strVer.Equals(ID_STRING))
            {
                //ヘッダー(サイズ)の取得
                byte[] srcDataSize = new byte[HEADER_KEY_SIZE];
                Buffer.BlockCopy(fileData, (Int32)HEADER_VERSION_SIZE, srcDataSize, 0, (Int32)HEADER_KEY_SIZE);
                UInt32 dataSize = BitConverter.ToUInt32(srcDataSize, 0);

                // Everything after the header is decrypted, padding included.
                UInt32 srcSize = (UInt32)(fileData.Length - HEADER_SIZE);
                result = new byte[srcSize];
                Buffer.BlockCopy(fileData, (Int32)HEADER_SIZE, result, 0, (Int32)srcSize);
                //復号
                if (this.Decrypt(result) == true)
                {
                    //MD5の取得
                    byte[] srcArray = new byte[dataSize];
                    Buffer.BlockCopy(result, 24, srcArray, 0, (Int32)dataSize);
                    // Bytes 8 to 23 of the decrypted block hold the stored MD5. A wrong password
                    // or altered data makes them differ from the hash of the recovered body, and
                    // null is returned.
                    byte[] hash = this.GenerateMD5(srcArray);
                    // ハッシュ値が一致しなかった場合はNG
                    for (Int32 i = 0; i < 16; i++)
                    {
                        if (result[8 + i] != hash[i])
                        {
                            return null;
                        }
                    }
                    result[dataSize + 24] = 0;

                    // Returns only the dataSize bytes after the 24-byte prefix, dropping the
                    // random bytes, the hash and the padding.
                    byte[] retArray = new byte[dataSize];
                    Buffer.BlockCopy(result, 24, retArray, 0, (Int32)dataSize);
                    result = retArray;  
                }
                else
                {
                    return null;
                }
            }
            return result;
        }
    }
}
