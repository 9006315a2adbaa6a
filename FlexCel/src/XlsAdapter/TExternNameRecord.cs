/*
 * Builds and reads external-name records. Static factories lay out the raw byte buffer for add-in,
 * external-sheet, OLE and DDE names. The properties decode option flags, sheet index and name from
 * fixed offsets of that buffer. Every factory writes the name as an Excel string with an 8-bit
 * length at offset 6, which is where NameLength and Name read it back. On load, a record registers
 * itself with the workbook's reference table.
 */
namespace FlexCel.XlsAdapter
{
    /// <summary>
    /// This class contains an external reference.
    /// </summary>
    internal class TExternNameRecord: TxBaseRecord
    {
        internal TExternNameRecord(int aId, byte[] aData): base(aId, aData)
        {
        }

        /// <summary>
        /// Buffer is 10 bytes plus the name: the first six bytes stay zero, the name starts at
        /// offset 6, and the last four bytes get the fixed values 2, 0, 28 and 23.
        /// </summary>
        internal static TExternNameRecord CreateAddin(string Name)
        {
            TExcelString wxName = new TExcelString(TStrLenLength.is8bits, Name, null, false);
            byte[] buff = new byte[10 + wxName.TotalSize()];
            wxName.CopyToPtr(buff, 6);
            buff[buff.Length -1-3] = 2;
            buff[buff.Length -1-2] = 0;
            buff[buff.Length -1-1] = 28;
            buff[buff.Length -1] = 23;

            return new TExternNameRecord((int)TBIFFRecord.ExternName, buff);
        }

        /// <summary>
        /// Buffer is 8 bytes plus the name: zero option flags, SheetIndex as a word at offset 2
        /// (read back by SheetIndexInOtherFile), the name at offset 6 and two trailing zero bytes.
        /// </summary>
        internal static TExternNameRecord CreateExternName(int SheetIndex, string Name)
        {
            TExcelString wxName = new TExcelString(TStrLenLength.is8bits, Name, null, false);
            byte[] buff = new byte[8 + wxName.TotalSize()];
            BitOps.SetWord(buff, 2, SheetIndex);
            wxName.CopyToPtr(buff, 6);
            buff[buff.Length -1] = 0;
            buff[buff.Length -1-1] = 0;

            return new TExternNameRecord((int)TBIFFRecord.ExternName, buff);
        }

		internal static TExternNameRecord CreateOleLink(string Name, bool Icon, bool Advise, bool PreferPic)
		{
			// Bit 0x10 is always set here, so IsDdeLink returns false for these records; Advise
			// adds 2, PreferPic 4 and Icon 0x8000. Example: Advise and Icon give 0x2 | 0x10 |
			// 0x7FE0 | 0x8000 = 0xFFF2.
			ushort options = (ushort)((Advise? 2:0) | (PreferPic?4:0) | 0x10 | 0x7FE0 | (Icon?0x8000 : 0));
			
			TExcelString wxName = new TExcelString(TStrLenLength.is8bits, Name, null, false);
			// Six header bytes precede the name, and nothing follows it.
			byte[] buff = new byte[6 + wxName.TotalSize()];
			BitOps.SetWord(buff, 0, options);
			wxName.CopyToPtr(buff, 6);

			return new TExternNameRecord((int)TBIFFRecord.ExternName, buff);
		}
		
		internal static TExternNameRecord CreateDdeLink(string Name, bool Ole, bool Advise, bool PreferPic)
		{
			// Bit 0x10 is never set, so IsDdeLink returns true; Ole adds 8. Example: only
			// PreferPic gives 0x4 | 0x7FE0 = 0x7FE4.
			ushort options = (ushort)((Advise? 2:0) | (PreferPic?4:0) | (Ole?8 : 0) | 0x7FE0);

			TExcelString wxName = new TExcelString(TStrLenLength.is8bits, Name, null, false);
			byte[] buff = new byte[6 + wxName.TotalSize()];
			BitOps.SetWord(buff, 0, options);
			wxName.CopyToPtr(buff, 6);
			return new TExternNameRecord((int)TBIFFRecord.ExternName, buff);
		}
		internal int OptionFlags 
		{
			get	{return GetWord(0);}
		}

		/// <summary>
		/// Returns true when the link is an DDE link, false if it is an OLE link.
		/// </summary>
		internal bool IsDdeLink
		{
			get {return ((OptionFlags & 0x0010) == 0);}
		}

        internal int SheetIndexInOtherFile 
		{
            get {return GetWord(2);}
        }

		internal string Name 
		{
			get 
			{
				string Result=null;
				long RTFPos = 0;
				// The length comes from byte 6 and the characters are read from offset 7, right
				// after it; RTFPos is required by the call but discarded.
				StrOps.GetSimpleString(false, Data, 7, true, NameLength, ref Result, ref RTFPos);
				return Result;
			}
		}

		internal int NameLength 
		{
			get {return Data[6];}
		}

        internal override void LoadIntoWorkbook(TWorkbookGlobals Globals, TWorkbookLoader WorkbookLoader)
        {
            Globals.References.AddExternName(this);
        }
	}
}
