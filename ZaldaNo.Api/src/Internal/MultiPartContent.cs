/*
 * Holds one file part for a multipart request: the form field name, the file name and the stream
 * of data. All three are set once in the constructor, and the object is passed to the multipart
 * POST helper.
 */
using Newtonsoft.Json;
using System.Net.Http;
using System.IO;
using System.Net.Http.Headers;
using System.Net.Mime;

namespace ZaldaNo.Api.Internal
{
    public class MultiPartContent
    {
        public string Name { get; }

        public string FileName { get; }

        public Stream Stream { get;  }

        public MultiPartContent(string name, string fileName, Stream stream)
        {
            Name = name;
            FileName = fileName;
            Stream = stream;
        }
    }
}
