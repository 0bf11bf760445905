/*
 * A drawing view for a free text annotation. It paints its base content and, while selected, a
 * dashed selection rectangle with eight round resize handles on top. It takes no input. Its stroke
 * widths and handle sizes are adjusted by OriginalScale, so the outline keeps the same stroke
 * width at any zoom of 1 or more.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Core.Annotations;
using Syncfusion.Pdf.Graphics;

namespace Syncfusion.Maui.PdfViewer
{
    internal class FreeTextView : InteractiveGraphicsView
    {
        #region Constructor
        internal FreeTextView() : base()
        {
            // Input-transparent, so touches pass to the elements behind this view instead of being
            // handled here.
            InputTransparent = true;
        }
        #endregion
        #region Overrides
        protected override void OnDraw(ICanvas canvas, RectF dirtyRect)
        {
            base.OnDraw(canvas, dirtyRect);
            // The outline is drawn after the base content so it sits on top of it.
            if (IsSelected)
                DrawSelectionBorder(canvas);
        }

        protected override void DrawSelectionBorder(ICanvas canvas)
        {
            float scale = 1;
            // scale is never below 1. The stroke width works out to T/scale*OriginalScale, where T
            // is the selection thickness. At OriginalScale 2 that is T/2*2 = T, while at 0.5 scale
            // stays 1 and the stroke becomes T*0.5.
            scale = OriginalScale > 1 ? OriginalScale : 1;
            canvas.Alpha = 1;
            canvas.StrokeColor = SelectorColor;
            float strokeSize = AnnotationConstants.SelectionBorderThickness / scale;

            canvas.StrokeSize = strokeSize * OriginalScale;
            float selectionBorderMargin = AnnotationConstants.SelectionBorderMargin;
            float x, y;

            if (OriginalScale >= 1)
            {                   
                // The rectangle is inset from the left and top by the margin minus the stroke
                // size.
                x = selectionBorderMargin - strokeSize;
                y = selectionBorderMargin - strokeSize;
            }
            else
            {
                x = (selectionBorderMargin - strokeSize);
                y = (selectionBorderMargin - strokeSize);
            }
            // The inset is taken off both sides. For example, with Width 100 and an inset of 4,
            // the rectangle spans 4 to 96, a width of 92.
            float width = (float)(base.Width - 2 * x);
            float height = (float)(base.Height - 2 * y);
            RectF borderBounds = new RectF(x, y, width, height);
            canvas.StrokeDashPattern = new float[] { 2, 2 };
            canvas.DrawRectangle(borderBounds.X, borderBounds.Y, borderBounds.Width, borderBounds.Height);
            canvas.FillColor = SelectorColor;
            // Handles use a solid white outline of 2/scale over a SelectorColor fill. The dash
            // pattern is cleared so it does not carry over to the circles.
            canvas.StrokeSize = 2 / scale;
            canvas.StrokeColor = Colors.White;
            canvas.StrokeDashPattern = null;
            float bubbleSize;
            if (OriginalScale >= 1)
            {
                bubbleSize = BubbleSize;
            }
            else
                bubbleSize = BubbleSize/scale;
            // Each handle is centred on its anchor by offsetting half its size, filled first and
            // then outlined. These first four sit on the corners.
            canvas.FillEllipse(borderBounds.X - bubbleSize / 2, borderBounds.Y - bubbleSize / 2, bubbleSize, bubbleSize);
            canvas.DrawEllipse(borderBounds.X - bubbleSize / 2, borderBounds.Y - bubbleSize / 2, bubbleSize, bubbleSize);
            canvas.FillEllipse(borderBounds.Right - bubbleSize / 2, borderBounds.Y - bubbleSize / 2, bubbleSize, bubbleSize);
            canvas.DrawEllipse(borderBounds.Right - bubbleSize / 2, borderBounds.Y - bubbleSize / 2, bubbleSize, bubbleSize);
            canvas.FillEllipse(borderBounds.X - bubbleSize / 2, borderBounds.Bottom - bubbleSize / 2, bubbleSize, bubbleSize);
            canvas.DrawEllipse(borderBounds.X - bubbleSize / 2, borderBounds.Bottom - bubbleSize / 2, bubbleSize, bubbleSize);
            canvas.FillEllipse(borderBounds.Right - bubbleSize / 2, borderBounds.Bottom - bubbleSize / 2, bubbleSize, bubbleSize);
            canvas.DrawEllipse(borderBounds.Right - bubbleSize / 2, borderBounds.Bottom - bubbleSize / 2, bubbleSize, bubbleSize);

            // The remaining four handles sit at the midpoints of the left, top, bottom and right
            // edges.
            canvas.FillEllipse(borderBounds.X - bubbleSize / 2, borderBounds.Center.Y - bubbleSize / 2, bubbleSize, bubbleSize);
            canvas.DrawEllipse(borderBounds.X - bubbleSize / 2, borderBounds.Center.Y - bubbleSize / 2, bubbleSize, bubbleSize);
            canvas.FillEllipse(borderBounds.Center.X - bubbleSize / 2, borderBounds.Y - bubbleSize / 2, bubbleSize, bubbleSize);
            canvas.DrawEllipse(borderBounds.Center.X - bubbleSize / 2, borderBounds.Y - bubbleSize / 2, bubbleSize, bubbleSize);
            canvas.FillEllipse(borderBounds.Center.X - bubbleSize / 2, borderBounds.Bottom - bubbleSize / 2, bubbleSize, bubbleSize);
            canvas.DrawEllipse(borderBounds.Center.X - bubbleSize / 2, borderBounds.Bottom - bubbleSize / 2, bubbleSize, bubbleSize);
            canvas.FillEllipse(borderBounds.Right - bubbleSize / 2, borderBounds.Center.Y - bubbleSize / 2, bubbleSize, bubbleSize);
            canvas.DrawEllipse(borderBounds.Right - bubbleSize / 2, borderBounds.Center.Y - bubbleSize / 2, bubbleSize, bubbleSize);
        }
        #endregion
    }
}
