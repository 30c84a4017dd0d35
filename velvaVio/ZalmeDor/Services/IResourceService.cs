/*
 * Loads image or string resource files and returns strings, bitmaps and icons by ID.
 */
using System.Drawing;

namespace ZalmeDor.Services
{
    public enum ResourceFileTypeEnum
    {
        Images, Strings
    }

    public interface IResourceService
    {
        string GetString(string id);

        Bitmap GetBitmap(string id);

        Icon GetIcon(string id);

        void LoadResourceFile(string path, ResourceFileTypeEnum resType);
    }
}
