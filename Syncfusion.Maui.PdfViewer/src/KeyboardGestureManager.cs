/*
 * Connects an SfPdfViewer to keyboard input. Constructing the manager stores the viewer and
 * registers the manager as one of its keyboard listeners, and key-down and key-up events then
 * arrive through that listener interface.
 */
using System.Diagnostics.CodeAnalysis;
using Syncfusion.Maui.Core.Internals;

namespace Syncfusion.Maui.PdfViewer
{
    internal class KeyboardGestureManager : IKeyboardListener
    {
        #region Fields

        private SfPdfViewer m_pdfViewer;


        #endregion

        #region Constructor

        internal KeyboardGestureManager(SfPdfViewer pdfViewer)
        {
            m_pdfViewer = pdfViewer;
            // Registration happens during construction, so no separate setup call is needed before
            // key events start arriving.
            m_pdfViewer.AddKeyboardListener(this);
        }

        #endregion

        #region Implementations
        [UnconditionalSuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "<Pending>")]
        public void OnKeyDown(KeyEventArgs args)
        {
        }

        /// <inheritdoc/>
        public void OnKeyUp(KeyEventArgs args)
        {
        }

        #endregion
    }
}
