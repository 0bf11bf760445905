/*
 * Builds one comment row in a PDF viewer's comments panel and handles its menu and edit actions.
 * Each row shows the author, the last-modified time and the text of a Comment that belongs to an
 * Annotation. Tapping the row selects its parent annotation item and shows this row's more-options
 * button. The button toggles a small Edit/Delete menu that the panel shows and hides. Delete
 * removes the comment from the annotation and the row from its replies container. Edit opens a
 * dimmed popup over the SfPdfViewer and writes the saved text and a new modified time back into
 * both the Comment and the labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using Syncfusion.Licensing;
using Microsoft.Maui.Devices;
using Syncfusion.Maui.ListView;
using Syncfusion.Maui.Buttons;
using Syncfusion.Maui.TabView;
using Syncfusion.Maui.Core;
namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// A row view bound to one Comment. It keeps references to its parent annotation item and
    /// replies container so it can remove itself and hide the more-options buttons on sibling rows.
    /// </summary>
    internal class CommentItem : ContentView
    {
        #region Constructor
        CustomBorder editMenu;
        /// <summary>
        /// Remembers which button last opened the edit menu, so that a second press of the same
        /// button closes the menu instead of reopening it. It is reset to null whenever the menu is
        /// hidden through this row.
        /// </summary>
        MaterialIconButton _lastClickedMoreOptionsButton = null;
        SfListView editListItem;
        Grid _commentGrid;
        StackLayout _parentRepliesContainer;
        AnnotationItem _parentAnnotationItem;
        Label _dateLabelReference;
        MaterialIconButton moreOptionsButton;
        /// <summary>
        /// Baseline text for the edit popup: Save stays disabled while the entry matches it. It is
        /// updated after each successful save.
        /// </summary>
        string _originalCommentText;
        Border _editInputContainer;
        Label _commentTextLabel;
        private FlowDirection effectiveFlowDirection = FlowDirection.LeftToRight;
        CommentsPanel _commentsPanel;
        public Comment Comment { get; }
        public Annotation annotation { get; set; }
        /// <summary>
        /// The argument p must not be null, because its parentPanel is read before anything else.
        /// The parameter l may be null; removal and sibling hiding are then skipped.
        /// </summary>
        public CommentItem(Comment e, Annotation i, StackLayout l, AnnotationItem p)
        {
            this.Comment = e;
            // The panel is stored before CreateEditMenu runs, because that method reads the
            // panel's edit-menu and content background colors.
            _commentsPanel = p.parentPanel;
            editMenu = CreateEditMenu();
            annotation = i;
            _parentRepliesContainer = l;
            _parentAnnotationItem = p;
            _originalCommentText = e.Text;
            Padding = new Thickness(0);
            Margin = new Thickness(4, 2, 4, 2);
            BackgroundColor = _commentsPanel?.GetCommentsPanelContentBackgroundColor();
            // Three columns: a fixed 24 for the avatar slot, a star column for author, date and
            // text, and a fixed 42 for the more-options button. Each of the three auto rows holds
            // one text line.
            _commentGrid = new Grid
            {
                Padding = new Thickness(16, 12),
                RowSpacing = 4,
                ColumnSpacing = 6,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = 24 },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = 42 }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                },
                BackgroundColor = _commentsPanel?.GetCommentsPanelContentBackgroundColor(),
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Start
            };
            _commentGrid.SetAccessibility("Comment item");
            SemanticProperties.SetDescription(_commentGrid, "Comment item with author, date, and text.");
            // An invisible, disabled box that spans all three rows. It only reserves the 24-wide
            // first column so the text stays indented.
            BoxView iconAvatar = new BoxView
            {
                WidthRequest = 18,
                HeightRequest = 18,
                Opacity = 0,
                IsEnabled = false
            };
            Label authorLabel = new Label
            {
                Text = !string.IsNullOrEmpty(e.Author) ? e.Author : SfPdfViewerResources.GetLocalizedString("GuestUser") ?? "Guest User",
                LineBreakMode = LineBreakMode.TailTruncation,
                FontSize = 14,
                TextColor = _commentsPanel?.CommentsPanelTitleTextColor
            };
            authorLabel.SetAccessibility(authorLabel.Text);
            SemanticProperties.SetDescription(authorLabel, "Author of the comment");
            _dateLabelReference = new Label
            {
                Text = e.ModifiedDate.ToString("MMM dd, h:mm tt"),
                FontSize = 12,
                TextColor = _commentsPanel?.CommentsPanelBodyTextColor,
                Margin = new Thickness(0, 0, 0, 4)
            };

            _dateLabelReference.SetAccessibility(_dateLabelReference.Text);
            SemanticProperties.SetDescription(_dateLabelReference, $"Last modified on {_dateLabelReference.Text}");

            _commentTextLabel = new Label
            {
                Text = e.Text,
                FontSize = 12,
                TextColor = _commentsPanel?.CommentsPanelBodyTextColor,
                LineBreakMode = LineBreakMode.WordWrap
            };
            // The text label gets an empty accessibility name. Screen readers get its content from
            // the semantic description, which falls back to "Comment text." when the text is blank
            // or only whitespace.
            _commentTextLabel.SetAccessibility("");
            SemanticProperties.SetDescription(_commentTextLabel, string.IsNullOrWhiteSpace(_commentTextLabel.Text) ? "Comment text." : _commentTextLabel.Text);
            // Hidden until the row is tapped, so at most the tapped row in a replies container
            // shows its button.
            moreOptionsButton = new MaterialIconButton
            {
                Text = ToolbarMaterialFontName.MoreOption,
                FontFamily = "MauiMaterialAssets",
                FontSize = 20,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Center,
                TextColor = _commentsPanel?.CommentsPanelBodyTextColor,
                IsVisible = false
            };
            moreOptionsButton.SetAccessibility("More options");
            SemanticProperties.SetDescription(moreOptionsButton, "Opens the comment actions menu.");
            _commentGrid.Add(iconAvatar, 0, 0);
            Grid.SetRowSpan(iconAvatar, 3);
            _commentGrid.Add(authorLabel, 1, 0);
            _commentGrid.Add(_dateLabelReference, 1, 1);
            _commentGrid.Add(_commentTextLabel, 1, 2);
            _commentGrid.Add(moreOptionsButton, 2, 0);
            Grid.SetRowSpan(moreOptionsButton, 3);
            StackLayout contentWithReplies = new StackLayout
            {
                Spacing = 0,
                BackgroundColor = _commentsPanel?.GetCommentsPanelContentBackgroundColor(),
                Children = { _commentGrid }
            };
            // The button gets both a tap recognizer and a Clicked handler. The two handlers
            // differ: one uses the annotation item's panel and the other uses the stored panel.
            TapGestureRecognizer moreOptionsTap = new TapGestureRecognizer();
            moreOptionsTap.Tapped += MoreOptionsButton_Tapped;
            moreOptionsButton.GestureRecognizers.Add(moreOptionsTap);
            moreOptionsButton.Clicked += MoreOptionsButton_Clicked;
            TapGestureRecognizer commentTap = new TapGestureRecognizer();
            commentTap.Tapped += OnCommentTapped;
            _commentGrid.GestureRecognizers.Add(commentTap);
            HorizontalOptions = LayoutOptions.Fill;
            VerticalOptions = LayoutOptions.Start;
            _commentGrid.HorizontalOptions = LayoutOptions.Fill;
            _commentGrid.VerticalOptions = LayoutOptions.Start;
            _commentGrid.BackgroundColor = _commentsPanel?.GetCommentsPanelContentBackgroundColor();
            _commentGrid.Margin = 0;
            Content = _commentGrid;
        }
        /// <summary>
        /// Clears every open menu and more-options button in the panel first. It then selects the
        /// parent annotation item through the panel found by walking up the visual tree.
        /// SuppressMoreForAnnotation is set to the parent annotation just before that selection.
        /// Last, it shows this row's button and hides the buttons of the other rows in the same
        /// replies container.
        /// </summary>
        private void OnCommentTapped(object sender, TappedEventArgs e)
        {
            _commentsPanel?.HideAllCommentItemMoreOptions();
            _parentAnnotationItem?.HideMoreButton();
            _parentAnnotationItem?.parentPanel?.HideAnnotationEditMenus();
            var panel = GetCommentsPanel();
            // Selection is skipped when the row is not attached under a CommentsPanel, or when it
            // has no parent annotation item.
            if (panel != null && _parentAnnotationItem != null)
            {
                panel.SuppressMoreForAnnotation = _parentAnnotationItem.Annotation;
                panel.SelectAnnotationItem(_parentAnnotationItem, true, true, true);
            }
            if (moreOptionsButton != null)
                moreOptionsButton.IsVisible = true;
            if (_parentRepliesContainer != null)
            {
                foreach (var child in _parentRepliesContainer.Children.OfType<CommentItem>())
                {
                    // Reference comparison keeps this row's own button visible while its siblings
                    // are hidden.
                    if (!ReferenceEquals(child, this))
                        child.HideMoreButton();
                }
            }
        }

        /// <summary>
        /// Walks the Parent chain upward and returns the first CommentsPanel found. It returns null
        /// if the row is detached or not inside a panel. This can differ from the panel stored at
        /// construction.
        /// </summary>
        CommentsPanel GetCommentsPanel()
        {
            Element parent = this.Parent;
            while (parent != null)
            {
                if (parent is CommentsPanel panel)
                    return panel;
                parent = parent.Parent;
            }
            return null;
        }

        /// <summary>
        /// Called on sibling rows from OnCommentTapped. It hides the button and also closes any
        /// edit menu, resetting the toggle state.
        /// </summary>
        internal void HideMoreButton()
        {
            if (moreOptionsButton != null)
                moreOptionsButton.IsVisible = false;
            RemoveMoreMenu();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Toggle logic: if the panel's active menu is this row's menu and the same button opened
        /// it, the menu is hidden. Otherwise every open edit menu is hidden and this one is shown
        /// anchored to the button. The pattern variable shadows the field of the same name.
        /// </summary>
        private void MoreOptionsButton_Clicked(object sender, EventArgs e)
        {
            if (editMenu != null && sender is MaterialIconButton moreOptionsButton)
            {
                var panel = _parentAnnotationItem?.parentPanel;
                if (panel == null) return;
                if (ReferenceEquals(panel._activeEditMenu, editMenu) && ReferenceEquals(_lastClickedMoreOptionsButton, moreOptionsButton))
                {
                    panel.HideAnnotationEditMenus();
                    _lastClickedMoreOptionsButton = null;
                }
                else
                {
                    panel.HideAnnotationEditMenus();
                    panel.ShowAnnotationEditMenu(editMenu, moreOptionsButton);
                    _lastClickedMoreOptionsButton = moreOptionsButton;
                }
            }
        }
        /// <summary>
        /// Same toggle as the Clicked handler, but it uses the panel stored at construction and
        /// first hides every row's more-options button. Unlike the Clicked path, it does not hide
        /// other edit menus before showing this one.
        /// </summary>
        private void MoreOptionsButton_Tapped(object sender, EventArgs e)
        {
            if (editMenu != null && sender is MaterialIconButton moreOptionsButton)
            {
                _commentsPanel?.HideAllCommentItemMoreOptions();
                // ReferenceEquals can only be true when _commentsPanel is non-null, because
                // editMenu is non-null here. The unconditional access on the next line therefore
                // cannot see a null panel.
                if (ReferenceEquals(_commentsPanel?._activeEditMenu, editMenu) && ReferenceEquals(_lastClickedMoreOptionsButton, moreOptionsButton))
                {
                    _commentsPanel.HideAnnotationEditMenus();
                    _lastClickedMoreOptionsButton = null;
                }
                else
                {
                    _commentsPanel?.ShowAnnotationEditMenu(editMenu, moreOptionsButton);
                    _lastClickedMoreOptionsButton = moreOptionsButton;
                }
            }
        }
        void RemoveMoreMenu()
        {
            _commentsPanel?.HideAnnotationEditMenus();
            _lastClickedMoreOptionsButton = null;
        }
        /// <summary>
        /// Removes the comment from the annotation's Comments collection and this row from its
        /// replies container. Each removal is guarded by a Contains check, so calling it twice
        /// leaves both unchanged. The annotation must be set.
        /// </summary>
        private void RemoveComment(Comment e)
        {
            if (annotation.Comments.Contains(e))
            {
                annotation.Comments.Remove(e);
            }
            if (_parentRepliesContainer != null && _parentRepliesContainer.Children.Contains(this))
            {
                _parentRepliesContainer.Children.Remove(this);
            }
        }
        /// <summary>
        /// Matches the tapped item's string against the same localized labels used to fill the
        /// list. If the localized Edit and Delete strings were identical, the Edit branch would
        /// always win. Any tap, matched or not, closes the menu afterwards.
        /// </summary>
        private void EditListItem_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            string editLabel = SfPdfViewerResources.GetLocalizedString("Edit") ?? "Edit";
            string deleteLabel = SfPdfViewerResources.GetLocalizedString("Delete") ?? "Delete";
            string itemText = e.DataItem?.ToString() ?? string.Empty;

            if (itemText == editLabel)
            {
                ShowEditCommentPopup();
            }
            else if (itemText == deleteLabel)
            {
                RemoveComment(this.Comment);
            }

            _parentAnnotationItem?.parentPanel?.HideAnnotationEditMenus();
        }
        /// <summary>
        /// Builds the floating Edit/Delete card: a 130 by 110 rounded border with a soft drop
        /// shadow, holding a list of the two localized labels. Taps on the list go to
        /// EditListItem_ItemTapped.
        /// </summary>
        private CustomBorder CreateEditMenu()
        {
            CustomBorder editMenu = new CustomBorder
            {
                WidthRequest = 130,
                HeightRequest = 110,
                Stroke = Colors.Transparent,
                BackgroundColor = _commentsPanel?.GetCommentsPanelEditMenuBackgroundColor(),
                Padding = new Thickness(0),
            };
            editMenu.SetAccessibility("Comment edit menu", "Options for editing or deleting the comment.");


            string editLabel = SfPdfViewerResources.GetLocalizedString("Edit") ?? "Edit";
            string deleteLabel = SfPdfViewerResources.GetLocalizedString("Delete") ?? "Delete";
            List<string> commentOptions = new List<string> { editLabel, deleteLabel };
            editMenu.StrokeShape = new RoundRectangle { CornerRadius = 5 };
            editMenu.Shadow = new Shadow
            {
                Brush = new SolidColorBrush(Color.FromArgb("#000000")),
                Offset = new Microsoft.Maui.Graphics.Point(1, 3),
                Radius = 5,
                Opacity = 0.3f,
            };
            editListItem = new SfListView
            {
                AutoFitMode = AutoFitMode.DynamicHeight,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                SelectionBackground = _commentsPanel?.GetCommentsPanelContentBackgroundColor(),
                ItemsSource = commentOptions,
                ItemSize = 20,
                Margin = 0,
                Padding = 0
            };
            editListItem.ItemTapped += EditListItem_ItemTapped;
            editMenu.Content = editListItem;
            return editMenu;
        }
        /// <summary>
        /// Builds the edit dialog and adds it as a child of the SfPdfViewer that is the stored
        /// panel's parent. If that parent is not an SfPdfViewer, nothing is shown.
        /// </summary>
        private void ShowEditCommentPopup()
        {
            var editPopup = new PopupPage();
            // An explicit flow direction is copied to the popup. MatchParent is resolved through
            // the panel, and defaults to left-to-right when there is no panel.
            effectiveFlowDirection = FlowDirection;
            if (effectiveFlowDirection == FlowDirection.MatchParent)
            {
                effectiveFlowDirection = _commentsPanel?.GetEffectiveFlowDirection(this) ?? FlowDirection.LeftToRight;
            }
            editPopup.FlowDirection = effectiveFlowDirection;
            var popupFrame = new Border
            {
                WidthRequest = 320,
                HeightRequest = 152,
                StrokeThickness = 1,
                Stroke = _commentsPanel?.CommentsPanelHeaderSeparatorColor,
                BackgroundColor = _commentsPanel?.GetCommentsPanelBackgroundColor(),
                StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(4) },
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            // The card shadow is added only when the device platform is Android or iOS.
            if (Microsoft.Maui.Devices.DeviceInfo.Current.Platform == DevicePlatform.Android ||
                Microsoft.Maui.Devices.DeviceInfo.Current.Platform == DevicePlatform.iOS)
            {
                popupFrame.Shadow = new Shadow
                {
                    Offset = new Microsoft.Maui.Graphics.Point(0, 2),
                    Opacity = 0.3f,
                    Radius = 4
                };
            }
            var editPopupContent = new Grid
            {
                WidthRequest = 320,
                HeightRequest = 100,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition()
                },
                Padding = new Thickness(12, 0, 12, 0)
            };
            // Negative top and bottom padding pulls the editor and its 1-unit underline closer to
            // the card edges. The second row is fixed at height 1 to hold the separator.
            var editEntryContainer = new Grid
            {
                Padding = new Thickness(0, -8, 0, -12),
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(1)}
                }
            };
            var commentEntry = new CustomizedEditor
            {
                Text = Comment.Text,
                Placeholder = SfPdfViewerResources.GetLocalizedString("EditYourComment") ?? "Edit your comment...",
                PlaceholderColor = _commentsPanel?.CommentsPanelBodyTextColor,
                HeightRequest = 46,
                TextColor = _commentsPanel?.CommentsPanelBodyTextColor,
                BackgroundColor = _commentsPanel?.GetCommentsPanelContentBackgroundColor(),
                FontSize = 16,
                HorizontalOptions = LayoutOptions.Fill
            };
            commentEntry.SetAccessibility("Edit comment text input");
            SemanticProperties.SetDescription(commentEntry, "Edit the text content of this comment.");
            var editTextInputLayout = new SfTextInputLayout
            {
                ContainerType = ContainerType.Filled,
                Padding = new Thickness(8, 10, 8, 0),
                Stroke = Microsoft.Maui.Graphics.Colors.Transparent,
                Content = commentEntry,
                ShowHint = false,
                ShowHelperText = false,
                ContainerBackground = _commentsPanel?.GetCommentsPanelContentBackgroundColor(),
                InputViewPadding = new Thickness(0),
                FocusedStrokeThickness = 0,
                UnfocusedStrokeThickness = 0,
                ReserveSpaceForAssistiveLabels = false
            };
            var lineSeparator = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = _commentsPanel?.CommentsPanelBodyTextColor,
                HorizontalOptions = LayoutOptions.Fill
            };
            editEntryContainer.Add(editTextInputLayout, 0, 0);
            editEntryContainer.Add(lineSeparator, 0, 1);
            var editButtonRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.End,
                Spacing = 8
            };
            var editCancelButton = new Button
            {
                Text = SfPdfViewerResources.GetLocalizedString("Cancel") ?? "Cancel",
                TextColor = _commentsPanel?.GetCommentsPanelCancelButtonColor(),
                BackgroundColor = _commentsPanel?.GetCommentsPanelContentBackgroundColor(),
                FontSize = 14,
                WidthRequest = 84,
                HeightRequest = 40,
                CornerRadius = 20,
                Padding = new Thickness(8, 0)
            };
            editCancelButton.SetAccessibility("Cancel");
            SemanticProperties.SetDescription(editCancelButton, "Cancels editing the comment.");
            var saveButton = new Button
            {
                Text = SfPdfViewerResources.GetLocalizedString("Save") ?? "Save",
                TextColor = _commentsPanel?.GetCommentsPanelActionButtonTextColor(),
                BackgroundColor = _commentsPanel?.GetCommentsPanelActionButtonBackgroundColor(),
                FontSize = 14,
                WidthRequest = 68,
                HeightRequest = 40,
                CornerRadius = 20,
                Padding = new Thickness(8, 0),
                IsEnabled = !string.IsNullOrWhiteSpace(commentEntry.Text) && commentEntry.Text != (_originalCommentText ?? string.Empty)
            };
            saveButton.SetAccessibility("Save");
            SemanticProperties.SetDescription(saveButton, "Saves the updated comment text.");
            commentEntry.TextChanged += (s, e) =>
            {
                saveButton.IsEnabled = !string.IsNullOrWhiteSpace(commentEntry.Text) && commentEntry.Text != (_originalCommentText ?? string.Empty);
            };

            editButtonRow.Children.Add(editCancelButton);
            editButtonRow.Children.Add(saveButton);
            editPopupContent.Add(editEntryContainer, 0, 0);
            editPopupContent.Add(editButtonRow, 0, 1);
            popupFrame.Content = editPopupContent;
            // The popup's root is a full-size grid with 40% black behind the card. A tap on it
            // closes the popup.
            editPopup.Content = new Grid
            {
                BackgroundColor = Microsoft.Maui.Graphics.Color.FromRgba(0f, 0f, 0f, 0.4f), // Transparent black background
                Children =
                {
                    popupFrame
                }
            };
            var backgroundTapGesture = new TapGestureRecognizer();
            backgroundTapGesture.Tapped += (s, e) =>
            {
                var sfPdfViewer = _commentsPanel?.Parent as SfPdfViewer;
                if (sfPdfViewer != null)
                {
                    if (editPopup.Parent != null)
                    {
                        sfPdfViewer.Children.Remove(editPopup);
                    }
                }
            };
            ((Grid)editPopup.Content).GestureRecognizers.Add(backgroundTapGesture);
            // The card carries its own tap recognizer with an empty command, kept separate from
            // the dim background's closing recognizer.
            popupFrame.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() => { })
            });
            // Cancel closes the popup without touching the Comment. The Parent check makes a
            // repeated close do nothing.
            editCancelButton.Clicked += (s, e) =>
            {
                var sfPdfViewer = _commentsPanel?.Parent as SfPdfViewer;
                if (sfPdfViewer != null)
                {
                    if (editPopup.Parent != null)
                    {
                        sfPdfViewer.Children.Remove(editPopup);
                    }
                }
            };
            // Save trims the text, and writes it only when it is non-empty and differs from the
            // baseline. It then updates the Comment, the baseline, the modified time (local clock)
            // and both labels. The popup closes whether or not anything was written.
            saveButton.Clicked += (s, e) =>
            {
                string newText = commentEntry.Text?.Trim();
                if (!string.IsNullOrEmpty(newText) && newText != (_originalCommentText ?? string.Empty))
                {
                    Comment.Text = newText;
                    _originalCommentText = newText;
                    Comment.ModifiedDate = DateTime.Now;

                    // Update the comment text label
                    if (_commentTextLabel != null)
                        _commentTextLabel.Text = newText;

                    if (_dateLabelReference != null)
                        _dateLabelReference.Text = Comment.ModifiedDate.ToString("MMM dd, h:mm tt");
                }
                var sfPdfViewer = _commentsPanel?.Parent as SfPdfViewer;
                if (sfPdfViewer != null)
                {
                    if (editPopup.Parent != null)
                    {
                        sfPdfViewer.Children.Remove(editPopup);
                    }
                }
            };
            // The popup is attached only now, after all handlers are wired. Every close path
            // removes it from this same viewer.
            var sfPdfViewer2 = _commentsPanel?.Parent as SfPdfViewer;
            if (sfPdfViewer2 != null)
            {
                sfPdfViewer2.Children.Add(editPopup);
            }
        }
        #endregion
    }
}
