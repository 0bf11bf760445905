using System.Diagnostics.CodeAnalysis;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// DS for storing the Form Field Data Bind objects before and after edit.
    /// </summary>
    internal class FormFieldChangeRecord
    {
        /// <summary>
        /// Gets the form field.
        /// </summary>
        /// <value>The form field.</value>
        internal FormField FormField { get; }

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
        /// Initializes a new instance of the <see cref="FormFieldChangeRecord"/> class.
        /// </summary>
        /// <param name="formField">The form field.</param>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        internal FormFieldChangeRecord(FormField formField, object? oldValue, object? newValue)
        {
            // PropertyName stays null, so the value is applied by field type rather than as
            // IsHidden.
            this.FormField = formField;
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormFieldChangeRecord"/> class with the specified field name.
        /// </summary>
        /// <param name="formField">The form field.</param>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        /// <param name="propertyName">The property Name.</param>

        internal FormFieldChangeRecord(FormField formField, object? oldValue, object? newValue, string propertyName)
        {
            this.FormField = formField;
            this.OldValue = oldValue;
            this.NewValue = newValue;
            this.PropertyName = propertyName;
        }

        /// <summary>
        /// This form records no values or property name. SetPropertyValues then finds a null value
        /// and changes nothing for it.
        /// </summary>
        internal FormFieldChangeRecord(FormField formField)
        {
            this.FormField = formField;
        }
    }
}
