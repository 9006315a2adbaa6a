/*
 * Adds Text to IColorControlAdapter and redeclares FontColor with new as an IBrushCF.
 */
using System;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface ITextControlAdapter:IColorControlAdapter
    {
        String Text { get; set; }

        new IBrushCF FontColor { get; set; }
    }
}
