/*
 * Classifies arbitrary .NET values as cell types and converts them to the plain forms a cell
 * stores: mostly double, string, bool, error values or null. ObjectToCellType only inspects a
 * value. ConvertToAllowedObject rewrites it, unwrapping formulas and arrays recursively.
 */
using System;

namespace FlexCel.Core
{
    /// <summary>
    /// Special types available in &lt;see cref="T:FlexCel.Core.TFormula"/&gt;.
    /// </summary>
    public sealed class TExcelTypes
    {
        private TExcelTypes(){}

        public static TCellType ObjectToCellType(object o)
        {
            if (o == null)
            {
                return TCellType.Empty;
            }

            // Library types are tested before the switch, which would otherwise classify them by
            // their runtime TypeCode.
            if (o is TFlxFormulaErrorValue) return TCellType.Error;
            if (o is TFormula) return TCellType.Formula;
            if (o is TRichString) return TCellType.String;

            switch (Type.GetTypeCode(o.GetType()))
            {
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return TCellType.Number;
                case TypeCode.DateTime:
                    return TCellType.DateTime;
                case TypeCode.Char:
                case TypeCode.String:
                    return TCellType.String;
                case TypeCode.Boolean:
                    return TCellType.Bool;
                case TypeCode.Empty:
                // DBNull.Value is treated as an empty cell, the same as null.
                case TypeCode.DBNull:
                    return TCellType.Empty;
                default:
                    return TCellType.Unknown;
            }
        }
 
        /// <summary>
        /// Rich strings flatten to text, error values pass through unchanged, and a formula is
        /// replaced by its cached Result, converted again under the same rules.
        /// </summary>
        public static object ConvertToAllowedObject(object o, bool Dates1904)
        {
            if (o == null) return o;
            if (o is TRichString) return ((TRichString)o).ToString();
            if (o is TFlxFormulaErrorValue) return o;
            if (o is TFormula) return ConvertToAllowedObject(((TFormula)o).Result, Dates1904);
            // A missing argument becomes 0.0.
            if (o is TMissingArg) return 0.0;
            // Only the top-left element of a non-empty two-dimensional array is kept. For example,
            // a 3x2 array yields the converted array[0,0].
            object[,] array = o as object[,];
            if (array != null && array.GetLength(0) > 0 && array.GetLength(1) > 0)
                return ConvertToAllowedObject(array[0, 0], Dates1904);

            switch (Type.GetTypeCode(o.GetType()))
            {
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    // Every numeric type widens to double, so 64-bit integers above 2^53 and some
                    // decimals lose precision.
                    return Convert.ToDouble(o);
                case TypeCode.DateTime:
                    // Dates become numbers, with Dates1904 passed through to FlxDateTime.ToOADate.
                    return FlxDateTime.ToOADate((DateTime) o, Dates1904);
                case TypeCode.Char:
                    return Convert.ToString(o);
                case TypeCode.Empty:
                case TypeCode.DBNull:
                    return null;
                case TypeCode.Boolean:
                    return o;
                default:
                    // Any other object becomes its string form.
                    return Convert.ToString(o);
            }
        }
    }
}
