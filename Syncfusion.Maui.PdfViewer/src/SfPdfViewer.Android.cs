/*
 * Android-side part of the PDF viewer that builds the mobile annotation toolbars and the redaction
 * dialog, decides which toolbar sits in the bottom toolbar grid, and reacts to ink and eraser
 * setting changes. InitializeAnnotationToolbarViewMobile creates each toolbar and the redaction
 * dialog once and registers them, and RenderToolbarView later mounts a toolbar into
 * BottomToolbarGridViewMobile and shows it. RenderToolbarView keeps only one toolbar view visible
 * by hiding the view stored in previousToolbar before showing the next, then toggles the Edit,
 * Delete and DeleteSeparator items from SelectedAnnotation. The scroll handler switches the start
 * and end scroll indicators, and the two settings handlers push AnnotationSettings changes into
 * the page views, the eraser pointer and unconfirmed inks.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using System.ComponentModel;
using System.Linq;
using Syncfusion.Maui.Core;
using Syncfusion.Maui.Core.Internals;
using Syncfusion.Maui.Themes;
using Syncfusion.Maui.Toolbar;
using Color = Microsoft.Maui.Graphics.Color;
using Syncfusion.Compression;
using Syncfusion.Pdf.Redaction;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// PDF Viewer Control for .NET MAUI
    /// </summary>
    public partial class SfPdfViewer : SfView, ITouchListener, IThemeElement
    {
        #region Methods

        /// <summary>
        /// Each toolbar is created only while its field is still null, so calling this again adds
        /// nothing twice. A new toolbar is always stored in its field, but it is added to Toolbars
        /// only when Toolbars is not null, and because the field is then set, a later call will not
        /// retry the add.
        /// </summary>
        private void InitializeAnnotationToolbarViewMobile()
        {
            if (HighlightEditToolbarViewMobile == null)
            {
                HighlightEditToolbarViewMobile = new HighlightAnnotationToolbarView(this);
                Toolbars?.Add(HighlightEditToolbarViewMobile);
            }

            if (UnderlineEditToolbarViewMobile == null)
            {
                UnderlineEditToolbarViewMobile = new UnderlineAnnotationToolbarView(this);
                Toolbars?.Add(UnderlineEditToolbarViewMobile);
            }

            if (StrikeOutEditToolbarViewMobile == null)
            {
                StrikeOutEditToolbarViewMobile = new StrikeOutAnnotationToolbarView(this);
                Toolbars?.Add(StrikeOutEditToolbarViewMobile);
            }

            if (SquigglyEditToolbarViewMobile == null)
            {
                SquigglyEditToolbarViewMobile = new SquigglyAnnotationToolbarView(this);
                Toolbars?.Add(SquigglyEditToolbarViewMobile);
            }

            if (ShapeAnnotationsToolbarViewMobile == null)
            {
                ShapeAnnotationsToolbarViewMobile = new ShapeAnnotationsToolbarView(this);
                Toolbars?.Add(ShapeAnnotationsToolbarViewMobile);
            }

            if (StickyNoteIconsViewMobile == null)
            {
                StickyNoteIconsViewMobile = new StickyNoteIconsToolbarView(this);
                Toolbars?.Add(StickyNoteIconsViewMobile);
            }

            if (RedactionIconsViewMobile == null)
            {
                RedactionIconsViewMobile = new RedactionIconsToolbarView(this);
                Toolbars?.Add(RedactionIconsViewMobile);
            }

            // The close and create handlers are attached only when the dialog is first created, so
            // repeated calls never subscribe them twice.
            if (this.RedactionDialogMobile == null)
            {
                this.RedactionDialogMobile = new RedactionDialogMobile(this);
                this.RedactionDialogMobile.CloseRequested += RedactionDialogMobile_CloseRequested;
                this.RedactionDialogMobile.CreateRequested += RedactionDialogMobile_CreateRequested;
            }

            // The dialog sits in an overlay layout that spans three rows and three columns with
            // ZIndex 1, so it covers the whole toolbar grid when shown. The layout starts hidden.
            // Its background is read from PageSizeListViewBackgroundColor only here, at creation
            // time.
            if (RedactionDialogMobileLayout == null && this.RedactionDialogMobile != null)
            {
                RedactionDialogMobileLayout = new MoreOptionToolbarLayout()
                {
                    Background = PageSizeListViewBackgroundColor,
                    VerticalOptions = LayoutOptions.Fill,
                    HorizontalOptions = LayoutOptions.Fill,
                    IsVisible = false,
                    Padding = new Microsoft.Maui.Thickness(0),
                    ZIndex = 1
                };

                RedactionDialogMobileLayout.Content = this.RedactionDialogMobile;
                Grid.SetRowSpan(RedactionDialogMobileLayout, 3);
                Grid.SetColumnSpan(RedactionDialogMobileLayout, 3);
                // If ToolbarGridView is null, the layout is kept but never added. Since the field
                // is no longer null, later calls do not add it either.
                ToolbarGridView?.Children.Add(RedactionDialogMobileLayout);
            }

            if (TextMarkupToolbarViewMobile == null)
            {
                TextMarkupToolbarViewMobile = new TextMarkupToolbarView(this);
                Toolbars?.Add(TextMarkupToolbarViewMobile);
            }

            if (LineEditToolbarViewMobile == null)
            {
                LineEditToolbarViewMobile = new LineSecondaryAnnotationToolbarView(this);
                Toolbars?.Add(LineEditToolbarViewMobile);
            }

            if (ArrowEditToolbarViewMobile == null)
            {
                ArrowEditToolbarViewMobile = new ArrowSecondaryAnnotationToolbarView(this);
                Toolbars?.Add(ArrowEditToolbarViewMobile);
            }

            if (RectangleEditToolbarViewMobile == null)
            {
                RectangleEditToolbarViewMobile = new RectangleSecondaryAnnotationToolbarView(this);
                Toolbars?.Add(RectangleEditToolbarViewMobile);
            }

            if (CircleEditToolbarViewMobile == null)
            {
                CircleEditToolbarViewMobile = new CircleSecondaryAnnotationToolbarView(this);
                Toolbars?.Add(CircleEditToolbarViewMobile);
            }

            if (PolygonEditToolbarViewMobile == null)
            {
                PolygonEditToolbarViewMobile = new PolygonSecondaryAnnotationToolbarView(this);
                Toolbars?.Add(PolygonEditToolbarViewMobile);
            }

            if (PolylineEditToolbarViewMobile == null)
            {
                PolylineEditToolbarViewMobile = new PolylineSecondaryAnnotationToolbarView(this);
                Toolbars?.Add(PolylineEditToolbarViewMobile);
            }

            if (FreeTextEditToolbarViewMobile == null)
            {
                FreeTextEditToolbarViewMobile = new FreeTextSecondaryAnnotationToolbarView(this);
                Toolbars?.Add(FreeTextEditToolbarViewMobile);
            }

            if (InkEditToolbarViewMobile == null)
            {
                InkEditToolbarViewMobile = new InkSecondaryAnnotationToolbarView(this);
                Toolbars?.Add(InkEditToolbarViewMobile);
            }

            if (EraserEditToolbarViewMobile == null)
            {
                EraserEditToolbarViewMobile = new EraserSecondaryAnnotationToolbarView(this);
                Toolbars?.Add(EraserEditToolbarViewMobile);
            }

            if (StickyNoteEditToolbarViewMobile == null)
            {
                StickyNoteEditToolbarViewMobile = new StickyNoteSecondaryAnnotationToolbarView(this);
                Toolbars?.Add(StickyNoteEditToolbarViewMobile);
            }

            if (StampEditToolbarViewMobile == null)
            {
                StampEditToolbarViewMobile = new StampSecondaryAnnotationToolbarView(this);
                Toolbars?.Add(StampEditToolbarViewMobile);
            }
        }

        /// <summary>
        /// Shows the end indicator while the content can still scroll further right, and the start
        /// indicator once it has left the left edge. The one-unit margins absorb fractional
        /// offsets. For example, with content width 500 and view width 300 the end indicator shows
        /// while ScrollX is below 199, and the start indicator shows once ScrollX is above 1.
        /// </summary>
        private void ScrollView_ScrollChanged(object? sender, ScrollChangedEventArgs e)
        {
            SfInteractiveScrollView? scrollView = sender as SfInteractiveScrollView;
            if (ScrollableIndicatorEnd != null)
            {
                // When the sender is not an SfInteractiveScrollView or has no content, this test
                // fails and the end indicator is hidden.
                if (scrollView?.Content != null && scrollView.Content.Width - scrollView.Width - 1 > e.ScrollX)
                {
                    ScrollableIndicatorEnd.IsVisible = true;
                }
                else
                {
                    ScrollableIndicatorEnd.IsVisible = false;
                }
            }

            if (ScrollableIndicatorStart != null)
            {
                if (e.ScrollX > 1)
                {
                    ScrollableIndicatorStart.IsVisible = true;
                }
                else
                {
                    ScrollableIndicatorStart.IsVisible = false;
                }
            }
        }

        /// <summary>
        /// Shows the given toolbar and updates the visibility of its edit and delete items.
        /// </summary>
        /// <param name="e">The toolbar to show.</param>
        /// <param name="isVisible">The visibility applied to a toolbar that is already added.</param>
        internal void RenderToolbarView(Toolbar? e, bool isVisible)
        {
            // Nothing happens unless toolbars are shown and e is either null or marked visible.
            // With a null e the previous toolbar is only hidden, and previousToolbar still points
            // at that hidden view afterwards.
            if ((e == null || e.IsVisible) && ShowToolbars)
            {
                // Hiding the last shown view first keeps a single toolbar visible in the bottom
                // grid. If e is that same toolbar, it is hidden here and then given isVisible in
                // the branch below.
                if (previousToolbar!=null)
                {
                    previousToolbar.IsVisible = false;
                }

                // On the first call for a toolbar, its view is added to the bottom grid, and
                // IsAddedInView sends later calls to the else branch. The overlay view is used in
                // place of the scrollable one when it exists. The isVisible argument is not
                // applied on this first pass.
                if (e != null && !e.IsAddedInView)
                {
                    e.IsAddedInView = true;
                    if (e.OverlayToolbar != null)
                    {
                        BottomToolbarGridViewMobile?.Children.Add(e.OverlayToolbar);
                    }
                    else
                    {
                        BottomToolbarGridViewMobile?.Children.Add(e.ScrollableToolbar);
                    }

                    // Secondary toolbars show Delete and its separator whenever an annotation is
                    // selected, and show Edit only for a selected sticky note. For any other
                    // selected annotation Edit is left as it was. With nothing selected, Edit,
                    // Delete and the separator are all hidden.
                    if (e is SecondaryAnnotationToolbarView)
                    {
                        if (SelectedAnnotation != null)
                        {
                            if (SelectedAnnotation is StickyNoteAnnotation)
                            {
                                // Items are found by their Name in the scrollable toolbar. If the
                                // toolbar or a named item is missing, the lookup yields null and
                                // that item is skipped.
                                View? editSticky = e?.ScrollableToolbar?.Items.OfType<SfToolbarItem>().FirstOrDefault(l => l.Name == "Edit")?.View;
                                if (editSticky != null)
                                {
                                    editSticky.IsVisible = true;
                                }
                            }
                            View? deleteOption = e?.ScrollableToolbar?.Items.OfType<SfToolbarItem>().FirstOrDefault(p => p.Name == "Delete")?.View;
                            if (deleteOption != null)
                            {
                                deleteOption.IsVisible = true;
                            }

                            View? deleteSeparator = e?.ScrollableToolbar?.Items.OfType<SfToolbarItem>().FirstOrDefault(s => s.Name == "DeleteSeparator")?.View;
                            if (deleteSeparator != null)
                            {
                                deleteSeparator.IsVisible = true;
                            }
                        }
                        else
                        {
                            View? edit = e?.ScrollableToolbar?.Items.OfType<SfToolbarItem>().FirstOrDefault(t => t.Name == "Edit")?.View;
                            if (edit != null)
                            {
                                edit.IsVisible = false;
                            }

                            View? delete = e?.ScrollableToolbar?.Items.OfType<SfToolbarItem>().FirstOrDefault(x => x.Name == "Delete")?.View;
                            if (delete != null)
                            {
                                delete.IsVisible = false;
                            }

                            View? separator = e?.ScrollableToolbar?.Items.OfType<SfToolbarItem>().FirstOrDefault(y => y.Name == "DeleteSeparator")?.View;
                            if (separator != null)
                            {
                                separator.IsVisible = false;
                            }
                        }
                    }
                }
                else
                {
                    // A toolbar that is already mounted gets isVisible applied to the same view
                    // that was mounted, the overlay if present, otherwise the scrollable toolbar.
                    if (e != null )
                    {
                        if (e.OverlayToolbar != null)
                        {
                            e.OverlayToolbar.IsVisible = isVisible;
                        }
                        else if (e.ScrollableToolbar != null)
                        {
                            e.ScrollableToolbar.IsVisible = isVisible;
                        }

                        SecondaryAnnotationToolbarView? secondaryAnnotationToolbarView = e as SecondaryAnnotationToolbarView;
                        if (secondaryAnnotationToolbarView != null)
                        {
                            // The polygon toolbar always refreshes its border-style icons. A later
                            // branch also refreshes them on any secondary toolbar when the
                            // selection is a polygon.
                            if (e is PolygonSecondaryAnnotationToolbarView)
                            {
                                //Disable or Enable the border style icon based on selected annotation BorderStyle.
                                VisibleOrInVisibleBorderStyleIcon(secondaryAnnotationToolbarView);
                            }

                            // Same Edit, Delete and separator rules as on first mount, applied
                            // again each time a mounted secondary toolbar is rendered, so they
                            // follow the current selection.
                            if (SelectedAnnotation != null)
                            {
                                if (SelectedAnnotation is StickyNoteAnnotation)
                                {
                                    View? editSticky = e?.ScrollableToolbar?.Items.OfType<SfToolbarItem>().FirstOrDefault(l => l.Name == "Edit")?.View;
                                    if (editSticky != null)
                                    {
                                        editSticky.IsVisible = true;
                                    }
                                }
                                else if (SelectedAnnotation is PolygonAnnotation)
                                {
                                    //Disable or Enable the border style icon based on selected annotation BorderStyle.
                                    VisibleOrInVisibleBorderStyleIcon(secondaryAnnotationToolbarView);
                                }

                                View? deleteOption = e?.ScrollableToolbar?.Items.OfType<SfToolbarItem>().FirstOrDefault(p => p.Name == "Delete")?.View;
                                if (deleteOption != null)
                                {
                                    deleteOption.IsVisible = true;
                                }

                                View? deleteSeparator = e?.ScrollableToolbar?.Items.OfType<SfToolbarItem>().FirstOrDefault(s => s.Name == "DeleteSeparator")?.View;
                                if (deleteSeparator != null)
                                {
                                    deleteSeparator.IsVisible = true;
                                }
                            }
                            else
                            {
                                View? edit = e?.ScrollableToolbar?.Items.OfType<SfToolbarItem>().FirstOrDefault(t => t.Name == "Edit")?.View;
                                if (edit != null)
                                {
                                    edit.IsVisible = false;
                                }

                                View? delete = e?.ScrollableToolbar?.Items.OfType<SfToolbarItem>().FirstOrDefault(x => x.Name == "Delete")?.View;
                                if (delete != null)
                                {
                                    delete.IsVisible = false;
                                }

                                View? separator = e?.ScrollableToolbar?.Items.OfType<SfToolbarItem>().FirstOrDefault(y => y.Name == "DeleteSeparator")?.View;
                                if (separator != null)
                                {
                                    separator.IsVisible = false;
                                }
                            }
                        }
                    }
                }
                // The mounted view is stored so the next call can hide it. When e is null, neither
                // branch runs and previousToolbar is unchanged.
                if (e?.OverlayToolbar != null)
                {
                    previousToolbar = e?.OverlayToolbar;
                }
                else if(e?.ScrollableToolbar!=null)
                {
                    previousToolbar = e?.ScrollableToolbar;
                }
            }
        }

        /// <summary>
        /// Swaps the AnnotationType and BorderStyle items of the toolbar. A cloudy border shows
        /// BorderStyle and hides AnnotationType, and any other border does the reverse. The cloudy
        /// branch is taken when the selected polygon is cloudy or when the default polygon setting
        /// is cloudy. For example, a selected solid polygon still takes the cloudy branch if
        /// AnnotationSettings.Polygon.BorderStyle is Cloudy. Missing items are skipped.
        /// </summary>
        private void VisibleOrInVisibleBorderStyleIcon(SecondaryAnnotationToolbarView toolbarView)
        {
            View? annotationTypeIconAndroidAndWindows = toolbarView.ScrollableToolbar?.Items.OfType<SfToolbarItem>().FirstOrDefault(i => i.Name == "AnnotationType")?.View;
            View? borderTypeIconAndroidAndWindows = toolbarView.ScrollableToolbar?.Items.OfType<SfToolbarItem>().FirstOrDefault(i => i.Name == "BorderStyle")?.View;
            if ((SelectedAnnotation != null && SelectedAnnotation is PolygonAnnotation && ((PolygonAnnotation)SelectedAnnotation).BorderStyle == BorderStyle.Cloudy) ||
              AnnotationSettings.Polygon.BorderStyle == BorderStyle.Cloudy)
            {
                if (annotationTypeIconAndroidAndWindows != null)
                {
                    annotationTypeIconAndroidAndWindows.IsVisible = false;
                }

                if (borderTypeIconAndroidAndWindows != null)
                {
                    borderTypeIconAndroidAndWindows.IsVisible = true;
                }
            }
            else
            {
                if (annotationTypeIconAndroidAndWindows != null)
                {
                    annotationTypeIconAndroidAndWindows.IsVisible = true;
                }

                if (borderTypeIconAndroidAndWindows != null)
                {
                    borderTypeIconAndroidAndWindows.IsVisible = false;
                }
            }
        }

        /// <summary>
        /// Runs for any eraser setting change without checking the property name. It forwards the
        /// thickness change for the current page to the view that matches the layout mode.
        /// </summary>
        private void InkEraserSettings_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (this.PageLayoutMode == PageLayoutMode.Continuous)
                DocumentView?.InkEraserThicknessChanged(this.PageNumber);
            else
                SinglePageViewContainer?.InkEraserThicknessChanged(this.PageNumber);

            // Resizes the eraser pointer to a square of the new thickness while keeping its
            // top-left corner. For example, a pointer at (100, 50) with thickness 20 gets bounds
            // (100, 50, 20, 20), and it is then redrawn with the new stroke thickness.
            if (eraserPointer != null)
            {
                var xPos = (float)eraserPointer.Bounds.X;
                var YPos = (float)eraserPointer.Bounds.Y;
                var width = this.AnnotationSettings.InkEraser.Thickness;
                var height = this.AnnotationSettings.InkEraser.Thickness;
                AbsoluteLayout.SetLayoutBounds(eraserPointer, new RectF(xPos, YPos, width, height));
                eraserPointer.Thickness = this.AnnotationSettings.InkEraser.Thickness;
                eraserPointer.InvalidateDrawable();
            }
        }

        /// <summary>
        /// Acts only while AnnotationMode is Ink. Changes to the input-mode properties switch
        /// zooming on or off. A change to color, border width or opacity is copied onto the inks
        /// that are not yet confirmed.
        /// </summary>
        private void InkSettings_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (this.AnnotationMode == AnnotationMode.Ink)
            {
                if (e.PropertyName == nameof(InkAnnotationSettings.IsStylusModeWithStylusTouch) ||
                    e.PropertyName == nameof(InkAnnotationSettings.TouchScreenInputMode))
                {
                    // Zoom stays allowed only when stylus-touch mode is off and the touch input
                    // mode is not StylusAndFinger. For example, stylus-touch off with
                    // StylusAndFinger gives false, so zoom is turned off.
                    bool setZoom = !this.AnnotationSettings.Ink.IsStylusModeWithStylusTouch && this.AnnotationSettings.Ink.TouchScreenInputMode != TouchScreenInputMode.StylusAndFinger;
                    // In single-page layout each page has its own scroll view, so every page is
                    // updated. Continuous layout has one shared ScrollView.
                    if (this.PageLayoutMode == PageLayoutMode.Single)
                    {
                        if (this.SinglePageViewContainer?.Pages != null)
                        {
                            foreach (SinglePageScrollView? page in this.SinglePageViewContainer.Pages)
                            {

                                if (page is SinglePageScrollView scroll)
                                {
                                    scroll.AllowZoom = setZoom;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (ScrollView != null)
                        {
                            ScrollView.AllowZoom = setZoom;
                        }
                    }
                    this.Focus();
                }
                else if (annotationsLoader != null && annotationsLoader.UnconfirmedInks != null)
                {
                    // Only color, border width and opacity are copied, and other property names
                    // fall through the switch. Inks already confirmed keep their values.
                    foreach (var ink in annotationsLoader.UnconfirmedInks)
                    {
                        switch (e.PropertyName)
                        {
                            case nameof(InkAnnotationSettings.Color):
                                ink.Color = this.AnnotationSettings.Ink.Color;
                                break;
                            case nameof(InkAnnotationSettings.BorderWidth):
                                ink.BorderWidth = this.AnnotationSettings.Ink.BorderWidth;
                                break;
                            case nameof(InkAnnotationSettings.Opacity):
                                ink.Opacity = this.AnnotationSettings.Ink.Opacity;
                                break;
                        }
                    }
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets an instance of <see cref="SecondaryAnnotationToolbarViewModel"/>. This will help to interact with the viewmodel instance.
        /// </summary>
        internal SecondaryAnnotationToolbarViewModel SecondaryAnnotationToolbarViewModel => viewModel;

        /// <summary>
        /// Holds the redaction manager used by this viewer. The shown code only declares it, with a
        /// public setter for other parts of the class.
        /// </summary>
        internal RedactionManager RedactionManager { get; set; }

        /// <summary>
        /// Gets the control background color.
        /// </summary>
        internal Color ControlBackgroundColor => (Color)GetValue(ControlBackgroundColorProperty);

        /// <summary>
        /// Each of these internal colors reads its bindable property on every access, so it always
        /// returns the value currently set, for example by the active theme, and casts it to a
        /// graphics Color.
        /// </summary>
        internal Color ToolbarDesktopBackgroundColor => (Color)GetValue(ToolbarDesktopBackgroundColorProperty);

        internal Color PrimaryToolbarViewDesktopEntryViewTextColor => 
            (Color)GetValue(PrimaryToolbarViewDesktopEntryViewTextColorProperty);

        internal Color PrimaryToolbarViewDesktopEntryViewFocusedColor =>
            (Color)GetValue(PrimaryToolbarViewDesktopEntryViewFocusedColorProperty);

        internal Color DesktopToolbarIconIsPressedColor =>
            (Color)GetValue(DesktopToolbarIconIsPressedColorProperty);

        /// <summary>
        /// This color is also used as the background of the redaction dialog layout, but only at
        /// the moment that layout is created.
        /// </summary>
        internal Color PageSizeListViewBackgroundColor => (Color)GetValue(PageSizeListViewBackgroundColorProperty);

        internal Color PageSizeListViewTextColor => (Color)GetValue(PageSizeListViewTextColorProperty);

        internal Color PageSizeListViewHoverColor => (Color)GetValue(PageSizeListViewHoverColorProperty);

        internal Color PageSizeListViewPressedColor => (Color)GetValue(PageSizeListViewPressedColorProperty);

        internal Color StickyNoteIconListViewPressedColor => 
            (Color)GetValue(StickyNoteIconListViewPressedColorProperty);

        /// <summary>
        /// Pressed-state color for mobile toolbar icons, read on demand like the other theme colors
        /// above.
        /// </summary>
        internal Color MobileToolbarIconIsPressedColor => (Color)GetValue(MobileToolbarIconIsPressedColorProperty);

        #endregion
    }
}
