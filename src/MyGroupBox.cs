/*
 * Paints a group box entirely itself, as a solid border in BorderColor with the caption drawn over
 * the border's top edge.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ParameterAssistant
{
    public class MyGroupBox : GroupBox
    {
        private System.Drawing.Color borderColor = System.Drawing.Color.White;

        public MyGroupBox() 
        {
            // UserPaint hands all drawing to OnPaint, and double buffering keeps the repaint from
            // flickering.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
        }

        public Color BorderColor 
        {
            get { return borderColor; }
            // Read at each paint; setting it does not invalidate the control.
            set { borderColor = value; }
        }
        
        protected override void OnPaint(PaintEventArgs e)
        {
            Size textSize = TextRenderer.MeasureText(this.Text, this.Font);
            Rectangle borderRectangle = this.ClientRectangle;
            // The border starts half a caption height down, so its top line runs through the
            // middle of the caption.
            borderRectangle.Y += (textSize.Height / 2);
            borderRectangle.Height -= (textSize.Height / 2);
            ControlPaint.DrawBorder(e.Graphics, borderRectangle, borderColor, ButtonBorderStyle.Solid);
            Rectangle textRectangle = this.ClientRectangle;
            textRectangle.X += 6;
            textRectangle.Width = textSize.Width + 10;
            textRectangle.Height = textSize.Height;
            // Filling with BackColor hides the border line behind the caption. The box starts 6
            // pixels in and is 10 pixels wider than the measured text, which leaves room for the
            // leading space.
            e.Graphics.FillRectangle(new SolidBrush(this.BackColor), textRectangle);
            e.Graphics.DrawString(" " + this.Text, this.Font, new SolidBrush(this.ForeColor), textRectangle);
        }
        
    }
}
