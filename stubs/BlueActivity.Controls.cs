// Replaces BlueActivity.Controls (the outside UI control library, not served by any registry):
// AlphaGradientPanel, ColorWithAlpha and the Corner / ImagePosition flags, with only the members
// the project's designers and forms use. Written from those callers.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace BlueActivity.Controls
{
    [System.Flags]
    public enum Corner
    {
        None = 0,
        TopLeft = 1,
        TopRight = 2,
        BottomLeft = 4,
        BottomRight = 8
    }

    [System.Flags]
    public enum ImagePosition
    {
        None = 0,
        Left = 1,
        Right = 2,
        Top = 4,
        Center = 8,
        Centre = Center,
        Fill = 16,
        Around = 32
    }

    /// <summary>One colour of a panel's gradient, with its own alpha.</summary>
    public class ColorWithAlpha
    {
        public Color Color { get; set; } = Color.Black;
        public byte Alpha { get; set; } = 255;
        public Control Parent { get; set; }

        public Color ToColor() { return Color.FromArgb(Alpha, Color); }
    }

    /// <summary>A panel that paints a (rounded) gradient background, a border and an image.</summary>
    public class AlphaGradientPanel : Panel
    {
        public AlphaGradientPanel()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public List<ColorWithAlpha> Colors { get; } = new List<ColorWithAlpha>();
        public bool Gradient { get; set; }
        public LinearGradientMode GradientMode { get; set; } = LinearGradientMode.Vertical;
        public float GradientOffset { get; set; } = 1f;
        public Size GradientSize { get; set; }
        public WrapMode GradientWrapMode { get; set; } = WrapMode.Tile;
        public bool Rounded { get; set; }
        public int CornerRadius { get; set; }
        public Corner Corners { get; set; }
        public bool Border { get; set; }
        public Color BorderColor { get; set; } = SystemColors.ActiveBorder;
        public Image Image { get; set; }
        public ImagePosition ImagePosition { get; set; }
        public byte ImageAlpha { get; set; } = 255;
        public bool Grayscale { get; set; }
        public Padding ImagePadding { get; set; }
        public Size ImageSize { get; set; }
        // The content padding is the padding the child controls are laid out in.
        public Padding ContentPadding { get { return Padding; } set { Padding = value; } }
        // The border style is painted, not set on the window: Mono recreates a panel's window when
        // it changes, and the hover look (MainForm) that sets it would then re-enter forever.
        private BorderStyle borderStyle;
        public new BorderStyle BorderStyle { get { return borderStyle; } set { borderStyle = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
            if (rect.Width <= 0 || rect.Height <= 0) return;
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = Outline(rect))
            {
                if (Colors.Count > 0)
                    using (Brush brush = BackBrush(rect))
                        g.FillPath(brush, path);
                if (Image != null)
                    DrawImage(g);
                if (Border)
                    using (Pen pen = new Pen(BorderColor))
                        g.DrawPath(pen, path);
            }
            if (borderStyle != BorderStyle.None)
                ControlPaint.DrawBorder3D(g, ClientRectangle, borderStyle == BorderStyle.Fixed3D ? Border3DStyle.Sunken : Border3DStyle.Flat);
        }

        private GraphicsPath Outline(Rectangle r)
        {
            GraphicsPath path = new GraphicsPath();
            int d = System.Math.Min(2 * CornerRadius, System.Math.Min(r.Width, r.Height));
            if (!Rounded || d <= 0)
            {
                path.AddRectangle(r);
                return path;
            }
            if ((Corners & Corner.TopLeft) != 0) path.AddArc(r.X, r.Y, d, d, 180, 90);
            else path.AddLine(r.X, r.Y, r.X, r.Y);
            if ((Corners & Corner.TopRight) != 0) path.AddArc(r.Right - d, r.Y, d, d, 270, 90);
            else path.AddLine(r.Right, r.Y, r.Right, r.Y);
            if ((Corners & Corner.BottomRight) != 0) path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90);
            else path.AddLine(r.Right, r.Bottom, r.Right, r.Bottom);
            if ((Corners & Corner.BottomLeft) != 0) path.AddArc(r.X, r.Bottom - d, d, d, 90, 90);
            else path.AddLine(r.X, r.Bottom, r.X, r.Bottom);
            path.CloseFigure();
            return path;
        }

        // Without Gradient (or with one colour) the first colour fills the panel. With Gradient the
        // colours blend evenly over GradientSize (the whole panel when empty), stretched by
        // GradientOffset, and repeat beyond it by GradientWrapMode.
        private Brush BackBrush(Rectangle rect)
        {
            if (!Gradient || Colors.Count == 1)
                return new SolidBrush(Colors[0].ToColor());
            Size size = GradientSize.IsEmpty ? rect.Size : GradientSize;
            float offset = GradientOffset > 0 ? GradientOffset : 1f;
            RectangleF area = new RectangleF(0, 0, System.Math.Max(1f, size.Width * offset), System.Math.Max(1f, size.Height * offset));
            LinearGradientBrush brush = new LinearGradientBrush(area, Color.Black, Color.White, GradientMode);
            ColorBlend blend = new ColorBlend(Colors.Count);
            for (int i = 0; i < Colors.Count; i++)
            {
                blend.Colors[i] = Colors[i].ToColor();
                blend.Positions[i] = (float)i / (Colors.Count - 1);
            }
            brush.InterpolationColors = blend;
            if (GradientWrapMode != WrapMode.Clamp)
                brush.WrapMode = GradientWrapMode;
            return brush;
        }

        // Fill stretches the image over the padded area; otherwise it has ImageSize and sits at the
        // left, right or top edge, or in the centre (Center/Centre/Around/None).
        private void DrawImage(Graphics g)
        {
            Rectangle area = new Rectangle(ImagePadding.Left, ImagePadding.Top,
                Width - ImagePadding.Horizontal, Height - ImagePadding.Vertical);
            Size size = ImageSize.IsEmpty ? Image.Size : ImageSize;
            Rectangle dest;
            if ((ImagePosition & ImagePosition.Fill) != 0)
                dest = area;
            else
            {
                int x = area.X + (area.Width - size.Width) / 2;
                int y = area.Y + (area.Height - size.Height) / 2;
                if ((ImagePosition & ImagePosition.Left) != 0) x = area.X;
                else if ((ImagePosition & ImagePosition.Right) != 0) x = area.Right - size.Width;
                if ((ImagePosition & ImagePosition.Top) != 0) y = area.Y;
                dest = new Rectangle(new Point(x, y), size);
            }

            float a = ImageAlpha / 255f;
            ColorMatrix m = Grayscale
                ? new ColorMatrix(new float[][] {
                    new float[] { 0.299f, 0.299f, 0.299f, 0, 0 },
                    new float[] { 0.587f, 0.587f, 0.587f, 0, 0 },
                    new float[] { 0.114f, 0.114f, 0.114f, 0, 0 },
                    new float[] { 0, 0, 0, a, 0 },
                    new float[] { 0, 0, 0, 0, 1 } })
                : new ColorMatrix { Matrix33 = a };
            using (ImageAttributes attributes = new ImageAttributes())
            {
                attributes.SetColorMatrix(m);
                g.DrawImage(Image, dest, 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel, attributes);
            }
        }
    }
}
