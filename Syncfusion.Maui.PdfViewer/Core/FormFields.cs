using System.Collections.ObjectModel;
using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Base of the form fields of a PDF document.
    /// </summary>
    public abstract class FormField
    {
        /// <summary>
        /// Gets or sets a value indicating whether the field is hidden.
        /// </summary>
        public bool IsHidden { get; set; }
    }

    /// <summary>
    /// A text box form field.
    /// </summary>
    public class TextFormField : FormField
    {
        /// <summary>
        /// Gets or sets the text of the field.
        /// </summary>
        public string Text { get; set; } = string.Empty;
    }

    /// <summary>
    /// A check box form field; a field of several boxes has a checked index.
    /// </summary>
    public class CheckboxFormField : FormField
    {
        /// <summary>
        /// Gets or sets a value indicating whether the box is checked.
        /// </summary>
        public bool IsChecked { get; set; }

        /// <summary>
        /// Gets or sets the index of the checked box among the field's boxes.
        /// </summary>
        internal int CheckedIndex { get; set; }
    }

    /// <summary>
    /// A radio button form field.
    /// </summary>
    public class RadioButtonFormField : FormField
    {
        /// <summary>
        /// Gets or sets the selected item.
        /// </summary>
        public string? SelectedItem { get; set; }
    }

    /// <summary>
    /// A combo box form field.
    /// </summary>
    public class ComboBoxFormField : FormField
    {
        /// <summary>
        /// Gets or sets the selected item.
        /// </summary>
        public string? SelectedItem { get; set; }
    }

    /// <summary>
    /// A list box form field.
    /// </summary>
    public class ListBoxFormField : FormField
    {
        /// <summary>
        /// Gets or sets the selected items.
        /// </summary>
        public ObservableCollection<string> SelectedItems { get; set; } = new ObservableCollection<string>();
    }

    /// <summary>
    /// The appearance of a form field on a page.
    /// </summary>
    public class Widget
    {
        /// <summary>
        /// Gets or sets the background colour.
        /// </summary>
        public Color? BackgroundColor { get; set; }

        /// <summary>
        /// Gets or sets the border colour.
        /// </summary>
        public Color? BorderColor { get; set; }

        /// <summary>
        /// Gets or sets the foreground (text) colour.
        /// </summary>
        public Color? ForegroundColor { get; set; }

        /// <summary>
        /// Gets or sets the border width.
        /// </summary>
        public float BorderWidth { get; set; }
    }
}
