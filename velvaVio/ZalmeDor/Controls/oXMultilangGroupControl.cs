/*
 * A group control whose title can come from a text ID looked up through Language.GetString, with
 * three renderers preset to glass drawing. Setting STR_ID at run time looks up the text and writes
 * it into the base Text. While STR_ID is non-empty, assignments through this class's Text are
 * ignored, so the looked-up text stays.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using ZalmeDor;
using static ZalmeDor.oXMultiLang;

namespace ZalmeDor.Controls
{
    [Designer("System.Windows.Forms.Design.ParentControlDesigner,System.Design", typeof(IDesigner))]
    public class oXMultilangGroupControl : oXGroupControl
    {
        protected string m_STR_ID = "";
        public oXMultilangGroupControl()
        {
            InitializeComponent();
            // All three renderers draw glass. Only the normal and active renderers get new fill
            // and border colors; the disabled one keeps its defaults.
            ActivRender.DrawingMode = DrawingModeEnum.Glass;
            NormalRender.DrawingMode = DrawingModeEnum.Glass;
            DisableRender.DrawingMode = DrawingModeEnum.Glass;
            NormalRender.TitleFillColor = System.Drawing.Color.FromArgb(129, 173, 210);
            NormalRender.BorderColor = System.Drawing.Color.FromArgb(129, 173, 210);
            ActivRender.TitleFillColor = System.Drawing.Color.FromArgb(255, 140, 0);
            ActivRender.BorderColor = System.Drawing.Color.FromArgb(255, 140, 0);
            TextAlignment = System.Drawing.StringAlignment.Near;
        }

        /// <summary>
        /// ID of text in database
        /// </summary>
        public string STR_ID
        {
            get { return m_STR_ID; }
            set 
            { 
                m_STR_ID = value;
                // The lookup runs on every set, even when the ID is unchanged.
                OnSTR_ID_Changed();
            }
        }

        /// <summary>
        /// The new modifier hides the base property only for callers typed as this class; setting
        /// Text through a base-class reference still writes it directly.
        /// </summary>
        new public String Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // With no ID set, Text behaves like the base property.
                if (String.IsNullOrEmpty(m_STR_ID))
                {
                    base.Text = value;
                }
            }
        }

        protected virtual void OnSTR_ID_Changed()
        {
            // In design mode nothing is looked up, so the designer shows whatever Text already
            // holds.
            if (!DesignMode)
            {
                if (!String.IsNullOrEmpty(m_STR_ID))
                {
                    // An empty ID leaves the current text unchanged.
                    base.Text = Language.GetString(m_STR_ID);
                }
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // oXMultilangGroup
            // 
            this.SuspendLayout();
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        #endregion
    }
}
