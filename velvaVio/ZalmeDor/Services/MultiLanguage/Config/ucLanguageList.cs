/*
 * Owner-drawn list box that fills itself from the ILanguageManager service's language list and
 * preselects the language that ILanguageService reports as current. It raises
 * SelectedLanguageChanged whenever the selected index changes. Each entry is a LanguageListItem
 * that loads its language's image file, if one exists, and paints that image and the language name
 * into the item's bounds. Both services must be registered before the control is constructed,
 * because the constructor queries them through Initialize.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.IO;

namespace ZalmeDor.Services.MultiLanguage.Config
{
    public class ucLanguageList : ListBox
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
        private System.ComponentModel.Container components = null;

        public event EventHandler SelectedLanguageChanged;

        public ucLanguageList()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
            // The list fills whatever container it is placed in.
            this.Dock = DockStyle.Fill;

			this.Initialize();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.BackColor = Color.FromArgb(233, 233, 247);
            this.DrawMode = DrawMode.OwnerDrawVariable;
            this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(204)));
            this.ItemHeight = 38;
            
		}
		#endregion

		private void Initialize()
		{
            // Both services are fetched and cast without a null check.
            ILanguageManager manager = (ILanguageManager)oXServices.Services.GetService(typeof(ILanguageManager));
            ILanguageService language = (ILanguageService)oXServices.Services.GetService(typeof(ILanguageService));

            LanguageListItem item;
			foreach (ZalmeDor.MultiLanguage.Language lang in manager.Languages)
			{
				item = new LanguageListItem(lang,this);
				this.Items.Add(item);
                
                // If several entries match, each assignment replaces the last, so the final
                // matching entry stays selected.
                if (lang == language.Language)
                    this.SelectedItem = item;
			}
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			base.OnDrawItem(e);
			// Index is -1 when there is nothing to draw, for example an empty list. Items that are
			// not LanguageListItem get no painting from this override.
			if (e.Index >=0)
			{
				LanguageListItem item= this.Items[e.Index] as LanguageListItem;
				if (item != null)
				{
					item.DrawItem(e);
				}
			}
		}

		/// <summary>
		/// Returns null when nothing is selected or when the selected entry is not a
		/// LanguageListItem.
		/// </summary>
		public ZalmeDor.MultiLanguage.Language SelectedLanguage
		{
			get
			{
				if (this.SelectedIndex>=0)
				{
					LanguageListItem item = this.Items[this.SelectedIndex] as LanguageListItem;
					if (item != null)
						return item.Language;
				}
                return null;
			}
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged (e);

            if (SelectedLanguageChanged != null)
                SelectedLanguageChanged(this, e);
			// The list is repainted after handlers run so the owner-drawn highlight follows the
			// new selection.
			this.Invalidate();
			this.Refresh();
		}
    }

	public class LanguageListItem
	{
        /// <summary>
        /// One font is shared by every item in every list.
        /// </summary>
        private static Font m_Font = new Font("Verdana", 12); 
		private ZalmeDor.MultiLanguage.Language m_Lang;
		private Image m_Image;
		private StringFormat m_StringFormat;
        private ListBox m_Parent;

        public LanguageListItem(ZalmeDor.MultiLanguage.Language lang,ListBox parent)
		{
			m_Lang = lang;
            ILanguageManager manager = (ILanguageManager)oXServices.Services.GetService(typeof(ILanguageManager));
            // An empty or missing path leaves m_Image null, and then only the name is drawn.
            string img = manager.GetLangugeImage(lang);

            if (File.Exists(img))
			{
				m_Image = Image.FromFile(img);
			}

			// The name is centered both ways on one line and cut with an ellipsis when it is too
			// wide.
			m_StringFormat = new StringFormat();
            m_StringFormat.LineAlignment = StringAlignment.Center;
            m_StringFormat.Trimming = StringTrimming.EllipsisCharacter;
			m_StringFormat.FormatFlags = StringFormatFlags.NoWrap;
			m_StringFormat.Alignment = StringAlignment.Center;

            m_Parent = parent;
		}

		public void DrawItem(DrawItemEventArgs e)
		{
            e.DrawBackground();

            Graphics g = e.Graphics;

            Rectangle e1 = e.Bounds;
            // For bounds (0,0,200,38), tRect is (1,1,198,36) and the image box fRect is
            // (3,3,100,34). The name is centered across all of tRect, so it can overlap the image.
            Rectangle tRect = new Rectangle(e1.X + 1, e.Bounds.Y + 1, e.Bounds.Width - 2, e.Bounds.Height - 2);
            Rectangle fRect = new Rectangle(tRect.X + 2, tRect.Y + 2, 100, tRect.Height - 2);


            if (m_Image != null)
            {
                g.DrawImage(m_Image, fRect);
            }

            g.DrawString(m_Lang.Name, m_Font, new SolidBrush(e.ForeColor), tRect, m_StringFormat);           

		}

        /// <summary>
        /// Alternative layout. A raised border goes around the item and a sunken box surrounds the
        /// content area, leaving an 18-pixel strip at the bottom. For bounds (0,0,200,38): tRect is
        /// (1,1,198,36), contentBounds is (4,4,192,16) and then shrinks to (7,7,186,10), imgBounds
        /// is (9,9,182,6), and the bottom strip is (1,19,198,18).
        /// </summary>
        public void DrawItemEx(DrawItemEventArgs e)
        {
            Rectangle e1 = e.Bounds;
            Rectangle tRect = new Rectangle(e1.X + 1, e.Bounds.Y + 1, e.Bounds.Width - 2, e.Bounds.Height - 2);
            Rectangle bound = new Rectangle(tRect.X, tRect.Bottom - 18, tRect.Width, 18);

            // Draw the border and a filled rectangle surrounding the contenet rectangle.
            Rectangle contentBounds = new Rectangle(tRect.X + 3, tRect.Y + 3,
                            tRect.Width - 6, tRect.Height - 20);

             Graphics g = e.Graphics; 
             ControlPaint.DrawBorder3D(g, tRect, Border3DStyle.Raised);
             ControlPaint.DrawBorder3D(g, contentBounds, Border3DStyle.Sunken);
             contentBounds.X += 3;
             contentBounds.Y += 3;
             contentBounds.Width -= 6;
             contentBounds.Height -= 6;

            Rectangle imgBounds = new Rectangle(contentBounds.X + 2, contentBounds.Y + 2, contentBounds.Width - 4, contentBounds.Height - 4);


            // The item counts as selected if its state is exactly Selected, or exactly the
            // four-flag combination, or if the parent's SelectedIndex equals this index. The last
            // test covers any other flag mix.
            if (e.State == DrawItemState.Selected || e.State == (DrawItemState.Selected | DrawItemState.Focus | DrawItemState.NoAccelerator | DrawItemState.NoFocusRect) ||
                m_Parent .SelectedIndex == e.Index)
            {
                g.FillRectangle(new SolidBrush(Color.Gray), contentBounds);
            }
            else
            {
                g.FillRectangle(new SolidBrush(Color.Gainsboro), contentBounds);
            }

            // The name is written twice: once in the content box and once in the bottom strip.
            g.DrawString(m_Lang.Name, m_Font, new SolidBrush(Color.Black), imgBounds, m_StringFormat);
            g.DrawString(m_Lang.Name, m_Font, new SolidBrush(Color.Black), bound, m_StringFormat);
        }

		public ZalmeDor.MultiLanguage.Language Language
		{
			get
			{
				return m_Lang;
			}
		}

       
	}
}
