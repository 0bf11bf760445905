using System;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents the comments annotation.
    /// </summary>
    public class Comment
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Comment"/> class.
        /// </summary>
        public Comment()
        {
        }

        /// <summary>
        /// Text and Author start as empty strings, so they are never null unless a caller sets
        /// null.
        /// </summary>
        string text = string.Empty;

        /// <summary>
        /// Gets or sets the comment text for an annotation.
        /// </summary>
        public string Text 
        {
            get 
            {
                return this.text;
            }
            set
            {
                this.text = value;
            }
        }
        string author = string.Empty;

        /// <summary>
        /// Gets the user name who has commented an annotation.
        /// </summary>
        public string Author 
        {
            get 
            {
                return this.author;
            }
            set
            {
                this.author = value;
            }
        }

        /// <summary>
        /// Defaults to local time at construction. Changing Text or Author does not update it.
        /// </summary>
        DateTime modifiedDate = DateTime.Now;

        /// <summary>
        /// Gets the modified date of an comments annotation.
        /// </summary>
        public DateTime ModifiedDate 
        {
            get 
            {
                return this.modifiedDate;
            }
            set
            {
                this.modifiedDate = value;
            }
        }
    }
}
