/*
 * A Frame that runs a bindable ICommand when tapped. The constructor attaches a tap gesture
 * recognizer whose own command forwards each tap to the current Command, always with a null
 * parameter.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Controls
{
    public class CommandFrame : Frame
    {
        public static BindableProperty CommandProperty = BindableProperty.Create(
                                            "Command", typeof(ICommand), typeof(CommandFrame), null, BindingMode.OneWay);

        public ICommand Command
        {
            get => (ICommand) GetValue(CommandProperty);
            set
            {
                if (Equals(Command, value))
                {
                    return;
                }

                SetValue(CommandProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The lambda reads Command at tap time, not at construction, so a command bound or
        /// replaced later still takes effect; with no command set, a tap does nothing.
        /// </summary>
        public CommandFrame() => GestureRecognizers.Add(new TapGestureRecognizer
        {
            Command = new Command(() => { Command?.Execute(null); })
        });
    }
}
