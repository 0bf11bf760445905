// Stand-in for Syncfusion's SfPdfViewer (Syncfusion.SfPdfViewer.XForms, not served here): the
// document given as InputFileStream is read through PdfPig; the viewer shows a toolbar and each
// page's text as Xamarin.Forms views. The toolbar's save item (or SaveDocument from a host) raises
// DocumentSaveInitiated with a copy of the document.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Syncfusion.Licensing;
using UglyToad.PdfPig;
using Xamarin.Forms;

namespace Syncfusion.SfPdfViewer.XForms
{
    public class DocumentSaveInitiatedEventArgs : EventArgs
    {
        internal DocumentSaveInitiatedEventArgs(Stream saveStream)
        {
            SaveStream = saveStream;
        }

        public Stream SaveStream { get; }
    }

    /// <summary>The viewer's toolbar: items are shown unless hidden by name.</summary>
    public class PdfViewerToolbar
    {
        readonly HashSet<string> hidden = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        internal event EventHandler Changed;

        public void SetToolbarItemVisibility(string itemName, bool visible)
        {
            if (visible)
            {
                hidden.Remove(itemName);
            }
            else
            {
                hidden.Add(itemName);
            }
            Changed?.Invoke(this, EventArgs.Empty);
        }

        internal bool IsVisible(string itemName) => !hidden.Contains(itemName);
    }

    public class SfPdfViewer : ContentView
    {
        const string SaveItem = "save";

        public static readonly BindableProperty InputFileStreamProperty = BindableProperty.Create(
            nameof(InputFileStream), typeof(Stream), typeof(SfPdfViewer), null,
            propertyChanged: (b, o, n) => ((SfPdfViewer)b).Load((Stream)n));

        /// <summary>
        /// This save button is the whole toolbar. Hiding or showing any other item name through
        /// SetToolbarItemVisibility is recorded but changes nothing on screen.
        /// </summary>
        readonly Button saveButton = new Button { Text = "Save" };
        readonly StackLayout pages = new StackLayout();
        byte[] document;

        public SfPdfViewer()
        {
            SyncfusionLicenseProvider.ShowUnlicensedNotice(nameof(SfPdfViewer));
            Toolbar.Changed += (s, e) => UpdateToolbar();
            saveButton.Clicked += (s, e) => SaveDocument();
            Content = new StackLayout { Children = { saveButton, new ScrollView { Content = pages } } };
            UpdateToolbar();
        }

        public event EventHandler<DocumentSaveInitiatedEventArgs> DocumentSaveInitiated;

        public Stream InputFileStream
        {
            get => (Stream)GetValue(InputFileStreamProperty);
            set => SetValue(InputFileStreamProperty, value);
        }

        public PdfViewerToolbar Toolbar { get; } = new PdfViewerToolbar();

        public int PageCount => PageTexts.Count;

        /// <summary>The text of each page of the loaded document, in page order.</summary>
        public IReadOnlyList<string> PageTexts { get; private set; } = new string[0];

        /// <summary>Hands a copy of the loaded document to the DocumentSaveInitiated handlers.</summary>
        public void SaveDocument()
        {
            if (document != null)
            {
                // The stream holds the document's bytes exactly as they were loaded. Syncfusion's
                // viewer saves the document together with annotations and other changes made in
                // it.
                DocumentSaveInitiated?.Invoke(this, new DocumentSaveInitiatedEventArgs(new MemoryStream(document)));
            }
        }

        void Load(Stream stream)
        {
            document = null;
            PageTexts = new string[0];
            pages.Children.Clear();
            if (stream != null)
            {
                using (var copy = new MemoryStream())
                {
                    stream.CopyTo(copy);
                    document = copy.ToArray();
                }
                try
                {
                    using (var pdf = PdfDocument.Open(document))
                    {
                        // Only each page's extracted text is kept and shown as labels.
                        // Syncfusion's SfPdfViewer renders the pages themselves.
                        PageTexts = pdf.GetPages().Select(page => page.Text).ToList();
                    }
                }
                catch (Exception ex)
                {
                    document = null;
                    pages.Children.Add(new Label { Text = "The document could not be opened: " + ex.Message });
                }
            }
            for (var i = 0; i < PageTexts.Count; i++)
            {
                pages.Children.Add(new Label { Text = $"Page {i + 1} of {PageTexts.Count}", FontAttributes = FontAttributes.Bold });
                pages.Children.Add(new Label { Text = PageTexts[i] });
            }
            OnPropertyChanged(nameof(PageCount));
            UpdateToolbar();
        }

        void UpdateToolbar() => saveButton.IsVisible = document != null && Toolbar.IsVisible(SaveItem);
    }
}
