using System.Collections.Generic;
using System.IO;

namespace FlexCel.XlsAdapter
{
    /// <summary>
    /// The shared string table: every text of the workbook once, referred to by index from the
    /// LABELSST cells.
    /// </summary>
    internal class TSST
    {
        private readonly Dictionary<string, int> FIndex = new Dictionary<string, int>();
        private readonly List<string> FStrings = new List<string>();
        private int FTotal;

        /// <summary>
        /// Counts one more use of s and returns its index in the table.
        /// </summary>
        internal int Add(string s)
        {
            FTotal++;
            int Result;
            if (!FIndex.TryGetValue(s, out Result))
            {
                Result = FStrings.Count;
                FStrings.Add(s);
                FIndex.Add(s, Result);
            }
            return Result;
        }

        /// <summary>
        /// Adds the SST record and, when the table does not fit in MaxData bytes, CONTINUE records
        /// after it. A string header is never split; a string whose characters run into a CONTINUE
        /// record goes on there after a new option byte (1: 16-bit characters).
        /// </summary>
        internal void AddRecords(TBaseRecordList Records, int MaxData)
        {
            int Id = (int)TBIFFRecord.Sst;
            MemoryStream Data = new MemoryStream();
            byte[] Head = new byte[8];
            BitOps.SetCardinal(Head, 0, FTotal);
            BitOps.SetCardinal(Head, 4, FStrings.Count);
            Data.Write(Head, 0, Head.Length);

            void NextRecord()
            {
                Records.Add(new TxBaseRecord(Id, Data.ToArray()));
                Id = (int)TBIFFRecord.Continue;
                Data = new MemoryStream();
            }

            foreach (string s in FStrings)
            {
                if (Data.Length + 3 + (s.Length > 0 ? 2 : 0) > MaxData) NextRecord();
                Data.WriteByte((byte)s.Length);
                Data.WriteByte((byte)(s.Length >> 8));
                Data.WriteByte(1);
                foreach (char c in s)
                {
                    if (Data.Length + 2 > MaxData)
                    {
                        NextRecord();
                        Data.WriteByte(1);
                    }
                    Data.WriteByte((byte)c);
                    Data.WriteByte((byte)(c >> 8));
                }
            }
            Records.Add(new TxBaseRecord(Id, Data.ToArray()));
        }
    }
}
