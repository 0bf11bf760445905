// Stand-in for the phone's screen: the shown page as lines of text, each control that takes a
// tap, text, pick or toggle keeping the action a finger would do.
using System.Collections;
using System.Reflection;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ZaldaNo.Device
{
    /// <summary>
    /// Render walks the shown page depth-first through its logical children, writing one line per
    /// visible control, indented two spaces a level, and keeping for each control an action under a
    /// verb (tap, type, pick, toggle, refresh) and a name. Do then finds the action by that name:
    /// an exact match first, then a name containing the text, then the only control of that verb
    /// when no name is given. Add numbers repeated names, as in "Save" and "Save #2". Each list
    /// item is drawn into its own ScreenText, whose controls join this one, and every line of the
    /// item becomes a tap that selects its row. Text removes the left indent that all lines share.
    /// </summary>
    class ScreenText
    {
        class Control
        {
            public string Verb;
            public string Name;
            public Action<string> Do;
        }

        readonly StringBuilder _text = new StringBuilder();
        readonly List<Control> _controls = new List<Control>();

        /// <summary>The lines, shifted left as far as they all go.</summary>
        public string Text
        {
            get
            {
                var lines = _text.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
                var indent = lines.Select(l => l.Length - l.TrimStart(' ').Length).DefaultIfEmpty(0).Min();
                return string.Concat(lines.Select(l => l.Substring(indent) + "\n"));
            }
        }

        public static ScreenText Render(Page page, object pendingAlert)
        {
            var screen = new ScreenText();
            if (page != null)
            {
                if (!string.IsNullOrEmpty(page.Title))
                {
                    screen.Line(0, $"== {page.Title} ==");
                }
                screen.Walk(page, 0, null);
                // The navigation bar's own view (a modal's cancel button), after the page's content.
                if (NavigationPage.GetTitleView(page) is View titleView)
                {
                    screen.Walk(titleView, 0, null);
                }
            }
            if (pendingAlert is AlertArguments alert)
            {
                screen.Line(0, $"** ALERT {alert.Title}: {alert.Message} [{alert.Accept}] [{alert.Cancel}]");
            }
            else if (pendingAlert is ActionSheetArguments sheet)
            {
                var choices = sheet.Buttons.Concat(new[] { sheet.Destruction, sheet.Cancel }).Where(b => b != null);
                screen.Line(0, $"** CHOOSE {sheet.Title}: " + string.Join(" ", choices.Select(c => $"[{c}]")));
            }
            return screen;
        }

        /// <summary>Carries out a command on the control named; the error text when none fits.</summary>
        public string Do(string verb, string argument)
        {
            var name = argument;
            string value = null;
            // "type <hint> =" with nothing after it empties the field.
            if (argument.EndsWith(" =", StringComparison.Ordinal))
            {
                argument += " ";
            }
            var split = argument.IndexOf(" = ", StringComparison.Ordinal);
            if (split >= 0)
            {
                name = argument.Substring(0, split).Trim();
                value = argument.Substring(split + 3);
            }
            else if (verb == "type" || verb == "pick")
            {
                return $"Write: {verb} <name> = <value>";
            }
            var candidates = _controls.Where(c => c.Verb == verb).ToList();
            var control = candidates.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase))
                ?? candidates.FirstOrDefault(c => c.Name != null && name.Length > 0 && c.Name.Contains(name, StringComparison.OrdinalIgnoreCase))
                ?? (candidates.Count == 1 && name.Length == 0 ? candidates[0] : null);
            if (control == null)
            {
                return $"Nothing to {verb} named '{name}'. Here: " + string.Join(", ", candidates.Select(c => c.Name));
            }
            control.Do(value);
            return null;
        }

        void Line(int depth, string text) => _text.Append(' ', depth * 2).AppendLine(text);

        /// <summary>Keeps the action under the name, numbered "name #2" on when the name is taken; the name it got.</summary>
        string Add(string verb, string name, Action<string> action)
        {
            var taken = _controls.Count(c => c.Verb == verb && (c.Name == name || c.Name?.StartsWith(name + " #", StringComparison.Ordinal) == true));
            name = taken == 0 ? name : $"{name} #{taken + 1}";
            _controls.Add(new Control { Verb = verb, Name = name, Do = action });
            return name;
        }

        void Walk(Element element, int depth, string hint)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                return;
            }
            if (element is RefreshView refresh)
            {
                // A pull on the list: the refresh view runs its command as it starts refreshing.
                Add("refresh", "refresh", _ => refresh.IsRefreshing = true);
            }
            switch (element)
            {
                case Label label:
                    var text = label.FormattedText?.ToString() ?? label.Text;
                    if (!string.IsNullOrEmpty(text))
                    {
                        Line(depth, text);
                        AddTaps(label, text);
                    }
                    return;
                case Button button:
                    Line(depth, button.IsEnabled ? $"[{Add("tap", button.Text, _ => button.SendClicked())}]" : $"[{button.Text}] (disabled)");
                    return;
                case ImageButton imageButton:
                    Line(depth, $"[{Add("tap", imageButton.AutomationId ?? "image", _ => ((IButtonController)imageButton).SendClicked())}]");
                    return;
                case InputView input:
                    var placeholder = (input as Entry)?.Placeholder ?? (input as Editor)?.Placeholder ?? (input as SearchBar)?.Placeholder;
                    var name = hint ?? placeholder ?? "text";
                    var shown = input is Entry entry && entry.IsPassword ? new string('*', entry.Text?.Length ?? 0) : input.Text;
                    Line(depth, $"{name}: [{shown}]");
                    Add("type", name, v => input.Text = v);
                    return;
                case Switch toggle:
                    Toggle(depth, toggle.IsToggled, hint, () => toggle.IsToggled = !toggle.IsToggled);
                    return;
                case CheckBox box:
                    Toggle(depth, box.IsChecked, hint ?? NextLabel(box), () => box.IsChecked = !box.IsChecked);
                    return;
                case RadioButton radio:
                    Toggle(depth, radio.IsChecked, radio.Content?.ToString() ?? hint, () => radio.IsChecked = true);
                    return;
                case DatePicker datePicker:
                    var dateName = hint ?? "date";
                    Line(depth, $"{dateName}: [{datePicker.Date.ToString(datePicker.Format ?? "d", System.Globalization.CultureInfo.InvariantCulture)}]");
                    Add("type", dateName, v => datePicker.Date = DateTime.Parse(v, System.Globalization.CultureInfo.InvariantCulture));
                    return;
                case Picker picker:
                    var pickerName = picker.Title ?? hint ?? "picker";
                    Line(depth, $"{pickerName}: <{(picker.SelectedIndex >= 0 ? picker.Items[picker.SelectedIndex] : null)}> of " + string.Join(" | ", picker.Items));
                    Add("pick", pickerName, v => picker.SelectedIndex = picker.Items.IndexOf(picker.Items.FirstOrDefault(i => string.Equals(i, v, StringComparison.OrdinalIgnoreCase))));
                    return;
                case WebView web:
                    Line(depth, "web: " + (web.Source is UrlWebViewSource url ? url.Url : (web.Source as HtmlWebViewSource)?.Html));
                    return;
                case ListView list:
                    Items(list, list.ItemsSource, list.ItemTemplate, depth, (item, index, cell) =>
                    {
                        list.SelectedItem = item;
                        list.NotifyRowTapped(index, cell as Cell);
                    });
                    return;
                case ItemsView items:
                    Items(items, items.ItemsSource, items.ItemTemplate, depth, (item, _, __) =>
                    {
                        if (items is SelectableItemsView selectable)
                        {
                            selectable.SelectedItem = item;
                        }
                    });
                    return;
            }

            if (element is VisualElement && DescribesItself(element))
            {
                Line(depth, element.ToString());
            }

            // Controls such as the text input layout hand their hint to the field inside them.
            var innerHint = element.GetType().GetProperty("Hint")?.GetValue(element) as string ?? hint;
            if (element is Xamarin.Forms.Layout && element.GetType().Namespace?.StartsWith("Xamarin.Forms", StringComparison.Ordinal) == true)
            {
                innerHint = hint;
            }
            foreach (var child in ((IElementController)element).LogicalChildren.ToList())
            {
                Walk(child, depth + 1, innerHint);
            }
            if (element is ContentPage page && page.Content != null && !((IElementController)element).LogicalChildren.Contains(page.Content))
            {
                Walk(page.Content, depth + 1, innerHint);
            }
        }

        void Toggle(int depth, bool on, string name, Action flip)
        {
            name = name ?? "switch";
            Line(depth, $"({(on ? "x" : " ")}) {name}");
            Add("toggle", name, _ => flip());
        }

        static string NextLabel(View view) =>
            (view.Parent as Xamarin.Forms.Layout<View>)?.Children.OfType<Label>().FirstOrDefault()?.Text;

        void AddTaps(View view, string name)
        {
            for (Element e = view; e is View v; e = e.Parent)
            {
                var tap = v.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
                if (tap != null)
                {
                    Add("tap", name, _ => tap.SendTapped(v));
                    return;
                }
            }
        }

        /// <summary>Each item drawn through the list's template, tappable by any of its text.</summary>
        void Items(Element list, IEnumerable source, DataTemplate template, int depth, Action<object, int, object> tapped)
        {
            var index = 0;
            foreach (var item in source ?? new object[0])
            {
                var chosen = template is DataTemplateSelector selector ? selector.SelectTemplate(item, list) : template;
                var content = chosen?.CreateContent();
                var view = content is ViewCell viewCell ? viewCell.View : content as View;
                if (content is Element created)
                {
                    created.Parent = list;
                    created.BindingContext = item;
                }
                var itemScreen = new ScreenText();
                if (view != null)
                {
                    itemScreen.Walk(view, 0, null);
                }
                else
                {
                    itemScreen.Line(0, (content as TextCell)?.Text ?? item?.ToString());
                }
                var lines = itemScreen.Text.Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()).ToList();
                Line(depth, "- " + string.Join(" | ", lines));
                _controls.AddRange(itemScreen._controls);
                var rowIndex = index++;
                var cell = content;
                foreach (var line in lines)
                {
                    Add("tap", line, _ => tapped(item, rowIndex, cell));
                }
            }
        }

        /// <summary>A stand-in control (PDF, chart, map) that writes its own content as text.</summary>
        static bool DescribesItself(Element element)
        {
            var method = element.GetType().GetMethod(nameof(ToString), BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes);
            return method.DeclaringType.Assembly != typeof(Element).Assembly && method.DeclaringType != typeof(object);
        }
    }
}
