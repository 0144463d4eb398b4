/*
 * Draws a configurable border over a combo box after every native paint, and stops the mouse wheel
 * from changing the selection while the list is closed. Setting either border property invalidates
 * the control. The paint message that follows redraws the border with the new value.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ParameterAssistant
{
    public class ComboBoxEx : ComboBox
    {

        const int WM_PAINT = 0x000f;

        Color _borderColor = Color.Black;
        ButtonBorderStyle _borderStyle = ButtonBorderStyle.None;

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // On Windows Forms the base handler runs first. Marking the event handled while the
            // list is closed then stops the default wheel processing, so only an open list
            // responds to the wheel.
            HandledMouseEventArgs handledArgs = e as HandledMouseEventArgs;
            // Mono hands a plain MouseEventArgs and moves the selection in the base itself.
            if (handledArgs == null)
            {
                // Without a Handled flag, the base call is skipped while the list is closed, which
                // gives the same closed-list behavior.
                if (this.DroppedDown)
                {
                    base.OnMouseWheel(e);
                }
                return;
            }
            base.OnMouseWheel(e);
            if (!this.DroppedDown)
            {
                handledArgs.Handled = true;
            }
            else
            {
                handledArgs.Handled = false;
            }

        }

        protected override void WndProc(ref Message m)
        {
            // The border is drawn after base processing so it lands on top of what the control
            // painted. It covers the control's full width and height.
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT)
            {
                using (Graphics g = Graphics.FromHwnd(this.Handle))
                {
                    Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
                    ControlPaint.DrawBorder(g, rect, _borderColor, _borderStyle);
                }
            }
        }

        [System.ComponentModel.Category("Appearance")]
        public Color BorderColor
        {
            get { return this._borderColor; }
            set
            {
                this._borderColor = value;
                this.Invalidate();
            }
        }

        [System.ComponentModel.Category("Appearance")]
        public ButtonBorderStyle BorderStyle
        {
            get { return this._borderStyle; }
            set
            {
                this._borderStyle = value;
                this.Invalidate();
            }
        }
    }

}
