using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Circle Annotation is used to generate circle annotation
    /// </summary>
    public class CircleAnnotation : ShapeAnnotation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CircleAnnotation"/> class
        /// </summary>
        public CircleAnnotation(RectF bounds, int pageNumber)
        {
            SetBounds(bounds);
            PageNumber = pageNumber;
        }

        /// <summary>
        /// Unlike the public constructor, this one does not assign PageNumber.
        /// </summary>
        internal CircleAnnotation(RectF bounds)
        {
            SetBounds(bounds);
        }
    }
}
