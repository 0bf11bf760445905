namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// A recorded change that <see cref="ChangeTracker"/> can undo and redo.
    /// </summary>
    internal interface IChangeCommand
    {
        void Undo();

        void Redo();
    }
}
