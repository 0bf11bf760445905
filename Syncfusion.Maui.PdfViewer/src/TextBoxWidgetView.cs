using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Syncfusion.Maui.Core;
#if __ANDROID__
using Android.Gestures;
using AndroidX.AppCompat.Widget;
using Microsoft.Maui.Handlers;
using static Microsoft.Maui.ApplicationModel.Platform;
using View = Microsoft.Maui.Controls.View;
#elif __IOS__ || MACCATALYST
using Syncfusion.Maui.Core.Internals;
using UIKit;
using static Microsoft.Maui.ApplicationModel.Platform;
#endif
using Syncfusion.Pdf.Graphics;
using System.ComponentModel;
#if ANDROID
#if ANDROIDSKIA
using SkiaSharp;
#else
#if ANDROID
using Android.Graphics;
#else
using System.Drawing;
#endif
using Android.Content;
#endif
#elif __IOS__ || MACCATALYST
using CoreGraphics;
#if IOS
using Graphics = CoreGraphics;
#else
using Graphics = System.Drawing;
#endif
#elif WINDOWS
using Microsoft.Maui.Platform;
#endif

namespace Syncfusion.Maui.PdfViewer
{
    internal class TextBoxWidgetView : FormWidgetView
    {
        #region Fields

        private InputView? textInputView;

        private SfTextInputLayout? layout;

        /// <summary>
        /// One-shot guard: ensures the underlying EditText gets only one Touch listener
        /// attached after the Entry's platform handler has been connected.
        /// </summary>
        private bool tapForwarderWired;

        #endregion

        #region Constructor

        internal TextBoxWidgetView(Widget widget) : base(widget)
        {
            Widget!.PropertyChanged += Widget_PropertyChanged;
        }

        #endregion

        #region OverridedMethods

        /// <summary>
        /// Handles the SizeAllocated event of the widget.
        /// </summary>
        /// <param name="width">The allocated width.</param>
        /// <param name="height">The allocated height.</param>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            Padding = Widget!.BorderWidth * Widget!.Field!.PageSizeMultiplier;
            if (textInputView == null)
                Initialize();
            WireTapForwarder();
        }

        /// <summary>
        /// On Android, the inner EditText of the Entry handler is the actual touch target inside the
        /// text-field widget, so the tap is completed on the EditText itself. A passive touch listener
        /// forwards a short tap back to AnnotationContainerExt.OnTextFormFieldTapped, so a form-field
        /// tap still reaches the container.
        /// </summary>
        private void WireTapForwarder()
        {
            if (tapForwarderWired || textInputView is null)
                return;

#if __ANDROID__
            if (textInputView.Handler is EntryHandler entryHandler
                && entryHandler.PlatformView is { } nativeEditText)
            {
                AttachNativeTapForwarder(nativeEditText);
                tapForwarderWired = true;
            }
#endif
        }

        private void ForwardTapToContainer(float localX, float localY)
        {
            var parentPoint = new Microsoft.Maui.Graphics.Point(
                Bounds.X + localX,
                Bounds.Y + localY);
            if (Parent is AnnotationContainerExt container)
            {
                var tapArgs = new Core.Internals.TapEventArgs(parentPoint, 1);
                container.OnTextFormFieldTapped(tapArgs);
            }
        }

        /// <summary>
        /// Updates the text form field values.
        /// </summary>
        internal override void OnFieldPropertyChanged(string propertyName)
        {
            base.OnFieldPropertyChanged(propertyName);
            if (textInputView != null && Widget!.Field is TextFormField textField)
            {
                if (propertyName == "Text")
                    DispatcherUtils.Dispatch(this, () => textInputView.Text = textField.Text);
                else if (propertyName == "ReadOnly")
                    DispatcherUtils.Dispatch(this, () => textInputView.IsReadOnly = textField.ReadOnly);
                else if (propertyName == "IsHidden")
                    DispatcherUtils.Dispatch(this, () => textInputView.IsVisible = !textField.IsHidden);
            }
        }

        /// <summary>
        /// Removes the focus.
        /// </summary>
        internal void RemoveFocus()
        {
            (textInputView as TextInputView)?.HideKeyboard();
            textInputView?.Unfocus();
        }

        #endregion

        #region PrivateImplementation

        /// <summary>
        /// Updates the widget when the widget property changes.
        /// </summary>
        /// <param name="sender">Specifies the sender object.</param>
        /// <param name="e">Specifies the property change argument.</param>
        private void Widget_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            BackgroundColor = Widget!.BackgroundColor;
        }

        /// <summary>
        /// Initializes the text box.
        /// </summary>
        private void Initialize()
        {
            textInputView = new TextInputView(Widget!);
            if (textInputView != null)
            {
                textInputView.IsReadOnly = Widget!.Field!.ReadOnly;
                textInputView.Unfocused += TextInputView_Unfocused;
                textInputView.Focused += TextInputView_Focused;
                textInputView.SizeChanged += TextInputView_SizeChanged;
                textInputView.ParentChanged += TextInputView_ParentChanged;
                Children.Add(textInputView);
            }
        }

        private void TextInputView_SizeChanged(object? sender, EventArgs e)
        {
            if (textInputView != null && textInputView.HeightRequest != Height)
            {
                textInputView.HeightRequest = Height;
            }

            if (textInputView is { Parent: SfTextInputLayout layout } && (int)(textInputView.WidthRequest + textInputView.Margin.Left + textInputView.Margin.Right) != (int)layout.Bounds.Width)
            {
                textInputView.WidthRequest = Width;
            }
        }

        private async void TextInputView_ParentChanged(object? sender, EventArgs e)
        {
            if (sender is TextInputView textInputView && textInputView.Parent == this)
            {
                //Wait for text input mode.
                await Task.Delay(500);
                if (Widget!.Field is TextFormField textField && textField.IsMultiLine && textField.IsScrollable)
                {
                    Children.Remove(textInputView);
                    Microsoft.Maui.Controls.ScrollView scrollView = new Microsoft.Maui.Controls.ScrollView();
                    scrollView.VerticalScrollBarVisibility = Microsoft.Maui.ScrollBarVisibility.Never;
                    scrollView.Content = textInputView;
                    Children.Add(scrollView);
                }
            }
        }

        /// <summary>
        /// Gets the MAUI TextAlignment.
        /// </summary>
        /// <param name="alignment">Specifies the PDF TextAlignment.</param>
        /// <returns>Returns the TextAlignment.</returns>
        internal static Microsoft.Maui.TextAlignment GetTextAlignment(PdfTextAlignment alignment)
        {
            switch (alignment)
            {
                case PdfTextAlignment.Left:
                    return Microsoft.Maui.TextAlignment.Start;
                case PdfTextAlignment.Right:
                    return Microsoft.Maui.TextAlignment.End;
                case PdfTextAlignment.Center:
                    return Microsoft.Maui.TextAlignment.Center;
                default:
                    return Microsoft.Maui.TextAlignment.Start;
            }
        }

        private void TextInputView_Focused(object? sender, FocusEventArgs e)
        {
            Widget!.Field!.OnFocusChanged(true);
        }

        private void TextInputView_Unfocused(object? sender, FocusEventArgs e)
        {
            if (textInputView != null && Widget!.Field is TextFormField textField)
            {
                textField.Text = textInputView.Text;
            }

            Widget!.Field!.OnFocusChanged(false);
        }

        internal new void Dispose()
        {
            if (textInputView != null)
            {
                textInputView.Unfocused -= TextInputView_Unfocused;
                textInputView.Focused -= TextInputView_Focused;
                textInputView.SizeChanged -= TextInputView_SizeChanged;
                textInputView.ParentChanged -= TextInputView_ParentChanged;
            }

            if (Widget != null)
            {
                Widget.PropertyChanged -= Widget_PropertyChanged;
            }

            if (layout != null)
            {
                layout = null;
            }

            base.Dispose();
            for (var i = 0; i < Children.Count; i++)
            {
                if (Children[i] is TextInputView)
                {
                    var child = (TextInputView)Children[i];
                    Children.Remove(child);
                    child.Dispose();
                }
            }
            for (var i = 0; i < Children.Count; i++)
            {
                if (Children[i] is UISingleLineTextInputView)
                {
                    var child = (UISingleLineTextInputView)Children[i];
                    Children.Remove(child);
                    child.Dispose();
                }
            }

            textInputView = null;
            Children.Clear();
            Clear();

            Handler?.DisconnectHandler();
        }
#if __ANDROID__
        /// <summary>
        /// Wires a native touch handler to the Entry's EditText that forwards a detected
        /// single-finger tap to the parent <see cref="TextBoxWidgetView"/> so the viewer's
        /// annotation container can raise its Tapped event.
        /// </summary>
        /// <param name="nativeEditText">Platform input view.</param>
        void AttachNativeTapForwarder(Android.Widget.EditText nativeEditText)
        {
            Android.Widget.EditText native = nativeEditText;
            bool isDown = false;
            long downTime = 0L;
            float downX = 0f, downY = 0f;
            Java.Lang.IRunnable? pendingSingleTapRunnable = null;
            long pendingUpTime = 0L;
            float pendingUpX = 0f, pendingUpY = 0f;

            native.Touch += (s, args) =>
            {
                Android.Views.MotionEvent? e = args.Event;
                if (e is null) { args.Handled = false; return; }

                switch (e.Action)
                {
                    case Android.Views.MotionEventActions.Down:
                        isDown = true;
                        downTime = e.DownTime;
                        downX = e.GetX();
                        downY = e.GetY();
                        break;

                    case Android.Views.MotionEventActions.Up:
                        if (!isDown) { args.Handled = false; return; }
                        isDown = false;

                        float upX = e.GetX();
                        float upY = e.GetY();
                        long upTime = e.EventTime;

                        // Short-tap gate: reject held-finger drags.
                        long dt = upTime - downTime;
                        float dx = upX - downX;
                        float dy = upY - downY;
                        double dist = global::Java.Lang.Math.Sqrt(dx * dx + dy * dy);
                        if (dt > 250L || dist > 16.0)
                        {
                            args.Handled = false;
                            return;
                        }

                        // Double-tap gate: a second short tap cancels any pending single-tap forward.
                        if (pendingSingleTapRunnable != null)
                        {
                            long tapInterval = upTime - pendingUpTime;
                            float pdx = upX - pendingUpX;
                            float pdy = upY - pendingUpY;
                            double pdist = global::Java.Lang.Math.Sqrt(pdx * pdx + pdy * pdy);
                            if (tapInterval < 300L && pdist <= 24.0)
                            {
                                native.RemoveCallbacks(pendingSingleTapRunnable);
                                pendingSingleTapRunnable = null;
                                args.Handled = false;   // let OS see this second tap
                                return;
                            }
                        }

                        // Schedule the deferred single-tap forward.
                        pendingUpX = upX;
                        pendingUpY = upY;
                        pendingUpTime = upTime;
                        pendingSingleTapRunnable = new Java.Lang.Runnable(() =>
                        {
                            ForwardTapToContainer(pendingUpX, pendingUpY);
                            pendingSingleTapRunnable = null;
                        });
                        native.PostDelayed(pendingSingleTapRunnable, 300L);
                        break;
                }
                // Report that we did not consume the touch: the EditText continues
                // its own default handling (cursor placement, selection, etc.).
                args.Handled = false;
            };
        }
#endif
        #endregion
    }
}
