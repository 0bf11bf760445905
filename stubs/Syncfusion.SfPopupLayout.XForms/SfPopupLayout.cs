// Stand-in for Syncfusion's SfPopupLayout (Syncfusion.SfPopupLayout.XForms, not served here): while
// IsOpen the layout shows its PopupView, whose header and content come from its templates and
// whose footer (ShowFooter) holds an OK button that dismisses it.
using Syncfusion.Licensing;
using Xamarin.Forms;

namespace Syncfusion.XForms.PopupLayout
{
    public class SfPopupLayout : ContentView
    {
        public static readonly BindableProperty PopupViewProperty = BindableProperty.Create(
            nameof(PopupView), typeof(PopupView), typeof(SfPopupLayout), null,
            propertyChanged: (b, o, n) => ((SfPopupLayout)b).UpdateContent());

        public static readonly BindableProperty IsOpenProperty = BindableProperty.Create(
            nameof(IsOpen), typeof(bool), typeof(SfPopupLayout), false, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SfPopupLayout)b).UpdateContent());

        public SfPopupLayout()
        {
            SyncfusionLicenseProvider.ShowUnlicensedNotice(nameof(SfPopupLayout));
        }

        public PopupView PopupView
        {
            get => (PopupView)GetValue(PopupViewProperty);
            set => SetValue(PopupViewProperty, value);
        }

        public bool IsOpen
        {
            get => (bool)GetValue(IsOpenProperty);
            set => SetValue(IsOpenProperty, value);
        }

        public void Show() => IsOpen = true;

        public void Dismiss() => IsOpen = false;

        void UpdateContent()
        {
            if (IsOpen && PopupView != null)
            {
                PopupView.Build(this);
                Content = PopupView;
            }
            else
            {
                // Closing leaves this layout empty, and opening replaces its content with the
                // popup. Syncfusion's SfPopupLayout keeps its own content and shows the popup over
                // it.
                Content = null;
            }
        }
    }

    public class PopupView : ContentView
    {
        public static readonly BindableProperty ShowFooterProperty = BindableProperty.Create(
            nameof(ShowFooter), typeof(bool), typeof(PopupView), true);

        public static readonly BindableProperty HeaderHeightProperty = BindableProperty.Create(
            nameof(HeaderHeight), typeof(double), typeof(PopupView), 40d);

        public static readonly BindableProperty HeaderTemplateProperty = BindableProperty.Create(
            nameof(HeaderTemplate), typeof(DataTemplate), typeof(PopupView), null);

        public static readonly BindableProperty ContentTemplateProperty = BindableProperty.Create(
            nameof(ContentTemplate), typeof(DataTemplate), typeof(PopupView), null);

        public bool ShowFooter
        {
            get => (bool)GetValue(ShowFooterProperty);
            set => SetValue(ShowFooterProperty, value);
        }

        public double HeaderHeight
        {
            get => (double)GetValue(HeaderHeightProperty);
            set => SetValue(HeaderHeightProperty, value);
        }

        public DataTemplate HeaderTemplate
        {
            get => (DataTemplate)GetValue(HeaderTemplateProperty);
            set => SetValue(HeaderTemplateProperty, value);
        }

        public DataTemplate ContentTemplate
        {
            get => (DataTemplate)GetValue(ContentTemplateProperty);
            set => SetValue(ContentTemplateProperty, value);
        }

        // Made afresh each time the popup opens, so the templates' views bind to the layout's
        // current binding context.
        internal void Build(SfPopupLayout owner)
        {
            var layout = new StackLayout();
            if (HeaderTemplate?.CreateContent() is View header)
            {
                header.HeightRequest = HeaderHeight;
                layout.Children.Add(header);
            }
            if (ContentTemplate?.CreateContent() is View body)
            {
                layout.Children.Add(body);
            }
            if (ShowFooter)
            {
                var accept = new Button { Text = "OK" };
                accept.Clicked += (s, e) => owner.Dismiss();
                layout.Children.Add(accept);
            }
            Content = layout;
        }
    }
}
