namespace FlexCel.Core
{
	/// <summary>
	/// How a column is imported from a text file.
	/// </summary>
	public enum ColumnImportType
	{
		General = 0,
		Text = 1,
		Skip = 2
	}

	/// <summary>
	/// Error codes reported to error handlers.
	/// </summary>
	public enum FlexCelError
	{
		Undefined = 0,
		/// <summary>
		/// Codes are grouped by area in blocks of 256: Xls from 256, rendering from 512, PDF from
		/// 768, HTML from 1024 and URLs from 1280. Handlers receive these numbers, so an existing
		/// value must never change.
		/// </summary>
		XlsTooManyPageBreaks = 256,
		RenderMetafile = 512,
		RenderCorruptImage = 513,
		RenderErrorDrawingImage = 514,
		PdfFontNotFound = 768,
		PdfGlyphNotInFont = 769,
		PdfUsedFallbackFont = 770,
		PdfFauxBoldOrItalics = 771,
		PdfCorruptFontInFontFolder = 772,
		HtmlSaveSharingViolation = 1024,
		MalformedUrl = 1280
	}

	/// <summary>
	/// Handler called when a non-fatal error happens.
	/// </summary>
	public delegate void FlexCelErrorEventHandler(TFlexCelErrorInfo e);

	/// <summary>
	/// Messages that can be localized.
	/// </summary>
	public enum FlxMessage
	{
		CustomPageSize = 0,
		TxtSeries = 1,
		TxtDefaultTimeAMString = 2,
		TxtDefaultTimePMString = 3
	}

	/// <summary>
	/// Parameter names used in error messages.
	/// </summary>
	public enum FlxParam
	{
		/// <summary>
		/// Values are explicit and run from 0 to 22 without gaps. Keep them fixed when adding
		/// names.
		/// </summary>
		ActiveSheet = 0,
		SheetFrom = 1,
		SheetDest = 2,
		SheetCount = 3,
		CellMergedIndex = 4,
		NamedRangeIndex = 5,
		ImageIndex = 6,
		ObjectIndex = 7,
		CommentIndex = 8,
		SourceSheet = 9,
		HyperLinkIndex = 10,
		OutlineLevel = 11,
		IgnoreCase = 12,
		AutoShapeIndex = 13,
		ChartIndex = 14,
		SeriesIndex = 15,
		ConditionalFormatIndex = 16,
		PercentOfUsedSheet = 17,
		Level = 18,
		PageScale = 19,
		DataValidationIndex = 20,
		FormatIndex = 21,
		NumberOfThreads = 22
	}

	internal enum FormulaAttr
	{
		/// <summary>
		/// Values are explicit and run from 0 to 6 without gaps.
		/// </summary>
		bitFSpace = 0,
		bitFEnter = 1,
		bitFPreSpace = 2,
		bitFPreEnter = 3,
		bitFPostSpace = 4,
		bitFPostEnter = 5,
		bitFPreFmlaSpace = 6
	}

	/// <summary>
	/// Handler called when a font is exported to HTML.
	/// </summary>
	public delegate void HtmlFontEventHandler(object sender, HtmlFontEventArgs e);
}
