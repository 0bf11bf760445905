/*
 * Sets up the sticky note annotation edit toolbar by giving the base view the parent viewer and
 * the name "StickyNoteAnnotationEditToolbar", then setting the visibility of five named items in
 * ScrollableToolbar. "FillColor", "Notes" and "AnnotationType" are made visible and "StokeColor"
 * and "Thickness" are hidden. "Notes" is the one item that the four text-markup toolbar views in
 * this set never touch.
 */
using System.Linq;
using Syncfusion.Maui.Toolbar;

namespace Syncfusion.Maui.PdfViewer
{
    internal class StickyNoteSecondaryAnnotationToolbarView : SecondaryAnnotationToolbarView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StickyNoteSecondaryAnnotationToolbarView"/> class.
        /// </summary>
        /// <param name="pdfViewer">The <see cref="SfPdfViewer"/> that represents the parent.</param>
        public StickyNoteSecondaryAnnotationToolbarView(SfPdfViewer pdfViewer) : base(pdfViewer, "StickyNoteAnnotationEditToolbar")
        {
            // Matching is an exact, case-sensitive comparison on Name that stops at the first
            // SfToolbarItem found. A null toolbar, null Items, no match or a null View quietly
            // skips the step.
            if (ScrollableToolbar?.Items?.OfType<SfToolbarItem>().FirstOrDefault(i => i.Name == "FillColor")?.View is { } fillColorView)
            {
                fillColorView.IsVisible = true;
            }
            if (ScrollableToolbar?.Items?.OfType<SfToolbarItem>().FirstOrDefault(i => i.Name == "Notes")?.View is { } notesView)
            {
                notesView.IsVisible = true;
            }
            if (ScrollableToolbar?.Items?.OfType<SfToolbarItem>().FirstOrDefault(i => i.Name == "StokeColor")?.View is { } strokeColorView)
            {
                strokeColorView.IsVisible = false;
            }
            if (ScrollableToolbar?.Items?.OfType<SfToolbarItem>().FirstOrDefault(i => i.Name == "Thickness")?.View is { } thicknessView)
            {
                thicknessView.IsVisible = false;
            }
            if (ScrollableToolbar?.Items?.OfType<SfToolbarItem>().FirstOrDefault(i => i.Name == "AnnotationType")?.View is { } annotationTypeView)
            {
                annotationTypeView.IsVisible = true;
            }
        }
    }
}
