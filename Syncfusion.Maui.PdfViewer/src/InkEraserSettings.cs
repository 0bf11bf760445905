using System.ComponentModel;

namespace Syncfusion.Maui.PdfViewer
{
    public class InkEraserSettings : INotifyPropertyChanged
    {
        #region Fields

        private float thickness;
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the eraser thickness of the eraser.
        /// </summary>
        public float Thickness
        {
            get
            {
                return thickness;
            }
            set
            {
                if (thickness != value)
                {
                    // The event fires only when the value actually changes.
                    thickness = value;
                    OnPropertyChanged("Thickness");
                }
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Occurs when a property is changed.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Occur when a property is changed.
        /// </summary>
        /// <param name="name">The event data.</param>
        internal void OnPropertyChanged(string name)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
        #endregion
    }
}
