/*
 * Lists PDF annotations as comments in a side panel, with one CommentPageSection per page kept in
 * ascending page order inside a scrollable StackLayout. The viewer fills the list in bulk through
 * UpdateAnnotations, which builds empty sections on a worker and then adds the filled sections in
 * batches of three, or edits it one annotation at a time through InsertAnnotation,
 * RemoveAnnotation and UpdateTime. The selected item is held in selectedAnnotationItem and passed
 * on to the viewer through GoToPage, SelectAnnotation and DeselectAnnotation. Edit menus float
 * over the list as children of the root AbsoluteLayout, placed at computed coordinates. The panel
 * reaches the viewer only when its direct Parent is an SfPdfViewer.
 */
using System.Diagnostics;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using Syncfusion.Maui.Core;
using Syncfusion.Maui.Themes;
using static Microsoft.Maui.Controls.AbsoluteLayout;
using static Syncfusion.Maui.PdfViewer.AnnotationCommentView;
using static Syncfusion.Maui.PdfViewer.SfPdfViewer;
using Point = Microsoft.Maui.Graphics.Point;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// ContentView that acts as a theme element; in the constructor ApplyDynamicStyles runs before
    /// InitializeComponent, so the colour getters read while the views are built already see
    /// whatever theme setup has been applied by then.
    /// </summary>
    internal class CommentsPanel : ContentView, IThemeElement
    {
        /// <summary>
        /// Two-row grid: row 0 is the fixed 56-unit header and row 1 the scroll area with the empty
        /// message over it; on phones it is the direct child of the root layout, elsewhere it
        /// shares a grid with the resize handle.
        /// </summary>
        internal CustomGrid mainLayout;
        private Label? titleLabel;
        private ToolbarButtonIcon? closeIcon;
        private StackLayout? contentLayout;
        private Label? emptyMessage;
        internal ScrollView? scrollView;
        private BoxView? topSeparator;
        /// <summary>
        /// Created only off Android and iOS phones; it stays null on those phones, which is why
        /// ApplyPanelStyle checks it.
        /// </summary>
        private BoxView? resizeHandler;
        /// <summary>
        /// Starting WidthRequest for the non-phone layout; later resizes change WidthRequest, not
        /// this field.
        /// </summary>
        private double panelWidth = ToolbarConstants.CommentsPanelWidth;
        /// <summary>
        /// WidthRequest captured when a resize pan starts; each Running update's TotalX is measured
        /// against it.
        /// </summary>
        private double panStartWidth;
        /// <summary>
        /// Same dictionary object the caller passed to UpdateAnnotationsAsync, keyed by page
        /// number; Unload clears it.
        /// </summary>
        private SortedDictionary<int, List<Annotation>> pageAnnotations;
        /// <summary>
        /// The one item shown as selected, or null; set by SelectAnnotationItem and cleared by
        /// DeselectAnnotation, DeSelectAnnotationItem, RemoveAnnotation and Close.
        /// </summary>
        private AnnotationItem? selectedAnnotationItem;
        /// <summary>
        /// Menu currently on the root layout and the button it hangs from; ShowAnnotationEditMenu
        /// sets both together and HideAnnotationEditMenus clears both together.
        /// </summary>
        internal Border? _activeEditMenu;
        internal MaterialIconButton? _activeEditMenuAnchorButton;
        /// <summary>
        /// Root of the panel's content; because it is an AbsoluteLayout, edit menus can be laid out
        /// at exact panel coordinates above the list.
        /// </summary>
        private AbsoluteLayout? _rootAbsoluteLayout;
        /// <summary>
        /// When SelectAnnotation finds this annotation, its item is selected with the more button
        /// hidden, and the field is reset to null once the annotation is found.
        /// </summary>
        internal Annotation? SuppressMoreForAnnotation = null;
        internal string Author;
        /// <summary>
        /// Read-only wrappers over the private bindable properties declared below; they return the
        /// theme resource value once OnControlThemeChanged has bound one, otherwise the property
        /// default.
        /// </summary>
        internal Color CommentsPanelBackgroundColor { get { return (Color)GetValue(CommentsPanelBackgroundColorProperty); } }
        internal Color CommentsPanelHeaderSeparatorColor { get { return (Color)GetValue(CommentsPanelHeaderSeparatorColorProperty); } }
        internal Color CommentsPanelTitleTextColor { get { return (Color)GetValue(CommentsPanelTitleTextColorProperty); } }
        internal Color CommentsPanelBodyTextColor { get { return (Color)GetValue(CommentsPanelBodyTextColorProperty); } }
        internal Color CommentsPanelItemHoverBackgroundColor { get { return (Color)GetValue(CommentsPanelItemHoverBackgroundColorProperty); } }
        internal Color CommentsPanelActionButtonBackgroundColor { get { return (Color)GetValue(CommentsPanelActionButtonBackgroundColorProperty); } }
        internal Color CommentsPanelActionButtonTextColor { get { return (Color)GetValue(CommentsPanelActionButtonTextColorProperty); } }
        internal Color CommentsPanelEditMenuBackgroundColor { get { return (Color)GetValue(CommentsPanelEditMenuBackgroundColorProperty); } }
        internal Color CommentsPanelCancelButtonColor { get { return (Color)GetValue(CommentsPanelCancelButtonColorProperty); } }
        internal Color CommentsPanelContentBackgroundColor { get { return (Color)GetValue(CommentsPanelContentBackgroundColorProperty); } }
        /// <summary>
        /// Text shown after the title; setting it runs OnAnnotationsCountChanged, which rewrites
        /// titleLabel.
        /// </summary>
        internal string CommentsPanelCountString
        {
            get { return (string)GetValue(CommentsPanelCountStringProperty); }
            set { SetValue(CommentsPanelCountStringProperty, value); }
        }

        /// <summary>
        /// Sections built by PrepareAnnotationData, one per page with at least one annotation, in
        /// ascending page order; ApplyAnnotationChangesToUI fills and shows them, and each bulk
        /// update clears and refills the list.
        /// </summary>
        private List<CommentPageSection> preparedPageSections = [];
        /// <summary>
        /// Set by PrepareAnnotationData when any page list is non-empty; after a bulk update it
        /// decides whether the empty message is shown and whether any sections are added.
        /// </summary>
        private bool hasAnnotations = false;

        internal CommentsPanel()
        {
            ApplyDynamicStyles();
            InitializeComponent();
        }

        /// <summary>
        /// Builds the view tree once. The header grid stacks a top separator, the title and
        /// close-icon row and a bottom separator in one cell, and the close icon's tap goes to
        /// CloseIcon_Tapped. Row 1 places the empty message over the scroll view in one cell,
        /// visible by default, and scrolling goes to OnScrollViewScrolled. On Android or iOS phones
        /// the panel fills its parent below a 64-unit top margin; elsewhere it keeps that margin,
        /// sits at the end with panelWidth and gets a one-unit drag handle on its left edge.
        /// Colours are read from the properties at this point.
        /// </summary>
        private void InitializeComponent()
        {
            _rootAbsoluteLayout = new AbsoluteLayout();
            AbsoluteLayout.SetLayoutFlags(_rootAbsoluteLayout, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(_rootAbsoluteLayout, new Rect(0, 0, 1, 1));

            mainLayout = new CustomGrid
            {
                RowDefinitions = [new RowDefinition { Height = 56 }, new RowDefinition { Height = GridLength.Star }]
            };

            //Page level accessibility
            mainLayout.SetAccessibility("Comments Panel", "");
            SemanticProperties.SetDescription(mainLayout, "Panel displaying comments and replies for the PDF document.");
            AbsoluteLayout.SetLayoutFlags(mainLayout, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(mainLayout, new Rect(0, 0, 1, 1));

            // Header layout with fixed height
            var headerLayout = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = 56 }
                },
                Padding = new Thickness(16, 0, 20, 0)
            };

            // Comments title
            titleLabel = new Label
            {
                Text = SfPdfViewerResources.GetLocalizedString("Comments") + CommentsPanelCountString,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Center,
                FontSize = 16,
                TextColor = CommentsPanelTitleTextColor
            };
            titleLabel.SetAccessibility("Comments", "");
            SemanticProperties.SetHeadingLevel(titleLabel, SemanticHeadingLevel.Level1);

            // Close icon
            closeIcon = new ToolbarButtonIcon(ToolbarMaterialFontName.Close, null)
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 0, -20, 0),
            };
            closeIcon.SetAccessibility("Close comments panel", "");
            var closeIconTapGesture = new TapGestureRecognizer();
            closeIconTapGesture.Tapped += CloseIcon_Tapped;
            closeIcon.GestureRecognizers.Add(closeIconTapGesture);

            headerLayout.Children.Add(closeIcon);
            Grid.SetColumn(closeIcon, 1);

            headerLayout.Children.Add(titleLabel);
            Grid.SetColumn(titleLabel, 0);

            var sepRow0 = new BoxView
            {
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.End,
                Color = CommentsPanelHeaderSeparatorColor
            };

            topSeparator = new BoxView
            {
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Start,
                Color = CommentsPanelHeaderSeparatorColor
            };

            var headerGrid = new Grid
            {
                Children =
                {
                    topSeparator,
                    headerLayout,
                    sepRow0
                }
            };
            mainLayout.Children.Add(headerGrid);
            Grid.SetRow(headerGrid, 0);

            // ------------ scrollable content ------------
            contentLayout = new StackLayout { Spacing = 0 };
            emptyMessage = new Label
            {
                Text = SfPdfViewerResources.GetLocalizedString("NoComments") ?? "No Comments available",
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 20),
                IsVisible = true,
                TextColor = CommentsPanelBodyTextColor
            };
            emptyMessage.SetAccessibility("", "");
            SemanticProperties.SetDescription(emptyMessage, "No comments are currently available.");

            scrollView = new ScrollView
            {
                Content = contentLayout,
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill
            };
            scrollView.SetAccessibility("Comments list", "");
            SemanticProperties.SetDescription(scrollView, "Scroll to view all comments and replies.");
            scrollView.Scrolled += OnScrollViewScrolled;

            var scrollViewGrid = new Grid
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                Children =
                {
                    scrollView,
                    emptyMessage
                }
            };
            mainLayout.Children.Add(scrollViewGrid);
            Grid.SetRow(scrollViewGrid, 1);

            bool isAndroidOrIOSMobile = DeviceInfo.Current.Idiom == DeviceIdiom.Phone && (
                                       DeviceInfo.Current.Platform == DevicePlatform.Android ||
                                       DeviceInfo.Current.Platform == DevicePlatform.iOS);

            if (isAndroidOrIOSMobile)
            {
                this.WidthRequest = -1;
                this.HorizontalOptions = LayoutOptions.Fill;
                this.VerticalOptions = LayoutOptions.Fill;
                Margin = new Thickness(0, 64, 0, 0);
                _rootAbsoluteLayout.Children.Add(mainLayout);
                Content = _rootAbsoluteLayout;
            }
            else
            {
                Margin = new Thickness(0, 64, 0, 0);
                WidthRequest = panelWidth;
                HorizontalOptions = LayoutOptions.End;

                resizeHandler = new BoxView
                {
                    WidthRequest = 1,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.Fill,
                    Color = CommentsPanelHeaderSeparatorColor
                };

                var panGesture = new PanGestureRecognizer();
                panGesture.PanUpdated += ResizeHandler_PanUpdated;
                resizeHandler.GestureRecognizers.Add(panGesture);

                var mainGrid = new Grid();
                mainGrid.Children.Add(mainLayout);
                mainGrid.Children.Add(resizeHandler);
                AbsoluteLayout.SetLayoutFlags(mainGrid, AbsoluteLayoutFlags.All);
                AbsoluteLayout.SetLayoutBounds(mainGrid, new Rect(0, 0, 1, 1));

                _rootAbsoluteLayout.Children.Add(mainGrid);
                Content = _rootAbsoluteLayout;
            }
            ApplyPanelStyle();
        }

        /// <summary>
        /// Closing is requested by setting the viewer's IsCommentsPanelVisible property to false
        /// rather than by removing the panel here; if the direct parent is not the viewer, the tap
        /// does nothing.
        /// </summary>
        private void CloseIcon_Tapped(object? sender, TappedEventArgs e)
        {
            if (Parent is SfPdfViewer pdfViewer)
                pdfViewer.SetValue(SfPdfViewer.IsCommentsPanelVisibleProperty, false);
        }

        /// <summary>
        /// Only the Started and Running states are handled, so when a pan completes or is cancelled
        /// the last accepted width stays in place.
        /// </summary>
        private void ResizeHandler_PanUpdated(object? sender, PanUpdatedEventArgs e)
        {
            if (e.StatusType == GestureStatus.Started)
            {
                // WidthRequest is recorded rather than the measured Width, because the Running
                // branch writes WidthRequest back.
                panStartWidth = WidthRequest;
            }
            else if (e.StatusType == GestureStatus.Running)
            {
                // TotalX is measured from the start of the pan, so it is applied to the width
                // recorded when the pan started. The handle sits on
                // the left edge, so dragging left (negative X) makes the panel wider. A width
                // outside the minimum and maximum is ignored, not clamped.
                var newWidth = panStartWidth - e.TotalX;
                // Example: start width 300, drag 50 left gives TotalX -50 and a new width of 350,
                // which is applied only if it lies within both constants; a width outside them
                // leaves the previous width.
                if (newWidth >= ToolbarConstants.CommentsPanelMinWidth && newWidth <= ToolbarConstants.CommentsPanelMaxWidth)
                {
                    WidthRequest = newWidth;
                }
            }
        }

        /// <summary>
        /// Climbs from e through each Parent and returns the first explicit FlowDirection on a
        /// VisualElement, treating MatchParent as "keep climbing" and passing over non-visual
        /// elements. Example: an item set to MatchParent inside a section set to RightToLeft yields
        /// RightToLeft.
        /// </summary>
        internal FlowDirection GetEffectiveFlowDirection(Element e)
        {
            Element? parent = e;

            while (parent != null)
            {
                if (parent is VisualElement visualElement &&
                    visualElement.FlowDirection != FlowDirection.MatchParent)
                {
                    return visualElement.FlowDirection;
                }

                // The loop ends when the chain runs out; the value returned after it is then
                // left-to-right.
                parent = parent.Parent;
            }

            // Default if no RTL was found
            return FlowDirection.LeftToRight;
        }

        /// <summary>
        /// Adds a single annotation without rebuilding the list. It reuses the section for the
        /// annotation's page when one exists, otherwise it creates a section and inserts it so the
        /// sections stay in ascending page order. The empty message is hidden, the count refreshed,
        /// and the new item selected with scrollPdf true and scroll false, so the viewer goes to
        /// the page and selects the annotation while the list itself is not scrolled. A null
        /// annotation, or a call before contentLayout exists, is ignored.
        /// </summary>
        internal void InsertAnnotation(Annotation annotation)
        {
            if (annotation == null || contentLayout == null) return;

            int pageNumber = annotation.PageNumber;
            CommentPageSection? targetSection = null;
            bool sectionExists = false;
            AnnotationItem? addedItem = null;

            // Check if a section for this page already exists
            foreach (var child in contentLayout.Children)
            {
                if (child is CommentPageSection section && section.PageNumber == pageNumber)
                {
                    sectionExists = true;
                    targetSection = section;
                    break;
                }
            }

            // The two values are set together in the search above, so both conditions always
            // agree.
            if (sectionExists && targetSection != null)
            {
                // Add the annotation to the existing section
                addedItem = targetSection.AddAnnotation(annotation);

                if (emptyMessage != null)
                    emptyMessage.IsVisible = false;
            }
            else
            {
                // Create a new page section for this annotation
                var newPageSection = new CommentPageSection(pageNumber, this);
                addedItem = newPageSection.AddAnnotation(annotation);

                // Find the correct position to insert the new page section
                int insertIndex = 0;
                bool inserted = false;

                // Find the correct position based on page number
                for (int i = 0; i < contentLayout.Children.Count; i++)
                {
                    if (contentLayout.Children[i] is CommentPageSection existingSection)
                    {
                        // A page equal to an existing section's page cannot reach here, because
                        // that section would have been found above.
                        if (pageNumber < existingSection.PageNumber)
                        {
                            insertIndex = i;
                            inserted = true;
                            break;
                        }
                    }
                }

                // If we didn't find a position, add to the end
                if (!inserted)
                {
                    insertIndex = contentLayout.Children.Count;
                }

                contentLayout.Children.Insert(insertIndex, newPageSection);

                if (emptyMessage != null)
                    emptyMessage.IsVisible = false;
            }

            // Select it after adding
            if (addedItem != null)
            {
                // The count comes from the viewer's annotation collection, so it is refreshed
                // before the selection rather than derived from the panel's items.
                UpdateCommentsPanelCountString();
                SelectAnnotationItem(addedItem, true, false);
            }
        }

        /// <summary>
        /// Sets the annotation's ModifiedDate to the current local time and, if the annotation has
        /// an item in its page's section, rewrites labels in the first Grid of the item's
        /// MainBorder content. The label at row 1, column 1 gets the time as abbreviated month,
        /// day, hour, minutes and AM/PM; for free text annotations the label at row 2, column 1
        /// gets the annotation text. If those labels are not found, only the model changes.
        /// </summary>
        internal void UpdateTime(Annotation annotation)
        {
            if (annotation == null) return;

            //  set the modified date here, the panel always displays the current modified timestamp.
            annotation.ModifiedDate = DateTime.Now;
            if (contentLayout is not null)
            {
                foreach (var pageSection in contentLayout.Children.OfType<CommentPageSection>())
                {
                    if (pageSection.PageNumber == annotation.PageNumber)
                    {
                        foreach (var item in pageSection.annotationsContainer.Children.OfType<AnnotationItem>())
                        {
                            if (item.Annotation == annotation)
                            {
                                // This local contentLayout is the item's border content, not the
                                // panel's list field of the same name.
                                var contentLayout = item.MainBorder.Content as StackLayout;
                                var comment = contentLayout?.Children.FirstOrDefault() as Grid;
                                var modifiedDateTime = comment?.Children.OfType<Label>()
                                        .FirstOrDefault(l => (Grid.GetRow(l) == 1 && Grid.GetColumn(l) == 1));
                                string dateTime = DateTime.Now.ToString("MMM dd, h:mm tt");
                                if (modifiedDateTime != null)
                                {
                                    modifiedDateTime.Text = dateTime;
                                }
                                if (annotation is FreeTextAnnotation freeTextAnnotation)
                                {
                                    annotation.Text = freeTextAnnotation.Text;
                                    var commentTextLabel = comment?.Children.OfType<Label>()
                                       .FirstOrDefault(l => Grid.GetRow(l) == 2 && Grid.GetColumn(l) == 1);
                                    if (commentTextLabel != null)
                                        commentTextLabel.Text = annotation.Text;
                                }
                                // Stops scanning this page's items after the match; other sections
                                // are still visited but fail the page-number test.
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the viewer's annotation count as the count string, and the property change
        /// handler then puts it in the title; for example four annotations give a count string of
        /// "4". Without a parent viewer the count is left as it was.
        /// </summary>
        internal void UpdateCommentsPanelCountString()
        {
            if (Parent is SfPdfViewer viewer)
            {
                this.CommentsPanelCountString = viewer.Annotations.Count.ToString();
            }
        }

        /// <summary>
        /// The open menu was placed using the scroll offset at the moment it opened, so any scroll
        /// closes it rather than leaving it apart from its button.
        /// </summary>
        private void OnScrollViewScrolled(object? sender, ScrolledEventArgs e)
        {
            if (_activeEditMenu != null && _activeEditMenuAnchorButton != null && _rootAbsoluteLayout != null && _rootAbsoluteLayout.Children.Contains(_activeEditMenu))
            {
                HideAnnotationEditMenus();
            }
        }

        /// <summary>
        /// Shows one edit menu at a time, below its anchor button and right-aligned to it, in panel
        /// coordinates. The position is the sum of the X and Y of the button and of each visual
        /// parent up to the panel, minus the scroll offset, because those parents lie inside the
        /// scrolled content. If no AnnotationItem is found among the button's ancestors, nothing is
        /// shown and both active fields are cleared.
        /// </summary>
        internal void ShowAnnotationEditMenu(Border editMenu, MaterialIconButton anchorButton)
        {
            if (_rootAbsoluteLayout == null || editMenu == null || anchorButton == null)
            {
                return;
            }

            // Any menu already open is removed first, so only the new one stays on the root
            // layout.
            HideAnnotationEditMenus();

            _activeEditMenu = editMenu;
            _activeEditMenuAnchorButton = anchorButton;

            Point anchorAbsCoordsRelative = new Point(anchorButton.X, anchorButton.Y);
            var currentParent = anchorButton.Parent as VisualElement;
            Element? visibleCommentsPanelAncestor = null;

            double totalX = anchorAbsCoordsRelative.X;
            double totalY = anchorAbsCoordsRelative.Y;

            // The walk ends at the panel itself or where the chain meets a parent that is not a
            // VisualElement.
            while (currentParent != null && currentParent != this)
            {
                totalX += currentParent.X;
                totalY += currentParent.Y;
                if (currentParent is AnnotationItem item)
                {
                    visibleCommentsPanelAncestor = item;
                }
                currentParent = currentParent.Parent as VisualElement;
            }
            if (visibleCommentsPanelAncestor == null)
            {
                _activeEditMenu = null;
                _activeEditMenuAnchorButton = null;
                return;
            }

            double scrollY = scrollView?.ScrollY ?? 0;

            double menuX = totalX;
            double menuY = totalY - scrollY;

            // Use the menu's current width and height
            double menuWidth = editMenu.WidthRequest > 0 ? editMenu.WidthRequest : 130;
            double menuHeight = editMenu.HeightRequest > 0 ? editMenu.HeightRequest : 165;

            // Add 5px gap below
            menuX = (menuX + anchorButton.Width) - menuWidth - 5;
            menuY = menuY + anchorButton.Height + 5;
            // Clamp to panel bounds
            if (menuX + menuWidth > this.Width)
                menuX = this.Width - menuWidth - 5;
            if (menuX < 0) menuX = 5;
            // Example: panel height 500 and a 165-high menu wanted at Y 400 would end at 565, so Y
            // becomes 500 - 165 - 5 = 330; the negative checks then keep it at least 5 units from
            // the top and left.
            if (menuY + menuHeight > this.Height)
                menuY = this.Height - menuHeight - 5;
            if (menuY < 0) menuY = 5;

            // With flags set to None the rectangle is read as absolute units, not proportions of
            // the root layout.
            AbsoluteLayout.SetLayoutBounds(editMenu, new Rect(menuX, menuY, menuWidth, menuHeight));
            AbsoluteLayout.SetLayoutFlags(editMenu, AbsoluteLayoutFlags.None);

            // The check keeps the same menu from being added twice when it is already on the
            // layout.
            if (!_rootAbsoluteLayout.Children.Contains(editMenu))
            {
                _rootAbsoluteLayout.Children.Add(editMenu);
            }
        }

        /// <summary>
        /// Removes the active menu and clears both active fields only when that menu is actually on
        /// the root layout; otherwise the fields keep their values.
        /// </summary>
        internal void HideAnnotationEditMenus()
        {
            if (_activeEditMenu != null && _rootAbsoluteLayout != null && _rootAbsoluteLayout.Children.Contains(_activeEditMenu))
            {
                _rootAbsoluteLayout.Children.Remove(_activeEditMenu);
                _activeEditMenu = null;
                _activeEditMenuAnchorButton = null;
            }
        }

        // Public method to close active reply input in all annotations
        internal void CloseActiveReplyInputs()
        {
            if (contentLayout == null) return;

            // Every item in every section, collapsed or not, gets CloseReplyInput.
            foreach (var pageSection in contentLayout.Children.OfType<CommentPageSection>())
            {
                foreach (var item in pageSection.annotationsContainer.Children.OfType<AnnotationItem>())
                {
                    item.CloseReplyInput();
                }
            }
        }

        /// <summary>
        /// Removes an annotation's item from its page's section; when that leaves the section
        /// empty, the section is removed and the empty message comes back if no section with items
        /// remains. The selection is dropped if it pointed at this annotation, and the count is
        /// refreshed even when the section's RemoveAnnotation returns false. An annotation whose
        /// page has no section returns early with nothing changed.
        /// </summary>
        internal void RemoveAnnotation(Annotation annotation)
        {
            if (annotation == null || contentLayout == null) return;

            int pageNumber = annotation.PageNumber;
            CommentPageSection? pageSection = null;

            // Find the page section for this annotation
            foreach (var child in contentLayout.Children)
            {
                if (child is CommentPageSection section && section.PageNumber == pageNumber)
                {
                    pageSection = section;
                    break;
                }
            }

            if (pageSection == null)
                return;

            if (pageSection.RemoveAnnotation(annotation))
            {
                if (pageSection.AnnotationCount == 0)
                {
                    contentLayout.Children.Remove(pageSection);

                    // Update empty message visibility
                    bool hasRemainingAnnotations = false;
                    foreach (var child in contentLayout.Children)
                    {
                        if (child is CommentPageSection section && section.AnnotationCount > 0)
                        {
                            hasRemainingAnnotations = true;
                            break;
                        }
                    }

                    if (!hasRemainingAnnotations && emptyMessage != null)
                    {
                        emptyMessage.IsVisible = true;
                    }
                }
            }

            // Update the selected item if needed
            if (selectedAnnotationItem?.Annotation == annotation)
            {
                selectedAnnotationItem = null;
            }
            UpdateCommentsPanelCountString();
        }

        /// <summary>
        /// Full rebuild: stores the dictionary, builds empty sections on a worker through Task.Run,
        /// then clears the list on the main thread, adds the filled sections in batches and finally
        /// refreshes the count.
        /// </summary>
        internal async Task UpdateAnnotationsAsync(SortedDictionary<int, List<Annotation>> annotations)
        {
            pageAnnotations = annotations;
            await Task.Run(() => PrepareAnnotationData(annotations));

            // Apply the changes to UI
            await ApplyAnnotationChangesToUI(annotations);

            // Update comments panel count
            UpdateCommentsPanelCountString();
        }

        // Store the prepared model in the class
        private void PrepareAnnotationData(SortedDictionary<int, List<Annotation>> annotations)
        {
            // Clear existing data
            preparedPageSections.Clear();
            // The list and the flag are reset before the null check, so a null or empty dictionary
            // leaves no sections, and the empty message is shown afterwards.
            hasAnnotations = false;

            // Check if we have any annotations
            if (annotations == null || annotations.Count == 0)
                return;

            // Create a copy of annotations to work with
            var sortedAnnotations = new SortedDictionary<int, List<Annotation>>(annotations);

            // Process each page with annotations
            foreach (var pageAnnotation in sortedAnnotations)
            {
                // Iteration follows ascending keys, so preparedPageSections comes out in page
                // order, which the batched adds keep.
                int pageNumber = pageAnnotation.Key;
                var pageAnnotationsList = pageAnnotation.Value;

                // Pages whose lists are null or empty get no section and do not set
                // hasAnnotations. Sections are created empty here; their annotations are added in
                // ApplyAnnotationChangesToUI.
                if (pageAnnotationsList == null || pageAnnotationsList.Count == 0)
                    continue;

                // We have annotations to display
                hasAnnotations = true;

                // Create a page section for this page number
                var pageSection = new CommentPageSection(pageNumber, this);

                // Add it to our prepared model
                preparedPageSections.Add(pageSection);
            }
        }

        // General method that applies changes for any platform
        private async Task ApplyAnnotationChangesToUI(SortedDictionary<int, List<Annotation>> annotations)
        {
            // Clear the content layout
            await MainThread.InvokeOnMainThreadAsync(() =>
            {
                // The old sections are removed in the same main-thread call that sets the empty
                // message, before any new batch is added.
                if (contentLayout != null)
                    contentLayout.Children.Clear();

                // Default state for empty message
                if (emptyMessage != null)
                {
                    emptyMessage.IsVisible = !hasAnnotations;
                }
            });

            // With no annotated page there is nothing to add, so the list stays cleared with the
            // message showing.
            if (!hasAnnotations)
                return;

            // Process in small batches
            const int batchSize = 3;
            // Each pass fills up to three sections, adds them in one main-thread call and then
            // waits 20 ms. Example: seven sections give batches of 3, 3 and 1, so three
            // main-thread adds with a pause after each.
            for (int i = 0; i < preparedPageSections.Count; i += batchSize)
            {
                // Create a batch of sections to add
                var batchSections = new List<CommentPageSection>();

                // Prepare the batch
                int currentBatchSize = Math.Min(batchSize, preparedPageSections.Count - i);
                for (int j = 0; j < currentBatchSize; j++)
                {
                    int sectionIndex = i + j;
                    if (sectionIndex < preparedPageSections.Count)
                    {
                        var pageSection = preparedPageSections[sectionIndex];
                        var pageNumber = pageSection.PageNumber;

                        // Add annotations for this page
                        if (annotations.TryGetValue(pageNumber, out var pageAnnotationsList))
                        {
                            // The annotations are added from a new list copied from the page's
                            // list, so the loop enumerates that snapshot rather than the caller's
                            // list.
                            var pageAnnotationsListCopy = pageAnnotationsList != null ? new List<Annotation>(pageAnnotationsList) : null;
                            if (pageAnnotationsListCopy != null)
                            {
                                foreach (var annotation in pageAnnotationsListCopy)
                                {
                                    pageSection.AddAnnotation(annotation);
                                }
                            }
                        }

                        batchSections.Add(pageSection);
                    }
                }

                // Add the batch to UI
                await MainThread.InvokeOnMainThreadAsync(() =>
                {
                    // Sections are appended in prepared order, so across batches the list remains
                    // sorted by page.
                    foreach (var section in batchSections)
                    {
                        contentLayout?.Children.Add(section);
                    }
                });

                // Small delay between batches with minimal processing
                await Task.Delay(20);
            }
        }

        /// <summary>
        /// Starts UpdateAnnotationsAsync without awaiting it and returns straight away with the
        /// panel's own preparedPageSections list wrapped in a finished task; what that list holds
        /// depends on how far the started update has run. The count is refreshed here and again
        /// when the async update ends.
        /// </summary>
        internal Task<List<CommentPageSection>> UpdateAnnotations(SortedDictionary<int, List<Annotation>> annotations)
        {
            // Start the async operation
            _ = UpdateAnnotationsAsync(annotations); // Keep the _ for fire and forget
            UpdateCommentsPanelCountString();
            // Return the prepared sections
            return Task.FromResult(preparedPageSections);
        }

        /// <summary>
        /// Shorthand that scrolls the list to the item and leaves the more button shown.
        /// </summary>
        internal void SelectAnnotationItem(AnnotationItem item, bool scrollPdf = true)
        {
            SelectAnnotationItem(item, scrollPdf, true, false);
        }

        /// <summary>
        /// Same as the full overload with the more button left shown.
        /// </summary>
        internal void SelectAnnotationItem(AnnotationItem item, bool scrollPdf, bool scroll)
        {
            SelectAnnotationItem(item, scrollPdf, scroll, false);
        }

        /// <summary>
        /// Deselects the previous item unless it is the same one, records the new item and selects
        /// it, showing the more button unless suppressMore is set, in which case it is hidden. With
        /// scrollPdf and a parent viewer, the viewer goes to the annotation's page and selects it
        /// there as well.
        /// </summary>
        internal void SelectAnnotationItem(AnnotationItem item, bool scrollPdf, bool scroll, bool suppressMore)
        {
            if (selectedAnnotationItem != null && selectedAnnotationItem != item)
            {
                selectedAnnotationItem.Deselect();
            }

            selectedAnnotationItem = item;
            item.Select(scroll, !suppressMore, false);
            if (suppressMore)
                item.HideMoreButton();

            if (scrollPdf && Parent is SfPdfViewer viewer)
            {
                viewer.GoToPage(item.Annotation.PageNumber);
                viewer.SelectAnnotation(item.Annotation);
            }
        }

        /// <summary>
        /// Selection coming from the viewer side: more menus, edit menus and reply inputs are
        /// closed first, then it returns early if this annotation is already selected. Otherwise it
        /// finds the item, expands a collapsed section, selects the item with scrollPdf false so
        /// the viewer is not asked to select again, and scrolls the list to it. An annotation with
        /// no item changes nothing beyond the closed menus.
        /// </summary>
        internal void SelectAnnotation(Annotation annotation)
        {
            if (annotation == null || contentLayout == null) return;

            // Hide any open more options before selecting new annotation
            HideAllCommentItemMoreOptions();

            CloseActiveReplyInputs();
            if (selectedAnnotationItem?.Annotation == annotation) return;

            bool annotationFound = false;

            foreach (var child in contentLayout.Children)
            {
                if (child is CommentPageSection pageSection)
                {
                    foreach (var innerChild in pageSection.annotationsContainer.Children)
                    {
                        if (innerChild is AnnotationItem item && item.Annotation == annotation)
                        {
                            // First expand the section if needed
                            if (!pageSection.annotationsContainer.IsVisible)
                            {
                                pageSection.ExpandSection();
                            }

                            // Then deselect previous and select the new item
                            if (selectedAnnotationItem != null && selectedAnnotationItem != item)
                            {
                                selectedAnnotationItem.Deselect();
                            }

                            // The one-shot flag applies only when it names this exact annotation.
                            bool suppress = (SuppressMoreForAnnotation == annotation);
                            SelectAnnotationItem(item, scrollPdf: false, scroll: true, suppress);

                            // Always reset SuppressMoreForAnnotation after use
                            SuppressMoreForAnnotation = null;

                            // Scroll to the visible item in the comments panel
                            if (scrollView != null)
                            {
                                // The item's Y plus its section's Y is used as the scroll target;
                                // the animated scroll is started without being awaited.
                                double itemY = item.Y + pageSection.Y;
                                scrollView.ScrollToAsync(0, itemY, true);
                            }

                            annotationFound = true;
                            break;
                        }
                    }

                    if (annotationFound)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Menus and reply inputs are closed even when annotation is null; then the annotation's
        /// item is found, deselected, and the panel's selection cleared without calling the viewer
        /// back, and the search stops.
        /// </summary>
        internal void DeselectAnnotation(Annotation annotation)
        {
            // Hide any open more options before deselecting
            HideAllCommentItemMoreOptions();

            CloseActiveReplyInputs();
            if (annotation == null || contentLayout == null) return;

            // Quick check: if this annotation isn't selected, skip the search
            if (!annotation.IsSelected && selectedAnnotationItem == null) return;

            foreach (var child in contentLayout.Children)
            {
                if (child is CommentPageSection pageSection)
                {
                    foreach (var innerChild in pageSection.annotationsContainer.Children)
                    {
                        if (innerChild is AnnotationItem item && item.Annotation == annotation)
                        {
                            item.Deselect();

                            // Send false to prevent double deselection of annotation
                            DeSelectAnnotationItem(item, false);

                            if (selectedAnnotationItem == item)
                            {
                                selectedAnnotationItem = null;
                            }
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the panel's selection whatever item is passed, and with scrollPdf asks the parent
        /// viewer to deselect the item's annotation.
        /// </summary>
        internal void DeSelectAnnotationItem(AnnotationItem item, bool scrollPdf = true)
        {
            selectedAnnotationItem = null;
            // Here the viewer is looked for at the direct Parent, as in the other methods.
            if (scrollPdf && Parent is SfPdfViewer viewer)
                viewer.DeselectAnnotation(item.Annotation);
        }

        public void ApplyDynamicStyles()
        {
            // Registers the viewer's theme resource set for this element; OnControlThemeChanged
            // then binds the colour properties to keys in it.
            this.InitializeThemeResources("SfPdfViewerTheme");
        }
        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {

        }
        /// <summary>
        /// Binds each colour property to its theme key with SetDynamicResource, so the property
        /// values follow later changes to those resources.
        /// </summary>
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            this.SetDynamicResource(CommentsPanelBackgroundColorProperty, "SfPdfViewerCommentsPanelBackgroundColor");
            this.SetDynamicResource(CommentsPanelHeaderSeparatorColorProperty, "SfPdfViewerCommentsPanelHeaderSeparatorColor");
            this.SetDynamicResource(CommentsPanelTitleTextColorProperty, "SfPdfViewerCommentsPanelTitleTextColor");
            this.SetDynamicResource(CommentsPanelBodyTextColorProperty, "SfPdfViewerCommentsPanelBodyTextColor");
            this.SetDynamicResource(CommentsPanelItemHoverBackgroundColorProperty, "SfPdfViewerCommentsPanelItemHoverBackgroundColor");
            this.SetDynamicResource(CommentsPanelActionButtonBackgroundColorProperty, "SfPdfViewerCommentsPanelActionButtonBackgroundColor");
            this.SetDynamicResource(CommentsPanelActionButtonTextColorProperty, "SfPdfViewerCommentsPanelActionButtonTextColor");
            this.SetDynamicResource(CommentsPanelEditMenuBackgroundColorProperty, "SfPdfViewerCommentsPanelEditMenuBackgroundColor");
            this.SetDynamicResource(CommentsPanelCancelButtonColorProperty, "SfPdfViewerCommentsPanelCancelButtonColor");
            this.SetDynamicResource(CommentsPanelContentBackgroundColorProperty, "SfPdfViewerCommentsPanelContentBackgroundColorColor");
        }

        /// <summary>
        /// Private colour properties whose defaults apply until a theme resource is bound; none has
        /// a change handler, so a new value shows only where a getter is read afterwards.
        /// </summary>
        private static readonly BindableProperty CommentsPanelBackgroundColorProperty =
      BindableProperty.Create(
          nameof(CommentsPanelBackgroundColor),
          typeof(Color),
          typeof(CommentsPanel),
          Color.FromArgb("#F7F2FB"),
          propertyChanged: null);

        private static readonly BindableProperty CommentsPanelHeaderSeparatorColorProperty =
      BindableProperty.Create(
          nameof(CommentsPanelHeaderSeparatorColor),
          typeof(Color),
          typeof(CommentsPanel),
          Color.FromArgb("#CAC4D0"),
          propertyChanged: null);

        private static readonly BindableProperty CommentsPanelTitleTextColorProperty =
      BindableProperty.Create(
          nameof(CommentsPanelTitleTextColor),
          typeof(Color),
          typeof(CommentsPanel),
          Color.FromArgb("#1C1B1F"),
          propertyChanged: null);

        private static readonly BindableProperty CommentsPanelBodyTextColorProperty =
      BindableProperty.Create(
          nameof(CommentsPanelBodyTextColor),
          typeof(Color),
          typeof(CommentsPanel),
          Color.FromArgb("#49454F"),
          propertyChanged: null);

        private static readonly BindableProperty CommentsPanelItemHoverBackgroundColorProperty =
      BindableProperty.Create(
          nameof(CommentsPanelItemHoverBackgroundColor),
          typeof(Color),
          typeof(CommentsPanel),
          Color.FromArgb("#EDE6F3"),
          propertyChanged: null);

        private static readonly BindableProperty CommentsPanelActionButtonBackgroundColorProperty =
      BindableProperty.Create(
          nameof(CommentsPanelActionButtonBackgroundColor),
          typeof(Color),
          typeof(CommentsPanel),
          Color.FromArgb("#6750A4"),
          propertyChanged: null);

        private static readonly BindableProperty CommentsPanelActionButtonTextColorProperty =
      BindableProperty.Create(
          nameof(CommentsPanelActionButtonTextColor),
          typeof(Color),
          typeof(CommentsPanel),
          Colors.White,
          propertyChanged: null);

        private static readonly BindableProperty CommentsPanelEditMenuBackgroundColorProperty =
      BindableProperty.Create(
          nameof(CommentsPanelEditMenuBackgroundColor),
          typeof(Color),
          typeof(CommentsPanel),
          Color.FromArgb("#EEE8F4"),
          propertyChanged: null);

        private static readonly BindableProperty CommentsPanelCancelButtonColorProperty =
      BindableProperty.Create(
          nameof(CommentsPanelCancelButtonColor),
          typeof(Color),
          typeof(CommentsPanel),
          Color.FromArgb("#1D192B"),
          propertyChanged: null);

        private static readonly BindableProperty CommentsPanelContentBackgroundColorProperty =
      BindableProperty.Create(
          nameof(CommentsPanelContentBackgroundColor),
          typeof(Color),
          typeof(CommentsPanel),
          Colors.Transparent,
          propertyChanged: null);

        /// <summary>
        /// Defaults to an empty string; every change runs OnAnnotationsCountChanged.
        /// </summary>
        private static readonly BindableProperty CommentsPanelCountStringProperty =
       BindableProperty.Create(
       nameof(CommentsPanelCountString),
       typeof(string),
       typeof(CommentsPanel),
       string.Empty,
       propertyChanged: OnAnnotationsCountChanged);

        /// <summary>
        /// Rebuilds the title as the localized comments text, a space and the new value, for
        /// example that text followed by " 4", through DispatcherUtils.Dispatch on the panel.
        /// Changes made before titleLabel exists are ignored.
        /// </summary>
        private static void OnAnnotationsCountChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is CommentsPanel panel && panel.titleLabel != null)
            {
                DispatcherUtils.Dispatch(panel, () =>
                {
                    panel.titleLabel.Text = SfPdfViewerResources.GetLocalizedString("Comments") + " " + newValue?.ToString();
                });
            }
        }

        /// <summary>
        /// Clears the stored dictionary, detaches the scroll handler, then runs Close, which
        /// detaches it again; removing a handler that is not attached has no effect in C#.
        /// </summary>
        internal void Unload()
        {
            pageAnnotations?.Clear();
            if (scrollView != null)
            {
                scrollView.Scrolled -= OnScrollViewScrolled;
            }
            Close();
        }

        /// <summary>
        /// Deselects the selected annotation in the panel first (DeselectAnnotation passes false,
        /// so the viewer is not called back), detaches scrolling, removes the panel from the
        /// viewer's children and leaves every section collapsed.
        /// </summary>
        internal void Close()
        {
            if (selectedAnnotationItem != null)
            {
                DeselectAnnotation(selectedAnnotationItem.Annotation);
                selectedAnnotationItem = null;
            }

            if (scrollView != null)
            {
                scrollView.Scrolled -= OnScrollViewScrolled;
            }

            if (this.Parent is SfPdfViewer parent)
                parent.Children.Remove(this);

            if (contentLayout != null)
            {
                foreach (var child in contentLayout.Children)
                {
                    if (child is CommentPageSection pageSection)
                    {
                        pageSection.CollapseSection();
                    }
                }
            }
        }

        /// <summary>
        /// Hides the more button and each reply's more buttons on every item in every section, then
        /// removes any open edit menu.
        /// </summary>
        internal void HideAllCommentItemMoreOptions()
        {
            if (contentLayout == null) return;

            foreach (var pageSection in contentLayout.Children.OfType<CommentPageSection>())
            {

                foreach (var item in pageSection.annotationsContainer.Children.OfType<AnnotationItem>())
                {
                    item.HideMoreButton();
                    item.HideAllReplyMoreButtons();
                }

            }
            HideAnnotationEditMenus();
        }

        /// <summary>
        /// Applies the background colour as it is at call time, clears mainLayout's margin and
        /// keeps the separator and resize handle one unit wide; the handle is null on phones and is
        /// skipped there.
        /// </summary>
        internal void ApplyPanelStyle()
        {
            this.BackgroundColor = this.CommentsPanelBackgroundColor; // Dynamic
            if (mainLayout != null)
                mainLayout.Margin = new Thickness(0);
            if (topSeparator != null)
                topSeparator.WidthRequest = 1;
            if (resizeHandler != null)
                resizeHandler.WidthRequest = 1;
        }

        /// <summary>
        /// These accessors return the current value of a colour property each time they are called.
        /// </summary>
        internal Color GetCommentsPanelBackgroundColor()
        {
            return this.CommentsPanelBackgroundColor;
        }

        internal Color GetCommentsPanelContentBackgroundColor()
        {
            return this.CommentsPanelContentBackgroundColor;
        }

        internal Color GetCommentsPanelItemHoverBackgroundColor()
        {
            return this.CommentsPanelItemHoverBackgroundColor;
        }

        internal Color GetCommentsPanelActionButtonBackgroundColor()
        {
            return this.CommentsPanelActionButtonBackgroundColor;
        }

        internal Color GetCommentsPanelActionButtonTextColor()
        {
            return this.CommentsPanelActionButtonTextColor;
        }

        internal Color GetCommentsPanelCancelButtonColor()
        {
            return this.CommentsPanelCancelButtonColor;
        }

        internal Color GetCommentsPanelEditMenuBackgroundColor()
        {
            return this.CommentsPanelEditMenuBackgroundColor;
        }
    }
}
