/*
 * Japanese text encodings keyed by code page; Default means system default.
 */
using System.Windows.Forms;

namespace Yanma
{
    internal enum StringCode
    {
        Default = 0,
        Shift_jis = 932,
        Jis = 50220,
        Euc_jp = 51932,
        Utf8N = 65001,
    }

}
