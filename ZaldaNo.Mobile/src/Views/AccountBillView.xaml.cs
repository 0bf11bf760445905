/*
 * Shows a bill in a Syncfusion PDF viewer with annotation, bookmark, undo and redo toolbar items
 * hidden, and when the viewer starts a save it writes the stream to a timestamped file through a
 * platform ISave service, then hands the path to the view model.
 */
using ZaldaNo.Mobile.Services;
using System;
using System.IO;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountBillView : ContentView
    {
        public AccountBillView()
        {
            InitializeComponent();
            PdfViewer.Toolbar.SetToolbarItemVisibility("annotation", false);
            PdfViewer.Toolbar.SetToolbarItemVisibility("bookmark", false);
            PdfViewer.Toolbar.SetToolbarItemVisibility("undo", false);
            PdfViewer.Toolbar.SetToolbarItemVisibility("redo", false);

        }
        async void PdfViewer_DocumentSaveInitiated(object sender, Syncfusion.SfPdfViewer.XForms.DocumentSaveInitiatedEventArgs args)
        {
            var status = await Permissions.CheckStatusAsync<Permissions.StorageWrite>();

            if (status != PermissionStatus.Granted)
            {
                // The user is asked only when permission is not already granted; if still refused,
                // the save does nothing.
                status = await Permissions.RequestAsync<Permissions.StorageWrite>();
            }

            if (status == PermissionStatus.Granted)
            {
                DateTime dtNow = DateTime.Now;
                // Names are unique only to the second, so two saves within one second produce the
                // same name.
                string fileName = String.Format("Bill__{0:yyyyMMdd_HHmmss}.Pdf", dtNow);
                // The "as" cast passes null when the save stream is not a MemoryStream.
                string filePath = DependencyService.Get<ISave>().Save(args.SaveStream as MemoryStream, fileName);
                var viewModel = (sender as View).BindingContext as ViewModels.AccountBillViewModel;
                if (filePath != null)
                {
                    viewModel.DisplayPath(filePath);
                }
            }
        }
    }
}
