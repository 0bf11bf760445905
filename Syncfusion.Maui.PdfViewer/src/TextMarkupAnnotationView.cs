namespace Syncfusion.Maui.PdfViewer
{
    using System;
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Graphics;
    using Microsoft.Maui.Controls.Shapes;
    using Microsoft.Maui.Controls.PlatformConfiguration;

    using System.Collections.Generic;
    using Syncfusion.Pdf.Graphics;

    /// <summary>
    /// A class used to draw text markup annotations such as Highlight, Strikeout, Underline and Squiggly.
    /// </summary>
    internal class TextMarkupAnnotationView : TextMarkupView, IAnnotationView
    {
        /// <summary>
        /// The annotation settings used to get the selector colors and the page size multiplier.
        /// </summary>
        private AnnotationSettings? annotationSettings;

        /// <summary>
        /// A list of <see cref="Rect"/> objects used to store the bounds of each child placed during annotation drawing.
        /// </summary>
        private List<Rect>? childPlacedPageBounds = new List<Rect>();

        /// <summary>
        /// A readonly property that gets the child placed bounds collection.
        /// </summary>
        internal List<Rect> ChildPlacedPageBounds
        {
            get
            {
                return this.childPlacedPageBounds!;
            }
        }

        /// <summary>
        /// Gets or sets the annotation instance of this view.
        /// </summary>
        public Annotation? Annotation { get; set; }

        /// <summary>
        /// A getter to return the selector color.
        /// </summary>
        internal override Color SelectorColor
        {
            get
            {
                if (this.annotationSettings != null)
                {
                    if (this.annotationSettings.CanEdit(this.Annotation!))
                        return this.annotationSettings.Selector!.Color;
                    else
                        return this.annotationSettings.Selector!.LockedColor;
                }
                else
                    return Colors.Transparent;
            }
        }

        /// <summary>
        /// A getter to return the original z-index.
        /// </summary>
        internal override int OriginalZIndex
        {
            get
            {
                return this.Annotation!.ZOrder;
            }
        }

        /// <summary>
        /// A getter to return the selector view opacity level.
        /// </summary>
        internal override float Opacity
        {
            get
            {
                return this.Annotation!.Opacity;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TextMarkupAnnotationView"/> class.
        /// </summary>
        /// <param name="annotation">The instance of <see cref="TextMarkupAnnotation"/>.</param>
        /// <param name="annotationSettings">The instance of <see cref="AnnotationSettings"/>.</param>
        internal TextMarkupAnnotationView(Annotation annotation, AnnotationSettings annotationSettings)
        {
            // Anchors at the top-left corner keep any later scale or rotation of this view pinned
            // to its layout origin, which matches how child bounds are measured.
            this.AnchorX = 0;
            this.AnchorY = 0;
            this.Annotation = annotation;
            // The automation id is set only while it is empty, so an id assigned before
            // construction is kept.
            this.SetAutomationId();
            this.annotationSettings = annotationSettings;
            // Drawing runs last because the page multiplier and selector colors come from
            // annotationSettings, which must already be set.
            this.DrawMarkupAnnotations(annotation);
        }

        /// <summary>
        /// Sets the automation ID for the annotation view.
        /// </summary>
        public void SetAutomationId()
        {
            if (string.IsNullOrEmpty(this.AutomationId))
                this.AutomationId = this.Annotation!.GetType().ToString().Replace("Syncfusion.Maui.PdfViewer.", string.Empty);
        }

        /// <summary>
        /// Converts the measurement value from points to pixels and draws the text markup annotations on the page.
        /// </summary>
        /// <param name="annotation">`The instance of text markup annotation.</param>
        internal void DrawMarkupAnnotations(Annotation annotation)
        {
            // A zoom at or below 1 is treated as 1, so zooming out never shrinks the drawn markup
            // below its unzoomed page size.
            double zoomFactor = 1;
            if (AnnotationConstants.ZoomFactor > 1)
            {
                zoomFactor = AnnotationConstants.ZoomFactor;
            }
            // The annotation bounds are padded by SelectionBorderMargin on every side. The X and Y
            // margin is divided by zoom before the multiply, so the padding stays
            // SelectionBorderMargin pixels. Example: X=10, multiplier 2, margin 4, zoom 2 gives
            // ((20 - 2) * 2) = 36, which is 40 minus 4.
            Rect bounds = (Rect)annotation.BoundingBox!;
            // Without settings, the global page multiplier is used so a view built from other code
            // still scales.
            var pageMultiplier = this.annotationSettings != null ? this.annotationSettings.PageSizeMultiplier : AnnotationConstants.PageSizeMultiplier;
            Rect annotationBounds = new Rect(((bounds.X * pageMultiplier) - (AnnotationConstants.SelectionBorderMargin / zoomFactor)) * zoomFactor, ((bounds.Y * pageMultiplier) - (AnnotationConstants.SelectionBorderMargin / zoomFactor)) * zoomFactor, ((bounds.Width * pageMultiplier) + (2 * AnnotationConstants.SelectionBorderMargin / zoomFactor)) * zoomFactor, ((bounds.Height * pageMultiplier) + (2 * AnnotationConstants.SelectionBorderMargin / zoomFactor)) * zoomFactor);

            Color color = annotation.Color!;
            double opacity = annotation.Opacity;
            // These defaults are kept for an annotation that is none of the four markup types. In
            // that case textBounds stays empty and no children are added.
            TextMarkupAnnotationType textMarkupAnnotationType = TextMarkupAnnotationType.Highlight;
            List<RectF> textBounds = new List<RectF>();
            Syncfusion.Pdf.PdfPageRotateAngle rotate = default;

            if (annotation is HighlightAnnotation highlightAnnotation)
            {
                textBounds = highlightAnnotation.TextBoundsCollection!;
                rotate = highlightAnnotation.Rotation;
                textMarkupAnnotationType = TextMarkupAnnotationType.Highlight;
            }
            else if (annotation is UnderlineAnnotation underlineAnnotation)
            {
                textBounds = underlineAnnotation.TextBoundsCollection!;
                rotate = underlineAnnotation.Rotation;
                textMarkupAnnotationType = TextMarkupAnnotationType.Underline;
            }
            else if (annotation is StrikeOutAnnotation strikeOutAnnotation)
            {
                textBounds = strikeOutAnnotation.TextBoundsCollection!;
                rotate = strikeOutAnnotation.Rotation;
                textMarkupAnnotationType = TextMarkupAnnotationType.StrikeOut;
            }
            else if (annotation is SquigglyAnnotation squigglyAnnotation)
            {
                textBounds = squigglyAnnotation.TextBoundsCollection!;
                rotate = squigglyAnnotation.Rotation;
                textMarkupAnnotationType = TextMarkupAnnotationType.Squiggly;
            }

            for (int i = 0; i < textBounds.Count; i++)
            {
                double lineThickness = 0;
                var rect = textBounds[i];
                
                // Each text line rect is taken from page points to view pixels. Example: X=50,
                // multiplier 1.5, zoom 2 gives X=150.
                rect = new Rect(rect.X * pageMultiplier * zoomFactor, rect.Y * pageMultiplier * zoomFactor, rect.Width * pageMultiplier * zoomFactor, rect.Height * pageMultiplier * zoomFactor);
                // The line thickness is 5% of the line height across the text. On a 90 or 270
                // degree page that extent is the width. The multiplier is applied a second time
                // here, on top of the scaling already applied to rect.
                if(rotate == Syncfusion.Pdf.PdfPageRotateAngle.RotateAngle0 || rotate == Syncfusion.Pdf.PdfPageRotateAngle.RotateAngle180)
                    lineThickness = (rect.Height * pageMultiplier) * 0.05;
                else
                    lineThickness = (rect.Width * pageMultiplier) * 0.05;
                
                // Child positions are relative to the padded annotation bounds, because children
                // are laid out inside this view.
                Rect position = this.GetTransformedBounds(rect, annotationBounds, textMarkupAnnotationType, rotate, lineThickness);

                if (textMarkupAnnotationType == TextMarkupAnnotationType.Highlight)
                {
                    Path highlight = CreateHighlightPath(color, opacity);
                    this.SetLayoutBounds(highlight, position);
                    this.Children.Add(highlight);
                }
                else if (textMarkupAnnotationType == TextMarkupAnnotationType.Underline)
                {
                    // Half the thickness is added along the run of the line so its end does not
                    // fall short. Height is the run direction on rotated pages, width on upright
                    // ones.
                    if (rotate == Syncfusion.Pdf.PdfPageRotateAngle.RotateAngle90 || rotate == Syncfusion.Pdf.PdfPageRotateAngle.RotateAngle270)
                    {
                        position.Height = position.Height + (lineThickness / 2);
                    }
                    else
                    {
                        position.Width = position.Width + (lineThickness / 2);
                    }
                    Shapes.Line underline = this.CreateUnderline(color, opacity, lineThickness, position, rotate);
                    this.SetLayoutBounds(underline, position);
                    this.Children.Add(underline);
                }
                else if (textMarkupAnnotationType == TextMarkupAnnotationType.StrikeOut)
                {

                    if (rotate == Syncfusion.Pdf.PdfPageRotateAngle.RotateAngle90 || rotate == Syncfusion.Pdf.PdfPageRotateAngle.RotateAngle270)
                    {
                        position.Height = position.Height + (lineThickness / 2);
                    }
                    else
                    {
                        position.Width = position.Width + (lineThickness / 2);
                    }
                    Shapes.Line strikeout = this.CreateStrikeoutLine(color, opacity, lineThickness, position, rotate);
                    this.SetLayoutBounds(strikeout, position);
                    this.Children.Add(strikeout);
                }
                else if (textMarkupAnnotationType == TextMarkupAnnotationType.Squiggly)
                {
                    Path squiggly = this.CreateSquigglyPath(color, opacity, position, rotate);
                    this.SetLayoutBounds(squiggly, position);
                    this.Children.Add(squiggly);
                }
                // Zoom is removed before storing, so ChildPlacedPageBounds holds bounds at zoom 1,
                // still scaled by the page multiplier.
                rect = new Rect(rect.X / zoomFactor, rect.Y / zoomFactor, rect.Width / zoomFactor, rect.Height / zoomFactor);
                this.ChildPlacedPageBounds.Add(rect);
            }

        }

        private Rect GetTransformedBounds(Rect pageBounds, Rect annotBounds, TextMarkupAnnotationType textMarkupAnnotationType, Syncfusion.Pdf.PdfPageRotateAngle rotate,double lineThickness)
        {
            // The text rect is shifted into the annotation's local space by subtracting the padded
            // origin.
            Rect newPosition = new Rect(pageBounds.X- annotBounds.X, pageBounds.Y - annotBounds.Y, pageBounds.Width, pageBounds.Height);
            if(textMarkupAnnotationType == TextMarkupAnnotationType.Squiggly)
            {
                // A squiggly is always built as a horizontal path and turned later. For 90 and 270
                // degrees, width and height are swapped first so the path runs along the text.
                newPosition = this.GetZeroDegreeSquigglyPosition(newPosition, rotate);
            }
            return this.GetRotatedTextMarkUpPosition(newPosition, textMarkupAnnotationType, rotate ,lineThickness);
        }

        /// <summary>
        /// Creates a highlight annotation from a text.
        /// </summary>
        /// <param name="color">Defines the appearance color of the highlight annotation.</param>
        /// <param name="opacity">To set the transparent level of highlight annotation.</param>
        /// <returns>Returns the path object.</returns>
        private Path CreateHighlightPath(Color color, double opacity)
        {
            Path path = new Path();
            // The highlight alpha is scaled by 0.3 so the text below stays readable. For example,
            // opacity 1 gives an alpha factor of 0.3.
            Color highlightColor = color.MultiplyAlpha((float)opacity * 0.3f);
            path.Fill = highlightColor;
            path.BackgroundColor = highlightColor;

            return path;
        }

        /// <summary>
        /// Creates a underline annotation from text.
        /// </summary>
        /// <param name="color">Defines the appearance color of the underline annotation.</param>
        /// <param name="opacity">Defines the transparency level of the underline annotation.</param>
        /// <param name="thickness">To set the underline annotation's thickness.</param>
        /// <param name="bounds">To set the underline bounds.</param>
        /// <param name="rotate">To set the angle at which the underline needs to be handled</param>
        /// <returns>Returns the line object.</returns>
        private Shapes.Line CreateUnderline(Color color, double opacity, double thickness, Rect bounds, Syncfusion.Pdf.PdfPageRotateAngle rotate)
        {
            Shapes.Line line = new Shapes.Line();
            // An underline sits at the bottom edge of the text for 0 degrees. It is at the top for
            // 180, the left for 90 and the right for 270, following which edge faces downward on
            // the rotated page.
            if (rotate == Syncfusion.Pdf.PdfPageRotateAngle.RotateAngle0)
            {
                line.VerticalOptions = Microsoft.Maui.Controls.LayoutOptions.End;
                line.HeightRequest = thickness;
            }
            else if (rotate == Syncfusion.Pdf.PdfPageRotateAngle.RotateAngle180)
            {
                line.VerticalOptions = Microsoft.Maui.Controls.LayoutOptions.Start;
                line.HeightRequest = thickness;
            }
            else if (rotate == Syncfusion.Pdf.PdfPageRotateAngle.RotateAngle90)
            {
                line.HorizontalOptions = Microsoft.Maui.Controls.LayoutOptions.Start;
                line.WidthRequest = thickness;
            }
            else
            {
                line.HorizontalOptions = Microsoft.Maui.Controls.LayoutOptions.End;
                line.WidthRequest = thickness;
            }
            line.BackgroundColor = color.MultiplyAlpha((float)opacity);
            line.Fill = color.MultiplyAlpha((float)opacity);
            // A floor of 0.5 keeps a very thin line visible at small text sizes or low zoom.
            line.StrokeThickness = Math.Max(0.5, thickness);
            return line;
        }

        /// <summary>
        /// Creates a strikeout annotation from text.
        /// </summary>
        /// <param name="color">Defines the appearance color of the strikeout annotation.</param>
        /// <param name="opacity">Defines the transparency level of the strikeout annotation.</param>
        /// <param name="thickness">To set the strikeout annotation's thickness</param>
        /// <param name="bounds">To set the strikeout line bounds</param>
        /// <param name="rotate">To set the angle at which the strikeout line needs to be handled</param>
        ///  <returns>Returns the line object.</returns>
        private Shapes.Line CreateStrikeoutLine(Color color, double opacity, double thickness, Rect bounds, Syncfusion.Pdf.PdfPageRotateAngle rotate)
        {
            Shapes.Line line = new Shapes.Line();
            // A strike-out line is centered across the text. Only its axis depends on rotation.
            if (rotate == Syncfusion.Pdf.PdfPageRotateAngle.RotateAngle0 || rotate == Syncfusion.Pdf.PdfPageRotateAngle.RotateAngle180)
            {
                line.VerticalOptions = Microsoft.Maui.Controls.LayoutOptions.Center;
                line.HeightRequest = thickness;
            }
            else
            {
                line.HorizontalOptions = Microsoft.Maui.Controls.LayoutOptions.Center;
                line.WidthRequest = thickness;
            }
            line.BackgroundColor = color.MultiplyAlpha((float)opacity);
            line.Fill = color.MultiplyAlpha((float)opacity);
            line.StrokeThickness = Math.Max(0.5, thickness);
            return line;
        }

        /// <summary>
        /// Creates a squiggly annotation from text.
        /// </summary>
        /// <param name="color">Defines the appearance color of the squiggly annotation.</param>
        /// <param name="opacity">Defines the transparency level of the squiggly annotation.</param>
        /// <param name="bounds">Defines the bounds of the annotation.</param>
        /// <param name="rotate">To set the angle at which the squiggly line needs to be handled.</param>
        /// <returns>Returns the path object.</returns>
        internal Path CreateSquigglyPath(Color color, double opacity, Rect bounds, Syncfusion.Pdf.PdfPageRotateAngle rotate)
        {
            // Unlike the bounds code, zoom exactly 1 also takes the constant. Zoom below 1 still
            // falls back to 1.
            double zoomFactor = 1;
            if (AnnotationConstants.ZoomFactor >= 1)
            {
                zoomFactor = AnnotationConstants.ZoomFactor;
            }
            else
            {
                zoomFactor = 1;
            }

            // The path starts inset by 13% of the height. The same 13% sets the wave step, so a
            // taller line gets larger waves. This inset is matched by the position offsets in
            // GetRotatedTextMarkUpPosition.
            Path squiggly = this.GetSquigglyGeometry(new Point(bounds.Height * 0.13, bounds.Height * 0.13), new Point((bounds.Height * 0.13) + bounds.Width, bounds.Height * 0.13), bounds.Height);
            squiggly.Stroke = color.MultiplyAlpha((float)opacity);
            squiggly.StrokeThickness = 0.5;
           
            // The stroke grows with zoom so the squiggly stays visually as thick as the page
            // content around it.
            squiggly.StrokeThickness = squiggly.StrokeThickness! * zoomFactor;
            // For 90 and 270 degrees, the path rotates about its top-left corner. The position
            // offsets in GetRotatedTextMarkUpPosition place that corner where the rotated text
            // line begins.
            if (rotate == Syncfusion.Pdf.PdfPageRotateAngle.RotateAngle90 || rotate == Syncfusion.Pdf.PdfPageRotateAngle.RotateAngle270)
            {
                squiggly.AnchorX = 0;
                squiggly.AnchorY = 0;
                squiggly.Rotation = ConversionUtil.ConvertPdfRotateAngleToDouble(rotate);
            }
            return squiggly;
        }

        /// <summary>
        /// A method used to set the specified bounds on the view.
        /// </summary>
        /// <param name="view">Defines the child present in text markup view.</param>
        /// <param name="position">The bounds of the view.</param>
        private void SetLayoutBounds(View view, Rect position)
        {
            AbsoluteLayout.SetLayoutBounds(view, position);
        }


        /// <summary>
        /// For 90 and 270 degrees, the axes are swapped so that later code can treat the squiggly
        /// as a 0 degree line. All other angles pass through unchanged.
        /// </summary>
        private Rect GetZeroDegreeSquigglyPosition(Rect textLineBounds, Syncfusion.Pdf.PdfPageRotateAngle rotate)
        {
            Rect squigglyPosition = textLineBounds;
            if (rotate == Syncfusion.Pdf.PdfPageRotateAngle.RotateAngle90 || rotate == Syncfusion.Pdf.PdfPageRotateAngle.RotateAngle270)
            {
                squigglyPosition.X = textLineBounds.Y;
                squigglyPosition.Y = textLineBounds.X;
                squigglyPosition.Width = textLineBounds.Height;
                squigglyPosition.Height = textLineBounds.Width;
            }
            return squigglyPosition;
        }

        private Rect GetRotatedTextMarkUpPosition(Rect position, TextMarkupAnnotationType annotationType, Syncfusion.Pdf.PdfPageRotateAngle rotate,double lineThickness)
        {

            // Only the squiggly needs an offset here. The 13% terms undo the start inset of the
            // path and move the wave to the text baseline for each rotation.
            if (annotationType == TextMarkupAnnotationType.Squiggly)
            {
                if (rotate == Syncfusion.Pdf.PdfPageRotateAngle.RotateAngle0)
                {
                    position.X = position.X - position.Height * 0.13;
                    position.Y = position.Bottom - position.Height * 0.13;
                }
                else if (rotate == Syncfusion.Pdf.PdfPageRotateAngle.RotateAngle180)
                {
                    position.X = position.X - position.Height * 0.13;
                }
                else if (rotate == Syncfusion.Pdf.PdfPageRotateAngle.RotateAngle90)
                {
                    double temp = position.X;
                    position.X = position.Y + position.Height * 0.13;
                    // This uses the original X, saved before it was overwritten, because X and Y
                    // trade roles for this rotation.
                    position.Y = temp - position.Height * 0.13;
                }
                else if (rotate == Syncfusion.Pdf.PdfPageRotateAngle.RotateAngle270)
                {
                    double temp = position.X;
                    position.X = position.Y + position.Height - position.Height * 0.13;
                    position.Y = temp + position.Width + position.Height * 0.13;
                }
                return position;
            }
            else
                return position;

        }

        /// <summary>
        /// Preparing the squiggly geometry.
        /// </summary>
        /// <param name="topLeft">Starting point of the straight line that connects all the curve segments of the squiggly.</param>
        /// <param name="topRight">Ending point of the straight line that connects all the curve segments of the squiggly.</param>
        /// <param name="lineThickness">Thickness of the squiggly being drawn.</param>
        /// <returns>Returns the squiggly path.</returns>
        private Path GetSquigglyGeometry(Point topLeft, Point topRight, double lineThickness)
        {
            // The run length is the distance between the two points. From CreateSquigglyPath this
            // is always the bounds width.
            double x = topLeft.X - topRight.X;
            double y = topLeft.Y - topRight.Y;
            double width = Math.Sqrt((x * x) + (y * y));

            double xLocation = topLeft.X;
            double yLocation = topLeft.Y;

            var pathGeometry = new PathGeometry();

            var pathFigure = new PathFigure
            {
                StartPoint = topLeft,
                IsClosed = false
            };

            LineSegment? segment;

            bool isBottom = false;
            // The step equals the amplitude, 13% of the thickness argument, so each segment rises
            // or falls at 45 degrees.
            double height = (lineThickness) * 0.13;
            Path path = new Path();
            List<Point> points = new List<Point>();
            // A segment is added only while it fits fully in the run, so the wave can stop short
            // of the end by up to one step. With a zero or negative step the loop condition never
            // becomes false.
            for (double i = 0; i + height < width; i += height)
            {
                // The segment end points switch between the base line and one step above it, which
                // draws the zigzag.
                if (isBottom)
                {
                    segment = new LineSegment
                    {
                        Point = new Point(xLocation + i + height, yLocation)
                    };
                }
                else
                {
                    segment = new LineSegment
                    {
                        Point = new Point(xLocation + i + height, yLocation - height)
                    };
                }
                // points is filled but not read in this method.
                points.Add(new Point(segment.Point.X, segment.Point.Y));
                isBottom = !isBottom;
                pathFigure.Segments.Add(segment);
            }
            pathGeometry.Figures.Add(pathFigure);
            path.Data = pathGeometry;
            return path;
        }
    }
}
