/*
 * Builds and runs the program-settings panel for one of two channels, reading and writing every
 * value through the shared Form1 object rather than holding its own copy. CreatePanel_Sub_CH must
 * run first: it builds the controls and wires their handlers. Initialize_Sub_PROGRAM then loads
 * one channel's stored values into those controls and arms the combo LostFocus handler. After
 * that, each LostFocus handler writes an edit back to _form1.cs14_Sub_CH[sub_num]. Changing the
 * pattern count splits a fixed pool of pattern slots in _form1.cs15_Sub_PTN between the two
 * channels and moves the second channel's block. It then resets the new slots, trims step counts,
 * rebuilds the start-pattern list and adjusts the FIX mode settings.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ParameterAssistant
{
    /// <summary>
    /// One instance can show either channel: sub_num picks which _form1.cs14_Sub_CH entry the
    /// handlers read and write, and Create_Panel_Complete_flg stays false during loading so the
    /// combo LostFocus handler ignores that phase.
    /// </summary>
    class cs14_Sub_CH
    {
        //変数読み込み
        private Form1 _form1;

        //新しく使用する部品
        public System.Windows.Forms.Panel _Panel;    //パネル部品

        /// <summary>
        /// Three group boxes. Index 0 holds the program settings, index 1 holds the executions
        /// count and the 20 pattern-link rows, and index 2 holds the start-pattern label and combo.
        /// </summary>
        private MyGroupBox[] _GroupBox;     //グループボックス
        /// <summary>
        /// Index 0 is the channel title, 1 to 9 are field captions, 10 and 11 are column headers,
        /// 12 to 31 are the row numbers 1 to 20, and 32 is the optional FIX control caption.
        /// </summary>
        private LabelEx[] _Label;           //ラベル
        /// <summary>
        /// Indexed 0 to 6. Each combo's Name is its index as one digit, and the handlers recover
        /// which combo fired by parsing the first character of Name.
        /// </summary>
        private ComboBoxEx[] _ComboBox;     //コンボボックス
        /// <summary>
        /// Index 0 is the executions count, and indexes 1 to 20 are the pattern-link rows. Names
        /// are two-digit indexes "00" to "20", which the handlers parse back from the first two
        /// characters.
        /// </summary>
        private TextBoxEx[] Pattern_Link_TextBox;   //テキストボックス
        /// <summary>
        /// Index 0 is the delay time and index 1 is the advance time. Each holds an hhmm value
        /// typed through a "00:00" mask and is named "0" or "1" for index lookup.
        /// </summary>
        private MaskedTextBoxEx[] Time_TextBox;     //テキストボックス

        //パネル生成完了フラグ
        private bool Create_Panel_Complete_flg = false;

        //サブプログラムパネル生成　回数カウント
        public int sub_num;

        //Escapeキーを押した時のフラグ(入力値取り消し処理のため)
        private bool Key_Escape_Pushed_flg = false;


        //変数をForm1から受け取る
        public cs14_Sub_CH(Form1 form1)
        {
            // Only the form reference is stored here; sub_num and the controls stay unset until
            // CreatePanel_Sub_CH and Initialize_Sub_PROGRAM run.
            _form1 = form1;
        }

        //CH設定を作るやつ
        public void CreatePanel_Sub_CH()
        {
            //パネルの生成
            _Panel                  = new System.Windows.Forms.Panel();
            // The panel is placed just right of the form's tree view, overlapping it by 2 pixels,
            // and 67 pixels down.
            _Panel.Location         = new System.Drawing.Point(_form1.TreeView1.Size.Width - 2, 67);
            // The panel starts with zero size and is given no other size in this class.
            _Panel.Size             = new System.Drawing.Size(0, 0);
            _Panel.BackColor        = System.Drawing.Color.White;
            _Panel.BorderStyle      = System.Windows.Forms.BorderStyle.FixedSingle;
            _Panel.BackColor        = System.Drawing.Color.Gainsboro;
            // Adding the panel to Base_Panel also makes Base_Panel a focus target, and the Escape
            // and Return handlers bounce focus to it to force LostFocus.
            _form1.Base_Panel.Controls.Add(_Panel);

            _GroupBox = new MyGroupBox[3];

            // Group boxes 0 and 1 sit side by side: num 0 gives x = 15 and num 1 gives x = 15 +
            // 275 = 290, both at y = 50. Group 2 sits below group 0 at y = 285.
            for (int num = 0; num < 3; num++)
            { 
                _GroupBox[num] = new MyGroupBox();
                switch (num)
                {
                    //押下ボタンブロック 親
                    case 0:
                    case 1:
                        _GroupBox[num].Location = new System.Drawing.Point(15 + (num * 275), 50);
                        _Panel.Controls.Add(_GroupBox[num]);
                        break;
                    //FIXモード切替
                    case 2:
                        _GroupBox[num].Location = new Point(15, 285);
                        _Panel.Controls.Add(_GroupBox[num]);
                        break;
                }
            }

            //押下ボタンブロック 子
            _GroupBox[0].Text = Properties.Resources.id_cs14_PRG_Setting;
            _form1.dummy_txt = "プログラムの初期設定 (LOCK)";

            _GroupBox[1].Text = Properties.Resources.id_cs14_PTN_Link;
            _form1.dummy_txt = "パターンリンク (CTRL_EXEC)";

            //FIXモード切替
            _GroupBox[2].Text = "CTRL_EXEC";

            // Group 1 is 450 tall so that its 20 pattern rows fit. Rows start at y 73 and step 18,
            // so the last row starts at 73 + 19 * 18 = 415.
            _GroupBox[0].Size = new System.Drawing.Size(260, 220);
            _GroupBox[1].Size = new System.Drawing.Size(185, 450);
            _GroupBox[2].Size = new System.Drawing.Size(260, 65);

            //ラベルの生成
            _Label = new LabelEx[34];

            // Each case below places a caption at the same y as the input control built later for
            // that field. Captions and inputs therefore line up only while both formulas are
            // changed together.
            for (int num = 0; num < 34; num++)
            {
                _Label[num] = new LabelEx();
                switch (num)
                {
                    //タイトル
                    case 0:
                        _Label[num].Location = new System.Drawing.Point(15, 10);
                        _Label[num].Size = new System.Drawing.Size(460, 25);
                        _Label[num].Font = new System.Drawing.Font(_form1.Title_Font, _form1.Title_Font_Size, FontStyle.Bold);
                        _Label[num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        _Label[num].TextAlign = System.Drawing.ContentAlignment.TopCenter;
                        _Label[num].BackColor = Color.White;
                        _Panel.Controls.Add(_Label[num]);
                        break;
                    //プログラムの初期設定 (LOCK)
                    case 1:
                    case 2:
                        // Label 1 gets y = 25 + 0 * 27 = 25 and label 2 gets y = 52, matching
                        // combos 0 and 1.
                        _Label[num].Location = new System.Drawing.Point(15, 25 + ((num - 1) * 27));
                        _Label[num].Size = new System.Drawing.Size(130, 20);
                        _Label[num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        _Label[num].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        _Label[num].BackColor = _form1.lbl_Color;
                        _GroupBox[0].Controls.Add(_Label[num]);
                        break;
                    //遅延時間
                    case 3:
                        // Label 3 sits at y 73, level with Time_TextBox[0].
                        _Label[num].Location = new System.Drawing.Point(15, 73);
                        _Label[num].Size = new System.Drawing.Size(130, 19);
                        _Label[num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        _Label[num].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        _Label[num].BackColor = _form1.lbl_Color;
                        _GroupBox[0].Controls.Add(_Label[num]);
                        break;
                    //入力異常モード・停電補償
                    case 4:
                    case 5:
                        // Label 4 gets y = 72 + 1 * 21 = 93 and label 5 gets y = 114, matching
                        // combos 2 and 3 at 93 and 114.
                        _Label[num].Location = new System.Drawing.Point(15, 72 + ((num - 3) * 21));
                        _Label[num].Size = new System.Drawing.Size(130, 20);
                        _Label[num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        _Label[num].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        _Label[num].BackColor = _form1.lbl_Color;
                        _GroupBox[0].Controls.Add(_Label[num]);
                        break;
                    //アドバンスモード
                    case 6:
                        // Label 6 gets y = 78 + 3 * 21 = 141, matching combo 4 at 99 + 2 * 21 =
                        // 141.
                        _Label[num].Location = new System.Drawing.Point(15, 78 + ((num - 3) * 21));
                        _Label[num].Size = new System.Drawing.Size(130, 20);
                        _Label[num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        _Label[num].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        _Label[num].BackColor = _form1.lbl_Color;
                        _GroupBox[0].Controls.Add(_Label[num]);
                        break;
                    //アドバンス時間
                    case 7:
                        // Label 7 gets y = 78 + 4 * 21 = 162, level with Time_TextBox[1]. Its text
                        // is swapped between the h:m and m:s captions when the time unit changes.
                        _Label[num].Location = new System.Drawing.Point(15, 78 + ((num - 3) * 21));
                        _Label[num].Size = new System.Drawing.Size(130, 19);
                        _Label[num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        _Label[num].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        _Label[num].BackColor = _form1.lbl_Color;
                        _GroupBox[0].Controls.Add(_Label[num]);
                        break;
                    //スタートパターン
                    case 8:
                        // Label 8 is the caption for combo 5 in group box 2; both sit at y 25
                        // there.
                        _Label[num].Location = new Point(15, 25);
                        _Label[num].Size = new Size(130, 20);
                        _Label[num].BorderStyle = BorderStyle.FixedSingle;
                        _Label[num].TextAlign = ContentAlignment.MiddleLeft;
                        _Label[num].BackColor = _form1.lbl_Color;
                        _GroupBox[2].Controls.Add(_Label[num]);
                        break;
                    //実行回数
                    case 9:
                        // Label 9 sits in group box 1 at y 25, beside Pattern_Link_TextBox[0],
                        // which holds the executions count.
                        _Label[num].Location = new System.Drawing.Point(15, 25);
                        _Label[num].Size = new System.Drawing.Size(71, 19);
                        _Label[num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        _Label[num].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        _Label[num].BackColor = _form1.lbl_Color;
                        _GroupBox[1].Controls.Add(_Label[num]);
                        break;
                    //No.
                    case 10:
                        // Labels 10 and 11 are underlined column headers above the row numbers and
                        // the pattern-link text boxes.
                        _Label[num].Font = new System.Drawing.Font(_form1.Param_Font, 9, FontStyle.Underline);
                        _Label[num].Location = new System.Drawing.Point(16, 52);
                        _Label[num].Size = new System.Drawing.Size(71, 19);
                        _Label[num].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        _GroupBox[1].Controls.Add(_Label[num]);
                        break;
                    //Pattern
                    case 11:
                        _Label[num].Font = new System.Drawing.Font(_form1.Param_Font, 9, FontStyle.Underline);
                        _Label[num].Location = new System.Drawing.Point(81, 52);
                        _Label[num].Size = new System.Drawing.Size(91, 19);
                        _Label[num].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        _GroupBox[1].Controls.Add(_Label[num]);
                        break;
                    //20データ
                    case 12:
                    case 13:
                    case 14:
                    case 15:
                    case 16:
                    case 17:
                    case 18:
                    case 19:
                    case 20:
                    case 21:
                    case 22:
                    case 23:
                    case 24:
                    case 25:
                    case 26:
                    case 27:
                    case 28:
                    case 29:
                    case 30:
                    case 31:
                        // Labels 12 to 31 form 20 rows: label 12 at y 73, label 13 at 91, and
                        // label 31 at 73 + 19 * 18 = 415. Pattern_Link_TextBox[1..20] uses the
                        // same spacing.
                        _Label[num].Location = new System.Drawing.Point(15, 73 + ((num - 12) * 18));
                        _Label[num].Size = new System.Drawing.Size(71, 19);
                        _Label[num].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        _Label[num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        _Label[num].BackColor = _form1.lbl_Color;
                        _GroupBox[1].Controls.Add(_Label[num]);
                        break;
                    //FIX制御 移行設定
                    case 32:
                        // Label 32 is always created, but it joins group box 0 only for product
                        // types 3 and 7. For other types it stays outside any container.
                        _Label[num].Location = new Point(15, 182 + ((num - 32) * 21));
                        _Label[num].Size = new Size(130, 20);
                        _Label[num].BorderStyle = BorderStyle.FixedSingle;
                        _Label[num].TextAlign = ContentAlignment.MiddleLeft;
                        _Label[num].BackColor = _form1.lbl_Color;
                        switch (_form1.cs51_ProductType_Value)
                        {
                            //Series23のみ "FIX制御 移行設定" のラベルを表示する
                            case 3: //Series23 2CH
                            case 7://Series23 1CH
                                _GroupBox[0].Controls.Add(_Label[num]);
                                break;
                        }
                        break;
                }
            }

            //・プログラムの初期設定 (LOCK) の項目名
            _Label[1].Text = Properties.Resources.id_cs14_Number_Of_Pattern;
            // Each dummy_txt assignment only sets that Form1 field; the text shown on the label
            // comes from the resource assigned just before it.
            _form1.dummy_txt = " パターン数";

            _Label[2].Text = Properties.Resources.id_cs14_Time_Unit;
            _form1.dummy_txt = " 時間単位";

            _Label[3].Text = Properties.Resources.id_cs14_Deley_Time;
            _form1.dummy_txt = " 遅延時間 [時:分]";

            _Label[4].Text = Properties.Resources.id_cs14_Input_Error_Mode;
            _form1.dummy_txt = " 入力異常モード";

            _Label[5].Text = Properties.Resources.id_cs14_Power_Failure_Compensation;
            _form1.dummy_txt = " 停電補償";

            _Label[6].Text = Properties.Resources.id_cs14_Advance_Mode;
            _form1.dummy_txt = " アドバンスモード";

            _Label[7].Text = Properties.Resources.id_cs14_Advance_Time_h_m;
            _form1.dummy_txt = " アドバンス時間 [時:分]"; 

            _Label[8].Text = Properties.Resources.id_cs14_Start_Pattern;
            _form1.dummy_txt = " スタートパターン";

            _Label[9].Text = Properties.Resources.id_cs14_Number_Of_Executions;
            _form1.dummy_txt = " 実行回数";

            //・パターンリンク の項目名
            _Label[10].Text = "No.";
            _Label[11].Text = "Pattern";
            // Numbers the rows: num 1 writes "1" into label 12, and num 20 writes "20" into label
            // 31.
            for (int num = 1; num <= 20; num++)
            {
                _Label[num + 11].Text = num.ToString();
            }

            //FIXモード切替
            switch (_form1.cs51_ProductType_Value)
            {
                // The FIX caption text is set only for the same product types whose label 32 was
                // added to the group box.
                case 3://Series23 2CH
                case 7://Series23 1CH
                    _Label[32].Text = Properties.Resources.id_cs14_FIX_Control_Switch_Setting; _form1.dummy_txt = "FIX制御 移行設定";
                    break;
            }

            //コンボボックスの生成
            _ComboBox = new ComboBoxEx[7];
            // Combos and time boxes are built interleaved, so indexes 0 and 1 are created first,
            // then Time_TextBox[0], then 2 to 4, then Time_TextBox[1], then 6, and finally 5.
            Time_TextBox = new MaskedTextBoxEx[2];
            for (int num = 0; num < 2; num++)
            {
                _ComboBox[num]                  = new ComboBoxEx();
                // Name holds the index as one digit, for example "3", and
                // cs14_Sub_CH_ComboBox_LostFocus parses it back to pick the field to store.
                _ComboBox[num].Name             = num.ToString("0");
                _ComboBox[num].Font             = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);

                switch (num)
                {
                    //パターン数
                    case 0:
                    case 1: //時間
                        // Combo 0 gets y 25 and combo 1 gets y 52. DropDownList keeps the user to
                        // the listed items, so SelectedIndex always refers to a known entry.
                        _ComboBox[num].Location         = new System.Drawing.Point(155, 25 + (num * 27));
                        _ComboBox[num].Size             = new System.Drawing.Size(91, 19);
                        _ComboBox[num].BorderColor      = Color.Gray;
                        _ComboBox[num].FlatStyle        = FlatStyle.Flat;
                        _ComboBox[num].BorderStyle      = System.Windows.Forms.ButtonBorderStyle.Solid;
                        _ComboBox[num].DropDownStyle    = System.Windows.Forms.ComboBoxStyle.DropDownList;
                        _GroupBox[0].Controls.Add(_ComboBox[num]);
                        break;
                }
            }
            //TextBoxだと表示が粗かったのでMaskedTextBoxへ変更
            Time_TextBox[0]                 = new MaskedTextBoxEx();
            // Named "0" so that the time handlers map it to the delay time.
            Time_TextBox[0].Name            = "0";
            Time_TextBox[0].AutoSize        = false;
            Time_TextBox[0].Location        = new Point(155, 73);
            Time_TextBox[0].Size            = new Size(91, 19);
            Time_TextBox[0].Font            = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
            Time_TextBox[0].BorderStyle     = BorderStyle.FixedSingle;
            Time_TextBox[0].TextAlign       = HorizontalAlignment.Center;
            // The mask takes four digits around a colon. The LostFocus handler strips the colon
            // and reads the digits as one hhmm number.
            Time_TextBox[0].Mask            = "00:00";
            _GroupBox[0].Controls.Add(Time_TextBox[0]);
            for (int num = 2; num < 5; num++)
            {
                _ComboBox[num]                  = new ComboBoxEx();
                _ComboBox[num].Name             = num.ToString("0");
                _ComboBox[num].Font             = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                switch (num)
                {
                    //入力異常モード
                    //停電補償
                    case 2:
                    case 3:
                        // Combo 2 gets y = 93 + 0 * 21 = 93 and combo 3 gets y = 114.
                        _ComboBox[num].Location         = new Point(155, 93 + ((num - 2) * 21));
                        _ComboBox[num].Size             = new Size(91, 19);
                        _ComboBox[num].BorderColor      = Color.Gray;
                        _ComboBox[num].FlatStyle        = FlatStyle.Flat;
                        _ComboBox[num].BorderStyle      = System.Windows.Forms.ButtonBorderStyle.Solid;
                        _ComboBox[num].DropDownStyle    = System.Windows.Forms.ComboBoxStyle.DropDownList;
                        _GroupBox[0].Controls.Add(_ComboBox[num]);
                        break;
                    //アドバンスモード
                    case 4:
                        // Combo 4 gets y = 99 + 2 * 21 = 141, which is 6 pixels lower than the
                        // spacing used for combos 2 and 3.
                        _ComboBox[num].Location         = new Point(155, 99 + ((num - 2) * 21));
                        _ComboBox[num].Size             = new Size(91, 19);
                        _ComboBox[num].BorderColor      = Color.Gray;
                        _ComboBox[num].FlatStyle        = FlatStyle.Flat;
                        _ComboBox[num].BorderStyle      = System.Windows.Forms.ButtonBorderStyle.Solid;
                        _ComboBox[num].DropDownStyle    = System.Windows.Forms.ComboBoxStyle.DropDownList;
                        _GroupBox[0].Controls.Add(_ComboBox[num]);
                        break;
                }
            }
            //TextBoxだと表示が粗かったのでMaskedTextBoxへ変更
            Time_TextBox[1]                 = new MaskedTextBoxEx();
            // Named "1" so that the time handlers map it to the advance time.
            Time_TextBox[1].Name            = "1";
            Time_TextBox[1].AutoSize        = false;
            Time_TextBox[1].Location        = new Point(155, 162);
            Time_TextBox[1].Size            = new Size(91, 19);
            Time_TextBox[1].Font            = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
            Time_TextBox[1].BorderStyle     = BorderStyle.FixedSingle;
            Time_TextBox[1].TextAlign       = HorizontalAlignment.Center;
            Time_TextBox[1].Mask            = "00:00";
            _GroupBox[0].Controls.Add(Time_TextBox[1]);
            // This loop runs once, for index 6; the combo is created for every product type so
            // that the event wiring loop can reach it.
            for (int num = 6; num < 7; num++)
            {
                _ComboBox[num] = new ComboBoxEx();
                _ComboBox[num].Name = num.ToString("0");
                _ComboBox[num].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                switch (num)
                {
                    //FIX制御 移行設定
                    case 6:
                        // Combo 6 is placed and added to group box 0 only for product types 3 and
                        // 7, at y 182 beside label 32.
                        switch (_form1.cs51_ProductType_Value)
                        {
                            case 3://Series23 2CH
                            case 7://Series23 1CH
                                _ComboBox[num].Location         = new Point(155, 182 + ((num - 6) * 21));
                                _ComboBox[num].Size             = new Size(91, 19);
                                _ComboBox[num].BorderColor      = Color.Gray;
                                _ComboBox[num].FlatStyle        = FlatStyle.Flat;
                                _ComboBox[num].BorderStyle      = System.Windows.Forms.ButtonBorderStyle.Solid;
                                _ComboBox[num].DropDownStyle    = System.Windows.Forms.ComboBoxStyle.DropDownList;
                                _GroupBox[0].Controls.Add(_ComboBox[num]);
                                break;
                        }
                        break;
                }
            }

            //スタートパターン
            _ComboBox[5] = new ComboBoxEx();
            // Combo 5 lists the start pattern. Its items are rebuilt from the channel's pattern
            // count whenever that count changes and on each Initialize_Sub_PROGRAM.
            _ComboBox[5].Name = "5";
            _ComboBox[5].Location = new System.Drawing.Point(155, 25);
            _ComboBox[5].Size = new System.Drawing.Size(91, 19);
            _ComboBox[5].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
            _ComboBox[5].BorderColor = Color.Gray;
            _ComboBox[5].FlatStyle = FlatStyle.Flat;
            _ComboBox[5].BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            _ComboBox[5].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            _GroupBox[2].Controls.Add(_ComboBox[5]);

            //テキストボックスの生成
            Pattern_Link_TextBox = new TextBoxEx[21];
            for (int num = 0; num < 21; num++)
            {
                Pattern_Link_TextBox[num] = new TextBoxEx();
                Pattern_Link_TextBox[num].AutoSize = false;
                // Two-digit names "00" to "20" let the pattern-link handlers parse a two-character
                // index.
                Pattern_Link_TextBox[num].Name = num.ToString("00");
                Pattern_Link_TextBox[num].Size = new Size(91, 19);
                Pattern_Link_TextBox[num].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                Pattern_Link_TextBox[num].TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                Pattern_Link_TextBox[num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

                switch (num)
                {
                    //パターンリンク
                    case 0:
                        Pattern_Link_TextBox[num].Location = new System.Drawing.Point(80, 25);

                        break;

                    default:
                        // Text box 1 gets y 73 and text box 20 gets y = 73 + 19 * 18 = 415, in
                        // line with row labels 12 and 31.
                        Pattern_Link_TextBox[num].Location = new System.Drawing.Point(80, 73 + ((num - 1) * 18));
                        break;
                }
                _GroupBox[1].Controls.Add(Pattern_Link_TextBox[num]);

            }


            //コンボボックスの中身を入れるとこ
            for (int num = 0; num <= _form1.cs14_MAX_Number_of_Pattern_Value; num++)
            {
                // Items run from "0" up to cs14_MAX_Number_of_Pattern_Value inclusive, so
                // SelectedIndex equals the pattern count itself. For example, index 4 means 4
                // patterns.
                _ComboBox[0].Items.Add(num.ToString());
            }

            // Index 0 is H/M and index 1 is M/S. The time-unit case in the LostFocus handler
            // switches the advance-time caption on these indexes.
            _ComboBox[1].Items.Add("H/M");
            _ComboBox[1].Items.Add("M/S");

            // The stored setting is the SelectedIndex, so reordering these items changes the
            // meaning of values already saved.
            _ComboBox[2].Items.Add("HLD");
            _ComboBox[2].Items.Add("RUN");
            _ComboBox[2].Items.Add("RESET");

            _ComboBox[3].Items.Add("RESET");
            _ComboBox[3].Items.Add("CONTINUE");

            _ComboBox[4].Items.Add("Step");
            _ComboBox[4].Items.Add("Time");

            // Combo 6 gets its two items only for product types 3 and 7. Initialize_Sub_PROGRAM
            // sets its SelectedIndex under the same test, because an index on an empty list would
            // be out of range.
            switch (_form1.cs51_ProductType_Value)
            {
                //FIXモード切替
                case 3://Series23 2CH
                case 7://Series23 1CH
                    _ComboBox[6].Items.Add("OFF");
                    _ComboBox[6].Items.Add("ON");
                    break;
            }

            //コントロールを作った後にsubクラスでフォーカスを移す(GotFocus)と
            //GotFocusだと触ってなくてもフォーカスの場合に何度も呼ばれるのでLostFocusで行なう
            for (int num = 0; num < 7; num++)
            {
                // Every combo saves on LostFocus. DropDownClosed bounces focus so that a choice
                // made from the list is saved at once.
                _ComboBox[num].LostFocus += new EventHandler(cs14_Sub_CH_ComboBox_LostFocus);
                _ComboBox[num].DropDownClosed += new EventHandler(cs14_Sub_CH_ComboBox_DropDownClosed);
            }
            // Only combo 0 also reports SelectedIndexChanged, straight to the form, which regroups
            // its tree by the per-channel pattern counts.
            _ComboBox[0].SelectedIndexChanged += new System.EventHandler(this._form1.cs14_Sub_CH_ComboBox_0_SelectedIndexChanged);

            for (int num = 0; num < 2; num++)
            {
                // The time boxes save on LostFocus, and their key handler uses Escape, Return and
                // arrow keys to steer focus.
                Time_TextBox[num].LostFocus             += new EventHandler(cs14_Sub_CH_Time_TextBox_LostFocus);
                Time_TextBox[num].PreviewKeyDown        += new PreviewKeyDownEventHandler(cs14_Sub_CH_Time_TextBox_PreviewKeyDown);
            }

            for (int num = 0; num < 21; num++)
            {
                // All 21 pattern-link boxes share one LostFocus handler and one key handler, which
                // tell them apart by Name.
                Pattern_Link_TextBox[num].LostFocus         += new EventHandler(cs14_Sub_CH_Pattern_Link_TextBox_LostFocus);
                Pattern_Link_TextBox[num].PreviewKeyDown    += new PreviewKeyDownEventHandler(cs14_Sub_CH_Pattern_Link_TextBox_PreviewKeyDown);
            }
        }

        //ComboBox LostFocus処理
        private void cs14_Sub_CH_ComboBox_LostFocus(object sender, EventArgs e)
        {
            // Stores the changed combo's value for channel sub_num. Changing the pattern count
            // also rearranges the shared pattern slots and several dependent settings.
            ComboBox combo = (ComboBox)sender;

            //コントロールの配列のオブジェクト識別番号 を切り出して数値型に変換する（コンボボックスの場合は、原則１桁数字　例）00_xxxx.Text⇒ 0 ）
            int i_num;
            // Reads the first character of Name, for example "0" gives 0. The result selects the
            // switch case below.
            i_num = int.Parse(_form1.Get_SubString(combo.Name, 0, 1));

            int W_Ptn_Old_Value1 = 0;
            int W_Ptn_Old_Value2 = 0;

            //イベント前の直前値を保持（パターン数の減少値用）・・・前回の値が「fromat」でも値が取れる（この時点では値が取れないだけでまだ変化前である）
            int W_Ptn_New_Value1 = 0;
            int W_Ptn_New_Value2 = 0;
            int W_Ptn_Step_Limit2 = 0;
            int W_Ptn_Step_Limit1 = 0;
            int W_Ptn_Sum1 = 0, W_Ptn_Sum2 = 0;

            //FormLoad後に実行（W_Panel毎に行われるイベントは制御）
            if (Create_Panel_Complete_flg == true)
            {
                // Runs only after Initialize_Sub_PROGRAM has finished. LostFocus raised while it
                // loads values is ignored, so loading cannot write the other channel's values
                // back.
                switch (i_num)
                {
                    case 0: //パターン数
                        //イベント前の直前値を保持
                        W_Ptn_Old_Value1 = _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern;
                        // The two counts are read before either is overwritten; the shift logic
                        // below needs both the old and the new split.
                        W_Ptn_Old_Value2 = _form1.cs14_Sub_CH[1].ComboBox_SelectIndex_Number_Of_Pattern;

                        switch (sub_num)
                        {
                            // The two channels always share cs14_MAX_Number_of_Pattern_Value
                            // slots. For example, with a maximum of 10, choosing 4 on CH1 gives
                            // CH1 4 and CH2 6.
                            case 0:     //CH1

                                //APCのパターン数
                                _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern = combo.SelectedIndex;

                                //BPCのパターン数
                                _form1.cs14_Sub_CH[1].ComboBox_SelectIndex_Number_Of_Pattern = _form1.cs14_MAX_Number_of_Pattern_Value - combo.SelectedIndex;

                                //更新後の値を保持
                                W_Ptn_New_Value1 = _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern;
                                // From here on, New_Value1 + New_Value2 equals the maximum, and
                                // Old_Value1 + Old_Value2 equals it too if the stored counts
                                // already added up.
                                W_Ptn_New_Value2 = _form1.cs14_Sub_CH[1].ComboBox_SelectIndex_Number_Of_Pattern;
                                break;
                            // On the CH2 panel the selection sets CH2's count, and CH1 gets the
                            // remainder of the maximum.
                            case 1:     //CH2

                                //APCのパターン数
                                _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern = _form1.cs14_MAX_Number_of_Pattern_Value - combo.SelectedIndex;

                                //BPCのパターン数
                                _form1.cs14_Sub_CH[1].ComboBox_SelectIndex_Number_Of_Pattern = combo.SelectedIndex;

                                //更新後の値を保持
                                W_Ptn_New_Value1 = _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern;
                                W_Ptn_New_Value2 = _form1.cs14_Sub_CH[1].ComboBox_SelectIndex_Number_Of_Pattern;
                                break;
                        }

                        //パターンリンク値初期化
                        for (int j = 0; j < 21; j++)
                        {
                            // Every pattern link of both channels is zeroed, because the pattern
                            // numbers they refer to no longer point to the same slots.
                            _form1.cs14_Sub_CH[0].TextBox_Value_Pattern[j] = 0;
                            _form1.cs14_Sub_CH[1].TextBox_Value_Pattern[j] = 0;

                            // Only this panel's text boxes are redrawn. The other channel's zeroed
                            // links appear when its panel is next loaded.
                            Show_Pattern_Link_TextBox(j);
                        }

                        //CH1のパターン数が増えた場合
                        if (W_Ptn_Old_Value1 < W_Ptn_New_Value1)
                        {
                            ///デクリメント
                            for (int j = (W_Ptn_New_Value2 - 1); j >= 0; j--)
                            {
                                //上位にシフトしていく
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_Number_Of_Step =
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j - (W_Ptn_Old_Value2 - W_Ptn_New_Value2)].TextBox_Value_Number_Of_Step;
                                // CH1 grew, so CH2's block moves up. The source index works out to
                                // Old_Value1 + j. For example, 3→5 on CH1 with CH2 7→5 copies
                                // slots 7..3 into 9..5, highest first, so no source is overwritten
                                // before it is read.
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_Start_Step =
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j - (W_Ptn_Old_Value2 - W_Ptn_New_Value2)].TextBox_Value_Start_Step;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_Number_Of_Pattern_Executions =
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j - (W_Ptn_Old_Value2 - W_Ptn_New_Value2)].TextBox_Value_Number_Of_Pattern_Executions;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].ComboBox_SelectIndex_PV_Start =
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j - (W_Ptn_Old_Value2 - W_Ptn_New_Value2)].ComboBox_SelectIndex_PV_Start;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_Step_Loop_Start_step =
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j - (W_Ptn_Old_Value2 - W_Ptn_New_Value2)].TextBox_Value_Step_Loop_Start_step;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_Step_Loop_End_step =
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j - (W_Ptn_Old_Value2 - W_Ptn_New_Value2)].TextBox_Value_Step_Loop_End_step;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_Step_Loop_Number_Of_Executions =
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j - (W_Ptn_Old_Value2 - W_Ptn_New_Value2)].TextBox_Value_Step_Loop_Number_Of_Executions;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_Guarantee_Soak_Zone =
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j - (W_Ptn_Old_Value2 - W_Ptn_New_Value2)].TextBox_Value_Guarantee_Soak_Zone;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_Guarantee_Soak_Time =
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j - (W_Ptn_Old_Value2 - W_Ptn_New_Value2)].TextBox_Value_Guarantee_Soak_Time;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].Time_Chart_xZoom_Start =
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j - (W_Ptn_Old_Value2 - W_Ptn_New_Value2)].Time_Chart_xZoom_Start;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].Time_Chart_xZoom_End =
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j - (W_Ptn_Old_Value2 - W_Ptn_New_Value2)].Time_Chart_xZoom_End;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j]._Panel_Mode =
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j - (W_Ptn_Old_Value2 - W_Ptn_New_Value2)]._Panel_Mode;

                                //配列誌のみで使用しているもの
                                Array.Copy(_form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j - (W_Ptn_Old_Value2 - W_Ptn_New_Value2)].TextBox_Value_EV_DO, _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_EV_DO, 16);
                                Array.Copy(_form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j - (W_Ptn_Old_Value2 - W_Ptn_New_Value2)].TextBox_Value_SV, _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_SV, 401);
                                Array.Copy(_form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j - (W_Ptn_Old_Value2 - W_Ptn_New_Value2)].TextBox_Value_Time, _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_Time, 401);
                                Array.Copy(_form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j - (W_Ptn_Old_Value2 - W_Ptn_New_Value2)].ComboBox_SelectedIndex_PID, _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].ComboBox_SelectedIndex_PID, 401);
                                Array.Copy(_form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j - (W_Ptn_Old_Value2 - W_Ptn_New_Value2)].TextBox_Value_On_Step, _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_On_Step, 8);
                                Array.Copy(_form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j - (W_Ptn_Old_Value2 - W_Ptn_New_Value2)].TextBox_Value_On_Time, _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_On_Time, 8);
                                Array.Copy(_form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j - (W_Ptn_Old_Value2 - W_Ptn_New_Value2)].TextBox_Value_Off_Step, _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_Off_Step, 8);
                                Array.Copy(_form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j - (W_Ptn_Old_Value2 - W_Ptn_New_Value2)].TextBox_Value_Off_Time, _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_Off_Time, 8);
                            }

                            // The slots from Old_Value1 to New_Value1 - 1 are now new CH1
                            // patterns. In the example above, slots 3 and 4 are reset to defaults.
                            for (int j = 0; j < (W_Ptn_New_Value1 - W_Ptn_Old_Value1); j++)
                            {
                                //下位への領域クリア
                                _form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].my_CH_Number = 0;
                                // Step count 0 and start step 0; the executions count and loop
                                // fields default to 1.
                                _form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_Number_Of_Step = 0;
                                _form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_Start_Step = 0;
                                _form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_Number_Of_Pattern_Executions = 1;
                                _form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].ComboBox_SelectIndex_PV_Start = 0;
                                _form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_Step_Loop_Start_step = 1;
                                _form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_Step_Loop_End_step = 1;
                                _form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_Step_Loop_Number_Of_Executions = 1;
                                _form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_Guarantee_Soak_Zone = 0;
                                _form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_Guarantee_Soak_Time = 0;
                                _form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].Time_Chart_xZoom_Start = 0;
                                _form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].Time_Chart_xZoom_End = 0;
                                _form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j]._Panel_Mode = 0;

                                for (int k = 0; k < 16; k++)
                                {
                                    // Each of the 16 event outputs gets a default set by the mode
                                    // chosen in cs07_Sub_EVENT_DO[k]. A mode not listed leaves the
                                    // slot's previous value.
                                    switch (_form1.cs07_Sub_EVENT_DO[k].ComboBox_Text_OperationMode)
                                    {
                                        //接点出力(DEV)は値を「integerの 正 の値」をdoubleに変換した値にする
                                        case "DEV Hi":
                                        case "DEV Out":
                                        case "DEV In":
                                            // DEV modes store the fixed value 25000, and DEV Low
                                            // stores -25000.
                                            _form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_EV_DO[k] = 25000;
                                            break;
                                        //接点出力(DEV)は値を「integerの 負 の値」をdoubleに変換した値にする
                                        case "DEV Low":
                                            _form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_EV_DO[k] = -25000;
                                            break;
                                        //レンジで変換
                                        case "PV Hi":
                                        case "SV Hi":
                                            // PV and SV limits take CH1's scale maximum or minimum
                                            // from cs03_Sub_UNIT_RANGE[0], because these slots now
                                            // belong to CH1.
                                            _form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_EV_DO[k] = _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Max;
                                            break;
                                        //レンジで変換
                                        case "PV Low":
                                        case "SV Low":
                                            _form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_EV_DO[k] = _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Min;
                                            break;
                                        case "Posi.H":
                                            // Posi.H defaults to 100 and Posi.L defaults to 0.
                                            _form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_EV_DO[k] = 100;
                                            break;
                                        case "Posi.L":
                                            _form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_EV_DO[k] = 0;
                                            break;
                                    }
                                }

                                // The step tables and on/off tables are zeroed over the same
                                // lengths that the shift copies: 401 and 8 entries.
                                Array.Clear(_form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_SV, 0, 401);
                                Array.Clear(_form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_Time, 0, 401);
                                Array.Clear(_form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].ComboBox_SelectedIndex_PID, 0, 401);
                                Array.Clear(_form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_On_Step, 0, 8);
                                Array.Clear(_form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_On_Time, 0, 8);
                                Array.Clear(_form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_Off_Step, 0, 8);
                                Array.Clear(_form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_Off_Time, 0, 8);

                            }
                        }
                        //CH1のパターン数が減った又は変わらない場合
                        else
                        {
                            // CH1 shrank or stayed the same, so CH2's old patterns move down. For
                            // example, 5→3 on CH1 copies old slots 5.. into 3... Ascending j is
                            // used because each destination lies at or below its source.
                            for (int j = 0; j < W_Ptn_Old_Value2; j++)
                            {
                                // The moved slots are marked as channel 1, which is the second
                                // channel in zero-based numbering.
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].my_CH_Number = 1;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_Number_Of_Step = _form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_Number_Of_Step;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_Start_Step = _form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_Start_Step;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_Number_Of_Pattern_Executions = _form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_Number_Of_Pattern_Executions;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].ComboBox_SelectIndex_PV_Start = _form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].ComboBox_SelectIndex_PV_Start;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_Step_Loop_Start_step = _form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_Step_Loop_Start_step;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_Step_Loop_End_step = _form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_Step_Loop_End_step;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_Step_Loop_Number_Of_Executions = _form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_Step_Loop_Number_Of_Executions;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_Guarantee_Soak_Zone = _form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_Guarantee_Soak_Zone;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_Guarantee_Soak_Time = _form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_Guarantee_Soak_Time;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].Time_Chart_xZoom_Start = _form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].Time_Chart_xZoom_Start;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].Time_Chart_xZoom_End = _form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].Time_Chart_xZoom_End;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j]._Panel_Mode = _form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j]._Panel_Mode;

                                //配列誌のみで使用しているもの
                                Array.Copy(_form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_EV_DO, _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_EV_DO, 16);
                                // Arrays are copied element by element into the destination slot's
                                // own arrays, the same as in the growing branch.
                                Array.Copy(_form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_SV, _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_SV, 401);
                                Array.Copy(_form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_Time, _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_Time, 401);
                                Array.Copy(_form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].ComboBox_SelectedIndex_PID, _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].ComboBox_SelectedIndex_PID, 401);
                                Array.Copy(_form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_On_Step, _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_On_Step, 8);
                                Array.Copy(_form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_On_Time, _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_On_Time, 8);
                                Array.Copy(_form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_Off_Step, _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_Off_Step, 8);
                                Array.Copy(_form1.cs15_Sub_PTN[W_Ptn_Old_Value1 + j].TextBox_Value_Off_Time, _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_Off_Time, 8);
                            }

                            // CH2 grew by New_Value2 - Old_Value2 slots. These new slots sit after
                            // its moved block, from New_Value1 + Old_Value2 onward. When the
                            // counts are unchanged, this loop does not run.
                            for (int j = 0; j < (W_Ptn_New_Value2 - W_Ptn_Old_Value2); j++)
                            {
                                //下位への領域クリア
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + W_Ptn_Old_Value2 + j].my_CH_Number = 1;
                                // These defaults match the CH1 reset above, except that the slot
                                // is marked as channel 1.
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + W_Ptn_Old_Value2 + j].TextBox_Value_Number_Of_Step = 0;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + W_Ptn_Old_Value2 + j].TextBox_Value_Start_Step = 0;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + W_Ptn_Old_Value2 + j].TextBox_Value_Number_Of_Pattern_Executions = 1;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + W_Ptn_Old_Value2 + j].ComboBox_SelectIndex_PV_Start = 0;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + W_Ptn_Old_Value2 + j].TextBox_Value_Step_Loop_Start_step = 1;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + W_Ptn_Old_Value2 + j].TextBox_Value_Step_Loop_End_step = 1;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + W_Ptn_Old_Value2 + j].TextBox_Value_Step_Loop_Number_Of_Executions = 1;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + W_Ptn_Old_Value2 + j].TextBox_Value_Guarantee_Soak_Zone = 0;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + W_Ptn_Old_Value2 + j].TextBox_Value_Guarantee_Soak_Time = 0;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + W_Ptn_Old_Value2 + j].Time_Chart_xZoom_Start = 0;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + W_Ptn_Old_Value2 + j].Time_Chart_xZoom_End = 0;
                                _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + W_Ptn_Old_Value2 + j]._Panel_Mode = 0;

                                for (int k = 0; k < 16; k++)
                                {
                                    switch (_form1.cs07_Sub_EVENT_DO[k].ComboBox_Text_OperationMode)
                                    {
                                        //接点出力(DEV)は値を「integerの 正 の値」をdoubleに変換した値にする
                                        case "DEV Hi":
                                        case "DEV Out":
                                        case "DEV In":
                                            _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + W_Ptn_Old_Value2 + j].TextBox_Value_EV_DO[k] = 25000;
                                            break;
                                        //接点出力(DEV)は値を「integerの 負 の値」をdoubleに変換した値にする
                                        case "DEV Low":
                                            _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + W_Ptn_Old_Value2 + j].TextBox_Value_EV_DO[k] = -25000;
                                            break;
                                        //レンジで変換
                                        case "PV Hi":
                                        case "SV Hi":
                                            // The limits come from cs03_Sub_UNIT_RANGE[1], the
                                            // second channel's range, because these slots belong
                                            // to CH2.
                                            _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + W_Ptn_Old_Value2 + j].TextBox_Value_EV_DO[k] = _form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Max;
                                            break;
                                        //レンジで変換
                                        case "PV Low":
                                        case "SV Low":
                                            _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + W_Ptn_Old_Value2 + j].TextBox_Value_EV_DO[k] = _form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Min;
                                            break;
                                        case "Posi.H":
                                            _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + W_Ptn_Old_Value2 + j].TextBox_Value_EV_DO[k] = 100;
                                            break;
                                        case "Posi.L":
                                            _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + W_Ptn_Old_Value2 + j].TextBox_Value_EV_DO[k] = 0;
                                            break;
                                    }
                                }

                                // The new CH2 slots get the same zeroed tables as new CH1 slots.
                                Array.Clear(_form1.cs15_Sub_PTN[W_Ptn_New_Value1 + W_Ptn_Old_Value2 + j].TextBox_Value_SV, 0, 401);
                                Array.Clear(_form1.cs15_Sub_PTN[W_Ptn_New_Value1 + W_Ptn_Old_Value2 + j].TextBox_Value_Time, 0, 401);
                                Array.Clear(_form1.cs15_Sub_PTN[W_Ptn_New_Value1 + W_Ptn_Old_Value2 + j].ComboBox_SelectedIndex_PID, 0, 401);
                                Array.Clear(_form1.cs15_Sub_PTN[W_Ptn_New_Value1 + W_Ptn_Old_Value2 + j].TextBox_Value_On_Step, 0, 8);
                                Array.Clear(_form1.cs15_Sub_PTN[W_Ptn_New_Value1 + W_Ptn_Old_Value2 + j].TextBox_Value_On_Time, 0, 8);
                                Array.Clear(_form1.cs15_Sub_PTN[W_Ptn_New_Value1 + W_Ptn_Old_Value2 + j].TextBox_Value_Off_Step, 0, 8);
                                Array.Clear(_form1.cs15_Sub_PTN[W_Ptn_New_Value1 + W_Ptn_Old_Value2 + j].TextBox_Value_Off_Time, 0, 8);


                            }
                        }

                        // The step budget per channel is its pattern count times 20 for the first
                        // pair of Const_Values cases, and times 15 for the second pair. For the
                        // product types listed first, the limits stay 0.
                        switch (_form1.cs51_ProductType_Value)
                        {
                            case 2: //Series22 2CH
                            case 5: //Series22 1CH
                            case 0: //Series21 2CH
                            case 4: //Series21 1CH
                                break;

                            case (int)Const_Values.SR23_FP23_SR23_Rs485_Mul: //Series23 2CH
                            case (int)Const_Values.SR23_FP23_RKC: //Series24 2CH
                                W_Ptn_Step_Limit1 = _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern * 20;
                                W_Ptn_Step_Limit2 = _form1.cs14_Sub_CH[1].ComboBox_SelectIndex_Number_Of_Pattern * 20;
                                break;

                            case (int)Const_Values.FP23C_FP23_FP23C_Rs485_Mul:
                            case (int)Const_Values.FP23C_SR23_FP23C_Rs485_Mul:
                                W_Ptn_Step_Limit1 = _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern * 15;
                                W_Ptn_Step_Limit2 = _form1.cs14_Sub_CH[1].ComboBox_SelectIndex_Number_Of_Pattern * 15;
                                break;
                        }

                        // CH1's patterns occupy slots 0 to count1 - 1, and CH2's follow from
                        // New_Value1.
                        W_Ptn_Sum1 = 0; W_Ptn_Sum2 = 0;

                        //集計
                        for (int j = 0; j < _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern; j++)
                        {
                            // Totals the steps that CH1 now uses across its patterns.
                            W_Ptn_Sum1 += _form1.cs15_Sub_PTN[j].TextBox_Value_Number_Of_Step;
                        }

                        // Sums CH2's step counts, which start at slot W_Ptn_New_Value1.
                        for (int j = 0; j < _form1.cs14_Sub_CH[1].ComboBox_SelectIndex_Number_Of_Pattern; j++)
                        {
                            W_Ptn_Sum2 += _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_Number_Of_Step;
                        }

                        // The step budget is enforced only when cs01_RadioButton_SelectIndex_Input
                        // is 3. In other cases the step counts are left as shifted.
                        if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
                        {
                            //設定の下げ超えてるか否かのチェック
                            if (W_Ptn_Sum1 > W_Ptn_Step_Limit1)         //集計値のトータルが総ステップに超えている場合
                            {
                                //デクリメント
                                for (int j = (_form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern - 1); j >= 0; j--)    //集計
                                {
                                    // Steps are removed from the last pattern backward. Any
                                    // pattern whose removal still leaves the total above the limit
                                    // is zeroed outright.
                                    if (W_Ptn_Sum1 - _form1.cs15_Sub_PTN[j].TextBox_Value_Number_Of_Step > W_Ptn_Step_Limit1)    //パターンステップの計が超えるまで
                                    {
                                        W_Ptn_Sum1 -= _form1.cs15_Sub_PTN[j].TextBox_Value_Number_Of_Step;     //計を計算（計から当該パターンステップを降る）
                                        _form1.cs15_Sub_PTN[j].TextBox_Value_Number_Of_Step = 0;        //下位にシフトしていく
                                    }
                                    else
                                    {
                                        // The pattern that crosses the limit loses only the
                                        // excess. For example, with a limit of 60 and steps 50,
                                        // 30, 20: slot 2 is zeroed (total 80), then slot 1 drops
                                        // by 20 to 10, leaving a total of 60.
                                        _form1.cs15_Sub_PTN[j].TextBox_Value_Number_Of_Step -= W_Ptn_Sum1 - W_Ptn_Step_Limit1;     //当該ステップ　－　（計 - 総ステップ数） = ステップ数として入れる
                                        break;
                                    }
                                }
                            }

                            //設定の下げ超えてるか否かのチェック
                            if (W_Ptn_Sum2 > W_Ptn_Step_Limit2)         //総ステップに超えている場合
                            {
                                //デクリメント
                                for (int j = (_form1.cs14_Sub_CH[1].ComboBox_SelectIndex_Number_Of_Pattern - 1); j >= 0; j--)    //集計
                                {
                                    // CH2 is trimmed the same way, counting from its block start
                                    // at New_Value1.
                                    if (W_Ptn_Sum2 - _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_Number_Of_Step > W_Ptn_Step_Limit2)    //超えるまで
                                    {
                                        W_Ptn_Sum2 -= _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_Number_Of_Step;     //計　-　当該ステップ = 集計
                                        _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_Number_Of_Step = 0;
                                    }
                                    else
                                    {
                                        _form1.cs15_Sub_PTN[W_Ptn_New_Value1 + j].TextBox_Value_Number_Of_Step -= W_Ptn_Sum2 - W_Ptn_Step_Limit2;     //ステップ数を計から
                                        break;
                                    }
                                }
                            }
                        }


                        //===スタートパターンコンボボックス中身操作===
                        if (_form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Start_Pattern > _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern - 1)
                        {
                            // A start pattern past the new count falls back to index 0 for each
                            // channel. A count of 0 also resets it, since any index ≥ 0 exceeds
                            // -1.
                            _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Start_Pattern = 0;
                        }
                        if (_form1.cs14_Sub_CH[1].ComboBox_SelectIndex_Start_Pattern > _form1.cs14_Sub_CH[1].ComboBox_SelectIndex_Number_Of_Pattern - 1)
                        {
                            _form1.cs14_Sub_CH[1].ComboBox_SelectIndex_Start_Pattern = 0;
                        }
                        //一旦、空にする
                        _ComboBox[5].SelectedIndex = -1;

                        // The index is cleared before the items are, so the list is empty with
                        // nothing selected before it is refilled.
                        _ComboBox[5].Items.Clear();

                        //コンボボックスを構築
                        if (_form1.cs14_Sub_CH[sub_num].ComboBox_SelectIndex_Number_Of_Pattern > 0)
                        {
                            // Items run "1".."count", so SelectedIndex is the start pattern minus
                            // one. For example, index 2 is pattern 3.
                            for (int j = 1; j <= _form1.cs14_Sub_CH[sub_num].ComboBox_SelectIndex_Number_Of_Pattern; j++)
                            {
                                _ComboBox[5].Items.Add(j.ToString());
                            }
                        }
                        else
                        {
                            // With no patterns, a lone "1" item keeps index 0 valid for the
                            // assignment below.
                            _ComboBox[5].Items.Add("1");
                            _ComboBox[5].SelectedIndex = 0;
                        }               //「0」が存在すればInvalidOperation　Except回避のため

                        // The reset above keeps the stored index below the item count, so this
                        // assignment stays in range.
                        _ComboBox[5].SelectedIndex = _form1.cs14_Sub_CH[sub_num].ComboBox_SelectIndex_Start_Pattern;

                        // Updates the form's pattern-count flag for this channel before the enable
                        // test below reads it.
                        Refresh_Start_Pattern();

                        //CH1かCH2か
                        switch (sub_num)
                        {
                            // The start-pattern combo is usable only when the channel has patterns
                            // and the form's DI-mode flag for that channel is 1.
                            case 0: //CH1
                                //パターン数が 0 と 選択されてる運転モード:HOLD以外ならコンボボックスをEnableTrueにする
                                if (_form1.cs08_Check_Start_Pattern_Conditions_CH1_Value_by_Number_of_Pattern == 1 &&
                                    _form1.cs08_Check_Start_Pattern_Conditions_CH1_Value_by_DI_Mode == 1)
                                {
                                    _ComboBox[5].Enabled = true;
                                }
                                else
                                {
                                    _ComboBox[5].Enabled = false;
                                }
                                break;
                            case 1: //CH2
                                //パターン数が 0 と 選択されてる運転モード:HOLD以外ならコンボボックスをEnableTrueにする
                                if (_form1.cs08_Check_Start_Pattern_Conditions_CH2_Value_by_Number_of_Pattern == 1 &&
                                    _form1.cs08_Check_Start_Pattern_Conditions_CH2_Value_by_DI_Mode == 1)
                                {
                                    _ComboBox[5].Enabled = true;
                                }
                                else
                                {
                                    _ComboBox[5].Enabled = false;
                                }
                                break;
                        }

                        //===FIXモードセレクタ 押下ブロック連動===
                        //APCパターン数が 0 の場合APC側は固定で自動的に(M)FIXモード中
                        if (_form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern == 0)
                        {
                            // With no CH1 patterns, CH1's FIX mode is forced to 1. CH2's FIX mode
                            // is set to 0 if any of the 10 function-key entries is "FIX" on CH2 or
                            // CH1+2.
                            _form1.cs12_Sub_FIX_MODE[0].ComboBox_SelectIndex_FIX_Mode = 1;      //(M)FIXモードを強制的にFIXにする

                            for (int j = 0; j < 10; j++)
                            {
                                //ファンクションキー設定値が「FIX」の状態で かつ運転モードが「CH2」又は「CH1+2」であるか否か
                                if ((_form1.cs08_ComboBox_Text_DI_Mode[j] == "FIX") && ((_form1.cs08_ComboBox_Text_CH[j] == "CH2") || (_form1.cs08_ComboBox_Text_CH[j] == "CH1+2")))
                                {
                                    _form1.cs12_Sub_FIX_MODE[1].ComboBox_SelectIndex_FIX_Mode = 0;  //(M)FIXモードを解除する
                                }
                            }
                        }
                        //BPCパターン数が 0 の場合BPC側は固定で自動的に(M)FIXモード中
                        else if (_form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern == _form1.cs14_MAX_Number_of_Pattern_Value)
                        {
                            // CH1 holding the whole maximum means that CH2 has no patterns. This
                            // mirrors the branch above with the channels swapped.
                            for (int j = 0; j < 10; j++)
                            {
                                //ファンクションキー設定値が「FIX」の状態で かつ運転モードが「CH1」又は「CH1+2」であるか否か
                                if ((_form1.cs08_ComboBox_Text_DI_Mode[j] == "FIX") && ((_form1.cs08_ComboBox_Text_CH[j] == "CH1") || (_form1.cs08_ComboBox_Text_CH[j] == "CH1+2")))
                                {
                                    _form1.cs12_Sub_FIX_MODE[0].ComboBox_SelectIndex_FIX_Mode = 0;  //(M)FIXモードを解除する
                                }
                            }
                            // CH2's FIX mode is forced to 1 after the key loop, so the loop only
                            // affects CH1.
                            _form1.cs12_Sub_FIX_MODE[1].ComboBox_SelectIndex_FIX_Mode = 1;      //(M)FIXモードを強制的にFIXにする
                        }
                        //両方パターン数が あるなら
                        else
                        {
                            // When both channels have patterns, only the edited channel's FIX mode
                            // is reset to 0, and only if a "FIX" key targets that channel.
                            switch (sub_num)
                            {
                                case 0:     //CH1
                                    for (int j = 0; j < 10; j++)
                                    {
                                        if ((_form1.cs08_ComboBox_Text_DI_Mode[j] == "FIX") && ((_form1.cs08_ComboBox_Text_CH[j] == "CH1") || (_form1.cs08_ComboBox_Text_CH[j] == "CH1+2")))
                                        {
                                            _form1.cs12_Sub_FIX_MODE[0].ComboBox_SelectIndex_FIX_Mode = 0;  //(M)FIXモードを解除する
                                        }
                                    }
                                    break;
                                case 1:     //CH2
                                    for (int j = 0; j < 10; j++)
                                    {
                                        if ((_form1.cs08_ComboBox_Text_DI_Mode[j] == "FIX") && ((_form1.cs08_ComboBox_Text_CH[j] == "CH2") || (_form1.cs08_ComboBox_Text_CH[j] == "CH1+2")))
                                        {
                                            _form1.cs12_Sub_FIX_MODE[1].ComboBox_SelectIndex_FIX_Mode = 0;  //(M)FIXモードを解除する
                                        }
                                    }
                                    break;
                            }
                        }

                        // The form regroups the tree by the counts stored above. Its
                        // SelectedIndexChanged hook sees them only when the list closes (running
                        // this save) before the change is reported; Mono reports the change first,
                        // so the form is told here as well. A second call finds nothing to move.
                        _form1.cs14_Sub_CH_ComboBox_0_SelectedIndexChanged(combo, e);
                        break;

                    case 1:  //時間単位のコンボ

                        // The stored value is the list index: 0 is H/M and 1 is M/S.
                        _form1.cs14_Sub_CH[sub_num].ComboBox_SelectIndex_Time_Unit = _ComboBox[i_num].SelectedIndex;

                        //アドバンス時間の表記の変更
                        switch (_form1.cs14_Sub_CH[sub_num].ComboBox_SelectIndex_Time_Unit)
                        {
                            // Only the caption of the advance time changes. The stored hhmm number
                            // is kept as it is, and its digits are read in the new unit.
                            case 0:  //H/M
                                //アドバンス時間 ラベル
                                _Label[7].Text = Properties.Resources.id_cs14_Advance_Time_h_m;
                                _form1.dummy_txt = " アドバンス時間 [時:分]";

                                break;

                            case 1:  //M/S
                                //アドバンス時間 ラベル
                                _Label[7].Text = Properties.Resources.id_cs14_Advance_Time_m_s;
                                _form1.dummy_txt = " アドバンス時間 [分:秒]";

                                break;

                        }
                        break;


                    case 2:  //入力異常モードのコンボ
                        // Each remaining combo stores its SelectedIndex unchanged into the
                        // matching per-channel field.
                        _form1.cs14_Sub_CH[sub_num].ComboBox_SelectIndex_Input_Error_Mode = _ComboBox[i_num].SelectedIndex;
                        break;

                    case 3:  //停電補償のコンボ
                        _form1.cs14_Sub_CH[sub_num].ComboBox_SelectIndex_Power_Failure_Compensation = _ComboBox[i_num].SelectedIndex;
                        break;

                    case 4:  //アドバンスモードのコンボ
                        // The advance mode index: 0 is Step and 1 is Time, in the order the items
                        // were added.
                        _form1.cs14_Sub_CH[sub_num].ComboBox_SelectIndex_Advance_Mode = _ComboBox[i_num].SelectedIndex;
                        break;

                    case 5:  //スタートパターンのコンボ
                        // Stores the zero-based start index, which is the pattern number minus
                        // one.
                        _form1.cs14_Sub_CH[sub_num].ComboBox_SelectIndex_Start_Pattern = _ComboBox[i_num].SelectedIndex;
                        break;

                    case 6: //FIX制御のコンボ
                        // Reached only for combo 6, which receives focus only when it was added to
                        // the panel for product types 3 and 7.
                        _form1.cs14_Sub_CH[sub_num].ComboBox_SelectIndex_FIX_Control_Switch_Setting = _ComboBox[i_num].SelectedIndex;
                        break;
                }

            }

        }

        //======ComboBox DropDownClosed======
        private void cs14_Sub_CH_ComboBox_DropDownClosed(object sender, EventArgs e)
        {
            // Moving focus to the base panel raises the combo's LostFocus, which stores the choice
            // right after the list closes. Focusing the combo again returns the user to it.
            ComboBox combo;
            int i_num;

            combo = (ComboBox)sender;
            //コントロールの配列のオブジェクト識別番号 を切り出して数値型に変換する（コンボボックスの場合は、原則１桁数字　例）00_xxxx.Text⇒ 0 ）
            i_num = int.Parse(_form1.Get_SubString(combo.Name, 0, 1));

            //配列Text_XxxxxをBoxでクリックしたサブバネルにフォーカスする為　何処かにフォーカスを持っていく必要がある。
            _form1.Base_Panel.Focus();

            //この時フォーカスが外れていたがフォーカスを外れたままにならない様にcombo[i_num]に再フォーカスする
            _ComboBox[i_num].Focus();
        }

        //テキストボックスLostFocus処理
        private void cs14_Sub_CH_Time_TextBox_LostFocus(object sender, System.EventArgs e)
        {
            //コントロール名取得
            MaskedTextBoxEx textbox = (MaskedTextBoxEx)sender;

            //コントロールの配列のオブジェクト識別番号 を切り出して数値型に変換する（テキストボックスの場合は、最前列２桁　例）00_BBB.Text⇒ 00 ）
            int i_num;
            // Reads the first character of Name ("0" or "1") to choose between the delay time and
            // the advance time.
            i_num = int.Parse(_form1.Get_SubString(textbox.Name, 0, 1));

            int number;
            int w_hour = 0, w_min = 0;

            // A LostFocus caused by Escape skips the parsing, and the redisplay at the end
            // restores the stored value.
            if (Key_Escape_Pushed_flg == false)
            {
                //文字列変数からByteの整数を変換して取得
                if (int.TryParse(Time_TextBox[i_num].Text.Replace(":", ""), out number))
                {
                    // The digits are read as hhmm. For example, "01:75" becomes 175, so the hour
                    // is 1 and the minute is 75.
                    w_hour = number / 100;       //エリア1～2から除算結果 = 時
                    w_min = number % 100;        //エリア3～4から余り = 分

                    // Minutes above 59 carry one hour: 1:75 becomes 2:15. If the text does not
                    // parse, both stay 0.
                    if (w_min > 59)
                    {
                        w_hour += 1;
                        w_min -= 60;
                    }
                }

                switch (i_num)
                {
                    case 0: //遅延時間
                        // The hour can reach 100 only through the carry, for example "99:75". That
                        // value is not stored, and the redisplay shows the old one.
                        if (w_hour < 100)
                        {
                            // Stored as one hhmm integer: 2 hours 15 minutes is 215.
                            _form1.cs14_Sub_CH[sub_num].TextBox_Value_Delay_Time = w_hour * 100 + w_min;
                        }
                        break;

                    case 1: //アドバンス時間
                        if (w_hour < 100)
                        {
                            _form1.cs14_Sub_CH[sub_num].TextBox_Value_Advance_Time = w_hour * 100 + w_min;
                        }
                        break;
                }
            }
            else
            {
                //Escapeキーを押した時の専用処理
                Key_Escape_Pushed_flg = false;
            }

            // Always rewrites the box from the stored value, so an entry that was rejected or
            // cancelled is replaced by the stored one.
            Show_Time_TextBox(i_num);
        }

        //テキストボックスPreviewKeyDown処理
        private void cs14_Sub_CH_Time_TextBox_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            //コントロール名取得
            MaskedTextBoxEx textbox = (MaskedTextBoxEx)sender;

            //コントロールの配列のオブジェクト識別番号 を切り出して数値型に変換する（テキストボックスの場合は、最前列２桁　例）00_BBB.Text⇒ 00 ）
            int i_num;
            // Parses the same one-digit index as the LostFocus handler.
            i_num = int.Parse(_form1.Get_SubString(textbox.Name, 0, 1));

            //Shitfキーを押したときはなにもしない
            if (e.Shift == false)
            {
                // Keys pressed with Shift held reach none of these cases.
                switch (e.KeyCode)
                {
                    // F2 puts the caret at the end of the text without changing it.
                    case System.Windows.Forms.Keys.F2:
                        //キャレットを末尾へ
                        Time_TextBox[i_num].SelectionStart = Time_TextBox[i_num].TextLength;
                        break;

                    // The flag is set before focus bounces. The LostFocus raised by the bounce
                    // then sees it, skips saving, clears it and redisplays the stored value.
                    case System.Windows.Forms.Keys.Escape:
                        Key_Escape_Pushed_flg = true;
                        _form1.Base_Panel.Focus();
                        Time_TextBox[i_num].Focus();
                        break;

                    // Return commits through the LostFocus raised by the bounce, then selects the
                    // reformatted text for the next entry.
                    case System.Windows.Forms.Keys.Return:
                        _form1.Base_Panel.Focus();
                        Time_TextBox[i_num].Focus();
                        Time_TextBox[i_num].SelectAll();
                        break;

                    // With only two time boxes, both Up and Down switch to the other one.
                    case System.Windows.Forms.Keys.Up:
                    case System.Windows.Forms.Keys.Down:
                        if (i_num == 0)
                        {
                            Time_TextBox[1].Focus();
                            Time_TextBox[1].SelectAll();
                        }
                        else
                        {
                            Time_TextBox[0].Focus();
                            Time_TextBox[0].SelectAll();
                        }
                        break;

                    // Left and Right are matched but do nothing, so the box's default handling of
                    // those keys goes ahead.
                    case System.Windows.Forms.Keys.Left:
                        break;

                    case System.Windows.Forms.Keys.Right:
                        break;
                }
            }
        }

        //テキストボックスの値を表示させる
        private void Show_Time_TextBox(int i_num)
        {
            switch (i_num)
            {
                //遅延時間
                case 0:
                    // The "0000" format pads the value, so 215 becomes "0215", which the mask
                    // shows as 02:15.
                    Time_TextBox[i_num].Text = _form1.cs14_Sub_CH[sub_num].TextBox_Value_Delay_Time.ToString("0000");
                    break;

                //アドバンス時間
                case 1:
                    Time_TextBox[i_num].Text = _form1.cs14_Sub_CH[sub_num].TextBox_Value_Advance_Time.ToString("0000");
                    break;
            }
        }

        //テキストボックスLostFocus処理
        private void cs14_Sub_CH_Pattern_Link_TextBox_LostFocus(object sender, System.EventArgs e)
        {
            //コントロール名取得
            TextBoxEx textbox = (TextBoxEx)sender;

            //コントロールの配列のオブジェクト識別番号 を切り出して数値型に変換する（テキストボックスの場合は、最前列２桁　例）00_BBB.Text⇒ 00 ）
            int i_num;
            // Reads two characters of Name, for example "07" gives 7, to select the link entry.
            i_num = int.Parse(_form1.Get_SubString(textbox.Name, 0, 2));

            int number;

            if (Key_Escape_Pushed_flg == false)
            {
                // Text that does not parse is not stored, and the redisplay below restores the
                // stored value.
                if (int.TryParse(Pattern_Link_TextBox[i_num].Text, out number))
                {
                    switch (i_num)
                    {
                        case 0:     //実行回数
                            // Entry 0 is the executions count, accepted from 0 to 9999.
                            if (number >= 0 && number <= 9999)
                            {
                                _form1.cs14_Sub_CH[sub_num].TextBox_Value_Pattern[i_num] = number;
                            }
                            break;

                        default:
                            // Entries 1 to 20 are pattern numbers from 0 up to this channel's
                            // pattern count. For example, with 4 patterns a 5 is rejected.
                            if (number >= 0 && number <= _form1.cs14_Sub_CH[sub_num].ComboBox_SelectIndex_Number_Of_Pattern)
                            {
                                _form1.cs14_Sub_CH[sub_num].TextBox_Value_Pattern[i_num] = number;
                            }

                            break;
                    }
                }
            }
            else
            {
                //Escapeキーを押した時の専用処理
                Key_Escape_Pushed_flg = false;
            }

            // The box is redrawn from the stored value whether the entry was saved, rejected or
            // cancelled with Escape.
            Show_Pattern_Link_TextBox(i_num);
        }

        //テキストボックスPreviewKeyDown処理
        private void cs14_Sub_CH_Pattern_Link_TextBox_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            //コントロール名取得
            TextBoxEx textbox = (TextBoxEx)sender;

            //コントロールの配列のオブジェクト識別番号 を切り出して数値型に変換する（テキストボックスの場合は、最前列２桁　例）00_BBB.Text⇒ 00 ）
            int i_num;
            // Uses the same two-character index as the LostFocus handler.
            i_num = int.Parse(_form1.Get_SubString(textbox.Name, 0, 2));

            //Shitfキーを押したときはなにもしない
            if (e.Shift == false)
            {
                switch (e.KeyCode)
                {
                    case System.Windows.Forms.Keys.F2:
                        //キャレットを末尾へ
                        Pattern_Link_TextBox[i_num].SelectionStart = Pattern_Link_TextBox[i_num].TextLength;
                        break;

                    // Escape sets the flag first, so that the LostFocus raised by the focus bounce
                    // discards the typed text.
                    case System.Windows.Forms.Keys.Escape:
                        Key_Escape_Pushed_flg = true;

                        _form1.Base_Panel.Focus();
                        Pattern_Link_TextBox[i_num].Focus();
                        break;

                    // Return commits by bouncing focus; unlike the time boxes, it does not select
                    // the text afterwards.
                    case System.Windows.Forms.Keys.Return:
                        _form1.Base_Panel.Focus();
                        Pattern_Link_TextBox[i_num].Focus();
                        break;

                    // Down moves to the next box and wraps from 20 back to 0.
                    case System.Windows.Forms.Keys.Down:
                        if (i_num == 20)
                        {
                            Pattern_Link_TextBox[0].Focus();
                        }
                        else
                        {
                            Pattern_Link_TextBox[i_num + 1].Focus();
                        }
                        break;

                    // Up moves to the previous box and wraps from 0 to 20.
                    case System.Windows.Forms.Keys.Up:
                        if (i_num == 0)
                        {
                            Pattern_Link_TextBox[20].Focus();
                        }
                        else
                        {
                            Pattern_Link_TextBox[i_num - 1].Focus();
                        }
                        break;

                    case System.Windows.Forms.Keys.Left:
                        break;

                    case System.Windows.Forms.Keys.Right:
                        break;
                }
            }
        }

        //テキストボックスの値を表示させる
        private void Show_Pattern_Link_TextBox(int i_num)
        {
            // The text is produced by the form's Convert_disit_to_Text from the stored entry, with
            // 99 and 2 passed alongside it.
            Pattern_Link_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs14_Sub_CH[sub_num].TextBox_Value_Pattern[i_num], 2);
        }

        /// <summary>
        /// Sets the form's per-channel flag to 1 when this channel has at least one pattern and to
        /// 0 otherwise. The start-pattern enable test combines this flag with the DI-mode flag.
        /// </summary>
        public void Refresh_Start_Pattern()
        {
            //C/S OVER か HLD以外なら
            if (_form1.cs14_Sub_CH[sub_num].ComboBox_SelectIndex_Number_Of_Pattern > 0)
            {
                // sub_num picks which of the form's two flags is written: 0 writes the CH1 flag
                // and 1 writes the CH2 flag.
                switch (sub_num)
                {
                    case 0:
                        _form1.cs08_Check_Start_Pattern_Conditions_CH1_Value_by_Number_of_Pattern = 1;
                        break;
                    case 1:
                        _form1.cs08_Check_Start_Pattern_Conditions_CH2_Value_by_Number_of_Pattern = 1;
                        break;
                }
            }
            else
            {
                switch (sub_num)
                {
                    case 0:
                        _form1.cs08_Check_Start_Pattern_Conditions_CH1_Value_by_Number_of_Pattern = 0;
                        break;
                    case 1:
                        _form1.cs08_Check_Start_Pattern_Conditions_CH2_Value_by_Number_of_Pattern = 0;
                        break;
                }
            }
        }

        //PROGRAM SETTING 一般パラメータ　値初期化処理（再表示時、自動反映用）
        public void Initialize_Sub_PROGRAM(int num)
        {
            // From here on, every handler of this panel reads and writes channel num.
            sub_num = num;    //サブパネル　配列誌

            //BPC時、APCと同じパネルを自動反映する場合に必要な初期化・・・軽視すると意図しない値が出力されます
            Create_Panel_Complete_flg = false;

            //見出し
            _Label[0].Text = "CH" + (num + 1).ToString();

            //コンボボックスの値を反映
            _ComboBox[0].SelectedIndex = _form1.cs14_Sub_CH[num].ComboBox_SelectIndex_Number_Of_Pattern;
            // Setting combo 0's index above can also raise the form's SelectedIndexChanged
            // handler. The save handler itself stays idle because the completion flag is false.
            _ComboBox[1].SelectedIndex = _form1.cs14_Sub_CH[num].ComboBox_SelectIndex_Time_Unit;
            _ComboBox[2].SelectedIndex = _form1.cs14_Sub_CH[num].ComboBox_SelectIndex_Input_Error_Mode;
            _ComboBox[3].SelectedIndex = _form1.cs14_Sub_CH[num].ComboBox_SelectIndex_Power_Failure_Compensation;
            _ComboBox[4].SelectedIndex = _form1.cs14_Sub_CH[num].ComboBox_SelectIndex_Advance_Mode;

            //_ComboBox[5]のコンボボックスの中身を一旦空にする
            _ComboBox[5].SelectedIndex = -1;
            // The start-pattern list is rebuilt from the stored count, matching the rebuild in the
            // pattern-count handler.
            _ComboBox[5].Items.Clear();

            if (_form1.cs14_Sub_CH[sub_num].ComboBox_SelectIndex_Number_Of_Pattern > 0)
            {
                for (int j = 1; j <= _form1.cs14_Sub_CH[sub_num].ComboBox_SelectIndex_Number_Of_Pattern; j++)
                {
                    _ComboBox[5].Items.Add(j.ToString());
                }
                // Relies on the stored start index being below the count; the pattern-count
                // handler keeps it there by resetting it to 0.
                _ComboBox[5].SelectedIndex = _form1.cs14_Sub_CH[num].ComboBox_SelectIndex_Start_Pattern;
                _ComboBox[5].Enabled = true;
            }
            else
            {
                // With no patterns, a single "1" is shown and the combo is disabled.
                _ComboBox[5].Items.Add("1");
                _ComboBox[5].SelectedIndex = 0;
                _ComboBox[5].Enabled = false;
            }                  //ArgumentOutOfRangeException Error回避

            //FIXモードアンロック設定の切り替え（Series23のみ）
            switch (_form1.cs51_ProductType_Value)
            {
                case 3://Series23 2CH
                case 7://Series23 1CH
                    // Combo 6 has items only for these product types, so its index is restored
                    // only for them.
                    _ComboBox[6].SelectedIndex = _form1.cs14_Sub_CH[num].ComboBox_SelectIndex_FIX_Control_Switch_Setting;
                    break;
            }

            // The pattern-count combo is editable only when input is 3, and then only on the CH1
            // panel; CH2's count follows from CH1's choice.
            if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
            {
                _Label[1].Enabled = true;
                _Label[1].BackColor = _form1.lbl_Color;
                if (num == 0)
                {
                    _ComboBox[0].Enabled = true;
                }
                else
                {
                    _ComboBox[0].Enabled = false;
                }
            }
            else
            {
                _Label[1].Enabled = false;
                _Label[1].BackColor = Color.Gainsboro;
                _ComboBox[0].Enabled = false;
            }

            //==================================================================//
            //テキストボックスの値を表示
            Time_TextBox[0].Text = _form1.cs14_Sub_CH[num].TextBox_Value_Delay_Time.ToString("0000");
            // Both time values are shown through the "0000" format, so 215 appears as 02:15.
            Time_TextBox[1].Text = _form1.cs14_Sub_CH[num].TextBox_Value_Advance_Time.ToString("0000");

            //テキストボックスの値を表示する
            for (int j = 0; j < 21; j++)
            {
                // Here the links are written as plain digits, unlike Show_Pattern_Link_TextBox,
                // which uses the form's converter.
                Pattern_Link_TextBox[j].Text = _form1.cs14_Sub_CH[num].TextBox_Value_Pattern[j].ToString("0");
            }

            // Refreshes the pattern-count flag for this channel before the enable test reads it.
            Refresh_Start_Pattern();

            //CH1かCH2か
            switch (sub_num)
            {
                // This enable test repeats the one in the pattern-count handler, so a channel
                // loaded from saved values gets the same start-pattern state.
                case 0: //CH1
                    //パターン数が 0 と 選択されてる運転モード:HOLD以外ならコンボボックスをEnableTrueにする
                    if (_form1.cs08_Check_Start_Pattern_Conditions_CH1_Value_by_Number_of_Pattern == 1 &&
                        _form1.cs08_Check_Start_Pattern_Conditions_CH1_Value_by_DI_Mode == 1)
                    {
                        _ComboBox[5].Enabled = true;
                    }
                    else
                    {
                        _ComboBox[5].Enabled = false;
                    }
                    break;
                case 1: //CH2
                    //パターン数が 0 と 選択されてる運転モード:HOLD以外ならコンボボックスをEnableTrueにする
                    if (_form1.cs08_Check_Start_Pattern_Conditions_CH2_Value_by_Number_of_Pattern == 1 &&
                        _form1.cs08_Check_Start_Pattern_Conditions_CH2_Value_by_DI_Mode == 1)
                    {
                        _ComboBox[5].Enabled = true;
                    }
                    else
                    {
                        _ComboBox[5].Enabled = false;
                    }
                    break;
            }

            //制御INITで実行したときは・・・このパネルの制御が必要ない為Createパネル完了フラグをTrue
            Create_Panel_Complete_flg = true;
        }
    }
}
