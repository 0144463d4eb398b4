/*
 * Builds a WinForms settings panel and keeps it in step with parameter values held on Form1. The
 * panel has two layouts, picked by Form1.cs01_RadioButton_SelectIndex_Input: value 1 gives PV
 * mode, scale-over, DEV scale and bias/filter/slope boxes for two inputs, and value 2 gives
 * cascade slave scale L/H and filter boxes. CreatePanel_UNIT_RANGE must run before any handler. It
 * fills the shared control arrays, loads the current values and then attaches the focus and key
 * handlers. Each edit is parsed, converted, range-checked and written back to Form1 when its
 * control loses focus, and the stored value is then shown again.
 */
namespace ParameterAssistant
{
    /// <summary>
    /// One instance owns one panel and the controls on it, but no values. Every setting is read
    /// from and written to the Form1 passed to the constructor, so the handlers and Show_TextBox
    /// always work against the live values on Form1.
    /// </summary>
    class cs02_UNIT_RANGE
    {
        /// <summary>
        /// Form1 is the owner of every value shown here and of the fonts, colours, Base_Panel and
        /// conversion helpers used to build and update the panel.
        /// </summary>
        Form1 _form1;
        /// <summary>
        /// This panel is created by CreatePanel_UNIT_RANGE and added to Form1.Base_Panel. It is
        /// null until that call runs.
        /// </summary>
        public System.Windows.Forms.Panel _Panel;
        /// <summary>
        /// Escape sets this flag in cs02_TextBox_PreviewKeyDown just before focus is moved away.
        /// The next cs02_TextBox_LostFocus sees it, skips parsing, and clears it, so the edit is
        /// dropped and Show_TextBox puts the stored value back.
        /// </summary>
        bool Key_Escape_Pushed_flg = false;

        /// <summary>
        /// Index order matters because the handlers and check methods reach controls by fixed
        /// index. In layout 1 the array holds four boxes, while in layout 2 it holds only one,
        /// named "CASCADE Slave SV".
        /// </summary>
        MyGroupBox[] _GroupBox;                         //0:設定、1:入力1/2:入力２、3:Setup Range(DEV)
        LabelEx[] _Label;                               //パネル定義_ラベル
        ComboBoxEx[] _ComboBox;                         //パネル定義_コンボボックス
        TextBoxEx[] _TextBox;                           //パネル定義_テキストボックス
        /// <summary>
        /// The constructor only keeps the Form1 reference. CreatePanel_UNIT_RANGE must still be
        /// called to build the controls, because until then _Label, _ComboBox and _TextBox are
        /// null.
        /// </summary>
        public cs02_UNIT_RANGE(Form1 form1)
        {
            _form1 = form1;
        }
        //--------------------------------------------------------------------------------------
        //　単位とスケール情報設定
        //--------------------------------------------------------------------------------------
        public void CreatePanel_UNIT_RANGE()
        {
            // Creates the panel, then builds one of two control layouts. Each layout loads its
            // current values from Form1 and then hooks events. Any other value of
            // cs01_RadioButton_SelectIndex_Input adds an empty panel and leaves the control arrays
            // null.
            _Panel = new System.Windows.Forms.Panel();
            _Panel.Name = "UNIT_RANGE";
            // The panel sits just right of Form1's tree view, overlapping it by 2 pixels, and 67
            // pixels down. It is created with zero size, so nothing here makes it visible by size.
            _Panel.Location = new System.Drawing.Point(_form1.TreeView1.Size.Width - 2, 67);
            _Panel.Size = new System.Drawing.Size(0, 0);
            _Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            _Panel.BackColor = System.Drawing.Color.Gainsboro;
            _form1.Base_Panel.Controls.Add(_Panel);

            // The layout is chosen once, here. The handlers switch on the same Form1 value again,
            // so that value must not change while this panel is alive, or the handlers would index
            // arrays built for the other layout.
            switch (_form1.cs01_RadioButton_SelectIndex_Input)
            {
                //---------------------------------------------
                //　標準
                //---------------------------------------------
                case 1:
                    // Four group boxes are made. Index 0 (settings) and 3 (DEV) form the top row
                    // at y=50, side by side at x=15 and x=330. Index 1 (input 1) and 2 (input 2)
                    // form the row below at y=150.
                    _GroupBox = new MyGroupBox[4];
                    for (int i_num = 0; i_num < 4; i_num++)
                    {
                        _GroupBox[i_num] = new MyGroupBox();
                        _GroupBox[i_num].ForeColor = System.Drawing.Color.Black;
                        _Panel.Controls.Add(_GroupBox[i_num]);
                    }
                    _GroupBox[0].Text = Properties.Resources.id_cs02_Setting; _form1.dummy_txt = "設定";
                    _GroupBox[1].Text = Properties.Resources.id_cs02_Input1; _form1.dummy_txt = "入力1";
                    _GroupBox[2].Text = Properties.Resources.id_cs02_Input2; _form1.dummy_txt = "入力2";
                    _GroupBox[3].Text = "DEV";
                    _GroupBox[0].Location = new System.Drawing.Point(15, 50);
                    _GroupBox[1].Location = new System.Drawing.Point(15, 150);
                    _GroupBox[2].Location = new System.Drawing.Point(330, 150);
                    _GroupBox[3].Location = new System.Drawing.Point(330, 50);
                    _GroupBox[0].Size = new System.Drawing.Size(300, 80);
                    _GroupBox[1].Size = new System.Drawing.Size(300, 100);
                    _GroupBox[2].Size = new System.Drawing.Size(300, 100);
                    _GroupBox[3].Size = new System.Drawing.Size(300, 80);
                    // The DEV group is shown only when the stored PV mode index is 3, which is the
                    // "DEV" entry in the combo list built below. cs02_ComboBox_LostFocus repeats
                    // this same test when the mode changes.
                    if (_form1.cs02_Unit_Range[0].ComboBox_SelectIndex_PV_Mode == 3)
                    {
                        _GroupBox[3].Visible = true;
                    }
                    else
                    {
                        _GroupBox[3].Visible = false;
                    }

                    // There are 17 labels, and the switch places each one by index. Index 0 is the
                    // title across the panel. Indices 1–2 go in group 0, 3–6 in group 1, 7–10 in
                    // group 2, and 11–16 in group 3. Names sit at x=15, value labels at x=155 and
                    // unit labels at x=250.
                    _Label = new LabelEx[17];
                    for (int i_num = 0; i_num < 17; i_num++)
                    {
                        _Label[i_num] = new LabelEx();
                        switch (i_num)
                        {
                            case 0:
                                _Label[i_num].Location = new System.Drawing.Point(15, 10);
                                _Label[i_num].Size = new System.Drawing.Size(565, 25);
                                _Label[i_num].Font = new System.Drawing.Font(_form1.Title_Font, _form1.Title_Font_Size, System.Drawing.FontStyle.Bold);
                                _Label[i_num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                                _Label[i_num].TextAlign = System.Drawing.ContentAlignment.TopCenter;
                                _Label[i_num].BackColor = System.Drawing.Color.White;
                                _Panel.Controls.Add(_Label[i_num]);
                                break;
                            case 1:
                            case 2:
                                // Labels 1 and 2 use a 21-pixel row pitch, giving y=25 and y=46.
                                // These match the two combo boxes, which use the same formula with
                                // i_num 0 and 1.
                                _Label[i_num].Location = new System.Drawing.Point(15, 25 + (i_num - 1) * 21);
                                _Label[i_num].Size = new System.Drawing.Size(130, 20);
                                _Label[i_num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                                _Label[i_num].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                                _Label[i_num].BackColor = _form1.lbl_Color;
                                _GroupBox[0].Controls.Add(_Label[i_num]);
                                break;
                            case 3:
                            case 4:
                            case 5:
                                // Labels 3–5 use a 20-pixel pitch, giving y=25, 45 and 65. These
                                // line up with text boxes 0–2 in the same group, which are built
                                // with the same 20-pixel step.
                                _Label[i_num].Location = new System.Drawing.Point(15, 25 + (i_num - 3) * 20);
                                _Label[i_num].Size = new System.Drawing.Size(130, 19);
                                _Label[i_num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                                _Label[i_num].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                                _Label[i_num].BackColor = _form1.lbl_Color;
                                _GroupBox[1].Controls.Add(_Label[i_num]);
                                break;
                            case 6:
                                _Label[i_num].Location = new System.Drawing.Point(250, 25);
                                _Label[i_num].Size = new System.Drawing.Size(35, 19);
                                _Label[i_num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                                _Label[i_num].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                                _Label[i_num].BackColor = _form1.lbl_Color;
                                _GroupBox[1].Controls.Add(_Label[i_num]);
                                break;
                            case 7:
                            case 8:
                            case 9:
                                _Label[i_num].Location = new System.Drawing.Point(15, 25 + (i_num - 7) * 20);
                                _Label[i_num].Size = new System.Drawing.Size(130, 19);
                                _Label[i_num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                                _Label[i_num].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                                _Label[i_num].BackColor = _form1.lbl_Color;
                                _GroupBox[2].Controls.Add(_Label[i_num]);
                                break;
                            case 10:
                                _Label[i_num].Location = new System.Drawing.Point(250, 25);
                                _Label[i_num].Size = new System.Drawing.Size(35, 19);
                                _Label[i_num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                                _Label[i_num].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                                _Label[i_num].BackColor = _form1.lbl_Color;
                                _GroupBox[2].Controls.Add(_Label[i_num]);
                                break;
                            case 11:
                            case 12:
                                _Label[i_num].Location = new System.Drawing.Point(15, 25 + (i_num - 11) * 21);
                                _Label[i_num].Size = new System.Drawing.Size(130, 20);
                                _Label[i_num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                                _Label[i_num].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                                _Label[i_num].BackColor = _form1.lbl_Color;
                                _GroupBox[3].Controls.Add(_Label[i_num]);
                                break;
                            case 13:
                            case 14:
                                // Labels 13 and 14 are read-only value fields in the DEV group.
                                // They take the value column at x=155 and the parameter font
                                // instead of the name style, and Show_DEV_Label fills their text.
                                _Label[i_num].Location = new System.Drawing.Point(155, 25 + (i_num - 13) * 21);
                                _Label[i_num].Size = new System.Drawing.Size(91, 20);
                                _Label[i_num].Font = new System.Drawing.Font(_form1.Param_Font, _form1.Param_Font_Size, System.Drawing.FontStyle.Regular);
                                _Label[i_num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                                _Label[i_num].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                                _Label[i_num].BackColor = System.Drawing.Color.WhiteSmoke;
                                _GroupBox[3].Controls.Add(_Label[i_num]);
                                break;
                            case 15:
                            case 16:
                                _Label[i_num].Location = new System.Drawing.Point(250, 25 + (i_num - 15) * 21);
                                _Label[i_num].Size = new System.Drawing.Size(35, 20);
                                _Label[i_num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                                _Label[i_num].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                                _Label[i_num].BackColor = _form1.lbl_Color;
                                _GroupBox[3].Controls.Add(_Label[i_num]);
                                break;
                        }
                    }
                    _Label[0].Text = Properties.Resources.id_cs02_2in_Calc; _form1.dummy_txt = "二入力演算";
                    _Label[1].Text = Properties.Resources.id_cs02_PV_Mode; _form1.dummy_txt = "PVモード";
                    _Label[2].Text = Properties.Resources.id_cs02_Scale_Over; _form1.dummy_txt = "スケールオーバー";
                    _Label[3].Text = Properties.Resources.id_cs02_PV_Bias; _form1.dummy_txt = "PVバイアス";
                    _Label[4].Text = Properties.Resources.id_cs02_PV_Filter; _form1.dummy_txt = "PVフィルタ";
                    _Label[5].Text = Properties.Resources.id_cs02_PV_Slope; _form1.dummy_txt = "PVスロープ";
                    _Label[6].Text = _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text;
                    _Label[7].Text = Properties.Resources.id_cs02_PV_Bias; _form1.dummy_txt = "PVバイアス"; 
                    _Label[8].Text = Properties.Resources.id_cs02_PV_Filter; _form1.dummy_txt = "PVフィルタ";
                    _Label[9].Text = Properties.Resources.id_cs02_PV_Slope; _form1.dummy_txt = "PVスロープ";
                    _Label[10].Text = _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text;
                    _Label[11].Text = Properties.Resources.id_cs02_Scale_L; _form1.dummy_txt = "スケール_L";
                    _Label[12].Text = Properties.Resources.id_cs02_Scale_H; _form1.dummy_txt = "スケール_H";
                    // Labels 13–14 get their text from Show_DEV_Label rather than here.
                    // cs02_ComboBox_LostFocus reuses the same method after a PV mode change.
                    Show_DEV_Label();
                    _Label[15].Text = _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text;
                    _Label[16].Text = _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text;

                    // Each combo's Name is set to its one-digit index. The handlers read that
                    // digit back with Get_SubString(Name, 0, 1) and int.Parse to find which
                    // setting the control edits.
                    _ComboBox = new ComboBoxEx[2];
                    for (int i_num = 0; i_num < 2; i_num++)
                    {
                        _ComboBox[i_num] = new ComboBoxEx();
                        _ComboBox[i_num].Name = i_num.ToString("0");
                        switch (i_num)
                        {
                            case 0:
                            case 1:
                                _ComboBox[i_num].Location = new System.Drawing.Point(155, 25 + i_num * 21);
                                _ComboBox[i_num].Size = new System.Drawing.Size(91, 19);
                                _ComboBox[i_num].Font = new System.Drawing.Font(_form1.Param_Font, _form1.Param_Font_Size, System.Drawing.FontStyle.Regular);
                                _ComboBox[i_num].FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                                _ComboBox[i_num].BorderColor = System.Drawing.Color.Gray;
                                _ComboBox[i_num].BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
                                _ComboBox[i_num].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                                _GroupBox[0].Controls.Add(_ComboBox[i_num]);
                                break;
                        }
                    }
                    // The list order fixes the meaning of the stored index: 0 MAX, 1 MIN, 2 AVE, 3
                    // DEV, 4 PV. Check_Scale_Over_Conditions and the DEV-group visibility test
                    // depend on this order.
                    _ComboBox[0].Items.Add("MAX");
                    _ComboBox[0].Items.Add("MIN");
                    _ComboBox[0].Items.Add("AVE");
                    _ComboBox[0].Items.Add("DEV");
                    _ComboBox[0].Items.Add("PV");
                    // The stored indices are used directly as SelectedIndex. A stored PV mode
                    // outside 0–4, or a scale-over value outside 0–1, makes the setter throw
                    // because each list is shorter.
                    _ComboBox[0].SelectedIndex = _form1.cs02_Unit_Range[0].ComboBox_SelectIndex_PV_Mode;
                    _ComboBox[1].Items.Add("0"); 
                    _ComboBox[1].Items.Add("1");
                    _ComboBox[1].SelectedIndex = _form1.cs02_Unit_Range[0].ComboBox_SelectIndex_Scale_Over;

                    // Text boxes 0–2 edit input 1's bias, filter and slope, which are stored in
                    // cs03_Sub_UNIT_RANGE[0]. Boxes 3–5 edit the same three settings for input 2,
                    // stored in cs02_Unit_Range[0]. Each Name is its index, for the handlers.
                    _TextBox = new TextBoxEx[6];
                    for (int i_num = 0; i_num < 6; i_num++)
                    {
                        _TextBox[i_num] = new TextBoxEx();
                        _TextBox[i_num].Name = i_num.ToString("0");
                        _TextBox[i_num].AutoSize = false;
                        _TextBox[i_num].Font = new System.Drawing.Font(_form1.Param_Font, _form1.Param_Font_Size, System.Drawing.FontStyle.Regular);
                        switch (i_num)
                        {
                            case 0:
                            case 1:
                            case 2:
                                _TextBox[i_num].Location = new System.Drawing.Point(155, 25 + i_num * 20);
                                _TextBox[i_num].Size = new System.Drawing.Size(91, 19);
                                _TextBox[i_num].TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                                _TextBox[i_num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                                _GroupBox[1].Controls.Add(_TextBox[i_num]);
                                break;
                            case 3:
                            case 4:
                            case 5:
                                _TextBox[i_num].Location = new System.Drawing.Point(155, 25 + (i_num - 3) * 20);
                                _TextBox[i_num].Size = new System.Drawing.Size(91, 19);
                                _TextBox[i_num].TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                                _TextBox[i_num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                                _GroupBox[2].Controls.Add(_TextBox[i_num]);
                                break;
                        }
                    }
                    // The first argument pairs with Convert_Input_to_disit_Value in the LostFocus
                    // handler. Bias uses (0, …, 0), filter (99, …, 2) and slope (99, …, 5).
                    // Show_TextBox repeats the same calls, so the initial text and the redisplayed
                    // text match.
                    _TextBox[0].Text = _form1.Convert_disit_to_Text(0, _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Bias, 0);
                    // A stored filter of 0 is shown as the word "OFF". If the user leaves "OFF" in
                    // the box, double.TryParse fails in the LostFocus handler, so the stored 0 is
                    // kept and "OFF" is written back.
                    if (_form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Filter == 0)
                    {
                        _TextBox[1].Text = "OFF";
                    }
                    else
                    {
                        _TextBox[1].Text = _form1.Convert_disit_to_Text(99, _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Filter, 2);
                    }

                    _TextBox[2].Text = _form1.Convert_disit_to_Text(99, _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Slope, 5);
                    _TextBox[3].Text = _form1.Convert_disit_to_Text(0, _form1.cs02_Unit_Range[0].TextBox_Value_Input2_PV_Bias, 0);
                    if (_form1.cs02_Unit_Range[0].TextBox_Value_Input2_PV_Filter == 0)
                    {
                        _TextBox[4].Text = "OFF";
                    }
                    else
                    {
                        _TextBox[4].Text = _form1.Convert_disit_to_Text(99, _form1.cs02_Unit_Range[0].TextBox_Value_Input2_PV_Filter, 2);
                    }

                    _TextBox[5].Text = _form1.Convert_disit_to_Text(99, _form1.cs02_Unit_Range[0].TextBox_Value_Input2_PV_Slope, 5);

                    if (_form1.cs01_RadioButton_SelectIndex_Input == 1)
                    {
                        _GroupBox[0].Enabled = true;
                        _GroupBox[1].Enabled = true;
                        _GroupBox[2].Enabled = true;
                        for (int i_num = 1; i_num < 11; i_num++)
                        {
                            _Label[i_num].Enabled = true;
                            _Label[i_num].BackColor = _form1.lbl_Color;
                        }
                    }
                    else
                    {
                        _GroupBox[0].Enabled = false;
                        _GroupBox[1].Enabled = false;
                        _GroupBox[2].Enabled = false;
                        for (int i_num = 0; i_num < 11; i_num++)
                        {
                            _Label[i_num].Enabled = false;
                            _Label[i_num].BackColor = System.Drawing.Color.Gainsboro;
                        }
                    }

                    // Both checks read the controls created above, so they must run after the
                    // arrays are filled. Check_PV_Slope_Conditions runs only here, so the slope
                    // boxes are not re-evaluated while the panel stays open.
                    Check_Scale_Over_Conditions();
                    Check_PV_Slope_Conditions();

                    // Handlers are attached only after the initial SelectedIndex and Text values
                    // are set. Every combo gets the same two handlers, and they use the control's
                    // Name to tell the two apart.
                    for (int i_num = 0; i_num < 2; i_num++)
                    {
                        _ComboBox[i_num].LostFocus += cs02_ComboBox_LostFocus;
                        _ComboBox[i_num].DropDownClosed += cs02_ComboBox_DropDownClosed;
                    }

                    // All six boxes share one LostFocus handler, which commits the edit, and one
                    // PreviewKeyDown handler, which handles Enter, Escape, F2 and the arrow keys.
                    for (int i_num = 0; i_num < 6; i_num++)
                    {
                        _TextBox[i_num].LostFocus += cs02_TextBox_LostFocus;
                        _TextBox[i_num].PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(cs02_TextBox_PreviewKeyDown);
                    }
                    break;

                //---------------------------------------------
                //　CASCADE 制御
                //---------------------------------------------
                case 2:
                    // The cascade layout uses a single group box. Its labels and text boxes are
                    // indexed from 0 as well, so handler index 0–2 here means scale L, scale H and
                    // filter.
                    _GroupBox = new MyGroupBox[1];
                    _GroupBox[0] = new MyGroupBox();
                    _GroupBox[0].Location = new System.Drawing.Point(15, 50);
                    _GroupBox[0].Size = new System.Drawing.Size(300, 100);
                    _GroupBox[0].ForeColor = System.Drawing.Color.Black;
                    _GroupBox[0].Text = "CASCADE Slave SV";
                    _Panel.Controls.Add(_GroupBox[0]);

                    // Label 0 is the title. Labels 1–3 are the names in column x=15 and labels 4–6
                    // the units in column x=250, each row 20 pixels apart starting at y=25 to line
                    // up with text boxes 0–2.
                    _Label = new LabelEx[7];
                    for (int i_num = 0; i_num < 7; i_num++)
                    {
                        _Label[i_num] = new LabelEx();
                        switch (i_num)
                        {
                            case 0:
                                _Label[i_num].Location = new System.Drawing.Point(15, 10);
                                _Label[i_num].Size = new System.Drawing.Size(565, 25);
                                _Label[i_num].Font = new System.Drawing.Font(_form1.Title_Font, _form1.Title_Font_Size, System.Drawing.FontStyle.Bold);
                                _Label[i_num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                                _Label[i_num].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                                _Label[i_num].BackColor = System.Drawing.Color.White;
                                _Panel.Controls.Add(_Label[i_num]);
                                break;
                            case 1:
                            case 2:
                            case 3:
                                _Label[i_num].Location = new System.Drawing.Point(15, 25 + (i_num - 1) * 20);
                                _Label[i_num].Size = new System.Drawing.Size(130, 19);
                                _Label[i_num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                                _Label[i_num].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                                _Label[i_num].BackColor = _form1.lbl_Color;
                                _GroupBox[0].Controls.Add(_Label[i_num]);
                                break;
                            case 4:
                            case 5:
                            case 6:
                                _Label[i_num].Location = new System.Drawing.Point(250, 25 + (i_num - 4) * 20);
                                _Label[i_num].Size = new System.Drawing.Size(35, 19);
                                _Label[i_num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                                _Label[i_num].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                                _GroupBox[0].Controls.Add(_Label[i_num]);
                                break;
                        }
                    }
                    _Label[0].Text = Properties.Resources.id_cs04_Cascade; _form1.dummy_txt = "内部ｶｽｹｰﾄﾞ制御";
                    _Label[1].Text = Properties.Resources.id_cs04_Cas_Scale_L; _form1.dummy_txt = "スケール L";
                    _Label[2].Text = Properties.Resources.id_cs04_Cas_Scale_H; _form1.dummy_txt = "スケール H";
                    _Label[3].Text = Properties.Resources.id_cs04_Cas_Filter; _form1.dummy_txt = "フィルタ";
                    _Label[4].Text = _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text; _form1.dummy_txt = "℃";
                    _Label[5].Text = _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text; _form1.dummy_txt = "℃";
                    _Label[6].Text = Properties.Resources.id__Sec; _form1.dummy_txt = "秒";

                    _TextBox = new TextBoxEx[3];
                    for (int i_num = 0; i_num < 3; i_num++)
                    {
                        _TextBox[i_num] = new TextBoxEx();
                        _TextBox[i_num].Name = i_num.ToString("0");
                        _TextBox[i_num].AutoSize = false;
                        _TextBox[i_num].Font = new System.Drawing.Font(_form1.Param_Font, _form1.Param_Font_Size, System.Drawing.FontStyle.Regular);
                        switch (i_num)
                        {
                            case 0:
                            case 1:
                            case 2:
                                _TextBox[i_num].Location = new System.Drawing.Point(155, 25 + i_num * 20);
                                _TextBox[i_num].Size = new System.Drawing.Size(91, 19);
                                _TextBox[i_num].TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                                _TextBox[i_num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                                _GroupBox[0].Controls.Add(_TextBox[i_num]);
                                break;
                        }
                    }

                    // Scale L and H are shown with conversion argument 1. The LostFocus handler
                    // converts input back with the same argument, so a value shows and parses the
                    // same way.
                    _TextBox[0].Text = _form1.Convert_disit_to_Text(1, _form1.cs02_TextBox_Value_Cascade_Option[0], 0);
                    _TextBox[1].Text = _form1.Convert_disit_to_Text(1, _form1.cs02_TextBox_Value_Cascade_Option[1], 0);
                    // As with the PV filters, a stored cascade filter of 0 is shown as "OFF", and
                    // non-numeric text such as "OFF" leaves the stored value unchanged.
                    if (_form1.cs02_TextBox_Value_Cascade_Option[2] == 0)
                    {
                        _TextBox[2].Text = "OFF";
                    }
                    else
                    {
                        _TextBox[2].Text = _form1.Convert_disit_to_Text(99, _form1.cs02_TextBox_Value_Cascade_Option[2], 2);
                    }

                    // The cascade layout builds no combo boxes, so only the three text boxes are
                    // wired. In this layout _ComboBox stays null.
                    for (int i_num = 0; i_num < 3; i_num++)
                    {
                        _TextBox[i_num].LostFocus += cs02_TextBox_LostFocus;
                        _TextBox[i_num].PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(cs02_TextBox_PreviewKeyDown);
                    }
                    break;
            }
        }

        /// <summary>
        /// Commits a combo selection to Form1 when the combo loses focus. It also runs after
        /// cs02_ComboBox_DropDownClosed, which moves focus away on purpose. It fires on every focus
        /// loss, even when the selection is unchanged.
        /// </summary>
        private void cs02_ComboBox_LostFocus(object sender, System.EventArgs e)
        {
            // The index comes from the control's Name, which was set to a single digit when it was
            // created. 0 is PV mode and 1 is scale-over.
            int i_num = int.Parse(_form1.Get_SubString(((System.Windows.Forms.ComboBox)sender).Name, 0, 1));
            switch (i_num)
            {
                case 0:
                    // The new PV mode is stored first, because the three Form1 calls that follow
                    // and the two local checks all read it from Form1. Swapping the order would
                    // make them work from the old mode.
                    _form1.cs02_Unit_Range[0].ComboBox_SelectIndex_PV_Mode = _ComboBox[i_num].SelectedIndex;
                    _form1.Refresh_PV_Limit(0);
                    _form1.Initialize_PV_Parameter_by_Changed_PV_Limit(0);
                    _form1.Initialize_SV_Parameter(0);
                    // After the form has recalculated, Show_DEV_Label rereads the PV limits. This
                    // way the DEV range shown reflects what Refresh_PV_Limit left on
                    // cs03_Sub_UNIT_RANGE[0].
                    Check_Scale_Over_Conditions();
                    Show_DEV_Label();

                    if (_form1.cs02_Unit_Range[0].ComboBox_SelectIndex_PV_Mode == 3)
                    {
                        _GroupBox[3].Visible = true;
                    }
                    else
                    {
                        _GroupBox[3].Visible = false;
                    }
                    break;
                // Scale-over only stores its index. None of the other controls depend on it.
                case 1: _form1.cs02_Unit_Range[0].ComboBox_SelectIndex_Scale_Over = _ComboBox[i_num].SelectedIndex; break;
            }
        }

        /// <summary>
        /// Moving focus to Base_Panel and back as soon as the list closes raises LostFocus on the
        /// combo. That commits the choice at once, without waiting for the user to click elsewhere.
        /// </summary>
        private void cs02_ComboBox_DropDownClosed(object sender, System.EventArgs e)
        {
            int i_num = int.Parse(_form1.Get_SubString(((System.Windows.Forms.ComboBox)sender).Name, 0, 1));
            _form1.Base_Panel.Focus();
            _ComboBox[i_num].Focus();
        }

        /// <summary>
        /// Parses a text box, converts it, range-checks it and stores it when the box loses focus,
        /// then always rewrites the box from the stored value. As a result, unparsable or
        /// out-of-range text is replaced by the previous value instead of being kept.
        /// </summary>
        private void cs02_TextBox_LostFocus(object sender, System.EventArgs e)
        {
            double d_val;
            double result = 0;
            // The index is taken from Name, as in the combo handlers. In layout 1 it ranges 0–5,
            // and in layout 2 it ranges 0–2 with different meanings.
            int i_num = int.Parse(_form1.Get_SubString(((TextBoxEx)sender).Name, 0, 1));
            switch (_form1.cs01_RadioButton_SelectIndex_Input)
            {
                //---------------------------------------------
                //　標準
                //---------------------------------------------
                case 1:
                    // If Escape set the flag, nothing is parsed and the flag is cleared here. Only
                    // one focus loss is skipped, and the Show_TextBox call at the end then
                    // restores the stored text.
                    if (Key_Escape_Pushed_flg == false)
                    {
                        switch (i_num)
                        {
                            case 0:
                                if (double.TryParse(_TextBox[i_num].Text, out d_val))
                                {
                                    result = _form1.Convert_Input_to_disit_Value(0, d_val, 0);
                                    // The bias is checked after conversion, not on the typed
                                    // number. A converted result of 10001 is rejected and the old
                                    // bias is shown again, while -10000 and 10000 themselves are
                                    // accepted.
                                    if (result >= -10000 && result <= 10000)
                                    {
                                        _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Bias = result;
                                    }
                                }
                                break;
                            case 1:
                                if (double.TryParse(_TextBox[i_num].Text, out d_val))
                                {
                                    result = _form1.Convert_Input_to_disit_Value(99, d_val, 2);
                                    // The filter accepts converted values 0 to 100 inclusive. A
                                    // result of 0 is stored and then shown as "OFF" by
                                    // Show_TextBox.
                                    if (result >= 0 && result <= 100)
                                    {
                                        _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Filter = result;
                                    }
                                }
                                break;
                            case 2:
                                if (double.TryParse(_TextBox[i_num].Text, out d_val))
                                {
                                    result = _form1.Convert_Input_to_disit_Value(99, d_val, 5);
                                    // The slope accepts converted values 500 to 1500 inclusive. A
                                    // result of 499 or 1501 leaves the stored slope unchanged.
                                    if (result >= 500 && result <= 1500)
                                    {
                                        _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Slope = result;
                                    }
                                }
                                break;
                            case 3:
                                if (double.TryParse(_TextBox[i_num].Text, out d_val))
                                {
                                    result = _form1.Convert_Input_to_disit_Value(0, d_val, 0);
                                    if (result >= -10000 && result <= 10000)
                                    {
                                        _form1.cs02_Unit_Range[0].TextBox_Value_Input2_PV_Bias = result;
                                    }
                                }
                                break;
                            case 4:
                                if (double.TryParse(_TextBox[i_num].Text, out d_val))
                                {
                                    result = _form1.Convert_Input_to_disit_Value(99, d_val, 2);
                                    if (result >= 0 && result <= 100)
                                    {
                                        _form1.cs02_Unit_Range[0].TextBox_Value_Input2_PV_Filter = result;
                                    }
                                }
                                break;
                            case 5:
                                if (double.TryParse(_TextBox[i_num].Text, out d_val))
                                {
                                    result = _form1.Convert_Input_to_disit_Value(99, d_val, 5);
                                    if (result >= 500 && result <= 1500)
                                    {
                                        _form1.cs02_Unit_Range[0].TextBox_Value_Input2_PV_Slope = result;
                                    }
                                }
                                break;
                        }
                    }
                    else
                    {
                        // Clearing the flag here, in the same handler that checked it, means the
                        // next focus loss without Escape commits normally.
                        Key_Escape_Pushed_flg = false;
                    }
                    break;

                //---------------------------------------------
                //　CASCADE 制御
                //---------------------------------------------
                case 2:
                    if (Key_Escape_Pushed_flg == false)
                    {
                        switch (i_num)
                        {
                            case 0:
                                if (double.TryParse(_TextBox[i_num].Text, out d_val))
                                {
                                    result = _form1.Convert_Input_to_disit_Value(1, d_val, 0);
                                    // Scale L must fall within the scale min/max stored on
                                    // cs03_Sub_UNIT_RANGE[1], and it must also stay strictly below
                                    // the current scale H.
                                    if (result >= _form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Min && result <= _form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Max)
                                    {
                                        // The strict test keeps L below H. With H at 100, an entry
                                        // converting to 100 is refused, while 99 is accepted.
                                        if (result < _form1.cs02_TextBox_Value_Cascade_Option[1])
                                        {
                                            _form1.cs02_TextBox_Value_Cascade_Option[0] = result;
                                        }
                                    }
                                }
                                break;
                            case 1:
                                if (double.TryParse(_TextBox[i_num].Text, out d_val))
                                {
                                    result = _form1.Convert_Input_to_disit_Value(1, d_val, 0);
                                    if (result >= _form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Min && result <= _form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Max)
                                    {
                                        // H must be strictly greater than the stored L. With L at
                                        // 0, a converted 0 is refused, so the pair can never be
                                        // made equal through these boxes.
                                        if (result > _form1.cs02_TextBox_Value_Cascade_Option[0])
                                        {
                                            _form1.cs02_TextBox_Value_Cascade_Option[1] = result;
                                        }
                                    }
                                }
                                break;
                            case 2:
                                if (double.TryParse(_TextBox[i_num].Text, out d_val))
                                {
                                    // The filter entry is converted the same way as it is
                                    // displayed through Convert_disit_to_Text(99, ..., 2).
                                    result = _form1.Convert_Input_to_disit_Value(99, d_val, 2);
                                    // The cascade filter uses the same 0–100 range as the PV
                                    // filters. A stored 0 is later shown as "OFF".
                                    if (result >= 0 && result <= 100)
                                    {
                                        _form1.cs02_TextBox_Value_Cascade_Option[2] = result;
                                    }
                                }
                                break;
                        }
                    }
                    else
                    {
                        Key_Escape_Pushed_flg = false;
                    }
                    break;
            }
            // Redisplay runs after commit, rejection and Escape alike. Formatting comes only from
            // the stored value, so the box never keeps raw user text after it loses focus.
            Show_TextBox(i_num);
        }

        /// <summary>
        /// Handles keys before the text box sees them. Enter and Escape end the edit by moving
        /// focus out and back, and the arrow keys move between boxes. Any key pressed with Shift
        /// held is ignored here.
        /// </summary>
        private void cs02_TextBox_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            int i_num = int.Parse(_form1.Get_SubString(((TextBoxEx)sender).Name, 0, 1));
            if (e.Shift == false)
            {
                switch (e.KeyCode)
                {
                    // F2 puts the caret at the end of the text, so typing continues after the
                    // current value instead of replacing it.
                    case System.Windows.Forms.Keys.F2:
                        _TextBox[i_num].SelectionStart = _TextBox[i_num].TextLength;
                        break;
                    // The flag is set before the focus move, so the LostFocus handler that the
                    // move raises sees it and discards the edit. Focus then returns to the same
                    // box showing the stored value.
                    case System.Windows.Forms.Keys.Escape:
                        Key_Escape_Pushed_flg = true;
                        _form1.Base_Panel.Focus();
                        _TextBox[i_num].Focus();
                        break;
                    // Enter uses the same focus round trip as Escape but leaves the flag clear.
                    // The resulting LostFocus commits the text, and the box keeps focus.
                    case System.Windows.Forms.Keys.Return:
                        _form1.Base_Panel.Focus();
                        _TextBox[i_num].Focus();
                        break;
                    // In layout 1, Down cycles within each column: 0→1→2→0 for input 1 and 3→4→5→3
                    // for input 2. In layout 2, it moves 0→1→2 and stops at the last box.
                    case System.Windows.Forms.Keys.Down:
                        if (_form1.cs01_RadioButton_SelectIndex_Input == 1)
                        {
                            switch (i_num)
                            {
                                case 0: case 1:
                                    _TextBox[i_num + 1].Focus();
                                    break;
                                case 2:
                                    _TextBox[0].Focus();
                                    break;
                                case 3: case 4:
                                    _TextBox[i_num + 1].Focus();
                                    break;
                                case 5:
                                    _TextBox[3].Focus();
                                    break;
                            }
                        }
                        else if (_form1.cs01_RadioButton_SelectIndex_Input == 2)
                        {
                            switch (i_num)
                            {
                                case 0: case 1:
                                    _TextBox[i_num + 1].Focus();
                                    break;
                            }
                        }
                        break;
                    // Up mirrors Down. In layout 1 it wraps 0→2 and 3→5. In layout 2, box 0 keeps
                    // focus.
                    case System.Windows.Forms.Keys.Up:
                        if (_form1.cs01_RadioButton_SelectIndex_Input == 1)
                        {
                            switch (i_num)
                            {
                                case 0:
                                    _TextBox[2].Focus();
                                    break;
                                case 1: case 2:
                                    _TextBox[i_num - 1].Focus();
                                    break;
                                case 3:
                                    _TextBox[5].Focus();
                                    break;
                                case 4: case 5:
                                    _TextBox[i_num - 1].Focus();
                                    break;
                            }
                        }
                        else if (_form1.cs01_RadioButton_SelectIndex_Input == 2)
                        {
                            switch (i_num)
                            {
                                case 1: case 2:
                                    _TextBox[i_num - 1].Focus();
                                    break;
                            }
                        }
                        break;
                    // Right moves across to the other input's box in the same row (i±3), but only
                    // in layout 1. It jumps only when the caret is at the end or the whole text is
                    // selected, so within the text it still moves the caret.
                    case System.Windows.Forms.Keys.Right:
                        if (_form1.cs01_RadioButton_SelectIndex_Input == 1)
                        {
                            switch (i_num)
                            {
                                case 0: case 1: case 2:
                                    // With "12.5" in box 1 and the caret after the 5,
                                    // SelectionStart equals TextLength of 4, so focus jumps to box
                                    // 4. With the caret after the 2, it stays.
                                    if (_TextBox[i_num].SelectionStart == _TextBox[i_num].TextLength || _TextBox[i_num].SelectionLength == _TextBox[i_num].TextLength)
                                    {
                                        _TextBox[i_num + 3].Focus();
                                    }
                                    break;
                                case 3: case 4: case 5:
                                    if (_TextBox[i_num].SelectionStart == _TextBox[i_num].TextLength || _TextBox[i_num].SelectionLength == _TextBox[i_num].TextLength)
                                    {
                                        _TextBox[i_num - 3].Focus();
                                    }
                                    break;
                            }
                        }
                        break;
                    // Left jumps to the other column only when the caret is at position 0, so
                    // within the text it still moves the caret normally.
                    case System.Windows.Forms.Keys.Left:
                        if (_form1.cs01_RadioButton_SelectIndex_Input == 1)
                        {
                            switch (i_num)
                            {
                                case 0: case 1: case 2:
                                    if (_TextBox[i_num].SelectionStart == 0)
                                    {
                                        _TextBox[i_num + 3].Focus();

                                    }
                                    break;
                                case 3: case 4: case 5:
                                    if (_TextBox[i_num].SelectionStart == 0)
                                    {
                                        _TextBox[i_num - 3].Focus();
                                    }
                                    break;
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Enables or disables the scale-over name label and combo from the stored PV mode. It is
        /// called at build time and after each PV mode commit.
        /// </summary>
        private void Check_Scale_Over_Conditions()//スケールオーバー判定関数
        {
            // Mode indices above 2 are DEV (3) and PV (4) in the combo list. For those, scale-over
            // is greyed out and cannot be edited, while MAX, MIN and AVE keep it enabled.
            if (_form1.cs02_Unit_Range[0].ComboBox_SelectIndex_PV_Mode > 2)
            {
                _Label[2].Enabled = false;
                _Label[2].BackColor = System.Drawing.Color.Gainsboro;
                _ComboBox[1].Enabled = false;
            }
            else
            {
                _Label[2].Enabled = true;
                _Label[2].BackColor = _form1.lbl_Color;
                _ComboBox[1].Enabled = true;
            }
        }


        /// <summary>
        /// Enables or disables both inputs' slope label and text box together, based on the
        /// currently selected input range of cs03_Sub_UNIT_RANGE[0]. It runs only at build time.
        /// </summary>
        private void Check_PV_Slope_Conditions()
        {
            // The first two characters of the selected Input_Range entry's range string are parsed
            // as an integer and compared with 71. A prefix that is not numeric makes int.Parse
            // throw, so every range string must start with two digits.
            if (int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange].range, 0, 2)) < 71)
            {
                _Label[5].Enabled = false;
                _Label[5].BackColor = System.Drawing.Color.Gainsboro;
                _TextBox[2].Enabled = false;
                _Label[9].Enabled = false;
                _Label[9].BackColor = System.Drawing.Color.Gainsboro;
                _TextBox[5].Enabled = false;
            }
            else
            {
                _Label[5].Enabled = true;
                _Label[5].BackColor = _form1.lbl_Color;
                _TextBox[2].Enabled = true;
                _Label[9].Enabled = true;
                _Label[9].BackColor = _form1.lbl_Color;
                _TextBox[5].Enabled = true;
            }
        }

        /// <summary>
        /// Fills the DEV group's two value labels. It runs at build time and after PV mode changes,
        /// and it reads the current product type, decimal type, input range and PV limits from
        /// Form1.
        /// </summary>
        private void Show_DEV_Label()
        {
            // Only when all three tests pass, meaning product type 2 or 5, decimal type index 1
            // and input range index 47 or 48, are the fixed values -5000 and 5000 shown. Otherwise
            // the labels show PV_Limit_Min and PV_Limit_Max.
            if ((_form1.cs51_ProductType_Value == 2 || _form1.cs51_ProductType_Value == 5)
                && _form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalType == 1
                && (_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange == 47 || _form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange == 48))
            {
                _Label[13].Text = _form1.Convert_disit_to_Text(0, -5000, 0);
                _Label[14].Text = _form1.Convert_disit_to_Text(0, 5000, 0);
            }
            else
            {
                _Label[13].Text = _form1.Convert_disit_to_Text(0, _form1.cs03_Sub_UNIT_RANGE[0].PV_Limit_Min, 0);
                _Label[14].Text = _form1.Convert_disit_to_Text(0, _form1.cs03_Sub_UNIT_RANGE[0].PV_Limit_Max, 0);
            }
        }

        /// <summary>
        /// Rewrites one text box from the value stored on Form1, using the same conversions and
        /// "OFF" rule as CreatePanel_UNIT_RANGE. The caller passes the box index, and the active
        /// layout decides which stored value that index means.
        /// </summary>
        private void Show_TextBox(int i_num)
        {
            switch (_form1.cs01_RadioButton_SelectIndex_Input)
            {
                //---------------------------------------------
                //　標準
                //---------------------------------------------
                case 1:
                    switch (i_num)
                    {
                        case 0:
                            _TextBox[0].Text = _form1.Convert_disit_to_Text(0, _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Bias, 0);
                            break;
                        case 1:
                            // A filter of exactly 0 displays as "OFF" rather than a number. This
                            // matches the initial display, so both paths show the same text for
                            // the same stored value.
                            if (_form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Filter == 0)
                            {
                                _TextBox[1].Text = "OFF";
                            }
                            else
                            {
                                _TextBox[1].Text = _form1.Convert_disit_to_Text(99, _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Filter, 2);
                            }
                            break;
                        case 2:
                            _TextBox[2].Text = _form1.Convert_disit_to_Text(99, _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Slope, 5);
                            break;
                        case 3:
                            _TextBox[3].Text = _form1.Convert_disit_to_Text(0, _form1.cs02_Unit_Range[0].TextBox_Value_Input2_PV_Bias, 0);
                            break;
                        case 4:
                            if (_form1.cs02_Unit_Range[0].TextBox_Value_Input2_PV_Filter == 0)
                            {
                                _TextBox[4].Text = "OFF";
                            }
                            else
                            {
                                _TextBox[4].Text = _form1.Convert_disit_to_Text(99, _form1.cs02_Unit_Range[0].TextBox_Value_Input2_PV_Filter, 2);
                            }
                            break;
                        case 5:
                            _TextBox[5].Text = _form1.Convert_disit_to_Text(99, _form1.cs02_Unit_Range[0].TextBox_Value_Input2_PV_Slope, 5);
                            break;
                    }
                    break;

                //---------------------------------------------
                //　CASCADE 制御
                //---------------------------------------------
                case 2:
                    switch (i_num)
                    {
                        case 0:
                            _TextBox[0].Text = _form1.Convert_disit_to_Text(1, _form1.cs02_TextBox_Value_Cascade_Option[0], 0);
                            break;
                        case 1:
                            _TextBox[1].Text = _form1.Convert_disit_to_Text(1, _form1.cs02_TextBox_Value_Cascade_Option[1], 0);
                            break;
                        case 2:
                            if (_form1.cs02_TextBox_Value_Cascade_Option[2] == 0)
                            {
                                _TextBox[2].Text = "OFF";
                            }
                            else
                            {
                                _TextBox[2].Text = _form1.Convert_disit_to_Text(99, _form1.cs02_TextBox_Value_Cascade_Option[2], 2);
                            }
                            break;
                    }
                    break;
            }
        }
    }
}
