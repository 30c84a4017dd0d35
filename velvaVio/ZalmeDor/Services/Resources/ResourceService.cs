using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace ZalmeDor.Services.Resources
{
    /// <summary>
    /// Images and strings by id, loaded from resource files; an empty id gives null, an unknown image id a
    /// blank placeholder and an unknown string id null.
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
            if (string.IsNullOrEmpty(id))
                return null;
            Bitmap bmp;
            if (!m_Bitmaps.TryGetValue(id, out bmp))
            {
                // No image file holds this id: a blank placeholder (plain fill, 1-px border) stands in,
                // kept under the id, so a control that shows nothing but its image can still be seen.
                bmp = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(SystemColors.Window);
                    g.DrawRectangle(SystemPens.ControlDark, 0, 0, 15, 15);
                }
                m_Bitmaps[id] = bmp;
            }
            return bmp;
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
