/*
 * Builds and runs the servo and output settings panel, which has a servo group (feedback
 * potentiometer OFF/ON, dead band, motor operating time, startup action) and a group of seven
 * preset values. CreatePanel_CTRL_OUTPUT creates every control and fills the text boxes from
 * values stored on Form1. It then applies the enabled or disabled state and only then attaches the
 * event handlers. The handlers recover a control's array index from its Name, write checked input
 * back into Form1's fields and redisplay it through Show_TextBox. Changing the feedback
 * potentiometer setting also resets dependent settings kept in other Form1 sections.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

//'---------
//' 制御・出力設定 Function
//'---------

namespace ParameterAssistant {
    /// <summary>
    /// Holds no setting values of its own: every value it edits lives in fields of the Form1
    /// instance passed to the constructor.
    /// </summary>
    class cs09_CTRL_OUTPUT {
        private Form1 _form1;

        /// <summary>
        /// Created at zero size and added to Form1.Base_Panel; public so other code can reach it.
        /// </summary>
        public Panel CTRL_OUTPUT_Panel;

        /// <summary>
        /// Index 0 is the servo group and index 1 is the preset group.
        /// </summary>
        private MyGroupBox[] CTRL_OUTPUT_GroupBox;
        /// <summary>
        /// Index 0 is the title, 1 to 4 are the servo row captions, 5 and 6 are the unit captions,
        /// 7 and 15 are the preset column headers, and 8 to 14 are the P1 to P7 row captions.
        /// </summary>
        private LabelEx[] CTRL_OUTPUT_Label;
        /// <summary>
        /// Index 0 chooses feedback potentiometer OFF/ON and index 1 chooses the startup action
        /// Stop/Close/Open.
        /// </summary>
        private ComboBoxEx[] CTRL_OUTPUT_ComboBox;
        /// <summary>
        /// Index 0 is dead band, 1 is motor operating time, and 2 to 8 edit
        /// cs09_TextBox_Value_Servo_Preset_Value elements 0 to 6.
        /// </summary>
        private TextBoxEx[] CTRL_OUTPUT_TextBox;

        /// <summary>
        /// Set when Escape is pressed; it makes the next LostFocus discard the typed text and then
        /// clears itself.
        /// </summary>
        private Boolean Key_Escape_Pushed_flg = false;

        /// <summary>
        /// Creates no controls; CreatePanel_CTRL_OUTPUT must be called before any handler,
        /// Refresh_FB_POT or Show_TextBox can run, because they index the control arrays.
        /// </summary>
        public cs09_CTRL_OUTPUT(Form1 form1) {
            _form1 = form1;
        }

        //'------------------------------------------------------ cs09_Panel
        //'description  制御・出力設定
        //'parameter 
        //'return   
        public void CreatePanel_CTRL_OUTPUT() {
            //'- 親 Panel 設定
            CTRL_OUTPUT_Panel = new Panel();
            // Places the panel against the tree view, starting 2 pixels left of the tree view's
            // right edge.
            CTRL_OUTPUT_Panel.Location = new Point(_form1.TreeView1.Size.Width - 2, 67);
            CTRL_OUTPUT_Panel.Size = new Size(0, 0);
            CTRL_OUTPUT_Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            CTRL_OUTPUT_Panel.BackColor = Color.Gainsboro;
            _form1.Base_Panel.Controls.Add(CTRL_OUTPUT_Panel);

            //'- Panel_Item 設定
            //'--- GroupBox 設定
            CTRL_OUTPUT_GroupBox = new MyGroupBox[2];
            // Group 0 spans y 45 to 165 and group 1 spans y 190 to 380, so the two do not overlap.
            for (int i = 0; i < 2; i++) {
                CTRL_OUTPUT_GroupBox[i] = new MyGroupBox();
                switch (i) {
                    case 0:
                        CTRL_OUTPUT_GroupBox[i].Location = new Point(15, 45);
                        CTRL_OUTPUT_GroupBox[i].Size = new Size(330, 120);
                        CTRL_OUTPUT_GroupBox[i].Text = Properties.Resources.id_cs09_Servo_Setting;
                        _form1.dummy_txt = "サーボ動作の設定";
                        break;
                    case 1:
                        CTRL_OUTPUT_GroupBox[i].Location = new Point(15, 190);
                        CTRL_OUTPUT_GroupBox[i].Size = new Size(330, 190);
                        CTRL_OUTPUT_GroupBox[i].Text = Properties.Resources.id_cs09_Preset; ;
                        _form1.dummy_txt = "外部入力開度値プリセット";
                        break;
                }
                CTRL_OUTPUT_Panel.Controls.Add(CTRL_OUTPUT_GroupBox[i]);
            }

            //'--- Label 設定
            CTRL_OUTPUT_Label = new LabelEx[16];
            // Label placement mirrors the input rows: labels 2 and 3 sit at y 46 and 66, and
            // labels 5 and 6 sit at the same y values at x 280, to the right of text boxes 0 and
            // 1.
            for (int i = 0; i < 16; i++) {
                CTRL_OUTPUT_Label[i] = new LabelEx();
                switch (i) {
                    case 0:
                        CTRL_OUTPUT_Label[i].Font = new Font(_form1.Title_Font, _form1.Title_Font_Size, FontStyle.Bold);
                        CTRL_OUTPUT_Label[i].Location = new Point(15, 10);
                        CTRL_OUTPUT_Label[i].Size = new Size(300, 25);
                        CTRL_OUTPUT_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        CTRL_OUTPUT_Label[i].TextAlign = ContentAlignment.TopCenter;
                        CTRL_OUTPUT_Label[i].BackColor = Color.White;
                        CTRL_OUTPUT_Panel.Controls.Add(CTRL_OUTPUT_Label[i]);
                        break;
                    case 1:
                        CTRL_OUTPUT_Label[i].Location = new Point(15, 25);
                        CTRL_OUTPUT_Label[i].Size = new Size(160, 20);
                        CTRL_OUTPUT_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        CTRL_OUTPUT_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        CTRL_OUTPUT_Label[i].BackColor = _form1.lbl_Color;
                        CTRL_OUTPUT_GroupBox[0].Controls.Add(CTRL_OUTPUT_Label[i]);
                        break;
                    case 2:
                    case 3:
                        CTRL_OUTPUT_Label[i].Location = new Point(15, 46 + (i - 2) * 20);
                        CTRL_OUTPUT_Label[i].Size = new Size(160, 19);
                        CTRL_OUTPUT_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        CTRL_OUTPUT_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        CTRL_OUTPUT_Label[i].BackColor = _form1.lbl_Color;
                        CTRL_OUTPUT_GroupBox[0].Controls.Add(CTRL_OUTPUT_Label[i]);
                        break;
                    case 4:
                        CTRL_OUTPUT_Label[i].Location = new Point(15, 86);
                        CTRL_OUTPUT_Label[i].Size = new Size(160, 20);
                        CTRL_OUTPUT_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        CTRL_OUTPUT_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        CTRL_OUTPUT_Label[i].BackColor = _form1.lbl_Color;
                        CTRL_OUTPUT_GroupBox[0].Controls.Add(CTRL_OUTPUT_Label[i]);
                        break;
                    case 5:
                    case 6:
                        CTRL_OUTPUT_Label[i].Location = new Point(280, 46 + (i - 5) * 20);
                        CTRL_OUTPUT_Label[i].Size = new Size(35, 19);
                        CTRL_OUTPUT_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        CTRL_OUTPUT_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        CTRL_OUTPUT_Label[i].BackColor = _form1.lbl_Color;
                        CTRL_OUTPUT_GroupBox[0].Controls.Add(CTRL_OUTPUT_Label[i]);
                        break;
                    case 7:
                        CTRL_OUTPUT_Label[i].Font = new Font(_form1.Param_Font, 9, FontStyle.Underline);
                        CTRL_OUTPUT_Label[i].Location = new Point(17, 27);
                        CTRL_OUTPUT_Label[i].Size = new Size(70, 19);
                        CTRL_OUTPUT_Label[i].TextAlign = ContentAlignment.MiddleCenter;
                        CTRL_OUTPUT_GroupBox[1].Controls.Add(CTRL_OUTPUT_Label[i]);
                        break;
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                        // Row step of 18 matches text boxes 2 to 8: P1 (i=8) lands at y 48 and P7
                        // (i=14) at 48+6*18=156.
                        CTRL_OUTPUT_Label[i].Location = new Point(15, 48 + (i - 8) * 18);
                        CTRL_OUTPUT_Label[i].Size = new Size(70, 19);
                        CTRL_OUTPUT_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        CTRL_OUTPUT_Label[i].TextAlign = ContentAlignment.MiddleCenter;
                        CTRL_OUTPUT_GroupBox[1].Controls.Add(CTRL_OUTPUT_Label[i]);
                        break;
                    case 15:
                        CTRL_OUTPUT_Label[i].Font = new Font(_form1.Param_Font, 9, FontStyle.Underline);
                        CTRL_OUTPUT_Label[i].Location = new Point(95, 27);
                        CTRL_OUTPUT_Label[i].Size = new Size(91, 19);
                        CTRL_OUTPUT_Label[i].TextAlign = ContentAlignment.MiddleCenter;
                        CTRL_OUTPUT_GroupBox[1].Controls.Add(CTRL_OUTPUT_Label[i]);
                        break;
                }
            }

            // Captions are set after all labels exist because the switch above only lays them out.
            CTRL_OUTPUT_Label[0].Text = "SERVO";
            CTRL_OUTPUT_Label[1].Text = Properties.Resources.id_cs09_Feedback_Potentio;
                _form1.dummy_txt = "フィードバックポテンショメータ";
            CTRL_OUTPUT_Label[2].Text = Properties.Resources.id_cs09_DeadBand;
                _form1.dummy_txt = "デッドバンド";
            CTRL_OUTPUT_Label[3].Text = Properties.Resources.id_cs09_Mortor_Operating_Time;
                _form1.dummy_txt = "モータ動作時間";
            CTRL_OUTPUT_Label[4].Text = Properties.Resources.id_cs09_Servo_Boot;
                _form1.dummy_txt = "起動時のサーボ動作";
            CTRL_OUTPUT_Label[5].Text = Properties.Resources.id__Percent;
                _form1.dummy_txt = "％";
            CTRL_OUTPUT_Label[6].Text = Properties.Resources.id__Sec;
                _form1.dummy_txt = "秒";
            CTRL_OUTPUT_Label[7].Text = "No.";
            CTRL_OUTPUT_Label[8].Text = "P1";
            CTRL_OUTPUT_Label[9].Text = "P2";
            CTRL_OUTPUT_Label[10].Text = "P3";
            CTRL_OUTPUT_Label[11].Text = "P4";
            CTRL_OUTPUT_Label[12].Text = "P5";
            CTRL_OUTPUT_Label[13].Text = "P6";
            CTRL_OUTPUT_Label[14].Text = "P7";
            CTRL_OUTPUT_Label[15].Text = "Value";

            //'--- ComboBox 作成
            CTRL_OUTPUT_ComboBox = new ComboBoxEx[2];
            // Each Name is the index as one digit, which the SelectedIndexChanged handler parses
            // back to choose the branch.
            for (int i = 0; i < 2; i++) {
                CTRL_OUTPUT_ComboBox[i] = new ComboBoxEx();
                CTRL_OUTPUT_ComboBox[i].Name = i.ToString("0");
                CTRL_OUTPUT_ComboBox[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                switch (i) {
                    case 0:
                        CTRL_OUTPUT_ComboBox[i].Location = new Point(185, 25);
                        CTRL_OUTPUT_ComboBox[i].Size = new Size(91, 19);
                        CTRL_OUTPUT_ComboBox[i].FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        CTRL_OUTPUT_ComboBox[i].BorderColor = System.Drawing.Color.Gray;
                        CTRL_OUTPUT_ComboBox[i].BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
                        CTRL_OUTPUT_ComboBox[i].DropDownStyle = ComboBoxStyle.DropDownList;
                        CTRL_OUTPUT_ComboBox[i].Items.Add("OFF");
                        CTRL_OUTPUT_ComboBox[i].Items.Add("ON");
                        // Set before the handler is attached, so loading the stored value does not
                        // run the reset logic; the stored index must be 0 or 1 or the assignment
                        // throws.
                        CTRL_OUTPUT_ComboBox[i].SelectedIndex = _form1.cs09_ComboBox_SelectIndex_Servo_FB_POT;
                        CTRL_OUTPUT_GroupBox[0].Controls.Add(CTRL_OUTPUT_ComboBox[i]);
                        break;
                    case 1:
                        CTRL_OUTPUT_ComboBox[i].Location = new Point(185, 86);
                        CTRL_OUTPUT_ComboBox[i].Size = new Size(91, 19);
                        CTRL_OUTPUT_ComboBox[i].FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        CTRL_OUTPUT_ComboBox[i].BorderColor = System.Drawing.Color.Gray;
                        CTRL_OUTPUT_ComboBox[i].BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
                        CTRL_OUTPUT_ComboBox[i].DropDownStyle = ComboBoxStyle.DropDownList;
                        CTRL_OUTPUT_ComboBox[i].Items.Add("Stop");
                        CTRL_OUTPUT_ComboBox[i].Items.Add("Close");
                        CTRL_OUTPUT_ComboBox[i].Items.Add("Open");
                        // The stored startup index must be 0, 1 or 2 to match the three items.
                        CTRL_OUTPUT_ComboBox[i].SelectedIndex = _form1.cs09_ComboBox_Selectindex_Servo_Boot;
                        CTRL_OUTPUT_GroupBox[0].Controls.Add(CTRL_OUTPUT_ComboBox[i]);
                        break;
                }
            }

            //'--- TextBox 設定
            CTRL_OUTPUT_TextBox = new TextBoxEx[9];
            // As with the combo boxes, each Name is the single-digit index; indexes stay within 0
            // to 9, so one character is enough.
            for (int i = 0; i < 9; i++) {
                CTRL_OUTPUT_TextBox[i] = new TextBoxEx();
                CTRL_OUTPUT_TextBox[i].Name = i.ToString("0");
                CTRL_OUTPUT_TextBox[i].AutoSize = false;
                CTRL_OUTPUT_TextBox[i].TextAlign = HorizontalAlignment.Center;
                CTRL_OUTPUT_TextBox[i].BorderStyle = BorderStyle.FixedSingle;
                CTRL_OUTPUT_TextBox[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                switch (i) {
                    case 0:
                    case 1:
                        // Places boxes 0 and 1 at y 46 and 66, on the same rows as labels 2 and 3.
                        CTRL_OUTPUT_TextBox[i].Location = new Point(185, 46 + i * 20);
                        CTRL_OUTPUT_TextBox[i].Size = new Size(91, 19);
                        CTRL_OUTPUT_GroupBox[0].Controls.Add(CTRL_OUTPUT_TextBox[i]);
                        break;
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                        // Preset boxes start at x 94, beside the 70-pixel-wide row captions, and
                        // share their 18-pixel row step.
                        CTRL_OUTPUT_TextBox[i].Location = new Point(94, 48 + (i - 2) * 18);
                        CTRL_OUTPUT_TextBox[i].Size = new Size(91, 19);
                        CTRL_OUTPUT_GroupBox[1].Controls.Add(CTRL_OUTPUT_TextBox[i]);
                        break;
                }
            }
            // Fills every text box from the stored values before any LostFocus handler exists.
            for (int i = 0; i < 9; i++) {
                Show_TextBox(i);
            }
            // Must follow combo box creation, since it reads CTRL_OUTPUT_ComboBox[0].SelectedIndex
            // and toggles controls created above.
            Refresh_FB_POT();

            //’--- EventHandler設定
            for (int i = 0; i < 2; i++) {
                // Handlers are attached last, so none of the initial setup above triggers them.
                CTRL_OUTPUT_ComboBox[i].SelectedIndexChanged += new EventHandler(cs09_CTRL_OUTPUT_ComboBox_SelectedIndexChanged);
            }
            for (int i = 0; i < 9; i++) {
                CTRL_OUTPUT_TextBox[i].LostFocus += new EventHandler(cs09_CTRL_OUTPUT_TextBox_LostFocus);
                CTRL_OUTPUT_TextBox[i].PreviewKeyDown += new PreviewKeyDownEventHandler(cs09_CTRL_OUTPUT_TextBox_PreviewKeyDown);
            }
        }

        //'------------------------------------------------------ cs09_ComboBox
        //'description cs09_ComboBox_SelectIndexChanged 
        //'parameter   
        //'return
        private void cs09_CTRL_OUTPUT_ComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            int i;
            // Takes the index from the sender's Name, so 0 is the feedback potentiometer box and 1
            // is the startup action box.
            switch (int.Parse(_form1.Get_SubString(((ComboBox)sender).Name, 0, 1))) {
                case 0:
                    _form1.cs09_ComboBox_SelectIndex_Servo_FB_POT = CTRL_OUTPUT_ComboBox[0].SelectedIndex;
                    // The new value is stored first because Refresh_FB_POT and the checks below
                    // read it.
                    Refresh_FB_POT();
                    // Runs on every change of this combo box, whichever value was chosen; each of
                    // the 16 event outputs whose mode is Posi.H, Posi.L or POT.ER is set back to
                    // None with its related fields zeroed.
                    for (i = 0; i < 16; i++) {//'--- 「フィードバックポテンショメータ」未使用の場合
                        if (_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode == "Posi.H" || _form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode == "Posi.L" || _form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode == "POT.ER") {
                            _form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode = "None";
                            _form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_WaitOperation = 0;
                            _form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Standby_Event = 0;
                            _form1.cs07_Sub_EVENT_DO[i].TextBox_Value_OperationPoint = 0;
                            _form1.cs07_Sub_EVENT_DO[i].TextBox_Value_OperatingGap = _form1.Convert_Input_to_disit_Value(0, 2, 0);
                            _form1.cs07_Sub_EVENT_DO[i].TextBox_Value_DelayTime = 0;
                        }
                    }
                    //'--- 「フィードバックポテンショメータ」未使用の場合 And PIDアナログ出力種類がポジの場合　2012/03/16追加
                    if (_form1.cs09_ComboBox_SelectIndex_Servo_FB_POT == 0 && _form1.cs08_Analog_Output[0].ComboBox_Text_Kind_Of_Output == "Posi") {
                        _form1.cs08_Analog_Output[0].ComboBox_Text_Kind_Of_Output = "PV";
                        _form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output = _form1.cs04_SV_Limit[0].TextBox_Value_Min;
                        _form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output = _form1.cs04_SV_Limit[0].TextBox_Value_Max;

                    }
                    //'--- 「フィードバックポテンショメータ」未使用の場合 And PIDアナログ出力２種類がポジの場合　2012/03/16追加
                    if (_form1.cs09_ComboBox_SelectIndex_Servo_FB_POT == 0 && _form1.cs08_Analog_Output[1].ComboBox_Text_Kind_Of_Output == "Posi") {
                        _form1.cs08_Analog_Output[1].ComboBox_Text_Kind_Of_Output = "PV";
                        _form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output = _form1.cs04_SV_Limit[0].TextBox_Value_Min;
                        _form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output = _form1.cs04_SV_Limit[0].TextBox_Value_Max;

                    }
                    //'--- 「フィードバックポテンショメータ」未使用の場合 And PID1のオートチューニング動作モードが「1:動作点 Na 突き合わせ」の場合2012/03/16追加
                    if (_form1.cs09_ComboBox_SelectIndex_Servo_FB_POT == 0) {
                        // With the potentiometer OFF, the first auto-tuning entry's mode is forced
                        // back to index 0.
                        _form1.cs05_AutoTuning[0].ComboBox_SelectIndex_TuningMode = 0;
                    }
                    break;
                case 1:
                    // The startup action choice is only stored; nothing else depends on it here.
                    _form1.cs09_ComboBox_Selectindex_Servo_Boot = CTRL_OUTPUT_ComboBox[1].SelectedIndex;
                    break;
            }
        }

        /// <summary>
        /// Validates and stores a text box value when focus leaves it. Unparsable or out-of-range
        /// input leaves the stored value unchanged, and the final Show_TextBox call then rewrites
        /// the box from the stored value, so bad input simply reverts.
        /// </summary>
        private void cs09_CTRL_OUTPUT_TextBox_LostFocus(object sender, EventArgs e) {
            int i = int.Parse(_form1.Get_SubString(((TextBoxEx)sender).Name, 0, 1));
            double d;
            double dTemp = 0;
            if (Key_Escape_Pushed_flg == false) {
                switch (i) {
                    case 0: //'--- サーボ動作 デッドバンド
                        if (double.TryParse(CTRL_OUTPUT_TextBox[i].Text, out d)) {
                            dTemp = _form1.Convert_Input_to_disit_Value(99, d, 3);
                            // Accepted dead band range after conversion is 2 to 100 inclusive.
                            if (dTemp >= 2 && dTemp <= 100) {
                                _form1.cs09_TextBox_Value_Servo_Dead_Band = dTemp;
                            }
                        }
                        break;
                    case 1: //'--- サーボ動作 モータ動作時間
                        if (double.TryParse(CTRL_OUTPUT_TextBox[i].Text, out d)) {
                            dTemp = _form1.Convert_Input_to_disit_Value(99, d, 2);
                            // Accepted motor operating time range after conversion is 5 to 300
                            // inclusive.
                            if (dTemp >= 5 && dTemp <= 300) {
                                _form1.cs09_TextBox_Value_Servo_Motor_Operating_Time = dTemp;
                            }
                        }
                        break;
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8: //'--- 外部入力開度値　プリセット 2016/02/23 P0,P1 P7,P8追加
                        if (double.TryParse(CTRL_OUTPUT_TextBox[i].Text, out d)) {
                            dTemp = _form1.Convert_Input_to_disit_Value(99, d, 2);
                            if (dTemp >= 0 && dTemp <= 100) {
                                // Box index minus 2 selects the preset slot, so box 2 writes
                                // element 0 and box 8 writes element 6; accepted range is 0 to
                                // 100.
                                _form1.cs09_TextBox_Value_Servo_Preset_Value[i - 2] = dTemp;
                            }
                        }
                        break;
                }
            } else {
                // Clearing here means only the one focus loss caused by Escape is skipped.
                Key_Escape_Pushed_flg = false;
            }
            // Runs on every path, including Escape, so the box always shows the stored value in
            // its standard format.
            Show_TextBox(i);   //'--- 端数処理
        }

        /// <summary>
        /// Handles keyboard editing and navigation for the text boxes; with Shift held none of
        /// these keys is handled.
        /// </summary>
        private void cs09_CTRL_OUTPUT_TextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
            int i = int.Parse(_form1.Get_SubString(((TextBoxEx)sender).Name, 0, 1));

            if (e.Shift == false) {
                switch (e.KeyCode) {
                    case Keys.F2:
                        // F2 puts the caret at the end of the text without selecting it.
                        CTRL_OUTPUT_TextBox[i].SelectionStart = CTRL_OUTPUT_TextBox[i].TextLength;
                        break;
                    case Keys.Escape:
                        // Sets the flag, then moves focus away and back; the away step fires
                        // LostFocus, which discards the edit, and the box keeps focus.
                        Key_Escape_Pushed_flg = true;
                        _form1.Base_Panel.Focus();
                        CTRL_OUTPUT_TextBox[i].Focus();
                        break;
                    case Keys.Return:
                        // The same focus bounce without the flag, so LostFocus validates and
                        // stores the typed value while the box stays focused.
                        _form1.Base_Panel.Focus();
                        CTRL_OUTPUT_TextBox[i].Focus();
                        break;
                    case Keys.Down:
                        switch (i) {
                            case 0: //'--- サーボ動作 デッドバンド
                                // Moves to motor time only when the potentiometer is OFF (index
                                // 0), because box 1 is disabled otherwise.
                                if (_form1.cs09_ComboBox_SelectIndex_Servo_FB_POT == 0) {
                                    CTRL_OUTPUT_TextBox[1].Focus();
                                }
                                break;
                            case 1: //'--- サーボ動作 モータ動作時間
                                CTRL_OUTPUT_TextBox[0].Focus();
                                break;
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                                // Presets move down one box, and the last one (8) wraps to the
                                // first (2).
                                CTRL_OUTPUT_TextBox[i + 1].Focus();
                                break;
                            case 8: //'--- 外部入力開度値　プリセット
                                CTRL_OUTPUT_TextBox[2].Focus();
                                break;
                        }
                        break;
                    case Keys.Up:
                        switch (i) {
                            case 0: //'--- サーボ動作 デッドバンド
                                if (_form1.cs09_ComboBox_SelectIndex_Servo_FB_POT == 0) {
                                    CTRL_OUTPUT_TextBox[1].Focus();
                                }
                                break;
                            case 1: //'--- サーボ動作 モータ動作時間
                                CTRL_OUTPUT_TextBox[0].Focus();
                                break;
                            case 2: //'--- 外部入力開度値　プリセット
                                // Up from the first preset wraps to the last (8); the other
                                // presets move up one box.
                                CTRL_OUTPUT_TextBox[8].Focus();
                                break;
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                            case 8:
                                CTRL_OUTPUT_TextBox[i - 1].Focus();
                                break;
                        }
                        break;
                    // Left and Right are left to the text box's normal caret movement.
                    case Keys.Left:
                        break;
                    case Keys.Right:
                        break;
                }
            }
        }

        /// <summary>
        /// Switches which controls can be used from combo box 0: OFF (index 0) enables the motor
        /// time and startup action rows and disables and greys the preset group. Any other index
        /// does the reverse. Labels 3, 4 and 6 are the motor time caption, the startup caption and
        /// its seconds unit, and labels 8 to 14 follow the preset group.
        /// </summary>
        private void Refresh_FB_POT() {
            int i;
            if (CTRL_OUTPUT_ComboBox[0].SelectedIndex == 0) {
                CTRL_OUTPUT_Label[3].Enabled = true;
                CTRL_OUTPUT_Label[4].Enabled = true;
                CTRL_OUTPUT_Label[6].Enabled = true;
                CTRL_OUTPUT_Label[3].BackColor = _form1.lbl_Color;
                CTRL_OUTPUT_Label[4].BackColor = _form1.lbl_Color;
                CTRL_OUTPUT_Label[6].BackColor = _form1.lbl_Color;
                CTRL_OUTPUT_TextBox[1].Enabled = true;
                CTRL_OUTPUT_ComboBox[1].Enabled = true;
                CTRL_OUTPUT_GroupBox[1].Enabled = false;
                CTRL_OUTPUT_GroupBox[1].ForeColor = Color.Gray;
                for (i = 8; i <= 14; i++) {
                    CTRL_OUTPUT_Label[i].Enabled = false;
                    CTRL_OUTPUT_Label[i].BackColor = Color.Gainsboro;
                }
            } else {
                CTRL_OUTPUT_Label[3].Enabled = false;
                CTRL_OUTPUT_Label[4].Enabled = false;
                CTRL_OUTPUT_Label[6].Enabled = false;
                CTRL_OUTPUT_Label[3].BackColor = Color.Gainsboro;
                CTRL_OUTPUT_Label[4].BackColor = Color.Gainsboro;
                CTRL_OUTPUT_Label[6].BackColor = Color.Gainsboro;
                CTRL_OUTPUT_TextBox[1].Enabled = false;
                CTRL_OUTPUT_ComboBox[1].Enabled = false;
                CTRL_OUTPUT_GroupBox[1].Enabled = true;
                CTRL_OUTPUT_GroupBox[1].ForeColor = Color.Black;
                for (i = 8; i <= 14; i++) {
                    CTRL_OUTPUT_Label[i].Enabled = true;
                    CTRL_OUTPUT_Label[i].BackColor = _form1.lbl_Color;
                }
            }
        }

        /// <summary>
        /// Formats a stored value into its text box. Each case passes the same first and last
        /// arguments as the matching Convert_Input_to_disit_Value call in the LostFocus handler (3
        /// for dead band, 2 for the others), so input and display use the same settings; indexes
        /// outside 0 to 8 do nothing.
        /// </summary>
        private void Show_TextBox(int i_num) {
            switch (i_num) {
                case 0: //'--- デッドバンド [%] EM1,Ph1除外 
                    CTRL_OUTPUT_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs09_TextBox_Value_Servo_Dead_Band, 3);
                    break;
                case 1: //'--- モータ動作時間 [sec] EM1,Ph1除外
                    CTRL_OUTPUT_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs09_TextBox_Value_Servo_Motor_Operating_Time, 2);
                    break;
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8: //'--- プリセット値 2016/02/23 P0,P1追加
                    // Same offset as the LostFocus handler: box i_num shows preset element i_num
                    // minus 2.
                    CTRL_OUTPUT_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs09_TextBox_Value_Servo_Preset_Value[i_num - 2], 2);
                    break;
            }
        }
    }
}
