/*
 * A templated alert control whose look comes from its XAML template, exposing two colors and a
 * message text as bindable properties the template can bind to. Each property setter compares the
 * new value with the current one, returns early when they are equal, and otherwise stores it
 * through SetValue and raises a change notification.
 */
using System;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Controls {
  public partial class Alert : Xamarin.Forms.TemplatedView {
    public Alert() {
      // Builds the control from its XAML markup.
      InitializeComponent();
    }
    
    /// <summary>
    /// One-way binding: values flow from a binding source into the control only.
    /// </summary>
    public static readonly BindableProperty AlertColorProperty = Xamarin.Forms.BindableProperty.Create("AlertColor", typeof(global::Xamarin.Forms.Color), typeof(global::ZaldaNo.Mobile.Controls.Alert), null, BindingMode.OneWay);
    
    public global::Xamarin.Forms.Color AlertColor {
        get { return (global::Xamarin.Forms.Color)GetValue(AlertColorProperty); }
        set {
            if (AlertColor == value)
                return;
            SetValue(AlertColorProperty, value);
            OnPropertyChanged("AlertColor");
        }
    }

    public static readonly BindableProperty MessageColorProperty = Xamarin.Forms.BindableProperty.Create("MessageColor", typeof(global::Xamarin.Forms.Color), typeof(global::ZaldaNo.Mobile.Controls.Alert), null, BindingMode.OneWay);
    
    public global::Xamarin.Forms.Color MessageColor {
        get { return (global::Xamarin.Forms.Color)GetValue(MessageColorProperty); }
        set {
            if (MessageColor == value)
                return;
            SetValue(MessageColorProperty, value);
            OnPropertyChanged("MessageColor");
        }
    }

    /// <summary>
    /// The message defaults to an empty string rather than null.
    /// </summary>
    public static readonly BindableProperty MessageProperty = Xamarin.Forms.BindableProperty.Create("Message", typeof(string), typeof(global::ZaldaNo.Mobile.Controls.Alert), string.Empty, BindingMode.OneWay);
    
    public string Message {
        get { return (string)GetValue(MessageProperty); }
        set {
            // The ordinal comparison is case-sensitive, so changing "OK" to "ok" still counts as a
            // change and is stored.
            if (string.Equals(Message, value,global::System.StringComparison.Ordinal))
                return;
            SetValue(MessageProperty, value);
            OnPropertyChanged("Message");
        }
    }
  }
}
