/*
 * A highlight annotation for one page. It holds the list of text rectangles it covers together
 * with an overall bounding rectangle. The constructor stores the list reference as passed and sets
 * the bounds through SetBounds.
 */
using System.Collections.Generic;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents the highlight annotation of the PDF Document, extends the <see cref="Annotation"/>
    /// </summary>
    public class HighlightAnnotation : Annotation
    {
        #region Internal Properties
        internal List<RectF> TextBoundsCollection { get; set; }
        internal Syncfusion.Pdf.PdfPageRotateAngle Rotation { get; set; }
        #endregion
        #region Constructor
        internal HighlightAnnotation(int pageNumber, List<RectF> textBounds, RectF rect)
        {
            PageNumber = pageNumber;
            TextBoundsCollection = textBounds;
            SetBounds(rect);
        }
        #endregion

    }
}
