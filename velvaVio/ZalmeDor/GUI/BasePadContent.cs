/*
 * A UserControl base for pad content. Assigning Title or Icon stores the value and raises
 * TitleChanged or IconChanged, and the protected STR_ID and BitmapID setters feed those two
 * setters from a string lookup and from a bitmap held by the registered IResourceService.
 * RedrawContent forwards to the overridable OnRedrawContent hook, and Initialize only sets the
 * flag that IsInitialize reports. Subclasses set STR_ID and BitmapID to get a title and an icon,
 * and override Initialize and OnRedrawContent for their own work.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using static ZalmeDor.oXMultiLang;
using ZalmeDor.Services;



namespace ZalmeDor.GUI
{
    public class BasePadContent : UserControl, IPadContent
    {
        #region Fields
        /// <summary>
        /// Designer container that stays null here because InitializeComponent never assigns it, so
        /// Dispose skips releasing it.
        /// </summary>
        private IContainer components = null;
        protected string m_Title = "";
        protected Bitmap m_Icon;

        private string m_STR_ID = "";
        private string m_BitmapID = "";
        /// <summary>
        /// Set by Initialize and never cleared in this class; read through IsInitialize.
        /// </summary>
        protected bool m_IsInitialize;
        #endregion

        #region Events
        /// <summary>
        /// Raised on every Title assignment, even when the new title equals the old one.
        /// </summary>
        public event EventHandler TitleChanged;

        public event EventHandler IconChanged;

        #endregion



        #region Construtors

        public BasePadContent()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }
        #endregion

        #region orverride method

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on explicit disposal, because during finalization
            // other managed objects may already be gone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "BasePadContent";
            this.Size = new System.Drawing.Size(158, 116);
            this.ResumeLayout(false);
        }
        #endregion


        #region Property

        #region Title

        public string Title
        {
            get
            {
                return m_Title;
               
            }
            set
            {
                m_Title = value;
                OnTitleChanged();
            }
        }
        #endregion


        public Bitmap Icon
        {
            get
            {
               return  m_Icon;
            }
            set
            {
                // Only the reference is replaced; the setter does nothing with the previous
                // bitmap.
                m_Icon = value;
                OnIconChanged();
            }
        }

        #region IPadContent Members




        /// <summary>
        /// IPadContent access to the hosting control; the getter hands back this pad itself.
        /// </summary>
        public Control Control
        {
            get
            {
                return this;
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }
        #endregion




        #region 内部函数

        protected virtual void OnTitleChanged()
        {
            // The null check keeps the raise from failing when no handler is attached.
            if (TitleChanged != null)
            {
                TitleChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnIconChanged()
        {
            if (IconChanged != null)
            {
                IconChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Empty hook reached through RedrawContent; subclasses override it to refresh what they
        /// show.
        /// </summary>
        protected virtual void OnRedrawContent()
        {

        }
        #endregion

        /// <summary>
        /// 字符ID
        /// </summary>
        protected string STR_ID
        {
            get
            {
                return m_STR_ID;
            }
            set
            {
                m_STR_ID = value;
                // Setting the ID also sets Title, so TitleChanged fires with whatever
                // Language.GetString returns for the new ID.
                Title = Language.GetString(m_STR_ID);

            }
        }

        protected string BitmapID
        {
            get
            {
                return m_BitmapID;

            }
            set
            {
                m_BitmapID = value;
                // The service is looked up on every assignment; if none is registered, the ID is
                // still stored, but Icon keeps its old value and IconChanged is not raised.
                IResourceService resourceService = ZalmeDor.Services.oXServices.Services.GetService(typeof(ZalmeDor.Services.IResourceService)) as IResourceService;
                if (resourceService != null)
                {
                    // Reads the property that was just set, so the lookup uses the new ID.
                    Icon = resourceService.GetBitmap(BitmapID);
                }
            }
        }
        #endregion


        #region IPadContent Members

        /// <summary>
        /// Public entry point that only delegates, letting each subclass decide what a redraw does.
        /// </summary>
        public void RedrawContent()
        {
            OnRedrawContent();
        }

        #endregion


        /// <summary>
        /// 初始化
        /// </summary>
        public virtual void Initialize()
        {
            // An override should call this base method, or IsInitialize stays false.
            m_IsInitialize = true;
        }

        /// <summary>
        /// 取得是否处于初始化状态
        /// </summary>
        public bool IsInitialize
        {
            get
            {
                return m_IsInitialize;
            }
        }



        #region IPadContent Members


        /// <summary>
        /// Explicit implementation that maps IPadContent.Name onto Control.Name.
        /// </summary>
        string IPadContent.Name
        {
            get
            {
                return this.Name;
            }
            set
            {
                this.Name = value;
            }
        }

        #endregion
    }
}
