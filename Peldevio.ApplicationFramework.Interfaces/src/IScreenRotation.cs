using System;

namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// This interface is used for all images that should support rotation.
    /// </summary>
    public interface IScreenRotation
    {
        /// <summary>
        /// Rotation angle of the image.
        /// </summary>
        Int32 Angle { get; }

        /// <summary>
        /// Position of this rotation in the list of supported rotations.
        /// </summary>
        Int32 Index { get; }

        Boolean IsLandscape { get; }
    }
}
