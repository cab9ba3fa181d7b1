/*
 * Rewrites every line break in a string to one chosen style.
 */
using System;

namespace Yanma
{
    class TextUtil
    {
        /// <summary>
        /// 改行コードし、指定した改行コードを返却する
        /// </summary>
        /// <param name="strText">改行コードを変更する対象テキスト</param>
        /// <param name="strReturnCode">改行コード</param>
        /// <returns>改行コード変更されたテキスト</returns>
        public static string ChangeReturnCode(string strText, string strReturnCode = "CR+LF")
        {
            // All breaks are first reduced to CR, with CRLF handled before lone LF so a pair is
            // not doubled: "a\r\nb\nc" with "LF" becomes "a\rb\rc", then "a\nb\nc".
            String strCRLF = String.Empty;
            if (strReturnCode.Equals("LF"))
            {
                strCRLF = "\n";
            }
            else if (strReturnCode.Equals("CR"))
            {
                strCRLF = "\r";
            }
            else 
            {
                // Any value other than "LF" or "CR", including the default "CR+LF", gives CRLF.
                strCRLF = "\r\n";
            }
            // 改行コードを削除して指定した改行コードで置換する
            return strText.Replace("\r\n", "\r").Replace("\n", "\r").Replace("\r", strCRLF);
        }
    }
}
