/*
 * Stand-in for the OpenCCNET package, which no registry reached here serves. It holds only the
 * members that UskZhConverterTools calls and hands every conversion to Debian's OpenCC library
 * (libopencc.so.1.1 from libopencc1.1, with its configs and dictionaries from libopencc-data).
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace OpenCCNET
{
    public static class ZhConverter
    {
        private const string Library = "libopencc.so.1.1";

        [DllImport(Library)]
        private static extern IntPtr opencc_open(string configFileName);

        [DllImport(Library)]
        private static extern IntPtr opencc_convert_utf8(IntPtr opencc, byte[] input, UIntPtr length);

        [DllImport(Library)]
        private static extern void opencc_convert_utf8_free(IntPtr str);

        [DllImport(Library)]
        private static extern IntPtr opencc_error();

        private static IntPtr s2t, s2hk, s2tw, s2twp;

        /// <summary>
        /// Opens the OpenCC converters that the conversions use. The dictionaries come from
        /// libopencc-data; the two folder names are accepted as the caller passes them.
        /// </summary>
        public static void Initialize(string dictionaryDirectory, string jiebaResourceDirectory)
        {
            s2t = Open("s2t.json");
            s2hk = Open("s2hk.json");
            s2tw = Open("s2tw.json");
            s2twp = Open("s2twp.json");
        }

        public static string HansToHant(string input) => Convert(s2t, input);

        public static string HansToHK(string input) => Convert(s2hk, input);

        /// <param name="withPhrases">true also converts to Taiwan phrases (s2twp), false converts characters only (s2tw)</param>
        public static string HansToTW(string input, bool withPhrases) => Convert(withPhrases ? s2twp : s2tw, input);

        private static IntPtr Open(string config)
        {
            IntPtr handle = opencc_open(config);
            if (handle == new IntPtr(-1))
            {
                throw new InvalidOperationException($"OpenCC cannot open {config}: {Marshal.PtrToStringUTF8(opencc_error())}");
            }
            return handle;
        }

        private static string Convert(IntPtr converter, string input)
        {
            if (converter == IntPtr.Zero)
            {
                throw new InvalidOperationException("ZhConverter.Initialize has not been called.");
            }
            byte[] bytes = Encoding.UTF8.GetBytes(input);
            IntPtr result = opencc_convert_utf8(converter, bytes, (UIntPtr)bytes.Length);
            if (result == IntPtr.Zero)
            {
                throw new InvalidOperationException($"OpenCC conversion failed: {Marshal.PtrToStringUTF8(opencc_error())}");
            }
            try
            {
                return Marshal.PtrToStringUTF8(result);
            }
            finally
            {
                opencc_convert_utf8_free(result);
            }
        }
    }
}
