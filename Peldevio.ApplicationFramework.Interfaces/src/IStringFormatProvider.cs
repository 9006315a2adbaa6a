using System.Drawing;

namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// This interface is used by the localization, to insert information
    /// on how a string should be formatted, if it should be bidirectional?
    /// </summary>
    public interface IStringFormatProvider
    {
        /// <summary>
        /// Returns a format based on stringFormat with the localization settings applied.
        /// </summary>
        StringFormat CreateStringFormat(StringFormat stringFormat);
    }
}
