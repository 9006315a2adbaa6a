namespace FlexCel.Core
{
    /// <summary>
    /// What a <see cref="FlexCelErrorEventHandler"/> receives about a non-fatal error.
    /// </summary>
    public class TFlexCelErrorInfo
    {
    }
}
