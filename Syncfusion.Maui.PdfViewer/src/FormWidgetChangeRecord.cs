namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// DS for storing the Form Field Data Bind objects before and after edit.
    /// </summary>
    internal class FormWidgetChangeRecord
    {
        /// <summary>
        /// Gets the form field.
        /// </summary>
        /// <value>The form field.</value>
        internal Widget FieldWidget { get; }

        /// <summary>
        /// Gets or sets the old value.
        /// </summary>
        /// <value>The old value.</value>
        internal object? OldValue { get; set; }

        /// <summary>
        /// Gets or sets the new value.
        /// </summary>
        /// <value>The new value.</value>
        internal object? NewValue { get; set; }

        /// <summary>
        /// The name of the field's property (i.e, IsHidden) that is changed.
        /// </summary>
        internal string? PropertyName { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormWidgetChangeRecord"/> class.
        /// </summary>
        /// <param name="fieldWidget">The field widget.</param>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        /// <param name="propertyName">The property name.</param>
        internal FormWidgetChangeRecord(Widget fieldWidget, object? oldValue, object? newValue, string propertyName)
        {
            // The property name is required here, unlike in FormFieldChangeRecord, so a widget
            // record always names the property it changes.
            FieldWidget = fieldWidget;
            OldValue = oldValue;
            NewValue = newValue;
            PropertyName = propertyName;
        }
    }
}
