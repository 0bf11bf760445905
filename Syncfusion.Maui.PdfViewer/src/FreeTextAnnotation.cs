using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Interactive;
using Syncfusion.Pdf.Primitives;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Free-text note model. Property setters raise change notifications, while the internal Set
    /// methods write fields without notifying, for loading stored values.
    /// </summary>
    public class FreeTextAnnotation : Annotation
    {
        #region Fields

        private string text = string.Empty;
        private double fontSize;
        private Color borderColor = Colors.Transparent;
        /// <summary>
        /// -1 marks a width that was never assigned, so any later value counts as a change.
        /// </summary>
        private float borderThickness = -1;
        private bool isNewlyAdded = false;
        private bool changedToLabel = false;

        #endregion

        #region Internal Properties
        internal PdfDictionary pdfDictionary;
        internal PdfLoadedFreeTextAnnotation loadedAnnotation;
        internal View RenderedView;
        internal bool IsChangedToLabel
        {
            get => changedToLabel;
        }
        /// <summary>
        /// Gets or sets the rotation angle property of free text annotation.
        /// </summary>
        internal double FreeTextRotation { get; set; }

        /// <summary>
        /// Gets the image stream of the existing annotation appearance.
        /// </summary>
        internal Stream AppearanceImageStream { get; private set; }

        /// <summary>
        /// Gets the appearance object of the existing annotation.
        /// </summary>
        internal object AppearanceObject { get; private set; }

        internal bool IsConfirmed { get; set; } = true;

        internal bool IsEditedFromAppearance { get; set; } = false;
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the size of free text annotation font.
        /// </summary>
        public double FontSize
        {
            get
            {
                return fontSize;
            }
            set
            {
                if (fontSize != value)
                {
                    // A true result from OnPropertyChanging cancels the change, and the field is
                    // left as it was.
                    var isCancelled = OnPropertyChanging("FontSize");
                    if (!isCancelled)
                    {
                        // The old value is captured before assignment so listeners receive the
                        // old/new pair, e.g. 12 -> 14.
                        var oldFontSize = fontSize;
                        fontSize = value;
                        OnPropertyChanged("FontSize", oldFontSize, fontSize);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the color which is used to draw the text border
        /// </summary>
        public Color BorderColor
        {
            get
            {
                return borderColor;
            }
            set
            {
                if (borderColor != value)
                {
                    var isCancelled = OnPropertyChanging("BorderColor");
                    if (!isCancelled)
                    {
                        var oldBorderColor = borderColor;
                        borderColor = value;
                        OnPropertyChanged("BorderColor", oldBorderColor, borderColor);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the thickness of the free text Annotation border.
        /// </summary>
        public float BorderWidth
        {
            get
            {
                return borderThickness;
            }
            set
            {
                if (borderThickness != value)
                {
                    var isCancelled = OnPropertyChanging("BorderWidth");
                    if (!isCancelled)
                    {
                        var oldBorderWidth = borderThickness;
                        borderThickness = value;
                        OnPropertyChanged("BorderWidth", oldBorderWidth, borderThickness);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the text of FreeTextAnnotation
        /// </summary>
        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                if (text != value)
                {
                    var isCancelled = OnPropertyChanging("Text");
                    if (!isCancelled)
                    {
                        string originalText = text;
                        // The base Text is set as well, so both copies stay in step before
                        // listeners are told.
                        base.Text = value;
                        text = value;
                        OnPropertyChanged("Text", originalText, text);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the bounds of FreeTextAnnotation
        /// </summary>
        public RectF Bounds
        {
            get
            {
                return BoundingBox;
            }
            set
            {
                if (BoundingBox != value)
                {
                    var isCancelled = OnPropertyChanging("Bounds");
                    if (!isCancelled)
                    {
                        var oldBounds = BoundingBox;
                        BoundingBox = value;
                        OnPropertyChanged("Bounds", oldBounds, BoundingBox);
                    }
                }
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="FreeTextAnnotation" /> class.
        /// </summary>
        /// <param name="text">Freetext</param>
        /// <param name="pageNumber">page number you want to set</param>
        /// <param name="rect">bound value of the Freetext</param>
        public FreeTextAnnotation(string text, int pageNumber, RectF rect) 
        {
            // Bounds are set through SetBounds rather than the Bounds property, so construction
            // raises no Bounds notification.
            SetBounds(rect);
            PageNumber = pageNumber;
            // Text, unlike bounds, goes through the notifying setter.
            Text = text;

        }
        #endregion
        #region Methods

        internal void SetAppearanceObject(object appearanceObject)
        {
            AppearanceObject = appearanceObject;
        }

        /// <summary>
        /// isExisting is accepted but not read; only the stream is stored.
        /// </summary>
        internal void SetAppearanceImage(Stream imageStream, bool isExisting)
        {
            AppearanceImageStream = imageStream;
        }

        /// <summary>
        /// Creates the view that renders the appearance image of the annotation.
        /// </summary>
        internal void SetView()
        {
            if (AppearanceImageStream != null)
            {
                Stream appearanceStream = AppearanceImageStream;
                // The stored stream is rewound and copied so it can be read again later; the image
                // gets its own copy.
                appearanceStream.Position = 0;
                MemoryStream streamImage = new MemoryStream();
                appearanceStream.CopyTo(streamImage);
                streamImage.Position = 0;
                // The factory returns the same MemoryStream each time it is called, so it starts
                // at position 0 only on the first read.
                Image image = new Image() { Source = ImageSource.FromStream(() => streamImage) };
                image.Aspect = Aspect.AspectFit;
                RenderedView = image;
            }
        }

        /// <summary>
        /// Converts the appearance template of the existing annotation into an image.
        /// </summary>
        internal void GetExistingAnnotationImage()
        {
            if (AppearanceObject is PdfTemplate template)
            {
                // Draws the template on a single page the template's size, with no margins, so the
                // rendered image holds the appearance and nothing else.
                PdfDocument document = new PdfDocument();
                document.SetLicenseStateAndClaimURL(string.Empty, null);
                document.PageSettings.Size = new Syncfusion.Drawing.SizeF(template.Width, template.Height);
                document.PageSettings.Margins.All = 0;
                PdfPage page = document.Pages.Add();
                page.Graphics.DrawPdfTemplate(template, new Syncfusion.Drawing.PointF(0, 0));
                MemoryStream documentStream = new MemoryStream();
                document.Save(documentStream);
                documentStream.Position = 0;
                var converter = new Syncfusion.Maui.PdfToImageConverter.PdfToImageConverter(documentStream);
                // The page is rendered at scale 2f, giving twice the template's size in pixels.
                Stream[] images = converter.Convert(2f);
                if (images != null && images.Length != 0 && images[0] != null)
                {
                    MemoryStream imageStream = new MemoryStream();
                    images[0].Position = 0;
                    // The copy completes before the position is reset and the stream is stored.
                    images[0].CopyTo(imageStream);
                    imageStream.Position = 0;
                    SetAppearanceImage(imageStream, true);
                }
                // SetView runs even when no image came back; it then does nothing unless an older
                // stream is still stored.
                SetView();
            }
        }

        /// <summary>
        /// Releases the appearance resources of the existing annotation.
        /// </summary>
        internal void DisposeExistingAnnotationView()
        {
            if (AppearanceImageStream != null)
            {
                AppearanceImageStream.Dispose();
                AppearanceImageStream = null;
            }
            // The appearance object is disposed only when it implements IDisposable, but the
            // reference is always cleared.
            if (AppearanceObject is IDisposable disposable)
                disposable.Dispose();
            AppearanceObject = null;
        }

        internal void SetTextSize(float textSize)
        {
            this.fontSize = textSize;
        }

        /// <summary>
        /// Sets the border thickness of the FreeText Annotation.
        /// </summary>
        /// <param name="borderThickness">Thickness of the FreeText Annotation.</param>
        internal void SetBorderThickness(float borderThickness)
        {
            this.borderThickness = borderThickness;
        }

        /// <summary>
        /// Sets the border color of the FreeText Annotation.
        /// </summary>
        /// <param name="borderColor">Color of the FreeText Annotation.</param>
        internal void SetBorderColor(Color borderColor)
        {
            this.borderColor = borderColor;
        }

        internal bool IsNewlyAdded
        {
            get 
            { 
                return isNewlyAdded;
            }
            set
            {
                isNewlyAdded = value;
            }
        }

        internal void SetFreeTextRotation(PdfPageRotateAngle angle)
        {
            // Maps the page rotation to degrees; any other angle, including none, gives 0.
            if (angle == PdfPageRotateAngle.RotateAngle90)
                FreeTextRotation = 90;
            else if (angle == PdfPageRotateAngle.RotateAngle270)
                FreeTextRotation = 270;
            else if (angle == PdfPageRotateAngle.RotateAngle180)
                FreeTextRotation = 180;
            else
                FreeTextRotation = 0;
        }

        /// <summary>
        /// While unconfirmed, the text is written directly with no notification; otherwise it goes
        /// through the notifying setter. Either way the note is then marked confirmed.
        /// </summary>
        internal void SetText(string text)
        {
            if (!IsConfirmed)
            {
                (this as FreeTextAnnotation).text = text;
            }
            else
                Text = text;
            IsConfirmed = true;
        }
        #endregion
    }
}
