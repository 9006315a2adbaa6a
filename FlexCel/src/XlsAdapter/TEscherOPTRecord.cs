/*
 * Holds an Escher shape property table (record type 0xF00B): a run of 6-byte entries, each a
 * 16-bit id with flag bits and a 32-bit value, followed by the data of complex entries in entry
 * order. AfterCreate parses the table once Data is filled. It caches picture settings and names,
 * and links blip entries to image records in the drawing group's store. Each factory here fills
 * Data and then calls it. Setters edit Data in place through FindIds and DeleteIds, keeping
 * TotalDataSize, LoadedDataSize and Pre in step. Image references are counted with AddRef and
 * Release, and are rewritten to current store positions on save.
 */
using System;
using System.IO;
using System.Text;

namespace FlexCel.XlsAdapter
{
	internal class TEscherOPTRecord: TEscherDataRecord
	{
		/// <summary>
		/// Parallel to BlipPos: entry i is the image record whose store index is held at Data
		/// offset BlipPos[i].
		/// </summary>
		private TEscherBSERecord [] BlipPtr; //aquesta llista de punters no es propietaria, per aixo es un array. El propietari es la llista de BlipStore.
		private long [] BlipPos; //dintre del array Data.
		/// <summary>
		/// ShapeOptions reports this value for blip-reference entries instead of the index stored
		/// in Data.
		/// </summary>
		internal int BStorePos; //Durant el guardat inversio les BSE per a ser indexades a l'OPT. BStorePos es la posicio a escriure

		#region Private fields
		private String FShapeName = null;
		private String FFileName = null;
		/// <summary>
		/// Set only by the row constructor; when true, Row returns FixedRowValue without looking at
		/// any anchor.
		/// </summary>
		private bool FixedRow = false;
		private int FixedRowValue = 0;
		private FlexCel.Core.TCropArea FCropArea = null;

		private long FTransparentColor = -1;
		private int FBrightness = 0;
		private int FContrast = 65536;
		private int FGamma = 0;
		internal int Rotation = 0;
		
		#endregion


		internal TEscherOPTRecord(TEscherRecordHeader aEscherHeader, TEscherDwgGroupCache aDwgGroupCache, TEscherDwgCache aDwgCache, TEscherContainerRecord aParent):
			base(aEscherHeader, aDwgGroupCache, aDwgCache, aParent)
		{
			Init();
		}

		private void Init()
		{
			// Start empty; AfterCreate grows both arrays by one for each blip-reference entry it
			// finds.
			BlipPtr = new TEscherBSERecord[0];
			BlipPos = new long[0];

			// Registers this record as the shape container's property table; Destroy clears that
			// link again.
			if (FParent != null && FParent is TEscherSpContainerRecord) 
			{
				((TEscherSpContainerRecord)FParent).Opt = this;
			}

			FCropArea = new FlexCel.Core.TCropArea();

			FTransparentColor = -1;
			FBrightness = 0;
			FContrast = 65536;
			FGamma = 0;
			Rotation = 0;
		}

		/// <summary>
		/// Its only state is the row that Row returns.
		/// </summary>
		internal TEscherOPTRecord(int aRow):base(null, null, null, null)
		{
			FixedRow = true;
			FixedRowValue = aRow;
			
		}

		/// <summary>
		/// The size counts the 6-byte blip entry, each name's entry plus its UTF-16 text and
		/// terminator (CalcLen), and two 6-byte fixed entries. For example, file name "ab" with no
		/// shape name gives 6 + 12 + 0 + 12 = 30 bytes.
		/// </summary>
		private TEscherOPTRecord(Byte[] aPict, FlexCel.Core.TXlsImgType aPicType, string PicFileName, string ShapeName, TEscherDwgGroupCache aDwgGroupCache, TEscherDwgCache aDwgCache, TEscherContainerRecord aParent):
			base(new TEscherRecordHeader(CalcInst(PicFileName, ShapeName), 0xF00B, (uint)(6 + CalcLen(PicFileName) + CalcLen(ShapeName) + 12)), aDwgGroupCache, aDwgCache, aParent)
		{
			Init();
			// 0x4000 is the flag AfterCreate reads as a blip reference. The stored index is
			// one-based, so AddImg's store position 0 is written as 1.
			BitOps.SetWord(Data, 0, 0x4104); //Blip ptr
			BitOps.SetCardinal(Data, 2, AddImg(aPict, aPicType) + 1); //Blip ptr2
			// Entries are written in ascending id order, as FindIds expects. The name strings
			// follow all entries in the same order, so AfterCreate finds each one at the running
			// complex offset.
			int pos = 6;

			if (PicFileName != null && PicFileName.Length > 0) 
			{
				// The 0x8000 bit marks a complex entry whose value is its data length: two bytes
				// per character plus a two-byte terminator.
				BitOps.SetWord(Data, pos, 0xC105); //0sszz
				BitOps.SetCardinal(Data, pos + 2, PicFileName.Length * 2 + 2); //ssss
				pos += 6;
			}

			BitOps.SetWord(Data, pos, 0x01BF);
			pos += 2;
			BitOps.SetCardinal(Data, pos, 0x00010000); //xxxx
			pos += 4;

			if (ShapeName != null && ShapeName.Length > 0) 
			{
				BitOps.SetWord(Data, pos, 0xC380); //0sszz
				BitOps.SetCardinal(Data, pos + 2, ShapeName.Length * 2 + 2); //ssss
				pos += 6;

			}

			BitOps.SetWord(Data, pos, 0x03BF);
			pos += 2;
			BitOps.SetCardinal(Data, pos, 0x00080000);
			pos += 4;
		
			// Complex data begins right after the last entry, with the file name first, matching
			// the entry order above.
			if (PicFileName != null && PicFileName.Length > 0) 
			{
				System.Text.Encoding.Unicode.GetBytes(PicFileName).CopyTo(Data, pos);
				BitOps.SetWord(Data, pos + PicFileName.Length * 2, 0);  //Picture Name
				pos += PicFileName.Length * 2 + 2;
			}

			if (ShapeName != null && ShapeName.Length > 0) 
			{
				System.Text.Encoding.Unicode.GetBytes(ShapeName).CopyTo(Data, pos);
				BitOps.SetWord(Data, pos + ShapeName.Length * 2, 0);  //Shape Name
				pos += ShapeName.Length * 2 + 2;
			}
		}

		/// <summary>
		/// Bytes one name adds: a 6-byte entry plus its UTF-16 text and a 2-byte terminator. For
		/// example, "ab" gives 6 + 4 + 2 = 12; a null or empty name adds nothing.
		/// </summary>
		private static int CalcLen(string s)
		{
			if (s != null && s.Length > 0) return 6 + s.Length * 2 + 2;
			else return 0;
		}

		/// <summary>
		/// Header instance value for the image table: 0x33 with neither name, plus 0x10 for each
		/// non-empty name, one step per extra entry written.
		/// </summary>
		private static int CalcInst(string s1, string s2)
		{
			if (s1 == null || s1.Length == 0) 
			{
				if (s2 == null || s2.Length == 0) return 0x33;
				else return 0x43;
			}

			if (s2 == null || s2.Length == 0)  return 0x43;
			else return 0x53;
		}
		/// <summary>
		/// Each factory follows the same order: fill Data, run AfterCreate to parse it, then set
		/// LoadedDataSize equal to TotalDataSize.
		/// </summary>
		internal static TEscherOPTRecord CreateFromDataImg(Byte[] aPict, FlexCel.Core.TXlsImgType aPicType, string PicFileName, string ShapeName, TEscherDwgGroupCache aDwgGroupCache, TEscherDwgCache aDwgCache, TEscherContainerRecord aParent)
		{
			TEscherOPTRecord tmp = new TEscherOPTRecord(aPict, aPicType, PicFileName, ShapeName, aDwgGroupCache, aDwgCache, aParent);
			tmp.AfterCreate();
			tmp.LoadedDataSize = tmp.TotalDataSize;
			return tmp;
		}

		/// <summary>
		/// Fixed property table used by CreateFromDataNote. The header size equals the table's
		/// length, and AfterCreate then parses it like loaded data.
		/// </summary>
		private TEscherOPTRecord(TEscherDwgGroupCache aDwgGroupCache, TEscherDwgCache aDwgCache, TEscherContainerRecord aParent, int DataNoteDummy):
			base (new TEscherRecordHeader(0x93, 0xF00B, 54), aDwgGroupCache, aDwgCache, aParent)
		{
			byte [] InitData = {	//<00>
				0x80,0x00,0x00,0x00,0x00,0x00,0xBF,0x00,
				//<10h>
				0x08,0x00,0x08,0x00,0x58,0x01,0x00,0x00,
				//<20h>
				0x00,0x00,0x81,0x01,0x50,0x00,0x00,0x08,
				//<30h>
				0x83,0x01,0x50,0x00,0x00,0x08,0xBF,0x01,
				//<40h>
				0x10,0x00,0x11,0x00,0x01,0x02,0x00,0x00,
				//<50h>
				0x00,0x00,0x3F,0x02,0x03,0x00,0x03,0x00,
				//<60h>
				0xBF,0x03,0x02,0x00,0x0A,0x00
			};

			Init();

			InitData.CopyTo(Data, 0);
		}
        internal static TEscherOPTRecord CreateFromDataNote(TEscherDwgGroupCache aDwgGroupCache, TEscherDwgCache aDwgCache, TEscherContainerRecord aParent, int DataNoteDummy)
		{
			TEscherOPTRecord tmp = new TEscherOPTRecord(aDwgGroupCache, aDwgCache, aParent, DataNoteDummy);
			tmp.AfterCreate();
			tmp.LoadedDataSize = tmp.TotalDataSize;
			return tmp;
		}

		/// <summary>
		/// Fixed table used by GroupCreateFromData, built the same way as the one above.
		/// </summary>
		private TEscherOPTRecord(TEscherDwgGroupCache aDwgGroupCache, TEscherDwgCache aDwgCache, TEscherContainerRecord aParent):
			base (new TEscherRecordHeader(0x33, 0xF00B, 18), aDwgGroupCache, aDwgCache, aParent)
		{
			byte [] InitData = {	//<00>

				0xBF,0x00,0x08,0x00,0x08,0x00,0x81,0x01,			
				//<10h>				
				0x09,0x00,0x00,0x08,0xC0,0x01,0x40,0x00,
				//<20h>
				0x00,0x08
			};

			Init();
			InitData.CopyTo(Data, 0);
		}
 		internal static TEscherOPTRecord GroupCreateFromData(TEscherDwgGroupCache aDwgGroupCache, TEscherDwgCache aDwgCache, TEscherContainerRecord aParent)
		{
			TEscherOPTRecord tmp = new TEscherOPTRecord(aDwgGroupCache, aDwgCache, aParent);
			tmp.AfterCreate();
			tmp.LoadedDataSize = tmp.TotalDataSize;
			return tmp;
		}

		internal static TEscherOPTRecord CreateFromDataAutoFilter(TEscherDwgGroupCache aDwgGroupCache, TEscherDwgCache aDwgCache, TEscherContainerRecord aParent)
		{
			// Built through the loading constructor, with a fixed 24-byte table copied in
			// afterwards. AfterCreate runs only once Data holds that table.
			TEscherOPTRecord tmp = new TEscherOPTRecord(new TEscherRecordHeader(0x43, 0xF00B, 24), aDwgGroupCache, aDwgCache, aParent);
			byte [] InitData = {	//<00>

				0x7F, 0x00, 0x04, 0x01, 0x04, 0x01, 0xBF, 0x00,			
				//<10h>				
				0x08, 0x00, 0x08, 0x00, 0xFF, 0x01, 0x00, 0x00,
				//<20h>
				0x08, 0x00, 0xBF, 0x03, 0x00, 0x00, 0x02, 0x00
			};

			tmp.Init();
			InitData.CopyTo(tmp.Data, 0);

			tmp.AfterCreate();
			tmp.LoadedDataSize = tmp.TotalDataSize;
			return tmp;
		}

		/// <summary>
		/// Drops one reference on each linked image record and removes this record from the cache's
		/// blip list, which AfterCreate joined on the first blip entry. It then unhooks the record
		/// from its parent.
		/// </summary>
		internal override void Destroy()
		{
			if (BlipPtr.Length > 0) 
			{
				for (int i = 0; i < BlipPtr.Length; i++) 
				{
					BlipPtr[i].Release();
				}

				if (DwgCache.Blip != null) DwgCache.Blip.Remove(this);
			}

			if (FParent != null && FParent is TEscherSpContainerRecord) 
			{
				((TEscherSpContainerRecord)FParent).Opt = null;
			}
		}

		protected override TEscherRecord DoCopyTo(int RowOfs, int ColOfs, TEscherDwgCache NewDwgCache, TEscherDwgGroupCache NewDwgGroupCache, TSheetInfo SheetInfo)
		{
			TEscherOPTRecord NewR = (TEscherOPTRecord)base.DoCopyTo(RowOfs, ColOfs, NewDwgCache, NewDwgGroupCache, SheetInfo);

			// Init clears the pointer arrays that the base copy shared, resets the cached picture
			// values and points the parent's Opt at the copy. So the arrays are rebuilt below
			// instead of being shared, and the cached values are copied back.
			NewR.Init();

			// The copy joins the new cache's blip list only when this record has blip entries, as
			// in AfterCreate.
			if (DwgCache.Blip != null && BlipPos.Length > 0) 
				NewDwgCache.Blip.Add(NewR);

			NewR.BlipPtr = new TEscherBSERecord[BlipPtr.Length];
			NewR.BlipPos = new long[BlipPos.Length];

			BlipPtr.CopyTo(NewR.BlipPtr, 0);
			BlipPos.CopyTo(NewR.BlipPos, 0);
			NewR.FShapeName = FShapeName;
			NewR.FFileName = FFileName;
			NewR.FCropArea = (FlexCel.Core.TCropArea)FCropArea.Clone();
			NewR.FTransparentColor = FTransparentColor;
			NewR.FBrightness = FBrightness;
			NewR.FContrast = FContrast;
			NewR.FGamma = FGamma;
			NewR.Rotation = Rotation;
			
			// A different group cache means a different image store. Each image is cloned into it;
			// an equal record already there is reused and the clone destroyed, and the copy points
			// at the store's entry.
			if (NewDwgGroupCache != DwgGroupCache)
			{
				TEscherBStoreRecord BStore = (TEscherBStoreRecord)NewDwgGroupCache.BStore;
				//resize the pointer array and add references to the other image stores.
				for (int i = 0; i < BlipPtr.Length; i++)
				{
					TEscherBSERecord NewBSE = (TEscherBSERecord)TEscherRecord.Clone(BlipPtr[i], RowOfs, ColOfs, NewDwgCache, NewDwgGroupCache, SheetInfo);

					int pos = -1;
					// Find reports whether an equal record exists and sets pos either to its index
					// or to the index where the new record is inserted.
					if (!BStore.ContainedRecords.Find(NewBSE, ref pos))
					{
						BStore.ContainedRecords.Insert(pos, NewBSE);
					}
					else
					{
						NewBSE.Destroy();
					}

					NewR.BlipPtr[i] = (TEscherBSERecord)BStore.ContainedRecords[pos];
				}
			}

			//real references will be incremented on save.
			if (NewR.BlipPtr.Length > 0) 
			{
				// Each pointer in the copy takes its own reference, whether shared with the source
				// or taken from the new store, so Destroy on either record releases only its own.
				for(int i = 0; i < NewR.BlipPtr.Length; i++) 
				{
					NewR.BlipPtr[i].AddRef();
				}
			}

			return NewR;
		}

		#region Save & Load
		/// <summary>
		/// Walks the entry table while ComplexOfs tracks where the current complex entry's data
		/// starts, beginning after p × 6 bytes of entries, so string properties are read at the
		/// right offset. Nothing is parsed when the cache has no blip list.
		/// </summary>
		internal override void AfterCreate()
		{
			if (DwgCache.Blip == null) return;

			int p = Instance();
			int Pos = 0;
			long ComplexOfs = p * 6;
			for (int i = 0; i < p; i++)
			{
				if (Pos + 6 > TotalDataSize) XlsMessages.ThrowException(XlsErr.ErrLoadingEscher);

				int Pid = BitOps.GetWord(Data, Pos);
				// A blip reference is a simple entry (no 0x8000) with 0x4000 set. Its value is a
				// one-based store index, so 1 selects ContainedRecords[0].
				if ((Pid & 0x8000) == 0 && (Pid & 0x4000) == 0x4000) 
				{
					TEscherBSERecord[] BlipPtr2 = new TEscherBSERecord[BlipPtr.Length + 1];
					BlipPtr.CopyTo(BlipPtr2, 0);
					BlipPtr = BlipPtr2;
					long BlipIndex = (long)BitOps.GetCardinal(Data, Pos + 2) - 1;
					if (BlipIndex < 0 || BlipIndex >= DwgGroupCache.BStore.ContainedRecords.Count) XlsMessages.ThrowException(XlsErr.ErrLoadingEscher);
					BlipPtr[BlipPtr.Length - 1] = (TEscherBSERecord)DwgGroupCache.BStore.ContainedRecords[(int)BlipIndex];
					long[] BlipPos2 = new long[BlipPos.Length + 1];
					BlipPos.CopyTo(BlipPos2, 0);
					BlipPos = BlipPos2;
					// Records where the index sits so SaveToStream can rewrite it later.
					BlipPos[BlipPos.Length - 1] = Pos + 2;
					
					// Joined only on the first blip entry, so the record appears in the list once.
					if (DwgCache.Blip != null && BlipPos.Length == 1) 
						DwgCache.Blip.Add(this);
				}

				// The low 14 bits are the property id, with the blip and complex flags masked off.
				switch (Pid & 0x3FFF)
				{
					case (int)FlexCel.Core.TShapeOption.pibName:
					{
						long StrLen = BitOps.GetCardinal(Data, Pos + 2);
						long StrPos = ComplexOfs;
						FFileName = ReadComplexString(StrPos, StrLen);
						break;
					}

					case (int)FlexCel.Core.TShapeOption.cropFromTopPicture:
						FCropArea.CropFromTop = BitOps.GetInt32(Data, Pos + 2);
						break;

					case (int)FlexCel.Core.TShapeOption.cropFromBottomPicture:
						FCropArea.CropFromBottom = BitOps.GetInt32(Data, Pos + 2);
						break;

					case (int)FlexCel.Core.TShapeOption.cropFromLeftPicture:
						FCropArea.CropFromLeft = BitOps.GetInt32(Data, Pos + 2);
						break;

					case (int)FlexCel.Core.TShapeOption.cropFromRightPicture:
						FCropArea.CropFromRight = BitOps.GetInt32(Data, Pos + 2);
						break;

					case (int)FlexCel.Core.TShapeOption.transparentColor:
						FTransparentColor = BitOps.GetCardinal(Data, Pos + 2);
						break;

					case (int)FlexCel.Core.TShapeOption.pictureContrast:
						FContrast = (int)BitOps.GetCardinal(Data, Pos + 2);
						break;

					case (int)FlexCel.Core.TShapeOption.pictureBrightness:
						FBrightness = (int)BitOps.GetCardinal(Data, Pos + 2);
						break;

					case (int)FlexCel.Core.TShapeOption.pictureGamma:
						FGamma = (int)BitOps.GetCardinal(Data, Pos + 2);
						break;

					case (int)FlexCel.Core.TShapeOption.Rotation:
						Rotation = (int)BitOps.GetCardinal(Data, Pos + 2);
						break;	

					//Shapes
					case (int)FlexCel.Core.TShapeOption.wzName:
					{
						long StrLen = BitOps.GetCardinal(Data, Pos + 2);
						long StrPos = ComplexOfs;
						FShapeName = ReadComplexString(StrPos, StrLen);
						break;
					}
					default:
						break;
				}

				// Advances past this entry's data only after it was read, so the next complex
				// entry starts where this one ends.
				if ((Pid & 0x8000) == 0x8000) ComplexOfs += GetComplexLen(Pid, Data, Pos + 2, ComplexOfs);
				Pos +=6;

			}
		}

		/// <summary>
		/// StrLen includes the 2-byte terminator, which is dropped; a length of 6 gives two
		/// characters.
		/// </summary>
		private string ReadComplexString(long StrPos, long StrLen)
		{
			if (StrLen < 2 || StrPos < 0 || StrPos + StrLen > Data.Length) XlsMessages.ThrowException(XlsErr.ErrLoadingEscher);
			return System.Text.Encoding.Unicode.GetString(Data, (int)StrPos, (int)StrLen -2);
		}

		internal static bool IsIMSOArray(FlexCel.Core.TShapeOption Id) 
		{
			return Id == FlexCel.Core.TShapeOption.pVertices || Id == FlexCel.Core.TShapeOption.pSegmentInfo || Id == FlexCel.Core.TShapeOption.fillShadeColors || Id == FlexCel.Core.TShapeOption.lineDashStyle || Id == FlexCel.Core.TShapeOption.pWrapPolygonVertices;
		}


		/// <summary>
		/// Most complex entries store their length directly. Arrays of the kinds IsIMSOArray lists
		/// are sized from their own header: count (first word) × element size (signed word at +4) +
		/// 6, where a negative size becomes -size / 4. For example, count 3 and size -16 give 3 × 4
		/// + 6 = 18.
		/// </summary>
		internal static long GetComplexLen(int Pid, byte[] Data, int tPos, long ComplexOfs) 
		{
			long ComplexLen = (long)BitOps.GetCardinal(Data, tPos);
			if (ComplexLen != 0 && IsIMSOArray((FlexCel.Core.TShapeOption)(Pid & 0x3FFF))) 
			{
				if (ComplexOfs < 0 || ComplexOfs + 6 > Data.Length) XlsMessages.ThrowException(XlsErr.ErrLoadingEscher);
				int ElemLen = (int)(short)BitOps.GetWord(Data, (int)ComplexOfs+4);
				if (ElemLen < 0) ElemLen = -ElemLen / 4;
				ComplexLen = BitOps.GetWord(Data, (int)ComplexOfs) * ElemLen + 6;
			}

			return ComplexLen;
		}


		/// <summary>
		/// Returns every entry as an id and a value. Blip references get BStorePos, complex entries
		/// get a copy of their data bytes, and the rest get their 32-bit value.
		/// </summary>
		internal FlexCel.Core.TShapeOptionList ShapeOptions() 
		{
			FlexCel.Core.TShapeOptionList Result = new FlexCel.Core.TShapeOptionList();
			int Pos = 0;
			int p = Instance();
			long ComplexOfs = p * 6;

			if (DwgCache != null && DwgCache.Blip != null) DwgCache.Blip.FixBSEPositions();

			for (int i = 0; i < p; i++) 
			{
				if (Pos + 6 > TotalDataSize) XlsMessages.ThrowException(XlsErr.ErrLoadingEscher);
				int Pid = BitOps.GetWord(Data, Pos);
				if ((Pid & 0x8000) == 0 && (Pid & 0x4000) == 0x4000) 
					Result.Add((FlexCel.Core.TShapeOption)(Pid & 0x3FFF), (long)BStorePos);
				else if ((Pid & 0x8000) != 0) 
				{
					long ComplexLen = GetComplexLen(Pid, Data, Pos + 2, ComplexOfs);
					// Bounds are checked before copying, so an out-of-range length raises
					// ErrLoadingEscher.
					if (ComplexLen < 0 || ComplexOfs < 0 || ComplexOfs + ComplexLen > Data.Length) XlsMessages.ThrowException(XlsErr.ErrLoadingEscher);
					byte[] tmp = new byte[ComplexLen];
					Array.Copy(Data, (int)ComplexOfs, tmp, 0, (int)ComplexLen);
					ComplexOfs += ComplexLen;
					Result.Add((FlexCel.Core.TShapeOption)(Pid & 0x3FFF), tmp);
				}
				else 
				{
					Result.Add((FlexCel.Core.TShapeOption)(Pid & 0x3FFF), BitOps.GetCardinal(Data, Pos + 2));

				}

				Pos +=6;
			}


			return Result;
		}
	

		#region properties
		internal string ShapeName {get{return FShapeName;} set{SetShapeName(value);}}
		#endregion

		/// <summary>
		/// Scans for entries with ids in FirstId..LastId. StartName and StartNameData are the entry
		/// and data offsets of the first match; NameCount and LenNameData are the match count and
		/// total complex bytes. InsPos and InsDataPos are the offsets of the first id at or above
		/// FirstId, or the ends of table and data when there is none. The scan stops at the first
		/// id at or above LastId, so matches form one contiguous run and ascending id order is
		/// required.
		/// </summary>
		private void FindIds(int FirstId, int LastId, out long StartName, out int NameCount, out long StartNameData, out long LenNameData, out int InsPos, out int InsDataPos)
		{
			int p = Instance();
			int Pos = 0;
			long ComplexOfs = p * 6;

			StartName = -1;
			LenNameData = 0;
			StartNameData = -1;
			InsPos = p * 6;
			InsDataPos = Data.Length;
			NameCount = 0;
		
//Look for the positions in the data.
			for (int i = 0; i < p; i++)
			{
				if (Pos + 6 > TotalDataSize) XlsMessages.ThrowException(XlsErr.ErrLoadingEscher);

				int Pid = BitOps.GetWord(Data, Pos);

				//If this ID is after BlipId && we have not found yet the BlipId then this is where it will have to be added
				if (InsPos > (long)Pos && (Pid & 0x3FFF) >= FirstId) //we need to locate the first
				{
					InsPos = Pos;
					InsDataPos = (int)ComplexOfs;
				}

				if ((Pid & 0x3FFF) >= FirstId && (Pid & 0x3FFF) <= LastId)
				{
					if (NameCount == 0) StartName = (long)Pos;

					if ((Pid & 0x8000) != 0) LenNameData = LenNameData + GetComplexLen(Pid, Data, Pos + 2, ComplexOfs);

					if (NameCount == 0) StartNameData = ComplexOfs; 

					NameCount++;
				}

				//No more ids on current section
				if ((Pid & 0x3FFF) >= LastId) return;
				
				if ((Pid & 0x8000) != 0) ComplexOfs += GetComplexLen(Pid, Data, Pos + 2, ComplexOfs);
				Pos +=6;
			}
		}

		/// <summary>
		/// Rebuilds Data without the run: the bytes before StartName, then the rest of the table
		/// and earlier data, then everything after the removed data. Example: 3 entries (18 bytes)
		/// plus 4 data bytes at 18, removing the complex entry at 6, gives length 22 − 6 − 4 = 12,
		/// copying 0..6, then 12..18 to 6, and nothing from 22.
		/// </summary>
		private void DeleteIds(long StartName, int NameCount, long StartNameData, long LenNameData)
		{
			if (NameCount <= 0) return;

			byte[] D = new byte[Data.Length - (6 * NameCount) - (int)LenNameData];
			Array.Copy(Data, 0, D, 0, (int)StartName);
			Array.Copy(Data, (int)StartName + (6 * NameCount), D, (int)StartName, (int)(StartNameData - StartName - (6 * NameCount)));
			Array.Copy(Data, (int)StartNameData + (int)LenNameData, D, (int)StartNameData - (6 * NameCount), Data.Length - (int)StartNameData - (int)LenNameData);
			Data = D;
			// Pre moves by 16 per entry, both here and wherever an entry is inserted.
			Pre -= 16 * NameCount;
			TotalDataSize -= (6 * NameCount) + (int)LenNameData;
			LoadedDataSize -= (6 * NameCount) + (int)LenNameData;
		}

		/// <summary>
		/// Removes every entry whose id lies in First..Last, together with its complex data.
		/// </summary>
		internal void DeleteProperties(int First, int Last)
		{
			long StartName, StartNameData, LenNameData;
			int NameCount, InsPos, InsDataPos;
			FindIds(First, Last, out StartName, out NameCount, out StartNameData, out LenNameData, out InsPos, out InsDataPos);

			DeleteIds(StartName, NameCount, StartNameData, LenNameData);
		}

		private void SetShapeName(string NewName)
		{
			if (NewName == FShapeName) return;

			SetStringProperty(NewName, FlexCel.Core.TShapeOption.wzName, false);
			FShapeName = NewName;
		}

		/// <summary>
		/// Null removes the property. Otherwise the text is stored with a zero terminator, one byte
		/// for ASCII and two for UTF-16, so even an empty string is stored as 1 or 2 bytes.
		/// </summary>
		internal void SetStringProperty(string NewName, FlexCel.Core.TShapeOption Id, bool Ascii)
		{

			// Keeps the cached shape name in step when wzName is set through this method; an
			// unchanged name writes nothing.
			if (Id == FlexCel.Core.TShapeOption.wzName)
			{
				if (NewName == FShapeName) return;
				FShapeName = NewName;
			}

			if (NewName == null)
			{
				SetByteArrayProperty(null, Id);
				return;
			}

			if (Ascii)
			{
				byte[] ab = System.Text.Encoding.ASCII.GetBytes(NewName);
				byte[] ad = new byte[ab.Length + 1];
				Array.Copy(ab, 0, ad, 0, ab.Length);
				SetByteArrayProperty(ad, Id);
			}
			else
			{
				byte[] ab = System.Text.Encoding.Unicode.GetBytes(NewName);
				byte[] ad = new byte[ab.Length + 2]; //add a terminator
				Array.Copy(ab, 0, ad, 0, ab.Length);
				SetByteArrayProperty(ad, Id);
			}

		}

		/// <summary>
		/// Stores the hyperlink as the byte stream of a hyperlink record built for range (0,0,0,0);
		/// null removes the property.
		/// </summary>
		internal void SetHLinkProperty(FlexCel.Core.THyperLink NewLink, FlexCel.Core.TShapeOption Id)
		{
			if (NewLink == null)
			{
				SetByteArrayProperty(null, Id);
				return;
			}

			THLinkRecord HLink = THLinkRecord.CreateNew(new FlexCel.Core.TXlsCellRange(0, 0, 0, 0), NewLink);
			byte[] ad = HLink.GetHLinkStream();

			SetByteArrayProperty(ad, Id);
		}

		internal void SetLongProperty(long NewValue, FlexCel.Core.TShapeOption Id)
		{
			SetLongProperty(NewValue, Id, false, false);
		}

		/// <summary>
		/// Does nothing when the cache has no blip list. A missing id gets a 6-byte simple entry
		/// with value 0. NewValue is then written at InsPos, which FindIds returns as the entry's
		/// own offset when it exists. AndValue or OrValue first combine NewValue with the stored
		/// value; stored 12 and new 3 give 0 with AndValue and 15 with OrValue.
		/// </summary>
		internal void SetLongProperty(long NewValue, FlexCel.Core.TShapeOption Id, bool AndValue, bool OrValue)
		{
			if (DwgCache.Blip == null) return;

			long StartName, StartNameData, LenNameData;
			int NameCount, InsPos, InsDataPos;
			FindIds((int)Id, (int)Id, out StartName, out NameCount, out StartNameData, out LenNameData, out InsPos, out InsDataPos);

			if (NameCount <= 0)
			{
				// The new entry goes inside the table, so all complex data behind it shifts by 6
				// bytes.
				byte[] D = new byte[Data.Length + 6];
				Array.Copy(Data, 0, D, 0, InsPos);
				BitOps.SetWord(D, InsPos, (int)Id);
				Array.Copy(Data, InsPos, D, InsPos + 6, Data.Length - InsPos);
				Data = D;
				Pre += 16;
				TotalDataSize += 6;
				LoadedDataSize += 6;
			}

			if (AndValue)
			{
				long AndNumber = BitOps.GetCardinal(Data, InsPos + 2);
				NewValue = NewValue & AndNumber;
			}

			if (OrValue)
			{
				long OrNumber = BitOps.GetCardinal(Data, InsPos + 2);
				NewValue = NewValue | OrNumber;
			}

			BitOps.SetCardinal(Data, InsPos + 2, NewValue);
		}

		/// <summary>
		/// Replaces the entry for Id. Any existing entry is deleted with its data, and a non-empty
		/// NewValue is inserted as a complex entry (0xC000 | Id) whose value is its length. Null or
		/// empty leaves the property removed.
		/// </summary>
		internal void SetByteArrayProperty(byte[] NewValue, FlexCel.Core.TShapeOption Id)
		{
			if (DwgCache.Blip == null) return;

			long StartName, StartNameData, LenNameData;
			int NameCount, InsPos, InsDataPos;
			FindIds((int)Id, (int)Id, out StartName, out NameCount, out StartNameData, out LenNameData, out InsPos, out InsDataPos);

			//if there is more than one, delete them
			if (NameCount > 0)
			{
				DeleteIds(StartName, NameCount, StartNameData, LenNameData);
				// Deleting shrank the table by 6 bytes per entry ahead of the data, so the data
				// insertion point moves back by that much. The deleted data began at InsDataPos,
				// so it does not shift the point further.
				InsDataPos -= 6 * NameCount;
			}

			if (NewValue != null && NewValue.Length > 0)
			{
				byte[] D = new byte[Data.Length + 6 + NewValue.Length];
				Array.Copy(Data, 0, D, 0, InsPos);
				BitOps.SetWord(D, InsPos, 0xC000 | (int)Id);
				BitOps.SetCardinal(D, InsPos + 2, (uint)NewValue.Length);
				// Entries after InsPos and the data of earlier entries move right by 6 bytes. The
				// new data goes at InsDataPos + 6, keeping complex data in entry order.
				Array.Copy(Data, InsPos, D, InsPos + 6, InsDataPos - InsPos);
				NewValue.CopyTo(D, InsDataPos + 6);
				int InsEnd = InsDataPos + 6 + NewValue.Length;
				Array.Copy(Data, InsDataPos, D, InsEnd, Data.Length - InsDataPos);
				Data = D;
				Pre += 16;
				TotalDataSize += 6 + NewValue.Length;
				LoadedDataSize += 6 + NewValue.Length;
			}
		}


		/// <summary>
		/// Returns a clone, so callers cannot change the cached crop values.
		/// </summary>
		internal FlexCel.Core.TCropArea GetCropArea {get{return (FlexCel.Core.TCropArea)FCropArea.Clone();}}
		internal long TransparentColor {get{return FTransparentColor;}}
		internal int Brightness {get {return FBrightness;}}
		internal int Contrast {get {return FContrast;}}
		internal int Gamma {get {return FGamma;}}

		#endregion

		#region Images
		/// <summary>
		/// Converts the picture to an image record and looks it up in the store; an equal record is
		/// reused and the new one destroyed. Takes one reference and returns the zero-based store
		/// position, which the image constructor writes plus one.
		/// </summary>
		private int AddImg(byte[] Data, FlexCel.Core.TXlsImgType DataType)
		{
			TEscherBStoreRecord BStore = DwgGroupCache.BStore;
			TEscherBSERecord NewBSE = EscherGraphToBSE.Convert(Data, DataType, DwgGroupCache, DwgCache);

			int pos = 0;
			if (!BStore.ContainedRecords.Find(NewBSE, ref pos))
			{
				BStore.ContainedRecords.Insert(pos, NewBSE);
			}

			else
			{
				NewBSE.Destroy();
			}
			((TEscherBSERecord)BStore.ContainedRecords[pos]).AddRef();
			//Don't forget to release the pointer if an exception occurs.
			return pos;
		}

		#endregion

		#region Save
		/// <summary>
		/// Each blip slot in Data receives its image record's BStorePos before the base class
		/// writes the bytes.
		/// </summary>
		internal override void SaveToStream(IDataStream DataStream, TSaveData SaveData, TBreakList BreakList)
		{
			//update the new BSE Record id's, here so it won't change when copying
			for (int i = 0; i < BlipPos.Length; i++) 
			{
				BitOps.SetCardinal(Data, (int)BlipPos[i], BlipPtr[i].BStorePos);
			}

			base.SaveToStream(DataStream, SaveData, BreakList);
		}

		
		#endregion

		#region Cell Positions
		/// <summary>
		/// Row of the anchor on the root shape container, or 0 when there is no patriarch or no
		/// anchor.
		/// </summary>
		internal int Row 
		{
			//this value is used only when deleting the image.
			get 
			{
				if (FixedRow) return FixedRowValue;

				TEscherRecord Root = FindRoot();
				TEscherSpContainerRecord SpContainer = Root as TEscherSpContainerRecord;

				if (DwgCache.Patriarch == null || Root == null || SpContainer.ClientAnchor == null) return 0;
				return SpContainer.Row;
			}
		}

		internal int Col 
		{
			get 
			{
				TEscherRecord Root = FindRoot();
				TEscherSpContainerRecord SpContainer = Root as TEscherSpContainerRecord;

				if (DwgCache.Patriarch == null || Root == null || SpContainer.ClientAnchor == null) return 0;
				return SpContainer.Col;
			}
		}

		/// <summary>
		/// Turns a child anchor into fractions of the parent bounds {x1, y1, x2, y2}. Bounds
		/// 0,0,100,200 with Dx1 = 25 and Dy1 = 50 give 0.25 and 0.25. A zero or negative width or
		/// height leaves ChildAnchor unset, and null bounds give an empty anchor.
		/// </summary>
		private static FlexCel.Core.TClientAnchor CalcChildCoords(int[] ParentCoords, TEscherChildAnchorRecord ChildAnchor)
		{
			if (ParentCoords == null) return new FlexCel.Core.TClientAnchor();

			FlexCel.Core.TClientAnchor Result = new FlexCel.Core.TClientAnchor();
			double dx = ParentCoords[2] - ParentCoords[0];
			double dy = ParentCoords[3] - ParentCoords[1];
			if (dx > 0 && dy > 0) Result.ChildAnchor = new FlexCel.Core.TChildAnchor(
				(ChildAnchor.Dx1 - ParentCoords[0]) / dx,
				(ChildAnchor.Dy1 - ParentCoords[1]) / dy,
				(ChildAnchor.Dx2 - ParentCoords[0]) / dx,
				(ChildAnchor.Dy2 - ParentCoords[1]) / dy);
			return Result;

		}

		/// <summary>
		/// ParentCoords is both input and output. A shape outside a group keeps its client anchor.
		/// The first shape of a group container, if it has a group record, is placed against the
		/// incoming bounds and then replaces ParentCoords with that group's Bounds. Its siblings
		/// are measured against those bounds, so the caller must visit the first shape before the
		/// rest.
		/// </summary>
		internal FlexCel.Core.TClientAnchor GetAnchor(ref int[] ParentCoords)
		{
			if (DwgCache.Patriarch == null) return new FlexCel.Core.TClientAnchor();

			TEscherSpContainerRecord CRec = Parent as TEscherSpContainerRecord;
			if (CRec != null) 
			{
				FlexCel.Core.TClientAnchor Result;
				if (CRec.ClientAnchor == null) Result = new FlexCel.Core.TClientAnchor();
				else Result = ((TEscherImageAnchorRecord)CRec.ClientAnchor).GetAnchor();

				TEscherSpgrContainerRecord cPar = CRec.Parent as TEscherSpgrContainerRecord;
				if (cPar != null && cPar.ContainedRecords.Count > 0)
				{
					TEscherSpContainerRecord fRec = cPar.ContainedRecords[0] as TEscherSpContainerRecord;
					if (CRec == fRec)
					{
						TEscherSpgrRecord SpLocal = (TEscherSpgrRecord)CRec.FindRec(typeof(TEscherSpgrRecord));
						if (SpLocal != null) 
						{
							if (CRec.ChildAnchor != null) Result = CalcChildCoords(ParentCoords, CRec.ChildAnchor);
							ParentCoords = SpLocal.Bounds;
						}
					}
					else
					{
						if (CRec.ChildAnchor != null) Result = CalcChildCoords(ParentCoords, CRec.ChildAnchor);
					}
				}

				return Result;
			}
			else return new FlexCel.Core.TClientAnchor();
		}

		/// <summary>
		/// Same lookup as Row, but the anchor is read as a header anchor record; a missing
		/// patriarch, container or anchor gives (0,0).
		/// </summary>
		internal FlexCel.Core.THeaderOrFooterAnchor GetHeaderAnchor()
		{
			TEscherRecord Root = FindRoot();
			TEscherSpContainerRecord SpContainer = Root as TEscherSpContainerRecord;

			if (DwgCache.Patriarch == null || SpContainer == null || SpContainer.ClientAnchor == null) return new FlexCel.Core.THeaderOrFooterAnchor(0,0);
			return ((TEscherHeaderAnchorRecord)SpContainer.ClientAnchor).GetHeaderAnchor();
		}

		/// <summary>
		/// Does nothing without a patriarch, container or anchor.
		/// </summary>
		internal void SetAnchor(FlexCel.Core.TClientAnchor aAnchor, TSheet sSheet)
		{
			TEscherRecord Root = FindRoot();
			TEscherSpContainerRecord SpContainer = Root as TEscherSpContainerRecord;

			if (DwgCache.Patriarch == null || SpContainer == null || SpContainer.ClientAnchor == null) return;
			((TEscherImageAnchorRecord)SpContainer.ClientAnchor).SetAnchor(aAnchor, sSheet);
		}

		internal void SetAnchor(FlexCel.Core.THeaderOrFooterAnchor aAnchor)
		{
			TEscherRecord Root = FindRoot();
			TEscherSpContainerRecord SpContainer = Root as TEscherSpContainerRecord;

			if (DwgCache.Patriarch == null || SpContainer == null || SpContainer.ClientAnchor == null) return;
			((TEscherHeaderAnchorRecord)SpContainer.ClientAnchor).SetAnchor(aAnchor);
		}

		#endregion

		#region Import/ Export

		/// <summary>
		/// Points every blip slot at aBSE, taking one reference on it per replaced slot and
		/// releasing the old record; slots already holding aBSE are left as they are. Throws when
		/// the record has no image.
		/// </summary>
		internal void ChangeRef(TEscherBSERecord aBSE)
		{
			if(BlipPtr.Length < 1)
				XlsMessages.ThrowException(XlsErr.ErrChangingEscher);

			for(int i = 0; i < BlipPtr.Length; i++)
			{
				if(BlipPtr[i] != aBSE)
				{
					aBSE.AddRef();
					BlipPtr[i].Release();
					BlipPtr[i] = aBSE;
				}
			}

		}

		/// <summary>
		/// Same store lookup as AddImg, but takes no reference itself; ChangeRef adds one for each
		/// replaced slot.
		/// </summary>
		internal void ReplaceImg(byte[] Data, FlexCel.Core.TXlsImgType DataType)
		{
			TEscherBStoreRecord BStore = DwgGroupCache.BStore;
			TEscherBSERecord NewBSE = EscherGraphToBSE.Convert(Data, DataType, DwgGroupCache, DwgCache);

			int pos = -1;
			if (!BStore.ContainedRecords.Find(NewBSE, ref pos))
			{
				BStore.ContainedRecords.Insert(pos, NewBSE);
			}
			else
			{
				NewBSE.Destroy();
			}

			ChangeRef((TEscherBSERecord)BStore.ContainedRecords[pos]);
		}

		/// <summary>
		/// Writes the single linked image to Data. Nothing is written when there is no image, and
		/// more than one image throws.
		/// </summary>
		internal void GetImageFromStream(System.IO.Stream Data, ref FlexCel.Core.TXlsImgType DataType)
		{
			if (BlipPtr.Length == 0) return;
			if (BlipPtr.Length != 1) XlsMessages.ThrowException(XlsErr.ErrChangingEscher);
			BlipPtr[0].SaveGraphicToStream(Data, ref DataType);
		}


		/// <summary>
		/// Reference count of the only linked image; throws unless there is exactly one.
		/// </summary>
		internal long ReferencesCount()
		{
			if (BlipPtr.Length != 1) XlsMessages.ThrowException(XlsErr.ErrChangingEscher);
			return BlipPtr[0].References;
		}
		#endregion
	}
}
