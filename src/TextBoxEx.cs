/*
 * Draws a configurable border over a text box after each native paint, and makes AutoSize visible
 * and serialized in the designer.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace ParameterAssistant
{
    public class TextBoxEx : TextBox
    {

        const int WM_PAINT = 0x000f;
        Color _borderColor = Color.Black;
        ButtonBorderStyle _borderStyle = ButtonBorderStyle.None;

        protected override void WndProc(ref Message m)
        {
            // Painting after the base call keeps the border on top, covering the full control
            // width and height.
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

        /// <summary>
        /// Independent of the inherited BorderStyle. Changing it invalidates the control so the
        /// border is redrawn on the next paint.
        /// </summary>
        [System.ComponentModel.Category("Appearance")]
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
        /// Exists only to expose AutoSize in the designer and serialize it. Both accessors forward
        /// to the base.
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
