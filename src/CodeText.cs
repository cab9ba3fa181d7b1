/*
 * Text decoding helpers for Japanese files. ReadTextAuto first looks for a byte order mark through
 * DetectEncodingFromBOM, which strips it and names the encoding. Without a mark, it decodes the
 * bytes under each listed StringCode and keeps the shortest result, using CodeName for the
 * encoding and DisplayName for the label. StringCodeExt maps StringCode values to user-facing
 * labels and to names that Encoding.GetEncoding accepts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BlowFishCS;

namespace Yanma
{
    static class StringCodeExt
    {
        public static string DisplayName(this StringCode code)
        {
            // Covers every StringCode member; a value cast from any other number would throw
            // KeyNotFoundException.
            Dictionary<StringCode, string> list = new Dictionary<StringCode, string>() {
                {StringCode.Default, "規定"},
                {StringCode.Shift_jis, "SJIS"},
                {StringCode.Jis, "JIS"},
                {StringCode.Euc_jp, "EUC"},
                {StringCode.Utf8N, "UTF8N" }
            };
            return list[code];
        }

        public static string CodeName(this StringCode code)
        {
            if (code == StringCode.Default)
            {
                // Code page 0 asks for the default encoding. Its CodePage is cast back to
                // StringCode and looked up again, so for example 932 maps to shift_jis.
                System.Text.Encoding encode = Encoding.GetEncoding(0);
                return CodeName((StringCode)encode.CodePage);
            }

            Dictionary<StringCode, string> list = new Dictionary<StringCode, string>() {
                {StringCode.Shift_jis, "shift_jis"},
                {StringCode.Jis, "iso-2022-jp"},
                {StringCode.Euc_jp, "euc-jp"},
                {StringCode.Utf8N, "utf-8" }
            };
            // 一覧にないシステム既定のコードページは、そのエンコーディング名を返す
            return list.ContainsKey(code) ? list[code] : Encoding.GetEncoding((int)code).WebName;
        }
    }

    public class CodeText
    {
        /// <summary>
        /// Pairs decoded text with the label of the encoding used to produce it.
        /// </summary>
        public class EncodeText
        {
            public string Text
            {
                get;
                set;
            }
            public string Code
            {
                get;
                set;
            }
            public EncodeText()
            {
                Text = string.Empty;
                Code = string.Empty;
            }
            public EncodeText(string text, string code)
            {
                Text = text;
                Code = code;
            }
        }

        // Autoでテキストを読み込む
        public static EncodeText ReadTextAuto(byte[] data)
        {
            // 最初にBOMの検査
            Encoding encBOM = DetectEncodingFromBOM(ref data);
            if (encBOM != null)
            {
                // data was passed by ref, so the BOM bytes are already removed here. The label is
                // the encoding's EncodingName, not a DisplayName label.
                return new EncodeText(encBOM.GetString(data, 0, data.Length), encBOM.EncodingName);
            }
            else
            {
                List<EncodeText> encList = new List<EncodeText>();
                foreach (StringCode elem in Enum.GetValues(typeof(StringCode)))
                {
                    // ユーザー指定は除く
                    if (elem != StringCode.Default)
                    {
                        encList.Add(new EncodeText(GetString(data, StringCodeExt.CodeName(elem)), StringCodeExt.DisplayName(elem)));
                    }
                }

                // The shortest decoded string wins, since an encoding that joins more bytes into
                // each character yields fewer characters. OrderBy keeps enum value order on ties.
                // Pure ASCII decodes to the same length under all four encodings, so it is
                // labelled SJIS.
                return encList.OrderBy(et => et.Text.Length).First();
            }
        }

        public static string GetString(byte[] bytes, string encodingName)
        {
            Encoding enc = Encoding.GetEncoding(encodingName);
            // GetEncoding throws ArgumentException for a name it does not recognise.
            return enc.GetString(bytes, 0, bytes.Length);
        }

        // 左から削除
        public static void TrimLeftBytes(ref byte[] data, int deleteCount)
        {
            // deleteCount must be between 0 and data.Length. The caller's variable is then pointed
            // at the new, shorter array.
            byte[] newData = new byte[data.Length - deleteCount];
            Buffer.BlockCopy(data, deleteCount, newData, 0, data.Length - deleteCount);
            data = newData;
        }

        /// <summary>
        /// 指定されたバイト配列の先頭にあるバイト・オーダー・マーク(BOM)から
        /// エンコードを判別して、bytes内からBOMを削除する。
        /// </summary>
        /// <param name="bytes">読み込んだ結果のバイト配列</param>
        public static System.Text.Encoding DetectEncodingFromBOM(ref byte[] bytes)
        {
            // Marks are tested from shortest to longest, with length guards in between so no index
            // runs past the end. On a match the mark is trimmed from bytes; otherwise bytes is
            // left unchanged and null is returned.
            if (bytes.Length < 2)
            {
                return null;
            }

            if (bytes[0] == 0xfe && bytes[1] == 0xff)
            {
                //UTF-16BE
                TrimLeftBytes(ref bytes, 2);
                return new System.Text.UnicodeEncoding(true, true);
            }
            if (bytes[0] == 0xff && bytes[1] == 0xfe)
            {
                //UTF-32LE ?
                if (4 <= bytes.Length && bytes[2] == 0 && bytes[3] == 0)
                {
                    // The UTF-32LE mark FF FE 00 00 begins with the UTF-16LE mark, so the two
                    // extra zero bytes must be tested before settling on UTF-16.
                    TrimLeftBytes(ref bytes, 4);
                    return new System.Text.UTF32Encoding(false, true);
                }
                else
                {
                    //UTF-16
                    TrimLeftBytes(ref bytes, 2);
                    return new System.Text.UnicodeEncoding(false, true);
                }
            }

            if (bytes.Length < 3)
            {
                return null;
            }

            if (bytes[0] == 0xef && bytes[1] == 0xbb && bytes[2] == 0xbf)
            {
                //UTF-8
                TrimLeftBytes(ref bytes, 3);
                // The second argument makes decoding throw on invalid UTF-8 bytes instead of
                // substituting a replacement character.
                return new System.Text.UTF8Encoding(true, true);
            }

            if (bytes.Length < 4)
            {
                return null;
            }

            if (bytes[0] == 0x00 && bytes[1] == 0x00 &&
                bytes[2] == 0xfe && bytes[3] == 0xff)
            {
                //UTF-32BE
                TrimLeftBytes(ref bytes, 4);
                return new System.Text.UTF32Encoding(true, true);
            }

            return null;
        }
    }





}
