namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Drawing state of an ink stroke; a finished stroke is dry.
    /// </summary>
    internal enum InkState
    {
        Dry,
    }

    /// <summary>
    /// How the end of a line annotation is drawn.
    /// </summary>
    public enum LineEndingStyle
    {
        /// <summary>A plain end.</summary>
        None,

        /// <summary>An open arrowhead.</summary>
        Open,
    }

    /// <summary>
    /// Values shared by the annotation views and models.
    /// </summary>
    internal static class AnnotationConstants
    {
        /// <summary>
        /// The viewer's current zoom factor; 1 is actual size.
        /// </summary>
        internal static double ZoomFactor { get; set; } = 1;
    }
}
