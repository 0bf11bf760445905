/*
 * Saves a MemoryStream under a file name and returns a string.
 */
using System.IO;

namespace ZaldaNo.Mobile.Services
{
    public interface ISave
    {
        string Save(MemoryStream fileStream, string fileName);
    }
}
