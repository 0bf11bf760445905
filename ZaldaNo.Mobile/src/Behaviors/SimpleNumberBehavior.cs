/*
 * Limits an Entry to digit-only text with an optional length cap: while attached it handles
 * TextChanged, and when new text breaks either rule it removes the last character.
 */
using System;
using System.Linq;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Behaviors
{
    public class SimpleNumberBehavior : BaseBehavior<Entry>
    {
        /// <summary>
        /// When no value is set, MaxLength stays 0, and the handler treats 0 as no length limit.
        /// </summary>
        public static readonly BindableProperty MaxLengthProperty = BindableProperty.Create(nameof(MaxLength), typeof(uint), typeof(SimpleNumberBehavior));

        /// <summary>
        /// Maximum string length, in characters, for <see cref="Xamarin.Forms.Entry"/>.
        /// </summary>
        public uint MaxLength
        {
            get { return (uint)GetValue(MaxLengthProperty); }
            set { SetValue(MaxLengthProperty, value); }
        }

        protected override void OnAttachedTo(Entry entry)
        {
            base.OnAttachedTo(entry);
            entry.TextChanged += OnEntryTextChanged;
        }

        protected override void OnDetachingFrom(Entry entry)
        {
            entry.TextChanged -= OnEntryTextChanged;
            base.OnDetachingFrom(entry);
        }

        private void OnEntryTextChanged(object sender, TextChangedEventArgs args)
        {
            // Empty or whitespace-only text is left as it is, so the field can be cleared.
            if (!String.IsNullOrWhiteSpace(args.NewTextValue))
            {
                bool isValid = args.NewTextValue.ToCharArray().All(x => Char.IsDigit(x));

                // With MaxLength 4, typing 5 after 1234 gives 12345, which fails this check and is
                // cut back to 1234.
                if (MaxLength > 0)
                    isValid &= args.NewTextValue.Length <= MaxLength;

                ((Entry)sender).Text = isValid ? args.NewTextValue : args.NewTextValue.Remove(args.NewTextValue.Length - 1);
            }
        }
    }
}
