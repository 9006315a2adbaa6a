/*
 * Adapts a text box to get and set Text and to raise events on focus gain and loss.
 */
using System;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface ITextBoxAdapter
    {
        string Text { get; set; }
        
        event EventHandler GotFocus;

        event EventHandler LostFocus;
    }
}
