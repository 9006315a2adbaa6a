/*
 * Holds a record built from an id and byte data, and when loaded into a workbook adds itself to
 * Globals.DocRoute.
 */
using FlexCel.Core;

namespace FlexCel.XlsAdapter
{
    internal class TRecipNameRecord: TxBaseRecord
    {

        internal TRecipNameRecord(int aId, byte[] aData): base(aId, aData)
        {
        }

        internal override void  LoadIntoWorkbook(TWorkbookGlobals Globals, TWorkbookLoader WorkbookLoader)
        {
            Globals.DocRoute.Add(this);
        }
    }
}
