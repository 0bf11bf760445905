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
                    var oldValue = OnPropertyChanging("BorderWidth");
                    if (!oldValue)
                    {
                        var paddingChange = borderWidth;
                        SetThickness(value);
                        OnPropertyChanged("BorderWidth", paddingChange, borderWidth);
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
