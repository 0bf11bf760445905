using System;
using System.ComponentModel;
using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Base of the annotations of a PDF document: page, bounds and change notification.
    /// </summary>
    public abstract class Annotation : INotifyPropertyChanged
    {
        /// <summary>
        /// Gets the page number of the annotation.
        /// </summary>
        public int PageNumber { get; internal set; }

        /// <summary>
        /// The bounds of the annotation on its page.
        /// </summary>
        internal RectF BoundingBox { get; set; }

        /// <summary>
        /// Occurs when a property has changed; the arguments are <see cref="AnnotationPropertyChangedEventArgs"/>.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Occurs before a property changes; a handler that sets Cancel keeps the old value.
        /// </summary>
        internal event EventHandler<AnnotationPropertyChangingEventArgs>? PropertyChanging;

        /// <summary>
        /// Sets the bounds without notification.
        /// </summary>
        internal void SetBounds(RectF bounds)
        {
            BoundingBox = bounds;
        }

        /// <summary>
        /// Raises PropertyChanging and returns true when a handler cancelled the change.
        /// </summary>
        internal bool OnPropertyChanging(string propertyName)
        {
            var args = new AnnotationPropertyChangingEventArgs(propertyName);
            PropertyChanging?.Invoke(this, args);
            return args.Cancel;
        }

        /// <summary>
        /// Raises PropertyChanged with the old and new values.
        /// </summary>
        internal void OnPropertyChanged(string propertyName, object? oldValue, object? newValue)
        {
            PropertyChanged?.Invoke(this, new AnnotationPropertyChangedEventArgs(propertyName, oldValue, newValue));
        }
    }

    /// <summary>
    /// Arguments of <see cref="Annotation.PropertyChanging"/>.
    /// </summary>
    internal class AnnotationPropertyChangingEventArgs : CancelEventArgs
    {
        internal string PropertyName { get; }

        internal AnnotationPropertyChangingEventArgs(string propertyName)
        {
            PropertyName = propertyName;
        }
    }

    /// <summary>
    /// Arguments of <see cref="Annotation.PropertyChanged"/>, with the values before and after.
    /// </summary>
    public class AnnotationPropertyChangedEventArgs : PropertyChangedEventArgs
    {
        /// <summary>
        /// Gets the value before the change.
        /// </summary>
        public object? OldValue { get; }

        /// <summary>
        /// Gets the value after the change.
        /// </summary>
        public object? NewValue { get; }

        internal AnnotationPropertyChangedEventArgs(string propertyName, object? oldValue, object? newValue) : base(propertyName)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }
    }
}
