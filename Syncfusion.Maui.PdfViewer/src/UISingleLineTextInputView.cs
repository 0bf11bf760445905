/*
 * Declares an Entry subclass that holds an optional text form field and has an internal Dispose
 * method with an empty body.
 */
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.PdfViewer
{
    internal class UISingleLineTextInputView : Entry
    {
        #region Fields

        private TextFormField? textField;

        #endregion

        #region PrivateImplementation

        internal new void Dispose()
        {
        }

        #endregion
    }
}
