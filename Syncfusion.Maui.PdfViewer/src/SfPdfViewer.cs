/*
 * Declares the theme colors, bindable properties and internal state of a MAUI PDF viewer control,
 * and releases its resources once the control loses its platform handler. Each private color
 * property follows one shape: a Color with a null default whose property-changed callback casts
 * the bindable object to SfPdfViewer and passes the old and new values to one instance handler.
 * The constructor builds the component, records the display orientation, validates the license,
 * sets the localization resource name, subscribes to HandlerChanged and creates the
 * AnnotationsLoader. When Handler becomes null, CleanupResources runs a fixed sequence of cleanup
 * steps, starting with the annotations loader, whose event handlers are detached before it is
 * disposed.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Syncfusion.Maui.Core;
using Syncfusion.Maui.Core.Annotations;
using Syncfusion.Maui.Core.Internals;
using Syncfusion.Maui.Core.Localization;
using Syncfusion.Maui.Themes;
using Syncfusion.Maui.Toolbar;
using Point = Microsoft.Maui.Graphics.Point;
namespace Syncfusion.Maui.PdfViewer
{
    public partial class SfPdfViewer : SfView, ITouchListener, IThemeElement
    {
        #region constants
        /// <summary>
        /// Hex color string in #RRGGBB form, kept as a string constant rather than a Color object,
        /// so any code using it must parse it first.
        /// </summary>
        internal const string PrimaryBackgroundColor = "#F3EDF7";
        /// <summary>
        /// Foreground counterpart to PrimaryBackgroundColor, in the same #RRGGBB string form.
        /// </summary>
        internal const string PrimaryForegroundColor = "#1C1B1F";
        #endregion


        #region colorProperties
        /// <summary>
        /// Registers a private Color property under the field's own name, with the Property suffix
        /// included, a null default, BindingMode.Default and no validation or coercion callback.
        /// The propertyChanged lambda casts the bindable to SfPdfViewer with 'as' and calls
        /// OnControlBackgroundColorChanged with the old and new values cast to Color. Because of
        /// the ?. operator, a bindable of any other type is ignored. Color is a reference type, so
        /// null values pass through the casts as null. Every color property below uses this same
        /// shape.
        /// </summary>
        private static readonly BindableProperty ControlBackgroundColorProperty = BindableProperty.Create(
            nameof(ControlBackgroundColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnControlBackgroundColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Forwards changes to OnToolbarDesktopBackgroundColorChanged. On the first change away
        /// from the null default, the handler receives null as the old value, so it must accept
        /// null.
        /// </summary>
        private static readonly BindableProperty ToolbarDesktopBackgroundColorProperty = BindableProperty.Create(
            nameof(ToolbarDesktopBackgroundColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnToolbarDesktopBackgroundColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Forwards to OnToolbarDesktopTextColorChanged. MAUI calls the propertyChanged callback
        /// only when the new value differs from the stored one. Color compares by its components,
        /// so setting an equal color again never reaches the handler.
        /// </summary>
        private static readonly BindableProperty ToolbarDesktopTextColorProperty = BindableProperty.Create(
            nameof(ToolbarDesktopTextColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnToolbarDesktopTextColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Forwards to OnToolbarBorderColorChanged. The field is static and shared by every
        /// SfPdfViewer, but each instance stores its own value, and the bindable argument selects
        /// which instance's handler runs.
        /// </summary>
        private static readonly BindableProperty ToolbarBorderColorProperty = BindableProperty.Create(
            nameof(ToolbarBorderColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnToolbarBorderColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Forwards to OnPrimaryToolbarViewDesktopEntryViewBackgroundColorChanged. Because the
        /// field is private, only code inside SfPdfViewer can pass it to SetValue, GetValue or
        /// SetBinding.
        /// </summary>
        private static readonly BindableProperty PrimaryToolbarViewDesktopEntryViewBackgroundColorProperty = BindableProperty.Create(
            nameof(PrimaryToolbarViewDesktopEntryViewBackgroundColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnPrimaryToolbarViewDesktopEntryViewBackgroundColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Forwards to OnPrimaryToolbarViewDesktopEntryViewTextColorChanged. The handler gets both
        /// the previous and the new Color, so it can compare them or undo an earlier setting.
        /// </summary>
        private static readonly BindableProperty PrimaryToolbarViewDesktopEntryViewTextColorProperty = BindableProperty.Create(
            nameof(PrimaryToolbarViewDesktopEntryViewTextColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnPrimaryToolbarViewDesktopEntryViewTextColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Forwards to OnPrimaryToolbarViewDesktopEntryViewFocusedColorChanged. ClearValue restores
        /// the null default, and if a color was stored, it calls this handler with null as the new
        /// value.
        /// </summary>
        private static readonly BindableProperty PrimaryToolbarViewDesktopEntryViewFocusedColorProperty = BindableProperty.Create(
            nameof(PrimaryToolbarViewDesktopEntryViewFocusedColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnPrimaryToolbarViewDesktopEntryViewFocusedColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Counterpart to the focused color above; it has its own callback,
        /// OnPrimaryToolbarViewDesktopEntryViewUnFocusedColorChanged, so changing one of the pair
        /// never calls the other's handler.
        /// </summary>
        private static readonly BindableProperty PrimaryToolbarViewDesktopEntryViewUnFocusedColorProperty = BindableProperty.Create(
            nameof(PrimaryToolbarViewDesktopEntryViewUnFocusedColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnPrimaryToolbarViewDesktopEntryViewUnFocusedColorChanged((Color)oldValue, (Color)newValue); });


        /// <summary>
        /// Forwards to OnPrimaryToolbarViewDesktopSeparatorColorChanged; until a value is set,
        /// GetValue returns the null default.
        /// </summary>
        private static readonly BindableProperty PrimaryToolbarViewDesktopSeparatorColorProperty = BindableProperty.Create(
            nameof(PrimaryToolbarViewDesktopSeparatorColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnPrimaryToolbarViewDesktopSeparatorColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Forwards to OnStampContextMenuSeparatorColorChanged. It is registered apart from the
        /// stamp context menu background, pressed and hover colors further down, each of which has
        /// its own handler.
        /// </summary>
        private static readonly BindableProperty StampContextMenuSeparatorColorProperty = BindableProperty.Create(
            nameof(StampContextMenuSeparatorColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnStampContextMenuSeparatorColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// The field name has no "Desktop", but the callback calls
        /// OnPrimaryToolbarViewDesktopEntryViewStrokeColorChanged. The registered property name
        /// comes from nameof on the field, so it follows the field, not the handler.
        /// </summary>
        private static readonly BindableProperty PrimaryToolbarViewEntryViewStrokeColorProperty = BindableProperty.Create(
            nameof(PrimaryToolbarViewEntryViewStrokeColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnPrimaryToolbarViewDesktopEntryViewStrokeColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Forwards to OnViewModeOptionListViewBackgroundColorChanged. This starts a set of four
        /// colors (background, text, hover, pressed); the text markup, shape, page size and sticky
        /// note icon lists below repeat the same set.
        /// </summary>
        private static readonly BindableProperty ViewModeOptionBackgroundColorProperty = BindableProperty.Create(
            nameof(ViewModeOptionBackgroundColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnViewModeOptionListViewBackgroundColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Forwards to OnViewModeOptionListViewTextColorChangedChanged; the method name is bound at
        /// compile time, so renaming the handler means updating this lambda.
        /// </summary>
        private static readonly BindableProperty ViewModeOptionTextColorProperty = BindableProperty.Create(
            nameof(ViewModeOptionTextColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnViewModeOptionListViewTextColorChangedChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Forwards to OnViewModeOptionListViewHoverColorChangedChanged. The lambda captures
        /// nothing and works only from its arguments, so the one callback stored with the static
        /// property serves every viewer.
        /// </summary>
        private static readonly BindableProperty ViewModeOptionHoverColorProperty = BindableProperty.Create(
            nameof(ViewModeOptionHoverColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnViewModeOptionListViewHoverColorChangedChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Forwards to OnViewModeOptionListViewPressedColorChanged. Static readonly initializers
        /// run in textual order when the type is initialized, before any instance constructor, so
        /// every property here exists before the first SfPdfViewer is built.
        /// </summary>
        private static readonly BindableProperty ViewModeOptionPressedColorProperty = BindableProperty.Create(
            nameof(ViewModeOptionPressedColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnViewModeOptionListViewPressedColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Forwards to OnTextMarkupAnnotationListViewBackgroundColorChanged, the first of the four
        /// text markup list colors.
        /// </summary>
        private static readonly BindableProperty TextMarkupAnnotationListViewBackgroundColorProperty = BindableProperty.Create(
            nameof(TextMarkupAnnotationListViewBackgroundColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnTextMarkupAnnotationListViewBackgroundColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Forwards to OnTextMarkupAnnotationListViewTextColorChangedChanged with the previous and
        /// new text colors.
        /// </summary>
        private static readonly BindableProperty TextMarkupAnnotationListViewTextColorProperty = BindableProperty.Create(
            nameof(TextMarkupAnnotationListViewTextColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnTextMarkupAnnotationListViewTextColorChangedChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Forwards to OnTextMarkupAnnotationListViewHoverColorChangedChanged; like the others, it
        /// is skipped when the assigned color equals the stored one.
        /// </summary>
        private static readonly BindableProperty TextMarkupAnnotationListViewHoverColorProperty = BindableProperty.Create(
            nameof(TextMarkupAnnotationListViewHoverColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnTextMarkupAnnotationListViewHoverColorChangedChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Forwards to OnTextMarkupAnnotationListViewPressedColorChanged, which closes the text
        /// markup set.
        /// </summary>
        private static readonly BindableProperty TextMarkupAnnotationListViewPressedColorProperty = BindableProperty.Create(
            nameof(TextMarkupAnnotationListViewPressedColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnTextMarkupAnnotationListViewPressedColorChanged((Color)oldValue, (Color)newValue); });


        /// <summary>
        /// Forwards to OnShapeAnnotationListViewBackgroundColorChanged, the first of the four shape
        /// annotation list colors.
        /// </summary>
        private static readonly BindableProperty ShapeAnnotationListViewBackgroundColorProperty = BindableProperty.Create(
            nameof(ShapeAnnotationListViewBackgroundColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnShapeAnnotationListViewBackgroundColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Forwards to OnShapeAnnotationListViewTextColorChangedChanged with both the old and the
        /// new color.
        /// </summary>
        private static readonly BindableProperty ShapeAnnotationListViewTextColorProperty = BindableProperty.Create(
            nameof(ShapeAnnotationListViewTextColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnShapeAnnotationListViewTextColorChangedChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Forwards to OnShapeAnnotationListViewHoverColorChangedChanged.
        /// </summary>
        private static readonly BindableProperty ShapeAnnotationListViewHoverColorProperty = BindableProperty.Create(
            nameof(ShapeAnnotationListViewHoverColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnShapeAnnotationListViewHoverColorChangedChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Forwards to OnShapeAnnotationListViewPressedColorChanged, which closes the shape list
        /// set.
        /// </summary>
        private static readonly BindableProperty ShapeAnnotationListViewPressedColorProperty = BindableProperty.Create(
            nameof(ShapeAnnotationListViewPressedColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnShapeAnnotationListViewPressedColorChanged((Color)oldValue, (Color)newValue); });

        #region Toast Colors

        /// <summary>
        /// Forwards to OnToastBackgroundColorChanged. The toast and toastText fields declared below
        /// are the toast's Border and Label.
        /// </summary>
        private static readonly BindableProperty ToastBackgroundColorProperty = BindableProperty.Create(
            nameof(ToastBackgroundColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnToastBackgroundColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Forwards to OnToastTextColorChanged, which pairs with the toast background color above.
        /// </summary>
        private static readonly BindableProperty ToastTextColorProperty = BindableProperty.Create(
            nameof(ToastTextColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnToastTextColorChanged((Color)oldValue, (Color)newValue); });

        #endregion

        /// <summary>
        /// Forwards to OnDesktopToolbarStrokeSliderActiveFillColorChanged, the first of four
        /// desktop stroke slider colors (active fill, inactive fill, thumb, thumb overlay).
        /// </summary>
        private static readonly BindableProperty DesktopToolbarStrokeSliderActiveFillColorProperty = BindableProperty.Create(
                nameof(DesktopToolbarStrokeSliderActiveFillColorProperty),
                typeof(Color),
                typeof(SfPdfViewer),
                null,
                BindingMode.Default,
                null,
                (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnDesktopToolbarStrokeSliderActiveFillColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Forwards to OnDesktopToolbarStrokeSliderInActiveFillColorChanged, the inactive
        /// counterpart of the active fill above.
        /// </summary>
        private static readonly BindableProperty DesktopToolbarStrokeSliderInActiveFillColorProperty = BindableProperty.Create(
            nameof(DesktopToolbarStrokeSliderInActiveFillColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnDesktopToolbarStrokeSliderInActiveFillColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Forwards to OnDesktopToolbarStrokeSliderThumbStyleColorChanged.
        /// </summary>
        private static readonly BindableProperty DesktopToolbarStrokeSliderThumbStyleColorProperty = BindableProperty.Create(
            nameof(DesktopToolbarStrokeSliderThumbStyleColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnDesktopToolbarStrokeSliderThumbStyleColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Forwards to OnDesktopToolbarStrokeSliderThumbOverlayStyleColorChanged, which completes
        /// the four slider colors.
        /// </summary>
        private static readonly BindableProperty DesktopToolbarStrokeSliderThumbOverlayStyleColorProperty = BindableProperty.Create(
            nameof(DesktopToolbarStrokeSliderThumbOverlayStyleColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnDesktopToolbarStrokeSliderThumbOverlayStyleColorChanged((Color)oldValue, (Color)newValue); });


        /// <summary>
        /// Forwards to OnDesktopToolbarIconIsPressedColorChanged. The mobile toolbar has its own
        /// pressed and hover properties, so the desktop and mobile icon colors change
        /// independently.
        /// </summary>
        private static readonly BindableProperty DesktopToolbarIconIsPressedColorProperty = BindableProperty.Create(
             nameof(DesktopToolbarIconIsPressedColorProperty),
             typeof(Color),
             typeof(SfPdfViewer),
             null,
             BindingMode.Default,
             null,
             (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnDesktopToolbarIconIsPressedColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Forwards to OnDesktopToolbarIconIsHoveredColorChanged, the hover counterpart of the
        /// pressed color above.
        /// </summary>
        private static readonly BindableProperty DesktopToolbarIconIsHoveredColorProperty = BindableProperty.Create(
                nameof(DesktopToolbarIconIsHoveredColorProperty),
                typeof(Color),
                typeof(SfPdfViewer),
                null,
                BindingMode.Default,
                null,
                (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnDesktopToolbarIconIsHoveredColorChanged((Color)oldValue, (Color)newValue); });


        /// <summary>
        /// Forwards to OnStampContextMenuBackgroundColorChanged. It is grouped with the pressed and
        /// hover colors below; the menu's separator color is registered earlier.
        /// </summary>
        private static readonly BindableProperty StampContextMenuBackgroundColorProperty = BindableProperty.Create(
              nameof(StampContextMenuBackgroundColorProperty),
              typeof(Color),
              typeof(SfPdfViewer),
              null,
              BindingMode.Default,
              null,
              (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnStampContextMenuBackgroundColorChanged((Color)oldValue, (Color)newValue); });


        /// <summary>
        /// Forwards to OnStampContextMenuIsPressedColorChanged.
        /// </summary>
        private static readonly BindableProperty StampContextMenuIsPressedColorProperty = BindableProperty.Create(
            nameof(StampContextMenuIsPressedColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnStampContextMenuIsPressedColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Forwards to OnStampContextMenuIsHoveredColorChanged, the last of the stamp context menu
        /// colors.
        /// </summary>
        private static readonly BindableProperty StampContextMenuIsHoveredColorProperty = BindableProperty.Create(
            nameof(StampContextMenuIsHoveredColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnStampContextMenuIsHoveredColorChanged((Color)oldValue, (Color)newValue); });




        /// <summary>
        /// Forwards to OnPageSizeListViewBackgroundColorChanged, the first of four page size list
        /// colors.
        /// </summary>
        private static readonly BindableProperty PageSizeListViewBackgroundColorProperty = BindableProperty.Create(
              nameof(PageSizeListViewBackgroundColorProperty),
              typeof(Color),
              typeof(SfPdfViewer),
              null,
              BindingMode.Default,
              null,
              (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnPageSizeListViewBackgroundColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Forwards to OnPageSizeListViewTextColorChanged; unlike the view mode, text markup, shape
        /// and sticky note lists, this handler name has no doubled "Changed".
        /// </summary>
        private static readonly BindableProperty PageSizeListViewTextColorProperty = BindableProperty.Create(
            nameof(PageSizeListViewTextColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnPageSizeListViewTextColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Forwards to OnPageSizeListViewHoverColorChanged.
        /// </summary>
        private static readonly BindableProperty PageSizeListViewHoverColorProperty = BindableProperty.Create(
          nameof(PageSizeListViewHoverColorProperty),
          typeof(Color),
          typeof(SfPdfViewer),
          null,
          BindingMode.Default,
          null,
          (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnPageSizeListViewHoverColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Forwards to OnPageSizeListViewPressedColorChanged, which closes the page size set.
        /// </summary>
        private static readonly BindableProperty PageSizeListViewPressedColorProperty = BindableProperty.Create(
            nameof(PageSizeListViewPressedColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnPageSizeListViewPressedColorChanged((Color)oldValue, (Color)newValue); });




        /// <summary>
        /// Forwards to OnStickyNoteIconListViewBackgroundColorChanged, the first of four sticky
        /// note icon list colors.
        /// </summary>
        private static readonly BindableProperty StickyNoteIconListViewBackgroundColorProperty = BindableProperty.Create(
              nameof(StickyNoteIconListViewBackgroundColorProperty),
              typeof(Color),
              typeof(SfPdfViewer),
              null,
              BindingMode.Default,
              null,
              (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnStickyNoteIconListViewBackgroundColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Forwards to OnStickyNoteIconListViewTextColorChangedChanged.
        /// </summary>
        private static readonly BindableProperty StickyNoteIconListViewTextColorProperty = BindableProperty.Create(
            nameof(StickyNoteIconListViewTextColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnStickyNoteIconListViewTextColorChangedChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Forwards to OnStickyNoteIconListViewHoverColorChangedChanged.
        /// </summary>
        private static readonly BindableProperty StickyNoteIconListViewHoverColorProperty = BindableProperty.Create(
          nameof(StickyNoteIconListViewHoverColorProperty),
          typeof(Color),
          typeof(SfPdfViewer),
          null,
          BindingMode.Default,
          null,
          (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnStickyNoteIconListViewHoverColorChangedChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Forwards to OnStickyNoteIconListViewPressedColorChanged, the last of the list color sets
        /// before the documented mobile toolbar properties.
        /// </summary>
        private static readonly BindableProperty StickyNoteIconListViewPressedColorProperty = BindableProperty.Create(
            nameof(StickyNoteIconListViewPressedColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnStickyNoteIconListViewPressedColorChanged((Color)oldValue, (Color)newValue); });


        /// <summary>
        /// Identifies the <see cref="MobileToolbarIconIsPressedColorProperty"/> dependency property/>.
        /// </summary>
        /// <value>
        /// The value of the <see cref="MobileToolbarIconIsPressedColor"/> dependency property represents the icon background color when clicked in mobile bottom and top toolbars.
        /// </value>
        private static readonly BindableProperty MobileToolbarIconIsPressedColorProperty = BindableProperty.Create(
            nameof(MobileToolbarIconIsPressedColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnMobileToolbarIconIsPressedColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Identifies the <see cref="MobileToolbarIconIsHoveredColorProperty"/> dependency property/>.
        /// </summary>
        /// <value>
        /// The value of the <see cref="MobileToolbarIconIsHoveredColor"/> dependency property represents the icon background color when hover in mobile bottom and top toolbars.
        /// </value>
        private static readonly BindableProperty MobileToolbarIconIsHoveredColorProperty = BindableProperty.Create(
            nameof(MobileToolbarIconIsHoveredColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnMobileToolbarIconIsHoveredColorChanged((Color)oldValue, (Color)newValue); });


        /// <summary>
        /// Identifies the <see cref="MobileToolbarBackgroundColorProperty"/> dependency property/>.
        /// </summary>
        /// <value>
        /// The value of the <see cref="MobileToolbarBackgroundColor"/> dependency property represents the background color of the mobile toolbar.
        /// </value>
        private static readonly BindableProperty MobileToolbarBackgroundColorProperty = BindableProperty.Create(
            nameof(MobileToolbarBackgroundColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnMobileToolbarBackgroundColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Identifies the <see cref="MobileSearchBusyIndicatorColorProperty"/> dependency property/>.
        /// </summary>
        /// <value>
        /// The value of the <see cref="MobileSearchBusyIndicatorColor"/> dependency property represents the color of the busy indicator that appears when search begins in mobile.
        /// </value>
        private static readonly BindableProperty MobileSearchBusyIndicatorColorProperty = BindableProperty.Create(
            nameof(MobileSearchBusyIndicatorColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnMobileSearchBusyIndicatorColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Identifies the <see cref="MobileSeparatorColorProperty"/> dependency property/>.
        /// </summary>
        /// <value>
        /// The value of the <see cref="MobileSeparatorColor"/> dependency property represents the separator color between toolbar icons in mobile bottom and top toolbars.
        /// </value>
        private static readonly BindableProperty MobileSeparatorColorProperty = BindableProperty.Create(
            nameof(MobileSeparatorColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnMobileSeparatorColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Identifies the <see cref="MobileToolbarTextColorProperty"/> dependency property/>.
        /// </summary>
        /// <value>
        /// The value of the <see cref="MobileToolbarTextColor"/> dependency property represents the text color of the toolbar items such as color names, opacity values, and thickness values in mobile bottom and top toolbars.
        /// </value>
        /// remarks>
        /// This color is used for the item type header views of the color view and record view in the mobile toolbar.
        /// </remarks>
        private static readonly BindableProperty MobileToolbarTextColorProperty = BindableProperty.Create(
            nameof(MobileToolbarTextColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnMobileToolbarTextColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Identifies the <see cref="MobileToolbarSliderActiveFillColorProperty"/> dependency property/>.
        /// </summary>
        /// <value>
        /// The value of the <see cref="MobileToolbarSliderActiveFillColor"/> dependency property represents the active fill color of the annotation settings stroke and page settings opacity slider in mobile toolbar.
        /// </value>
        /// remarks>
        /// In the annotation settings slider toolbar, this active fill applies to the color slider, thickness slider, and stroke slider, and in the page settings slider toolbar, it applies to the opacity slider.
        /// </remarks>
        private static readonly BindableProperty MobileToolbarSliderActiveFillColorProperty = BindableProperty.Create(
            nameof(MobileToolbarSliderActiveFillColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnSliderActiveFillColorChanged((Color)oldValue, (Color)newValue); });
        /// <summary>
        /// Identifies the <see cref="MobileToolbarSliderInActiveFillColorProperty"/> dependency property/>.
        /// </summary>
        /// <value>
        /// The value of the <see cref="MobileToolbarSliderInActiveFillColor"/> dependency property represents the inactive fill color of the annotation settings stroke and page settings opacity slider in mobile toolbar.
        /// </value>
        /// remarks>
        /// In the annotation settings slider toolbar, this inactive fill applies to the color slider, thickness slider, and stroke slider, and in the page settings slider toolbar, it applies to the opacity slider.
        /// </remarks>
        private static readonly BindableProperty MobileToolbarSliderInActiveFillColorProperty = BindableProperty.Create(
            nameof(MobileToolbarSliderInActiveFillColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnSliderInActiveFillColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Identifies the <see cref="MobileToolbarSliderThumbStyleColorProperty"/> dependency property/>.
        /// </summary>
        /// <value>
        /// The value of the <see cref="MobileToolbarSliderThumbStyleColorProperty"/> dependency property represents the thumb style color of the annotation settings stroke and page settings opacity slider in mobile toolbar.
        /// </value>
        /// remarks>
        /// In the annotation settings slider toolbar, this thumb style applies to the color slider, thickness slider, and stroke slider, and in the page settings slider toolbar, it applies to the opacity slider.
        /// </remarks>
        private static readonly BindableProperty MobileToolbarSliderThumbStyleColorProperty = BindableProperty.Create(
            nameof(MobileToolbarSliderThumbStyleColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnSliderThumbStyleColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Identifies the <see cref="PageLayoutModeSelectionColorProperty"/> dependency property/>.
        /// </summary>
        /// <value>
        /// The value of the <see cref="PageLayoutModeSelectionColorProperty"/> dependency property represents the selection color of the page layout mode in page settings.
        /// </value>
        private static readonly BindableProperty PageLayoutModeSelectionColorProperty = BindableProperty.Create(
            nameof(PageLayoutModeSelectionColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnPageLayoutModeSelectionColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Identifies the <see cref="ScrollableIndicatorColorProperty"/> dependency property/>.
        /// </summary>
        /// <value>
        /// The value of the <see cref="ScrollableIndicatorColorProperty"/> dependency property represents the color of the scrollable indicators in mobile page layouts.
        /// </value>
        private static readonly BindableProperty ScrollableIndicatorColorProperty = BindableProperty.Create(
            nameof(ScrollableIndicatorColorProperty),
            typeof(Color),
            typeof(SfPdfViewer),
            null,
            BindingMode.Default,
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnScrollableIndicatorColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Identifies the <see cref="TooltipBackgroundProperty"/> dependency property.
        /// </summary>
        /// <value>
        /// The value of the <see cref="TooltipBackgroundProperty"/> dependency property represents the background color of the tooltip.
        /// </value>
        internal static readonly BindableProperty TooltipBackgroundProperty =
            BindableProperty.Create(nameof(TooltipBackground), typeof(Color), typeof(SfPdfViewer), 
            null, BindingMode.Default, 
            null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnTooltipBackgroundChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Identifies the <see cref="TooltipTextColorProperty"/> dependency property.
        /// </summary>
        /// <value>
        /// The value of the <see cref="TooltipTextColorProperty"/> dependency property represents the text color of a tooltip.
        /// </value>
        internal static readonly BindableProperty TooltipTextColorProperty = BindableProperty.Create(nameof(TooltipTextColor), typeof(Color), typeof(SfPdfViewer), null,
            BindingMode.Default, null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnTooltipTextColorChanged((Color)oldValue, (Color)newValue); });

        /// <summary>
        /// Identifies the <see cref="TooltipTextSizeProperty"/> dependency property.
        /// </summary>
        /// <value>
        /// The value of the <see cref="TooltipTextSizeProperty"/> dependency property represents the text size of a tooltip.
        /// </value>
        internal static readonly BindableProperty TooltipTextSizeProperty = BindableProperty.Create(
            nameof(TooltipTextSize), typeof(float), typeof(SfPdfViewer), null, 
            BindingMode.Default, null,
            (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnTooltipTextSizeChanged((float)oldValue, (float)newValue); });

        /// <summary>
        /// Identifies the <see cref="EnableLiquidGlassEffectProperty"/> backing store.
        /// </summary>
        /// <value>
        /// The value of <see cref="EnableLiquidGlassEffectProperty"/> indicates whether the liquid glass effect is enabled or not.
        /// </value>
        /// <remarks>Setting this property to false ensures that none of the toolbars or other UI elements display the liquid glass effect. Likewise, setting it to true allows all toolbars and some UI elements to appear with a liquid glass effect.</remarks>
        internal static readonly BindableProperty EnableLiquidGlassEffectProperty =
            BindableProperty.Create(nameof(EnableLiquidGlassEffect), typeof(bool), typeof(SfPdfViewer),
            true, BindingMode.Default,  null, (bindable, oldValue, newValue) => { (bindable as SfPdfViewer)?.OnEnableLiquidGlassEffectChanged((bool)(oldValue), (bool)(newValue)); });
        #endregion

        /// <summary>    
        /// Identifies the <see cref="IsOutlineViewVisibleProperty"/> dependency property.    
        /// </summary>
        /// <value>The value of the <see cref="SfPdfViewer.IsOutlineViewVisible"/> dependency property represents the outline view visibility state of the PDF Viewer.</value>
        /// <remarks>The outline view will open if you simply set, or bind, this dependency property from the <see cref="SfPdfViewer"/> class to <c>true</c>.</remarks>
        /// <seealso cref="IsOutlineViewVisible"/>
        public static readonly BindableProperty IsOutlineViewVisibleProperty = BindableProperty.Create(nameof(IsOutlineViewVisible), typeof(bool), typeof(SfPdfViewer), false, propertyChanged: IsOutlineViewVisiblePropertyChanged);

        /// <summary>
        /// Declared without an initializer. As a static readonly field, it can be assigned only by
        /// a static field initializer or a static constructor of this type; the same holds for each
        /// field through PersistZoomOnPageChangeProperty.
        /// </summary>
        public static readonly BindableProperty IsCommentsPanelVisibleProperty;

        public static readonly BindableProperty ShowToolbarsProperty;

        public static readonly BindableProperty MinZoomFactorProperty;

        public static readonly BindableProperty MaxZoomFactorProperty;

        public static readonly BindableProperty ZoomFactorProperty;

        public static readonly BindableProperty PageNumberProperty;

        public static readonly BindableProperty PageCountProperty;

        public static readonly BindableProperty DocumentSourceProperty;

        public static readonly BindableProperty AnnotationModeProperty;

        public static readonly BindableProperty VerticalOffsetProperty;

        public static readonly BindableProperty HorizontalOffsetProperty;

        public static readonly BindableProperty ExtentHeightProperty;

        public static readonly BindableProperty ExtentWidthProperty;

        public static readonly BindableProperty ShowScrollHeadProperty;

        public static readonly BindableProperty EnableDocumentLinkNavigationProperty;

        public static readonly BindableProperty EnableHyperlinkNavigationProperty;

        public static readonly BindableProperty TextSearchSettingsProperty;

        public static readonly BindableProperty TextSelectionSettingsProperty;

        public static readonly BindableProperty EnableTextSelectionProperty;

        public static readonly BindableProperty PageLayoutModeProperty;

        public static readonly BindableProperty ZoomModeProperty;

        /// <summary>
        /// Unlike most of its neighbours, this property is private, so only code inside SfPdfViewer
        /// can read, set or bind it through the field.
        /// </summary>
        private static readonly BindableProperty PrintSettingsProperty;

        /// <summary>
        /// Private like PrintSettingsProperty, so bindings and calls from outside the class cannot
        /// refer to this field.
        /// </summary>
        private static readonly BindableProperty RedactionModeProperty;

        /// <summary>
        /// Public, while the related m_overscanCountRequest and overscanCountModifiedInternal
        /// fields below are private instance state.
        /// </summary>
        public static readonly BindableProperty OverscanCountProperty;

        /// <summary>
        /// Private, so code outside SfPdfViewer cannot pass this field to SetValue.
        /// </summary>
        private static readonly BindableProperty PersistZoomOnPageChangeProperty;

        #region Properties
        /// <summary>
        /// Fields with no initializer start at their type defaults: false for these flags and null
        /// for the manager and view references below.
        /// </summary>
        private bool m_isDocumentLoaded;

        private bool m_isControlLoaded;

        /// <summary>
        /// Null until assigned; there is no initializer here.
        /// </summary>
        private ViewportManager m_viewportManager;

        /// <summary>
        /// UnsubscribeAnnotationsLoaderEvents checks this field for null to decide whether to
        /// remove the seven link, form-field, sticky-note and container handlers from the loader.
        /// </summary>
        private PdfDocumentManager m_documentManager;

        private TextSearchManager m_textSearchManager;

        private TextInfoManager m_textInfoManager;

        /// <summary>
        /// Created in the constructor. CleanupAnnotationsLoader disposes it and sets it to null, so
        /// code that runs after cleanup must expect null.
        /// </summary>
        private AnnotationsLoader annotationsLoader;

        private ChangeTracker changeTracker;

        private PasswordRequestedEventArgs m_passwordRequestedEventArgs;

        private KeyboardGestureManager m_keyboardGestureManager;

        private InkEraserView eraserPointer;

        /// <summary>
        /// Seeded in the constructor from DeviceDisplay.MainDisplayInfo.Orientation, so it holds a
        /// real orientation from the moment the instance exists.
        /// </summary>
        private DisplayOrientation previousDeviceOrientation;

        private FreeTextAnnotation freeText;

        private Border toast;

        private Label toastText;

        /// <summary>
        /// An internal field rather than a property, so any code in the assembly can read or
        /// replace it directly, without change notification.
        /// </summary>
        internal SfToolbar previousToolbar;

        private PrintService printService;

        private SignatureViewOverlay signatureViewOverlay;

        /// <summary>
        /// An internal field as well; assigning it raises no property change.
        /// </summary>
        internal ToolbarToolTipSettings TooltipSettings;

        private MoreOptionToolbarLayout stampMoreOptionLayoutViewDesktop;

        private ScrollableViewContainer scrollViewGridDesktop;

        private Border moreOptionToolbarLayoutViewDesktop;

        private Toolbar moreOptionToolbarViewDesktop;

        private MoreOptionToolbarLayout shapeAnnotationListViewLayout;

        private SearchDialog searchDialog;

        private FileOperationListView fileOperationListView;

        private MoreOptionToolbarLayout viewModeOptionsLayout;

        private MoreOptionToolbarLayout pageSizeListViewLayout;

        private MoreOptionToolbarLayout stickyNoteIconListViewLayout;

        private MoreOptionToolbarLayout textMarkupListViewLayout;

        private MoreOptionToolbarLayout fontSizeListViewLayout;

        private MoreOptionToolbarLayout fileOperationListViewLayout;

        private PasswordDialog passwordDialog;

        private MessageDialog messageDialog;

        private PageNavigationErrorDialog pageNavigationErrorMessage;

        private HyperlinkDialog hyperlinkDialog;

        private ListBoxFormFieldListDialog listBoxFormFieldListDialog;

        private ComboBoxFormFieldListDialog comboBoxFormFieldListDialog;

        private FreeTextDialog freeTextDialog;

        private Point lastTouchPoint;

        /// <summary>
        /// Starts at PageLayoutMode.Continuous, set explicitly, rather than the enum's zero value.
        /// </summary>
        private PageLayoutMode m_pageLayoutModeRequest = PageLayoutMode.Continuous;

        /// <summary>
        /// Nullable and explicitly null, so a zoom request can be told apart from any actual
        /// factor, including 0.
        /// </summary>
        private double? m_zoomToRequest = null;

        /// <summary>
        /// Nullable Point starting as null; a point at the origin (0,0) is still a distinct,
        /// non-null value.
        /// </summary>
        private Point? m_scrollToRequest = null;

        /// <summary>
        /// Nullable zoom mode that starts null, in the same pattern as the zoom and scroll request
        /// fields above.
        /// </summary>
        private ZoomMode? m_zoomModeRequest = null;

        /// <summary>
        /// Nullable page number that starts null, so no page value is held until one is assigned.
        /// </summary>
        private int? m_goToPageRequest = null;

        private string m_password = null;

        /// <summary>
        /// Nullable, but it starts at FlattenOptions.None, not null, so a null check and a None
        /// check give different answers on a new instance.
        /// </summary>
        private FlattenOptions? flattenOptions = FlattenOptions.None;

        /// <summary>
        /// Explicitly null at construction; code that cancels or disposes it must check for null
        /// first.
        /// </summary>
        private CancellationTokenSource m_cancellationTokenSource = null;

        /// <summary>
        /// Three-state flag: null, true or false; it starts as null.
        /// </summary>
        private bool? m_isAsynchronousLoadRequest = null;

        private StickyNoteAnnotation focusedStickyNote;

        private bool eraserPressed = false;

        /// <summary>
        /// Created eagerly, so it is an empty list, never null, on a new instance.
        /// </summary>
        private List<InkAnnotation> BackUpAnnotations = new List<InkAnnotation>();

        private bool modificationMade = false;

        /// <summary>
        /// Reset to false by CleanupAnnotationsLoader together with disposing the loader, so the
        /// flag and the loader field are cleared in the same step.
        /// </summary>
        private bool isAnnotationLoaderInitialized = false;

        /// <summary>
        /// Nullable and null at first, so no overscan count value is held until one is assigned.
        /// </summary>
        private int? m_overscanCountRequest = null;

        private bool overscanCountModifiedInternal = false;

        /// <summary>
        /// Starts at 1.0 rather than the double default of 0.
        /// </summary>
        private double preserveZoom = 1d;

        /// <summary>
        /// Starts true, unlike the other flags here, which start false.
        /// </summary>
        private bool isDispatcherCompletedInGotoPage = true;

        private bool isInternalChange = false;

        /// <summary>
        /// One view model is created per viewer instance at construction.
        /// </summary>
        private SecondaryAnnotationToolbarViewModel secondaryAnnotationToolbarViewModel = new SecondaryAnnotationToolbarViewModel();

        /// <summary>
        /// Starts as an empty list instead of null.
        /// </summary>
        private List<Annotation> annotationList = new List<Annotation>();

        /// <summary>
        /// Get-only with an initializer: the collection object is fixed for the life of the
        /// instance, but its contents can still be changed.
        /// </summary>
        public ToolbarCollection Toolbars { get; } = new ToolbarCollection();

        /// <summary>
        /// A plain auto-property that defaults to true and raises no change notification when set.
        /// </summary>
        public bool EnablePageNavigationDialog { get; set; } = true;

        /// <summary>
        /// With no access modifier, this field is private; it is a nullable double that starts as
        /// null.
        /// </summary>
        double? m_density;
        /// <summary>
        /// ObservableCollection raises change notifications as items are added or removed; the
        /// field starts null because there is no initializer.
        /// </summary>
        private ObservableCollection<OutlineElement> documentOutline;

        /// <summary>
        /// Gets the settings that can be customized in annotation toolbar.
        /// </summary>
        public AnnotationSettings AnnotationSettings { get; private set; } = new AnnotationSettings();

        /// <summary>
        /// Internal auto-properties like this one hold references to views, with no change
        /// notification when they are reassigned.
        /// </summary>
        internal SfInteractiveScrollViewExt ScrollView { get; set; }

        internal BusyIndicator LoadingIndicator { get; set; }

        internal PdfDocumentView DocumentView { get; set; }

        internal OutlineView OutlineView { get; set; }

        internal CommentsPanel CommentsPanel { get; set; }

        internal Grid ToolbarGridView { get; set; }

        internal SinglePageViewContainer SinglePageViewContainer { get; set; }

        internal StandardStamps CreatedCustomStamp { get; set; }

        internal ScrollHeadView ScrollHeadView { get; set; }

        internal ScrollHeadView SinglePageScrollHeadView { get; set; }

        /// <summary>
        /// Auto-property flag that defaults to false.
        /// </summary>
        internal bool IsZoomModeChanging { get; set; }

        /// <summary>
        /// Defaults to false, like IsZoomModeChanging above.
        /// </summary>
        internal bool IsSinglePageScrollViewInitializing { get; set; }


        #region Redaction Annotation Properties
        /// <summary>
        /// Uses the fully qualified Microsoft.Maui.Controls.Grid type; the RedactionOverlay
        /// property below returns this field read-only.
        /// </summary>
        private Microsoft.Maui.Controls.Grid redactionOverlay;

        /// <summary>
        /// Expression-bodied getter that returns the current field value on each read, so a later
        /// reassignment of redactionOverlay is visible through it.
        /// </summary>
        internal Grid RedactionOverlay => redactionOverlay;

        /// <summary>
        /// Gets the SfPdfViewer Redaction Page Dialog grid Layout.
        /// </summary>
        /// <value>
        /// An instance of type <see cref="Grid"/> that represents the SfPdfViewer Redaction Page Dialog grid Layout.
        /// </value>
        internal Grid RedactionPageDialogOverlay { get; set; }
        /// <summary>
        /// Gets the SfPdfViewer Redaction Dialog view.
        /// </summary>
        /// <value>
        /// An instance of type <see cref="RedactionDialog"/> that represents the SfPdfViewer Redaction Dialog view.
        /// </value>
        internal RedactionDialog RedactionDialog { get; set; }
        /// <summary>
        /// Gets the SfPdfViewer Redaction Page Dialog view.
        /// </summary>
        /// <value>
        /// An instance of type <see cref="RedactionPageDialog"/> that represents the SfPdfViewer Redaction Page Dialog view.
        /// </value>
        internal RedactionPageDialog RedactionPageDialog { get; set; }
        /// <summary>
        /// Gets the SfPdfViewer redaction Page Dialog Layout.
        /// </summary>
        /// <value>
        /// An instance of type <see cref="MoreOptionToolbarLayout"/> that represents the SfPdfViewer redaction Page Dialog Layout.
        /// </value>
        internal MoreOptionToolbarLayout RedactionPageDialogLayout { get; set; }
        /// <summary>
        /// Gets the SfPdfViewer Redaction Dialog layout view.
        /// </summary>
        /// <value>
        /// An instance of type <see cref="RedactionDialogMobile"/> that represents the SfPdfViewer Redaction Dialog layout view.
        /// </value>
        internal RedactionDialogMobile RedactionDialogMobile { get; set; }
        /// <summary>
        /// Gets the SfPdfViewer Redaction Dialog mobile layout view.
        /// </summary>
        /// <value>
        /// An instance of type <see cref="Border"/> that represents the SfPdfViewer Redaction Dialog Mobile layout view.
        /// </value>
        internal Microsoft.Maui.Controls.Border RedactionDialogMobileLayout { get; set; }
        #endregion

        /// <summary>
        /// Settable from anywhere in the assembly, like the other internal dialog and toolbar
        /// properties in this section.
        /// </summary>
        internal StickyNoteDialog StickyNoteDialog { get; set; }

        /// <summary>
        /// Private flag with no initializer, so it starts false.
        /// </summary>
        private bool m_newDocumentLoad;

        internal Grid ScrollableIndicatorEnd { get; set; }

        internal Grid ScrollableIndicatorStart { get; set; }

        /// <summary>
        /// The mobile top toolbar reference; the desktop toolbar is held separately in
        /// TopToolbarDesktop.
        /// </summary>
        internal TopToolbarView TopToolbarMobile { get; set; }


        internal BottomToolbarView BottomToolbarViewMobile { get; set; }

        internal ScrollableViewContainer ScrollViewGridMobile { get; set; }

        internal Grid TopToolbarGridViewMobile { get; set; }

        internal Grid BottomToolbarGridViewMobile { get; set; }

        internal MoreOptionToolbarLayout MoreOptionToolbarLayoutViewMobile { get; set; }

        /// <summary>
        /// Read-only wrapper over stampMoreOptionLayoutViewDesktop; only code inside SfPdfViewer
        /// can assign the field.
        /// </summary>
        internal MoreOptionToolbarLayout StampMoreOptionLayoutViewDesktop => stampMoreOptionLayoutViewDesktop;

        internal ShapeAnnotationsToolbarView ShapeAnnotationsToolbarViewMobile { get; set; }

        internal StickyNoteIconsToolbarView StickyNoteIconsViewMobile { get; set; }

        internal RedactionIconsToolbarView RedactionIconsViewMobile { get; set; }

        internal SecondaryAnnotationToolbarView FreeTextEditToolbarViewMobile { get; set; }

        internal SecondaryAnnotationToolbarView InkEditToolbarViewMobile { get; set; }

        internal SecondaryAnnotationToolbarView EraserEditToolbarViewMobile { get; set; }

        internal SecondaryAnnotationToolbarView LineEditToolbarViewMobile { get; set; }


        internal SecondaryAnnotationToolbarView ArrowEditToolbarViewMobile { get; set; }

        internal SecondaryAnnotationToolbarView RectangleEditToolbarViewMobile { get; set; }

        internal SecondaryAnnotationToolbarView CircleEditToolbarViewMobile { get; set; }

        internal SecondaryAnnotationToolbarView PolygonEditToolbarViewMobile { get; set; }

        internal SecondaryAnnotationToolbarView PolylineEditToolbarViewMobile { get; set; }

        internal SecondaryAnnotationToolbarView HighlightEditToolbarViewMobile { get; set; }

        internal SecondaryAnnotationToolbarView StrikeOutEditToolbarViewMobile { get; set; }

        internal SecondaryAnnotationToolbarView UnderlineEditToolbarViewMobile { get; set; }

        internal SecondaryAnnotationToolbarView SquigglyEditToolbarViewMobile { get; set; }

        internal SecondaryAnnotationToolbarView StickyNoteEditToolbarViewMobile { get; set; }

        internal SecondaryAnnotationToolbarView StampEditToolbarViewMobile { get; set; }


        internal TextMarkupToolbarView TextMarkupToolbarViewMobile { get; set; }

        internal Toolbar MoreOptionToolbarViewMobile { get; set; }


        internal MatchCaseToolbar MatchCaseToolbarViewMobile { get; set; }

        internal MoreOptionToolbarLayout MatchCaseToolbarLayoutMobile { get; set; }

        internal StampViewDialog StampViewDialogMobile { get; set; }

        internal CustomStampDialog CustomStampViewDialog { get; set; }

        internal CustomStampDialogMobile CustomStampViewDialogMobile { get; set; }

        internal SearchToolbar SearchToolbarViewMobile { get; set; }

        internal SliderToolbarView SliderToolbarViewMobile { get; set; }

        internal ColorToolbarView ColorToolbarViewMobile { get; set; }

        internal PageCountLabelView PageCountLabelView { get; set; }

        internal PageSettingsLayoutView PageSettingsLayoutViewMobile { get; set; }

        internal ZoomModeView ZoomModeViewMobile { get; set; }

        internal PageLayoutModeToolbar PageSettingsLayoutMobile { get; set; }

        internal ZoomToolbar ZoomModeToolbarMobile { get; set; }

        /// <summary>
        /// The desktop toolbar grids and views from here on are separate properties from their
        /// mobile counterparts above.
        /// </summary>
        internal Grid PrimaryToolbarGridViewDesktop { get; set; }

        internal PrimaryToolbarViewDesktop TopToolbarDesktop { get; set; }


        internal Grid SecondaryToolbarGridViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop AnnotationsToolbarViewDesktop { get; set; }

        internal RedactionToolbarViewDesktop RedactionToolbarViewDesktop { get; set; }

        /// <summary>
        /// Set-only: assigning it stores the value in scrollViewGridDesktop, and reads must go
        /// through that private field inside the class.
        /// </summary>
        internal ScrollableViewContainer ScrollViewGridDesktop { set => scrollViewGridDesktop = value; }

        /// <summary>
        /// Set-only like ScrollViewGridDesktop; the value goes into
        /// moreOptionToolbarLayoutViewDesktop.
        /// </summary>
        internal Border MoreOptionToolbarLayoutViewDesktop { set => moreOptionToolbarLayoutViewDesktop = value; }

        internal AnnotationsToolbarViewDesktop ShapeAnnotationsToolbarViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop FreeTextSecondaryAnnotationToolbarViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop InkSecondaryAnnotationToolbarViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop EraserSecondaryAnnotationToolbarViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop LineSecondaryAnnotationToolbarViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop ArrowSecondaryAnnotationToolbarViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop RectangleSecondaryAnnotationToolbarViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop CircleSecondaryAnnotationToolbarViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop PolygonSecondaryAnnotationToolbarViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop PolylineSecondaryAnnotationToolbarViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop HighlightAnnotationToolbarViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop StrikeOutAnnotationToolbarViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop UnderlineAnnotationToolbarViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop SquigglyAnnotationToolbarViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop StickyNoteSecondaryAnnotationToolbarViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop StampAnnotationToolbarViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop TextMarkupToolbarViewDesktop { get; set; }

        internal StampListView StandardStampListView { get; set; }

        internal CustomStampListView CustomStampListView { get; set; }

        internal StampContextMenu StampContextMenu { get; set; }

        internal ShapeAnnotationListView ShapeAnnotationListView { get; set; }

        /// <summary>
        /// Read-only wrapper over the private shapeAnnotationListViewLayout field.
        /// </summary>
        internal MoreOptionToolbarLayout ShapeAnnotationListViewLayout => shapeAnnotationListViewLayout;

        /// <summary>
        /// Exposes the private searchDialog field without a setter.
        /// </summary>
        internal SearchDialog SearchDialog => searchDialog;

        internal ColorPalette ColorPalette { get; set; }

        internal OpacityPalette OpacityPalette { get; set; }

        internal FreeTextColorPalette FreeTextColorPalette { get; set; }

        internal ThicknessPalette ThicknessPalette { get; set; }

        internal StrokeAndFillColorPalette StrokeAndFillColorPalette { get; set; }

        internal ViewModeOptions ViewModeOptionsDesktop { get; set; }

        /// <summary>
        /// Read-only wrappers such as this one, PageSizeListViewLayout,
        /// StickyNoteIconListViewLayout, TextMarkupListViewLayout and FontSizeListViewLayout let
        /// assembly code read each layout while only SfPdfViewer assigns it.
        /// </summary>
        internal MoreOptionToolbarLayout ViewModeOptionsLayout => viewModeOptionsLayout;

        internal PageSizeListView PageSizeListView { get; set; }

        internal MoreOptionToolbarLayout PageSizeListViewLayout => pageSizeListViewLayout;

        internal MoreOptionToolbarLayout StickyNoteIconListViewLayout => stickyNoteIconListViewLayout;

        internal StickyNoteIconListView StickyNoteIconListView { get; set; }

        internal TextMarkupAnnotationListView TextMarkupAnnotationListView { get; set; }

        internal MoreOptionToolbarLayout TextMarkupListViewLayout => textMarkupListViewLayout;

        internal FontSizeListView FontSizeListView { get; set; }

        internal MoreOptionToolbarLayout FontSizeListViewLayout => fontSizeListViewLayout;



        #endregion

        #region Constructor

        /// <summary>
        /// RequiresUnreferencedCode makes the trimming analyzer warn at each call site of this
        /// constructor, since the constructor depends on code that trimming may remove.
        /// </summary>
        [RequiresUnreferencedCode("The SfPdfViewer Constructor is not trim compatible")]
        public SfPdfViewer()
        {
            // Runs first, before the orientation read, license check, event subscription and
            // loader creation below.
            InitializeComponent();

            // Seeds previousDeviceOrientation with the display's orientation at construction time.
            previousDeviceOrientation = DeviceDisplay.MainDisplayInfo.Orientation; 
            
            // Validates the license for the MAUI platform with this control as the first argument.
            LicenseHelper.ValidateLicense(this, false, Syncfusion.Licensing.Platform.MAUI, "");
            // Builds the resource base name with nameof, so it reads
            // "Syncfusion.Maui.PdfViewer.Resources.SfPdfViewer"; renaming any of those identifiers
            // changes the string.
            LocalizationResourceAccessor.InitializeDefaultResource($"{nameof(Syncfusion)}.{nameof(Maui)}.{nameof(PdfViewer)}.{"Resources"}.{nameof(SfPdfViewer)}");

            // HandlerChanged is raised whenever the platform handler is attached, replaced or
            // removed; the handler below acts only on removal.
            HandlerChanged += SfPdfViewer_HandlerChanged;

            // Created last, after the handler subscription, so cleanup triggered by a later
            // handler removal has a loader to dispose.
            annotationsLoader = new AnnotationsLoader();
        }

        /// <summary>
        /// Runs on every handler change, but cleans up only when Handler is null, meaning the view
        /// is no longer connected to a platform view.
        /// </summary>
        private void SfPdfViewer_HandlerChanged(object sender, EventArgs e)
        {
            if (Handler == null)
            {
                // Hands CleanupResources to DispatcherUtils.Dispatch with this control, instead of
                // calling it directly inside the event.
                DispatcherUtils.Dispatch(this, CleanupResources);
            }
        }
        #endregion

        #region Memory Management

        /// <summary>
        /// Runs the eleven cleanup steps in a fixed order. CleanupAnnotationsLoader comes before
        /// CleanupManagers, so whatever m_documentManager holds at that point decides which loader
        /// events are unsubscribed.
        /// </summary>
        private void CleanupResources()
        {
            // Detaches the loader's handlers and disposes it; this must run while
            // m_documentManager is still in the state that decides the second group of
            // unsubscriptions.
            CleanupAnnotationsLoader();
            CleanupManagers();
            CleanupViews();
            CleanupScrollView();
            CleanupToolbars();
            CleanupMobileSpecificComponents();
            CleanupDesktopComponents();
            CleanupListViews();
            CleanupSignatureOverlay();
            CleanupStampAndOutlineComponents();
            CleanupChildrenAndVariables();
        }


        /// <summary>
        /// Cleans up the AnnotationsLoader and unsubscribes from all events.
        /// </summary>
        private void CleanupAnnotationsLoader()
        {
            // After the first run, the field is null, so calling cleanup again skips this block
            // entirely.
            if (annotationsLoader != null)
            {
                // Handlers are removed before Dispose, so the loader no longer holds delegates
                // that point back to this viewer.
                UnsubscribeAnnotationsLoaderEvents();
                annotationsLoader.Dispose();
                // Clearing the field makes later null checks, including the one in
                // UnsubscribeAnnotationsLoaderEvents, see that no loader remains.
                annotationsLoader = null;
                // Reset together with the field, so the flag never reports an initialized loader
                // that has been disposed.
                isAnnotationLoaderInitialized = false;
            }
        }

        /// <summary>
        /// Unsubscribes from all AnnotationsLoader events.
        /// </summary>
        private void UnsubscribeAnnotationsLoaderEvents()
        {
            // Repeats the null check so this method can be called on its own, not only from
            // CleanupAnnotationsLoader.
            if (annotationsLoader != null)
            {
                // These sixteen removals run whenever a loader exists. For field-like C# events,
                // removing a handler that was never added has no effect.
                annotationsLoader.PanModeChangeRequested -= AnnotationsLoader_PanModeChangeRequested;
                annotationsLoader.AnnotationSelected -= AnnotationsLoader_AnnotationSelected;
                annotationsLoader.AnnotationAdded -= AnnotationsLoader_AnnotationAdded;
                annotationsLoader.AnnotationPropertyChanged -= AnnotationsLoader_AnnotationPropertyChanged;
                annotationsLoader.FormFieldPropertyChanged -= AnnotationsLoader_FormFieldPropertyChanged;
                annotationsLoader.InkErased -= AnnotationsLoader_InkErased;
                annotationsLoader.AnnotationPropertyChanging -= AnnotationsLoader_AnnotationPropertyChanging;
                annotationsLoader.FormFieldFocusChanged -= AnnotationsLoader_FormFieldFocusChanged;
                annotationsLoader.TextFormFieldTapped -= AnnotationsLoader_TextFormFieldTapped;
                annotationsLoader.TextBoxKeyBoardAppeared -= AnnotationsLoader_TextBoxKeyBoardAppeared;
                annotationsLoader.TextBoxKeyBoardDisappeared -= AnnotationsLoader_TextBoxKeyBoardDisappeared;
                annotationsLoader.AnnotationDeselected -= AnnotationsLoader_AnnotationDeselected;
                annotationsLoader.PageTapped -= AnnotationsLoader_PageTapped;
                annotationsLoader.PageTappedToAddSignature -= AnnotationsLoader_PageTappedToAddSignature;
                annotationsLoader.InkSessionEnded -= AnnotationsLoader_InkSessionEnded;
                annotationsLoader.FreeTextAnnotationDoubleTapped -= AnnotationsLoader_FreeTextAnnotationDoubleTapped;
                // The seven link, form-field, sticky-note and container handlers are removed only
                // when m_documentManager is not null; when it is null, those subscriptions stay on
                // the loader.
                if (m_documentManager != null)
                {
                    // Removes LinkTapped first; the remaining six removals in this block follow
                    // under the same m_documentManager condition.
                    annotationsLoader.LinkTapped -= AnnotationsLoader_LinkTapped;
                    annotationsLoader.FormFieldTapped -= AnnotationsLoader_FormFieldTapped;
                    annotationsLoader.StickyNoteDoubleTapped -= AnnotationsLoader_StickyNoteDoubleTapped;
                    annotationsLoader.StickyNoteSelected -= AnnotationsLoader_StickyNoteSelected;
                    annotationsLoader.StickyNotePointerEntered -= AnnotationsLoader_StickyNotePointerEntered;
                    annotationsLoader.StickyNotePointerExited -= AnnotationsLoader_StickyNotePointerExited;
                    annotationsLoader.AnnotationContainerTapped -= AnnotationsLoader_AnnotationContainerTapped;
                }
            }
        }
        #endregion
    }
}
