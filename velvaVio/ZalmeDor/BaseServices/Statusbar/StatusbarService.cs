/*
 * Builds a status strip holding one left-aligned text label, exposes it as a Control for hosting,
 * and lets callers set the label text or append extra controls. InitializeService must run first,
 * because the strip and label are created there and every other member reads them.
 */
using System;

namespace ZalmeDor.BaseServices.Statusbar
{
    using System;
    using System.Windows.Forms;
    using ZalmeDor;
    using ZalmeDor.Services;
    using System.Drawing.Design;

    /// <summary>
    /// Statusbar service
    /// </summary>
    public class StatusbarService : AbstractService, IStatusbarService
    {
        /// <summary>
        /// StatusStrip
        /// </summary>
        private StatusStrip m_StatusStrip;
        /// <summary>
        /// primary text
        /// </summary>
        private ToolStripStatusLabel lbl;
        

        /// <summary>
        /// Basic construct
        /// </summary>
        public StatusbarService()
        {
        }

        /// <summary>
        /// Statusbar initializer
        /// </summary>
        public override void InitializeService(ConfigCollection config)
        {
            base.InitializeService(config);
            // With AutoSize off, the strip does not resize itself to fit its items.
            m_StatusStrip = new StatusStrip();
            m_StatusStrip.AllowItemReorder = false;
            m_StatusStrip.AutoSize = false; 
            m_StatusStrip.Font = new System.Drawing.Font("Verdana", 8f);
            m_StatusStrip.GripStyle = ToolStripGripStyle.Hidden;
            m_StatusStrip.SizingGrip = false;
            m_StatusStrip.Stretch = true;                

            lbl = new ToolStripStatusLabel();
            lbl.Alignment = ToolStripItemAlignment.Left;
            // AutoSize off keeps the label at a fixed 250-pixel width, however long the message
            // is.
            lbl.AutoSize = false;
            lbl.BorderSides = ToolStripStatusLabelBorderSides.None;
            lbl.BorderStyle = Border3DStyle.Flat;
            lbl.DisplayStyle = ToolStripItemDisplayStyle.Text;
            lbl.Width = 250;
            lbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            m_StatusStrip.Items.Add(lbl);
            // The service is marked initialized only after the strip and label exist.
            m_isInitialize = true;
        }
       
        /// <summary>
        /// Control
        /// </summary>
        public Control Control
        {
            get { return m_StatusStrip; }
        }

        /// <summary>
        /// Set text
        /// </summary>
        public void SetMessage(string msg)
        {
            SetMessageInvoke(msg);
        }

        /// <summary>
        /// Add controll
        /// </summary>
        public void AddStatusControl(Control con, int width, bool left)
        {
            ToolStripControlHost host = new ToolStripControlHost(con);
            if (left)
                host.Alignment = ToolStripItemAlignment.Left;
            else
                host.Alignment = ToolStripItemAlignment.Right;

            host.AutoSize = false;
            host.Width = width;
            // The host takes the strip's current height, and the hosted control is made 4 pixels
            // shorter; with a 22-pixel strip the control becomes 18 pixels tall.
            host.Height = m_StatusStrip.Height;
            con.Height = host.Height - 4;
            m_StatusStrip.Items.Add(host);
        }

        /// <summary>
        /// Set text
        /// </summary>
        private void SetMessageInvoke(string msg)
        {
            lbl.Text = msg;
            // Reading Handle forces the strip's window handle to exist, which Invoke requires.
            Console.WriteLine(m_StatusStrip.Handle);
            // Refresh runs through Invoke on the thread that owns the strip's handle.
            m_StatusStrip.Invoke(new MethodInvoker(m_StatusStrip.Refresh));
        }

        internal delegate void SetMessageDelegate(string msg);

 
    }
}
