/*
 * Low-level PDF library calls in which documents and pages are integer handles. LoadDocument
 * yields a document handle, and LoadPage turns it and a page index into a page handle. That page
 * handle is then used for the size queries and RenderPage, and ClosePage and CloseDocument release
 * the two handles. InitLibrary and DestroyLibrary take and end the library session.
 */
using System;
using System.Windows.Forms;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IPdfViewerSDK
    {
        void InitLibrary(IntPtr processHandle);
        void DestroyLibrary();

        void UnlockDLL(string licenseId, string unlockCode);
        int LoadDocument(string filePath, string password);
        int CloseDocument(int pdfDoc);
        int GetPageCount(int pdfDoc);
        int LoadPage(int pdfDoc, int pageIndex);
        double GetPageWidth(int pdfPage);
        double GetPageHeight(int pdfPage);
        void RenderPage(IntPtr hdc, int pdfPage, int startX, int startY, int sizeX, int sizeY, int rotate, int flags, int clientWidth, int clientHeight);
        int ClosePage(int pdfPage);
        int GetDeviceCapsEx(IntPtr handle, int index);
        IntPtr GetProcessHandleForLibrary();

        bool FillBookmarkToc(int document, TreeView tocTreeView);
    }
}
