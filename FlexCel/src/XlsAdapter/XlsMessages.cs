/*
 * Maps each XlsErr to an English text, formats the text with any arguments, and throws it as an
 * InvalidOperationException.
 */
using System;

namespace FlexCel.XlsAdapter
{
    /// <summary>
    /// Texts of the <see cref="XlsErr"/> errors.
    /// </summary>
    internal static class XlsMessages
    {
        internal static string GetString(XlsErr ResName, params object[] args)
        {
            string s;
            switch (ResName)
            {
                case XlsErr.ErrFileIsNotXLS: s = "The file is not an Excel 97 or newer file."; break;
                case XlsErr.ErrExcelInvalid: s = "The Excel file is damaged."; break;
                // ErrInternal, and any value not listed above, gives this text.
                default: s = "Internal error."; break;
            }
            // Without arguments the text is returned as is, so any braces in it are not read as
            // format items.
            if (args.Length == 0) return s;
            return String.Format(s, args);
        }

        internal static void ThrowException(XlsErr ResName, params object[] args)
        {
            throw new InvalidOperationException(GetString(ResName, args));
        }
    }
}
