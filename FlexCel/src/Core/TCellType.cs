namespace FlexCel.Core
{
    /// <summary>
    /// The kind of value a cell holds, as <see cref="TExcelTypes.ObjectToCellType"/> reports it.
    /// </summary>
    public enum TCellType
    {
        Empty,
        Error,
        Formula,
        String,
        Number,
        DateTime,
        Bool,
        Unknown
    }
}
