/*
 * Holds the text for a pay-by-check confirmation screen: the constructor stores the confirmation
 * code, payment date and email as given, sets a localized title and fills four localized message
 * properties. It subscribes to "LanguageChanged" messages from LanguageSelectionViewModel and
 * reloads the four messages then, so bound views refresh through property-change notifications.
 */
using System;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.ViewModels.Common;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.ViewModels {
	public class AccountPayByCheckConfirmationViewModel : BaseControllerViewModel {
		private string _AccountPayByCheckConfirmationViewMsg1 = null;
		public string AccountPayByCheckConfirmationViewMsg1 {
			get => _AccountPayByCheckConfirmationViewMsg1;
			set {
				// An ordinal match against the current text returns early, so assigning identical
				// text raises no PropertyChanged event; the other three message setters follow the
				// same pattern.
				if (String.Equals(_AccountPayByCheckConfirmationViewMsg1, value, System.StringComparison.Ordinal)) return;
				_AccountPayByCheckConfirmationViewMsg1 = value;
				NotifyPropertyChanged(nameof(AccountPayByCheckConfirmationViewMsg1));
			}
		}

		private string _AccountPayByCheckConfirmationViewMsg2 = null;
		public string AccountPayByCheckConfirmationViewMsg2 {
			get => _AccountPayByCheckConfirmationViewMsg2;
			set {
				if (String.Equals(_AccountPayByCheckConfirmationViewMsg2, value, System.StringComparison.Ordinal)) return;
				_AccountPayByCheckConfirmationViewMsg2 = value;
				NotifyPropertyChanged(nameof(AccountPayByCheckConfirmationViewMsg2));
			}
		}

		private string _AccountPayByCheckConfirmationViewMsg3 = null;
		public string AccountPayByCheckConfirmationViewMsg3 {
			get => _AccountPayByCheckConfirmationViewMsg3;
			set {
				if (String.Equals(_AccountPayByCheckConfirmationViewMsg3, value, System.StringComparison.Ordinal)) return;
				_AccountPayByCheckConfirmationViewMsg3 = value;
				NotifyPropertyChanged(nameof(AccountPayByCheckConfirmationViewMsg3));
			}
		}

		private string _AccountPayByCheckConfirmationViewMsg4 = null;
		public string AccountPayByCheckConfirmationViewMsg4 {
			get => _AccountPayByCheckConfirmationViewMsg4;
			set {
				if (String.Equals(_AccountPayByCheckConfirmationViewMsg4, value, System.StringComparison.Ordinal)) return;
				_AccountPayByCheckConfirmationViewMsg4 = value;
				NotifyPropertyChanged(nameof(AccountPayByCheckConfirmationViewMsg4));
			}
		}

		/// <summary>
		/// Get-only and assigned only in the constructor, so these three values never raise change
		/// notifications.
		/// </summary>
		public string ConfirmationCode { get; }

		public DateTime PaymentDate { get; }

		public string ConfirmationEmail { get; }

		public AccountPayByCheckConfirmationViewModel(string confirmationCode, DateTime paymentDate, string confirmationEmail) {
			ConfirmationCode = confirmationCode;
			PaymentDate = paymentDate;
			ConfirmationEmail = confirmationEmail;

			// The title is not part of LoadText, so it is localized once, at construction.
			Title = "accountPayByCheckConfirmationViewTitle".Localized();

			LoadText();

			// With a null source argument, a "LanguageChanged" message from any
			// LanguageSelectionViewModel sender triggers LoadText for this instance.
			MessagingCenter.Subscribe<LanguageSelectionViewModel>(this, "LanguageChanged", (sender) => {
				LoadText();
			}, null);
		}

		/// <summary>
		/// Reassigns all four messages from their keys; only those whose localized text differs
		/// notify the view.
		/// </summary>
		private void LoadText() {
			AccountPayByCheckConfirmationViewMsg1 = "accountPayByCheckConfirmationViewMsg1".Localized();
			AccountPayByCheckConfirmationViewMsg2 = "accountPayByCheckConfirmationViewMsg2".Localized();
			AccountPayByCheckConfirmationViewMsg3 = "accountPayByCheckConfirmationViewMsg3".Localized();
			AccountPayByCheckConfirmationViewMsg4 = "accountPayByCheckConfirmationViewMsg4".Localized();
		}
	}
}
