/*
 * Holds a raw external-sheet record; loading it into a workbook hands the whole record to the
 * reference table through AddExternRef, without parsing it here.
 */
namespace FlexCel.XlsAdapter
{
    /// <summary>
    /// This class contains an external reference.
    /// </summary>
    internal class TExternSheetRecord: TxBaseRecord
    {
        internal TExternSheetRecord(int aId, byte[] aData): base(aId, aData)
        {
        }

        internal override void LoadIntoWorkbook(TWorkbookGlobals Globals, TWorkbookLoader WorkbookLoader)
        {
            Globals.References.AddExternRef(this);
        }
    }
}
