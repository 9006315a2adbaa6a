using System;
using FlexCel.XlsAdapter;

#pragma warning disable 1591

namespace FlexCel.Core
{
	/// <summary>
	/// This object represents a function that user can register
	/// to the FlexCel Evaluator using ExcelFile.RegisterFunction.
	/// </summary>
	public abstract class TUserDefinedFunction
	{
		private string FName;
		/// <summary>
		/// When deriving from this class, you will have to override Evaluate with the code you will want to be executed.
		/// </summary>
		/// <param name="arguments">Arguments is an object that contains more information about the cell that is being evaluated. With this it is posible to access the active cell or cell range.</param>
		/// <param name="parameters">The parameters of the function. Both cells and formulas evaluate to double, text evaluate to string, booleans remain booleans and
		/// cell references come as a TXls3DRange.
		/// <para>FlexCel will check that the number of parameters is right before calling the function. Use GetSingleParameter to resolve cell ranges.</para>
		/// </param>
		/// <returns>Evaluate must return a double for numeric values, a string for text or a boolean. Or alternatively any of the TFlxFormulaErrorValue enum.</returns>
		public abstract object Evaluate(TUdfEventArgs arguments, object[] parameters);

		/// <summary>
		/// Creates a function that can be used to extend the FlexCel formula evaluator
		/// </summary>
		/// <param name="aName">Name of the function.</param>
		protected TUserDefinedFunction(string aName)
		{
			FName = aName;
		}

		/// <summary>
		/// Gets the name of the function without the "_xlfn" prefix.
		/// </summary>
		public string Name
		{
			get { return FName; }
			set { FName = value; }
		}


		/// <summary>
		/// Checks that the parameters array is not null and has the expected count.
		/// </summary>
		/// <param name="parameters">The arguments received in the Evaluate function.</param>
		/// <param name="expectedCount">The expected count of arguments.</param>
		/// <param name="ResultError">Error to return if the function returns false.</param>
		/// <returns>true if the count matches and the parameters are not null. In case of an error, it returns false, and ResultError
		/// will contain the error to be returned by the evaluate function.
		/// </returns>
		public static bool CheckParameters(object[] parameters, int expectedCount, out TFlxFormulaErrorValue ResultError)
		{
			// A null array is reported as #VALUE!, the same error as a wrong argument count.
			if (parameters == null) { ResultError = TFlxFormulaErrorValue.ErrValue;  return false; }

			// A negative expectedCount skips the count check, so variable-length argument lists
			// are only scanned for errors.
			if (expectedCount >= 0 && parameters.Length != expectedCount)
			{
				ResultError = TFlxFormulaErrorValue.ErrValue; return false;
			}

			// The first error value among the arguments is passed through unchanged, so an error
			// in an input cell reaches the caller as that same error, not as #VALUE!.
			foreach (object o in parameters)
			{
				if (o is TFlxFormulaErrorValue)
				{
					ResultError = (TFlxFormulaErrorValue)o;
					return false;
				}
			}
			// On success ResultError is set to #N/A only because out parameters must be assigned;
			// callers should ignore it when the method returns true.
			ResultError = TFlxFormulaErrorValue.ErrNA;
			return true;
		}

		/// <summary>
		/// Obtains a single parameter from a cell function. If the parameter is a range with more than one cell, it returns a #VALUE! error.
		/// </summary>
		/// <param name="xls">The ExcelFile.</param>
		/// <param name="param">Any of the parameters received.</param>
		/// <returns>If param is not a range, it just returns the value for param, otherwise, it returns the value of the cell.</returns>
		public static object GetSingleParameter(ExcelFile xls, object param)
		{
			TXls3DRange arg = param as TXls3DRange;
			if (arg == null) return param;

			// Ranges with more than one cell give #VALUE! here rather than picking a cell, so Try*
			// helpers fail on them too.
			if (!arg.IsOneCell)
			{
				return TFlxFormulaErrorValue.ErrValue;
			}

			// Only Sheet1, Top and Left are read; for a one-cell range these identify the single
			// cell, and the value is recalculated before it is returned.
			return xls.GetCellValueAndRecalc(arg.Sheet1, arg.Top, arg.Left, new TCalcState(), default(TCalcStack));
		}

		/// <summary>
		/// If param is a double or a range, tries to resolve it to a double value.
		/// </summary>
		/// <param name="xls">The ExcelFile.</param>
		/// <param name="param">Any of the parameters received.</param>
		/// <param name="ResultValue">The result of converting param into a double.</param>
		/// <param name="ResultError">The error if there was a problem converting param to a double.</param>
		/// <returns>true if the conversion can be made.</returns>
		public static bool TryGetDouble(ExcelFile xls, object param, out double ResultValue, out TFlxFormulaErrorValue ResultError)
		{
			// The parameter goes through GetSingleParameter first, so a one-cell reference yields
			// that cell's value and multi-cell ranges end as #VALUE!.
			object val = GetSingleParameter(xls, param);
			// Only an actual double is accepted; text such as "3" or a boolean is not converted
			// and gives #VALUE!.
			if (val is double)
			{
				ResultValue = (double)val;
				ResultError = TFlxFormulaErrorValue.ErrNA;
				return true;
			}

			ResultValue = 0;
			if (val is TFlxFormulaErrorValue)
			{
				ResultError = (TFlxFormulaErrorValue)val;
			}
			else
			{
				ResultError = TFlxFormulaErrorValue.ErrValue;
			}
			return false;
		}

		/// <summary>
		/// If param is a string or a range, tries to resolve it to a string value.
		/// </summary>
		/// <param name="xls">The ExcelFile.</param>
		/// <param name="param">Any of the parameters received.</param>
		/// <param name="ResultValue">The result of converting param into a string.</param>
		/// <param name="ResultError">The error if there was a problem converting param to a string.</param>
		/// <returns>true if the conversion can be made.</returns>
		public static bool TryGetString(ExcelFile xls, object param, out string ResultValue, out TFlxFormulaErrorValue ResultError)
		{
			// The error is chosen before conversion so it is kept if conversion yields null; any
			// non-null result overrides it with success.
			object val = GetSingleParameter(xls, param);
			if (val is TFlxFormulaErrorValue)
			{
				ResultError = (TFlxFormulaErrorValue)val;
			}
			else
			{
				ResultError = TFlxFormulaErrorValue.ErrValue;
			}

			// Convert.ToString turns any value into text, so numbers, booleans and even error enum
			// values succeed here; null input gives an empty string, not null, so false is rarely
			// returned.
			ResultValue = Convert.ToString(val);
			if (ResultValue != null)
			{
				ResultError = TFlxFormulaErrorValue.ErrNA;
				return true;
			}

			return false;
		}

		/// <summary>
		/// If param is a boolean or a range, tries to resolve it to a boolean value.
		/// </summary>
		/// <param name="xls">The ExcelFile.</param>
		/// <param name="param">Any of the parameters received.</param>
		/// <param name="ResultValue">The result of converting param into a boolean.</param>
		/// <param name="ResultError">The error if there was a problem converting param to a boolean.</param>
		/// <returns>true if the conversion can be made.</returns>
		public static bool TryGetBoolean(ExcelFile xls, object param, out bool ResultValue, out TFlxFormulaErrorValue ResultError)
		{
			object val = GetSingleParameter(xls, param);
			// Only a real bool is accepted; numbers like 0 or 1 and text like "TRUE" give #VALUE!.
			if (val is bool)
			{
				ResultValue = (bool)val;
				ResultError = TFlxFormulaErrorValue.ErrNA;
				return true;
			}

			ResultValue = false;
			if (val is TFlxFormulaErrorValue)
			{
				ResultError = (TFlxFormulaErrorValue)val;
			}
			else
			{
				ResultError = TFlxFormulaErrorValue.ErrValue;
			}
			return false;
		}

		/// <summary>
		/// If param is a range, tries to resolve it to a TXls3DRange value.
		/// </summary>
		/// <param name="param">Any of the parameters received.</param>
		/// <param name="ResultValue">The result of converting param into a TXls3DRange.</param>
		/// <param name="ResultError">The error if there was a problem converting param to a TXls3DRange.</param>
		/// <returns>true if the conversion can be made.</returns>
		public static bool TryGetCellRange(object param, out TXls3DRange ResultValue, out TFlxFormulaErrorValue ResultError)
		{
			// No workbook is needed because the range is returned as is, without reading or
			// validating its cells.
			ResultValue = param as TXls3DRange;
			if (ResultValue != null)
			{
				ResultError = TFlxFormulaErrorValue.ErrNA;
				return true;
			}

			ResultError = TFlxFormulaErrorValue.ErrValue;
			return false;
		}

		/// <summary>
		/// If param is an array, tries to resolve it to a double, boolean or string array.
		/// </summary>
		/// <param name="xls">The ExcelFile.</param>
		/// <param name="param">Any of the parameters received.</param>
		/// <param name="ResultValue">The result of converting param into a double, string or boolean array.</param>
		/// <param name="ResultError">The error if there was a problem converting param to an array.</param>
		/// <returns>true if the conversion can be made.</returns>
		public static bool TryGetArray(ExcelFile xls, object param, out object[,] ResultValue, out TFlxFormulaErrorValue ResultError)
		{
			// Only an object[,] passes; a cell range is not turned into an array here and gives
			// #VALUE!.
			ResultValue = param as object[,];
			if (ResultValue != null)
			{
				ResultError = TFlxFormulaErrorValue.ErrNA;
				return true;
			}

			ResultError = TFlxFormulaErrorValue.ErrValue;
			return false;
		}
	}
}
