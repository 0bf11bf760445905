using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Buttons;
using Syncfusion.Maui.Core;
using Syncfusion.Maui.Themes;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a grid panel that displays a dialog for specifying redaction options for pages in a PDF viewer, including options for
    /// current page, odd pages, even pages, and specific page ranges.
    /// </summary>
    /// <remarks>The RedactionPageDialog allows users to select which pages should be marked for redaction in a
    /// PDF document. It raises events when the user chooses to save their selection or close the dialog. The list of pages
    /// marked for redaction can be accessed after the save event occurs. This dialog is intended for use within a
    /// PDF viewer context and requires a valid instance of SfPdfViewer to function properly.</remarks>
    internal class RedactionPageDialog : Grid, INotifyPropertyChanged, IThemeElement
    {

        #region Fields
        Label pageRangeLabel;

        Entry pageRangeEntry;

        SfTextInputLayout pageRangeBox;

        SfTextInputLayout errorLabel;

        StackLayout bodyLayout;

        SfPdfViewer pdfViewer;

       
        SfRadioButton previousRadioButton;

        SfRadioButton currentPageRadio;

        Label title;

        SfRadioButton oddPageRadio;
        SfRadioButton evenPageRadio;
        SfRadioButton specificPagesRadio;
        MaterialButton closeButton;
        MaterialButton cancel ;
        MaterialButton saveButton;
        Grid header;
        MaterialButton topSaveButton;

        /// <summary>
        /// Gets or sets the selected redaction Option for page processing.
        /// </summary>
        internal RedactionOption SelectedOption { get; set; } = RedactionOption.CurrentPage;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RedactionPageDialog"/> class.
        /// </summary>
        /// <param name="pdfViewer">The PDF viewer that hosts the dialog.</param>
        internal RedactionPageDialog(SfPdfViewer pdfViewer)
        {
            // Theme resources are initialised before any control is built, because BuildHeader and
            // BuildBody read the color properties once, when each control is created.
            ApplyDynamicStyles();
            // pdfViewer must be set before BuildBody and ApplyDialogStyle run.
            // CreatePageRangeEntry reads its PageCount, and the header background comes from it.
            // Row 0 holds the header and row 1 holds the body.
            this.pdfViewer = pdfViewer;
            RowDefinitions.Add(new RowDefinition { Height = 70 });
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            RowDefinitions.Add(new RowDefinition { Height = 70 });
            this.BuildHeader();
            this.BuildBody();
            // This runs after both builders, because it null-checks the fields and would skip any
            // control that was not yet created.
            this.ApplyDialogStyle();
        }

        /// <summary>
        /// Builds the header section of the redaction dialog, including the title, close button, and save button.
        /// </summary>
        /// <remarks>The header contains the dialog's title, a close button for dismissing the dialog, and a
        /// save button for confirming redaction actions. All header elements are accessible and styled according to the
        /// dialog's theme. This method is intended for internal use when constructing the dialog UI.</remarks>
        private void BuildHeader()
        {
            // The header has no column definitions, so the save button, close button and title
            // share one cell. Each one is placed only by its HorizontalOptions: close at the
            // start, title in the centre, save at the end.
            this.header = new Grid
            {
                Margin = new Thickness(0),
                HeightRequest = 70,
                VerticalOptions = LayoutOptions.Center
            };


            // The font size, margin and alignment set here are replaced a few lines below. The
            // later values are the ones shown.
            this.title = new Label
            {
                Text = SfPdfViewerResources.GetLocalizedString("MarkPageRange") ?? "Mark page range",
                FontSize = 24,
                FontFamily ="Roboto",
                FontAutoScalingEnabled = false,
                TextColor = (Color)this.GetValue(RedactionPageLabelTextColorProperty),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                WidthRequest = 200,
                Margin = new Thickness(5, 0, 0, 0),
            };
            title.SetAccessibility("Mark page range dialog", "", SemanticHeadingLevel.None);
            // This is set after SetAccessibility so that Level1 replaces the heading level passed
            // in that call.
            title.SetValue(SemanticProperties.HeadingLevelProperty, SemanticHeadingLevel.Level1);

            header.Margin = new Thickness(0);
            title.FontSize = 16;
            title.Margin = new Thickness(0);
            title.HorizontalOptions = LayoutOptions.Center;

            topSaveButton = new MaterialTextButton
            {
                Text = SfPdfViewerResources.GetLocalizedString("Save") ?? "Save",
                FontAutoScalingEnabled = false,
                NormalFontSize = 14,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End,
                Padding = new Thickness(0, 0, 0, 3),
                Margin = new Thickness(0, 0, 16, 0),
            };
            topSaveButton.SetAccessibility("Save page selection", "", SemanticHeadingLevel.None);

            topSaveButton.Clicked += SaveButton_Clicked;
            header.Children.Add(topSaveButton);

            this.closeButton = new MaterialIconButton
            {
                Text = "\uE70B",
                NormalFontSize = 24,
                FontAutoScalingEnabled = false,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End,
                CornerRadius = 20,
                Margin = new Thickness(16, 0, 0, 0),
            };
            closeButton.SetAccessibility("Close page range dialog", "", SemanticHeadingLevel.None);

            closeButton.Clicked += CloseButton_Clicked;
            // This replaces the End alignment from the initializer, putting the close button at
            // the opposite side from the save button.
            closeButton.HorizontalOptions = LayoutOptions.Start;
            header.Children.Add(this.closeButton);
            header.Children.Add(this.title);
            this.Children.Add(this.header);
            Grid.SetRow(this.header, 0);
        }

        /// <summary>
        /// Handles the click event for the close button to reset the dialog and notify listeners that closing was requested.
        /// </summary>
        /// <param name="sender">The source of the event, typically the close button control.</param>
        /// <param name="e">The event data associated with the button click.</param>
        private void CloseButton_Clicked(object sender, EventArgs e)
        {
            // The dialog is reset before CloseRequested is raised, so listeners see it in its
            // default state and PagesList is empty. A closed dialog never hands back pages.
            ResetDialog();
            this.CloseRequested?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Updates the flow direction for the body layout and all radio button controls to match the specified value.
        /// </summary>
        /// <param name="flowDirection">The flow direction to apply to the layout and controls.</param>
        internal void UpdateFlowDirection(FlowDirection flowDirection)
        {
            // Each radio gets the flow direction explicitly, in addition to the layout that
            // contains it. The null checks let this run before the body exists.
            if (bodyLayout != null) bodyLayout.FlowDirection = flowDirection;
            if (currentPageRadio != null) currentPageRadio.FlowDirection = flowDirection;
            if (specificPagesRadio != null) specificPagesRadio.FlowDirection = flowDirection;
            if (oddPageRadio != null) oddPageRadio.FlowDirection = flowDirection;
            if (evenPageRadio != null) evenPageRadio.FlowDirection = flowDirection;
        }

        /// <summary>
        /// Resets the redaction page dialog to its default state, clearing all selections, input fields, and error messages.
        /// </summary>
        private void ResetDialog()
        {
            // Clear selections
            if (PagesList != null && PagesList.Count > 0)
            {
                // The list is emptied after every save and close. Within this class, each save
                // therefore starts appending to an empty list.
                PagesList.Clear();
            }

            // Reset to default option (Current Page)
            if (currentPageRadio != null)
            {
                // SelectedOption is not assigned in this method. It goes back to CurrentPage only
                // through OnRadioChecked when this check raises StateChanged. If the radio is
                // already checked, SelectedOption stays as it is.
                currentPageRadio.IsChecked = true;
            }

            // Clear page range entry
            if (pageRangeEntry != null)
            {
                // Clearing the text leaves the entry's placeholder example visible again.
                pageRangeEntry.Text = string.Empty;
            }

            // Clear any error messages
            SetError(null);
        }
        #endregion

        #region Redaction Panel UI Logic
        /// <summary>
        /// Builds the body area of the page selection dialog, including radio buttons for different page options and a page
        /// range entry.
        /// </summary>
        /// <remarks>This method initializes and assembles the controls for selecting the current page, odd
        /// or even pages, or a specific page range within the dialog. The arrangement and accessibility properties of
        /// each control are set to match the dialog's theme and provide clear options for the user. The 'Specific page'
        /// radio button triggers display of the page range entry. Event handlers are attached to respond to user
        /// selection changes.</remarks>
        private void BuildBody()
        {
            this.bodyLayout = new StackLayout
            {
                Padding = new Thickness(24, 5, 24, 5),
                Spacing = 8
            };

            // Current Page
            this.currentPageRadio = new SfRadioButton
            {
                IsChecked = true,
                Text = SfPdfViewerResources.GetLocalizedString("CurrentPage") ?? "Current page",
                TextColor = (Color)this.GetValue(RedactionPageLabelTextColorProperty),
                FontSize = 14
            };
            currentPageRadio.SetAccessibility("Current page", "", SemanticHeadingLevel.None);

            // The initially checked radio starts as the previous one, so the first change of
            // selection unchecks it. Exclusive selection is kept through previousRadioButton, not
            // through a shared group.
            this.previousRadioButton = currentPageRadio;
            // The handler is attached after IsChecked is set in the initializer, so the initial
            // check does not run OnRadioChecked while the rest of the body is still unbuilt.
            this.currentPageRadio.StateChanged += this.OnRadioChecked;

            // Odd Pages Only
            this.oddPageRadio = new SfRadioButton
            {
                Text = SfPdfViewerResources.GetLocalizedString("OddPagesOnly") ?? "Odd pages only",
                TextColor = (Color)this.GetValue(RedactionPageLabelTextColorProperty),
                FontSize = 14
            };

            oddPageRadio.SetAccessibility("Odd pages only", "", SemanticHeadingLevel.None);
            this.oddPageRadio.StateChanged += this.OnRadioChecked;

            // Even Pages Only
            this.evenPageRadio = new SfRadioButton
            {
                Text = SfPdfViewerResources.GetLocalizedString("EvenPagesOnly") ?? "Even pages only",
                TextColor = (Color)this.GetValue(RedactionPageLabelTextColorProperty),
                FontSize = 14
            };
            this.evenPageRadio.StateChanged += this.OnRadioChecked;
            evenPageRadio.SetAccessibility("Even pages only", "", SemanticHeadingLevel.None);

            // Specific Page
            this.specificPagesRadio = new SfRadioButton
            {
                Text = SfPdfViewerResources.GetLocalizedString("SpecificPage") ?? "Specific page",
                TextColor = (Color)this.GetValue(RedactionPageLabelTextColorProperty),
                FontSize = 14
            };
            specificPagesRadio.SetAccessibility("Specific page", "", SemanticHeadingLevel.None);
            this.specificPagesRadio.StateChanged += this.OnRadioChecked;
           
            // Each radio sits in its own horizontal layout. Mutual exclusion therefore comes from
            // OnRadioChecked, not from the layout.
            this.bodyLayout.Children.Add(new HorizontalStackLayout { Children = { this.currentPageRadio } });
            this.bodyLayout.Children.Add(new HorizontalStackLayout { Children = { this.oddPageRadio } });
            this.bodyLayout.Children.Add(new HorizontalStackLayout { Children = { this.evenPageRadio } });
            this.bodyLayout.Children.Add(new HorizontalStackLayout { Children = { this.specificPagesRadio } });

            // Label
            this.pageRangeLabel = new Label
            {
                Text = SfPdfViewerResources.GetLocalizedString("PageRange") ?? "Page range",
                FontSize = 14,
                TextColor = (Color)this.GetValue(RedactionPageLabelTextColorProperty),
                IsVisible = false,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(0, 15, 0, 0),
            };
            pageRangeLabel.SetAccessibility(string.Empty, "", SemanticHeadingLevel.None);

            // Input box (create only once)
            this.pageRangeBox = this.CreatePageRangeEntry();
            // pageRangeBox is the same SfTextInputLayout instance as errorLabel, returned by
            // CreatePageRangeEntry. Visibility, error state, style and accessibility text all act
            // on that one object.
            pageRangeBox.SetAccessibility("Error text", "", SemanticHeadingLevel.None);
            this.bodyLayout.Children.Add(new HorizontalStackLayout
            {
                Spacing = 20,
                Children =
                 {
                        this.pageRangeLabel,
                        this.pageRangeBox
                 }
            });

            this.Children.Add(this.bodyLayout);
            Grid.SetRow(this.bodyLayout, 1);
        }

        /// <summary>
        /// Creates and configures a text entry control for specifying page ranges in the PDF viewer, including placeholder,
        /// error handling, input formatting, and accessibility metadata.
        /// </summary>
        /// <remarks>The created entry control provides validation and error display for page range input,
        /// supports custom styling and accessibility features, and disables text prediction. The control is initially
        /// hidden and uses a style with visual states for the stroke color, ensuring a consistent and accessible user experience.</remarks>
        /// <returns>An <see cref="SfTextInputLayout"/> instance containing the configured page range entry and error label, ready
        /// for use in the PDF viewer interface.</returns>
        private SfTextInputLayout CreatePageRangeEntry()
        {
            // The example is fixed when the dialog is constructed. For a 12-page document the
            // placeholder reads "1,2,1-12", and for a 1-page document it reads "1-1".
            string examplePageRangeString = pdfViewer.PageCount > 1
               ? $"1,2,1-{pdfViewer.PageCount}"
               : "1-1"; //Page Number will start from 1

            // Create styled entry
            this.pageRangeEntry = new CustomizedEntry
            {
                WidthRequest = 150,
                Placeholder = examplePageRangeString,
                FontAutoScalingEnabled = false,
                IsTextPredictionEnabled = false,
                IsVisible = true
            };
            // Wrap entry with SfTextInputLayout
            this.errorLabel = new SfTextInputLayout
            {
                Content = this.pageRangeEntry,
                ErrorText = "Invalid Format.",
                WidthRequest = 150,
                ShowHint = false,
                IsVisible = false,
                VerticalOptions = LayoutOptions.Center,
                ErrorLabelStyle = new LabelStyle { TextColor = (Color)this.GetValue(ErrorTextColorProperty), FontSize = 12 },    
                ContainerType = ContainerType.Outlined
            };
            errorLabel.SetAccessibility("Error text", "", SemanticHeadingLevel.None);
            // The style has no key, so once it is in Resources it applies implicitly to
            // SfTextInputLayout elements under the dialog. It is also assigned to errorLabel
            // directly.
            var style = new Style(typeof(SfTextInputLayout));

            // Use VisualStateManager to set the stroke color for each state
            var visualStates = new VisualStateGroupList();
            // The group and state names must equal the names the control asks VisualStateManager
            // for. A state with any other name is never applied.
            var commonStates = new VisualStateGroup { Name = "CommonStates" };

            // Normal state
            var normalState = new VisualState { Name = "Normal" };
            normalState.Setters.Add(new Setter { Property = SfTextInputLayout.StrokeProperty, Value = Color.FromArgb("#79747E") });
            commonStates.States.Add(normalState);

            // Focused state
            var focusedState = new VisualState { Name = "Focused" };
            focusedState.Setters.Add(new Setter { Property = SfTextInputLayout.StrokeProperty, Value =Color.FromArgb("#6750A4") });
            commonStates.States.Add(focusedState);

            // Error state
            var errorState = new VisualState { Name = "Error" };
            errorState.Setters.Add(new Setter { Property = SfTextInputLayout.StrokeProperty, Value = Color.FromArgb("#B3261E") });
            commonStates.States.Add(errorState);

            visualStates.Add(commonStates);
            // Add the VisualStateManager settings to the style
            style.Setters.Add(new Setter { Property = VisualStateManager.VisualStateGroupsProperty, Value = visualStates });
            // Apply the style to the error label
            this.Resources = new ResourceDictionary { style };

            (this.errorLabel as StyleableElement).Style = style;
            // Only the top and bottom padding change, to 16 each. The left and right padding keep
            // the values the control already had.
            errorLabel.InputViewPadding = new Thickness(
                errorLabel.InputViewPadding.Left,
                16,
                errorLabel.InputViewPadding.Right,
                16);
            pageRangeEntry.SetAccessibility("Page range input", "", SemanticHeadingLevel.None);
            // For a 12-page document the hint is read as "Enter pages or ranges, for example
            // 1,2,1-12."
            pageRangeEntry.SetValue(SemanticProperties.HintProperty, $"Enter pages or ranges, for example {pageRangeEntry.Placeholder}.");

            return this.errorLabel;
        }

        /// <summary>
        /// Handles the StateChanged event of a radio button control by updating the selected page range option and UI 
        /// accordingly.
        /// </summary>
        /// <param name="sender">The source of the event, expected to be an SfRadioButton that represents a page selection option.</param>
        /// <param name="e">The event data containing the new checked state of the radio button. Only responds when the state has a value.</param>
        private void OnRadioChecked(object sender, StateChangedEventArgs e)
        {
            if (this.previousRadioButton != null)
            {
                // This unchecking runs before the switch on purpose. If it raises StateChanged
                // again, the nested call finishes first, and the assignments below then overwrite
                // its SelectedOption and previousRadioButton with this button's values.
                this.previousRadioButton.IsChecked = false;
            }
            // IsChecked is a nullable bool, so this also holds when a button is unchecked. Only a
            // null state skips the switch.
            if (e.IsChecked.HasValue && sender is SfRadioButton radioButton)
            {
                // The option is identified by which radio raised the event, mapped to its case
                // label, so a localized Text does not change the result. A button that matches none
                // of them falls to the default branch, which treats it as Current page.
                switch (radioButton == this.currentPageRadio ? "Current page"
                    : radioButton == this.oddPageRadio ? "Odd pages only"
                    : radioButton == this.evenPageRadio ? "Even pages only"
                    : radioButton == this.specificPagesRadio ? "Specific page"
                    : radioButton.Text)
                {
                    case "Current page":
                        this.SelectedOption = RedactionOption.CurrentPage;
                        Microsoft.Maui.Accessibility.SemanticScreenReader.Announce("Current page only");
                        if (pageRangeEntry != null)
                            pageRangeEntry.Text = string.Empty;
                        this.SetError(null);
                        break;
                    case "Odd pages only":
                        this.SelectedOption = RedactionOption.OddPages;

                        Microsoft.Maui.Accessibility.SemanticScreenReader.Announce("Odd pages only");
                        if (pageRangeEntry != null)
                            pageRangeEntry.Text = string.Empty;
                        this.SetError(null);
                        break;
                    case "Even pages only":
                        this.SelectedOption = RedactionOption.EvenPages;

                        Microsoft.Maui.Accessibility.SemanticScreenReader.Announce("Even pages only");
                        if (pageRangeEntry != null)
                            pageRangeEntry.Text = string.Empty;
                        this.SetError(null);
                        break;
                    case "Specific page":
                        // Unlike the other options, this one leaves the entry text and error in
                        // place, because it is the option that uses them.
                        this.SelectedOption = RedactionOption.SpecificPages;
                        break;
                    default:
                        // An unrecognised option falls back to Current page and clears the entry,
                        // the same as the first case.
                        this.SelectedOption = RedactionOption.CurrentPage;
                        if (pageRangeEntry != null)
                            pageRangeEntry.Text = string.Empty;
                        this.SetError(null);
                        break;
                }
                this.previousRadioButton = radioButton;

                // Announce page range entry when Specific page is chosen
                if (this.SelectedOption == RedactionOption.SpecificPages && pageRangeEntry != null)
                {
                    // This announcement is made only for Specific page, after the option has been
                    // stored. It tells screen-reader users that the page range input is now shown.
                    Microsoft.Maui.Accessibility.SemanticScreenReader.Announce("Enter specific page range");
                }

                // The label and the input are shown only for Specific page. Both start hidden, so
                // they stay hidden until this option is chosen.
                if (pageRangeLabel != null)
                    pageRangeLabel.IsVisible = this.SelectedOption == RedactionOption.SpecificPages;
                if (pageRangeBox != null)
                    pageRangeBox.IsVisible = this.SelectedOption == RedactionOption.SpecificPages;
            }
            // PropertyChanged is raised on every state change, including unchecks and null states,
            // even when SelectedOption keeps its value.
            this.OnPropertyChanged(nameof(SelectedOption));

        }
        #endregion

        #region Positive select button

        /// <summary>
        /// Applies consistent styling to dialog buttons and labels based on the current theme colors.
        /// </summary>
        /// <remarks>This method updates the appearance of save, cancel, close, and radio buttons, as well
        /// as entry fields, labels, and the header, ensuring a cohesive look across the dialog. All controls are set to
        /// use accessible colors and sizes. This method is intended for internal use to maintain visual consistency when
        /// theming the dialog.</remarks>
        internal void ApplyDialogStyle()
        {
            // Colors are copied from the bindable properties at the time of the call. After the
            // properties change, this must run again for these controls to follow.
            if (topSaveButton != null)
            {
                topSaveButton.Background = (Color)this.GetValue(SaveButtonBackgroundColorProperty);
                topSaveButton.TextColor = (Color)this.GetValue(SaveButtonTextColorProperty);
                topSaveButton.NormalTextColor = (Color)this.GetValue(SaveButtonTextColorProperty);
                topSaveButton.HoverTextColor = (Color)this.GetValue(SaveButtonHoverTextColorProperty);
                topSaveButton.PressedTextColor = (Color)this.GetValue(SaveButtonPressedTextColorProperty);
                topSaveButton.HoverBackgroundColor = (Color)this.GetValue(SaveButtonHoverBackgroundColorProperty);
                topSaveButton.PressedBackgroundColor = (Color)this.GetValue(SaveButtonPressedBackgroundColorProperty);
                topSaveButton.WidthRequest = 74;
                topSaveButton.HeightRequest = 40;
                topSaveButton.IsVisible = true;
            }
            // This reads the viewer's toolbar color directly, not a property of this dialog.
            if (header != null)
                header.Background = this.pdfViewer.ToolbarDesktopBackgroundColor;
            if (this.closeButton != null)
            {
                this.closeButton.TextColor = (Color)this.GetValue(CloseButtonTextColorProperty);
                this.closeButton.NormalTextColor = (Color)this.GetValue(CloseButtonTextColorProperty);
                this.closeButton.HoverTextColor = (Color)this.GetValue(CloseButtonHoverTextColorProperty);
                this.closeButton.PressedTextColor = (Color)this.GetValue(CloseButtonPressedTextColorProperty);
                this.closeButton.HoverBackgroundColor = (Color)this.GetValue(CloseButtonHoverBackgroundColorProperty);
                this.closeButton.PressedBackgroundColor = (Color)this.GetValue(CloseButtonPressedBackgroundColorProperty);
            }
            if (currentPageRadio != null)
            {
                this.currentPageRadio.CheckedColor = Color.FromArgb("#6750A4");
            }
            if (oddPageRadio != null)
            {
                this.oddPageRadio.CheckedColor = Color.FromArgb("#6750A4");
            }
            if (evenPageRadio != null)
            {
                this.evenPageRadio.CheckedColor = Color.FromArgb("#6750A4");
            }
            if (specificPagesRadio != null)
            {
                this.specificPagesRadio.CheckedColor = Color.FromArgb("#6750A4");
            }
            if (this.errorLabel != null)
            {
                this.errorLabel.FocusedStrokeThickness = 1;
                this.errorLabel.ContainerBackground = (Color)this.GetValue(EntryBackgroundColorProperty);
            }
            if (this.pageRangeEntry != null)
            {
                this.pageRangeEntry.TextColor = (Color)this.GetValue(EntryTextColorProperty);
                this.pageRangeEntry.PlaceholderColor = (Color)this.GetValue(EntryTextColorProperty);
                this.pageRangeEntry.Background = (Color)this.GetValue(EntryBackgroundColorProperty);
            }
            if (cancel != null)
            {
                cancel.NormalFontSize = 14;
                cancel.FontAutoScalingEnabled = false;
                cancel.TextColor = (Color)this.GetValue(CancelButtonTextColorProperty);
                cancel.NormalTextColor = (Color)this.GetValue(CancelButtonTextColorProperty);
                cancel.HoverTextColor = (Color)this.GetValue(CancelButtonHoverTextColorProperty);
                cancel.PressedTextColor = (Color)this.GetValue(CancelButtonPressedTextColorProperty);
                cancel.HoverBackgroundColor = (Color)this.GetValue(CancelButtonHoverBackgroundColorProperty);
                cancel.PressedBackgroundColor = (Color)this.GetValue(CancelButtonPressedBackgroundColorProperty);
                cancel.WidthRequest = 74;
            }
            if (saveButton != null)
            {
                saveButton.NormalFontSize = 14;
                saveButton.Background = (Color)this.GetValue(SaveButtonBackgroundColorProperty);
                saveButton.TextColor = (Color)this.GetValue(SaveButtonTextColorProperty);
                saveButton.NormalTextColor = (Color)this.GetValue(SaveButtonTextColorProperty);
                saveButton.HoverTextColor = (Color)this.GetValue(SaveButtonHoverTextColorProperty);
                saveButton.PressedTextColor = (Color)this.GetValue(SaveButtonPressedTextColorProperty);
                saveButton.HoverBackgroundColor = (Color)this.GetValue(SaveButtonHoverBackgroundColorProperty);
                saveButton.PressedBackgroundColor = (Color)this.GetValue(SaveButtonPressedBackgroundColorProperty);
                saveButton.WidthRequest = 74;
            }

        }
        #endregion

        #region Error handling

        /// <summary>
        /// Sets the error message to display in the associated input layout and controls its visibility.
        /// </summary>
        /// <remarks>If an error message is provided, it is shown in the input layout, announced to screen readers and set
        /// as the semantic description of the input layout. If the message is null, empty, or consists only of whitespace,
        /// the error state is cleared.</remarks>
        /// <param name="e">The error message to display. If null, empty, or consists only of whitespace, any current error is cleared. Otherwise,
        /// the specified message is shown to the user.</param>
        private void SetError(string e)
        {
            // Before the body is built there is no input layout, and the call does nothing.
            if (pageRangeBox == null) return;
            if (string.IsNullOrWhiteSpace(e))
            {
                // Clear error text visually but keep the control's previous announced state (do not force a new announcement)
                pageRangeBox.ErrorText = "";
                pageRangeBox.HasError = false;
            }
            else
            {
                // Announce error to screen readers
                pageRangeBox.ErrorText = e;
                pageRangeBox.HasError = true;
                Microsoft.Maui.Accessibility.SemanticScreenReader.Announce(e);
                // The message is also stored as the semantic description, so it can still be read
                // after the announcement. Clearing the error does not reset this description.
                pageRangeBox.SetValue(SemanticProperties.DescriptionProperty, e);
            }          
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Attempts to parse a string representing a page range or list of pages and returns the set of page numbers
        /// specified.
        /// </summary>
        /// <remarks>The input can include individual page numbers (e.g., "3") and page ranges (e.g.,
        /// "2-4"), separated by commas. Whitespace around page numbers is ignored. The method validates that all page
        /// numbers fall within the specified minimum and maximum bounds, and that ranges are properly ordered and
        /// formatted.</remarks>
        /// <param name="input">The string containing page numbers and/or page ranges to parse. Page ranges are specified using a hyphen (for
        /// example, "2-5"), and multiple entries can be separated by commas.</param>
        /// <param name="min">The minimum allowed page number. All parsed page numbers must be greater than or equal to this value.</param>
        /// <param name="max">The maximum allowed page number. All parsed page numbers must be less than or equal to this value.</param>
        /// <param name="pages">When this method returns, contains a HashSet of integers representing the unique page numbers parsed from the
        /// input.</param>
        /// <param name="error">When this method returns, contains an error message describing why parsing failed, or an empty string if
        /// parsing succeeded.</param>
        /// <returns>true if the input string is successfully parsed into a valid set of page numbers; otherwise, false.</returns>
        private bool TryParsePageList(string input, int min, int max, out HashSet<int> pages, out string error)
        {
            pages = new HashSet<int>();
            error = string.Empty;

            // Null, empty and all-whitespace input fail here, so an untouched entry on Specific
            // page keeps the dialog open with an error.
            if (string.IsNullOrWhiteSpace(input))
            {
                error = "Invalid Format.";
                return false;
            }

            var s = input.Replace(" ", string.Empty); // allow "1, 2, 3"
            if (s.Length == 0)
            {
                error = "Invalid Format.";
                return false;
            }

            // RemoveEmptyEntries accepts "1,,3" and a trailing comma in "1,2,". Input made only of
            // commas, such as ",,", yields no parts, so the loop never runs and the method returns
            // true with an empty set.
            var parts = s.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var part in parts)
            {
                // A piece left with only whitespace other than spaces, such as a tab, is rejected
                // here.
                if (string.IsNullOrWhiteSpace(part))
                {
                    error = "Invalid Format.";
                    return false;
                }

                var dashIndex = part.IndexOf('-');
                if (dashIndex >= 0)
                {
                    // Range
                    var range = part.Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    // Empty pieces are dropped by the split, so "1--3" parses as the range 1 to 3.
                    // "3-", "-3" and "1-2-3" do not give exactly two pieces and are rejected.
                    if (range.Length != 2)
                    {
                        error = "Invalid Format.";
                        return false;
                    }

                    // InvariantCulture keeps digit parsing independent of the user's locale.
                    // NumberStyles.Integer also accepts a leading plus sign, so "+2-4" parses as 2
                    // to 4.
                    if (!int.TryParse(range[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out var start) ||
                        !int.TryParse(range[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out var end))
                    {
                        error = "Invalid Format.";
                        return false;
                    }

                    // A reversed range such as "5-3" is rejected, not swapped.
                    if (start > end)
                    {
                        error = "Invalid Format.";
                        return false;
                    }

                    // Only the ends of the range are checked, because start <= end already keeps
                    // every page in between inside the range. With max 10, "3-12" is rejected
                    // rather than cut down to 3-10.
                    if (start < min || end > max)
                    {
                        error = "Invalid Format.";
                        return false;
                    }

                    // Overlapping entries collapse in the set, so "1,1-3,2" gives the three pages
                    // 1, 2 and 3. A range adds one entry per page, so "1-500" loops 500 times.
                    for (var p = start; p <= end; p++)
                        pages.Add(p);
                }
                else
                {
                    // Single page
                    if (!int.TryParse(part, NumberStyles.Integer, CultureInfo.InvariantCulture, out var p))
                    {
                        error = "Invalid Format.";
                        return false;
                    }

                    // A single page gets the same bounds as a range. With max 10, both "0" and
                    // "11" fail.
                    if (p < min || p > max)
                    {
                        error = "Invalid Format.";
                        return false;
                    }

                    pages.Add(p);
                }
            }

            return true;
        }

        #endregion

        #region Positive button event

        /// <summary>
        /// Handles the Save button click event to validate the page selection, populate the pages to redact, 
        /// and close the dialog.
        /// </summary>
        /// <param name="sender">The source of the event, typically the Save button control.</param>
        /// <param name="e">The event data associated with the click.</param>
        private void SaveButton_Clicked(object? sender, EventArgs e)
        {
            // With no pages, nothing is added, but SaveRequested and CloseRequested are still
            // raised and listeners receive an empty PagesList.
            if (pdfViewer.PageCount > 0)
            {
                switch (this.SelectedOption)
                {
                    case RedactionOption.CurrentPage:
                        {
                            // Only the viewer's current page number is added. No range check is
                            // done here.
                            PagesList.Add(pdfViewer.PageNumber);
                            break;
                        }
                    case RedactionOption.OddPages:
                        {
                            // Page numbers run from 1 to PageCount. For 5 pages, odd gives 1, 3,
                            // 5.
                            for (int i = 1; i <= pdfViewer.PageCount; i++)
                            {
                                if ((i % 2) != 0) // odd
                                    PagesList.Add(i);
                            }
                            break;
                        }
                    case RedactionOption.EvenPages:
                        {
                            // For 5 pages, even gives 2 and 4. A 1-page document gives an empty
                            // list.
                            for (int i = 1; i <= pdfViewer.PageCount; i++)
                            {
                                if ((i % 2) == 0) // even
                                    PagesList.Add(i);
                            }
                            break;
                        }
                    case RedactionOption.SpecificPages:
                        {
                            var txt = pageRangeEntry?.Text;
                            // Bounds are 1 to PageCount, so the accepted numbers follow the same
                            // 1-based numbering as the odd and even loops.
                            if (!TryParsePageList(txt, 1, pdfViewer.PageCount, out var parsed, out var err))
                            {
                                // Every failure in TryParsePageList sets "Invalid Format.", so
                                // this fallback only matters if an empty message ever comes back.
                                this.SetError(string.IsNullOrWhiteSpace(err) ? "Invalid Format." : err);
                                // Returning here skips SaveRequested, ResetDialog and
                                // CloseRequested. The dialog stays open with its selection and
                                // typed text intact, and PagesList is unchanged, because parsing
                                // fails before anything is added.
                                return; // keep dialog open on error
                            }

                            // HashSet enumeration order is not a sorted order by contract. Pages
                            // therefore reach PagesList in whatever order the set yields them, and
                            // "5,1-2" is not guaranteed to come out as 1, 2, 5.
                            var list = parsed.ToList();
                            for (int i = 0; i < list.Count; i++)
                            {
                                PagesList.Add(list[i]);
                            }

                            this.SetError(null);
                            break;
                        }

                }
            }
            // SaveRequested listeners must read PagesList before this handler continues, because
            // ResetDialog on the next line clears the list. Any handler that defers its work until
            // after the event returns will find the list empty.
            this.SaveRequested?.Invoke(this, EventArgs.Empty);
            ResetDialog();
            this.CloseRequested?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Properties
        /// <summary>
        /// Gets the list of page numbers selected for redaction.
        /// </summary>

        internal List<int> PagesList { get; } = new List<int>();

        #region Events

        // IMPLEMENTATION OF THEMING

        /// <summary>
        /// Represents the color used for the text of the Redaction Page label.
        /// </summary>
        private static readonly BindableProperty RedactionPageLabelTextColorProperty =
         BindableProperty.Create(
             nameof(RedactionPageLabelTextColor),
             typeof(Color),
             typeof(RedactionPageDialog),
             Color.FromArgb("#1C1B1F"),
             BindingMode.TwoWay
        );

        /// <summary>
        /// Represents the color of error text.
        /// </summary>
        private static readonly BindableProperty ErrorTextColorProperty =
         BindableProperty.Create(
             nameof(ErrorTextColor),
             typeof(Color),
             typeof(RedactionPageDialog),
             Color.FromArgb("#FFFF0000"),
             BindingMode.TwoWay
        );

        /// <summary>
        /// Represents the color used for the background of text entry fields.
        /// </summary>
        private static readonly BindableProperty EntryBackgroundColorProperty =
         BindableProperty.Create(
             nameof(EntryBackgroundColor),
             typeof(Color),
             typeof(RedactionPageDialog),
             Color.FromArgb("#FFE7E0EC"),
             BindingMode.TwoWay
        );

        /// <summary>
        /// Represents the color used for the text of the Entry control.
        /// </summary>
        private static readonly BindableProperty EntryTextColorProperty =
         BindableProperty.Create(
             nameof(EntryTextColor),
             typeof(Color),
             typeof(RedactionPageDialog),
             Color.FromArgb("#49454F"),
             BindingMode.TwoWay
        );

        /// <summary>
        /// Represents the color of the text on the save button.
        /// </summary>
        private static readonly BindableProperty SaveButtonTextColorProperty =
         BindableProperty.Create(
             nameof(SaveButtonTextColor),
             typeof(Color),
             typeof(RedactionPageDialog),
             Color.FromArgb("#FFFFFF"),
             BindingMode.TwoWay
        );

        /// <summary>
        /// Represents the color of the text on the save page button when hovered.
        /// </summary>
        private static readonly BindableProperty SaveButtonHoverTextColorProperty =
         BindableProperty.Create(
             nameof(SaveButtonHoverTextColor),
             typeof(Color),
             typeof(RedactionPageDialog),
             Color.FromArgb("#FFFFFF"),
             BindingMode.TwoWay
        );

        /// <summary>
        /// Represents the color of the text on the save button when it is pressed.
        /// </summary>
        private static readonly BindableProperty SaveButtonPressedTextColorProperty =
         BindableProperty.Create(
             nameof(SaveButtonPressedTextColor),
             typeof(Color),
             typeof(RedactionPageDialog),
             Color.FromArgb("#FFFFFF"),
             BindingMode.TwoWay
        );

        /// <summary>
        /// Represents the color of the background on the save page button.
        /// </summary>
        private static readonly BindableProperty SaveButtonBackgroundColorProperty =
         BindableProperty.Create(
             nameof(SaveButtonBackgroundColor),
             typeof(Color),
             typeof(RedactionPageDialog),
             Color.FromArgb("#6750A4"),
             BindingMode.TwoWay
        );

        /// <summary>
        /// Represents the color of the background on the save button when it is hovered.
        /// </summary>
        private static readonly BindableProperty SaveButtonHoverBackgroundColorProperty =
         BindableProperty.Create(
             nameof(SaveButtonHoverBackgroundColor),
             typeof(Color),
             typeof(RedactionPageDialog),
             Color.FromRgba(73, 69, 79, 20),
             BindingMode.TwoWay
        );

        /// <summary>
        /// Represents the color shown on the save button when it is pressed.
        /// </summary>
        private static readonly BindableProperty SaveButtonPressedBackgroundColorProperty =
         BindableProperty.Create(
             nameof(SaveButtonPressedBackgroundColor),
             typeof(Color),
             typeof(RedactionPageDialog),
             Color.FromRgba(73, 69, 79, 31),
             BindingMode.TwoWay
        );

        /// <summary>
        /// Represents the color of the text on the cancel button.
        /// </summary>
        private static readonly BindableProperty CancelButtonTextColorProperty =
         BindableProperty.Create(
             nameof(CancelButtonTextColor),
             typeof(Color),
             typeof(RedactionPageDialog),
             Color.FromArgb("#6750A4"),
             BindingMode.TwoWay
        );

        /// <summary>
        /// Represents the color of the text on the cancel button when hovered.
        /// </summary>
        private static readonly BindableProperty CancelButtonHoverTextColorProperty =
         BindableProperty.Create(
             nameof(CancelButtonHoverTextColor),
             typeof(Color),
             typeof(RedactionPageDialog),
             Color.FromArgb("#6750A4"),
             BindingMode.TwoWay
        );

        /// <summary>
        /// Represents the color used for the text of the cancel button when it is pressed.
        /// </summary>
        private static readonly BindableProperty CancelButtonPressedTextColorProperty =
         BindableProperty.Create(
             nameof(CancelButtonPressedTextColor),
             typeof(Color),
             typeof(RedactionPageDialog),
             Color.FromArgb("#6750A4"),
             BindingMode.TwoWay
        );

        /// <summary>
        /// Represents the color used for the background of the cancel button when it is hovered.
        /// </summary>
        private static readonly BindableProperty CancelButtonHoverBackgroundColorProperty =
         BindableProperty.Create(
             nameof(CancelButtonHoverBackgroundColor),
             typeof(Color),
             typeof(RedactionPageDialog),
             Color.FromRgba(103, 80, 164, 20),
             BindingMode.TwoWay
        );

        /// <summary>
        /// Represents the color of the cancel button when it is pressed.
        /// </summary>
        private static readonly BindableProperty CancelButtonPressedBackgroundColorProperty =
         BindableProperty.Create(
             nameof(CancelButtonPressedBackgroundColor),
             typeof(Color),
             typeof(RedactionPageDialog),
             Color.FromRgba(103, 80, 164, 31),
             BindingMode.TwoWay
        );

        /// <summary>
        /// Represents the color of the text on the close button.
        /// </summary>
        private static readonly BindableProperty CloseButtonTextColorProperty =
         BindableProperty.Create(
             nameof(CloseButtonTextColor),
             typeof(Color),
             typeof(RedactionPageDialog),
             Color.FromArgb("#49454F"),
             BindingMode.TwoWay
        );

        /// <summary>
        /// Represents the color of the text on the close button when hovered.
        /// </summary>
        private static readonly BindableProperty CloseButtonHoverTextColorProperty =
         BindableProperty.Create(
             nameof(CloseButtonHoverTextColor),
             typeof(Color),
             typeof(RedactionPageDialog),
             Color.FromArgb("#49454F"),
             BindingMode.TwoWay
        );

        /// <summary>
        /// Represents the color of the close button text when it is pressed.
        /// </summary>
        private static readonly BindableProperty CloseButtonPressedTextColorProperty =
         BindableProperty.Create(
             nameof(CloseButtonPressedTextColor),
             typeof(Color),
             typeof(RedactionPageDialog),
             Color.FromArgb("#49454F"),
             BindingMode.TwoWay
        );

        /// <summary>
        /// Represents the color of the background on the close button when it is hovered.
        /// </summary>
        private static readonly BindableProperty CloseButtonHoverBackgroundColorProperty =
         BindableProperty.Create(
             nameof(CloseButtonHoverBackgroundColor),
             typeof(Color),
             typeof(RedactionPageDialog),
             Color.FromRgba(73, 69, 79, 20),
             BindingMode.TwoWay
        );

        /// <summary>
        /// Represents the color of the background on the close button when pressed.
        /// </summary>
        private static readonly BindableProperty CloseButtonPressedBackgroundColorProperty =
         BindableProperty.Create(
             nameof(CloseButtonPressedBackgroundColor),
             typeof(Color),
             typeof(RedactionPageDialog),
             Color.FromRgba(73, 69, 79, 31),
             BindingMode.TwoWay
        );

        /// <summary>
        /// Gets the color used for the text of the Redaction Page label.
        /// </summary>
        internal Color RedactionPageLabelTextColor => (Color)GetValue(RedactionPageLabelTextColorProperty);
        /// <summary>
        /// Gets the color used to render error text in the Redaction Page dialog.
        /// </summary>
        internal Color ErrorTextColor => (Color)GetValue(ErrorTextColorProperty);
        /// <summary>
        /// Gets the background color used for entry controls in the redaction page dialog.
        /// </summary>
        internal Color EntryBackgroundColor => (Color)GetValue(EntryBackgroundColorProperty);
        /// <summary>
        /// Gets the color used for the text within the editable entry fields of the Redaction.
        /// </summary>
        internal Color EntryTextColor => (Color)GetValue(EntryTextColorProperty);
        /// <summary>
        /// Gets the color of the save button text.
        /// </summary>
        internal Color SaveButtonTextColor => (Color)GetValue(SaveButtonTextColorProperty);
        /// <summary>
        /// Gets the color used for the text of the save button when hovered.
        /// </summary>
        internal Color SaveButtonHoverTextColor => (Color)GetValue(SaveButtonHoverTextColorProperty);
        /// <summary>
        /// Gets the color used for the text of the save button when pressed.
        /// </summary>
        internal Color SaveButtonPressedTextColor => (Color)GetValue(SaveButtonPressedTextColorProperty);
        /// <summary>
        /// Gets the background color for the save button.
        /// </summary>
        internal Color SaveButtonBackgroundColor => (Color)GetValue(SaveButtonBackgroundColorProperty);
        /// <summary>
        /// Gets the background color used for the save button when hovered.
        /// </summary>
        internal Color SaveButtonHoverBackgroundColor => (Color)GetValue(SaveButtonHoverBackgroundColorProperty);
        /// <summary>
        /// Gets the background color displayed for the save button when pressed.
        /// </summary>
        internal Color SaveButtonPressedBackgroundColor => (Color)GetValue(SaveButtonPressedBackgroundColorProperty);
        /// <summary>
        /// Gets the color of the text on the cancel button.
        /// </summary>
        internal Color CancelButtonTextColor => (Color)GetValue(CancelButtonTextColorProperty);
        /// <summary>
        /// Gets the color of the text when hovering over the cancel button.
        /// </summary>
        internal Color CancelButtonHoverTextColor => (Color)GetValue(CancelButtonHoverTextColorProperty);
        /// <summary>
        /// Gets the color of the text shown on the cancel button when it is pressed.
        /// </summary>
        internal Color CancelButtonPressedTextColor => (Color)GetValue(CancelButtonPressedTextColorProperty);
        /// <summary>
        /// Gets the background color for the cancel button when hovered.
        /// </summary>
        internal Color CancelButtonHoverBackgroundColor => (Color)GetValue(CancelButtonHoverBackgroundColorProperty);
        /// <summary>
        /// Gets the background color of the cancel button when it is pressed.
        /// </summary>
        internal Color CancelButtonPressedBackgroundColor => (Color)GetValue(CancelButtonPressedBackgroundColorProperty);
        /// <summary>
        /// Gets the color of the close button text.
        /// </summary>
        internal Color CloseButtonTextColor => (Color)GetValue(CloseButtonTextColorProperty);
        /// <summary>
        /// Gets the color of the text displayed when hovering over the close button.
        /// </summary>
        internal Color CloseButtonHoverTextColor => (Color)GetValue(CloseButtonHoverTextColorProperty);
        /// <summary>
        /// Gets the color of the close button text when it is pressed.
        /// </summary>
        internal Color CloseButtonPressedTextColor => (Color)GetValue(CloseButtonPressedTextColorProperty);
        /// <summary>
        /// Gets the background color of the close button when hovered.
        /// </summary>
        internal Color CloseButtonHoverBackgroundColor => (Color)GetValue(CloseButtonHoverBackgroundColorProperty);
        /// <summary>
        /// Gets the background color of the close button when pressed in the Redaction Page dialog.
        /// </summary>
        internal Color CloseButtonPressedBackgroundColor => (Color)GetValue(CloseButtonPressedBackgroundColorProperty);
        #endregion

        /// <summary>
        /// This event is raised when the redaction save is requested.
        /// </summary>
        internal event EventHandler? SaveRequested;

        /// <summary>
        /// This event is raised when the redaction panel close is requested.
        /// </summary>
        internal event EventHandler? CloseRequested;

        /// <summary>
        /// Applies dynamic style to the panel using the current theme.
        /// </summary>
        private void ApplyDynamicStyles()
        {
            ThemeElement.InitializeThemeResources(this, "SfPdfViewerTheme");
        }
        #endregion
        #region ITheme Implementation
        /// <summary>
        /// Applies theme-specific colors to the redaction page dialog when the theme changes.
        /// </summary>
        /// <param name="oldTheme">The name of the previously applied theme.</param>
        /// <param name="newTheme">The name of the newly selected theme.</param>
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            // Each color property is bound to a dynamic resource key, so later changes to those
            // resources update the property values. The controls themselves are only recolored
            // when ApplyDialogStyle runs again.
            this.SetDynamicResource(RedactionPageLabelTextColorProperty, "SfPdfViewerRedactionPageLabelTextColor");
            this.SetDynamicResource(SaveButtonTextColorProperty, "SfPdfViewerRedactionPageSaveButtonTextColor");
            this.SetDynamicResource(SaveButtonHoverTextColorProperty, "SfPdfViewerRedactionPageSaveButtonHoverTextColor");
            this.SetDynamicResource(SaveButtonPressedTextColorProperty, "SfPdfViewerRedactionPageSaveButtonPressedTextColor");
            this.SetDynamicResource(SaveButtonBackgroundColorProperty, "SfPdfViewerRedactionPageSaveButtonBackgroundColor");
            this.SetDynamicResource(SaveButtonHoverBackgroundColorProperty, "SfPdfViewerRedactionPageSaveButtonHoverBackgroundColor");
            this.SetDynamicResource(SaveButtonPressedBackgroundColorProperty, "SfPdfViewerRedactionPageSaveButtonPressedBackgroundColor");
            this.SetDynamicResource(CancelButtonTextColorProperty, "SfPdfViewerRedactionPageCancelButtonTextColor");
            this.SetDynamicResource(CancelButtonHoverTextColorProperty, "SfPdfViewerRedactionPageCancelButtonHoverTextColor");
            this.SetDynamicResource(CancelButtonPressedTextColorProperty, "SfPdfViewerRedactionPageCancelButtonPressedTextColor");
            this.SetDynamicResource(CancelButtonHoverBackgroundColorProperty, "SfPdfViewerRedactionPageCancelButtonHoverBackgroundColor");
            this.SetDynamicResource(CancelButtonPressedBackgroundColorProperty, "SfPdfViewerRedactionPageCancelButtonPressedBackgroundColor");
            this.SetDynamicResource(CloseButtonTextColorProperty, "SfPdfViewerRedactionPageCloseButtonTextColor");
            this.SetDynamicResource(CloseButtonHoverTextColorProperty, "SfPdfViewerRedactionPageCloseButtonHoverTextColor");
            this.SetDynamicResource(CloseButtonPressedTextColorProperty, "SfPdfViewerRedactionPageCloseButtonPressedTextColor");
            this.SetDynamicResource(CloseButtonHoverBackgroundColorProperty, "SfPdfViewerRedactionPageCloseButtonHoverBackgroundColor");
            this.SetDynamicResource(CloseButtonPressedBackgroundColorProperty, "SfPdfViewerRedactionPageCloseButtonPressedBackgroundColor");
            this.SetDynamicResource(EntryBackgroundColorProperty, "SfPdfViewerRedactionPageEntryBackgroundColor");
            this.SetDynamicResource(EntryTextColorProperty, "SfPdfViewerRedactionPageEntryTextColor");
            this.SetDynamicResource(ErrorTextColorProperty, "SfPdfViewerRedactionPageErrorTextColor");
        }

        /// <summary>
        /// Called when the common theme changes.
        /// </summary>
        /// <param name="oldTheme">The name of the previously applied theme.</param>
        /// <param name="newTheme">The name of the newly selected theme.</param>
        public void OnCommonThemeChanged(string? oldTheme, string? newTheme)
        {
            // Nothing is done here. Every color this dialog uses comes from the control-specific
            // keys above.
            return;
        }

        #endregion
    }
}
