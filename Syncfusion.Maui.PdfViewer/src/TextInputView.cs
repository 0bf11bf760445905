#if __ANDROID__
using Android.OS;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using Microsoft.Maui.Animations;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Platform;
#elif __IOS__ || MACCATALYST
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using Microsoft.Maui.Graphics.Text;
#endif
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Handlers;
using Syncfusion.Maui.Core;
using Syncfusion.Maui.Core.Internals;
using Syncfusion.Pdf.Graphics;
#if ANDROID
#if ANDROIDSKIA
using SkiaSharp;
#else
#if ANDROID
using Android.Graphics;
#else
using System.Drawing;
#endif
using Android.Gestures;
#endif
#elif __IOS__ || MACCATALYST
using ObjCRuntime;
using UIKit;
#if IOS
using Graphics = CoreGraphics;
#else
using Graphics = System.Drawing;
#endif
#elif WINDOWS
using Microsoft.Maui.Platform;
#endif
using View = Microsoft.Maui.Controls.View;

namespace Syncfusion.Maui.PdfViewer
{
    internal class TextInputView : Entry
    {
        #region Fields

        private Widget? textFieldWidget;
        private TextFormField? textField;
#if __ANDROID__
        private LayoutListener? _layoutListener;
#endif
        #endregion

        #region Constructor

        internal TextInputView(Widget e)
        {
            if (e.Field is TextFormField field)
            {
                textField = field;
                BindingContext = e;
                SetBinding(TextColorProperty, BindingHelper.CreateBinding(nameof(e.ForegroundColor), (Widget widget) => widget.ForegroundColor));
                HorizontalTextAlignment = TextBoxWidgetView.GetTextAlignment(field.TextAlignment);
                textFieldWidget = e;
                FontSize = field.FontSize * textFieldWidget.Field.PageSizeMultiplier;
                TextChanged += TextInputView_TextChanged;
                IsPassword = field.IsPassword;
                if (field.MaxLength > 0)
                    MaxLength = field.MaxLength;
                Margin = 0;
                IsSpellCheckEnabled = false;
                IsTextPredictionEnabled = false;
                VerticalTextAlignment = field.IsMultiLine ? Microsoft.Maui.TextAlignment.Start : Microsoft.Maui.TextAlignment.Center;
                TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.Tapped += OnTap;
                this.GestureRecognizers.Add(tapGestureRecognizer);
                Unfocused += TextField_Unfocused;
            }
        }

        /// <summary>
        /// Handles the TextInputView_TextChanged event of the textInputView controller.
        /// </summary>
        /// <param name="sender">Specifies the sender object.</param>
        /// <param name="e">Specifies the TextChanged event args.</param>
        private void TextInputView_TextChanged(object? sender, TextChangedEventArgs e)
        {
            if (textField != null)
            {
                textField.IntermediateText = e.NewTextValue;
            }
        }
        private void TextField_Unfocused(object? sender, FocusEventArgs e)
        {
            HideKeyboard();
        }

        #endregion

        #region PrivateImplementation

        private void OnTap(object? sender, TappedEventArgs e)
        {
            ShowKeyboard();
        }

        internal void ShowKeyboard()
        {
            if (Handler != null)
            {
#if __ANDROID__
                if (Handler.PlatformView is TextView textField)
                {
                    ShowKeyboard(textField);
                }
#endif
            }
        }

        internal void HideKeyboard()
        {
            if (Handler != null)
            {
#if __ANDROID__

                if (Handler.PlatformView is TextView textField)
                {
                    HideKeyboard(textField);
                }
#endif
            }
        }

#if __ANDROID__
        private void ShowKeyboard(TextView textView)
        {
            if (textView.Context == null)
            {
                return;
            }

            using InputMethodManager? inputMethodManager = textView.Context.GetSystemService(Android.Content.Context.InputMethodService) as InputMethodManager;

            inputMethodManager?.ShowSoftInput(textView, ShowFlags.Forced);
        }
        private void HideKeyboard(Android.Views.View? view)
        {
            if (view == null || view.Context == null) { return; }
            using var inputMethodManager = view.Context.GetSystemService(Android.Content.Context.InputMethodService) as InputMethodManager;
            if (inputMethodManager != null)
            {
                var windowToken = Platform.CurrentActivity?.CurrentFocus?.WindowToken;
                inputMethodManager.HideSoftInputFromWindow(windowToken, HideSoftInputFlags.None);
                Platform.CurrentActivity?.Window?.DecorView.ClearFocus();
            }
        }
        protected override void OnHandlerChanging(HandlerChangingEventArgs args)
        {
            if (_layoutListener != null && args.OldHandler is EntryHandler oldHandler)
            {
                var oldContext = oldHandler.PlatformView?.Context as Android.App.Activity;
                oldContext?.Window?.DecorView?.ViewTreeObserver?.RemoveOnGlobalLayoutListener(_layoutListener);
                _layoutListener = null;
            }
            base.OnHandlerChanging(args);
        }
        protected override void OnHandlerChanged()
        {
            base.OnHandlerChanged();
            if (Handler != null)
            {
            if (Handler is EntryHandler handler)
            {
                handler.PlatformView.SetBackgroundResource(0);
                if (textField != null)
                {
                    if (textField.IsMultiLine)
                    {
                        handler.PlatformView.SetSingleLine(false);
                        handler.PlatformView.SetPadding(0, (int)(this.FontSize * 0.2), 0, (int)(this.FontSize * 0.2));
                            handler.PlatformView.SetOnEditorActionListener(new CusotmOnEditorActionListiner());
                        }
                        else if (textFieldWidget != null)
                            handler.PlatformView.SetPadding(0, (int)(((textFieldWidget.Bounds.Height * textFieldWidget.Field.PageSizeMultiplier) - FontSize) / 2), 0, 0);
                    }
                var editText = handler.PlatformView;
                if (editText != null && textFieldWidget != null)
                {
                    var platformContext = handler.PlatformView.Context as Android.App.Activity;
                    if (platformContext != null)
                    {
                        _layoutListener = new LayoutListener(editText, textFieldWidget);
                        platformContext?.Window?.DecorView?.ViewTreeObserver?.AddOnGlobalLayoutListener(_layoutListener);
                    }
                    if (OperatingSystem.IsAndroidVersionAtLeast(29))
                        editText.TextCursorDrawable = null;
                    editText?.SetTextSize(Android.Util.ComplexUnitType.Sp, (float)FontSize);
                }
                }
                if (textField != null)
                    Text = textField.Text;
            }
        }
#endif

        private void ClearListeners()
        {
#if __ANDROID__
            if (_layoutListener != null && Handler is EntryHandler handler)
            {
                var platformContext = handler.PlatformView.Context as Android.App.Activity;
                if (platformContext != null)
                {
                    platformContext?.Window?.DecorView?.ViewTreeObserver?.RemoveOnGlobalLayoutListener(_layoutListener);
                }
                _layoutListener = null;
            }
#endif
        }

        internal new void Dispose()
        {
            textFieldWidget = null;
            textField = null;
            this.TextChanged -= TextInputView_TextChanged;
            this.Unfocused -= TextField_Unfocused;
            ClearListeners();
        }
        #endregion
    }
}
