/*
 * A fixed-size dialog that edits the print settings kept in the first entry of the owner form's
 * Screen_Print array. The constructor keeps the owner and styles the window. The Load handler
 * takes a snapshot of the five current settings, builds every control in code, fills the controls
 * from Screen_Print[0] and then attaches the handlers. The radio-button and text-box handlers
 * write each accepted change straight into Screen_Print[0] while the dialog is open. Save writes
 * those live values to the ini file, and Cancel puts the snapshot back; both set
 * Cancel_Button_Clicked_flg before closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ParameterAssistant.Properties;

namespace ParameterAssistant {
    public class Form6 : Form {

        /// <summary>
        /// Owner form. It supplies Screen_Print[0], ini_File_Path, Base_Panel, lbl_Color and Font.
        /// The constructor dereferences it at once, so it must not be null.
        /// </summary>
        private Form1 _form1;

        /// <summary>
        /// InitializeComponent sets ClientSize 284x261 and the title "Form6". The assignments after
        /// it run later, so Size 300x300 and the resource title are the values that remain.
        /// </summary>
        public Form6(Form1 form1) {

            Icon = Resources.ParameterAssistant;

            InitializeComponent();

            _form1 = form1;
            this.Size = new Size(300, 300);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            // With ControlBox off the title bar has no close box, so the Save and Cancel buttons
            // are the visible ways to leave the dialog.
            ControlBox = false;
            this.Text = Resources.id_form6_Print_Settings;
            _form1.dummy_txt = "Print Setting";
            this.BackColor = Color.Gainsboro;
            StartPosition = FormStartPosition.CenterParent;
            // The owner's font is reused, so text here matches the main window and auto-scaling
            // follows that font.
            this.Font = _form1.Font;
            this.MinimumSize = new Size(290, 290);
        }

        private IniFile ini;

        private System.Windows.Forms.Panel _Panel;
        private MyGroupBox[] _GroupBox;
        private System.Windows.Forms.Label[] _Label;
        private System.Windows.Forms.RadioButton[] _RadioButton;
        private TextBoxEx[] _TextBox;
        private System.Windows.Forms.Button[] _Button;

        /// <summary>
        /// Snapshot of the settings taken when the dialog loads. Cancel copies these back because
        /// the handlers change Screen_Print[0] live. The ratio is a double here, matching
        /// Reduced_Image_Ratio.
        /// </summary>
        private int tmp_Print_Orientation;
        private int tmp_Print_Left_Margin;
        private int tmp_Print_Up_Margin;
        private double tmp_Print_Reduced_Image_Ratio;
        private int tmp_Print_Footer_Height;

        private bool Key_Escape_Pushed_flg = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The snapshot is taken first and the handlers are attached last. Because of this order,
        /// setting Checked and Text below does not yet write anything back into Screen_Print[0].
        /// </summary>
        private void Form6_Load(object sender, EventArgs e) {
            tmp_Print_Orientation = _form1.Screen_Print[0].Orientation;
            tmp_Print_Left_Margin = _form1.Screen_Print[0].Left_Margin;
            tmp_Print_Up_Margin = _form1.Screen_Print[0].Up_Margin;
            tmp_Print_Reduced_Image_Ratio = _form1.Screen_Print[0].Reduced_Image_Ratio;
            tmp_Print_Footer_Height = _form1.Screen_Print[0].Footer_Height;

            // 床板
            _Panel = new Panel();
            _Panel.Location = new Point(0, 0);
            // The panel is sized once to the client area at load and is not anchored. That is
            // enough because the border style is fixed.
            _Panel.Size = new Size(ClientSize.Width, ClientSize.Height);
            this.Controls.Add(_Panel);

            // 枠線とタイトル
            _GroupBox = new MyGroupBox[4];
            // Layout is a 2x2 grid: 0 orientation (top left), 1 image ratio (top right), 2 margins
            // (bottom left), 3 footer (bottom right). Box 2 is 85 high instead of 65 because it
            // holds two input rows plus a hint line.
            for (int i = 0; i < 4; i++) {
                _GroupBox[i] = new MyGroupBox();
                _Panel.Controls.Add(_GroupBox[i]);
                switch (i) {
                    case 0:
                        _GroupBox[i].Location = new Point(15, 15);
                        _GroupBox[i].Size = new Size(120, 65);
                        break;
                    case 1:
                        _GroupBox[i].Location = new Point(150, 15);
                        _GroupBox[i].Size = new Size(120, 65);
                        break;
                    case 2:
                        _GroupBox[i].Location = new Point(15, 95);
                        _GroupBox[i].Size = new Size(120, 85);
                        break;
                    case 3:
                        _GroupBox[i].Location = new Point(150, 95);
                        _GroupBox[i].Size = new Size(120, 65);
                        break;
                    default:
                        break;
                }
            }
            _GroupBox[0].Text = Resources.id_form6_Orientation;
            _form1.dummy_txt = "印刷の方向";
            _GroupBox[1].Text = Resources.id_form6_Reduced_Image;
            _form1.dummy_txt = "画像の縮小率";
            _GroupBox[2].Text = Resources.id_form6_Margin_Adjustment;
            _form1.dummy_txt = "余白の調整";
            _GroupBox[3].Text = Resources.id_form6_Footer_Aadjustment;
            _form1.dummy_txt = "フッターの調整";

            // ラジオボタン
            _RadioButton = new RadioButton[2];
            for (int i = 0; i < 2; i++) {
                _RadioButton[i] = new RadioButton();
                // The index is stored in Name so the shared CheckedChanged handler can recover it
                // with int.Parse. Text boxes and buttons use the same scheme.
                _RadioButton[i].Name = i.ToString();
                _RadioButton[i].Location = new Point(15, 15 + i * 20);
                _RadioButton[i].Size = new Size(80, 25);
                _GroupBox[0].Controls.Add(_RadioButton[i]);
            }
            _RadioButton[0].Text = Resources.id_form6_Portrait;
            _form1.dummy_txt = "縦方向";
            _RadioButton[1].Text = Resources.id_form6_Landscape;
            _form1.dummy_txt = "横方向";
            // Orientation 0 selects portrait; any other value, not only 1, selects landscape.
            if (_form1.Screen_Print[0].Orientation == 0) {
                _RadioButton[0].Checked = true;
                _RadioButton[1].Checked = false;
            } else {
                _RadioButton[0].Checked = false;
                _RadioButton[1].Checked = true;
            }

            // ラベル
            _Label = new Label[7];
            // Labels 0–3 are bordered captions placed left of the text boxes, in the same row.
            // Labels 4–6 are borderless range hints placed under the inputs. The hint ranges match
            // the checks in Form6_TextBox_LostFocus.
            for (int i = 0; i < 7; i++) {
                _Label[i] = new Label();
                _Label[i].BackColor = _form1.lbl_Color;
                switch (i) {
                    case 0:
                        _Label[i].Location = new Point(15, 17);
                        _Label[i].Size = new Size(40, 19);
                        _Label[i].BorderStyle = BorderStyle.FixedSingle;
                        _Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        _GroupBox[1].Controls.Add(_Label[i]);
                        break;
                    case 1:
                        _Label[i].Location = new Point(15, 17);
                        _Label[i].Size = new Size(40, 19);
                        _Label[i].BorderStyle = BorderStyle.FixedSingle;
                        _Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        _GroupBox[2].Controls.Add(_Label[i]);
                        break;
                    case 2:
                        _Label[i].Location = new Point(15, 37);
                        _Label[i].Size = new Size(40, 19);
                        _Label[i].BorderStyle = BorderStyle.FixedSingle;
                        _Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        _GroupBox[2].Controls.Add(_Label[i]);
                        break;
                    case 3:
                        _Label[i].Location = new Point(15, 17);
                        _Label[i].Size = new Size(40, 19);
                        _Label[i].BorderStyle = BorderStyle.FixedSingle;
                        _Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        _GroupBox[3].Controls.Add(_Label[i]);
                        break;
                    case 4:
                        _Label[i].Location = new Point(15, 38);
                        _Label[i].Size = new Size(90, 19);
                        _Label[i].BorderStyle = BorderStyle.None;
                        _Label[i].TextAlign = ContentAlignment.MiddleRight;
                        _GroupBox[1].Controls.Add(_Label[i]);
                        break;
                    case 5:
                        _Label[i].Location = new Point(15, 58);
                        _Label[i].Size = new Size(90, 19);
                        _Label[i].BorderStyle = BorderStyle.None;
                        _Label[i].TextAlign = ContentAlignment.MiddleRight;
                        _GroupBox[2].Controls.Add(_Label[i]);
                        break;
                    case 6:
                        _Label[i].Location = new Point(15, 38);
                        _Label[i].Size = new Size(90, 19);
                        _Label[i].BorderStyle = BorderStyle.None;
                        _Label[i].TextAlign = ContentAlignment.MiddleRight;
                        _GroupBox[3].Controls.Add(_Label[i]);
                        break;
                    default:
                        break;
                }
            }
            _Label[0].Text = Resources.id_form6_Ratio;
            _form1.dummy_txt = "比率";
            _Label[1].Text = Resources.id_form6_Left;
            _form1.dummy_txt = "左側";
            _Label[2].Text = Resources.id_form6_Up;
            _form1.dummy_txt = "上側";
            _Label[3].Text = Resources.id_form6_Height;
            _form1.dummy_txt = "高さ";
            // These hint strings are fixed text rather than resources. They must be kept in step
            // with the numeric limits in the LostFocus handler by hand.
            _Label[4].Text = "(50 - 100)";
            _Label[5].Text = "(0 - 100)";
            _Label[6].Text = "(0 - 100)";

            // テキストボックス
            _TextBox = new TextBoxEx[4];
            for (int i = 0; i < 4; i++) {
                _TextBox[i] = new TextBoxEx();
                // Names "0" to "3" map to ratio, left margin, top margin and footer height. Both
                // text-box handlers switch on this index.
                _TextBox[i].Name = i.ToString("0");
                _TextBox[i].AutoSize = false;
                _TextBox[i].Size = new Size(45, 19);
                _TextBox[i].BorderStyle = BorderStyle.FixedSingle;
                _TextBox[i].TextAlign = HorizontalAlignment.Center;
                switch (i) {
                    case 0:
                        _TextBox[i].Location = new Point(60, 17 + i * 20);
                        _GroupBox[1].Controls.Add(_TextBox[i]);
                        break;
                    case 1:
                    case 2:
                        // The row offset is taken relative to the first box in the same group. For
                        // example, i=2 gives y = 17 + 1*20 = 37, which lines up with label 2 at y
                        // 37.
                        _TextBox[i].Location = new Point(60, 17 + (i - 1) * 20);
                        _GroupBox[2].Controls.Add(_TextBox[i]);
                        break;
                    case 3:
                        _TextBox[i].Location = new Point(60, 17 + (i - 3) * 20);
                        _GroupBox[3].Controls.Add(_TextBox[i]);
                        break;
                    default:
                        break;
                }
            }
            // Reduced_Image_Ratio is a double, so a stored value such as 75.5 shows as "75.5". The
            // LostFocus handler accepts only whole numbers, so that text would fail int.TryParse
            // and be restored unchanged.
            _TextBox[0].Text = _form1.Screen_Print[0].Reduced_Image_Ratio.ToString();
            _TextBox[1].Text = _form1.Screen_Print[0].Left_Margin.ToString();
            _TextBox[2].Text = _form1.Screen_Print[0].Up_Margin.ToString();
            _TextBox[3].Text = _form1.Screen_Print[0].Footer_Height.ToString();

            // ボタン
            _Button = new Button[2];
            for (Int32 i = 0; i < 2; i++) {
                _Button[i] = new Button();
                _Button[i].Name = i.ToString();
                _Button[i].Size = new Size(90, 25);
                _Button[i].FlatStyle = FlatStyle.Flat;
                _Button[i].BackColor = Color.White;
                _Panel.Controls.Add(_Button[i]);
                switch (i) {
                    case 0:
                        _Button[i].Location = new Point(40, 220);
                        break;
                    case 1:
                        // For i=1 this gives x = 40 + 115 = 155, placing Cancel to the right of
                        // Save on the same row.
                        _Button[i].Location = new Point(40 + i * 115, 220);
                        break;
                    default:
                        break;
                }
            }
            _Button[0].Text = Resources.id_form6_Save;
            _form1.dummy_txt = "保存";
            _Button[1].Text = Resources.id_form6_Cancel;
            _form1.dummy_txt = "キャンセル";

            //=====
            // イベント処理
            //=====

            // ボタン
            _Button[0].Click += new EventHandler(_Button_Click);
            // Both buttons share one handler, which tells Save (Name "0") from Cancel (Name "1").
            _Button[1].Click += new EventHandler(_Button_Click);
            // ラジオボタン
            _RadioButton[0].CheckedChanged += new EventHandler(Form6_RadioButton_CheckedChanged);
            _RadioButton[1].CheckedChanged += new EventHandler(Form6_RadioButton_CheckedChanged);
            // テキストボックス
            for (int i = 0; i < 4; i++) {
                // LostFocus validates and commits typed values. PreviewKeyDown handles the keys
                // that move focus, and some of those keys cause a LostFocus in turn.
                _TextBox[i].LostFocus += new EventHandler(Form6_TextBox_LostFocus);
                _TextBox[i].PreviewKeyDown += new PreviewKeyDownEventHandler(Form6_TextBox_PreviewKeyDown);
            }
            return;
        }

        // ラジオボタン
        private void Form6_RadioButton_CheckedChanged(object sender, EventArgs e) {
            // The sender's index maps directly to Orientation: 0 is portrait and 1 is landscape.
            // The value goes into Screen_Print[0] right away, and Cancel undoes it from the
            // snapshot.
            var i = int.Parse(((RadioButton)sender).Name);
            switch (i) {
                case 0:
                    _form1.Screen_Print[0].Orientation = 0;
                    break;
                case 1:
                    _form1.Screen_Print[0].Orientation = 1;
                    break;
                default:
                    break;
            }
        }

        // 保存ボタンまたはキャンセルボタン
        private void _Button_Click(object sender, EventArgs e) {
            var i = int.Parse(((Button)sender).Name);
            // The IniFile is built from the owner's ini path on every click. Its two-key indexer
            // names a section and a key.
            ini = new IniFile(_form1.ini_File_Path);
            switch (i) {
                case 0:
                    // These are the live values already checked by LostFocus. Clicking the button
                    // normally takes focus from an edited text box first, so pending text is
                    // validated before this write.
                    ini["screen_print", "orientation"] = _form1.Screen_Print[0].Orientation.ToString();
                    ini["screen_print", "ratio"] = _form1.Screen_Print[0].Reduced_Image_Ratio.ToString();
                    ini["screen_print", "left"] = _form1.Screen_Print[0].Left_Margin.ToString();
                    ini["screen_print", "up"] = _form1.Screen_Print[0].Up_Margin.ToString();
                    ini["screen_print", "height"] = _form1.Screen_Print[0].Footer_Height.ToString();
                    // The owner can read this flag after the dialog closes to tell Save (false)
                    // from Cancel (true).
                    _form1.Screen_Print[0].Cancel_Button_Clicked_flg = false;
                    Close();
                    break;
                case 1:
                    // Edits were applied to Screen_Print[0] as they happened, so Cancel must copy
                    // every snapshot field back. Nothing is written to the ini file on this path.
                    _form1.Screen_Print[0].Orientation = tmp_Print_Orientation;
                    _form1.Screen_Print[0].Left_Margin = tmp_Print_Left_Margin;
                    _form1.Screen_Print[0].Up_Margin = tmp_Print_Up_Margin;
                    _form1.Screen_Print[0].Reduced_Image_Ratio = tmp_Print_Reduced_Image_Ratio;
                    _form1.Screen_Print[0].Footer_Height = tmp_Print_Footer_Height;
                    _form1.Screen_Print[0].Cancel_Button_Clicked_flg = true;
                    Close();
                    break;
                default:
                    break;
            }
        }

        // テキストボックス
        private void Form6_TextBox_LostFocus(Object sender, EventArgs e) {
            // Each case follows the same pattern. Parse an int, store it only if it is in range,
            // then always rewrite the box from the stored value. For example, with a ratio of 80,
            // typing "120" or "abc" leaves 80 and the box shows "80" again.
            int i = int.Parse(((TextBoxEx)sender).Name);
            int wk;
            switch (i) {
                case 0:
                    if (int.TryParse(_TextBox[i].Text, out wk)) {
                        // The ratio is limited to 50–100; the margins and footer height below
                        // accept 0–100. Both bounds are inclusive.
                        if (wk >= 50 && wk <= 100) {
                            _form1.Screen_Print[0].Reduced_Image_Ratio = wk;
                        }
                    }
                    _TextBox[i].Text = _form1.Screen_Print[0].Reduced_Image_Ratio.ToString();
                    break;
                case 1:
                    if (int.TryParse(_TextBox[i].Text, out wk)) {
                        if (wk >= 0 && wk <= 100) {
                            _form1.Screen_Print[0].Left_Margin = wk;
                        }
                    }
                    _TextBox[i].Text = _form1.Screen_Print[0].Left_Margin.ToString();
                    break;
                case 2:
                    if (int.TryParse(_TextBox[i].Text, out wk)) {
                        if (wk >= 0 && wk <= 100) {
                            _form1.Screen_Print[0].Up_Margin = wk;
                        }
                    }
                    _TextBox[i].Text = _form1.Screen_Print[0].Up_Margin.ToString();
                    break;
                case 3:
                    if (int.TryParse(_TextBox[i].Text, out wk)) {
                        if (wk >= 0 && wk <= 100) {
                            _form1.Screen_Print[0].Footer_Height = wk;
                        }
                    }
                    _TextBox[i].Text = _form1.Screen_Print[0].Footer_Height.ToString();
                    break;
                default:
                    break;
            }
        }

        // テキストボックス
        private void Form6_TextBox_PreviewKeyDown(Object sender, PreviewKeyDownEventArgs e) {
            // Key 値を取得.
            var i = int.Parse(((TextBoxEx)sender).Name);
            // With Shift held, none of these keys is handled here and the text box treats them in
            // its default way.
            if (!e.Shift) {
                switch (e.KeyCode) {
                    case Keys.F2:
                        // F2 puts the caret after the last character without selecting text.
                        _TextBox[i].SelectionStart = _TextBox[i].TextLength;
                        break;
                    case Keys.Escape:
                        // Key_Escape_Pushed_flg is set here and is not cleared anywhere in this
                        // form.
                        Key_Escape_Pushed_flg = true;
                        // フォーカスを遠ざける
                        _form1.Base_Panel.Focus();
                        // ここにフォーカスを
                        _TextBox[i].Focus();
                        break;
                    case Keys.Return:
                        // Return uses the same focus round trip through this dialog's own panel.
                        // That commits the entry without moving the cursor to another field.
                        _Panel.Focus();
                        _TextBox[i].Focus();
                        break;
                    case Keys.Up:
                    case Keys.Down:
                        // Up and Down both toggle between paired boxes rather than stepping in a
                        // direction: 0 goes to 3, 3 to 0, and 1 and 2 swap.
                        switch (i) {
                            case 0:
                                _TextBox[3].Focus();
                                break;
                            case 1:
                                _TextBox[2].Focus();
                                break;
                            case 2:
                                _TextBox[1].Focus();
                                break;
                            case 3:
                                _TextBox[0].Focus();
                                break;
                            default:
                                break;
                        }
                        break;
                    case Keys.Left:
                    case Keys.Right:
                        // Left and Right switch only between the left-margin box (1) and the
                        // footer box (3). In boxes 0 and 2 these keys leave focus where it is.
                        switch (i) {
                            case 1:
                                _TextBox[3].Focus();
                                break;
                            case 3:
                                _TextBox[1].Focus();
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// components is disposed only when it is non-null; base.Dispose then releases the form and
        /// the controls added to it.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the form's base size and title and attaches the Load handler, which builds all the
        /// controls. The constructor overrides the size and title right after this call.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // Form6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Name = "Form6";
            this.Text = "Form6";
            this.Load += new System.EventHandler(this.Form6_Load);
            this.ResumeLayout(false);

        }
    }
}
