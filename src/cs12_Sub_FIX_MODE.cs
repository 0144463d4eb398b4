/*
 * Builds and runs the panel for one channel's FIX settings: a group for FIX mode, FIX SV, FIX PID
 * and mode transition, and a grid of sixteen EV/DO operating points. CreatePanel_Sub_FIX_MODE must
 * run once first to create the controls and hook their events. Initialize_Sub_FIX_MODE(num) then
 * points the panel at channel num and loads its values from the per-channel records held by Form1.
 * Combo box changes are written straight back to those records. Text boxes commit on LostFocus,
 * are range-checked by the EV/DO operation mode, and are then redrawn from the stored value by
 * Show_TextBox, so rejected input reverts. Text box n (1..16) pairs with label n+5 and EV/DO entry
 * n-1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ParameterAssistant
{
    // ************************************************************************************
    // FIXモード設定
    // ************************************************************************************

    class cs12_Sub_FIX_MODE
    {
        /// <summary>
        /// Every value read or written here lives on Form1: the per-channel FIX records, SV limits,
        /// unit ranges, EV/DO and DI settings, Zone PID, fonts and colours. The panel holds only
        /// controls and the channel index.
        /// </summary>
        private Form1 _form1;

        /// <summary>
        /// Null until CreatePanel_Sub_FIX_MODE runs, as are the control arrays below, so
        /// Initialize_Sub_FIX_MODE and the handlers depend on that call having been made.
        /// </summary>
        public System.Windows.Forms.Panel Sub_FIX_MODE_Panel;
        /// <summary>
        /// Index 0 is the FIX settings group and index 1 is the EV/DO operating-point group. Every
        /// label, combo box and text box is parented to one of these two groups or to the panel
        /// itself.
        /// </summary>
        private MyGroupBox[]  Sub_FIX_MODE_GroupBox;
        /// <summary>
        /// There are 23 labels. Label 0 is the title, 1-5 are the FIX group captions and unit, 6-21
        /// are the EV/DO captions (label n+5 belongs to text box n), and 22 is the hidden
        /// out-of-range warning.
        /// </summary>
        private LabelEx[] Sub_FIX_MODE_Label;
        /// <summary>
        /// There are three combo boxes: FIX mode, FIX PID and mode transition. Each one's Name is
        /// its index as one digit, and the selection handler parses that Name to decide which
        /// stored field to update, so the Names must match the positions.
        /// </summary>
        private ComboBoxEx[] Sub_FIX_MODE_ComboBox;
        /// <summary>
        /// There are 17 text boxes. Index 0 is FIX SV, 1-3 are EV points and 4-16 are DO points.
        /// Each Name is the index as two digits, "00" to "16", and both text box handlers parse it
        /// back to find the box.
        /// </summary>
        private TextBoxEx[] Sub_FIX_MODE_TextBox;
        /// <summary>
        /// This is the channel shown, and it indexes Form1's per-channel arrays.
        /// Initialize_Sub_FIX_MODE sets it, and its unit and caption switch handles only 0 and 1.
        /// </summary>
        public int sub_num;
        /// <summary>
        /// Escape sets this flag in PreviewKeyDown. The next LostFocus resets it and discards the
        /// typed text instead of committing it.
        /// </summary>
        private Boolean Key_Escape_Pushed_flg = false;


        /// <summary>
        /// The constructor only keeps the Form1 reference and creates no controls.
        /// </summary>
        public cs12_Sub_FIX_MODE(Form1 form1)
        {
            _form1 = form1;
        }


        /// <summary>
        ///  FORMパネルの生成
        /// </summary>
        /// 
        public void CreatePanel_Sub_FIX_MODE()
        {
            //=====================================================================
            //  FORMパネルの生成
            //=====================================================================
            Sub_FIX_MODE_Panel = new System.Windows.Forms.Panel();
            // Places the panel 2 px inside the right edge of TreeView1 and 67 px from the top of
            // Base_Panel.
            Sub_FIX_MODE_Panel.Location = new System.Drawing.Point(_form1.TreeView1.Size.Width - 2 , 67);
            // The panel starts at zero size, and no code in this class sizes it.
            Sub_FIX_MODE_Panel.Size = new System.Drawing.Size(0, 0);
            Sub_FIX_MODE_Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Sub_FIX_MODE_Panel.BackColor = System.Drawing.Color.Gainsboro;
            // The panel becomes a child of Form1.Base_Panel. The focus round trips in
            // PreviewKeyDown also go through Base_Panel.
            _form1.Base_Panel.Controls.Add(Sub_FIX_MODE_Panel);

            Sub_FIX_MODE_GroupBox = new MyGroupBox[2];
            // Builds the two groups stacked vertically: FIX settings at y 45 with height 120, and
            // EV/DO points at y 180 with height 170. Both are 480 wide, so the second group starts
            // 15 px below the end of the first (45 + 120 = 165).
            for (int i = 0; i < 2; i++)
            {
                Sub_FIX_MODE_GroupBox[i] = new MyGroupBox();

                switch (i)
                {
                    case 0:
                        Sub_FIX_MODE_GroupBox[i].Location = new System.Drawing.Point(15, 45);
                        Sub_FIX_MODE_GroupBox[i].Size = new System.Drawing.Size(480, 120);
                        Sub_FIX_MODE_GroupBox[i].Text = ParameterAssistant.Properties.Resources.id_cs12_FIX_Settings;    //"FIXの設定"
                        _form1.dummy_txt = "FIXの設定";
                        Sub_FIX_MODE_Panel.Controls.Add(Sub_FIX_MODE_GroupBox[i]);
                        break;

                    case 1:
                        Sub_FIX_MODE_GroupBox[i].Location = new System.Drawing.Point(15, 180);
                        Sub_FIX_MODE_GroupBox[i].Size = new System.Drawing.Size(480, 170);
                        Sub_FIX_MODE_GroupBox[i].Text = ParameterAssistant.Properties.Resources.id_cs12_EV_DO_Operation_Point;     //"EV／DO動作点"
                        _form1.dummy_txt = "EV／DO動作点";
                        Sub_FIX_MODE_Panel.Controls.Add(Sub_FIX_MODE_GroupBox[i]);
                        break;
                }

            }


            //=====================================================================
            //  ラベルボックスの生成
            //=====================================================================
            Sub_FIX_MODE_Label = new LabelEx[23];

            // Each of the 23 labels is created here, and the switch picks its position and parent
            // group by index range.
            for (int i = 0; i < 23; i++)
            {
                Sub_FIX_MODE_Label[i] = new LabelEx();

                switch (i)
                {
                    //全体タイトル
                    case 0:
                        // The title spans the top of the panel above both groups.
                        // Initialize_Sub_FIX_MODE fills in its text with the channel number.
                        Sub_FIX_MODE_Label[i].Location = new System.Drawing.Point(15, 10);
                        Sub_FIX_MODE_Label[i].Size = new System.Drawing.Size(420, 25);
                        Sub_FIX_MODE_Label[i].Font = new System.Drawing.Font(_form1.Title_Font, _form1.Title_Font_Size, System.Drawing.FontStyle.Bold);
                        Sub_FIX_MODE_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        Sub_FIX_MODE_Label[i].TextAlign = ContentAlignment.TopCenter;
                        Sub_FIX_MODE_Label[i].BackColor = System.Drawing.Color.White;
                        Sub_FIX_MODE_Panel.Controls.Add(Sub_FIX_MODE_Label[i]);
                        break;

                    //FIXの設定
                    case 1:
                    case 2:
                        // Label 1 sits at y 25 and label 2 at y 45, in line with combo box 0 (y
                        // 24) and text box 0 (y 45), which are placed at x 105 to their right.
                        Sub_FIX_MODE_Label[i].Location = new System.Drawing.Point(15, 25 + (i - 1) * 20);
                        Sub_FIX_MODE_Label[i].Size = new System.Drawing.Size(80, 19);
                        Sub_FIX_MODE_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        Sub_FIX_MODE_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        Sub_FIX_MODE_Label[i].BackColor =_form1.lbl_Color;
                        Sub_FIX_MODE_GroupBox[0].Controls.Add(Sub_FIX_MODE_Label[i]);
                        break;

                    case 3:
                        // Label 3 sits just right of text box 0 (105 + 91 = 196) and shows the
                        // channel's unit text, set in Initialize_Sub_FIX_MODE.
                        Sub_FIX_MODE_Label[i].Location = new System.Drawing.Point(200, 45);
                        Sub_FIX_MODE_Label[i].Size = new System.Drawing.Size(35, 19);
                        Sub_FIX_MODE_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        Sub_FIX_MODE_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        Sub_FIX_MODE_Label[i].BackColor = _form1.lbl_Color;
                        Sub_FIX_MODE_GroupBox[0].Controls.Add(Sub_FIX_MODE_Label[i]);
                        break;

                    case 4:
                    case 5:
                        // Label 4 sits at y 65 and label 5 at y 86, beside combo box 1 (y 65) and
                        // combo box 2 (y 86).
                        Sub_FIX_MODE_Label[i].Location = new System.Drawing.Point(15, 65 + (i - 4) * 21);
                        Sub_FIX_MODE_Label[i].Size = new System.Drawing.Size(80, 20);
                        Sub_FIX_MODE_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        Sub_FIX_MODE_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        Sub_FIX_MODE_Label[i].BackColor = _form1.lbl_Color;
                        Sub_FIX_MODE_GroupBox[0].Controls.Add(Sub_FIX_MODE_Label[i]);
                        break;

                    //EV／DO動作点
                    case 6:
                    case 7:
                    case 8:
                        // The EV captions form three columns 155 px apart: label 6 at x 15, label
                        // 7 at x 170 and label 8 at x 325. Text boxes 1-3 sit 79 px to the right
                        // of each. No BackColor is set here, because Show_TextBox colours each
                        // caption by whether its point is editable.
                        Sub_FIX_MODE_Label[i].Location = new System.Drawing.Point(15 + (i - 6) * 155, 25);
                        Sub_FIX_MODE_Label[i].Size = new System.Drawing.Size(80, 19);
                        Sub_FIX_MODE_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        Sub_FIX_MODE_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        Sub_FIX_MODE_GroupBox[1].Controls.Add(Sub_FIX_MODE_Label[i]);
                        break;

                    case 9:
                    case 10:
                    case 11:
                        // The DO rows start at y 55, leaving a larger gap below the EV row, and
                        // each following row is 20 px lower. Labels 9-11 caption DO1-DO3.
                        Sub_FIX_MODE_Label[i].Location = new System.Drawing.Point(15 + (i - 9) * 155, 55);
                        Sub_FIX_MODE_Label[i].Size = new System.Drawing.Size(80, 19);
                        Sub_FIX_MODE_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        Sub_FIX_MODE_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        Sub_FIX_MODE_GroupBox[1].Controls.Add(Sub_FIX_MODE_Label[i]);
                        break;

                    case 12:
                    case 13:
                    case 14:
                        // Labels 12-14 caption DO4-DO6, paired with text boxes 7-9 at y 75.
                        Sub_FIX_MODE_Label[i].Location = new System.Drawing.Point(15 + (i - 12) * 155, 75);
                        Sub_FIX_MODE_Label[i].Size = new System.Drawing.Size(80, 19);
                        Sub_FIX_MODE_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        Sub_FIX_MODE_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        Sub_FIX_MODE_GroupBox[1].Controls.Add(Sub_FIX_MODE_Label[i]);
                        break;

                    case 15:
                    case 16:
                    case 17:
                        // Labels 15-17 caption DO7-DO9, paired with text boxes 10-12 at y 95.
                        Sub_FIX_MODE_Label[i].Location = new System.Drawing.Point(15 + (i - 15) * 155, 95);
                        Sub_FIX_MODE_Label[i].Size = new System.Drawing.Size(80, 19);
                        Sub_FIX_MODE_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        Sub_FIX_MODE_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        Sub_FIX_MODE_GroupBox[1].Controls.Add(Sub_FIX_MODE_Label[i]);
                        break;

                    case 18:
                    case 19:
                    case 20:
                        // Labels 18-20 caption DO10-DO12, paired with text boxes 13-15 at y 115.
                        Sub_FIX_MODE_Label[i].Location = new System.Drawing.Point(15 + (i - 18) * 155, 115);
                        Sub_FIX_MODE_Label[i].Size = new System.Drawing.Size(80, 19);
                        Sub_FIX_MODE_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        Sub_FIX_MODE_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        Sub_FIX_MODE_GroupBox[1].Controls.Add(Sub_FIX_MODE_Label[i]);
                        break;

                    case 21:
                        // Label 21 stands alone in the last row and pairs with text box 16, the
                        // thirteenth DO point.
                        Sub_FIX_MODE_Label[i].Location = new System.Drawing.Point(15, 135);
                        Sub_FIX_MODE_Label[i].Size = new System.Drawing.Size(80, 19);
                        Sub_FIX_MODE_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        Sub_FIX_MODE_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        Sub_FIX_MODE_GroupBox[1].Controls.Add(Sub_FIX_MODE_Label[i]);
                        break;

                    //SVリミッタ範囲外の注意メッセージ表示
                    case 22:
                        // The warning sits beside the FIX SV box and stays hidden until the stored
                        // FIX SV is outside the channel's SV limits. Initialize_Sub_FIX_MODE and
                        // LostFocus toggle its visibility.
                        Sub_FIX_MODE_Label[i].Location = new System.Drawing.Point(240, 45);
                        Sub_FIX_MODE_Label[i].Size = new System.Drawing.Size(235 , 35);
                        Sub_FIX_MODE_Label[i].ForeColor = System.Drawing.Color.Red;
                        Sub_FIX_MODE_Label[i].TextAlign = ContentAlignment.TopLeft;
                        Sub_FIX_MODE_Label[i].Visible = false;
                        Sub_FIX_MODE_GroupBox[0].Controls.Add(Sub_FIX_MODE_Label[i]);
                        break;

               }

            }

            Sub_FIX_MODE_Label[1].Text = ParameterAssistant.Properties.Resources.id_cs12_FIX_Mode;  //"FIXモード"
            _form1.dummy_txt = "FIXモード";
            Sub_FIX_MODE_Label[2].Text = ParameterAssistant.Properties.Resources.id_cs12_FIX_SV_Value;      //"FIX_SV値"
            _form1.dummy_txt = "FIX_SV値";


            // This caption is a fixed literal and is not taken from the resources like the others.
            Sub_FIX_MODE_Label[4].Text = "FIX PID";

            Sub_FIX_MODE_Label[5].Text = ParameterAssistant.Properties.Resources.id_cs12_Mode_Transition;     //"モード移行"
            _form1.dummy_txt = "モード移行";


            // This two-line message fits the label's 35 px height, which is set above.
            Sub_FIX_MODE_Label[22].Text = ParameterAssistant.Properties.Resources.id_cs12_Comm_Write_Attention_Message;     //"このFIX_SV値はSVﾘﾐｯﾀ範囲外\r\nのため「通信WRITE」されません";
            _form1.dummy_txt = "このFIX_SV値はSVﾘﾐｯﾀ範囲外\r\nのため「通信WRITE」されません";

            //=====================================================================
            //  コンボボックス、テキストボックスの生成
            //=====================================================================
            Sub_FIX_MODE_ComboBox = new ComboBoxEx[3];
            // Combo boxes go into group 0 only. Text box 0 goes into group 0, and text boxes 1-16
            // go into group 1.
            Sub_FIX_MODE_TextBox = new TextBoxEx[17];

            
            Sub_FIX_MODE_ComboBox[0] = new ComboBoxEx();
            Sub_FIX_MODE_ComboBox[0].Font = new System.Drawing.Font(_form1.Param_Font, 9,System.Drawing.FontStyle.Underline);
            Sub_FIX_MODE_ComboBox[0].Name = "0";
            Sub_FIX_MODE_ComboBox[0].Location = new System.Drawing.Point(105, 24);
            Sub_FIX_MODE_ComboBox[0].Size = new System.Drawing.Size(91, 19);
            Sub_FIX_MODE_ComboBox[0].Font = new System.Drawing.Font(_form1.Param_Font, _form1.Param_Font_Size, System.Drawing.FontStyle.Regular);
            Sub_FIX_MODE_ComboBox[0].BorderColor = Color.Gray;
            Sub_FIX_MODE_ComboBox[0].FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Sub_FIX_MODE_ComboBox[0].BorderStyle = ButtonBorderStyle.Solid;
            Sub_FIX_MODE_ComboBox[0].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // Item 0 is OFF and item 1 is ON. The stored value is this index, not the text.
            Sub_FIX_MODE_ComboBox[0].Items.Add("OFF (PROG)");
            Sub_FIX_MODE_ComboBox[0].Items.Add("ON  (FIX)");
            Sub_FIX_MODE_GroupBox[0].Controls.Add(Sub_FIX_MODE_ComboBox[0]);

            Sub_FIX_MODE_TextBox[0] = new TextBoxEx();
            Sub_FIX_MODE_TextBox[0].Name = "00";
            Sub_FIX_MODE_TextBox[0].AutoSize = false;
            Sub_FIX_MODE_TextBox[0].Location = new System.Drawing.Point(105, 45);
            Sub_FIX_MODE_TextBox[0].Size = new System.Drawing.Size(91, 19);
            Sub_FIX_MODE_TextBox[0].Font = new System.Drawing.Font(_form1.Param_Font, _form1.Param_Font_Size, System.Drawing.FontStyle.Regular);
            Sub_FIX_MODE_TextBox[0].TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            Sub_FIX_MODE_TextBox[0].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Sub_FIX_MODE_GroupBox[0].Controls.Add(Sub_FIX_MODE_TextBox[0]);


            Sub_FIX_MODE_ComboBox[1] = new ComboBoxEx();
            Sub_FIX_MODE_ComboBox[1].Name = "1";
            Sub_FIX_MODE_ComboBox[1].Location = new System.Drawing.Point(105, 65);
            Sub_FIX_MODE_ComboBox[1].Size = new System.Drawing.Size(91, 19);
            Sub_FIX_MODE_ComboBox[1].Font = new System.Drawing.Font(_form1.Param_Font, _form1.Param_Font_Size, System.Drawing.FontStyle.Regular);
            Sub_FIX_MODE_ComboBox[1].BorderColor = Color.Gray;
            Sub_FIX_MODE_ComboBox[1].FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Sub_FIX_MODE_ComboBox[1].BorderStyle = ButtonBorderStyle.Solid;
            Sub_FIX_MODE_ComboBox[1].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // The items are "1" to "10", so the stored PID index is one less than the number
            // displayed (index 0 shows "1").
            for (int i = 0; i < 10; i++)
            {
                Sub_FIX_MODE_ComboBox[1].Items.Add((i + 1).ToString());
            }
            Sub_FIX_MODE_GroupBox[0].Controls.Add(Sub_FIX_MODE_ComboBox[1]);


            Sub_FIX_MODE_ComboBox[2] = new ComboBoxEx();
            Sub_FIX_MODE_ComboBox[2].Name = "2";
            Sub_FIX_MODE_ComboBox[2].Location = new System.Drawing.Point(105, 86);
            Sub_FIX_MODE_ComboBox[2].Size = new System.Drawing.Size(91, 19);
            Sub_FIX_MODE_ComboBox[2].Font = new System.Drawing.Font(_form1.Param_Font, _form1.Param_Font_Size, System.Drawing.FontStyle.Regular);
            Sub_FIX_MODE_ComboBox[2].BorderColor = Color.Gray;
            Sub_FIX_MODE_ComboBox[2].FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Sub_FIX_MODE_ComboBox[2].BorderStyle = ButtonBorderStyle.Solid;
            Sub_FIX_MODE_ComboBox[2].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // The three transition choices are stored as index 0, 1 or 2 in
            // ComboBox_SelectIndex_Mode_Transition.
            Sub_FIX_MODE_ComboBox[2].Items.Add("EXE");
            Sub_FIX_MODE_ComboBox[2].Items.Add("EXE/STBY");
            Sub_FIX_MODE_ComboBox[2].Items.Add("EXE/TRCK");
            Sub_FIX_MODE_GroupBox[0].Controls.Add(Sub_FIX_MODE_ComboBox[2]);



            // Text boxes 1-16 share size and style, and the switch places them in the same rows as
            // labels 6-21.
            for (int i = 1; i < 17; i++)
            {
                Sub_FIX_MODE_TextBox[i] = new TextBoxEx();
                // ToString("00") gives "01" to "16", so every Name is two characters long, as the
                // handlers' parsing expects.
                Sub_FIX_MODE_TextBox[i].Name = i.ToString("00");
                Sub_FIX_MODE_TextBox[i].AutoSize = false;
                Sub_FIX_MODE_TextBox[i].Size = new System.Drawing.Size(61, 19);
                Sub_FIX_MODE_TextBox[i].Font = new System.Drawing.Font(_form1.Param_Font, _form1.Param_Font_Size, System.Drawing.FontStyle.Regular);
                Sub_FIX_MODE_TextBox[i].TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                Sub_FIX_MODE_TextBox[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

                switch (i)
                {
                    case 1:
                    case 2:
                    case 3:
                        // For example, i = 2 gives x = 94 + 155 = 249 and y 25, beside label 7 at
                        // x 170.
                        Sub_FIX_MODE_TextBox[i].Location = new System.Drawing.Point((94 + (i - 1) * 155), 25);
                        break;

                    case 4:
                    case 5:
                    case 6:
                        // The (i - 4) offset restarts the column count at each new row, so text
                        // boxes 4, 5 and 6 land at x 94, 249 and 404.
                        Sub_FIX_MODE_TextBox[i].Location = new System.Drawing.Point((94 + (i -4) * 155), 55);
                        break;

                    case 7:
                    case 8:
                    case 9:
                        Sub_FIX_MODE_TextBox[i].Location = new System.Drawing.Point((94 + (i - 7) * 155), 75);
                        break;

                    case 10:
                    case 11:
                    case 12:
                        Sub_FIX_MODE_TextBox[i].Location = new System.Drawing.Point((94 + (i -10) * 155), 95);
                        break;

                    case 13:
                    case 14:
                    case 15:
                        Sub_FIX_MODE_TextBox[i].Location = new System.Drawing.Point((94 + (i-13) * 155), 115);
                        break;

                    case 16:
                        // Here i - 16 is 0, so text box 16 sits at x 94 in the first column.
                        Sub_FIX_MODE_TextBox[i].Location = new System.Drawing.Point((94 + (i -16) * 155), 135);
                        break;
                }

                Sub_FIX_MODE_GroupBox[1].Controls.Add(Sub_FIX_MODE_TextBox[i]);

            }


            // イベント関数宣言
            for (int i = 0; i < 3; i++)
            {
                // This handler also fires when Initialize_Sub_FIX_MODE assigns SelectedIndex in
                // code, not only on user choice.
                Sub_FIX_MODE_ComboBox[i].SelectedIndexChanged += new System.EventHandler(cs12_Sub_FIX_MODE_ComboBox_SelectedIndexChanged);
            }

            for (int i = 0; i < 17; i++)
            {
                // Text box 0 gets the same handlers as the grid boxes. The arrow-key branches
                // leave it where it is.
                Sub_FIX_MODE_TextBox[i].LostFocus += new System.EventHandler(cs12_Sub_FIX_MODE_TextBox_LostFocus);
                Sub_FIX_MODE_TextBox[i].PreviewKeyDown += new PreviewKeyDownEventHandler(cs12_Sub_FIX_MODE_TextBox_PreviewKeyDown);
            }
        }


        //++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++
        //  ダイアログ内のFIX_MODE コンボボックスメニュー選択時に起動
        //++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++

        private void cs12_Sub_FIX_MODE_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sender's Name chooses the field, and the new index is always written to the
            // record of the channel in sub_num.
            switch (int.Parse(_form1.Get_SubString(((ComboBoxEx)sender).Name, 0, 1)))
            {
               //FIXモード
                case 0:
                    // When this runs because Initialize_Sub_FIX_MODE assigned SelectedIndex, it
                    // writes back the value that was just read from the same record.
                    _form1.cs12_Sub_FIX_MODE[sub_num].ComboBox_SelectIndex_FIX_Mode = Sub_FIX_MODE_ComboBox[0].SelectedIndex;
                    break;   
               //FIX PID
                case 1:
                    _form1.cs12_Sub_FIX_MODE[sub_num].ComboBox_SelectIndex_PID = Sub_FIX_MODE_ComboBox[1].SelectedIndex;
                    break;
                //モード移行
                case 2:
                    _form1.cs12_Sub_FIX_MODE[sub_num].ComboBox_SelectIndex_Mode_Transition = Sub_FIX_MODE_ComboBox[2].SelectedIndex;
                    break;

            }
        }


        //++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++
        //  ダイアログ内のテキストボックス上でフォーカスロスト時(＝カーソールが動いた時)に起動
        //++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++

        private void cs12_Sub_FIX_MODE_TextBox_LostFocus(object sender, EventArgs e)
        {
            // The two-digit Name gives the box index, 0 to 16. For EV/DO boxes, wk_num - 1 also
            // indexes cs07_Sub_EVENT_DO and the stored point array.
            int wk_num = int.Parse(_form1.Get_SubString(((TextBoxEx)sender).Name, 0, 2));

            double wk_d;
            double wk2_d = 0;

            // After Escape, all parsing is skipped. The Show_TextBox call at the end then
            // overwrites the typed text with the stored value.
            if (!Key_Escape_Pushed_flg)
            {
                // Text that does not parse stores nothing. Show_TextBox below puts the previous
                // stored value back in the box.
                if (double.TryParse(Sub_FIX_MODE_TextBox[wk_num].Text, out wk_d))//Ver1.1.0.9で変更
                {
                    switch (wk_num)
                    {
                        // The FIX SV input is converted with mode 0 for this channel. It is stored
                        // only if the converted value lies within the channel's SV_Limit Min to
                        // Max, inclusive. For example, with limits 0 to 1000, a converted 1200 is
                        // dropped and the box reverts.
                        case 0:
                            //入力されたFIX_SV値を保存
                            wk2_d = _form1.Convert_Input_to_disit_Value(sub_num, wk_d, 0);
                            //保存前にSVリミッタ（上下限）値データかどうかをチェック
                            if (wk2_d >= _form1.cs04_SV_Limit[sub_num].TextBox_Value_Min && wk2_d <= _form1.cs04_SV_Limit[sub_num].TextBox_Value_Max)
                            {
                                // Only a value that passed the inclusive limit test is stored, so
                                // an out-of-range entry never replaces the previous FIX SV.
                                _form1.cs12_Sub_FIX_MODE[sub_num].TextBox_Value_Setting_Value = wk2_d;
                                //FIX_SV値が有効な値(===今表示されている値)かをチェック
                                if (_form1.cs12_Sub_FIX_MODE[sub_num].TextBox_Value_Setting_Value >= _form1.cs04_SV_Limit[sub_num].TextBox_Value_Min && _form1.cs12_Sub_FIX_MODE[sub_num].TextBox_Value_Setting_Value <= _form1.cs04_SV_Limit[sub_num].TextBox_Value_Max)
                                {
                                    //通信WRITEの対象となるFIX_SV値であれば注意メッセージを非表示（デフォルトの段階で非表示のため、**必須の工程ではない**）
                                    Sub_FIX_MODE_TextBox[0].BackColor = System.Drawing.Color.White;
                                    Sub_FIX_MODE_Label[22].Visible = false;
                                }
                                else
                                {
                                    //通信WRITEの対象とならないFIX_SV値であれば注意メッセージを表示
                                    Sub_FIX_MODE_TextBox[0].BackColor = System.Drawing.Color.Red;
                                    // Initialize_Sub_FIX_MODE applies the same red box and visible
                                    // warning when a stored value lies outside the limits.
                                    Sub_FIX_MODE_Label[22].Visible = true;
                                }
                            }
                            break;
                        // Boxes 1-16 are EV/DO points. The operation mode of entry wk_num - 1
                        // decides which range the converted value must fall in.
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                        case 15:
                        case 16:
                            // This is the default conversion for level-type modes, using the
                            // current channel. The position modes below redo it with mode 2.
                            wk2_d = _form1.Convert_Input_to_disit_Value(sub_num, wk_d, 0);
                            // The mode strings must match the EV/DO screen's text exactly. Any
                            // other mode matches no case, so nothing is stored and the box
                            // reverts.
                            switch (_form1.cs07_Sub_EVENT_DO[wk_num - 1].ComboBox_Text_OperationMode)
                            {
                                case "DEV Hi":
                                case "DEV Low":
                                    // Deviation high and low accept -25000 to 25000 inclusive. For
                                    // example, a converted -300 is stored, while 26000 is dropped.
                                    if (wk2_d >= -25000 && wk2_d <= 25000)
                                    {
                                        _form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[wk_num - 1] = wk2_d;
                                    }
                                    break;
                                case "DEV Out":
                                case "DEV In":
                                    // Deviation band modes accept only 0 to 25000, so any negative
                                    // converted value is dropped.
                                    if (wk2_d >= 0 && wk2_d <= 25000)
                                    {
                                        _form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[wk_num - 1] = wk2_d;
                                    }
                                    break;
                                case "PV Hi":
                                case "PV Low":
                                    // PV high and low are bounded by the PV limits of this
                                    // channel's unit range, not by fixed numbers.
                                    if (wk2_d >= _form1.cs03_Sub_UNIT_RANGE[sub_num].PV_Limit_Min && wk2_d <= _form1.cs03_Sub_UNIT_RANGE[sub_num].PV_Limit_Max)
                                    {
                                        _form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[wk_num - 1] = wk2_d;
                                    }
                                    break;
                                case "Posi.H":
                                case "Posi.L":
                                    // Position modes take the percent as typed, 0 to 100, as the EV/DO screen does.
                                    wk2_d = _form1.Convert_Input_to_disit_Value(sub_num, wk_d, 2);
                                    // The inclusive bounds 0 and 100 are applied to the mode-2
                                    // conversion. For example, a converted 100 is stored and 101
                                    // is dropped.
                                    if (wk2_d >= 0 && wk2_d <= 100)
                                    {
                                        _form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[wk_num - 1] = wk2_d;
                                    }
                                    break;
                            }
                            break;
                    }
                }
                
            }
            else
            {
                // Clearing the flag here means only the single LostFocus right after Escape is
                // discarded, and later edits commit normally.
                Key_Escape_Pushed_flg = false;
            }
            // This runs on every path, so the box ends up showing the stored value in Form1's
            // format. It also re-applies the enabled state for EV/DO boxes.
            Show_TextBox(wk_num);
        }


        //++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++
        //  ダイアログ内のテキストボックス上で入力キーが押された場合の処理
        //++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++

        //--------------------------
        private void cs12_Sub_FIX_MODE_TextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)//Ver1.1.0.9で変更
        {
            // The same two-character Name parsing as in LostFocus gives the index of the box the
            // key was pressed in.
            int wk_num = int.Parse(_form1.Get_SubString(((TextBoxEx)sender).Name, 0, 2));

            // Keys pressed while Shift is held get no handling here.
            if (e.Shift == false)
            {
        
                //--F2キーが押された時は、テキストの末尾にカーソールを移動
                switch (e.KeyCode)
                {
                    case Keys.F2:
                        // F2 moves the caret after the last character instead of leaving the text
                        // selected.
                        Sub_FIX_MODE_TextBox[wk_num].SelectionStart = Sub_FIX_MODE_TextBox[wk_num].TextLength;
                        break;
                    //--ESCキーが押された時は、入力をキャンセル
                    case Keys.Escape:
                        // The flag must be set before focus moves, because the LostFocus raised by
                        // the move reads it.
                        Key_Escape_Pushed_flg = true;
                        
                        // Moving focus to Base_Panel and straight back is what runs LostFocus for
                        // this box while the user stays in it. With the flag set, the edit is
                        // thrown away.
                        _form1.Base_Panel.Focus();
                        Sub_FIX_MODE_TextBox[wk_num].Focus();
                        break;
                    //--Enterキーが押された時は、入力を確定
                    case Keys.Return:
                        // This is the same round trip without the flag, so LostFocus parses and
                        // range-checks the text, stores it if valid, and Show_TextBox reformats
                        // it.
                        _form1.Base_Panel.Focus();
                        Sub_FIX_MODE_TextBox[wk_num].Focus();
                        break;
                    //--↓キーが押された時は、下段のテキストボックスに移動
                    case Keys.Down:
                        // Rows are 1-3, 4-6, 7-9, 10-12, 13-15 and 16. Down normally adds 3, for
                        // example 5 to 8 or 13 to 16. Boxes 14 and 15 have nothing below them and
                        // wrap to 2 and 3, and 16 wraps to 1. Box 0 is outside the grid and does
                        // nothing.
                        switch (wk_num)
                        {
                            case 0:
                                break;
                            case 16:
                                Sub_FIX_MODE_TextBox[1].Focus();
                                break;
                            case 14:
                                Sub_FIX_MODE_TextBox[2].Focus();
                                break;
                            case 15:
                                Sub_FIX_MODE_TextBox[3].Focus();
                                break;
                            default:
                                Sub_FIX_MODE_TextBox[wk_num + 3].Focus();
                                break;
                            
                        }
                        break;
                    //--↑キーが押された時は、上段のテキストボックスに移動
                    case Keys.Up:
                        // Up mirrors Down: it normally subtracts 3, for example 8 to 5 or 16 to
                        // 13. The top row wraps to the bottom: 1 goes to 16, 2 to 14 and 3 to 15.
                        switch (wk_num)
                        {
                            case 0:
                                break;
                            case 1:
                                Sub_FIX_MODE_TextBox[16].Focus();
                                break;
                            case 2:
                                Sub_FIX_MODE_TextBox[14].Focus();
                                break;
                            case 3:
                                Sub_FIX_MODE_TextBox[15].Focus();
                                break;
                            default:
                                Sub_FIX_MODE_TextBox[wk_num - 3].Focus();
                                break;
                            
                        }
                        break;
                    //--→キーが押された時は、右隣のテキストボックスに移動
                    case Keys.Right:
                        // Right leaves a box only when the caret is at the end or the whole text
                        // is selected. Otherwise the key still moves the caret inside the text.
                        switch (wk_num)
                        {
                            case 0:
                                break;
                            case 16:
                                // Box 16 is alone in its row, so Right keeps focus on it.
                                if (Sub_FIX_MODE_TextBox[wk_num].SelectionStart == Sub_FIX_MODE_TextBox[wk_num].TextLength || Sub_FIX_MODE_TextBox[wk_num].SelectionLength == Sub_FIX_MODE_TextBox[wk_num].TextLength)
                                {
                                    Sub_FIX_MODE_TextBox[wk_num].Focus();
                                }
                                break;
                            case 3:
                            case 6:
                            case 9:
                            case 12:
                            case 15:
                                if (Sub_FIX_MODE_TextBox[wk_num].SelectionStart == Sub_FIX_MODE_TextBox[wk_num].TextLength || Sub_FIX_MODE_TextBox[wk_num].SelectionLength == Sub_FIX_MODE_TextBox[wk_num].TextLength)
                                {
                                    // At the right end of a row, Right wraps to the row's first
                                    // box: 3 to 1, 6 to 4, 9 to 7, 12 to 10 and 15 to 13.
                                    Sub_FIX_MODE_TextBox[wk_num - 2].Focus();
                                }
                                break;
                            default:
                                if (Sub_FIX_MODE_TextBox[wk_num].SelectionStart == Sub_FIX_MODE_TextBox[wk_num].TextLength || Sub_FIX_MODE_TextBox[wk_num].SelectionLength == Sub_FIX_MODE_TextBox[wk_num].TextLength)
                                {
                                    // Any other grid box moves to its right neighbour, for example
                                    // 4 to 5.
                                    Sub_FIX_MODE_TextBox[wk_num + 1].Focus();
                                }
                                break;
                         }
                        break;
                    //--←キーが押された時は、左隣のテキストボックスに移動
                    case Keys.Left:
                        switch (wk_num)
                        {
                            case 0:
                                break;
                            case 16:
                                // Left leaves a box only when the caret is at position 0. On box
                                // 16, the only box in its row, it stays put.
                                if (Sub_FIX_MODE_TextBox[wk_num].SelectionStart == 0)
                                {
                                    Sub_FIX_MODE_TextBox[wk_num].Focus();
                                }
                                break;
                            case 1:
                            case 4:
                            case 7:
                            case 10:
                            case 13:
                                if (Sub_FIX_MODE_TextBox[wk_num].SelectionStart == 0)
                                {
                                    // At the left end of a row, Left wraps to the row's last box:
                                    // 1 to 3, 4 to 6, 7 to 9, 10 to 12 and 13 to 15.
                                    Sub_FIX_MODE_TextBox[wk_num + 2].Focus();
                                }
                                break;
                            default:
                                if (Sub_FIX_MODE_TextBox[wk_num].SelectionStart == 0)
                                {
                                    // Any other grid box moves to its left neighbour, for example
                                    // 5 to 4.
                                    Sub_FIX_MODE_TextBox[wk_num - 1].Focus();
                                }
                                break;
                         }
                        break;
                 }
              }
        }

        //==========================
        private void Show_TextBox(int i_num)
        {

            // This holds the channel index used to format a point that belongs to the other
            // channel: 1 when the panel shows channel 0, else 0.
            int k;

            // Box 0 shows the stored FIX SV, converted for display with mode 0 for the current
            // channel.
            if (i_num == 0)
            {
                Sub_FIX_MODE_TextBox[0].Text = _form1.Convert_disit_to_Text(sub_num, _form1.cs12_Sub_FIX_MODE[sub_num].TextBox_Value_Setting_Value, 0);
            }
            else
            {
                // For boxes 1-16, the mode of entry i_num - 1 chooses the display conversion (0
                // for deviation and PV, 2 for position). It also decides whether the box and its
                // caption, label i_num + 5, can be edited.
                switch (_form1.cs07_Sub_EVENT_DO[i_num - 1].ComboBox_Text_OperationMode)
                {
                    case "DEV Hi":
                    case "DEV Low":
                    case "DEV Out":
                    case "DEV In":
                    case "PV Hi":
                    case "PV Low":
                        //--該当するEV/DOの選択されたチャンネルであるかをチェック
                        if (_form1.cs07_Sub_EVENT_DO[i_num - 1].ComboBox_SelectIndex_Channel == sub_num)
                        {
                            Sub_FIX_MODE_TextBox[i_num].Text = _form1.Convert_disit_to_Text(sub_num, _form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[i_num - 1], 0);
                            Sub_FIX_MODE_Label[i_num + 5].Enabled = true;
                            Sub_FIX_MODE_Label[i_num + 5].BackColor = _form1.lbl_Color;
                            Sub_FIX_MODE_TextBox[i_num].Enabled = true;
                        }
                        else
                        {
                            // Otherwise, the value is shown with the other channel's formatting,
                            // and the box and caption are disabled. The caption turns Gainsboro to
                            // match the panel background.
                            if (sub_num == 0) k = 1; else k = 0;
                            Sub_FIX_MODE_TextBox[i_num].Text = _form1.Convert_disit_to_Text(k, _form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[i_num - 1], 0);
                            Sub_FIX_MODE_Label[i_num + 5].Enabled = false;
                            Sub_FIX_MODE_Label[i_num + 5].BackColor = System.Drawing.Color.Gainsboro;
                            Sub_FIX_MODE_TextBox[i_num].Enabled = false;
                        }
                        break;
                    case "Posi.H":
                    case "Posi.L":
                        //--該当するEV/DOの選択されたチャンネルであるかをチェック
                        if (_form1.cs07_Sub_EVENT_DO[i_num - 1].ComboBox_SelectIndex_Channel == sub_num)
                        {
                            // Position modes display with conversion 2, the same mode LostFocus
                            // uses to store them.
                            Sub_FIX_MODE_TextBox[i_num].Text = _form1.Convert_disit_to_Text(sub_num, _form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[i_num - 1], 2);
                            Sub_FIX_MODE_Label[i_num + 5].Enabled = true;
                            Sub_FIX_MODE_Label[i_num + 5].BackColor = _form1.lbl_Color;
                            Sub_FIX_MODE_TextBox[i_num].Enabled = true;
                        }
                        else
                        {
                            if (sub_num == 0) k = 1; else k = 0;
                            // As above, the value is formatted for the other channel and the box
                            // is made read-only.
                            Sub_FIX_MODE_TextBox[i_num].Text = _form1.Convert_disit_to_Text(k, _form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[i_num - 1], 2);
                            Sub_FIX_MODE_Label[i_num + 5].Enabled = false;
                            Sub_FIX_MODE_Label[i_num + 5].BackColor = System.Drawing.Color.Gainsboro;
                            Sub_FIX_MODE_TextBox[i_num].Enabled = false;
                        }
                        break;


                    default:
                        // Any mode not listed above leaves the box and caption disabled and grey,
                        // whichever channel the EV/DO is on.
                        Sub_FIX_MODE_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[i_num - 1], 2);
                        Sub_FIX_MODE_Label[i_num + 5].Enabled = false;
                        Sub_FIX_MODE_Label[i_num + 5].BackColor = System.Drawing.Color.Gainsboro;
                        Sub_FIX_MODE_TextBox[i_num].Enabled = false;
                        break;
                }
            }


        }

        /// <summary>
        /// Loads channel num into the panel and must follow CreatePanel_Sub_FIX_MODE. sub_num is
        /// set first because the SelectedIndex assignments below raise the combo handler, which
        /// writes to cs12_Sub_FIX_MODE[sub_num].
        /// </summary>
        public void Initialize_Sub_FIX_MODE(int num)
        {
            sub_num = num;

            // The title shows the 1-based channel, so num 0 gives "FIX MODE CH1".
            Sub_FIX_MODE_Label[0].Text = "FIX MODE CH" + (num + 1).ToString();

            // Only 0 and 1 are handled. Any other value leaves the unit label and the EV/DO
            // captions with their previous text.
            switch (sub_num)
            {
                case 0:
                    Sub_FIX_MODE_Label[3].Text = _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text;

                    for (int i = 0; i < 3; i++)
                    {
                        // "{0, 2}" right-aligns the number to two characters, so i + 1 = 1 gives
                        // "EV 1" and 10 gives "DO10".
                        Sub_FIX_MODE_Label[i + 6].Text = "EV" + string.Format("{0, 2}", i + 1);
                        // The unit suffix in brackets is added only when this EV is assigned to
                        // this channel. Level modes get the channel's unit, and position modes get
                        // the percent text.
                        if (_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel == sub_num)
                        {
                            switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode)
                            { 
                                case "DEV Hi":
                                case "DEV Low":
                                case "DEV Out":
                                case "DEV In":
                                case "PV Hi":
                                case "PV Low":
                                    Sub_FIX_MODE_Label[i + 6].Text += " [" + _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text + "]";
                                    break;
                                case "Posi.H":
                                case "Posi.L":
                                    Sub_FIX_MODE_Label[i + 6].Text += " [" + ParameterAssistant.Properties.Resources.id__Percent + "]";
                                    break;
                            }
                        }
                    }

                    // The 13 DO captions are labels 9-21 and read EV/DO entries 3-15, the same
                    // offset that text boxes 4-16 use.
                    for (int i = 0; i < 13; i++)
                    {
                        Sub_FIX_MODE_Label[i + 9].Text = "DO" + string.Format("{0, 2}", i + 1);
                        if (_form1.cs07_Sub_EVENT_DO[i + 3].ComboBox_SelectIndex_Channel == sub_num)
                        {
                            switch (_form1.cs07_Sub_EVENT_DO[i + 3].ComboBox_Text_OperationMode)
                            {
                                case "DEV Hi":
                                case "DEV Low":
                                case "DEV Out":
                                case "DEV In":
                                case "PV Hi":
                                case "PV Low":
                                    Sub_FIX_MODE_Label[i + 9].Text += " [" + _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text + "]";
                                    break;
                                case "Posi.H":
                                case "Posi.L":
                                    Sub_FIX_MODE_Label[i + 9].Text += " [" + ParameterAssistant.Properties.Resources.id__Percent + "]";
                                    break;
                            }
                        }
                    }
                    break;
                case 1:
                    // Same as case 0, but it uses channel 1's unit text.
                    Sub_FIX_MODE_Label[3].Text = _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text;

                    for (int i = 0; i < 3; i++)
                    {
                        Sub_FIX_MODE_Label[i + 6].Text = "EV" + string.Format("{0, 2}", i + 1);
                        if (_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel == sub_num)
                        {
                            switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode)
                            {
                                case "DEV Hi":
                                case "DEV Low":
                                case "DEV Out":
                                case "DEV In":
                                case "PV Hi":
                                case "PV Low":
                                    Sub_FIX_MODE_Label[i + 6].Text += " [" + _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text + "]";
                                    break;
                                case "Posi.H":
                                case "Posi.L":
                                    Sub_FIX_MODE_Label[i + 6].Text += " [" + ParameterAssistant.Properties.Resources.id__Percent + "]";
                                    break;
                            }
                        }
                    }

                    for (int i = 0; i < 13; i++)
                    {
                        Sub_FIX_MODE_Label[i + 9].Text = "DO" + string.Format("{0, 2}", i + 1);
                        if (_form1.cs07_Sub_EVENT_DO[i + 3].ComboBox_SelectIndex_Channel == sub_num)
                        {
                            switch (_form1.cs07_Sub_EVENT_DO[i + 3].ComboBox_Text_OperationMode)
                            {
                                case "DEV Hi":
                                case "DEV Low":
                                case "DEV Out":
                                case "DEV In":
                                case "PV Hi":
                                case "PV Low":
                                    Sub_FIX_MODE_Label[i + 9].Text += " [" + _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text + "]";
                                    break;
                                case "Posi.H":
                                case "Posi.L":
                                    Sub_FIX_MODE_Label[i + 9].Text += " [" + ParameterAssistant.Properties.Resources.id__Percent + "]";
                                    break;
                            }
                        }
                    }
                    break;
            }
            
            //--SUB CH FIXモードの設定を更新
            Sub_FIX_MODE_ComboBox[0].SelectedIndex = _form1.cs12_Sub_FIX_MODE[num].ComboBox_SelectIndex_FIX_Mode;
            if (_form1.cs14_Sub_CH[sub_num].ComboBox_SelectIndex_Number_Of_Pattern != 0)
            {
                // The FIX mode combo box is enabled only when this channel's pattern-count index
                // is not 0. The DI loop below may disable it again.
                Sub_FIX_MODE_ComboBox[0].Enabled = true;
            }
            else
            {
                Sub_FIX_MODE_ComboBox[0].Enabled = false;
            }
            //--デフォルトDI FIXが設定済みの場合は、SUB CH FIXモードの設定変更不可に設定
            for (int i = 0; i < 10; i++)
            {
                // Any of the ten DI entries with mode "FIX" on this channel, or on "CH1+2",
                // disables the FIX mode combo box. The loop never re-enables it, so one match is
                // enough.
                if (_form1.cs08_ComboBox_Text_DI_Mode[i] == "FIX")
                {
                    switch (_form1.cs08_ComboBox_Text_CH[i])
                    {
                        case "CH1":
                            if (num == 0) Sub_FIX_MODE_ComboBox[0].Enabled = false;
                            break;
                        case "CH2":
                            if (num == 1) Sub_FIX_MODE_ComboBox[0].Enabled = false;
                            break;
                        case "CH1+2":
                            Sub_FIX_MODE_ComboBox[0].Enabled = false;
                            break;
                    }
                }
            }
            //--SUB CH FIX_SV値（リミッタ外）をチェックし、注意メッセージ表示の更新
            if (_form1.cs12_Sub_FIX_MODE[sub_num].TextBox_Value_Setting_Value >= _form1.cs04_SV_Limit[sub_num].TextBox_Value_Min && _form1.cs12_Sub_FIX_MODE[sub_num].TextBox_Value_Setting_Value <= _form1.cs04_SV_Limit[sub_num].TextBox_Value_Max)
            {
                // This is the same inclusive limit test as in LostFocus, applied to the stored FIX
                // SV. A value inside the limits gets a white box and a hidden warning, and any
                // other gets a red box and the warning.
                Sub_FIX_MODE_TextBox[0].BackColor = System.Drawing.Color.White;
                Sub_FIX_MODE_Label[22].Visible = false;
            }
            else
            {
                Sub_FIX_MODE_TextBox[0].BackColor = System.Drawing.Color.Red;
                Sub_FIX_MODE_Label[22].Visible = true;
            }

            //--SUB CH ZONE_PIDの選択が「NO USE」の場合は、SUB CH FIX_PIDを選択可に設定
            if (_form1.cs05_ZonePID[sub_num].ComboBox_SelectIndex_PID == 0)
            {
                // The FIX PID combo box is enabled only when this channel's Zone PID index is 0.
                // Any other index locks it.
                Sub_FIX_MODE_ComboBox[1].Enabled = true;
            }
            else
            {
                Sub_FIX_MODE_ComboBox[1].Enabled = false;
            }
            //--SUB CH FIX_PIDの設定を更新
            Sub_FIX_MODE_ComboBox[1].SelectedIndex = _form1.cs12_Sub_FIX_MODE[num].ComboBox_SelectIndex_PID;
            //--SUB CH モード移行の設定を更新
            Sub_FIX_MODE_ComboBox[2].SelectedIndex = _form1.cs12_Sub_FIX_MODE[num].ComboBox_SelectIndex_Mode_Transition;

            //--SUB CH FIX_SV値の設定を更新（この関数の前にSUB CH FIX_PID、SUB CH モード移行の設定を済ませておく必要あり）
            Show_TextBox(0);

            //--EV／DO動作点の設定を更新
            for (int i = 0; i < 16; i++)
            {
                // Redrawing boxes 1-16 also recomputes each box's enabled state and caption colour
                // from the current EV/DO channel assignments.
                Show_TextBox(i + 1);
            }
        }
    }//end class cs12_Sub_FIX_MODE
}//end namespace ParameterAssistant
