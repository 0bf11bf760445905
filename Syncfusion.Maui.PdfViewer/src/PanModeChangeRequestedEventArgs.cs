using System;
using Syncfusion.Maui.Core.Internals;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Class for PanModeChangeRequestedEventArgs.
    /// </summary>
    internal class PanModeChangeRequestedEventArgs : EventArgs
    {
        private PointerDeviceType pointerType;
        /// <summary>
        /// True asks the viewer to turn panning on, false to turn it off.
        /// </summary>
        internal bool EnablePan { get; set; }

        /// <summary>
        /// Write-only: the pointer device that asked is stored in pointerType.
        /// </summary>
        internal PointerDeviceType PointerType { set => pointerType = value; }

        /// <summary>
        /// Initializes a new instance of PanModeChangeRequestedEventArgs class.
        /// </summary>
        public PanModeChangeRequestedEventArgs(bool enablePan, PointerDeviceType pointerType)
        {
            EnablePan = enablePan;
            PointerType = pointerType;
        }
    }
}
