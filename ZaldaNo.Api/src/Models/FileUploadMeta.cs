/*
 * Pairs a file name with the stream of its content, and neither is read, checked or disposed here.
 */
using System.IO;

namespace ZaldaNo.Api.Models
{
    public class FileUploadMeta
    {
        public string FileName { get; }
        public Stream Stream { get; }

        public FileUploadMeta(string fileName, Stream stream)
        {
            this.FileName = fileName;
            this.Stream = stream;
        }
    }
}
