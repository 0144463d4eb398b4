/*
 * Paints a label's text itself with TextRenderer instead of calling the base label painting.
 * Enabled text is drawn in fixed black and disabled text in gray, so ForeColor has no effect on
 * the drawn text. TextAlign is mapped to text-format flags, and some text is drawn 3 pixels lower
 * depending on font size and label height.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ParameterAssistant
{
    public class LabelEx : Label
    {
        private Color _defaultForeColor = Color.Black;
        private Color _disableForeColor = Color.Gray;

        public LabelEx()
            : base()
        {
        }
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            int tmpWidth;
            int tmpHeight;

            tmpWidth = this.Width;
            tmpHeight = this.Height;
            TextFormatFlags flags;

            flags = TextFormatFlags.Default;

            // Only four alignments are mapped. Any other TextAlign keeps the Default flags, which
            // draw at the top left. TopCenter also gets vertical centering, while MiddleCenter
            // gets only horizontal centering.
            switch (this.TextAlign)
            {
                case ContentAlignment.TopCenter:
                    flags = flags | TextFormatFlags.HorizontalCenter;
                    flags = flags | TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.MiddleCenter:
                    flags = flags | TextFormatFlags.HorizontalCenter;
                    break;
                case ContentAlignment.MiddleLeft:
                    break;
                case ContentAlignment.MiddleRight:
                    flags = flags | TextFormatFlags.Right;
                    break;
            }

            // Disabled text always uses the 3-pixel offset. Enabled text uses it only when the
            // font size is under 14 and the label is under 30 pixels tall. The drawing rectangle
            // is one pixel narrower than the label.
            if (this.Enabled == false)
            {
                TextRenderer.DrawText(e.Graphics, this.Text, this.Font, new Rectangle(0, 3, tmpWidth - 1, tmpHeight), _disableForeColor, flags);
            }
            else
            {
                if (this.Font.Size < 14)
                {
                    if (tmpHeight < 30)
                    {
                        TextRenderer.DrawText(e.Graphics, this.Text, this.Font, new Rectangle(0, 3, tmpWidth - 1, tmpHeight), _defaultForeColor, flags);
                    }
                    else
                    {
                        TextRenderer.DrawText(e.Graphics, this.Text, this.Font, new Rectangle(0, 0, tmpWidth - 1, tmpHeight), _defaultForeColor, flags);
                    }
                }
                else
                {
                    TextRenderer.DrawText(e.Graphics, this.Text, this.Font, new Rectangle(0, 0, tmpWidth - 1, tmpHeight), _defaultForeColor, flags);
                }               

            }
                

        }
    }
}
