/*
 * Adds a configurable border drawn over a masked text box after each native paint, and makes
 * AutoSize visible and serialized in the designer.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ParameterAssistant
{
    public class MaskedTextBoxEx : MaskedTextBox
    {
        const int WM_PAINT = 0x000f;
        Color _borderColor = Color.Black;
        ButtonBorderStyle _borderStyle = ButtonBorderStyle.None;

        protected override void WndProc(ref Message m)
        {
            // Drawn after base processing so the border sits on top of the native painting.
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

        [Category("Appearance")]
        public Color BorderColor
        {
            get { return this._borderColor; }
            set
            {
                this._borderColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Separate from the inherited BorderStyle of the text box, which this property leaves
        /// unchanged. Assigning it invalidates the control, so the next paint redraws the border.
        /// </summary>
        [Category("Appearance")]
        public ButtonBorderStyle ButtonBorderStyle
        {
            get { return this._borderStyle; }
            set
            {
                this._borderStyle = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Overridden only to re-expose AutoSize to the designer with its value serialized. get and
        /// set pass straight to the base.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public override bool AutoSize
        {
            get { return base.AutoSize; }
            set { base.AutoSize = value; }
        }
    }
}
