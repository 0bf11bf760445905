/*
 * Records a single property change on an annotation as an old and a new value, and on undo or redo
 * writes the matching value back through SetPropertyValue. Bounds, FillColor, BorderWidth, Text,
 * FontSize and BorderColor are applied through casts to the concrete annotation types that carry
 * them. Any other non-empty property name is set by reflection on the annotation's runtime type. A
 * null stored value makes undo or redo do nothing, and so does a null annotation.
 */
using System.Reflection;
using Microsoft.Maui.Graphics;
using Syncfusion.Pdf;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Specifies the operation for annotation edit change.
    /// </summary>
    internal class AnnotationEditCommand : IChangeCommand
    {
        /// <summary>
        /// Defines the property name.
        /// </summary>
        private string? propertyName;

        /// <summary>
        /// Defines the annotation.
        /// </summary>
        private Annotation? annotation;

        /// <summary>
        /// Defines the old value.
        /// </summary>
        private object? oldValue;

        /// <summary>
        /// Defines the new value.
        /// </summary>
        private object? newValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="AnnotationEditCommand"/> class.
        /// </summary>
        /// <param name="annotation">The annotation.</param>
        /// <param name="propertyName">The property name of the class.</param>
        /// <param name="oldValue">The Old value.</param>
        /// <param name="newValue">The New value.</param>
        public AnnotationEditCommand(Annotation? annotation, string propertyName, object oldValue, object newValue)
        {
            // The property name must be one of the names handled in SetPropertyValue or a public
            // property of the annotation's runtime type; for an unknown name, GetProperty returns
            // null and the change is skipped.
            this.annotation = annotation;
            this.propertyName = propertyName;
            this.oldValue = oldValue;
            this.newValue = newValue;
        }
        
        /// <summary>
        /// Invokes when changes are redone.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.RequiresUnreferencedCode("The Undo method is not trim compatible")]
        public void Redo()
        {
            // A change whose new value was null can't be redone, because the null is never written
            // back.
            if (this.newValue != null)
                this.SetPropertyValue(this.newValue);
        }

        /// <summary>
        /// Invokes when changes are undone.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.RequiresUnreferencedCode("The Undo method is not trim compatible")]
        public void Undo()
        {
            // In the same way, a change from a null old value can't be undone.
            if (this.oldValue != null)
                this.SetPropertyValue(this.oldValue);
        }

        /// <summary>
        /// Set the property value
        /// </summary>
        /// <param name="value">The value.</param>
        [System.Diagnostics.CodeAnalysis.RequiresUnreferencedCode("The SetPropertyValue method is not trim compatible")]
        internal void SetPropertyValue(object value)
        {
            if (this.annotation != null)
            {
                if (this.propertyName == "Bounds")
                {
                    // Unboxing needs a boxed RectF; any other type throws InvalidCastException.
                    // Annotation types not tested below keep their bounds.
                    RectF bounds = (RectF)value;
                    if (this.annotation is InkAnnotation inkAnnotation)
                        inkAnnotation.Bounds = bounds;
                    else if (this.annotation is ShapeAnnotation shapeAnnotation)
                        shapeAnnotation.Bounds = bounds;
                    else if (this.annotation is StampAnnotation stampAnnotation)
                        stampAnnotation.Bounds = bounds;
                    else if (this.annotation is StickyNoteAnnotation stickyNoteAnnotation)
                        stickyNoteAnnotation.Bounds = bounds;
                    else if (this.annotation is FreeTextAnnotation freeTextAnnotation)
                        freeTextAnnotation.Bounds = bounds;
                }
                else if (this.propertyName == "FillColor")
                {
                    // Only shape and free text annotations take a fill color; for any other
                    // annotation type this change is ignored.
                    if (this.annotation is ShapeAnnotation shapeAnnotation)
                        shapeAnnotation.FillColor = (Color)value;
                    else if (this.annotation is FreeTextAnnotation freeTextAnnotation)
                        freeTextAnnotation.FillColor = (Color)value;
                }
                else if (this.propertyName == "BorderWidth")
                {
                    // The cast unboxes, so the value must be a boxed float: a boxed double such as
                    // 2.0 would throw here rather than be converted.
                    if (this.annotation is ShapeAnnotation shapeAnnotation)
                        shapeAnnotation.BorderWidth = (float)value;
                    else if (this.annotation is InkAnnotation inkAnnotation)
                        inkAnnotation.BorderWidth = (float)value;
                    else if (this.annotation is FreeTextAnnotation freeTextAnnotation)
                        freeTextAnnotation.BorderWidth = (float)value;
                }
                else if (this.propertyName == "Text")
                {
                    // Both free text and sticky note annotations accept text, so each type is
                    // tested in its own if statement.
                    if (this.annotation is FreeTextAnnotation freeTextAnnotation)
                        freeTextAnnotation.Text = (string)value;

                    if (this.annotation is StickyNoteAnnotation stickyNoteAnnotation)
                        stickyNoteAnnotation.Text = (string)value;
                }
                else if (this.propertyName == "FontSize")
                {
                    // Unlike BorderWidth, the font size is stored as a double and narrowed, for
                    // example 12.0 becomes 12f. A value of any other type, such as a boxed float,
                    // is silently ignored.
                    if (this.annotation is FreeTextAnnotation freeTextAnnotation)
                        if (value is double fontSize)
                            freeTextAnnotation.FontSize = (float)fontSize;
                }
                else if (this.propertyName == "BorderColor")
                {
                    // Border color is applied only to free text annotations; other types ignore
                    // it.
                    if (this.annotation is FreeTextAnnotation freeTextAnnotation)
                        freeTextAnnotation.BorderColor = (Microsoft.Maui.Graphics.Color)value;
                }
                else if (!string.IsNullOrEmpty(this.propertyName))
                    this.annotation?.GetType()?.GetProperty(this.propertyName!)?.SetValue(this.annotation, value);
            }
        }
    }
}
