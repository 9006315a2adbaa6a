namespace FlexCel.XlsAdapter
{
    /// <summary>
    /// BIFF8 record ids. They are fixed by the file format.
    /// </summary>
    internal enum TBIFFRecord
    {
        Eof = 0x000A,
        Font = 0x0031,
        Continue = 0x003C,
        Window1 = 0x003D,
        CodePage = 0x0042,
        DefColWidth = 0x0055,
        ColInfo = 0x007D,
        BoundSheet = 0x0085,
        Sst = 0x00FC,
        LabelSst = 0x00FD,
        Xf = 0x00E0,
        Dimensions = 0x0200,
        Blank = 0x0201,
        Number = 0x0203,
        BoolErr = 0x0205,
        Window2 = 0x023E,
        Style = 0x0293,
        Format = 0x041E,
        Bof = 0x0809
    }
}
