/*
 * Holds one image's bytes and file name with a name, meter ID and reading type, raising change
 * notifications through the base view model so bound views update.
 */
using ZaldaNo.Api.Models.Accounts.MeterReading;
using ZaldaNo.Mobile.ViewModels;
using ZaldaNo.Mobile.ViewModels.Common;
using ZaldaNo.Mobile.Views.Account.MeterReading;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Models
{
	public class ImageModel : BaseViewModel
	{
		private string _filename;


		public string FileName
		{
			get => _filename;
			set
			{
				// Each setter returns early when the value is unchanged, so bindings see no
				// spurious updates.
				if (string.Equals(_filename, value))
					return;

				_filename = value;
				NotifyPropertyChanged(nameof(FileName));
			}
		}

		private byte[] _imageData;
		public byte[] ImageData
		{
			get => _imageData;
			set
			{
				// Equals on arrays compares references, so a new array with identical bytes still
				// notifies, while assigning the same array instance does not.
				if (Equals(_imageData, value))
					return;

				_imageData = value;
				NotifyPropertyChanged(nameof(ImageData));
			}
		}

		private string _name;
		public string Name
		{
			get => _name;
			set
			{
				if (string.Equals(_name, value))
					return;

				_name = value;
				NotifyPropertyChanged(nameof(Name));
			}
		}

		private string _meterID;
		public string MeterID
		{
			get => _meterID;
			set
			{
				if (string.Equals(_meterID, value))
					return;

				_meterID = value;
				NotifyPropertyChanged(nameof(MeterID));
			}
		}

		private ReadingTypeEnum _myReadingType;
		public ReadingTypeEnum MyReadingType
		{
			get => _myReadingType;
			set
			{
				if (_myReadingType == value)
					return;

				_myReadingType = value;
				NotifyPropertyChanged(nameof(MyReadingType));
			}
		}
	}
}
