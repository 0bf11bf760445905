namespace ZaldaNo.Mobile.Views
{
    using System;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    /// <summary>
    /// Settings View XAML code.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsView : ContentView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsView"/> class.
        /// </summary>
        public SettingsView()
        {
            // Builds the compiled XAML tree. This constructor never sets a BindingContext, so
            // every binding in the view resolves only once a context is assigned from outside;
            // until then the labels are empty and the biometric row stays hidden. The switch is
            // disabled, so it only reflects IsBiometricLoginEnabled. Tapping anywhere in that row
            // runs ToggleCommand, passing the whole binding context as its parameter. If the view
            // model does not update IsBiometricLoginEnabled and raise a change notification, the
            // switch will not move.
            this.InitializeComponent();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the RadioButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="CheckedChangedEventArgs"/> instance containing the event data.</param>
        private void RadioButton_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
        }

        /// <summary>
        /// Handles the CheckedChanged event of the RadioButton_1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="CheckedChangedEventArgs"/> instance containing the event data.</param>
        private void RadioButton_CheckedChanged_1(object sender, CheckedChangedEventArgs e)
        {
        }

        /// <summary>
        /// Handles the Focused event of the RadioButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="FocusEventArgs"/> instance containing the event data.</param>
        private void RadioButton_Focused(object sender, FocusEventArgs e)
        {
        }

        /// <summary>
        /// Handles the Focused event of the RadioButton_1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="FocusEventArgs"/> instance containing the event data.</param>
        private void RadioButton_Focused_1(object sender, FocusEventArgs e)
        {
        }

        /// <summary>
        /// Handles the Tapped event of the TapGestureRecognizer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
        }
    }
}
