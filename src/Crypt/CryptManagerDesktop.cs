/*
 * Desktop implementation of CryptManager that pairs it with a BlowFishDesktop cipher and the .NET
 * MD5 provider, and adds file helpers. LoadAndDecrypt reads a whole encrypted file and passes it
 * to DecryptData. EncryptAndStore runs EncryptData and writes the result to disk. A password must
 * already be set for either helper to succeed.
 */
using System;
using System.Text;
using BlowFishCS;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.IO;

namespace Yanma.Crypt
{
    class CryptManagerDesktop : CryptManager
    {
        public CryptManagerDesktop()
            : base(new BlowFishDesktop())
        {
        }

        /// <summary>
        /// The key is hashed as UTF-8 bytes, giving the 16-byte Blowfish key stored by SetPassword.
        /// </summary>
        public override byte[] GenerateMD5(string key)
        {
            // Stringをutf8のbyte配列にする
            byte[] keyByte = Encoding.UTF8.GetBytes(key);
            if (keyByte == null)
            {
                return null;
            }

            MD5CryptoServiceProvider provider = new MD5CryptoServiceProvider();
            return provider.ComputeHash(keyByte);
        }

        public override byte[] GenerateMD5(byte[] srcData)
        {
            MD5CryptoServiceProvider provider = new MD5CryptoServiceProvider();
            return provider.ComputeHash(srcData);
        }

        /// <summary>
        /// Any exception while opening or reading, such as a missing file, returns null. That is
        /// the same result as a wrong password or a bad header.
        /// </summary>
        public byte[] LoadAndDecrypt(string strFileName)
        {
            byte[] result = null;
            FileStream fs = null;
            try
            {
                // 暗号化されているファイルを開く
                fs = new FileStream(strFileName, FileMode.Open, FileAccess.Read);
                // ファイルサイズ取得
                UInt32 cryptFileSize = (UInt32)fs.Length;

                // 受け取り用のresバッファを作成
                byte[] tmpArray = new byte[cryptFileSize];
                // ストリームから受け取り
                fs.Read(tmpArray, 0, (Int32)cryptFileSize);

                // 復号して格納
                result = this.DecryptData(tmpArray);
            }
            catch
            {
                result = null;
            }
            finally
            {
                // ファイルストリームのクローズ
                if (fs != null) fs.Close();
            }
            return result;
        }


        /// <summary>
        /// メモリバッファの情報からファイルを作成します。もし書き込み済みのファイルがあった場合は上書きを行います
        /// </summary>
        /// <param name="srcData">作成するファイルのデータ</param>
        /// <param name="size">データのバイト数</param>
        /// <param name="strFileName">暗号化ファイル名（フルパス）</param>
        public bool EncryptAndStore(byte[] srcData, Int32 size, string strFileName)
        {
            byte[] res = null;
            // A null result from EncryptData, for example with no password, empty data or size 0,
            // fails before any file is opened, so an existing file is left untouched.
            if ((res = this.EncryptData(srcData, size)) == null) return false;

            FileStream fs = null;
            try
            {
                // 暗号化されているファイルを開く
                fs = new FileStream(strFileName, FileMode.Create, FileAccess.Write);
                fs.Write(res, 0, res.Length);
            }
            catch
            {
                // The finally block still closes the stream before false is returned.
                return false;
            }
            finally
            {
                // ファイルストリームのクローズ
                if (fs != null) fs.Close();
            }

            return true;
        }
    }
}
