/*
 * Lists interpolation hints with explicit values from 0 to 4: default, nearest neighbor, bilinear,
 * averaging and bicubic.
 */
namespace Peldevio.ApplicationFramework.Interfaces
{
    public enum InterpolationHint
    {
        InterpolationHintDefault = 0,
        InterpolationHintNearestNeighbor = 1,
        InterpolationHintBilinear = 2,
        InterpolationHintAveraging = 3,
        InterpolationHintBicubic = 4,
    }
}
