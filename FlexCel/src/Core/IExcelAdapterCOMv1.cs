/*
 * Declares the workbook operations a caller uses to create, open and save a file, choose a sheet,
 * and read or change its cells, formats, rows and columns, colors, names, clipboard data, print
 * setup, images, objects, comments, ranges, hyperlinks, macros and outlines. ActiveSheet and
 * ActiveSheetByName are the only members that choose a sheet; the cell, row, page and drawing
 * members take no sheet argument. ComVisible(false) keeps the interface from being exposed to COM
 * clients.
 */
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace FlexCel.Core
{
	/// <summary>
	/// Workbook access methods.
	/// </summary>
	[ComVisible(false)]
	public interface IExcelAdapterCOMv1
	{
		string ActiveFileName { get; set; }
		/// <summary>
		/// The parameterless overload leaves the sheet count unstated, while the overload below
		/// sets it through aSheetCount.
		/// </summary>
		void NewFile();
		void NewFile(int aSheetCount);
		void Open(string fileName);
		void Open(Stream aStream);
		/// <summary>
		/// The text-import overload sets the format, the delimiter and the first row and column,
		/// and takes one ColumnImportType per column in ColumnFormats: General, Text or Skip.
		/// </summary>
		void Open(Stream aStream, TFileFormats fileFormat, char delimiter, int FirstRow, int FirstCol, ColumnImportType[] ColumnFormats);
		void Save(string fileName);
		void Save(Stream aStream);
		/// <summary>
		/// Both overloads with a delimiter let the caller choose the output format, for example a
		/// delimited text format instead of the default.
		/// </summary>
		void Save(string fileName, TFileFormats fileFormat, char delimiter);
		void Save(Stream aStream, TFileFormats fileFormat, char delimiter);

		/// <summary>
		/// ActiveSheet selects the sheet by int and ActiveSheetByName by string.
		/// </summary>
		int ActiveSheet { get; set; }
		string ActiveSheetByName { get; set; }
		int SheetCount { get; }
		string SheetName { get; set; }
		TXlsSheetVisible SheetVisible { get; set; }
		int SheetZoom { get; set; }
		void InsertAndCopySheets(int copyFrom, int insertBefore, int aSheetCount);
		/// <summary>
		/// The overload with sourceWorkbook lets the copied sheets come from another ExcelFile.
		/// </summary>
		void InsertAndCopySheets(int copyFrom, int insertBefore, int aSheetCount, ExcelFile sourceWorkbook);
		void ClearSheet();
		/// <summary>
		/// The argument is a count, aSheetCount, not a sheet index.
		/// </summary>
		void DeleteSheet(int aSheetCount);
		bool ShowGridLines { get; set; }
		bool ShowFormulaText { get; set; }
		TExcelColor GridLinesColor { get; set; }
		TSheetType SheetType { get; }

		/// <summary>
		/// Horizontal breaks are keyed by row and vertical breaks by column.
		/// </summary>
		bool HasHPageBreak(int row);
		bool HasVPageBreak(int col);
		void InsertHPageBreak(int row);
		void InsertVPageBreak(int col);
		void DeleteHPageBreak(int row);
		void DeleteVPageBreak(int col);
		void ClearPageBreaks();

		/// <summary>
		/// XF is passed by ref, so the caller must assign it before the call, and the method can
		/// hand back the cell's format index together with the value.
		/// </summary>
		object GetCellValue(int row, int col, ref int XF);
		void SetCellValue(int row, int col, object value, int XF);
		object GetCellValue(int row, int col);
		void SetCellValue(int row, int col, object value);
		/// <summary>
		/// ConvertString returns an object and also writes a format index through the ref XF.
		/// </summary>
		object ConvertString(TRichString value, ref int XF);
		void SetCellFromString(int row, int col, TRichString value, int XF);
		void SetCellFromString(int row, int col, TRichString value);
		void SetCellFromString(int row, int col, string value, int XF);
		void SetCellFromString(int row, int col, string value);
		/// <summary>
		/// Two ref outputs let this overload return the format index and a Color together with the
		/// text.
		/// </summary>
		TRichString GetStringFromCell(int row, int col, ref int XF, ref Color aColor);
		TRichString GetStringFromCell(int row, int col);

		/// <summary>
		/// Formats and fonts are addressed by int index; AddFormat and AddFont return the index of
		/// the added entry.
		/// </summary>
		TFlxFormat GetFormat(int XF);
		int FormatCount { get; }
		TFlxFormat GetDefaultFormat { get; }
		int AddFormat(TFlxFormat format);
		TFlxFont GetFont(int fontIndex);
		int FontCount { get; }
		TFlxFont GetDefaultFont { get; }
		int AddFont(TFlxFont font);
		void SetCellFormat(int row, int col, int XF);
		int GetCellFormat(int row, int col);
		/// <summary>
		/// GetCellVisibleFormat returns an index, while GetCellVisibleFormatDef returns a full
		/// TFlxFormat.
		/// </summary>
		int GetCellVisibleFormat(int row, int col);
		TFlxFormat GetCellVisibleFormatDef(int row, int col);

		/// <summary>
		/// A merged area is reported as a TXlsCellRange; CellMergedList walks the areas by index,
		/// from 0 up to CellMergedListCount.
		/// </summary>
		TXlsCellRange CellMergedBounds(int row, int col);
		void MergeCells(int firstRow, int firstCol, int lastRow, int lastCol);
		void UnMergeCells(int firstRow, int firstCol, int lastRow, int lastCol);
		int CellMergedListCount { get; }
		TXlsCellRange CellMergedList(int index);

		int RowCount { get; }
		int ColCount { get; }
		bool IsEmptyRow(int row);
		bool IsNotFormattedCol(int col);
		int GetRowFormat(int row);
		void SetRowFormat(int row, int XF);
		int GetColFormat(int col);
		/// <summary>
		/// Only this overload has the resetColumn flag; the one below takes the column and the
		/// format alone.
		/// </summary>
		void SetColFormat(int col, int XF, bool resetColumn);
		void SetColFormat(int col, int XF);
		int GetRowOptions(int row);
		void SetRowOptions(int row, int options);
		int GetColOptions(int col);
		void SetColOptions(int col, int options);
		int GetRowHeight(int row);
		/// <summary>
		/// HiddenIsZero chooses whether a hidden row reports a height of zero; GetColWidth has the
		/// same overload for columns.
		/// </summary>
		int GetRowHeight(int row, bool HiddenIsZero);
		void SetRowHeight(int row, int height);
		int GetColWidth(int col);
		int GetColWidth(int col, bool HiddenIsZero);
		void SetColWidth(int col, int width);
		int DefaultRowHeight { get; }
		int DefaultColWidth { get; }
		bool GetRowHidden(int row);
		void SetRowHidden(int row, bool hide);
		bool GetColHidden(int col);
		void SetColHidden(int col, bool hide);
		bool GetAutoRowHeight(int row);
		void SetAutoRowHeight(int row, bool autoRowHeight);
		/// <summary>
		/// ColFromIndex takes an index within a row and ColToIndex takes a column, and
		/// ColCountInRow gives the count for that same row.
		/// </summary>
		int ColCountInRow(int row);
		int ColFromIndex(int row, int colIndex);
		int ColToIndex(int row, int col);

		void SetColorPalette(int index, Color value);
		Color GetColorPalette(int index);
		/// <summary>
		/// This overload takes an automaticColor in addition to the palette index.
		/// </summary>
		Color GetColorPalette(int index, Color automaticColor);
		int ColorPaletteCount { get; }
		int NearestColorIndex(Color value);

		int NamedRangeCount { get; }
		TXlsNamedRange GetNamedRange(int index);
		TXlsNamedRange GetNamedRange(string Name, int sheetIndex);

		/// <summary>
		/// These methods take a caller-owned StringBuilder and Stream instead of returning data, so
		/// one call deals with both the text and the xls form.
		/// </summary>
		void CopyToClipboard(StringBuilder textString, Stream xlsStream);
		void CopyToClipboardFormat(TXlsCellRange range, StringBuilder textString, Stream xlsStream);
		/// <summary>
		/// Pasting comes in two forms, xls data from a Stream or plain text, and TFlxInsertMode
		/// chooses the insert behavior for either.
		/// </summary>
		void PasteFromXlsClipboardFormat(int row, int col, TFlxInsertMode insertMode, Stream data);
		void PasteFromTextClipboardFormat(int row, int col, TFlxInsertMode insertMode, string data);

		string PageHeader { get; set; }
		string PageFooter { get; set; }
		/// <summary>
		/// fullText goes in, and the three ref strings let the method write the left, center and
		/// right sections back to the caller.
		/// </summary>
		void FillPageHeaderOrFooter(string fullText, ref string leftText, ref string centerText, ref string rightText);
		bool PrintGridLines { get; set; }
		/// <summary>
		/// Margins use a get and set method pair instead of a property.
		/// </summary>
		TXlsMargins GetPrintMargins();
		void SetPrintMargins(TXlsMargins value);
		bool PrintToFit { get; set; }
		TPrintOptions PrintOptions { get; set; }
		TPaperSize PrintPaperSize { get; set; }
		void SetPrinterDriverSettings(TPrinterDriverSettings settings);
		TPrinterDriverSettings GetPrinterDriverSettings();
		int PrintScale { get; set; }
		int PrintNumberOfHorizontalPages { get; set; }
		int PrintNumberOfVerticalPages { get; set; }

		int ImageCount { get; }
		void SetImage(int imageIndex, byte[] data, TXlsImgType imageType);
		void SetImage(int imageIndex, byte[] data);
		void SetImage(int imageIndex, Image Img);
		void SetImageProperties(int imageIndex, TImageProperties imageProperties);
		string GetImageName(int imageIndex);
		/// <summary>
		/// The first overload returns the bytes, and the second writes them to outStream; in both,
		/// imageType is a ref argument.
		/// </summary>
		byte[] GetImage(int imageIndex, ref TXlsImgType imageType);
		void GetImage(int imageIndex, ref TXlsImgType imageType, Stream outStream);
		TImageProperties GetImageProperties(int imageIndex);
		/// <summary>
		/// The AddImage overloads take the picture as bytes, a Stream or an Image, with or without
		/// an explicit TXlsImgType; the last places an Image at a row and column without
		/// TImageProperties.
		/// </summary>
		void AddImage(byte[] data, TXlsImgType imageType, TImageProperties imageProperties);
		void AddImage(byte[] data, TImageProperties imageProperties);
		void AddImage(Stream aStream, TXlsImgType imageType, TImageProperties imageProperties);
		void AddImage(Stream aStream, TImageProperties imageProperties);
		void AddImage(Image img, TImageProperties imageProperties);
		void AddImage(int row, int col, Image img);
		void DeleteImage(int imageIndex);
		/// <summary>
		/// DeleteImage and ClearImage are separate operations on the same imageIndex.
		/// </summary>
		void ClearImage(int imageIndex);

		int ObjectCount { get; }
		/// <summary>
		/// Images and objects have separate index spaces, and these two methods map between them.
		/// </summary>
		int ObjectIndexToImageIndex(int imageIndex);
		int ImageIndexToObjectIndex(int objectIndex);
		string GetObjectName(int objectIndex);
		int FindObject(string objectName);
		TClientAnchor GetObjectAnchor(int objectIndex);
		void SetObjectAnchor(int objectIndex, TClientAnchor objectAnchor);
		void DeleteObject(int objectIndex);
		/// <summary>
		/// These four methods change an object's drawing order.
		/// </summary>
		void SendToBack(int objectIndex);
		void BringToFront(int objectIndex);
		void SendForward(int objectIndex);
		void SendBack(int objectIndex);

		/// <summary>
		/// Comments are addressed in two ways, by row and an index within that row, or by row and
		/// column.
		/// </summary>
		int CommentRowCount();
		int CommentCountRow(int row);
		TRichString GetCommentRow(int row, int commentIndex);
		int GetCommentRowCol(int row, int commentIndex);
		TRichString GetComment(int row, int col);
		void SetCommentRow(int row, int commentIndex, TRichString value, TImageProperties commentProperties);
		void SetCommentRow(int row, int commentIndex, string value, TImageProperties commentProperties);
		void SetComment(int row, int col, TRichString value, string author, TImageProperties commentProperties);
		void SetComment(int row, int col, string value, string author, TImageProperties commentProperties);
		void SetComment(int row, int col, TRichString value);
		void SetComment(int row, int col, string value);
		TImageProperties GetCommentPropertiesRow(int row, int commentIndex);
		TImageProperties GetCommentProperties(int row, int col);
		void SetCommentPropertiesRow(int row, int commentIndex, TImageProperties commentProperties);
		void SetCommentProperties(int row, int col, TImageProperties commentProperties);

		/// <summary>
		/// Each overload adds arguments to the one before it; the last copies from a sheet of
		/// another ExcelFile given by sourceWorkbook and sourceSheet.
		/// </summary>
		void InsertAndCopyRange(TXlsCellRange sourceRange, int destRow, int destCol, int destCount, TFlxInsertMode insertMode);
		void InsertAndCopyRange(TXlsCellRange sourceRange, int destRow, int destCol, int destCount, TFlxInsertMode insertMode, TRangeCopyMode copyMode);
		void InsertAndCopyRange(TXlsCellRange sourceRange, int destRow, int destCol, int destCount, TFlxInsertMode insertMode, TRangeCopyMode copyMode, ExcelFile sourceWorkbook, int sourceSheet);
		/// <summary>
		/// insertMode sets how the cells around the deleted range move.
		/// </summary>
		void DeleteRange(TXlsCellRange cellRange, TFlxInsertMode insertMode);

		int HyperLinkCount { get; }
		THyperLink GetHyperLink(int hyperLinkIndex);
		void SetHyperLink(int hyperLinkIndex, THyperLink value);
		TXlsCellRange GetHyperLinkCellRange(int hyperLinkIndex);
		void SetHyperLinkCellRange(int hyperLinkIndex, TXlsCellRange cellRange);
		/// <summary>
		/// Each hyperlink is tied to a TXlsCellRange, which can be read or changed later through
		/// its index.
		/// </summary>
		void AddHyperLink(TXlsCellRange cellRange, THyperLink value);
		void DeleteHyperLink(int hyperLinkIndex);

		void RemoveMacros();
		bool HasMacros();

		/// <summary>
		/// The outline-level setters for rows and columns each come as a single-item overload and a
		/// first-to-last overload.
		/// </summary>
		int GetRowOutlineLevel(int row);
		void SetRowOutlineLevel(int row, int level);
		void SetRowOutlineLevel(int firstRow, int lastRow, int level);
		int GetColOutlineLevel(int col);
		void SetColOutlineLevel(int col, int level);
		void SetColOutlineLevel(int firstCol, int lastCol, int level);
	}
}
