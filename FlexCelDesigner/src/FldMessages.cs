using System;
using System.Text;
using System.Resources;
using System.Reflection;

namespace FlexCelDesigner
{
    /// <summary>
    /// Provides internal strings used by the project.
    /// </summary>
    public sealed class FldMessages
    {
        /// <summary>
        /// Only static members are used, so no instances are created.
        /// </summary>
        private FldMessages()
        {
        }

        /// <summary>
        /// Keys are the FldMsg member names, so each enum member needs an entry of the same name in
        /// the embedded FldMsg resources. Lookups follow the current UI culture.
        /// </summary>
        internal static readonly ResourceManager rm = new ResourceManager("FlexCelDesigner.FldMsg", Assembly.GetExecutingAssembly());

        /// <summary>
        /// Returns the formatted string asociated with a resource key.
        /// </summary>
        /// <param name="ResName">Message resource key.</param>
        /// <param name="args">Arguments needed to format the string.</param>
        /// <returns>The string value of the resource.</returns>
        public static String GetString(FldMsg ResName, params Object[] args)
        {
            // Text is returned unformatted when there are no arguments, so literal braces in a
            // resource cannot be read as placeholders or make String.Format throw.
            if (args.Length == 0) return rm.GetString(ResName.ToString());

            // A resource "Sheet {0}" with args "Config" gives "Sheet Config".
            return String.Format(rm.GetString(ResName.ToString()), args); 
        }

    }

    /// <summary>
    /// Internal strings used in FlexCelDesigner.
    /// </summary>
    public enum FldMsg
    {
        ///<summary>
        ///Datasets
        ///</summary>
        strDatasets,

        ///<summary>
        ///Extras
        ///</summary>
        strExtras,

        ///<summary>
        ///Config sheet
        ///</summary>
        strConfigSheet,

        ///<summary>
        ///User defined
        ///</summary>
        strUserDefined,

        ///<summary>
        ///Report variables
        ///</summary>
        strReportVars,

        ///<summary>
        ///Report expressions
        ///</summary>
        strReportExpressions,

        ///<summary>
        ///Formats
        ///</summary>
        strFormats,

        ///<summary>
        ///Config
        ///</summary>
        strConfig
    }
}
