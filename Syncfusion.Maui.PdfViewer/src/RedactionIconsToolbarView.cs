using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Syncfusion.Maui.Toolbar;
using Syncfusion.Maui.Core.Internals;

using Point = Microsoft.Maui.Graphics.Point;
#if __IOS__ 
using UIKit;
using CoreGraphics;
using Syncfusion.Maui.Core.Carousel;
using ObjCRuntime;
#endif
#if __IOS__ || __ANDROID__
using Color = Microsoft.Maui.Graphics.Color;
using FontAttributes = Microsoft.Maui.FontAttributes;
using View = Microsoft.Maui.Controls.View;
using Rect = Microsoft.Maui.Graphics.Rect;
using Size = Microsoft.Maui.Graphics.Size;
using Grid = Microsoft.Maui.Controls.Grid;
#else
using Syncfusion.Maui.Toolbar;
using Syncfusion.Maui.Core.Internals;
#endif
#if __MACCATALYST__
using UIKit;
#endif
namespace Syncfusion.Maui.PdfViewer
{
    internal class RedactionIconsToolbarView :Toolbar
    {
        #region Fields
   
        internal View? TextMarkButton { get; set; }
        internal View? AreaMarkButton { get; set; }
        internal View? DeleteButton { get; set; }
        internal View? ApplyButton { get; set; }
        private SfPdfViewer? pdfViewer;
        private bool isScrollable;
        private double scrollX;
        internal Grid? ScrollableIndicatorEnd;
        internal Grid? ScrollableIndicatorStart;
        private RedactionApplyWarningDialog? redactionApplyWarningDialog;
        #endregion

        #region Constructor 

        /// <summary>
        /// Initializes a new instance of the <see cref="RedactionIconsToolbarView"/> class.
        /// </summary>
        /// <param name="pdfViewer"></param>
        public RedactionIconsToolbarView(SfPdfViewer pdfViewer)
        {
            this.Name = "RedactionToolbar";
            this.pdfViewer = pdfViewer;

            Dictionary<string, string> resourcePaths = new Dictionary<string, string>();
            this.Items = new ToolbarItemCollection(this);
            resourcePaths.Add("Redact text", ToolbarMaterialFontName.TextRedact);
            resourcePaths.Add("Redact area", ToolbarMaterialFontName.AreaRedact);
            resourcePaths.Add("Redact pages", ToolbarMaterialFontName.PageRedact);
            resourcePaths.Add("Properties", ToolbarMaterialFontName.EditProperties);
            resourcePaths.Add("Apply", ToolbarMaterialFontName.CircleCheck);
            resourcePaths.Add("Delete", ToolbarMaterialFontName.Delete);
            AddItems(resourcePaths);

            if (this.ScrollableToolbar != null)
            {
                this.ScrollableToolbar.AutomationId = this.Name;
                this.ScrollableToolbar.Background = this.pdfViewer.MobileToolbarBackgroundColor;
            this.ScrollableToolbar.Tapped += RedactionIconsToolbar_Tapped;
            this.ScrollableToolbar.ItemTouchInteraction += RedactionIconsToolbar_Touch;
            this.ScrollableToolbar.PropertyChanged += ScrollableToolbar_PropertyChanged;
            if (this.pdfViewer.TooltipSettings != null)
            {
                this.ScrollableToolbar.ToolTipSettings = this.pdfViewer.TooltipSettings;
                this.ScrollableToolbar.ToolTipSettings.ToolTipPosition = ToolbarRelativePosition.Bottom;
            }
#if __ANDROID__ || __IOS__
            this.ScrollableToolbar.ScrollChanged += ScrollableToolbar_ScrollChanged;
            this.ScrollableToolbar.SizeChanged += ScrollableToolbar_SizeChanged;
#endif
}

            ScrollableIndicator();
        }

        #endregion

        #region Methods

        private void ScrollableToolbar_SizeChanged(object? sender, EventArgs e)
        {
            if (this.pdfViewer != null && this.pdfViewer.ToolbarGridView != null && this.ScrollableToolbar != null)
            {
                double contentWidth = 0;
                if (this.ScrollableToolbar != null && this.ScrollableToolbar.ToolbarLayout != null)
                {
                    contentWidth = this.ScrollableToolbar.ToolbarLayout.GetContentSize().Width;
                }

                double trailingOverlayWidth = 0;

                if (this.ScrollableToolbar?.Items != null)
                {
                    foreach (var item in this.ScrollableToolbar.Items)
                    {
                        if (item != null && item.Alignment == ToolbarItemAlignment.End)
                        {
                            trailingOverlayWidth += ToolbarConstants.IconSize;
                        }
                    }
                }


                double margin = 12;
                if (this.ScrollableToolbar != null && this.ScrollableToolbar.Items?.Count > 0)
                {
                    var trailingItems = this.ScrollableToolbar?.Items?.OfType<SfToolbarItem>().Where(item => item.Alignment == ToolbarItemAlignment.End).ToList();
                    if (trailingItems != null && trailingItems.Count() > 0)
                    {
                        margin = (this.pdfViewer.Width - trailingOverlayWidth) / trailingItems.Count() / 2;
                    }

                    if (trailingItems != null)
                    {
                        foreach (var item in trailingItems)
                        {
                            if (item.View == null)
                            {
                                continue;
                            }
                            else if (contentWidth > this.pdfViewer.Width)
                            {
                                item.View.Margin = DeviceInfo.Current.Idiom == DeviceIdiom.Tablet ? new Thickness(40, 12, 40, 12) : new Thickness(12);
                            }
                            else
                            {
                                item.View.Margin = DeviceInfo.Current.Idiom == DeviceIdiom.Tablet ? new Thickness(margin, item.View.Margin.Top, margin, item.View.Margin.Bottom) : new Thickness(40, 12, 40, 12);
                            }
                        }
                    }
                }
            }
        }

        private void ScrollableToolbar_ScrollChanged(object? sender, ScrollChangedEventArgs e)
        {
            this.scrollX = e.ScrollX;
            this.isScrollable = e.ScrollX >= 0 ? true : false;
        }

        private string GetTooltipText(string itemName)
        {
            if (itemName == "Redact text")
            {
                itemName = "Redact text";
            }
            else if (itemName == "Redact area")
            {
                itemName = "Redact area";
            }
            else if (itemName == "Redact pages")
            {
                itemName = "Redact pages";
            }
            else if (itemName == "Properties")
            {
                itemName = "Properties";
            }
            else if (itemName == "Apply")
            {
                itemName = "Apply";
            }
            else if (itemName == "Delete")
            {
                itemName = "Delete";
            }
            string toolTipText = SfPdfViewerResources.GetLocalizedString(itemName);
            if (string.IsNullOrEmpty(toolTipText))
            {
                toolTipText = itemName;
            }

            return toolTipText;
        }

        internal void DisposeItem()
        {
            if (this.pdfViewer?.ToolbarGridView != null)
            {
                this.pdfViewer.ToolbarGridView.Children?.Remove(this.ScrollableIndicatorStart);
                this.pdfViewer.ToolbarGridView.Children?.Remove(this.ScrollableIndicatorEnd);
            }
            
            if (this.ScrollableToolbar != null)
            {
                this.ScrollableToolbar.Tapped -= RedactionIconsToolbar_Tapped;
                this.ScrollableToolbar.ItemTouchInteraction -= RedactionIconsToolbar_Touch;
                this.ScrollableToolbar.PropertyChanged -= ScrollableToolbar_PropertyChanged;
                this.ScrollableToolbar.ScrollChanged -= ScrollView_ScrollChanged;
                this.ScrollableToolbar.ScrollChanged -= ScrollableToolbar_ScrollChanged;
                this.ScrollableToolbar.SizeChanged -= ScrollableToolbar_SizeChanged;

                this.ScrollableToolbar.Padding = new Thickness(60,0,0,0);
            }


            if (this.ScrollableToolbar?.Items != null)
            {
                for (int i = 0; i < this.ScrollableToolbar.Items.Count; i++)
                {
                    var item = this.ScrollableToolbar.Items[i] as SfToolbarItem;
                    if (item != null && item.View != null)
                    {
                        item.View?.Handler?.DisconnectHandler();
                        item.View = null;
                    }
                }
            }

            this.ScrollableToolbar?.Items?.Clear();
            this.ScrollableToolbar?.Children.Clear();
            this.ScrollableToolbar?.Clear();
            this.ScrollableToolbar?.Handler?.DisconnectHandler();
            if (this.ScrollableToolbar != null) this.ScrollableToolbar.Handler = null;
            this.ScrollableToolbar?.Dispose();
            this.ScrollableToolbar = null;

            if (FixedToolbar?.Items != null)
            {
                for (int i = 0; i < FixedToolbar.Items.Count; i++)
                {
                    var item = this.FixedToolbar.Items[i] as SfToolbarItem;
                    if (item != null && item.View != null)
                    {
                        item.View?.Handler?.DisconnectHandler();
                        item.View = null;
                    }
                }

            }

            this.FixedToolbar?.Handler?.DisconnectHandler();
            this.FixedToolbar?.Items?.Clear();
            this.FixedToolbar?.Clear();
            this.FixedToolbar = null;

            if (this.OverlayToolbar?.Items != null)
            {
                for (int i = 0; i < this.OverlayToolbar.Items.Count; i++)
                {
                    var item = this.OverlayToolbar.Items[i] as SfToolbarItem;
                    if (item != null && item.View != null)
                    {
                        item.View?.Handler?.DisconnectHandler();
                        item.View = null;
                    }
                }
            }

            this.OverlayToolbar?.Handler?.DisconnectHandler();
            this.OverlayToolbar?.Items?.Clear();
            this.OverlayToolbar?.Clear();
            this.OverlayToolbar = null;

            this.FixedToolbarView = null;

            this.ScrollableIndicatorEnd?.Children.Clear();
            this.ScrollableIndicatorEnd?.Clear();
            this.ScrollableIndicatorEnd = null;

            this.ScrollableIndicatorStart?.Children.Clear();
            this.ScrollableIndicatorStart?.Clear();
            this.ScrollableIndicatorStart = null;
        }

        private void ScrollableToolbar_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Parent":
                case "IsVisible":
                    if (this.pdfViewer!.FlowDirection == FlowDirection.RightToLeft)
                    {
                        if (this.ScrollableIndicatorEnd != null && this.ScrollableIndicatorStart != null)
                        {
                            if (this.ScrollableToolbar != null && this.ScrollableToolbar.IsVisible)
                            {
                                this.ScrollableIndicatorEnd.IsVisible = false;
                                this.ScrollableIndicatorStart.IsVisible = true;
                            }
                            else
                            {
                                this.ScrollableIndicatorEnd.IsVisible = false;
                                this.ScrollableIndicatorStart.IsVisible = false;
                            }
                        }
                    }
                    else
                    {
                        if (this.ScrollableIndicatorEnd != null && this.ScrollableIndicatorStart != null && this.pdfViewer != null && this.pdfViewer.RedactionIconsViewMobile != null)
                        {
                            if (this.ScrollableToolbar != null && this.ScrollableToolbar.IsVisible && this.pdfViewer.RedactionIconsViewMobile.IsVisible)
                        {
                            this.ScrollableIndicatorEnd.IsVisible = true;
                            this.ScrollableIndicatorStart.IsVisible = false;
                        }
                        else
                        {
                            this.ScrollableIndicatorEnd.IsVisible = false;
                            this.ScrollableIndicatorStart.IsVisible = false;
                        }
                        }
                    }

                    if (e.PropertyName == "IsVisible" && this.ScrollableToolbar != null)
                    {
                        if (this.pdfViewer != null && this.TextMarkButton != null)
                        {                               
                            if (this.pdfViewer.RedactionMode == RedactionMode.Text)
                                this.TextMarkButton.Background = this.pdfViewer.DesktopToolbarIconIsPressedColor;
                            else
                                this.TextMarkButton.Background = Colors.Transparent;
                        }
                        if (this.pdfViewer != null && this.AreaMarkButton != null)
                        {
                            if (this.pdfViewer.RedactionMode == RedactionMode.Rect)
                                this.AreaMarkButton.Background = this.pdfViewer.DesktopToolbarIconIsPressedColor;
                            else
                                this.AreaMarkButton.Background = Colors.Transparent;
                        }
                    }

                    if (e.PropertyName ==  "IsVisible" && this.ScrollableToolbar != null)
                    {
                        if (this.DeleteButton != null)
                        {
                            if (this.pdfViewer != null && pdfViewer.SelectedRedactionMark != null)
                            {
                                this.DeleteButton.IsEnabled = true;
                            }
                            else
                            {
                                this.DeleteButton.IsEnabled = false;
                            }
                        }

                        if (this.ApplyButton != null)
                        {
                            if (this.pdfViewer != null && this.pdfViewer.RedactionMarks != null && this.pdfViewer.RedactionMarks.Count > 0)
                            {
                                this.ApplyButton.IsEnabled = true;
                            }
                            else
                            {
                                this.ApplyButton.IsEnabled = false;
                            }
                        }
                    }
                    break;
            }

        }

        internal void AddItems(Dictionary<string, string> paths)
        {
            foreach (KeyValuePair<string, string> pair in paths)
            {
                var toolbarButtonIcon = new ToolbarButtonIcon(pair.Value, null, null);

                if (pair.Key.Equals("Redact text"))
                {
                    this.TextMarkButton = toolbarButtonIcon;
                }
                if (pair.Key.Equals("Redact area"))
                {
                    this.AreaMarkButton = toolbarButtonIcon;
                }

                if (pair.Key.Equals("Delete"))
                {
                    this.DeleteButton = toolbarButtonIcon;
                }

                if (pair.Key.Equals("Apply"))
                {
                    this.ApplyButton = toolbarButtonIcon;
                }

                toolbarButtonIcon.Margin = new Thickness(12);
                string tooltipText = this.GetTooltipText(pair.Key);

                this.ScrollableToolbar?.Items?.Add(new SfToolbarItem { View = toolbarButtonIcon, Alignment = ToolbarItemAlignment.Start, Name = pair.Key, ToolTipText = tooltipText });

                string automationIdAndDescriptionForMargin = this.Name + pair.Key;
                (toolbarButtonIcon as View)!.AutomationId = automationIdAndDescriptionForMargin;
                SemanticProperties.SetDescription(toolbarButtonIcon, automationIdAndDescriptionForMargin);
                var item = new ToolbarItem(toolbarButtonIcon, pair.Key);
                this.Items?.AddExistingItem(item);
            }
        }

        private void RedactionIconsToolbar_Touch(object? sender, ToolbarItemTouchInteractionEventArgs e)
        {
            if (e?.ToolbarItem?.Name != "Redact text" || e?.ToolbarItem?.Name != "Redact area")
            {
                var border = e?.ToolbarItem?.View as Microsoft.Maui.Controls.Border;
                if (border != null && e != null && e.PointerActions == ToolbarItemPointerActions.Down)
                {
                    View? current = border;
                    if (current != null && current.Style == null)
                        border.BackgroundColor = this.pdfViewer?.MobileToolbarIconIsPressedColor;
                }
                else if (border != null)
                {
                    View? current1 = border;
                    if (current1 != null && current1.Style == null)
                        border.BackgroundColor = Colors.Transparent;
                }
            }
        }

        private void RedactionIconsToolbar_Tapped(object? sender, ToolbarTappedEventArgs e)
        {
            var toolbarItemNmae = e.NewToolbarItem?.Name;
            if (toolbarItemNmae == null)
            {
                return;
            }

            if (e?.NewToolbarItem?.View != null)
            {
                e.NewToolbarItem.View.SetAccessibility(toolbarItemNmae);
            }

            if (toolbarItemNmae.Equals("Redact area"))
            {
                if (this.pdfViewer!.RedactionMode == RedactionMode.Rect)
                {
                    this.pdfViewer.RedactionMode = RedactionMode.None;
                }
                else
                {
                    this.pdfViewer.RedactionMode = RedactionMode.Rect;
                }

                if (this.TextMarkButton != null)
                {
                    if (this.pdfViewer.RedactionMode == RedactionMode.Text)
                        this.TextMarkButton.Background = this.pdfViewer.DesktopToolbarIconIsPressedColor;
                    else
                        this.TextMarkButton.Background = Colors.Transparent;
                }

                if (this.AreaMarkButton != null)
                {
                    if (this.pdfViewer.RedactionMode == RedactionMode.Rect)
                        this.AreaMarkButton.Background = this.pdfViewer.DesktopToolbarIconIsPressedColor;
                    else
                        this.AreaMarkButton.Background = Colors.Transparent;
                }
                pdfViewer!.AnnotationMode = AnnotationMode.None;
            }
            else if (toolbarItemNmae.Equals("Redact text"))
            {
                if (pdfViewer!.RedactionMode == RedactionMode.Text)
                {
                    this.pdfViewer.RedactionMode = RedactionMode.None;
                }
                else
                {
                    this.pdfViewer.RedactionMode = RedactionMode.Text;
                }
                if (this.TextMarkButton != null)
                {
                    if (this.pdfViewer.RedactionMode == RedactionMode.Text)
                        this.TextMarkButton.Background = this.pdfViewer.DesktopToolbarIconIsPressedColor;
                    else
                        this.TextMarkButton.Background = Colors.Transparent;
                }

                if (this.AreaMarkButton != null)
                {
                    if (this.pdfViewer.RedactionMode == RedactionMode.Rect)
                        this.AreaMarkButton.Background = this.pdfViewer.DesktopToolbarIconIsPressedColor;
                    else
                        this.AreaMarkButton.Background = Colors.Transparent;
                }
                pdfViewer!.AnnotationMode = AnnotationMode.None;
            }
            else if (toolbarItemNmae.Equals("Redact pages"))
            {
                bool isRTL = this.ScrollableToolbar?.ToolbarLayout?.IsRTL ?? false;
                var x = 0d;
                if (e?.NewToolbarItem?.View != null && this.ScrollableToolbar != null)
                {
                    var currentPosition = e?.NewToolbarItem?.View;
                    x = isRTL ? this.ScrollableToolbar.Width - currentPosition!.X - currentPosition.Width : currentPosition!.X;
                }
                pdfViewer!.ShowRedactionPageDialog();
            }
            else if (toolbarItemNmae.Equals("Properties"))
            {
                bool isRTL = this.ScrollableToolbar?.ToolbarLayout?.IsRTL ?? false;
                var x = 0d;
                if (e?.NewToolbarItem?.View != null && this.ScrollableToolbar != null)
                {
                    var currentPosition = e?.NewToolbarItem?.View;
                    x = isRTL ? this.ScrollableToolbar.Width - currentPosition!.X - currentPosition.Width : currentPosition!.X;
                }
                pdfViewer!.ShowRedactionDialogMobile();
            }
            else if (toolbarItemNmae.Equals("Apply"))
            {
                if (pdfViewer != null && this.redactionApplyWarningDialog == null)
                {
                    this.redactionApplyWarningDialog = new RedactionApplyWarningDialog();
                    this.redactionApplyWarningDialog.WarningSettings = new RedactionApplyWarningThemeSettings();
                    this.redactionApplyWarningDialog.RedactRequested += RedactionApplyWarningDialog_RedactRequested;
                    this.redactionApplyWarningDialog.CloseRequested += RedactionApplyWarningDialog_CloseRequested;
                    this.redactionApplyWarningDialog.ApplyStyleForButtons();
                    this.redactionApplyWarningDialog.SetContent();
                }
                    
                if (pdfViewer?.RedactionMarks != null && pdfViewer?.RedactionMarks.Count > 0 && this.redactionApplyWarningDialog != null)
                {
                    this.redactionApplyWarningDialog.BackgroundContent.VerticalOptions = Microsoft.Maui.Controls.LayoutOptions.Center;
                    this.redactionApplyWarningDialog.BackgroundContent.HorizontalOptions = Microsoft.Maui.Controls.LayoutOptions.Center;
                    this.redactionApplyWarningDialog.BackgroundContent.WidthRequest = 312;
                    pdfViewer?.ShowDialog(this.redactionApplyWarningDialog);
                }
            }
            else if (toolbarItemNmae.Equals("Delete"))
            {
                if (this.pdfViewer!.SelectedRedactionMark != null)
                {
                    this.pdfViewer.RemoveRedactionMark(this.pdfViewer.SelectedRedactionMark);
                }

                if (this.pdfViewer.RedactionIconsViewMobile != null)
                    this.pdfViewer.RenderToolbarView(this.pdfViewer.RedactionIconsViewMobile, true);
            }
        }

        private void RedactionApplyWarningDialog_CloseRequested(object? sender, EventArgs e)
        {
            this.pdfViewer?.CloseDialog(redactionApplyWarningDialog);
        }

        private async void RedactionApplyWarningDialog_RedactRequested(object? sender, EventArgs e)
        {
            if (this.pdfViewer != null)
            {
                await this.pdfViewer.RedactAsync();
                if (this.pdfViewer.RedactionMode == RedactionMode.None)
                {
                    if (this.AreaMarkButton != null) this.AreaMarkButton.Background = Colors.Transparent;
                    if (this.TextMarkButton != null) this.TextMarkButton.Background = Colors.Transparent;
                }
            }
        }

        private void ScrollableIndicator()
        {
            ScrollableIndicatorEnd = new Grid()
            {
                WidthRequest = 80,
                HeightRequest = 64,
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.End,
                Margin = new Thickness(0, 0, 0, 64),
                ZIndex = 1,
                IsVisible = false,
                Background = new LinearGradientBrush()
                {
                    StartPoint = new Point(0.7, 0),
                    EndPoint = new Point(0, 0),
                    GradientStops = new GradientStopCollection()
                {
                    new GradientStop { Color = pdfViewer!.ScrollableIndicatorColor, Offset = 0.0f },
                    new GradientStop { Color = Colors.Transparent, Offset = 1.0f }
                }
                },
            };
            ScrollableIndicatorStart = new Grid()
            {
                WidthRequest = 80,
                HeightRequest = 64,
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.Start,
                Margin = new Thickness(0, 0, 0, 64),
                ZIndex = 1,
                IsVisible = false,
                Background = new LinearGradientBrush()
                {
                    StartPoint = new Point(0.3, 0),
                    EndPoint = new Point(1, 0),
                    GradientStops = new GradientStopCollection()
                {
                    new GradientStop { Color = pdfViewer!.ScrollableIndicatorColor, Offset = 0.0f },
                    new GradientStop { Color = Colors.Transparent, Offset = 1.0f }
                }
                },
            };

            Grid.SetRowSpan(ScrollableIndicatorEnd, 3);
            Grid.SetRowSpan(ScrollableIndicatorStart, 3);

            if (pdfViewer.ToolbarGridView != null && this.ScrollableToolbar != null)
            {
                this.ScrollableToolbar!.ScrollChanged += ScrollView_ScrollChanged;
                this.pdfViewer.ToolbarGridView.Children?.Add(this.ScrollableIndicatorStart);
                this.pdfViewer.ToolbarGridView.Children?.Add(this.ScrollableIndicatorEnd);
            }
        }

        private void ScrollView_ScrollChanged(object? sender, ScrollChangedEventArgs e)
        {
            var scrollview = sender as SfInteractiveScrollView;
            if (scrollview != null && this.ScrollableIndicatorEnd != null && this.ScrollableIndicatorStart != null)
            {
                if (scrollview.Content != null && (scrollview!.Content.Width - scrollview.Width) - 1 > e.ScrollX)
                {
                    this.ScrollableIndicatorEnd.IsVisible = true;
                }
                else
                {
                    this.ScrollableIndicatorEnd.IsVisible = false;
                }

                if (e.ScrollX > 1)
                {
                    this.ScrollableIndicatorStart.IsVisible = true;
                }
                else
                {
                    this.ScrollableIndicatorStart.IsVisible = false;
                }
            }

        }

        internal override void ChangeVisibility(bool isVisible)
        {
            if (pdfViewer!.RedactionMode != RedactionMode.None || pdfViewer.SelectedRedactionMark != null) isVisible = true;
            if (this.ScrollableToolbar != null) this.ScrollableToolbar.IsVisible = isVisible;
        }


#endregion
    }
}
