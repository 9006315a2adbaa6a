namespace FlexCel.Core
{
    /// <summary>
    /// An argument left out of a function call, as in the second argument of "=F(1,,3)".
    /// </summary>
    internal sealed class TMissingArg
    {
    }
}
