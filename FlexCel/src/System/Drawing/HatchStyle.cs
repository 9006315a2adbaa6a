/*
 * Lists hatch fill patterns as an enum with explicit integer values, placed in the System.Drawing
 * namespace.
 */
namespace System.Drawing
{
    public enum HatchStyle
    {
        /// <summary>
        /// Numbers do not follow pattern density; for example, Percent05 is 16 and Percent10 is 15.
        /// </summary>
        Percent50 = 0,
        Percent75 = 1,
        Percent25 = 2,
        DarkHorizontal = 3,
        DarkVertical = 4,
        DarkUpwardDiagonal = 5,
        DarkDownwardDiagonal = 6,
        SmallCheckerBoard = 7,
        Percent70 = 8,
        LightHorizontal = 9,
        LightVertical = 10,
        LightUpwardDiagonal = 11,
        LightDownwardDiagonal = 12,
        SmallGrid = 13,
        Percent60 = 14,
        Percent10 = 15,
        Percent05 = 16
    }
}
