/*
 * Checks how InkAnnotation and LineAnnotation derive their bounds. Ink bounds are the box around
 * all stroke points, grown on every side by the border width and recomputed whenever that width
 * changes. Line bounds add the border and any open-arrow barbs. One test feeds PDF page
 * coordinates, whose Y grows upward, and expects them flipped against the page height.
 */
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.PdfViewer;
using Xunit;

namespace ZaldaNo.Tests.PdfViewer
{
    public class AnnotationGeometryTests
    {
        /// <summary>
        /// Two strokes given as flat x,y pairs: (10,10),(40,30) and (70,15),(50,5).
        /// </summary>
        static List<List<float>> Strokes() => new List<List<float>> { new List<float> { 10, 10, 40, 30 }, new List<float> { 70, 15, 50, 5 } };

        static void AssertRect(RectF expected, RectF actual)
        {
            // The bounds are float results, so they are compared to three decimal places.
            Assert.Equal(expected.X, actual.X, 3);
            Assert.Equal(expected.Y, actual.Y, 3);
            Assert.Equal(expected.Width, actual.Width, 3);
            Assert.Equal(expected.Height, actual.Height, 3);
        }

        [Fact]
        public void InkBounds_ArePointsBoxPaddedByTheThicknessSetAfterwards()
        {
            var ink = new InkAnnotation(Strokes(), 1);

            ink.BorderWidth = 2;

            // points span x 10..70, y 5..30
            AssertRect(new RectF(8, 3, 64, 29), ink.Bounds);
            ink.BorderWidth = 5;
            // The box is rebuilt from the points, not from the previous box: width 5 gives x
            // 10-5=5, y 5-5=0, width 60+10=70, height 25+10=35.
            AssertRect(new RectF(5, 0, 70, 35), ink.Bounds);
        }

        [Theory]
        [InlineData(3f, 3f)]
        [InlineData(0.5f, 1f)]
        public void InkBounds_FromPointsAndThickness_ClampThicknessToOne(float thickness, float padding)
        {
            var ink = new InkAnnotation(Strokes(), thickness);

            Assert.Equal(padding, ink.BorderWidth);
            // With thickness 0.5 the border becomes 1, so the box is (9, 4, 62, 27).
            AssertRect(new RectF(10 - padding, 5 - padding, 60 + 2 * padding, 25 + 2 * padding), ink.Bounds);
        }

        [Fact]
        public void InkFromPdfPoints_FlipsYAgainstPageHeightAndDropsUnpairedValue()
        {
            // Each y becomes 800 - y (790 to 10, 770 to 30) and the trailing 99 has no partner.
            // The box x 10..40, y 10..30 padded by 2 gives (8, 8, 34, 24).
            var ink = new InkAnnotation(2, new List<List<float>> { new List<float> { 10, 790, 40, 770, 99 } }, 4, 800);

            Assert.Equal(new List<float> { 10, 10, 40, 30 }, ink.PointsCollection[0]);
            AssertRect(new RectF(8, 8, 34, 24), ink.Bounds);
            Assert.Equal(4, ink.PageNumber);
        }

        [Theory]
        [InlineData(LineEndingStyle.None, 99f, 2f)]
        // open arrow: barbs 10 x width long at 30 degrees reach y = 100 -/+ 5
        [InlineData(LineEndingStyle.Open, 94f, 12f)]
        public void LineBounds_IncludeBorderAndOpenArrowBarbs(LineEndingStyle ending, float y, float height)
        {
            // The points run from (120,100) to (20,100), yet StartingPoint is expected at
            // (20,100). With border 1, None gives x 19..121 and y 99..101; the open barbs plus
            // that 1 give y 94..106.
            var line = new LineAnnotation(new float[] { 120, 100, 20, 100 }, 1, ending);

            AssertRect(new RectF(19, y, 102, height), line.BoundingBox);
            Assert.Equal(new PointF(20, 100), line.StartingPoint);
            Assert.Equal(new PointF(120, 100), line.EndingPoint);
        }
    }
}
