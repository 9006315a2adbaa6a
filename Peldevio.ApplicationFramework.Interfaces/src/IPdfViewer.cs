/*
 * PDF viewer covering loading a document at a page, page navigation, zoom and table of contents
 * export. The file source can be the project files or an external card. ActivePageIndex and
 * NumberOfPages are read-only, and BeginInit and EndInit bracket setup as with ISupportInitialize.
 */
using System.Windows.Forms;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IPdfViewer
    {
        string FileName { get; set; }
        bool UseProjectFilesAsSource { get; set; }
        bool UseExternalCFcardAsSource { get; set; }
        double CurrentZoomValue { get; set; }

        void GotoFirstPage();
        void GotoLastPage();
        void GotoNextPage();
        void GotoPreviousPage();
        void GotoPage(int pageIndex);

        int ActivePageIndex { get; }
        int NumberOfPages { get; }

        void FitToViewWidth();

        bool LoadPdfDocument(string filename, int pageNumber);
        void Zoom(double zoomFactor);
        void ZoomIn();
        void ZoomOut();

        void BeginInit();
        void EndInit();
        void Dispose();

        /// <summary>
        /// Fills the given TreeView with the document outline and returns whether that succeeded.
        /// </summary>
        bool UpdateTableOfContents(TreeView tocTreeView);
    }
}
