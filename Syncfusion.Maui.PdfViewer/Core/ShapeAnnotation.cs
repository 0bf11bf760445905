namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Base of the shape annotations (line, circle): a border width.
    /// </summary>
    public abstract class ShapeAnnotation : Annotation
    {
        private float borderWidth;

        /// <summary>
        /// Gets or sets the thickness of the annotation border.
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
        /// Sets the border thickness; shapes whose bounds depend on it override this.
        /// </summary>
        internal virtual void SetThickness(float thickness)
        {
            borderWidth = thickness;
        }
    }
}
