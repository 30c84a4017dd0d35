using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace ZalmeDor.Services.Resources
{
    /// <summary>
    /// Images and strings by id, loaded from resource files; an unknown or empty id gives null.
    /// </summary>
    public class ResourceService : AbstractService, IResourceService
    {
        private Dictionary<string, string> m_Strings = new Dictionary<string, string>();
        private Dictionary<string, Bitmap> m_Bitmaps = new Dictionary<string, Bitmap>();

        public override void InitializeService(ConfigCollection config)
        {
            base.InitializeService(config);
            m_isInitialize = true;
        }

        public string GetString(string id)
        {
            string text;
            return id != null && m_Strings.TryGetValue(id, out text) ? text : null;
        }

        public Bitmap GetBitmap(string id)
        {
            Bitmap bmp;
            return id != null && m_Bitmaps.TryGetValue(id, out bmp) ? bmp : null;
        }

        public Icon GetIcon(string id)
        {
            Bitmap bmp = GetBitmap(id);
            return bmp == null ? null : Icon.FromHandle(bmp.GetHicon());
        }

        /// <summary>
        /// Images: every image file of the folder under its file name; strings: "ID=text" lines of the file.
        /// </summary>
        public void LoadResourceFile(string path, ResourceFileTypeEnum resType)
        {
            if (resType == ResourceFileTypeEnum.Images)
            {
                foreach (string file in Directory.GetFiles(path))
                    m_Bitmaps[Path.GetFileNameWithoutExtension(file)] = new Bitmap(file);
                return;
            }
            foreach (string line in File.ReadAllLines(path))
            {
                int i = line.IndexOf('=');
                if (i > 0)
                    m_Strings[line.Substring(0, i)] = line.Substring(i + 1);
            }
        }
    }
}
