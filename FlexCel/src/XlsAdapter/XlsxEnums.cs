/*
 * Declares enums of image format codes, object kind codes and ft codes, each with explicit values,
 * so converting to and from integers depends on the numbers and not on declaration order.
 */
using System.Collections.Generic;

namespace FlexCel.XlsAdapter
{
	#region Enums
	
	enum msobi
    {
        /// <summary>
        /// These sparse values differ from msoblip's values for the same format: PNG is 0x6E0 here
        /// and 6 there, so a cast between the two enums does not map one format to the other.
        /// </summary>
        UNKNOWN = 0x00000000,
        WMF    = 0x00000216,
        EMF    = 0x000003d4,
        PICT   = 0x00000542,
        PNG    = 0x000006e0,
        JFIF   = 0x0000046a,
        DIB    = 0x000007a8,
        Client = 0x00000800
    }

    internal enum msoblip
    {
        ERROR  = 0x00000000,
        UNKNOWN= 0x00000001,
        EMF    = 0x00000002,
        WMF    = 0x00000003,
        PICT   = 0x00000004,
        JPEG   = 0x00000005,
        PNG    = 0x00000006,
        DIB    = 0x00000007
    }

    internal enum xlCmo
    {
        /// <summary>
        /// Numbers skip 10, 21 to 24 and 26 to 29, so an integer in those ranges matches no member.
        /// </summary>
        Group = 0,
		Line = 1,
		Rectangle = 2,
		Oval = 3,
		Arc = 4,
		Chart = 5,
		TextBox = 6,
		Button = 7,
		Picture = 8,
		Polygon = 9,
		CheckBox = 11, 
        Option = 12, 
        Edit = 13, 
        Label = 14, 
        Dialog = 15,
		Spinner = 16,
		Scroll = 17,
		List = 18,
		Group1 = 19,
		Combo = 20,
		Comment = 25,
        MSDrawingx = 30
    }
    #endregion
    enum ft
    {
        End = 0x00,
        Macro = 0x04,
        Button = 0x05,
        Gmo = 0x06,
        Cf = 0x07,
        PioGrbit = 0x08,
        PictFmla = 0x09,
        Cbls = 0x0A,
        Rbo = 0x0B,
        Sbs = 0x0C,
        Nts = 0x0D,
        SbsFmla = 0x0E,
        GboData = 0x0F,
        EdoData = 0x10,
        RboData = 0x11,
        CblsData = 0x12,
        LbsData = 0x13,
        CblsFmla = 0x14,
        Cmo = 0x15
    }
}
