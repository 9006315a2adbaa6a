/*
 * Checks how TExcelTypes classifies a value by its type, and how ConvertToAllowedObject reduces a
 * value to a form a cell stores, the conversion XlsFile.SetCellValue relies on.
 */
using System;
using FlexCel.Core;
using Xunit;

namespace PocketCTL.Tests
{
    public class TExcelTypesTests
    {
        [Fact]
        public void ObjectToCellTypeClassifiesByType()
        {
            Assert.Equal(TCellType.Empty, TExcelTypes.ObjectToCellType(null));
            // Both null and DBNull count as an empty cell.
            Assert.Equal(TCellType.Empty, TExcelTypes.ObjectToCellType(DBNull.Value));
            Assert.Equal(TCellType.Error, TExcelTypes.ObjectToCellType(TFlxFormulaErrorValue.ErrNA));
            Assert.Equal(TCellType.Formula, TExcelTypes.ObjectToCellType(new TFormula(1.0)));
            Assert.Equal(TCellType.String, TExcelTypes.ObjectToCellType(new TRichString("a")));
            // A char counts as a string, and a decimal counts as a number.
            Assert.Equal(TCellType.String, TExcelTypes.ObjectToCellType('c'));
            Assert.Equal(TCellType.Number, TExcelTypes.ObjectToCellType(3m));
            Assert.Equal(TCellType.DateTime, TExcelTypes.ObjectToCellType(DateTime.Now));
            Assert.Equal(TCellType.Bool, TExcelTypes.ObjectToCellType(true));
            // Any type not recognised gives Unknown.
            Assert.Equal(TCellType.Unknown, TExcelTypes.ObjectToCellType(new object()));
        }

        [Fact]
        public void ConvertToAllowedObjectReducesToCellValues()
        {
            // A DateTime becomes a serial day number, and noon adds the .5.
            Assert.Equal(36526.5, TExcelTypes.ConvertToAllowedObject(new DateTime(2000, 1, 1, 12, 0, 0), false));
            // Passing true gives 1462 less, the gap between Excel's 1900 and 1904 date systems.
            Assert.Equal(36526.5 - 1462, TExcelTypes.ConvertToAllowedObject(new DateTime(2000, 1, 1, 12, 0, 0), true));
            // A two-dimensional array reduces to its first element, converted to a double.
            Assert.Equal(7.0, TExcelTypes.ConvertToAllowedObject(new object[,] { { 7, "x" }, { 8, 9 } }, false));
            // A formula gives its result, with the rich string reduced to a plain string.
            Assert.Equal("7", TExcelTypes.ConvertToAllowedObject(new TFormula(new TRichString("7")), false));
            // A missing argument becomes 0.0.
            Assert.Equal(0.0, TExcelTypes.ConvertToAllowedObject(new TMissingArg(), false));
            Assert.Null(TExcelTypes.ConvertToAllowedObject(null, false));
            Assert.Null(TExcelTypes.ConvertToAllowedObject(DBNull.Value, false));
            // Integer types become double.
            Assert.Equal(5.0, TExcelTypes.ConvertToAllowedObject((short)5, false));
            Assert.Equal(TFlxFormulaErrorValue.ErrDiv0, TExcelTypes.ConvertToAllowedObject(TFlxFormulaErrorValue.ErrDiv0, false));
        }
    }
}
