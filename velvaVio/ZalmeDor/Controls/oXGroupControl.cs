/*
 * Defines a panel that paints a title strip through one of three GradientTitleControlRender
 * objects, plus enums for the strip's edge, fill mode and gradient blend. OnPaint picks the
 * renderer from the current state on every paint and hands it the panel and the Graphics. Enter,
 * leave, enable changes, text changes and every layout setter invalidate, so the strip is
 * repainted whenever the state or a setting that shapes it changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalmeDor.Controls
{
    /// <summary>
    /// Edge of the group panel that holds the title strip.
    /// </summary>
    public enum TitleBoxAligment
    {
        Top,
        Bottom,
        Left,
        Right,
        Center
    }

    /// <summary>
    /// How GradientTitleControlRender fills the title strip.
    /// </summary>
    public enum DrawingModeEnum
    {
        Solid,
        Gradient,
        Glass
    }

    /// <summary>
    /// Blend of a gradient title fill.
    /// </summary>
    public enum GradientBlendEnum
    {
        Normal,
        Sigma,
        TriangleSigma
    }

    /// <summary>
    /// Panel with a title strip painted by one of three renderers: DisableRender while disabled,
    /// ActivRender while it contains the focus, NormalRender otherwise.
    /// </summary>
    public class oXGroupControl : Panel
    {
        /// <summary>
        /// 25 matches the DefaultValue on TitleHeight, so the designer leaves the value out of
        /// generated code while it is unchanged.
        /// </summary>
        protected int m_TitleHeight = 25;
        protected TitleBoxAligment m_TitleAligment = TitleBoxAligment.Top;
        protected StringAlignment m_TextAlignment = StringAlignment.Near;
        protected StringAlignment m_TextLineAlignment = StringAlignment.Center;
        protected string m_STRING_ID = "";

        /// <summary>
        /// Each state owns a separate renderer so their colours can be set apart in the designer.
        /// </summary>
        protected GradientTitleControlRender m_ActivRender = new GradientTitleControlRender();
        protected GradientTitleControlRender m_NormalRender = new GradientTitleControlRender();
        protected GradientTitleControlRender m_DisableRender = new GradientTitleControlRender();

        public oXGroupControl()
        {
            // UserPaint with AllPaintingInWmPaint and double buffering draws the panel in one pass
            // without flicker; ResizeRedraw repaints the whole strip on resize, not only the newly
            // exposed area.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            // Only the disabled renderer gets colours here, ControlDark for fill and border; the
            // active and normal renderers keep their own defaults.
            m_DisableRender.TitleFillColor = SystemColors.ControlDark;
            m_DisableRender.BorderColor = SystemColors.ControlDark;
        }

        [Browsable(true), DefaultValue(25)]
        public int TitleHeight
        {
            get { return m_TitleHeight; }
            set
            {
                m_TitleHeight = value;
                Invalidate();
            }
        }

        [Browsable(true)]
        public TitleBoxAligment TitleAligment
        {
            get { return m_TitleAligment; }
            set
            {
                m_TitleAligment = value;
                Invalidate();
            }
        }

        [Browsable(true)]
        public StringAlignment TextAlignment
        {
            get { return m_TextAlignment; }
            set
            {
                m_TextAlignment = value;
                Invalidate();
            }
        }

        [Browsable(true)]
        public StringAlignment TextLineAlignment
        {
            get { return m_TextLineAlignment; }
            set
            {
                m_TextLineAlignment = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Layout of the title text; vertical for a title on the left or right edge.
        /// </summary>
        [Browsable(false)]
        public StringFormat StringFormat
        {
            // A new StringFormat is built on every read, so each caller gets its own disposable
            // object; with TitleAligment Left and default settings it gives Near alignment,
            // centred lines, ellipsis trimming and vertical text.
            get
            {
                StringFormat format = new StringFormat();
                format.Alignment = m_TextAlignment;
                format.LineAlignment = m_TextLineAlignment;
                format.Trimming = StringTrimming.EllipsisCharacter;
                if (m_TitleAligment == TitleBoxAligment.Left || m_TitleAligment == TitleBoxAligment.Right)
                    format.FormatFlags |= StringFormatFlags.DirectionVertical;
                return format;
            }
        }

        [Browsable(true)]
        public string STRING_ID
        {
            get { return m_STRING_ID; }
            set { m_STRING_ID = value; }
        }

        /// <summary>
        /// Get-only with Content serialization: the designer writes the renderer's own properties
        /// into the existing instance instead of replacing it.
        /// </summary>
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GradientTitleControlRender ActivRender
        {
            get { return m_ActivRender; }
        }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GradientTitleControlRender NormalRender
        {
            get { return m_NormalRender; }
        }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GradientTitleControlRender DisableRender
        {
            get { return m_DisableRender; }
        }

        /// <summary>
        /// Overridden so a new text repaints the strip, which the base Panel would not do.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base call raises Paint first, so handlers draw under the strip and the renderer
            // paints on top.
            base.OnPaint(e);
            GradientTitleControlRender render = m_NormalRender;
            // Disabled is tested before focus, so a disabled panel always gets DisableRender.
            if (!Enabled)
                render = m_DisableRender;
            else if (ContainsFocus)
                render = m_ActivRender;
            render.Render(this, e.Graphics);
        }

        /// <summary>
        /// ContainsFocus changes on enter and leave, so the repaint switches between ActivRender
        /// and NormalRender.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            Invalidate();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }
    }
}
