/*
 * Builds and runs the settings panel for one control output (OUT1, OUT2, ...) of a device
 * parameter editor, reading and writing values held on Form1. CreatePanel_Sub_CTRL_OUTPUT must run
 * first. It lays out a title label, row labels, unit labels, drop-downs and text boxes, and wires
 * their events; how many controls it creates and where it places them depend on whether the first
 * product-code segment is "MS". Initialize_Sub_CTRL_OUTPUT then points the panel at one output
 * through sub_num and loads the stored values into the controls. Edits flow back through the
 * SelectedIndexChanged and LostFocus handlers, which range-check text input and redraw each box
 * from the stored value through Show_TextBox, while PreviewKeyDown drives commit, cancel and
 * arrow-key navigation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Windows.Forms.DataVisualization.Charting;

namespace ParameterAssistant
{
    /// <summary>
    /// Initialize_Sub_CTRL_OUTPUT only reloads values and enabled states, so it can be called again
    /// with another index to show a different output in the same controls without rebuilding them.
    /// </summary>
    class cs10_Sub_CTRL_OUTPUT
    {
        /// <summary>
        /// Owner form: supplies the parent panels, fonts, colours, product code and the stored
        /// settings this panel reads or writes.
        /// </summary>
        Form1 _form1;
        /// <summary>
        /// Set by the Escape key in PreviewKeyDown, then read and cleared by the next LostFocus, so
        /// that one focus loss discards the typed text instead of storing it.
        /// </summary>
        bool Key_Escape_Pushed_flg = false;

        //パネルオブジェクト宣言
        public System.Windows.Forms.Panel Sub_CTRL_OUTPUT_Panel;
        
        //グラフィックオブジェクト宣言
        private MyGroupBox _GroupBox;
        /// <summary>
        /// Index 0 is the title, 1 to 5 are the row names, and 6 to 9 are the unit captions to the
        /// right of rows 2 to 5.
        /// </summary>
        private LabelEx[] Sub_CTRL_OUTPUT_Label;
        /// <summary>
        /// Drop-downs named "0" to "3". Outside MS only element 0 is created and the rest stay
        /// null, so code must check the product code before touching them.
        /// </summary>
        private ComboBoxEx[] Sub_CTRL_OUTPUT_ComboBox;
        /// <summary>
        /// Four boxes named "0" to "3", for standby output, error output, proportional cycle and
        /// rate-of-change limiter; under MS only the last is placed in the group box.
        /// </summary>
        private TextBoxEx[] Sub_CTRL_OUTPUT_TextBox;

        //ツリーナンバー宣言
        public int sub_num;

        /// <summary>
        /// Only stores the form; no controls exist until CreatePanel_Sub_CTRL_OUTPUT runs, and
        /// every other method needs them.
        /// </summary>
        public cs10_Sub_CTRL_OUTPUT(Form1 form1)
        {
            _form1 = form1;
        }

        //パネルの作成
        public void CreatePanel_Sub_CTRL_OUTPUT()
        {
            //操作画面
            Sub_CTRL_OUTPUT_Panel = new System.Windows.Forms.Panel();
            // The panel sits just right of the tree view, overlapping its edge by 2 pixels, and is
            // given zero size here; nothing in this class resizes it.
            Sub_CTRL_OUTPUT_Panel.Location = new System.Drawing.Point(_form1.TreeView1.Size.Width - 2, 67);
            Sub_CTRL_OUTPUT_Panel.Size = new Size(0, 0);
            Sub_CTRL_OUTPUT_Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Sub_CTRL_OUTPUT_Panel.BackColor = Color.Gainsboro;
            _form1.Base_Panel.Controls.Add(Sub_CTRL_OUTPUT_Panel);

            //グループボックス
            _GroupBox = new MyGroupBox();
            // The group box holds rows 1 to 5; the title label at y 10 is added to the panel
            // itself, above it.
            _GroupBox.Location = new System.Drawing.Point(15, 45);
            _GroupBox.Size = new System.Drawing.Size(385, 145);
            _GroupBox.Text = Properties.Resources.id_cs10_CTRL_OUT_Settings;
            _form1.dummy_txt = "設定値";
            Sub_CTRL_OUTPUT_Panel.Controls.Add(_GroupBox);


            //ラベル作成
            Sub_CTRL_OUTPUT_Label = new LabelEx[10];

            // Rows are 21 pixels apart: label i for i 1 to 5 sits at y 25 + (i - 1) * 21, giving
            // 25, 46, 67, 88 and 109 inside the group box.
            for (int i = 0; i < 10; i++)
            {
                Sub_CTRL_OUTPUT_Label[i] = new LabelEx();
                switch (i)
                {
                    case 0:
                        Sub_CTRL_OUTPUT_Label[i].Location = new System.Drawing.Point(15, 10);
                        Sub_CTRL_OUTPUT_Label[i].Size = new System.Drawing.Size(385, 25);
                        Sub_CTRL_OUTPUT_Label[i].Font = new System.Drawing.Font(_form1.Title_Font, _form1.Title_Font_Size, FontStyle.Bold);
                        Sub_CTRL_OUTPUT_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        Sub_CTRL_OUTPUT_Label[i].TextAlign = System.Drawing.ContentAlignment.TopCenter;
                        Sub_CTRL_OUTPUT_Label[i].BackColor = Color.White;
                        Sub_CTRL_OUTPUT_Panel.Controls.Add(Sub_CTRL_OUTPUT_Label[i]);
                        break;
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        Sub_CTRL_OUTPUT_Label[i].Location = new System.Drawing.Point(15, 25 + (i - 1) * 21);
                        Sub_CTRL_OUTPUT_Label[i].Size = new System.Drawing.Size(210, 20);
                        Sub_CTRL_OUTPUT_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        Sub_CTRL_OUTPUT_Label[i].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        Sub_CTRL_OUTPUT_Label[i].BackColor = _form1.lbl_Color;
                        _GroupBox.Controls.Add(Sub_CTRL_OUTPUT_Label[i]);
                        break;
                    case 5:
                        Sub_CTRL_OUTPUT_Label[i].Location = new System.Drawing.Point(15, 25 + (i - 1) * 21);
                        // Row 5 is one pixel shorter than rows 1 to 4, the same 19-pixel height as
                        // the unit labels.
                        Sub_CTRL_OUTPUT_Label[i].Size = new System.Drawing.Size(210, 19);
                        Sub_CTRL_OUTPUT_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        Sub_CTRL_OUTPUT_Label[i].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        Sub_CTRL_OUTPUT_Label[i].BackColor = _form1.lbl_Color;
                        _GroupBox.Controls.Add(Sub_CTRL_OUTPUT_Label[i]);
                        break;
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                        // Unit labels start at y 46, so label 6 lines up with row 2 and label 9
                        // with row 5 at 109, the same heights as text boxes 0 to 3.
                        Sub_CTRL_OUTPUT_Label[i].Location = new System.Drawing.Point(330, 46 + (i - 6) * 21);
                        Sub_CTRL_OUTPUT_Label[i].Size = new System.Drawing.Size(40, 19);
                        Sub_CTRL_OUTPUT_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        Sub_CTRL_OUTPUT_Label[i].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        Sub_CTRL_OUTPUT_Label[i].BackColor = _form1.lbl_Color;
                        _GroupBox.Controls.Add(Sub_CTRL_OUTPUT_Label[i]);
                        break;
                }
            }

            Sub_CTRL_OUTPUT_Label[1].Text = Properties.Resources.id_cs10_Output_Characteristics;
            _form1.dummy_txt = "出力特性";
            // Row 2 reads as standby output for product types 0, 2, 4 and 5 and as reset output
            // for 1, 3, 6 and 7; any other value leaves its text unset.
            switch (_form1.cs51_ProductType_Value)
            {
                case 0:
                case 2:
                case 4:
                case 5:
                    Sub_CTRL_OUTPUT_Label[2].Text = Properties.Resources.id_cs10_STBY_Output;
                    _form1.dummy_txt = "スタンバイ時 調節出力";
                    break;
                case 1:
                case 3:
                case 6:
                case 7:
                    Sub_CTRL_OUTPUT_Label[2].Text = Properties.Resources.id_cs10_RST_Output;
                    _form1.dummy_txt = "リセット時 調節出力";
                    break;
            }
            Sub_CTRL_OUTPUT_Label[3].Text = Properties.Resources.id_cs10_ERR_Output;
            _form1.dummy_txt = "エラー時 調節出力";
            Sub_CTRL_OUTPUT_Label[4].Text = Properties.Resources.id_cs10_Proportional_Cycle;
            _form1.dummy_txt = "比例周期";
            Sub_CTRL_OUTPUT_Label[5].Text = Properties.Resources.id_cs10_Servo_Rate_Of_Change_Limiter;
            _form1.dummy_txt = "出力変化率リミッタ";
            Sub_CTRL_OUTPUT_Label[6].Text = Properties.Resources.id__Percent;
            _form1.dummy_txt = "％";
            Sub_CTRL_OUTPUT_Label[7].Text = Properties.Resources.id__Percent;
            _form1.dummy_txt = "％";
            Sub_CTRL_OUTPUT_Label[8].Text = Properties.Resources.id__Sec;
            _form1.dummy_txt = "秒";
            Sub_CTRL_OUTPUT_Label[9].Text = Properties.Resources.id__Percent_Per_Sec;
            _form1.dummy_txt = "％/秒";

            // Outside MS the units for rows 2 to 4 are shown; label 9, the limiter unit in row 5,
            // is never hidden.
            if (_form1.cs01_ComboBox_Text_ProductCode[0] != "MS")
            {
                Sub_CTRL_OUTPUT_Label[6].Visible = true;
                Sub_CTRL_OUTPUT_Label[7].Visible = true;
                Sub_CTRL_OUTPUT_Label[8].Visible = true;
            }
            else
            {
                // Under MS row 4 becomes the potentiometer-error output, which only applies when
                // cs09_ComboBox_SelectIndex_Servo_FB_POT is 1; otherwise the label is disabled and
                // painted Gainsboro, the panel's own background.
                Sub_CTRL_OUTPUT_Label[4].Text = Properties.Resources.id_cs10_Potentiometer_Error;
                _form1.dummy_txt = "フィードバックポテンショメータ異常時の出力";
                if (_form1.cs09_ComboBox_SelectIndex_Servo_FB_POT == 1)
                {
                    Sub_CTRL_OUTPUT_Label[4].Enabled = true;
                    Sub_CTRL_OUTPUT_Label[4].BackColor = _form1.lbl_Color;
                }
                else
                {
                    Sub_CTRL_OUTPUT_Label[4].Enabled = false;
                    Sub_CTRL_OUTPUT_Label[4].BackColor = Color.Gainsboro;
                }
                // Rows 2 to 4 are drop-downs under MS, so their numeric units are hidden.
                Sub_CTRL_OUTPUT_Label[6].Visible = false;
                Sub_CTRL_OUTPUT_Label[7].Visible = false;
                Sub_CTRL_OUTPUT_Label[8].Visible = false;
            }


            // The array always has four slots; which ones are filled depends on the product code
            // below.
            Sub_CTRL_OUTPUT_ComboBox = new ComboBoxEx[4];
            for (int i = 0; i < 4; i++)
            {
                if (_form1.cs01_ComboBox_Text_ProductCode[0] != "MS")
                {
                    // Outside MS only the output-characteristic drop-down exists, at row 1; its
                    // selection is left for Initialize_Sub_CTRL_OUTPUT to set.
                    if(i == 0)
                    {
                        Sub_CTRL_OUTPUT_ComboBox[i] = new ComboBoxEx();
                        Sub_CTRL_OUTPUT_ComboBox[i].Name = i.ToString("0");
                        Sub_CTRL_OUTPUT_ComboBox[i].Location = new System.Drawing.Point(235, 25);
                        Sub_CTRL_OUTPUT_ComboBox[i].Size = new Size(91, 19);
                        Sub_CTRL_OUTPUT_ComboBox[i].Font = new System.Drawing.Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                        Sub_CTRL_OUTPUT_ComboBox[i].BorderColor = Color.Gray;
                        Sub_CTRL_OUTPUT_ComboBox[i].FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        Sub_CTRL_OUTPUT_ComboBox[i].BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
                        Sub_CTRL_OUTPUT_ComboBox[i].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                        // Items are added in the order Reverse then Direct, so a stored
                        // characteristic index of 0 means Reverse and 1 means Direct.
                        Sub_CTRL_OUTPUT_ComboBox[i].Items.Add("Reverse");
                        Sub_CTRL_OUTPUT_ComboBox[i].Items.Add("Direct");
                        _GroupBox.Controls.Add(Sub_CTRL_OUTPUT_ComboBox[i]);
                    }
                }
                else
                {
                    Sub_CTRL_OUTPUT_ComboBox[i] = new ComboBoxEx();
                    Sub_CTRL_OUTPUT_ComboBox[i].Name = i.ToString("0");
                    // Under MS the four drop-downs take rows 1 to 4, at y 25, 46, 67 and 88.
                    Sub_CTRL_OUTPUT_ComboBox[i].Location = new System.Drawing.Point(235, 25 + i * 21);
                    Sub_CTRL_OUTPUT_ComboBox[i].Size = new Size(91, 20);
                    Sub_CTRL_OUTPUT_ComboBox[i].Font = new System.Drawing.Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                    Sub_CTRL_OUTPUT_ComboBox[i].BorderColor = Color.Gray;
                    Sub_CTRL_OUTPUT_ComboBox[i].FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    Sub_CTRL_OUTPUT_ComboBox[i].BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
                    Sub_CTRL_OUTPUT_ComboBox[i].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    _GroupBox.Controls.Add(Sub_CTRL_OUTPUT_ComboBox[i]);
                    switch (i)
                    {
                        case 0:
                            Sub_CTRL_OUTPUT_ComboBox[i].Items.Add("Reverse");
                            Sub_CTRL_OUTPUT_ComboBox[i].Items.Add("Direct");
                            // These selections are made before the handlers are attached further
                            // down, so they do not write back into the form.
                            Sub_CTRL_OUTPUT_ComboBox[i].SelectedIndex = _form1.cs10_ComboBox_SelectIndex_Servo_Output_Characteristics;
                            break;
                        case 1:
                            // The list depends on the feedback setting at build time: with
                            // feedback it holds Stop plus seven presets, without it Stop, Close
                            // and Open. Each case has its own stored index, and the change handler
                            // writes to the one that matches the same setting.
                            if (_form1.cs09_ComboBox_SelectIndex_Servo_FB_POT == 1)
                            {
                                Sub_CTRL_OUTPUT_ComboBox[i].Items.Add("Stop");
                                Sub_CTRL_OUTPUT_ComboBox[i].Items.Add("Preset1");
                                Sub_CTRL_OUTPUT_ComboBox[i].Items.Add("Preset2");
                                Sub_CTRL_OUTPUT_ComboBox[i].Items.Add("Preset3");
                                Sub_CTRL_OUTPUT_ComboBox[i].Items.Add("Preset4");
                                Sub_CTRL_OUTPUT_ComboBox[i].Items.Add("Preset5");
                                Sub_CTRL_OUTPUT_ComboBox[i].Items.Add("Preset6");
                                Sub_CTRL_OUTPUT_ComboBox[i].Items.Add("Preset7");
                                Sub_CTRL_OUTPUT_ComboBox[i].SelectedIndex = _form1.cs10_ComboBox_SelectIndex_Servo_Standby_Preset_FB_on;
                            }
                            else
                            {
                                Sub_CTRL_OUTPUT_ComboBox[i].Items.Add("Stop");
                                Sub_CTRL_OUTPUT_ComboBox[i].Items.Add("Close");
                                Sub_CTRL_OUTPUT_ComboBox[i].Items.Add("Open");
                                Sub_CTRL_OUTPUT_ComboBox[i].SelectedIndex = _form1.cs10_ComboBox_SelectIndex_Servo_Standby_Preset_FB_off;
                            }
                            break;
                        case 2:
                            if (_form1.cs09_ComboBox_SelectIndex_Servo_FB_POT == 1)
                            {
                                Sub_CTRL_OUTPUT_ComboBox[i].Items.Add("Stop");
                                Sub_CTRL_OUTPUT_ComboBox[i].Items.Add("Preset1");
                                Sub_CTRL_OUTPUT_ComboBox[i].Items.Add("Preset2");
                                Sub_CTRL_OUTPUT_ComboBox[i].Items.Add("Preset3");
                                Sub_CTRL_OUTPUT_ComboBox[i].Items.Add("Preset4");
                                Sub_CTRL_OUTPUT_ComboBox[i].Items.Add("Preset5");
                                Sub_CTRL_OUTPUT_ComboBox[i].Items.Add("Preset6");
                                Sub_CTRL_OUTPUT_ComboBox[i].Items.Add("Preset7");
                                Sub_CTRL_OUTPUT_ComboBox[i].SelectedIndex = _form1.cs10_ComboBox_SelectIndex_Servo_Error_Output_FB_on;
                            }
                            else
                            {
                                Sub_CTRL_OUTPUT_ComboBox[i].Items.Add("Stop");
                                Sub_CTRL_OUTPUT_ComboBox[i].Items.Add("Close");
                                Sub_CTRL_OUTPUT_ComboBox[i].Items.Add("Open");
                                Sub_CTRL_OUTPUT_ComboBox[i].SelectedIndex = _form1.cs10_ComboBox_SelectIndex_Servo_Error_Output_FB_off;
                            }
                            break;
                        case 3:
                            Sub_CTRL_OUTPUT_ComboBox[i].Items.Add("Stop");
                            Sub_CTRL_OUTPUT_ComboBox[i].Items.Add("Close");
                            Sub_CTRL_OUTPUT_ComboBox[i].Items.Add("Open");
                            // Without feedback the potentiometer-error drop-down is cleared to no
                            // selection and disabled, in step with the greyed row-4 label.
                            if (_form1.cs09_ComboBox_SelectIndex_Servo_FB_POT == 1)
                            {
                                Sub_CTRL_OUTPUT_ComboBox[i].SelectedIndex = _form1.cs10_ComboBox_SelectIndex_Servo_POT_ERR;
                                Sub_CTRL_OUTPUT_ComboBox[i].Enabled = true;
                            }
                            else
                            {
                                Sub_CTRL_OUTPUT_ComboBox[i].SelectedIndex = -1;
                                Sub_CTRL_OUTPUT_ComboBox[i].Enabled = false;
                            }
                            break;
                    }
                }
            }

            // All four boxes are always created so the index-based handlers and Show_TextBox can
            // address any of them; AutoSize false lets the 20-pixel height apply.
            Sub_CTRL_OUTPUT_TextBox = new TextBoxEx[4];
            for (int i = 0; i < 4; i++)
            {
                Sub_CTRL_OUTPUT_TextBox[i] = new TextBoxEx();
                Sub_CTRL_OUTPUT_TextBox[i].Name = i.ToString("0");
                Sub_CTRL_OUTPUT_TextBox[i].AutoSize = false;
                Sub_CTRL_OUTPUT_TextBox[i].Size = new System.Drawing.Size(91, 20);
                Sub_CTRL_OUTPUT_TextBox[i].Font = new System.Drawing.Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                Sub_CTRL_OUTPUT_TextBox[i].TextAlign = HorizontalAlignment.Center;
                Sub_CTRL_OUTPUT_TextBox[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

                // Outside MS boxes 0 to 3 fill rows 2 to 5 at y 46, 67, 88 and 109. Under MS only
                // box 3 is added, at row 5, since rows 2 to 4 are drop-downs there.
                if (_form1.cs01_ComboBox_Text_ProductCode[0] != "MS")
                {
                    Sub_CTRL_OUTPUT_TextBox[i].Location = new System.Drawing.Point(235, 46 + i * 21);
                    _GroupBox.Controls.Add(Sub_CTRL_OUTPUT_TextBox[i]);
                }
                else
                {
                    if (i == 3)
                    {
                        Sub_CTRL_OUTPUT_TextBox[i].Location = new System.Drawing.Point(235, 46 + i * 21);
                        _GroupBox.Controls.Add(Sub_CTRL_OUTPUT_TextBox[i]);
                    }
                }
            }


            // Handlers are attached only to drop-downs that were created, which also avoids the
            // null slots outside MS.
            switch (_form1.cs01_ComboBox_Text_ProductCode[0])
            {
                case "MS":
                    for (int i = 0; i < 4; i++)
                    {
                        Sub_CTRL_OUTPUT_ComboBox[i].SelectedIndexChanged += new EventHandler(cs10_Sub_CTRL_OUTPUT_ComboBox_SelectedIndexChanged);
                    }
                    break;
                default:
                    Sub_CTRL_OUTPUT_ComboBox[0].SelectedIndexChanged += new EventHandler(cs10_Sub_CTRL_OUTPUT_ComboBox_SelectedIndexChanged);
                    break;
            }

            //テキストボックスのイベント
            for (int i = 0; i < 4; i++)
            {
                // Under MS only box 3 is on screen, so it alone gets the handlers.
                if (_form1.cs01_ComboBox_Text_ProductCode[0] != "MS")
                {
                    Sub_CTRL_OUTPUT_TextBox[i].LostFocus += new EventHandler(cs10_Sub_CTRL_OUTPUT_TextBox_LostFocus);
                    Sub_CTRL_OUTPUT_TextBox[i].PreviewKeyDown += new PreviewKeyDownEventHandler(cs10_Sub_CTRL_OUTPUT_TextBox_PreviewKeyDown);
                }
                else
                {
                    Sub_CTRL_OUTPUT_TextBox[3].LostFocus += new EventHandler(cs10_Sub_CTRL_OUTPUT_TextBox_LostFocus);
                    Sub_CTRL_OUTPUT_TextBox[3].PreviewKeyDown += new PreviewKeyDownEventHandler(cs10_Sub_CTRL_OUTPUT_TextBox_PreviewKeyDown);
                }
            }
        }
        
        //コンボボックス変更イベント
        private void cs10_Sub_CTRL_OUTPUT_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sender's Name, set to its array index at creation, tells which drop-down
            // changed; int.Parse turns it back into 0 to 3.
            int index = int.Parse(_form1.Get_SubString(((System.Windows.Forms.ComboBox)sender).Name, 0, 1));

            switch (_form1.cs01_ComboBox_Text_ProductCode[0])
            {
                // Under MS the selections live in single fields on the form rather than in the
                // per-output cs10_CTRL_OUTPUT entry, so every output shown under MS reads and
                // writes the same values.
                case "MS":
                    switch (index)
                    {
                        case 0:
                            _form1.cs10_ComboBox_SelectIndex_Servo_Output_Characteristics = Sub_CTRL_OUTPUT_ComboBox[0].SelectedIndex;
                            break;
                        case 1:
                            // The feedback setting chooses which stored index receives the value,
                            // matching the item list that was built for that same setting.
                            if (_form1.cs09_ComboBox_SelectIndex_Servo_FB_POT == 1)
                            {
                                _form1.cs10_ComboBox_SelectIndex_Servo_Standby_Preset_FB_on = Sub_CTRL_OUTPUT_ComboBox[1].SelectedIndex;
                            }
                            else
                            {
                                _form1.cs10_ComboBox_SelectIndex_Servo_Standby_Preset_FB_off = Sub_CTRL_OUTPUT_ComboBox[1].SelectedIndex;
                            }
                            break;
                        case 2:
                            if (_form1.cs09_ComboBox_SelectIndex_Servo_FB_POT == 1)
                            {
                                _form1.cs10_ComboBox_SelectIndex_Servo_Error_Output_FB_on = Sub_CTRL_OUTPUT_ComboBox[2].SelectedIndex;
                            }
                            else
                            {
                                _form1.cs10_ComboBox_SelectIndex_Servo_Error_Output_FB_off = Sub_CTRL_OUTPUT_ComboBox[2].SelectedIndex;
                            }
                            break;
                        case 3:
                            _form1.cs10_ComboBox_SelectIndex_Servo_POT_ERR = Sub_CTRL_OUTPUT_ComboBox[3].SelectedIndex;
                            break;
                    }
                    break;
                default:
                    // Outside MS only the output characteristic can change, and it is stored for
                    // the output in sub_num. This is why Initialize_Sub_CTRL_OUTPUT must set
                    // sub_num before it sets the drop-down selection.
                    if (index == 0)
                    {
                        _form1.cs10_CTRL_OUTPUT[sub_num].ComboBox_SelectIndex_Output_Characteristics = Sub_CTRL_OUTPUT_ComboBox[0].SelectedIndex;
                    }
                    break;
            }
        }

        //テキストボックスのイベント
        private void cs10_Sub_CTRL_OUTPUT_TextBox_LostFocus(object sender, EventArgs e)
        {
            // The index comes from the box's Name, as for the drop-downs; disit_value stays 0 when
            // nothing is stored.
            int index = int.Parse(_form1.Get_SubString(((TextBoxEx)sender).Name,0, 1));
            double d_val;
            double disit_value = 0;

            // When Escape was pressed the text is dropped and the flag is cleared. Either way the
            // box is redrawn from the stored value at the end, which undoes any rejected or
            // cancelled edit.
            if (Key_Escape_Pushed_flg == false)
            {
                // Text that does not parse as a double is ignored, and the Show_TextBox call below
                // puts back the stored value.
                if (double.TryParse(Sub_CTRL_OUTPUT_TextBox[index].Text, out d_val))
                {
                    switch (index)
                    {
                        case 0:
                            // Convert_Input_to_disit_Value turns the entry into its stored form,
                            // with a last argument of 3 for the output percentages and the limiter
                            // and 2 for the cycle time. The range checks apply to the converted
                            // number, 0 to 1000 or 1 to 120, and anything outside is discarded
                            // without a message.
                            disit_value = _form1.Convert_Input_to_disit_Value(99, d_val, 3);
                            if (disit_value >= 0 && disit_value <= 1000)
                            {
                                _form1.cs10_CTRL_OUTPUT[sub_num].TextBox_Value_Standby_Preset = disit_value;
                            }
                            break;
                        case 1:
                            disit_value = _form1.Convert_Input_to_disit_Value(99, d_val, 3);
                            if (disit_value >= 0 && disit_value <= 1000)
                            {
                                _form1.cs10_CTRL_OUTPUT[sub_num].TextBox_Value_Error_Output =disit_value;
                            }
                            break;
                        case 2:
                            disit_value = _form1.Convert_Input_to_disit_Value(99, d_val, 2);
                            // The cycle time has separate stores per output type: OUT1 uses the
                            // second product-code segment, "Y" or "P", and OUT2 the third, "Y-" or
                            // "P-". Any other code, or a sub_num other than 0 or 1, stores
                            // nothing.
                            if (disit_value >= 1 && disit_value <= 120)
                            {
                                switch(sub_num)
                                {
                                    case 0:
                                        switch (_form1.cs01_ComboBox_Text_ProductCode[1])
                                        {
                                            case "Y":
                                                _form1.cs10_CTRL_OUTPUT[sub_num].TextBox_Value_Proportional_Cycle_Time_Y = disit_value;
                                                break;
                                            case "P":
                                                _form1.cs10_CTRL_OUTPUT[sub_num].TextBox_Value_Proportional_Cycle_Time_P = disit_value;
                                                break;
                                        }
                                        break;
                                    case 1:
                                        switch (_form1.cs01_ComboBox_Text_ProductCode[2])
                                        {
                                            case "Y-":
                                                _form1.cs10_CTRL_OUTPUT[sub_num].TextBox_Value_Proportional_Cycle_Time_Y = disit_value;
                                                break;
                                            case "P-":
                                                _form1.cs10_CTRL_OUTPUT[sub_num].TextBox_Value_Proportional_Cycle_Time_P = disit_value;
                                                break;
                                        }
                                        break;
                                }
                            }
                            break;
                        case 3:
                            disit_value = _form1.Convert_Input_to_disit_Value(99, d_val, 3);
                            if (disit_value >= 0 && disit_value <= 1000)
                            {
                                _form1.cs10_CTRL_OUTPUT[sub_num].TextBox_Value_Rate_Of_Change_Limiter = disit_value;
                            }
                            break;
                    }
                }
            }
            else
            {
                Key_Escape_Pushed_flg = false;
            }

            // Always redraws, so the box shows text formatted from what is stored, not what was
            // typed.
            Show_TextBox(index);
        }

        //テキストボックスのPreviewKeyDownのイベント
        private void cs10_Sub_CTRL_OUTPUT_TextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {

            int index = int.Parse(_form1.Get_SubString(((TextBoxEx)sender).Name, 0, 1));

            // Keys pressed with Shift held are ignored by this handler.
            if (e.Shift != true)
            {
                switch (e.KeyCode)
                {
                    case Keys.F2:
                        // F2 puts the caret after the last character without selecting any text.
                        Sub_CTRL_OUTPUT_TextBox[index].SelectionStart = Sub_CTRL_OUTPUT_TextBox[index].TextLength;
                        break;
                    case Keys.Escape:
                        // Moving focus to Base_Panel and straight back makes the box lose focus,
                        // which runs the LostFocus handler; the flag set first makes that run
                        // discard the text. Return does the same without the flag, so the entry is
                        // stored.
                        Key_Escape_Pushed_flg = true;
                        _form1.Base_Panel.Focus();
                        Sub_CTRL_OUTPUT_TextBox[index].Focus();
                        break;
                    case Keys.Return:
                        _form1.Base_Panel.Focus();
                        Sub_CTRL_OUTPUT_TextBox[index].Focus();
                        break;
                    case Keys.Down:
                        // Down moves to the next box and wraps from 3 to 0; Up moves back and
                        // wraps from 0 to 3.
                        switch (index)
                        {
                            case 0:
                            case 1:
                            case 2:
                                Sub_CTRL_OUTPUT_TextBox[index + 1].Focus();
                                break;
                            case 3:
                                Sub_CTRL_OUTPUT_TextBox[0].Focus();
                                break;
                        }
                        break;
                    case Keys.Up:
                        switch (index)
                        {
                            case 0:
                                Sub_CTRL_OUTPUT_TextBox[3].Focus();
                                break;
                            case 1:
                            case 2:
                            case 3:
                                Sub_CTRL_OUTPUT_TextBox[index - 1].Focus();
                                break;
                        }
                        break;
                    // Up Down以外のボタンの場合
                    case Keys.Left:
                    // Nothing is done here for Left and Right, so they keep their normal caret
                    // movement inside the box.
                    case Keys.Right:
                        break;
                }
            }
        }

        //テキストボックスの表示
        private void Show_TextBox(int i_num)
        {
            // Each case formats the stored value for one box. The last argument matches the one
            // used when the value was entered: 3 for boxes 0, 1 and 3, and 2 for box 2.
            switch (i_num)
            {
                case 0:
                    Sub_CTRL_OUTPUT_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs10_CTRL_OUTPUT[sub_num].TextBox_Value_Standby_Preset, 3);
                    break;
                case 1:
                    Sub_CTRL_OUTPUT_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs10_CTRL_OUTPUT[sub_num].TextBox_Value_Error_Output, 3);
                    break;
                case 2:
                    // The cycle time follows the same product-code choice as LostFocus. When the
                    // output's code is neither type, "-" is shown, and Initialize_Sub_CTRL_OUTPUT
                    // disables that box.
                    switch (sub_num)
                    {
                        case 0:
                            switch (_form1.cs01_ComboBox_Text_ProductCode[1])
                            {
                                case "Y":
                                    Sub_CTRL_OUTPUT_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs10_CTRL_OUTPUT[sub_num].TextBox_Value_Proportional_Cycle_Time_Y, 2);
                                    break;
                                case "P":
                                    Sub_CTRL_OUTPUT_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs10_CTRL_OUTPUT[sub_num].TextBox_Value_Proportional_Cycle_Time_P, 2);
                                    break;
                                default:
                                    Sub_CTRL_OUTPUT_TextBox[i_num].Text = "-";
                                    break;
                            }
                                    break;
                        case 1:
                            switch (_form1.cs01_ComboBox_Text_ProductCode[2])
                            {
                                case "Y-":
                                    Sub_CTRL_OUTPUT_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs10_CTRL_OUTPUT[sub_num].TextBox_Value_Proportional_Cycle_Time_Y, 2);
                                    break;
                                case "P-":
                                    Sub_CTRL_OUTPUT_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs10_CTRL_OUTPUT[sub_num].TextBox_Value_Proportional_Cycle_Time_P, 2);
                                    break;
                                default:
                                    Sub_CTRL_OUTPUT_TextBox[i_num].Text = "-";
                                    break;
                            }
                                    break;
                    }
                    break;
                case 3:
                    // A stored limiter of 0 is shown as OFF rather than a number, so typing 0
                    // stores 0 and the box then reads OFF.
                    if (_form1.cs10_CTRL_OUTPUT[sub_num].TextBox_Value_Rate_Of_Change_Limiter == 0)
                    {
                        Sub_CTRL_OUTPUT_TextBox[i_num].Text = "OFF";
                    }
                    else
                    {
                        Sub_CTRL_OUTPUT_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs10_CTRL_OUTPUT[sub_num].TextBox_Value_Rate_Of_Change_Limiter, 3);
                    }
                    break;
            }
        }

        //パネルターミナル用の初期化処理
        public void Initialize_Sub_CTRL_OUTPUT(int num)
        {
            // sub_num must be set first, because the title, the enabled states and the drop-down
            // assignment below, which can fire the change handler, all depend on it.
            sub_num = num;

            // num is zero-based, so 0 gives the title OUT1.
            Sub_CTRL_OUTPUT_Label[0].Text = "OUT" + (num + 1).ToString();

            // Outside MS the cycle-time row (label 4, seconds label 8 and box 2) is enabled only
            // when this output's product-code segment is a Y or P type; otherwise it is greyed to
            // the panel colour. A sub_num other than 0 or 1 leaves the previous state in place.
            if (_form1.cs01_ComboBox_Text_ProductCode[0] != "MS")
            {
                switch (sub_num)
                {
                    case 0:
                        switch (_form1.cs01_ComboBox_Text_ProductCode[1])
                        {
                            case "Y":
                            case "P":
                                Sub_CTRL_OUTPUT_Label[4].Enabled = true;
                                Sub_CTRL_OUTPUT_Label[4].BackColor = _form1.lbl_Color;
                                Sub_CTRL_OUTPUT_Label[8].Enabled = true;
                                Sub_CTRL_OUTPUT_Label[8].BackColor = _form1.lbl_Color;
                                Sub_CTRL_OUTPUT_TextBox[2].Enabled = true;
                                break;
                            default:
                                Sub_CTRL_OUTPUT_Label[4].Enabled = false;
                                Sub_CTRL_OUTPUT_Label[4].BackColor = Color.Gainsboro;
                                Sub_CTRL_OUTPUT_Label[8].Enabled = false;
                                Sub_CTRL_OUTPUT_Label[8].BackColor = Color.Gainsboro;
                                Sub_CTRL_OUTPUT_TextBox[2].Enabled = false;

                                break;
                        }
                        break;
                    case 1:
                        switch (_form1.cs01_ComboBox_Text_ProductCode[2])
                        {
                            case "Y-":
                            case "P-":
                                Sub_CTRL_OUTPUT_Label[4].Enabled = true;
                                Sub_CTRL_OUTPUT_Label[4].BackColor = _form1.lbl_Color;
                                Sub_CTRL_OUTPUT_Label[8].Enabled = true;
                                Sub_CTRL_OUTPUT_Label[8].BackColor = _form1.lbl_Color;
                                Sub_CTRL_OUTPUT_TextBox[2].Enabled = true;
                                break;
                            default:
                                Sub_CTRL_OUTPUT_Label[4].Enabled = false;
                                Sub_CTRL_OUTPUT_Label[4].BackColor = Color.Gainsboro;
                                Sub_CTRL_OUTPUT_Label[8].Enabled = false;
                                Sub_CTRL_OUTPUT_Label[8].BackColor = Color.Gainsboro;
                                Sub_CTRL_OUTPUT_TextBox[2].Enabled = false;
                                break;
                        }
                        break;
                }
            }

            // When an index differs from the current one, setting SelectedIndex fires the attached
            // handlers, which write that same value back, so loading changes nothing stored.
            switch (_form1.cs01_ComboBox_Text_ProductCode[0])
            {
                case "MS":
                    // Under MS the drop-downs load from the shared form fields, picking the FB_on
                    // or FB_off indices to match the lists built for the feedback setting, and
                    // only box 3 is redrawn.
                    Sub_CTRL_OUTPUT_ComboBox[0].SelectedIndex = _form1.cs10_ComboBox_SelectIndex_Servo_Output_Characteristics;
                    if (_form1.cs09_ComboBox_SelectIndex_Servo_FB_POT == 1)
                    {
                        Sub_CTRL_OUTPUT_ComboBox[1].SelectedIndex = _form1.cs10_ComboBox_SelectIndex_Servo_Standby_Preset_FB_on;
                        Sub_CTRL_OUTPUT_ComboBox[2].SelectedIndex = _form1.cs10_ComboBox_SelectIndex_Servo_Error_Output_FB_on;
                    }
                    else
                    {
                        Sub_CTRL_OUTPUT_ComboBox[1].SelectedIndex = _form1.cs10_ComboBox_SelectIndex_Servo_Standby_Preset_FB_off;
                        Sub_CTRL_OUTPUT_ComboBox[2].SelectedIndex = _form1.cs10_ComboBox_SelectIndex_Servo_Error_Output_FB_off;
                    }
                    Sub_CTRL_OUTPUT_ComboBox[3].SelectedIndex = _form1.cs10_ComboBox_SelectIndex_Servo_POT_ERR;

                    Show_TextBox(3);
                    break;
                default:
                    // Otherwise the characteristic comes from this output's cs10_CTRL_OUTPUT
                    // entry, and all four boxes are redrawn from it.
                    Sub_CTRL_OUTPUT_ComboBox[0].SelectedIndex = _form1.cs10_CTRL_OUTPUT[num].ComboBox_SelectIndex_Output_Characteristics;

                    Show_TextBox(0);
                    Show_TextBox(1);
                    Show_TextBox(2);
                    Show_TextBox(3);
                    break;
            }
        }
    }
}
