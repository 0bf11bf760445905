// Annotations of the PDF viewer's core made from points and bounds, their thickness changed,
// their bounds printed; then the ink eraser settings changed with their notification.
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.PdfViewer;

static string Show(RectF r) => $"x={r.X:0.##} y={r.Y:0.##} w={r.Width:0.##} h={r.Height:0.##}";

// The points are a flat list of x,y pairs, so these six floats are three points. The second
// argument is page 1.
var ink = new InkAnnotation(new List<List<float>> { new() { 10, 10, 40, 30, 70, 15 } }, 1);
ink.PropertyChanged += (s, e) =>
{
    // The cast assumes the annotation raises AnnotationPropertyChangedEventArgs, which carries the
    // old and new values; any other args type would throw InvalidCastException.
    var change = (AnnotationPropertyChangedEventArgs)e;
    Console.WriteLine($"  ink {change.PropertyName}: {change.OldValue} -> {change.NewValue}");
};
// Count / 2 turns the six coordinates into 3 points.
Console.WriteLine($"ink   page {ink.PageNumber}, points {ink.PointsCollection[0].Count / 2}");
ink.BorderWidth = 2;
Console.WriteLine($"ink   width {ink.BorderWidth}: {Show(ink.Bounds)}");

var line = new LineAnnotation(new float[] { 20, 100, 120, 100 }, 1, LineEndingStyle.None);
Console.WriteLine($"line  width {line.BorderWidth}: {Show(line.BoundingBox)}");
line.BorderWidth = 3;
Console.WriteLine($"line  width {line.BorderWidth}: {Show(line.BoundingBox)}");

var arrow = new LineAnnotation(new float[] { 20, 100, 120, 100 }, 1, LineEndingStyle.Open);
// Same line as above but with an Open ending, so the two printed boxes show what the ending adds.
Console.WriteLine($"arrow width {arrow.BorderWidth}: {Show(arrow.BoundingBox)}");

var circle = new CircleAnnotation(new RectF(200, 50, 80, 80), 2);
circle.BorderWidth = 4;
Console.WriteLine($"circle page {circle.PageNumber}, width {circle.BorderWidth}: {Show(circle.BoundingBox)}");

// Page 3, with two text-line rectangles. The given bounds (50,300 to 170,330) cover both lines.
var highlight = new HighlightAnnotation(3, new List<RectF> { new(50, 300, 120, 14), new(50, 316, 90, 14) }, new RectF(50, 300, 120, 30));
Console.WriteLine($"highlight page {highlight.PageNumber}, {highlight.TextBoundsCollection.Count} text lines: {Show(highlight.BoundingBox)}");

var eraser = new InkEraserSettings();
// The handler prints the eraser's current Thickness, not a value taken from the event.
eraser.PropertyChanged += (s, e) => Console.WriteLine($"eraser {e.PropertyName} changed to {eraser.Thickness}");
eraser.Thickness = 12;
// Setting the same value again shows whether an unchanged value still raises a notification.
eraser.Thickness = 12;
eraser.Thickness = 20;
