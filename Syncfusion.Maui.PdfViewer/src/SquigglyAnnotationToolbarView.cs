/*
 * Sets up the squiggly annotation edit toolbar: the base view gets the parent viewer and the name
 * "SquigglyAnnotationEditToolbar", then four items in ScrollableToolbar are found by name. The
 * "FillColor" and "AnnotationType" views are shown, "StokeColor" and "Thickness" are hidden, and
 * unnamed items are left as they are.
 */
using System.Linq;
using Syncfusion.Maui.Toolbar;

namespace Syncfusion.Maui.PdfViewer
{
    internal class SquigglyAnnotationToolbarView : SecondaryAnnotationToolbarView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SquigglyAnnotationToolbarView"/> class.
        /// </summary>
        /// <param name="pdfViewer">The <see cref="SfPdfViewer"/> that represents the parent.</param>
        public SquigglyAnnotationToolbarView(SfPdfViewer pdfViewer) : base(pdfViewer, "SquigglyAnnotationEditToolbar")
        {
            // The toolbar is searched again for every item. A missing toolbar, item list, matching
            // name or View leaves that item untouched instead of throwing, and only the first
            // duplicate name is changed.
            if (ScrollableToolbar?.Items?.OfType<SfToolbarItem>().FirstOrDefault(i => i.Name == "FillColor")?.View is { } fillColorView)
            {
                fillColorView.IsVisible = true;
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
