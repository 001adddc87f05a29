/*
 * Lets a borderless form be moved by pressing the left mouse button on any control marked
 * draggable and dragging: the form follows the cursor until the button is released.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DragExtenderProvider
{
    public class DragExtender : Component
    {
        private readonly HashSet<Control> draggables = new HashSet<Control>();
        private bool dragging;
        private Point cursorAtPress;
        private Point formAtPress;

        /// <summary>
        /// The form that a drag on any draggable control moves.
        /// </summary>
        public Form Form { get; set; }

        public void SetDraggable(Control control, bool draggable)
        {
            if (draggable && draggables.Add(control))
            {
                control.MouseDown += Control_MouseDown;
                control.MouseMove += Control_MouseMove;
                control.MouseUp += Control_MouseUp;
            }
            else if (!draggable && draggables.Remove(control))
            {
                control.MouseDown -= Control_MouseDown;
                control.MouseMove -= Control_MouseMove;
                control.MouseUp -= Control_MouseUp;
            }
        }

        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || Form == null)
                return;
            dragging = true;
            cursorAtPress = Control.MousePosition;
            formAtPress = Form.Location;
        }

        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            if (!dragging)
                return;
            Point cursor = Control.MousePosition;
            Form.Location = new Point(formAtPress.X + cursor.X - cursorAtPress.X, formAtPress.Y + cursor.Y - cursorAtPress.Y);
        }

        private void Control_MouseUp(object sender, MouseEventArgs e)
        {
            dragging = false;
        }
    }
}
