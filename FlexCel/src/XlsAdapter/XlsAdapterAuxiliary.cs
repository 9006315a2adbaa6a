/*
 * Declares internal enums for the xls adapter: named sections of the xlsx workbook, shared-string,
 * style and worksheet parts, plus two sets of fixed hexadecimal codes.
 */
using FlexCel.Core;

namespace FlexCel.XlsAdapter
{
    internal enum TXlsxSection
    {
        Workbook_Root, Workbook_Workbook, Workbook_Workbook_Sheets, Workbook_Workbook_Names,
        SST_Root, SST_SST,
        Styles_Root, Styles_Styles,
        Worksheet
    }

    internal enum pxl
    {        
        /// <summary>
        /// Members are not in numeric order, so their values, not their positions, must match the
        /// codes they are compared with.
        /// </summary>
        BLANK = 0x0001,
        BOF = 0x0009,
        BOOLERR = 0x0005,
        BOUNDSHEET = 0x0085,
        COLINFO = 0x007D,
        DEFAULTROWHEIGHT = 0x0025,
        DEFCOLWIDTH = 0x0055,
        EOF = 0x000a,
        FILEPASS = 0x002F,
        FONT = 0x0031,
        xFORMAT = 0x001e,
        FORMULA = 0x0006,
        LABEL = 0x0004,
		NAME = 0x18,
        NUMBER = 0x3,
        PANE = 0x41,
        ROW = 0x8,
		SELECTION= 0x1D,
        STRING = 0x7,
        WINDOW1 = 0x3D,
        WINDOW2 = 0x3E,
        XF = 0x00E0,
        CODEPAGE = 0x0042,
        COUNTRY = 0x008C
        
    }
 
    internal enum xlb //Biff globals
    {
        Globals = 0x05,
        Worksheet = 0x10,
        Chart = 0x20,
        Macro = 0x40
    }
}
