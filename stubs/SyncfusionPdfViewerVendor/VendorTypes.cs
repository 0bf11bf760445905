// Stand-in for the vendor libraries the viewer's core names (Syncfusion PDF library and
// Syncfusion.Maui.Core, neither served here): only the types and values the folder's files use,
// compiled into ZaldaNo.PdfViewer.
namespace Syncfusion.Pdf
{
    /// <summary>
    /// Rotation of a PDF page, in quarter turns.
    /// </summary>
    internal enum PdfPageRotateAngle
    {
        RotateAngle0,
        RotateAngle90,
        RotateAngle180,
        RotateAngle270,
    }
}

// Named by a using in LineAnnotation.cs; nothing of them is used.
namespace Syncfusion.Pdf.Interactive
{
}

namespace Syncfusion.Pdf.Primitives
{
}

namespace Syncfusion.Maui.Core.Internals
{
    /// <summary>
    /// The kind of pointer device that raised an input; the core stores it and reads no value of it.
    /// </summary>
    internal enum PointerDeviceType
    {
    }
}
