/*
 * Undoes or redoes one recorded appearance change on a form field widget as an undoable command.
 * Undo and Redo both call SetPropertyValues, which picks the record's old or new value and assigns
 * it to the widget property named in the record. Only background, border and foreground colors and
 * border width are handled; any other name, or a value of the wrong type, leaves the widget
 * unchanged.
 */
using System;
using Microsoft.Maui.Graphics;
using System.Diagnostics.CodeAnalysis;
using Float = System.Single;
using Double = System.Double;
using Int = System.Int32;
using System;

namespace Syncfusion.Maui.PdfViewer
{
    internal class FormWidgetEditCommand : IChangeCommand
    {
        /// <summary>
        /// The change this command replays; when null, Undo and Redo do nothing.
        /// </summary>
        internal FormWidgetChangeRecord FormWidgetChanges;

        internal FormWidgetEditCommand(FormWidgetChangeRecord formWidgetChange)
        {
            FormWidgetChanges = formWidgetChange;
        }

        /// <summary>
        /// Update the property changes when redo the action.
        /// </summary>
        [RequiresUnreferencedCode("The Redo method is not trim compatible")]
        public void Redo()
        {
            SetPropertyValues(false);
        }

        /// <summary>
        /// Update the property changes when undo the action.
        /// </summary>
        [RequiresUnreferencedCode("The Undo method is not trim compatible")]
        public void Undo()
        {
            SetPropertyValues(true);
        }

        internal void SetPropertyValues(bool undo)
        {
            if (FormWidgetChanges != null)
            {
                // Undo restores the value from before the change, redo the value after it; a
                // border color changed from black to red gives black on undo and red on redo.
                var value = undo ? FormWidgetChanges.OldValue : FormWidgetChanges.NewValue;
                var widget = FormWidgetChanges.FieldWidget;
                // Names are compared as exact, case-sensitive strings, and the value must be a
                // Color, so "backgroundColor" or a null value is ignored.
                if (FormWidgetChanges.PropertyName == "BackgroundColor"
                    && value is Microsoft.Maui.Graphics.Color color)
                {
                    widget.BackgroundColor = color;
                }
                else if (FormWidgetChanges.PropertyName == "BorderColor"
                    && value is Microsoft.Maui.Graphics.Color borderColor)
                {
                    widget.BorderColor = borderColor;
                }
                else if (FormWidgetChanges.PropertyName == "ForegroundColor"
                    && value is Microsoft.Maui.Graphics.Color foregroundColor)
                {
                    widget.ForegroundColor = foregroundColor;
                }

                // Only a boxed float passes this test; a boxed double or int fails it, so nothing
                // is assigned.
                if (FormWidgetChanges.PropertyName == "BorderWidth" && value is float)
                {
                    widget.BorderWidth = (float)value;
                }
            }
        }
    }
}
