/*
 * Builds a final demand-meter reading form entirely in code and binds every part of it to the view
 * model it inherits as its binding context. The form has kWh, kW and cumulative reading fields, a
 * file-name strip and photo button for each, a submit button and a back button. Each file-name
 * frame is created before its photo button because the button's trigger binds to that frame's
 * visibility. The frames are also kept in fields and registered in the view's name scope.
 */
using ZaldaNo.Mobile.Controls.CommonViews;
using ZaldaNo.Mobile.Converters;
using Syncfusion.XForms.TextInputLayout;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Controls.DemandViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DemandMeterFinalView : ContentView
    {
        /// <summary>
        /// Embedded SVG path, used as the fixed source of each remove button's image binding, so
        /// the SVG converter turns this string into the icon.
        /// </summary>
        private const string RemoveIconSource = "resource://ZaldaNo.Mobile.Resources.svgs.times.svg";

        /// <summary>
        /// Held as fields so each can be registered by name and passed to the photo button whose
        /// hide trigger watches it.
        /// </summary>
        private Frame kwh1ImgFileNameFrame;
        private Frame kw1ImgFileNameFrame;
        private Frame cum1ImgFileNameFrame;

        public DemandMeterFinalView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both converters are placed in the view's Resources first, so FindResource sees them
        /// before it falls back to application resources.
        /// </summary>
        private void InitializeComponent()
        {
            var nullToBoolConverter = new NullToBoolConverter();
            var svgImageSourceConverter = new SvgImageSourceConverter();
            Resources = new ResourceDictionary();
            Resources.Add("NullToBoolConverter", nullToBoolConverter);
            Resources.Add("SvgImageSourceConverter", svgImageSourceConverter);

            var root = new StackLayout { Spacing = 10 };
            root.SetBinding(VisualElement.IsVisibleProperty, "AccountInfo.HasAnyAccount");

            var meterReadingView = new MeterReadingView();
            meterReadingView.SetBinding(MeterReadingView.InstructionTextProperty, "DemandMeterFinalViewInstructionMsg");
            root.Children.Add(meterReadingView);

            root.Children.Add(CreateReadingInput("DemandMeterFinalViewKwhReadingHint", "IsKwh2ErrorVisible", "KWh2"));
            root.Children.Add(CreateReadingInput("DemandMeterFinalViewKwReadingHint", "IsKw2ErrorVisible", "KW2"));
            root.Children.Add(CreateReadingInput("DemandMeterFinalViewCumReadingHint", "IsCum2ErrorVisible", "Cum2"));

            kwh1ImgFileNameFrame = CreateFileNameFrame("Kwh2FileName", "kwh2", nullToBoolConverter, svgImageSourceConverter);
            root.Children.Add(kwh1ImgFileNameFrame);
            root.Children.Add(CreatePhotoButton("DemandMeterFinalViewAddPhotoKWhButton", "kwh2", kwh1ImgFileNameFrame));

            kw1ImgFileNameFrame = CreateFileNameFrame("Kw2FileName", "kw2", nullToBoolConverter, svgImageSourceConverter);
            root.Children.Add(kw1ImgFileNameFrame);
            root.Children.Add(CreatePhotoButton("DemandMeterFinalViewAddPhotoKWButton", "kw2", kw1ImgFileNameFrame));

            cum1ImgFileNameFrame = CreateFileNameFrame("Cum2FileName", "cum2", nullToBoolConverter, svgImageSourceConverter);
            root.Children.Add(cum1ImgFileNameFrame);
            root.Children.Add(CreatePhotoButton("DemandMeterFinalViewAddPhotoCumButton", "cum2", cum1ImgFileNameFrame));

            var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            RegisterName(nameScope, "kwh1ImgFileNameFrame", kwh1ImgFileNameFrame);
            RegisterName(nameScope, "kw1ImgFileNameFrame", kw1ImgFileNameFrame);
            RegisterName(nameScope, "cum1ImgFileNameFrame", cum1ImgFileNameFrame);

            var submitButton = new Button
            {
                Margin = new Thickness(20, 0, 20, 20),
                VerticalOptions = LayoutOptions.End
            };
            submitButton.SetBinding(Button.TextProperty, "DemandMeterFinalViewSubmitButton");
            submitButton.SetBinding(Button.CommandProperty, "SubmitMeterReadingCommand");
            root.Children.Add(submitButton);

            var navigationGrid = new Grid();
            navigationGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            navigationGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            navigationGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var backButton = new Button
            {
                Margin = new Thickness(20, 0, 20, 20),
                HorizontalOptions = LayoutOptions.Start,
                CommandParameter = "final"
            };
            Grid.SetRow(backButton, 0);
            Grid.SetColumn(backButton, 0);
            backButton.SetBinding(Button.TextProperty, "DemandMeterFinalViewBackButton");
            backButton.Style = FindResource("TextButton") as Style;
            backButton.SetOnAppTheme(Button.TextColorProperty, FindResource("Primary"), FindResource("Dtext"));
            backButton.SetBinding(Button.CommandProperty, "StepBarBackCommand");
            navigationGrid.Children.Add(backButton);
            root.Children.Add(navigationGrid);

            Content = root;
        }

        /// <summary>
        /// Sets StyleId to the registered name only when it is still null, so a StyleId set earlier
        /// is kept.
        /// </summary>
        private static void RegisterName(INameScope nameScope, string name, Element element)
        {
            nameScope.RegisterName(name, element);
            if (element.StyleId == null)
            {
                element.StyleId = name;
            }
        }

        /// <summary>
        /// Looks in this view's resources first, then the application's, and returns null if
        /// neither has the key; a null style or theme colour then reaches the caller.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }
            return null;
        }

        /// <summary>
        /// The entry binds two-way, so typed digits are written back to valuePath. The layout shows
        /// only while IsMeterReading is true, and every input takes its error text from the same
        /// path.
        /// </summary>
        private static SfTextInputLayout CreateReadingInput(string hintPath, string errorVisiblePath, string valuePath)
        {
            var entry = new Entry
            {
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Entry)),
                Keyboard = Keyboard.Numeric
            };
            entry.SetBinding(Entry.TextProperty, valuePath, BindingMode.TwoWay);

            var inputLayout = new SfTextInputLayout
            {
                Margin = new Thickness(20, 20, 20, 0),
                ErrorColor = Color.Red,
                InputView = entry
            };
            inputLayout.SetBinding(SfTextInputLayout.HintProperty, hintPath);
            inputLayout.SetBinding(VisualElement.IsVisibleProperty, "IsMeterReading");
            inputLayout.SetBinding(SfTextInputLayout.HasErrorProperty, errorVisiblePath);
            inputLayout.SetBinding(SfTextInputLayout.ErrorTextProperty, "DemandMeterFinalViewKwhReadingErrorMsg");
            return inputLayout;
        }

        private Frame CreateFileNameFrame(string fileNamePath, string parameterName, IValueConverter nullToBoolConverter, IValueConverter svgImageSourceConverter)
        {
            var frame = new Frame
            {
                Padding = new Thickness(10),
                Margin = new Thickness(20, 20, 20, 20)
            };
            // Hides the frame when the converted file-name value matches "true"; otherwise the
            // frame keeps its default visibility.
            var hideWithoutFile = new DataTrigger(typeof(Frame))
            {
                Binding = new Binding(fileNamePath, converter: nullToBoolConverter),
                Value = "true"
            };
            hideWithoutFile.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
            frame.Triggers.Add(hideWithoutFile);

            var content = new StackLayout { Orientation = StackOrientation.Horizontal };
            content.SetOnAppTheme(VisualElement.BackgroundColorProperty, FindResource("Dtext"), FindResource("Dtext"));

            var fileNameLabel = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                FontSize = Device.GetNamedSize(NamedSize.Body, typeof(Label))
            };
            fileNameLabel.SetBinding(Label.TextProperty, fileNamePath);
            fileNameLabel.SetOnAppTheme(Label.TextColorProperty, FindResource("LText"), FindResource("LText"));
            content.Children.Add(fileNameLabel);

            var removeButton = new ImageButton
            {
                BackgroundColor = Color.Transparent,
                HeightRequest = 25,
                WidthRequest = 25
            };
            removeButton.SetBinding(ImageButton.SourceProperty, new Binding(".", converter: svgImageSourceConverter, source: RemoveIconSource));
            removeButton.SetBinding(ImageButton.CommandProperty, "RemoveImageCommand");
            // The outer "{0}" uses only the first binding. For a file name "a.jpg" with
            // parameterName "kwh2", the command parameter becomes " kwh2,a.jpg".
            var removeParameter = new MultiBinding { StringFormat = "{0}" };
            removeParameter.Bindings.Add(new Binding(fileNamePath, stringFormat: " " + parameterName + ",{0}"));
            removeParameter.Bindings.Add(new Binding(parameterName));
            removeButton.SetBinding(ImageButton.CommandParameterProperty, removeParameter);
            content.Children.Add(removeButton);

            frame.Content = content;
            return frame;
        }

        private static Button CreatePhotoButton(string textPath, string parameterName, Frame fileNameFrame)
        {
            var button = new Button { Margin = new Thickness(20, 20, 20, 0) };
            button.SetBinding(Button.TextProperty, textPath);
            button.SetBinding(Button.CommandProperty, "PhotoCaptureCommand");
            button.CommandParameter = parameterName;
            button.SetBinding(VisualElement.IsVisibleProperty, "IsPhotoCapture");

            // Hides the photo button when both IsFinal is true and its file-name frame is visible.
            // This overrides the IsPhotoCapture binding while both conditions hold.
            var hideWhenPhotoTaken = new MultiTrigger(typeof(Button));
            hideWhenPhotoTaken.Conditions.Add(new BindingCondition { Binding = new Binding("IsFinal"), Value = "true" });
            hideWhenPhotoTaken.Conditions.Add(new BindingCondition { Binding = new Binding("IsVisible", source: fileNameFrame), Value = "true" });
            hideWhenPhotoTaken.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
            button.Triggers.Add(hideWhenPhotoTaken);
            return button;
        }
    }
}
