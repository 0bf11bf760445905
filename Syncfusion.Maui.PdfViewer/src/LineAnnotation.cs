/*
 * A line annotation defined by a four-value point array x1, y1, x2, y2, with bounds derived from
 * those end points. Constructors store the array, record the top-left and bottom-right corners of
 * the points' box and snapshot the bounds as InitialBounds and ChangingBounds. UpdateBounds
 * recomputes the box from the points, widens it for an open arrowhead at the second point and pads
 * it by the border width. The Points setter and the SetThickness override both rely on it.
 */
using System;
using System.Linq;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Interactive;
using Syncfusion.Pdf.Primitives;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents the line description of a line annotation annotation.
    /// </summary>
    public class LineAnnotation : ShapeAnnotation
    {
        #region Fields

        private float[] initialPoints;
        private float[] points;
        private LineEndingStyle lineEndingStyle;

        #endregion
        #region Internal Fields

        /// <summary>
        /// These hold the minimum and maximum corners of the points, not necessarily the end
        /// points. For example, points {10, 50, 40, 20} give StartingPoint (10, 20) and EndingPoint
        /// (40, 50).
        /// </summary>
        internal Microsoft.Maui.Graphics.PointF StartingPoint = new PointF();
        internal Microsoft.Maui.Graphics.PointF EndingPoint = new PointF();        
        #endregion

        #region Internal Properties

        internal RectF? InitialBounds { get; set; }
        internal float[] InitialPoints { set
            {
                initialPoints = value;
            }
        }
        internal float[] ChangingPoints { get; set; }
        internal RectF? ChangingBounds { get; set; }
        #endregion
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="LineAnnotation" /> class.
        /// </summary>
        /// <param name="points">line points coordinate value.</param>
        /// <param name="pageNumber">page number you want to set.</param>
        /// <param name="rect">bound value of the line annotation.</param>
        /// <param name="lineEndingStyle">Line ending style of the line.</param>
        internal LineAnnotation(float[] points, int pageNumber, RectF rect, LineEndingStyle lineEndingStyle = LineEndingStyle.None)
        {
            // points needs at least four values, since indices 0 to 3 are read. The same array
            // instance becomes points, initialPoints and ChangingPoints, so changing its elements
            // affects all three.
            this.lineEndingStyle = lineEndingStyle; 
            this.points = points;
            InitialPoints = points;
            ChangingPoints = points;
            float minX = Math.Min(points[0], points[2]);
            float minY = Math.Min(points[1], points[3]);
            float maxX = Math.Max(points[0], points[2]);
            float maxY = Math.Max(points[1], points[3]);
            StartingPoint.X = minX;
            StartingPoint.Y = minY;
            EndingPoint.X = maxX;
            EndingPoint.Y = maxY;
            PageNumber = pageNumber;
            // Bounds here come from the caller's rect, not from the points. The snapshots below
            // copy them.
            SetBounds(rect);
            InitialBounds = BoundingBox;
            ChangingBounds = BoundingBox;
        }

        internal LineAnnotation(float[] points, float borderWidth, LineEndingStyle lineEndingStyle)
        {
            this.lineEndingStyle = lineEndingStyle;
            this.points = points;
            // points is assigned before this call because the override may run UpdateBounds, which
            // reads points.
            SetThickness(borderWidth);
            InitialPoints = points;
            ChangingPoints = points;
            float minX = Math.Min(points[0], points[2]);
            float minY = Math.Min(points[1], points[3]);
            float maxX = Math.Max(points[0], points[2]);
            float maxY = Math.Max(points[1], points[3]);
            StartingPoint.X = minX;
            StartingPoint.Y = minY;
            EndingPoint.X = maxX;
            EndingPoint.Y = maxY;
            UpdateBounds();
            InitialBounds = BoundingBox;
            ChangingBounds = BoundingBox;
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// Gets or sets the start and end point of the line annotation.
        /// </summary>
        public float[] Points
        {
            get
            {
                return points;
            }
            set
            {
                if (points != value)
                {
                    // Only a different array reference gets here. Change listeners are raised
                    // before UpdateBounds, so they still see the old BoundingBox.
                    var isCancelled = OnPropertyChanging("Points");
                    if (!isCancelled)
                    {
                        float[] originalPoints = points;
                        points = value;
                        OnPropertyChanged("Points", originalPoints, points);
                        UpdateBounds();
                    }
                }
            }
        }

        /// <summary>
        /// Gets the line ending style of the line.
        /// </summary>
        public LineEndingStyle LineEndingStyle
        {
            get { return lineEndingStyle; }
        }
        #endregion

        #region Internal Methods
        internal override void SetThickness(float thickness)
        {
            // When the previous width was 0, the bounds are rebuilt for the new width.
            // ChangingBounds follows them only while it still equals InitialBounds.
            var oldThickness = BorderWidth;
            base.SetThickness(thickness);
            if (oldThickness == 0)
            {
                UpdateBounds();
                if (InitialBounds == ChangingBounds)
                {
                    ChangingBounds = this.BoundingBox;
                }
            }
        }

        internal void UpdateBounds()
        {
            float minX = Math.Min(points[0], points[2]);
            float minY = Math.Min(points[1], points[3]);
            float maxX = Math.Max(points[0], points[2]);
            float maxY = Math.Max(points[1], points[3]);
            // Bounds start as the box of the two end points. Only the open style adds an
            // arrowhead, and only at the second point.
            if (LineEndingStyle == LineEndingStyle.Open)
            {
                // Calculation of open arrowhead points
                float lineAngle = (float)Math.Atan2(points[3] - points[1], points[2] - points[0]);
                float arrowAngle = (float)Math.PI / 6; // 30 degrees in radians
                // The wings reach back 10×BorderWidth from the end point, at ±30° from the line.
                // For (0,0)–(100,0) with width 1 they land at about (91.3, −5) and (91.3, 5), so
                // the box grows to y −5..5.
                float arrowLength = (float)(BorderWidth * 10);

                float openEndingX1 = (float)(points[2] - arrowLength * Math.Cos(lineAngle + arrowAngle));
                float openEndingY1 = (float)(points[3] - arrowLength * Math.Sin(lineAngle + arrowAngle));
                float openEndingX2 = (float)(points[2] - arrowLength * Math.Cos(lineAngle - arrowAngle));
                float openEndingY2 = (float)(points[3] - arrowLength * Math.Sin(lineAngle - arrowAngle));

                float arrowMinX = Math.Min(openEndingX1, openEndingX2);
                float arrowMinY = Math.Min(openEndingY1, openEndingY2);
                float arrowMaxX = Math.Max(openEndingX1, openEndingX2);
                float arrowMaxY = Math.Max(openEndingY1, openEndingY2);

                minX = Math.Min(minX, arrowMinX);
                minY = Math.Min(minY, arrowMinY);
                maxX = Math.Max(maxX, arrowMaxX);
                maxY = Math.Max(maxY, arrowMaxY);
            }
            // Padding every side by BorderWidth turns that example into the rectangle (−1, −6,
            // 102, 12).
            minX -= BorderWidth;
            minY -= BorderWidth;
            maxX += BorderWidth;
            maxY += BorderWidth;
            SetBounds(new RectF(minX, minY, maxX - minX, maxY - minY));
        }
        #endregion
    }
}
