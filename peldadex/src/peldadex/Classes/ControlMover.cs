/*
 * Lets the user drag a control with the mouse, moving either that control or a given container,
 * optionally along one axis only. Each Init call hooks three mouse handlers that share their own
 * captured drag flag and start point.
 */
using System.Drawing;
using System.Windows.Forms;

namespace peldadex.Classes
{
    internal class ControlMover
    {
        public enum Direction
        {
            Any,
            Horizontal,
            Vertical
        }

        public static void Init(Control control)
        {
            Init(control, Direction.Any);
        }

        public static void Init(Control control, Direction direction)
        {
            Init(control, control, direction);
        }

        public static void Init(Control control, Control container, Direction direction)
        {
            // These locals are captured by the lambdas below, so each Init call gets its own
            // separate drag state.
            bool Dragging = false;
            Point DragStart = Point.Empty;

            control.MouseDown += new MouseEventHandler((object sender, MouseEventArgs e) =>
            {
                Dragging = true;
                DragStart = new Point(e.X, e.Y);
                // Capture keeps mouse events coming to this control even when a quick drag takes
                // the pointer outside it.
                control.Capture = true;
            });

            control.MouseUp += new MouseEventHandler((object sender, MouseEventArgs e) =>
            {
                Dragging = false;
                control.Capture = false;
            });

            control.MouseMove += new MouseEventHandler((object sender, MouseEventArgs e) =>
            {
                if (Dragging)
                {
                    if (direction != Direction.Vertical)
                        container.Left = System.Math.Max(0, e.X + container.Left - DragStart.X);
                    if (direction != Direction.Horizontal)
                        container.Top = System.Math.Max(0, e.Y + container.Top - DragStart.Y);
                }
            });
        }
    }
}
