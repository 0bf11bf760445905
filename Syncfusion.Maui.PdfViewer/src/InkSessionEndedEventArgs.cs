/*
 * Event data carrying a list of ink annotations and a page number, both supplied through the
 * constructor.
 */
using System;
using System.Collections.Generic;

namespace Syncfusion.Maui.PdfViewer
{
    internal class InkSessionEndedEventArgs : EventArgs
    {
        internal int PageNumberToSkip { get; set; }

        internal List<InkAnnotation> UnconfirmedInks { get; set; }

        public InkSessionEndedEventArgs(List<InkAnnotation> unconfirmedInks, int pageNumberToSkip)
        {
            // Stores the caller's list reference, not a copy, so later changes to that list show
            // through this property.
            UnconfirmedInks = unconfirmedInks;
            PageNumberToSkip = pageNumberToSkip;
        }
    }
}
