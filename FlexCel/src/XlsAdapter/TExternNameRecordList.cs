/*
 * Typed list of external-name records: the constructor sets the base list's ItemType to
 * TExternNameRecord, and the indexer casts stored items back to that type, writing through
 * SetThis.
 */
namespace FlexCel.XlsAdapter
{
	internal class TExternNameRecordList: TBaseRecordList
	{
		internal TExternNameRecordList()
		{
            ItemType = typeof(TExternNameRecord);
		}
		//---------------------------------------------------
		internal TExternNameRecord this[int index]
		{
			get {return (TExternNameRecord)FList[index];}
			set {SetThis(value, index);}
		}
	}
}
