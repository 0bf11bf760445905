using System.Collections.Generic;
using System.Linq;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents an ink annotation of the PDF document.
    /// </summary>
    public class InkAnnotation : Annotation
    {
        #region Fieds

        /// <summary>
        /// -1 means no width has been assigned yet. SetThickness relies on this to set the initial
        /// bounds exactly once.
        /// </summary>
        private float borderWidth = -1;
        float initialBorderWidth = -1;
        private List<List<float>> pointsCollection;
        private List<List<float>> initialPoints;
        bool isInitialAspectRatioAssigned = false;

        #endregion

        #region Public Properties
        /// <summary>
        /// Gets or sets a value indicating whether the InkAnnotation is signature or not
        /// </summary>
        public bool IsSignature { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the rough appearance has to be generated for the existing signature
        /// </summary>
        internal bool IsFormFieldSignature { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the signature is on readonly signature field or not
        /// </summary>
        internal bool IsOnReadOnlySignatureField { get; set; }

        /// <summary>
        /// Gets or sets the bound value of the ink annotation
        /// </summary>
        public RectF Bounds
        {
            get
            {
                return BoundingBox;
            }
            set
            {

                // Unlike the other setters, there is no equality check, so assigning the same
                // bounds still notifies.
                var isCancelled = OnPropertyChanging("Bounds");
                if (!isCancelled)
                {
                    var originalValue = BoundingBox;
                    BoundingBox = value;
                    OnPropertyChanged("Bounds", originalValue, BoundingBox);
                }
            }
        }

        /// <summary>
        /// Gets or sets the thickness of the annotation border
        /// </summary>
        public float BorderWidth
        {
            get
            {
                return borderWidth;
            }
            set
            {
                if (borderWidth != value)
                {
                    var isCancelled = OnPropertyChanging("BorderWidth");
                    if (!isCancelled)
                    {
                        var oldBorderWidth = borderWidth;
                        SetThickness(value);
                        OnPropertyChanged("BorderWidth", oldBorderWidth, borderWidth);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the aspect ratio of the ink annotation
        /// </summary>
        internal float AspectRatio { get; set; }
        public List<List<float>> PointsCollection
        {
            get
            {
                return pointsCollection;
            }
            set
            {
                if (pointsCollection != value)
                {
                    var isCancelled = OnPropertyChanging("PointsCollection");
                    if (!isCancelled)
                    {
                        var originalValue = pointsCollection;
                        pointsCollection = value;
                        // New points replace the transform baseline: the bounds and the initial
                        // snapshot are both reset from them.
                        CanTransformPoints = false;
                        BoundingBox = CalculateBoundsFromPoints();
                        InitialBounds = BoundingBox;
                        // A shallow copy: the inner stroke lists are shared with pointsCollection.
                        initialPoints = new List<List<float>>(pointsCollection);
                        // This throws if the earlier collection was null. A change from an empty
                        // collection raises no notification.
                        if (originalValue.Count != 0)
                        {
                            OnPropertyChanged("PointsCollection", originalValue, pointsCollection);
                        }
                    }
                }
            }
        }
        #endregion  

        #region Internal Properties
        internal RectF InitialBounds { get; set; }
        internal bool CanTransformPoints { get; set; } = true;
        internal InkState State { get; set; }
        #endregion

        #region Constructors      
        internal InkAnnotation(int borderWidth, List<List<float>> pointsCollection, int pageNumber, float pageHeight)
        {
            // The collection must exist before SetPointsCollection appends the converted strokes
            // to it.
            this.pointsCollection = new List<List<float>>();
            PageNumber = pageNumber;
            SetPointsCollection(pointsCollection, pageHeight);
            // The first SetThickness call sees the width as -1 and moves the still-empty bounds by
            // (thickness + 1). The bounds are then recalculated from the points.
            SetThickness(borderWidth);
            RectF bounds = CalculateBoundsFromPoints();          
            SetBounds(bounds);
            InitialBounds = bounds;
            initialPoints = new List<List<float>>(this.pointsCollection);
        }

        internal InkAnnotation(List<List<float>> pointsCollection, float borderWidth, InkState state = InkState.Dry)
        {
            State = state;
            this.pointsCollection = pointsCollection;
            SetThickness(borderWidth);
            RectF bounds = CalculateBoundsFromPoints();
            SetBounds(bounds);
            InitialBounds = bounds;
            initialPoints = new List<List<float>>(this.pointsCollection);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InkAnnotation" /> class.
        /// </summary>
        /// <param name="pointsCollection">Collection of ink points.</param>
        /// <param name="pageNumber">page number you want to set.</param>
        public InkAnnotation(List<List<float>> pointsCollection, int pageNumber)
        {
            PageNumber = pageNumber;
            this.pointsCollection = pointsCollection;
            RectF bounds = CalculateBoundsFromPoints();
            SetBounds(bounds);
            InitialBounds = bounds;
            initialPoints = new List<List<float>>(pointsCollection);
        }

        internal InkAnnotation(List<List<float>> pointsCollection)
        {
            this.pointsCollection = pointsCollection;
            RectF bounds = CalculateBoundsFromPoints();
            SetBounds(bounds);
            InitialBounds = bounds;
            initialPoints = new List<List<float>>(pointsCollection);
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// Adjusts the bounds to accommodate the new thickness.
        /// </summary>
        /// <param name="oldThickness">The previous border thickness.</param>
        /// <param name="newThickness">The new border thickness.</param>
        internal void UpdateBoundsWithThickness(float oldThickness, float newThickness)
        {
            // The box grows by the change in thickness on every side, e.g. 2 -> 5 widens it by 6.
            float deltaThickness = newThickness - oldThickness;
            BoundingBox = new RectF(
                BoundingBox.X - deltaThickness,
                BoundingBox.Y - deltaThickness,
                BoundingBox.Width + 2 * deltaThickness,
                BoundingBox.Height + 2 * deltaThickness
            );
        }

        /// <summary>
        /// Calculates the bounding box based on the points collection.
        /// </summary>
        /// <returns>A RectF representing the bounding box.</returns>
        private RectF CalculateBoundsFromPoints()
        {
            // Check if pointsCollection has at least one element and contains non-empty lists
            var nonEmptyLists = pointsCollection.Where(list => list != null && list.Count >= 1);

            // With no non-empty stroke, the current bounds are kept. A null inner list would still
            // fail in SelectMany below.
            if (pointsCollection.Count > 0 && nonEmptyLists.Any())
            {
                // Calculate the bounding box based on the points collection
                float minX = pointsCollection.SelectMany(list => list.Where((x, index) => index % 2 == 0)).Min();
                float minY = pointsCollection.SelectMany(list => list.Where((y, index) => index % 2 != 0)).Min();
                float maxX = pointsCollection.SelectMany(list => list.Where((x, index) => index % 2 == 0)).Max();
                float maxY = pointsCollection.SelectMany(list => list.Where((y, index) => index % 2 != 0)).Max();

                // Return the updated bounding box, adjusting for the border thickness
                return new RectF(
                    minX - BorderWidth,
                    minY - BorderWidth,
                    maxX - minX + 2 * BorderWidth,
                    maxY - minY + 2 * BorderWidth
                );
            }
            return BoundingBox;
        }

        /// <summary>
        /// Transforms the ink points when the bounds change.
        /// </summary>
        /// <param name="newBounds">The new bounds after transformation.</param>
        internal void TransformInkPointsOnBoundsChange(RectF newBounds)
        {
            // Points are mapped from the initial box to the new box, both taken without the
            // border. Each axis is scaled by new/initial size, e.g. a 100-wide initial box
            // stretched to 200 doubles x offsets.
            var zoomFactor = AnnotationConstants.ZoomFactor;
            RectF adjustedNewBounds = new RectF(
                newBounds.X + BorderWidth,
                newBounds.Y + BorderWidth,
                newBounds.Width - 2 * BorderWidth,
                newBounds.Height - 2 * BorderWidth
            );

            // Calculate the initial bounds with zoom factor if greater than 1.
            RectF adjustedBounds;
            // Above zoom 1, the initial size is multiplied by the zoom factor before the ratio is
            // taken.
            if (zoomFactor > 1)
            {
                adjustedBounds = new RectF(
                    InitialBounds.X + initialBorderWidth,
                    InitialBounds.Y + initialBorderWidth,
                    (float)((InitialBounds.Width * zoomFactor) - 2 * initialBorderWidth),
                    (float)((InitialBounds.Height * zoomFactor) - 2 * initialBorderWidth)
                );
            }
            else
            {
                adjustedBounds = new RectF(
                    InitialBounds.X + initialBorderWidth,
                    InitialBounds.Y + initialBorderWidth,
                    InitialBounds.Width - 2 * initialBorderWidth,
                    InitialBounds.Height - 2 * initialBorderWidth
                );
            }
            // A zero-width or zero-height initial box makes this ratio infinite or NaN.
            float scaleX = adjustedNewBounds.Width / adjustedBounds.Width;
            float scaleY = adjustedNewBounds.Height / adjustedBounds.Height;
            List<List<float>> pointsCollection = new List<List<float>>();
            if (initialPoints != null)
            {
                for (int listCount = 0; listCount < initialPoints.Count; listCount++)
                {
                    List<float> points = initialPoints[listCount];
                    List<float> list = new List<float>();
                    // Odd-length strokes fail here, because points[index + 1] is read.
                    for (int index = 0; index < points.Count; index += 2)
                    {
                        float x = ((points[index] - adjustedBounds.X) * scaleX) + adjustedNewBounds.X;
                        float y = ((points[index + 1] - adjustedBounds.Y) * scaleY) + adjustedNewBounds.Y;
                        list.Add(x);
                        list.Add(y);
                    }
                    pointsCollection.Add(list);
                }
            }
            this.pointsCollection = pointsCollection;
        }

        /// <summary>
        /// Sets the aspect ratio of the ink annotation.
        /// </summary>
        /// <param name="aspectRatio">The aspect ratio to assign.</param>
        internal void SetAspectRatio(float aspectRatio)
        {
            // Only the first call takes effect; later aspect ratios are ignored.
            if (!isInitialAspectRatioAssigned)
            {
                AspectRatio = aspectRatio;
                isInitialAspectRatioAssigned = true;
            }
        }

        /// <summary>
        /// Sets the border thickness of the ink annotation.
        /// </summary>
        /// <param name="thickness">New border thickness.</param>
        internal void SetThickness(float thickness)
        {
            // Thickness is clamped to at least 1.
            thickness = (thickness < 1) ? 1 : thickness;
            float oldThickness = BorderWidth;
            borderWidth = thickness;
            // The bounds follow every change of width; the first assignment, from -1, also sets
            // the initial bounds.
            UpdateBoundsWithThickness(oldThickness, thickness);
            if (oldThickness == -1)
                InitialBounds = BoundingBox;
            // The first thickness becomes the reference width used by transforms.
            if (initialBorderWidth == -1)
                initialBorderWidth = thickness;
        }

        /// <summary>
        /// Sets the points collection of the ink annotation.
        /// </summary>
        /// <param name="pointsCollection">Collection of points.</param>
        /// <param name="pageHeight">Height of the page.</param>
        private void SetPointsCollection(List<List<float>> pointsCollection, float pageHeight)
        {
            foreach (List<float> list in pointsCollection)
            {
                List<float> newList = new List<float>();
                // Y is flipped against the page height to move from PDF bottom-up coordinates; a
                // trailing unpaired value is dropped.
                for (int index = 0; index < list.Count - 1; index += 2)
                {
                    float x = list[index];
                    float y = pageHeight - list[index + 1];
                    newList.Add(x);
                    newList.Add(y);
                }
                this.pointsCollection.Add(newList);
            }
        }

        internal void SetRotatedPointsCollection(List<List<float>> rotatedPointsCollection)
        {
            // The list is assigned to both fields, then initialPoints is replaced by a shallow
            // copy after the bounds are recalculated.
            pointsCollection = initialPoints = rotatedPointsCollection;
            var bounds = CalculateBoundsFromPoints();
            SetBounds(bounds);
            InitialBounds = bounds;
            initialPoints = new List<List<float>>(pointsCollection);
        }
        #endregion
    }
}
