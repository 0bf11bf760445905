// Stand-in for Syncfusion's SfListView (Syncfusion.SfListView.XForms, not served here): a list
// built from Xamarin.Forms views. The header, one view per item of ItemsSource made from
// ItemTemplate (a ViewCell's view is used) and the footer are stacked in order; a tap on an item
// (its tap gesture, or TapItem from a host) selects it as SelectionMode says, then raises
// ItemTapped.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Syncfusion.Licensing;
using Xamarin.Forms;

namespace Syncfusion.ListView.XForms
{
    public enum SelectionMode
    {
        None,
        Single,
        Multiple
    }

    public enum SelectionGesture
    {
        Tap,
        Hold
    }

    public enum AutoFitMode
    {
        None,
        DynamicHeight
    }

    public class ItemTappedEventArgs : EventArgs
    {
        public ItemTappedEventArgs(object itemData)
        {
            ItemData = itemData;
        }

        public object ItemData { get; }
    }

    public class ItemSelectionChangedEventArgs : EventArgs
    {
        public ItemSelectionChangedEventArgs(IList<object> addedItems, IList<object> removedItems)
        {
            AddedItems = addedItems;
            RemovedItems = removedItems;
        }

        public IList<object> AddedItems { get; }

        public IList<object> RemovedItems { get; }
    }

    public class SfListView : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(
            nameof(ItemsSource), typeof(IEnumerable), typeof(SfListView), null,
            propertyChanged: (b, o, n) => ((SfListView)b).OnItemsSourceChanged((IEnumerable)o, (IEnumerable)n));

        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(
            nameof(ItemTemplate), typeof(DataTemplate), typeof(SfListView), null, propertyChanged: Rebuild);

        public static readonly BindableProperty HeaderTemplateProperty = BindableProperty.Create(
            nameof(HeaderTemplate), typeof(DataTemplate), typeof(SfListView), null, propertyChanged: Rebuild);

        public static readonly BindableProperty FooterTemplateProperty = BindableProperty.Create(
            nameof(FooterTemplate), typeof(DataTemplate), typeof(SfListView), null, propertyChanged: Rebuild);

        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(
            nameof(SelectedItem), typeof(object), typeof(SfListView), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SfListView)b).OnSelectedItemChanged(n));

        public static readonly BindableProperty SelectionModeProperty = BindableProperty.Create(
            nameof(SelectionMode), typeof(SelectionMode), typeof(SfListView), SelectionMode.Single);

        /// <summary>
        /// Only the Tap gesture selects in this stub, because no long-press gesture is recognised.
        /// With Hold, the user never selects an item, whereas Syncfusion's SfListView selects on a
        /// long press.
        /// </summary>
        public static readonly BindableProperty SelectionGestureProperty = BindableProperty.Create(
            nameof(SelectionGesture), typeof(SelectionGesture), typeof(SfListView), SelectionGesture.Tap);

        public static readonly BindableProperty SelectionBackgroundColorProperty = BindableProperty.Create(
            nameof(SelectionBackgroundColor), typeof(Color), typeof(SfListView), Color.LightGray,
            propertyChanged: (b, o, n) => ((SfListView)b).UpdateSelectionBackgrounds());

        /// <summary>
        /// IsScrollingEnabled is stored but never read. The items sit in a plain StackLayout with
        /// no scroll view, and a view is made for every item at once. Syncfusion's SfListView
        /// scrolls its items itself and reuses item views as they scroll.
        /// </summary>
        public static readonly BindableProperty IsScrollingEnabledProperty = BindableProperty.Create(
            nameof(IsScrollingEnabled), typeof(bool), typeof(SfListView), true);

        public static readonly BindableProperty AutoFitModeProperty = BindableProperty.Create(
            nameof(AutoFitMode), typeof(AutoFitMode), typeof(SfListView), AutoFitMode.None, propertyChanged: Rebuild);

        public static readonly BindableProperty ItemSizeProperty = BindableProperty.Create(
            nameof(ItemSize), typeof(double), typeof(SfListView), 40d, propertyChanged: Rebuild);

        readonly StackLayout layout = new StackLayout { Spacing = 0 };
        readonly List<ContentView> itemContainers = new List<ContentView>();

        public SfListView()
        {
            SyncfusionLicenseProvider.ShowUnlicensedNotice(nameof(SfListView));
            SelectedItems = new ObservableCollection<object>();
            Content = layout;
        }

        public event EventHandler<ItemTappedEventArgs> ItemTapped;

        public event EventHandler<ItemSelectionChangedEventArgs> SelectionChanged;

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public DataTemplate HeaderTemplate
        {
            get => (DataTemplate)GetValue(HeaderTemplateProperty);
            set => SetValue(HeaderTemplateProperty, value);
        }

        public DataTemplate FooterTemplate
        {
            get => (DataTemplate)GetValue(FooterTemplateProperty);
            set => SetValue(FooterTemplateProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public ObservableCollection<object> SelectedItems { get; }

        public SelectionMode SelectionMode
        {
            get => (SelectionMode)GetValue(SelectionModeProperty);
            set => SetValue(SelectionModeProperty, value);
        }

        public SelectionGesture SelectionGesture
        {
            get => (SelectionGesture)GetValue(SelectionGestureProperty);
            set => SetValue(SelectionGestureProperty, value);
        }

        public Color SelectionBackgroundColor
        {
            get => (Color)GetValue(SelectionBackgroundColorProperty);
            set => SetValue(SelectionBackgroundColorProperty, value);
        }

        public bool IsScrollingEnabled
        {
            get => (bool)GetValue(IsScrollingEnabledProperty);
            set => SetValue(IsScrollingEnabledProperty, value);
        }

        public AutoFitMode AutoFitMode
        {
            get => (AutoFitMode)GetValue(AutoFitModeProperty);
            set => SetValue(AutoFitModeProperty, value);
        }

        public double ItemSize
        {
            get => (double)GetValue(ItemSizeProperty);
            set => SetValue(ItemSizeProperty, value);
        }

        /// <summary>
        /// A tap on the item: with the Tap gesture and a selection mode other than None the item is
        /// selected (Multiple toggles it) and SelectionChanged is raised; ItemTapped follows.
        /// </summary>
        public void TapItem(object item)
        {
            if (SelectionGesture == SelectionGesture.Tap && SelectionMode != SelectionMode.None)
            {
                Select(item);
            }
            ItemTapped?.Invoke(this, new ItemTappedEventArgs(item));
        }

        void Select(object item)
        {
            var added = new List<object>();
            var removed = new List<object>();
            if (SelectionMode == SelectionMode.Multiple && SelectedItems.Contains(item))
            {
                SelectedItems.Remove(item);
                removed.Add(item);
            }
            else
            {
                if (SelectionMode == SelectionMode.Single)
                {
                    if (Equals(SelectedItem, item))
                    {
                        return;
                    }
                    removed.AddRange(SelectedItems);
                    SelectedItems.Clear();
                }
                SelectedItems.Add(item);
                added.Add(item);
            }
            SetValue(SelectedItemProperty, SelectedItems.LastOrDefault());
            UpdateSelectionBackgrounds();
            SelectionChanged?.Invoke(this, new ItemSelectionChangedEventArgs(added, removed));
        }

        // A SelectedItem set from outside (binding or code) replaces the selection.
        void OnSelectedItemChanged(object item)
        {
            if (item == null ? SelectedItems.Count == 0 : SelectedItems.LastOrDefault() == item)
            {
                return;
            }
            SelectedItems.Clear();
            if (item != null)
            {
                SelectedItems.Add(item);
            }
            UpdateSelectionBackgrounds();
        }

        void OnItemsSourceChanged(IEnumerable oldSource, IEnumerable newSource)
        {
            if (oldSource is INotifyCollectionChanged oldNotifier)
            {
                oldNotifier.CollectionChanged -= OnCollectionChanged;
            }
            if (newSource is INotifyCollectionChanged newNotifier)
            {
                newNotifier.CollectionChanged += OnCollectionChanged;
            }
            SelectedItems.Clear();
            BuildViews();
        }

        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => BuildViews();

        static void Rebuild(BindableObject bindable, object oldValue, object newValue) => ((SfListView)bindable).BuildViews();

        void BuildViews()
        {
            layout.Children.Clear();
            itemContainers.Clear();
            var header = CreateView(HeaderTemplate, null);
            if (header != null)
            {
                layout.Children.Add(header);
            }
            foreach (var item in ItemsSource?.Cast<object>() ?? Enumerable.Empty<object>())
            {
                var container = new ContentView { BindingContext = item, Content = CreateView(ItemTemplate, item) ?? new Label { Text = item?.ToString() } };
                if (AutoFitMode == AutoFitMode.None)
                {
                    container.HeightRequest = ItemSize;
                }
                var tap = new TapGestureRecognizer();
                tap.Tapped += (s, e) => TapItem(item);
                container.GestureRecognizers.Add(tap);
                itemContainers.Add(container);
                layout.Children.Add(container);
            }
            var footer = CreateView(FooterTemplate, null);
            if (footer != null)
            {
                layout.Children.Add(footer);
            }
            UpdateSelectionBackgrounds();
        }

        // A header or footer (item null) keeps the list's binding context.
        View CreateView(DataTemplate template, object item)
        {
            if (template is DataTemplateSelector selector)
            {
                template = selector.SelectTemplate(item, this);
            }
            var content = template?.CreateContent();
            var view = content is ViewCell cell ? cell.View : content as View;
            if (view != null && item != null)
            {
                view.BindingContext = item;
            }
            return view;
        }

        void UpdateSelectionBackgrounds()
        {
            foreach (var container in itemContainers)
            {
                container.BackgroundColor = SelectedItems.Contains(container.BindingContext) ? SelectionBackgroundColor : Color.Default;
            }
        }
    }
}
