using System.Collections.Generic;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Specifies the operation for form field edit change.
    /// </summary>
    /// <remarks>
    /// A single FormFieldEditCommand can track changes for multiple form fields 
    /// through a list of FormFieldChangeRecord. For example, during a bulk edit scenario, 
    /// all field changes are grouped under the same command instance.
    /// </remarks>
    internal class FormFieldEditCommand : IChangeCommand
    {
        /// <summary>
        /// Defines the list of form field changes.
        /// </summary>
        private List<FormFieldChangeRecord> formFieldChanges;

        /// <summary>
        /// Gets a value indicating whether this the form field edit command was recorded during a bulk edit with multiple form fields are modified simultaneously.
        /// </summary>
        /// <value>true if this instance is bulk edit; otherwise, false.</value>
        internal bool IsBulkEdit { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormFieldEditCommand"/> class.
        /// </summary>
        /// <param name="formFieldChanges">The list of form field changes.</param>
        internal FormFieldEditCommand(List<FormFieldChangeRecord> formFieldChanges)
        {
            // Only the list form marks a bulk edit, even when the list holds a single record.
            this.formFieldChanges = formFieldChanges;
            this.IsBulkEdit = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormFieldEditCommand"/> class.
        /// </summary>
        /// <param name="formFieldChange">The form field change.</param>
        internal FormFieldEditCommand(FormFieldChangeRecord formFieldChange)
        {
            this.formFieldChanges = new List<FormFieldChangeRecord> { formFieldChange };
        }

        /// <summary>
        /// Invokes when changes are redone.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.RequiresUnreferencedCode("The Redo method is not trim compatible")]
        public void Redo()
        {
            this.SetPropertyValues(false);
        }

        /// <summary>
        /// Invokes when changes are undone.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.RequiresUnreferencedCode("The Undo method is not trim compatible")]

        public void Undo()
        {
            this.SetPropertyValues(true);
        }

        /// <summary>
        /// Set the property values
        /// </summary>
        /// <param name="undo">Whether the old values are restored.</param>
        internal void SetPropertyValues(bool undo)
        {
            // Records are applied in list order for both undo and redo. A null value matches no
            // branch and is skipped.
            foreach (var formFieldChange in this.formFieldChanges)
            {
                // Determine whether the undo or redo is invoked
                object? value = undo ? formFieldChange.OldValue : formFieldChange.NewValue;

                // IsHidden is checked first so a boolean hidden change on a checkbox is not taken
                // as a check-state change.
                if (value is bool boolVal && formFieldChange.PropertyName == "IsHidden")
                    formFieldChange.FormField.IsHidden = boolVal;
                else if (formFieldChange.FormField is TextFormField textFormField && value is string strVal)
                    textFormField.Text = strVal;
                else if (formFieldChange.FormField is CheckboxFormField checkboxFormField)
                {
                    // A checkbox accepts either a bool for checked state or an int for the checked
                    // index. Other value types are ignored.
                    if (value is bool isChecked && formFieldChange.PropertyName != "IsHidden")
                        checkboxFormField.IsChecked = isChecked;
                    else if (value is int index)
                        checkboxFormField.CheckedIndex = index;
                }
                else if (formFieldChange.FormField is RadioButtonFormField radioButtonFormField && value is string selectedRadioItem)
                    radioButtonFormField.SelectedItem = selectedRadioItem;
                else if (formFieldChange.FormField is ComboBoxFormField comboBoxFormField && value is string selectedComboboxItem)
                    comboBoxFormField.SelectedItem = selectedComboboxItem;
                else if (formFieldChange.FormField is ListBoxFormField listBoxFormField && value is System.Collections.ObjectModel.ObservableCollection<string> selectedListItems)
                    listBoxFormField.SelectedItems = selectedListItems;
            }
        }
    }
}
