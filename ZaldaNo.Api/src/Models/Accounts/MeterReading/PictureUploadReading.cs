/*
 * Reading made from uploaded pictures; only the picture names come from JSON, while the files are
 * attached separately.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZaldaNo.Api.Models.Accounts.MeterReading
{
    public class PictureUploadReading : BaseReading
    {
        public const ReadingTypeEnum MyReadingType = ReadingTypeEnum.PictureUpload;

        /// <summary>
        /// JsonIgnore keeps Pictures out of both reading and writing JSON, so it stays null unless
        /// code sets it.
        /// </summary>
        [JsonIgnore]
        public IList<FileUploadMeta> Pictures { get; set; }

        public IList<string> Names { get; set; }

        public PictureUploadReading() { }
    }
}
