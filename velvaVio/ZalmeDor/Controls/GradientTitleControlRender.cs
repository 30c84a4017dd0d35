/*
 * Paints the title strip of an oXGroupControl and exposes its look as designer-editable
 * properties. Render stores the control it is given as owner, fills the title rectangle with a
 * brush chosen by DrawingMode, draws the owner's text over it, and then outlines the whole
 * control. The title rectangle lies along the side named by the owner's TitleAligment and is
 * TitleHeight thick. Every property setter stores its value and asks the owner to repaint, which
 * does nothing until Render has set an owner. Two type converters list the renderer's properties
 * for the property grid.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.ComponentModel.Design;

namespace ZalmeDor.Controls
{
    [TypeConverter(typeof(GradientTitleControlRenderConverterEx))]
    public class GradientTitleControlRender
    {
        /// <summary>
        /// Top value of a color channel; it is the opaque alpha of the text brush and the upper
        /// clamp in GetColorLuminanceAdjusted.
        /// </summary>
        protected const int RgbMaxValue = 255;

        protected GraphicsPath m_GraphicPath;
        /// <summary>
        /// Set only by Render. GetTitleRectangle, the text and border drawing, and the glass brush
        /// all read it, so they work only after Render has run; Invalidate alone checks it for
        /// null.
        /// </summary>
        protected oXGroupControl m_Owner;

        protected DrawingModeEnum m_DrawingMode;
        protected Color m_BorderColor = Color.FromArgb(60, 97, 187);
        protected float m_BorderWidth = 1;
        protected Color m_TitleFillColor = Color.FromArgb(60, 97, 187);
        protected Color m_TitleFillColor1 = Color.FromArgb(60, 97, 237);
        /// <summary>
        /// Passed as focus and scale to the gradient blend shapes; both setters reject values
        /// outside 0 to 1.
        /// </summary>
        protected float m_GradinetFallOff = 0.3f;
        protected float m_GradientSpeed = 0.6f;
        protected LinearGradientMode m_GradientMode = LinearGradientMode.Vertical;
        protected bool m_DrawBorder = true;
        protected GradientBlendEnum m_GradientBlend = GradientBlendEnum.Sigma;

        protected Color m_TextColor = Color.Black;

        /// <summary>
        /// Factors applied to each RGB channel of the base color in glass mode, giving the colors
        /// next to and at the end of the highlight edge.
        /// </summary>
        protected float m_HighColorLuminance = 1.15f;
        protected float m_LowColorLuminance = 1.2f;
        /// <summary>
        /// Fraction of the title length where the glass highlight stops; the setter clamps it to
        /// 0.01..0.99.
        /// </summary>
        protected float m_HighlightTransitionPercent = .45f;

        public GradientTitleControlRender()
        {
         
        }

        protected virtual void Invalidate()
        {
            if (m_Owner != null)
            { 
                m_Owner.Invalidate();
            }
        }

        /// <summary>
        /// The order is fixed: the fill comes first, the text is drawn over it, and the border is
        /// drawn last so nothing paints over it.
        /// </summary>
        public virtual void Render(oXGroupControl tileControl, Graphics g)
        {
            m_Owner = tileControl;

            DrawTitle(g);

            DrawTitleText(g);

            //Paint Border
            DrawBorderLine(g);
        }

        protected virtual Rectangle GetTitleRectangle()
        {

            // Fallback for an alignment that matches none of the four cases below: a strip along
            // the top.
            Rectangle rectTitle = new Rectangle(0, 0, m_Owner.Width, m_Owner.TitleHeight);

            switch (m_Owner.TitleAligment)
            {
                case TitleBoxAligment.Top:
                    rectTitle = new Rectangle(0, 0, m_Owner.Width, m_Owner.TitleHeight);
                    break;
                case TitleBoxAligment.Bottom:
                    // Example: an owner of 200x100 with TitleHeight 20 gives (0,80,200,20) at the
                    // bottom, and on the right it gives (180,0,20,100).
                    rectTitle = new Rectangle(0, m_Owner.Height - m_Owner.TitleHeight, m_Owner.Width, m_Owner.TitleHeight);
                    break;
                case TitleBoxAligment.Left:
                    rectTitle = new Rectangle(0, 0, m_Owner.TitleHeight, m_Owner.Height);
                    break;
                case TitleBoxAligment.Right:
                    rectTitle = new Rectangle(m_Owner.Width - m_Owner.TitleHeight, 0, m_Owner.TitleHeight, m_Owner.Height);
                    break;
                default:
                    break;
            }

            // ensure that never height or width will be 0
            if (rectTitle.Width <= 0)
            {
                // A zero-sized rectangle would make the LinearGradientBrush that
                // CreateBackGraundBrush builds from it throw.
                rectTitle.Width = 1;
            }

            if (rectTitle.Height <= 0)
            {
                rectTitle.Height = 1;
            }

            return rectTitle;

        }

        protected virtual void DrawTitle(Graphics g)
        {
            // The brush is created anew on every paint and disposed right after the fill.
            using (Brush brush = CreateBackGraundBrush())
            {
                g.FillRectangle(brush, GetTitleRectangle());
            }
        }

        /// <summary>
        /// Measures the owner's text and returns a box of that size at the origin. For left and
        /// right titles, width and height are swapped because the text runs along the vertical
        /// strip.
        /// </summary>
        protected RectangleF GetTextRectangle(Graphics g)
        {
            SizeF stringSize = g.MeasureString(m_Owner.Text, m_Owner.Font);
            RectangleF titleTextRect = new RectangleF(0, 0, m_Owner.Width, m_Owner.TitleHeight);
           
            switch (m_Owner.TitleAligment)
            {
                case TitleBoxAligment.Top:
                    titleTextRect = new RectangleF(0, 0, stringSize.Width, stringSize.Height);
                    break;
                case TitleBoxAligment.Bottom:
                    titleTextRect = new RectangleF(0, 0, stringSize.Width, stringSize.Height);
                    break;
                case TitleBoxAligment.Left:
                    titleTextRect = new RectangleF(0, 0, stringSize.Height, stringSize.Width);
                    break;
                case TitleBoxAligment.Right:
                    titleTextRect = new RectangleF(0, 0, stringSize.Height, stringSize.Width);
                    break;
                default:
                    break;
            }
 return  titleTextRect;
        }

        protected virtual void DrawTitleText(Graphics g)
        {
            // FromArgb with 255 forces the text opaque whatever alpha TextColor carries.
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(RgbMaxValue, TextColor)))
            {
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                StringFormat format = m_Owner.StringFormat;
                RectangleF rect = GetTitleRectangle();
                // The state is saved so that the rotation below is undone before the border is
                // drawn.
                GraphicsState state = g.Save();
                if ((format.FormatFlags & StringFormatFlags.DirectionVertical) != 0)
                {
                    // Vertical text is drawn as horizontal text turned a quarter clockwise, as GDI+
                    // draws it; Mono's libgdiplus misplaces DirectionVertical text (only its end shows).
                    format.FormatFlags &= ~StringFormatFlags.DirectionVertical;
                    // Moves the origin to the strip's top-right corner and turns it a quarter
                    // clockwise, so x now runs down the strip. Example: a left strip (0,0,20,100)
                    // becomes a 100-wide, 20-tall box in the rotated space.
                    g.TranslateTransform(rect.Right, rect.Top);
                    g.RotateTransform(90);
                    rect = new RectangleF(0, 0, rect.Height, rect.Width);
                }
                g.DrawString(m_Owner.Text, m_Owner.Font, brush, rect, format);
                g.Restore(state);
            }
        }

        protected virtual void DrawBorderLine(Graphics g)
        {
            if (m_DrawBorder)
            {
                // Outlines the full control bounds, not only the title strip.
                ControlPaint.DrawBorder(g, new Rectangle(0, 0, m_Owner.Width, m_Owner.Height), m_BorderColor, ButtonBorderStyle.Solid);
            }
        }

        public Color BorderColor
        {
            get { return m_BorderColor; }
            set
            {
                m_BorderColor = value;
                Invalidate();
            }
        }

        public float BorderWidth
        {
            get
            {
                return m_BorderWidth;
            }
            set
            {
                m_BorderWidth = value;
                Invalidate();
            }
        }

        public Color TitleFillColor
        {
            get { return m_TitleFillColor; }
            set
            {
                m_TitleFillColor = value;
                Invalidate();
            }
        }

        public Color TitleFillColor1
        {
            get { return m_TitleFillColor1; }
            set
            {
                m_TitleFillColor1 = value;
                Invalidate();
            }
        }


        public bool DrawBorder
        {
            get { return m_DrawBorder; }
            set { m_DrawBorder = value; Invalidate(); }
        }

        public LinearGradientMode GradientMode
        {
            get
            {
                return m_GradientMode;
            }
            set
            {
                m_GradientMode = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Value must be between 0 and 1
        /// </summary>
        [System.ComponentModel.Description("Value must be between 0 and 1")]
        public float GradinetFallOff
        {
            get { return m_GradinetFallOff; }
            set
            {
                // Out-of-range input throws instead of clamping, unlike
                // HighlightTransitionPercent.
                if (value > 1 || value < 0)
                {
                    throw new Exception("Value must be between 0 and 1");
                }
                m_GradinetFallOff = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Value must be between 0 and 1
        /// </summary>
        [System.ComponentModel.Description("Value must be between 0 and 1")]
        public float GradinatSpeed
        {
            get { return m_GradientSpeed; }
            set
            {
                if (value > 1 || value < 0)
                {
                    throw new Exception("Value must be between 0 and 1");
                }
                m_GradientSpeed = value;
                Invalidate();
            }
        }

        public GradientBlendEnum GradientBlend
        {
            get
            {
                return m_GradientBlend;
            }
            set
            {
                m_GradientBlend = value;
                Invalidate();
            }
        }

        public Color TextColor
        {
            get { return m_TextColor; }
            set 
            { 
                m_TextColor = value;
                Invalidate();
            }
        }
          public DrawingModeEnum DrawingMode
        {
            get { return m_DrawingMode; }
            set 
            { 
                m_DrawingMode = value;
                Invalidate();
            }
        }

        public float HighColorLuminance
        {
            get
            {
                return m_HighColorLuminance;
            }
            set
            {
                m_HighColorLuminance = value;
                Invalidate();
            }
        }

        public float LowColorLuminance
        {
            get
            {
                return m_LowColorLuminance;
            }
            set
            {
                m_LowColorLuminance = value;
                Invalidate();
            }
        }

        public float HighlightTransitionPercent
        {
            get
            {
                return m_HighlightTransitionPercent;
            }
            set
            {
                // Ensure the range for the Highlight transition percentage between 0% and 99% so transitions can occur
                if (value > .99f)
                {
                    // Example: 1.5 is stored as 0.99 and -0.2 as 0.01. This keeps the two middle
                    // glass stops strictly between the 0 and 1 ends.
                    value = 0.99f;
                }
                else if (value < .01f)
                {
                    value = 0.01f;
                }
                m_HighlightTransitionPercent = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Converts HSL with all three inputs in 0..1 to an opaque RGB color. t2 and t1 are the
        /// upper and lower channel bounds, and each channel samples the hue a third of the circle
        /// apart. Example: saturation 0 and luminance 0.5 give gray 128, since 127.5 rounds to the
        /// even 128.
        /// </summary>
        protected Color HslToRgb(double hue, double saturation, double luminance)
        {
            double r, g, b;

            if (saturation == 0)
            {
                r = g = b = luminance;
            }
            else
            {
                double t2;

                if (luminance <= 0.5)
                {
                    t2 = luminance * (1 + saturation);
                }
                else
                {
                    t2 = luminance + saturation - luminance * saturation;
                }

                double t1 = 2 * luminance - t2;

                r = HueToRgb(t1, t2, hue + 1.0 / 3.0);
                g = HueToRgb(t1, t2, hue);
                b = HueToRgb(t1, t2, hue - 1.0 / 3.0);
            }

            return Color.FromArgb((int)System.Math.Round(r * 255, 0), (int)System.Math.Round(g * 255, 0), (int)System.Math.Round(b * 255, 0));
        }
        protected double HueToRgb(double m1, double m2, double hue)
        {
            // Wraps the shifted hue back into 0..1 before the piecewise ramp.
            if (hue < 0) hue += 1;
            if (hue > 1) hue -= 1;

            if (((6 * hue) < 1))
            {
                return (m1 + (m2 - m1) * hue * 6);
            }
            else if (((2 * hue) < 1))
            {
                return m2;
            }
            else if (((3 * hue) < 2))
            {
                // Example: with m1 0.2, m2 0.8 and hue 0.5, the first two tests fail and the
                // result is 0.2 + 0.6 * (2/3 - 0.5) * 6 = 0.8.
                return (m1 + (m2 - m1) * ((2.0 / 3) - hue) * 6);
            }
            else
            {
                return m1;
            }

        }

        /// <summary>
        /// Returns a new brush that the caller must dispose.
        /// </summary>
        protected Brush CreateBackGraundBrush()
        {
            Brush resultBrush = null;

            switch (DrawingMode)
            {
                case DrawingModeEnum.Solid:
                    resultBrush = new SolidBrush(TitleFillColor);
                    break;
                case DrawingModeEnum.Gradient:
                    // Blends from TitleFillColor to TitleFillColor1 across the title rectangle in
                    // the direction given by GradientMode.
                    LinearGradientBrush gradientBrush = new LinearGradientBrush(GetTitleRectangle(), m_TitleFillColor, m_TitleFillColor1, m_GradientMode);
                    if (m_GradientBlend == GradientBlendEnum.Normal)
                    {
                        gradientBrush.SetBlendTriangularShape(m_GradinetFallOff, m_GradientSpeed);
                    }
                    else if (m_GradientBlend == GradientBlendEnum.Sigma)
                    {
                        gradientBrush.SetSigmaBellShape(m_GradinetFallOff, m_GradientSpeed);
                    }
                    else if (m_GradientBlend == GradientBlendEnum.TriangleSigma)
                    {
                        gradientBrush.SetBlendTriangularShape(m_GradinetFallOff, m_GradientSpeed);
                        gradientBrush.SetSigmaBellShape(m_GradinetFallOff, m_GradientSpeed);
                    }

                    resultBrush = gradientBrush;
                    break;
                case DrawingModeEnum.Glass:

                    // Glass look: a fade from a very light tint to a slightly brighter base, a
                    // hard edge, then a fade from the base color to a brighter variant.
                    Color highLightCenterColor = ControlPaint.LightLight(this.TitleFillColor);
                    Color baseColor = this.TitleFillColor;

                    Color[] interpolationColors = {
                                // Beginning Color
                                highLightCenterColor,
                                
                                // Highlight Center Color
                                GetColorLuminanceAdjusted(baseColor, m_HighColorLuminance),

                                // Base Color
                                baseColor,

                                // End Color
                                GetColorLuminanceAdjusted(baseColor, m_LowColorLuminance)
                            };

                    // The two middle stops share one position, which makes the sharp highlight
                    // edge. Example: 0.45 on a vertical 20-pixel title puts the edge 9 pixels
                    // down.
                    float[] positions = { 0, m_HighlightTransitionPercent, m_HighlightTransitionPercent, 1 };

                    ColorBlend colorBlend = new ColorBlend();
                    colorBlend.Colors = interpolationColors;
                    colorBlend.Positions = positions;

                    if (m_Owner.TitleAligment == TitleBoxAligment.Left)
                    {
                        // This writes the field directly, so the horizontal mode persists for
                        // later renders and for Gradient mode, and no repaint is requested.
                        m_GradientMode = LinearGradientMode.Horizontal;
                    }

                    LinearGradientBrush brush = new LinearGradientBrush(GetTitleRectangle(), Color.Transparent, Color.Transparent, GradientMode);
                    brush.InterpolationColors = colorBlend;

                    resultBrush = brush;
                    break;

            }

            return resultBrush;


        }

        protected Color GetColorLuminanceAdjusted(Color baseColor, double luminance)
        {
            // Color.GetHue returns degrees, so it is divided by 360 to fit HslToRgb's 0..1 hue
            // range. Saturation and brightness are already 0..1.
            Color gradientColor = HslToRgb(baseColor.GetHue() / 360f, (double)baseColor.GetSaturation(), (double)baseColor.GetBrightness());
            // Example: with factor 1.2, a channel of 200 becomes 240, and a channel of 230 becomes
            // 276, which the checks below clamp to 255. The cast to int truncates any fraction.
            double highColorRed = gradientColor.R * luminance;
            double highColorGreen = gradientColor.G * luminance;
            double highColorBlue = gradientColor.B * luminance;

            // Fix the Temporary values if they're greater than the RGB limit
            if (highColorRed > RgbMaxValue)
            {
                highColorRed = RgbMaxValue;
            }
            if (highColorGreen > RgbMaxValue)
            {
                highColorGreen = RgbMaxValue;
            }
            if (highColorBlue > RgbMaxValue)
            {
                highColorBlue = RgbMaxValue;
            }
            return Color.FromArgb((int)highColorRed, (int)highColorGreen, (int)highColorBlue);
        }

    }

    /// <summary>
    /// Converter that maps a renderer to an empty string and back to a default renderer, and lists
    /// the renderer's properties for the property grid.
    /// </summary>
    public class GradientTitleControlRenderConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;   // string conversions are support
            }
            if (sourceType == typeof(InstanceDescriptor))
            {
                return true;  // instance descriptors are supported
            }
            return base.CanConvertFrom(context, sourceType);
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // The list is the renderer type's properties whatever value is passed, so the grid
            // shows them as expandable sub-properties.
            return TypeDescriptor.GetProperties(typeof(GradientTitleControlRender));
        }

        /// <summary>
        /// Rebuilds a renderer from edited property values looked up by the keys below. The new
        /// renderer has no owner, so the setters' repaint calls do nothing, and the two gradient
        /// setters throw for values outside 0 to 1.
        /// </summary>
        public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues)
        {
            // create the tile instnace
            GradientTitleControlRender tile = new GradientTitleControlRender();

            //set all the properties
            tile.BorderColor = (Color)propertyValues["BorderColor"];
            tile.BorderWidth = (float)propertyValues["BorderWidth"];
            tile.DrawBorder = (bool)propertyValues["DrawBorder"];
            tile.GradientBlend = (GradientBlendEnum)propertyValues["GradientBlendEnum"];
            tile.GradientMode = (LinearGradientMode)propertyValues["LinearGradientMode"];
            tile.GradinatSpeed = (float)propertyValues["GradiantSpeed"];
            tile.GradinetFallOff = (float)propertyValues["GradientFallOff"];
            tile.TextColor = (Color)propertyValues["TextColor"];
            tile.TitleFillColor = (Color)propertyValues["TitleFillColor"];
            tile.TitleFillColor1 = (Color)propertyValues["TitleFillColor1"];

            return tile;
        }

        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(InstanceDescriptor))
            {
                return true;
            }

            if (destinationType == typeof(string))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(InstanceDescriptor))
            {
                GradientTitleControlRender gradientTitleControlRenderEx = value as GradientTitleControlRender;

                ConstructorInfo ctor = gradientTitleControlRenderEx.GetType().GetConstructor(null);

                InstanceDescriptor instanceDescriptor = new InstanceDescriptor(ctor, TypeDescriptor.GetProperties(gradientTitleControlRenderEx));

                return instanceDescriptor;
            }

            if (destinationType == typeof(string))
            {
                // The text form is always empty.
                return "";
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
       

            if (value is string)
            {
                // Any string, including the empty text produced by ConvertTo, becomes a renderer
                // with default values.
                return new GradientTitleControlRender();
            }
            return base.ConvertFrom(context, culture, value);
        }
    }

    /// <summary>
    /// Converter attached to the renderer class. It only supplies the property list, so the
    /// property grid expands a renderer into its properties.
    /// </summary>
    public class GradientTitleControlRenderConverterEx : TypeConverter
    {
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            return TypeDescriptor.GetProperties(typeof(GradientTitleControlRender));
        }

        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
    }
}
