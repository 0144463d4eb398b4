/*
 * Builds and runs the set-value page. CreatePanel_SV lays out one panel of group boxes, labels,
 * text boxes and combo boxes inside the main form's Base_Panel. It fills them from the SV, ramp,
 * remote-SV and limit values held on Form1, and only then wires the event handlers.
 * Show_SR23_TextBox_Value copies one stored value into its box. The LostFocus handler parses an
 * edit, range-checks it, writes it to Form1 and redisplays the stored value. The key handler
 * commits or cancels edits by moving focus away and back. The combo handler stores selections and
 * refreshes the controls that depend on them.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;

namespace ParameterAssistant
{
    /// <summary>
    /// Holds no setting values of its own: every value it shows or edits lives on the Form1 given
    /// to the constructor, and the controls only mirror those values. CreatePanel_SV must run
    /// before any other member. The handlers and Show_SR23_TextBox_Value index arrays that only
    /// CreatePanel_SV allocates.
    /// </summary>
    class cs04_SV
    {
        /// <summary>
        /// Owner of all the edited values, and of Base_Panel, TreeView1, the fonts, the label
        /// colour and the conversion helpers. Every read and write of a setting goes through this
        /// reference.
        /// </summary>
        private Form1 _form1;

        //-----------------------
        // 「SV」変数の定義
        //-----------------------
        private bool Create_Panel_Complete_flg = false;         // Panel生成完了フラグ
        /// <summary>
        /// Set by the Escape branch of the key handler just before it forces a focus change. The
        /// next LostFocus reads it, clears it and discards the typed text instead of storing it. It
        /// stays true until some LostFocus in this panel consumes it.
        /// </summary>
        private bool Key_Escape_Pushed_flg = false;             // Escapeキー所定フラグ

        //■[SV]Panelオブジェクト
        public Panel SV_Panel;              // [SV]Panel Object
        /// <summary>
        /// Seven group boxes, numbered as the case comments in CreatePanel_SV label them: 0 SV
        /// presets, 1 remote setting, 2 limits, 3 ramp CH1, 4 ramp CH2, 5 remote compensation, 6
        /// remote PID and square root.
        /// </summary>
        private MyGroupBox[] SV_GroupBox;    // [SV]GroupBox Object
        /// <summary>
        /// 46 labels, grouped by index range in CreatePanel_SV: 0 to 13 belong to the SV page and
        /// title, 14 to 25 to the two ramp boxes, 26 to 39 to the remote boxes, and 40 to 45 to the
        /// limit box.
        /// </summary>
        private LabelEx[] SV_Label;      // [SV]Label Object
        /// <summary>
        /// A text box's slot equals its two-digit Name and its case number in
        /// Show_SR23_TextBox_Value and in the LostFocus handler. Slots 0-9 hold CH1 SV, 10-19 CH2
        /// SV, 20-23 the ramps, 24-29 the remote settings and 30-33 the limits. Only slots 0 to 33
        /// are ever filled.
        /// </summary>
        private TextBoxEx[] SV_TextBox;  // [SV]TextBox Object
        /// <summary>
        /// A combo box's slot also equals its Name: 0 and 1 are the CH1 ramp unit and ratio, 2 and
        /// 3 the CH2 ones, 4 and 5 remote SV and compensation, and 6 and 7 remote PID and low cut.
        /// </summary>
        private ComboBoxEx[] SV_ComboBox;// [SV]ComboBox Object

        /// <summary>
        /// Only keeps the form reference; no control exists until CreatePanel_SV is called.
        /// </summary>
        public cs04_SV(Form1 form1)
        {
            _form1 = form1;
        }

        /// <summary>
        /// Builds the page in a fixed order: panel, group boxes, labels, text boxes and combo
        /// boxes, stored values, enable states, then the completion flag and the event handlers.
        /// Each call adds a new panel to Base_Panel and replaces all four arrays.
        /// </summary>
        public void CreatePanel_SV()
        {
            // Panel生成
            SV_Panel = new System.Windows.Forms.Panel();
            SV_Panel.Name = "SV";
            // The panel starts 2 pixels left of the tree view's right edge, so it overlaps the
            // tree slightly. With a tree 200 pixels wide, the panel's origin is x 198, y 67.
            SV_Panel.Location = new Point((_form1.TreeView1.Size.Width-2), 67);
            // The panel starts at zero size, and nothing in this class changes its size after this
            // line.
            SV_Panel.Size = new Size(0, 0);
            SV_Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            SV_Panel.BackColor = Color.Gainsboro;
            // The panel is added to Base_Panel before it holds any children; every control created
            // below is attached to it or to one of its group boxes.
            _form1.Base_Panel.Controls.Add(SV_Panel);

            // GroupBox生成
            SV_GroupBox = new MyGroupBox[7];
            // All seven boxes are created whatever the product type, because later code adds
            // labels, text boxes and combo boxes to every one of them.
            for (int i = 0; i < 7; i++)
            {
                SV_GroupBox[i] = new MyGroupBox();
                switch (i)
                {
                    case 0:         // [SV]Panel
                        SV_GroupBox[i].Location = new Point(15, 45);
                        SV_GroupBox[i].Size = new Size(290, 227);       //[15,45,290,227]
                        break;
                    case 1:         // [REM]Panel
                        SV_GroupBox[i].Location = new Point(15, 283);
                        SV_GroupBox[i].Size = new Size(290, 71);        //[15,283,290,71]
                        break;
                    case 2:         // [LIMIT]Panel
                        SV_GroupBox[i].Location = new Point(320, 45);
                        SV_GroupBox[i].Size = new Size(275, 100);       //[320,45,275,100]
                        SV_GroupBox[i].BringToFront();
                        break;
                    case 3:         // [RAMP_CH1]Panel
                        SV_GroupBox[i].Location = new Point(320, 283);
                        SV_GroupBox[i].Size = new Size(275, 125);       //[320,283,275,125]
                        break;
                    case 4:         // [RAMP_CH2]Panel
                        SV_GroupBox[i].Location = new Point(320, 425);
                        SV_GroupBox[i].Size = new Size(275, 125);       //[320,425,275,125]
                        // The CH2 ramp box starts disabled. The input-mode block near the end of
                        // this method enables it again for the two-input model.
                        SV_GroupBox[i].Enabled = false;
                        break;
                    case 5:         // [ADVANCED_SELECT]Panel
                        SV_GroupBox[i].Location = new Point(15, 365);
                        SV_GroupBox[i].Size = new Size(290, 130);       //[15,365,290,130]
                        SV_GroupBox[i].BringToFront();
                        break;
                    case 6:         // [REM PID / SQRoot]Panel
                        SV_GroupBox[i].Location = new Point(15, 505);
                        SV_GroupBox[i].Size = new Size(290, 90);        //[15,505,290,90]
                        SV_GroupBox[i].BringToFront();
                        break;
                }

            }

            // The product type decides which boxes are placed on the panel. Types 0, 2, 4 and 5
            // get all seven, types 1, 3, 6 and 7 get only the limit box 2, and any other value
            // gets none. Boxes left off are still filled with controls and values below; they are
            // just not displayed.
            switch (_form1.cs51_ProductType_Value)
            {
                case 0:                                                 // R23, F23
                case 2:                                                 // FP23
                case 4:                                                 // R23 FX4
                case 5:                                                 // R23 FX4-TC
                    SV_Panel.Controls.Add(SV_GroupBox[0]);
                    SV_Panel.Controls.Add(SV_GroupBox[1]);
                    SV_Panel.Controls.Add(SV_GroupBox[2]);
                    SV_Panel.Controls.Add(SV_GroupBox[3]);
                    SV_Panel.Controls.Add(SV_GroupBox[4]);
                    SV_Panel.Controls.Add(SV_GroupBox[5]);
                    SV_Panel.Controls.Add(SV_GroupBox[6]);
                    break;
                case 1:                                                 // FB23
                case 3:                                                 // FZ8
                case 6:                                               // F23W
                case 7:                                               // FE23
                    // For these types, only the limit box is shown, although the SV, ramp and
                    // remote controls are still created and loaded.
                    SV_Panel.Controls.Add(SV_GroupBox[2]);
                    break;
            }

            // GroupBox表示文字列設定
            SV_GroupBox[0].Text = Properties.Resources.id_cs04_SV;                              //Set Value
            // The text shown comes from the resource string on the line before. Each dummy_txt
            // write replaces the previous one, so after CreatePanel_SV returns the field holds
            // only the last string written in this method.
            _form1.dummy_txt = "目標設定値";

            SV_GroupBox[1].Text = Properties.Resources.id_cs04_Remote_Setting;                  //Remote Setting
            _form1.dummy_txt = "リモートSV値の設定";
            SV_GroupBox[2].Text = Properties.Resources.id_cs04_SV_Limit;                        //SV Limit
            _form1.dummy_txt = "SV値リミッタ (下限値 ～ 上限値)";
            SV_GroupBox[3].Text = Properties.Resources.id_cs04_RAMP_CH1;                        //RAMP CH1
            _form1.dummy_txt = "勾配値(CH1)";
            SV_GroupBox[4].Text = Properties.Resources.id_cs04_RAMP_CH2;                        //RAMP CH2
            _form1.dummy_txt = "勾配値(CH2)";
            SV_GroupBox[5].Text = Properties.Resources.id_cs04_REM_Compensation;                //Remote SV Compensation
            _form1.dummy_txt = "リモートSV補正値の設定";
            SV_GroupBox[6].Text = Properties.Resources.id_cs04_REM_PID_SQRoot;                  //REM PID / SQRoot
            _form1.dummy_txt = "REM PID / 開平演算";

            // Label生成
            SV_Label = new LabelEx[46];
            // All 46 labels are created and styled in this loop. Presets 4 to 13 get their text
            // here; the others get it after the loop. Labels 36, 38 and 39 get theirs only once
            // the remote-SV channel is known from combo box 5.
            for (int i = 0; i < 46; i++)
            {
                SV_Label[i] = new LabelEx();
                switch (i)
                {
                    // [SV]Panel の Label
                    case 0:             // [SV]
                        // The title label belongs to the panel itself, not a group box. Its
                        // 580-pixel width runs from x 15 to 595, spanning the left column (15 to
                        // 305) and the right column (320 to 595).
                        SV_Label[i].Font = new Font(_form1.Title_Font, _form1.Title_Font_Size, FontStyle.Bold);
                        SV_Label[i].Location = new Point(15, 10);
                        SV_Label[i].Size = new Size(580, 25);
                        SV_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        SV_Label[i].TextAlign = ContentAlignment.TopCenter;
                        SV_Label[i].BackColor = Color.White;
                        // The title is the only label added directly to SV_Panel, so it is
                        // displayed for every product type that shows the panel.
                        SV_Panel.Controls.Add(SV_Label[i]);
                        break;
                    case 1:             // SV
                        // Column headers sit at y 15, just above the first preset row at y 35. The
                        // CH1 header at x 115 and the CH2 header at x 195 line up with text boxes
                        // at x 114 and 194.
                        SV_Label[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Underline);
                        SV_Label[i].Location = new Point(16, 15);
                        SV_Label[i].Size = new Size(90, 19);
                        SV_Label[i].TextAlign = ContentAlignment.MiddleCenter;
                        SV_GroupBox[0].Controls.Add(SV_Label[i]);
                        break;
                    case 2:             // CH1
                        SV_Label[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Underline);
                        SV_Label[i].Location = new Point(115, 15);
                        SV_Label[i].Size = new Size(81, 19);
                        SV_Label[i].TextAlign = ContentAlignment.MiddleCenter;
                        SV_GroupBox[0].Controls.Add(SV_Label[i]);
                        break;
                    case 3:             // CH2
                        SV_Label[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Underline);
                        SV_Label[i].Location = new Point(195, 15);
                        SV_Label[i].Size = new Size(81, 19);
                        SV_Label[i].TextAlign = ContentAlignment.MiddleCenter;
                        SV_GroupBox[0].Controls.Add(SV_Label[i]);
                        break;
                    case 4:             // Preset 1
                    case 5:             // Preset 2
                    case 6:             // Preset 3
                    case 7:             // Preset 4
                    case 8:             // Preset 5
                    case 9:             // Preset 6
                    case 10:             // Preset 7
                    case 11:             // Preset 8
                    case 12:             // Preset 9
                    case 13:             //Preset 10
                        // Presets are numbered from 1: i = 4 gives the text "1", and i = 13 gives
                        // "10".
                        SV_Label[i].Text = (i-3).ToString();
                        // Rows are 18 pixels apart starting at y 35, matching the SV text boxes.
                        // Label 4 sits at y 35 beside text box 0, and label 13 at y 197 beside
                        // text box 9.
                        SV_Label[i].Location = new Point(15, (35 + (18 * (i - 4))));
                        SV_Label[i].Size = new Size(90, 19);
                        SV_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        SV_Label[i].TextAlign = ContentAlignment.MiddleCenter;
                        SV_Label[i].BackColor = _form1.lbl_Color;
                        SV_GroupBox[0].Controls.Add(SV_Label[i]);
                        break;


                    // [RAMP_CH1]Panel と [RAMP_CH2]Panel の Label
                    case 14:             // 上昇(Up)(CH1)
                    case 15:             // 下降(Down)(CH1)
                        // Up and Down rows are 20 pixels apart, at y 25 and 45, level with ramp
                        // text boxes 20 and 21 in the same group.
                        SV_Label[i].Location = new Point(15, (25 + (20 * (i - 14))));
                        SV_Label[i].Size = new Size(115, 19);
                        SV_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        SV_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        SV_Label[i].BackColor = _form1.lbl_Color;
                        SV_GroupBox[3].Controls.Add(SV_Label[i]);
                        break;
                    case 16:             // 単位(Unit)(CH1)
                    case 17:             // 比率(Ratio)(CH1)
                        // The formula 25 + 21*(i-16) + 1 + 39 puts Unit at y 65 and Ratio at y 86.
                        // These match combo boxes 0 and 1, which are placed at 65 + 21*i.
                        SV_Label[i].Location = new Point(15, (25 + ((21) * (i - 16)) + 1 + 39));
                        SV_Label[i].Size = new Size(115, 20);
                        SV_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        SV_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        SV_Label[i].BackColor = _form1.lbl_Color;
                        SV_GroupBox[3].Controls.Add(SV_Label[i]);
                        break;
                    case 18:             // ℃/s
                    case 19:             // ℃/min
                        // Unit labels at x 229 sit to the right of the ramp text boxes, which span
                        // x 139 to 224. Both labels take CH1's unit text after the loop.
                        SV_Label[i].Location = new Point(229, (25 + (20 * (i - 18))));
                        SV_Label[i].Size = new Size(35, 19);
                        SV_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        SV_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        SV_Label[i].BackColor = _form1.lbl_Color;
                        SV_GroupBox[3].Controls.Add(SV_Label[i]);
                        break;
                    case 20:             // 上昇(Up)(CH2)
                    case 21:             // 下降(Down)(CH2)
                        // Same layout as the CH1 ramp labels, but inside group box 4 for CH2.
                        SV_Label[i].Location = new Point(15, (25 + (20 * (i - 20))));
                        SV_Label[i].Size = new Size(115, 19);
                        SV_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        SV_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        SV_Label[i].BackColor = _form1.lbl_Color;
                        SV_GroupBox[4].Controls.Add(SV_Label[i]);
                        break;
                    case 22:             // 単位(Unit)(CH2)
                    case 23:             // 比率(Ratio)(CH2)
                        // Unit and Ratio for CH2 land at y 65 and 86, level with combo boxes 2 and
                        // 3.
                        SV_Label[i].Location = new Point(15, (25 + ((21) * (i - 22)) + 1 + 39)); ;
                        SV_Label[i].Size = new Size(115, 20);
                        SV_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        SV_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        SV_Label[i].BackColor = _form1.lbl_Color;
                        SV_GroupBox[4].Controls.Add(SV_Label[i]);
                        break;
                    case 24:             // ℃/s
                    case 25:             // ℃/min
                        // No back colour is set for labels 24 and 25 here. The input-mode block
                        // later colours labels 20 to 25 together, either with the label colour or
                        // with Gainsboro.
                        SV_Label[i].Location = new Point(229, (25 + (20 * (i - 24))));
                        SV_Label[i].Size = new Size(35, 19);
                        SV_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        SV_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        SV_GroupBox[4].Controls.Add(SV_Label[i]);
                        break;


                    // [REM]Panel の Label
                    case 26:             // トラッキング(Tracking)
                    case 27:             // モード(Mode)
                        // Tracking and Mode rows at y 20 and 41 are level with combo boxes 4 and 5
                        // in the same group.
                        SV_Label[i].Location = new Point(15, (20 + (21 * (i - 26))));
                        SV_Label[i].Size = new Size(90, 20);
                        SV_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        SV_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        SV_Label[i].BackColor = _form1.lbl_Color;
                        SV_GroupBox[1].Controls.Add(SV_Label[i]);
                        break;
                    case 28:             // 比率(Ratio)
                        SV_Label[i].Location = new Point(15, 20);
                        SV_Label[i].Size = new Size(90, 19);
                        SV_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        SV_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        SV_Label[i].BackColor = _form1.lbl_Color;
                        SV_GroupBox[5].Controls.Add(SV_Label[i]);
                        // Label 28 is active only for an odd Remote SV index, meaning the RT
                        // entries 1, 3 and 5 of combo box 5; even indices grey it out. The same
                        // rule is applied to text box 24, again later in this method, and in case
                        // 5 of the combo handler. All these places must change together.
                        if (_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] % 2 == 1)         // [Remote SV]= 1:RT,  3:RT  : CH2, 5:RT  : CH1+2   → RT
                        {
                            // RT
                            SV_Label[i].Enabled = true;
                            SV_Label[i].BackColor = _form1.lbl_Color;
                        }
                        else                                // [Remote SV]= 0:RSV, 2:RSV : CH2, 4:RSV : CH1+2   → RSV
                        {
                            SV_Label[i].Enabled = false;
                            SV_Label[i].BackColor = Color.Gainsboro;
                        }
                        break;
                    case 29:             // PID選択(PID)
                        // i - 29 is zero here, so the PID label sits at y 20, beside combo box 6.
                        SV_Label[i].Location = new Point(15, (20 + (21 * (i - 29))));
                        SV_Label[i].Size = new Size(90, 20);
                        SV_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        SV_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        SV_Label[i].BackColor = _form1.lbl_Color;
                        SV_GroupBox[6].Controls.Add(SV_Label[i]);
                        break;
                    case 30:             // リモートSV補正(Bias)
                        // 19 + 21*(30-29) gives y 40, the row of text box 25 in group 5.
                        SV_Label[i].Location = new Point(15, (19 + (21 * (i - 29))));
                        SV_Label[i].Size = new Size(90, 19);
                        SV_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        SV_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        SV_Label[i].BackColor = _form1.lbl_Color;
                        SV_GroupBox[5].Controls.Add(SV_Label[i]);
                        break;
                    case 31:             // リモートSVフィルタ(Filter)
                    case 32:             // スケール　L(ScL)
                    case 33:             // スケール　H(ScH)
                        // 20 + 20*(i-29) gives y 60, 80 and 100 for labels 31 to 33, the rows of
                        // text boxes 26 to 28.
                        SV_Label[i].Location = new Point(15, (20 + (20 * (i - 29))));
                        SV_Label[i].Size = new Size(90, 19);
                        SV_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        SV_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        SV_Label[i].BackColor = _form1.lbl_Color;
                        SV_GroupBox[5].Controls.Add(SV_Label[i]);
                        break;
                    case 34:             // 開平演算(SQRT)
                        // 20 + 21*(34-33) gives y 41, the row of combo box 7. Label 35 below uses
                        // i - 33 = 2 for y 62, the row of text box 29.
                        SV_Label[i].Location = new Point(15, (20 + (21 * (i - 33))));
                        SV_Label[i].Size = new Size(90, 20);
                        SV_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        SV_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        SV_Label[i].BackColor = _form1.lbl_Color;
                        SV_GroupBox[6].Controls.Add(SV_Label[i]);
                        break;
                    case 35:             // 低カット
                        SV_Label[i].Location = new Point(15, (20 + (21 * (i - 33))));
                        SV_Label[i].Size = new Size(90, 19);
                        SV_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        SV_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        SV_Label[i].BackColor = _form1.lbl_Color;
                        SV_GroupBox[6].Controls.Add(SV_Label[i]);
                        break;
                    case 36:             // Bias
                    case 37:             // Filter
                    case 38:             // ScL
                    case 39:             // ScH
                        // Small unit labels at x 240 use y = 20 + 20*(i-35): label 36 at 20, 37 at
                        // 40, 38 at 60 and 39 at 80.
                        SV_Label[i].Location = new Point(240, (20 + (20 * (i - 35))));
                        SV_Label[i].Size = new Size(35, 19);
                        SV_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        SV_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        SV_Label[i].BackColor = _form1.lbl_Color;
                        SV_GroupBox[5].Controls.Add(SV_Label[i]);
                        break;


                    // [LIMIT]Panel の Label
                    case 40:             // CH1
                    case 43:             // CH2
                        // Limit labels get no location or size in this switch. Both are assigned
                        // in the block after the label texts are set.
                        SV_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        SV_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        SV_Label[i].BackColor = _form1.lbl_Color;
                        SV_GroupBox[2].Controls.Add(SV_Label[i]);
                        break;
                    case 41:             // ～
                    case 44:             // ～
                        // The tilde labels have no border and keep the default back colour, so
                        // they read as separators between the Min and Max boxes.
                        SV_Label[i].TextAlign = ContentAlignment.MiddleCenter;
                        SV_GroupBox[2].Controls.Add(SV_Label[i]);
                        break;
                    case 42:             // ℃
                    case 45:             // ℃
                        SV_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        SV_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        SV_Label[i].BackColor = _form1.lbl_Color;
                        SV_GroupBox[2].Controls.Add(SV_Label[i]);
                        break;
                }
            }

            // ■Label文字列およびLocation,Size設定
            // [SV]Panel の Label
            SV_Label[0].Text = "SV";
            // The title (label 0) and the CH1/CH2 column header (label 1) both read "SV". The CH1
            // and CH2 headers follow as labels 2 and 3.
            SV_Label[1].Text = "SV";
            SV_Label[2].Text = "CH1";
            SV_Label[3].Text = "CH2";


            // [RAMP_CH1]Panel と [RAMP_CH2]Panel の Label
            SV_Label[14].Text = Properties.Resources.id_cs04_RAMP_Up;               // 上昇(Up)
            _form1.dummy_txt = "上昇(Up)";
            SV_Label[15].Text = Properties.Resources.id_cs04_RAMP_Down;             // 下降(Down)
            _form1.dummy_txt = "下降(Down)";
            SV_Label[16].Text = Properties.Resources.id_cs04_RAMP_Unit;             // 単位(Unit)
            _form1.dummy_txt = "単位";
            SV_Label[17].Text = Properties.Resources.id_cs04_RAMP_Ratio;            // 比率(Ratio)
            _form1.dummy_txt = "比率";
            // Ramp unit labels take the unit text of each channel's range settings:
            // cs03_Sub_UNIT_RANGE[0] for CH1 and [1] for CH2.
            SV_Label[18].Text = _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text;
            SV_Label[19].Text = _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text;
            SV_Label[20].Text = Properties.Resources.id_cs04_RAMP_Up;               // 上昇(Up)
            _form1.dummy_txt = "上昇(Up)";
            SV_Label[21].Text = Properties.Resources.id_cs04_RAMP_Down;             // 下降(Down)
            _form1.dummy_txt = "下降(Down)";
            SV_Label[22].Text = Properties.Resources.id_cs04_RAMP_Unit;             // 単位(Unit)
            _form1.dummy_txt = "単位";
            SV_Label[23].Text = Properties.Resources.id_cs04_RAMP_Ratio;            // 比率(Ratio)
            _form1.dummy_txt = "比率";
            // The CH2 ramp labels show CH2's unit even when the model has one input; the group is
            // only greyed in that case.
            SV_Label[24].Text = _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text;
            SV_Label[25].Text = _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text;

            // [REM]Panel の Label
            SV_Label[26].Text = Properties.Resources.id_cs04_REM_Track;             // トラッキング(Tracking)
            _form1.dummy_txt = "トラッキング";
            SV_Label[27].Text = Properties.Resources.id_cs04_REM_Mode;              // モード(Mode)
            _form1.dummy_txt = "モード";
            SV_Label[28].Text = Properties.Resources.id_cs04_REM_Ratio;             // 比率(Ratio)
            _form1.dummy_txt = "比率";
            SV_Label[29].Text = Properties.Resources.id_cs04_REM_PID;               // PID選択(PID)
            _form1.dummy_txt = "PID選択";
            SV_Label[30].Text = Properties.Resources.id_cs04_REM_Bias;              // リモートSV補正(Bias)
            _form1.dummy_txt = "バイアス";
            SV_Label[31].Text = Properties.Resources.id_cs04_REM_Filter;            // リモートSVフィルタ(Filter)
            _form1.dummy_txt = "フィルタ";
            SV_Label[32].Text = Properties.Resources.id_cs04_REM_Sc_L;              // スケール　L(ScL)
            _form1.dummy_txt = "スケール L";
            SV_Label[33].Text = Properties.Resources.id_cs04_REM_Sc_H;              // スケール　H(ScH)
            _form1.dummy_txt = "スケール H";
            SV_Label[34].Text = Properties.Resources.id_cs04_REM_SQRT;              // 開平演算(SQRT)
            _form1.dummy_txt = "開平演算";
            SV_Label[35].Text = Properties.Resources.id_cs04_REM_Low_Cut;           // 低カット(Low Cut)
            _form1.dummy_txt = "ローカット";
            // Label 37 is the only unit label on the compensation box with fixed text. Labels 36,
            // 38 and 39 are set after combo box 5 is filled, once the remote channel is known.
            SV_Label[37].Text = Properties.Resources.id__Sec;                       // 秒
            _form1.dummy_txt = "秒";


            // [LIMIT]Panel の Label
            SV_Label[40].Text = "CH1";
            // The tilde text comes from a resource string, like the other translated texts.
            SV_Label[41].Text = Properties.Resources.id__Tilde;     // ～
            _form1.dummy_txt = "～";
            // A CH1 unit type of "None" leaves the CH1 limit unit label empty. The CH2 limit unit
            // label below always shows its unit text.
            if (_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_Text_UnitType == "None")
            {
                SV_Label[42].Text = "";
            }
            else
            {
                SV_Label[42].Text = _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text;
            }
            SV_Label[43].Text = "CH2";
            SV_Label[44].Text = Properties.Resources.id__Tilde;     // ～
            _form1.dummy_txt = "～";
            // The CH2 limit unit comes from cs03_Sub_UNIT_RANGE[1], with no check for the "None"
            // unit type.
            SV_Label[45].Text = _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text;            // ℃


            // [LIMIT]Panel の Label
            SV_Label[40].Location = new Point(15, 30);
            SV_Label[41].Location = new Point(132, 30);
            SV_Label[42].Location = new Point(229, 30);
            SV_Label[43].Location = new Point(15, 60);
            SV_Label[44].Location = new Point(132, 60);
            SV_Label[45].Location = new Point(229, 60);
            // Widths are 36 for the channel name, 22 for the tilde and 35 for the unit, with
            // heights of 19 to match the text boxes.
            SV_Label[40].Size = new Size(36, 19);
            SV_Label[41].Size = new Size(22, 19);
            SV_Label[42].Size = new Size(35, 19);
            SV_Label[43].Size = new Size(36, 19);
            SV_Label[44].Size = new Size(22, 19);
            SV_Label[45].Size = new Size(35, 19);



            //-------------------
            // TextBox生成
            //-------------------
            SV_TextBox = new TextBoxEx[37];
            // Both arrays are allocated now but filled out of index order below. Every box the
            // later steps touch exists by the time the values are loaded.
            SV_ComboBox = new ComboBoxEx[8];
            // Text boxes 0 to 19 are the SV presets for both channels; all of them go into group
            // box 0.
            for (int i = 0; i < 20; i++)
            {
                // The two-digit Name, such as "07", is how every handler finds the slot again: the
                // handlers parse the first two characters of Name back into an int.
                SV_TextBox[i] = new TextBoxEx();
                // Name :   "i" - 00～19 
                SV_TextBox[i].Name = i.ToString("00");
                SV_TextBox[i].AutoSize = false;
                SV_TextBox[i].TextAlign = HorizontalAlignment.Center;
                SV_TextBox[i].BorderStyle = BorderStyle.FixedSingle;
                SV_TextBox[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                switch (i)
                {
                    case 0:                         // [SV]Panel
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                        // x 114 places CH1 values just right of the preset-number labels, which
                        // span x 15 to 105. Rows follow y = 35 + 18*i.
                        SV_TextBox[i].Location = new Point(14+100, (35 + (18 * (i - 0))));
                        SV_TextBox[i].Size = new Size(81, 19);
                        break;
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                    case 15:
                    case 16:
                    case 17:
                    case 18:
                    case 19:
                        // CH2 values sit at x 194, 80 pixels right of CH1, on the same rows, and
                        // start disabled. The input-mode block further down enables them for the
                        // two-input model.
                        SV_TextBox[i].Location = new Point(14+180, (35 + (18 * (i - 10))));
                        SV_TextBox[i].Size = new Size(81, 19);
                        SV_TextBox[i].Enabled = false;
                        break;
                }
                // Every preset box goes into group 0. On product types that do not add group 0 to
                // the panel, these boxes exist and are loaded but are not displayed.
                SV_GroupBox[0].Controls.Add(SV_TextBox[i]);
            }

            // Only combo boxes 4 and 5 are created here. Slots 0 to 3 and 6 to 7 are created
            // further down, before any of them is read.
            for (int i = 4; i < 6; i++)                     // リモートSVおよびリモートSV補正の ComboBox
            {
                SV_ComboBox[i] = new ComboBoxEx();          //ComboBoxオブジェクト生成
                // Name :   "i" - 04～05 
                SV_ComboBox[i].Name = i.ToString("00");
                SV_ComboBox[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                switch (i)
                {
                    case 4:         // リモートSV
                        SV_ComboBox[i].Location = new Point(114, 20);
                        SV_ComboBox[i].Size = new Size(121, 20);
                        // [FlatStyle]を[Flat]に設定することにより、[Simple]の際に発生する持ち上がった側面面を消去
                        SV_ComboBox[i].FlatStyle = FlatStyle.Flat;
                        // [BorderColor] [BorderStyle]を設定することにより、[Simple]の際に存在しない外枠線を描画可能
                        SV_ComboBox[i].BorderColor = Color.Gray;
                        SV_ComboBox[i].BorderStyle = ButtonBorderStyle.Solid;
                        // DropDownList allows no typed text, so the selection is always one of the
                        // added items or none.
                        SV_ComboBox[i].DropDownStyle = ComboBoxStyle.DropDownList;
                        SV_GroupBox[1].Controls.Add(SV_ComboBox[i]);
                        break;
                    case 5:         // リモートSV補正
                        SV_ComboBox[i].Location = new Point(114, 41);
                        SV_ComboBox[i].Size = new Size(121, 20);
                        // [FlatStyle]を[Flat]に設定することにより、[Simple]の際に発生する持ち上がった側面面を消去
                        SV_ComboBox[i].FlatStyle = FlatStyle.Flat;
                        // [BorderColor] [BorderStyle]を設定することにより、[Simple]の際に存在しない外枠線を描画可能
                        SV_ComboBox[i].BorderColor = Color.Gray;
                        SV_ComboBox[i].BorderStyle = ButtonBorderStyle.Solid;
                        SV_ComboBox[i].DropDownStyle = ComboBoxStyle.DropDownList;
                        SV_GroupBox[1].Controls.Add(SV_ComboBox[i]);
                        break;
                }
            }

            // Index 0 is "NO" and 1 is "YES". The stored choice RemoteSV[0] uses the same
            // numbering.
            SV_ComboBox[4].Items.Add("NO");
            SV_ComboBox[4].Items.Add("YES");
            // The stored index must be 0 or 1, or the SelectedIndex setter throws
            // ArgumentOutOfRangeException. No handler is attached yet, so this assignment does not
            // write back to Form1.
            SV_ComboBox[4].SelectedIndex = _form1.cs04_ComboBox_SelectIndex_RemoteSV[0];

            // ComboBox項目文字修正
            SV_ComboBox[5].Font = new Font(_form1.Param_Font, 9, FontStyle.Regular);
            // Per the branch comments, input index 3 is the two-input model. Any other value gets
            // only the two single-channel entries, RSV and RT.
            if (_form1.cs01_RadioButton_SelectIndex_Input != 3)
            {
                // 1入力モデル
                SV_ComboBox[5].Items.Add("RSV");
                SV_ComboBox[5].Items.Add("RT");
                // With two entries, the stored index must be 0 or 1.
                SV_ComboBox[5].SelectedIndex = _form1.cs04_ComboBox_SelectIndex_RemoteSV[1];
            }
            else
            {
                // 2入力モデル
                SV_ComboBox[5].Items.Add("RSV");
                SV_ComboBox[5].Items.Add("RT");
                SV_ComboBox[5].Items.Add("RSV : CH2");
                SV_ComboBox[5].Items.Add("RT  : CH2");

                // The first two characters of the CH1 input range's range string, parsed as an
                // integer, decide how strict the CH1+2 test is. Below 71, both channels must match
                // in input range, unit type, decimal point and decimal type. Otherwise, only input
                // range and decimal point must match. Entries 4 and 5 are offered only when the
                // test passes.
                if (int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange].range, 0, 2)) < 71)
                {
                    if ((_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange == _form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange) &&
                        (_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_Text_UnitType == _form1.cs03_Sub_UNIT_RANGE[1].ComboBox_Text_UnitType) &&
                        (_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalPoint == _form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalPoint) &&
                        (_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalType == _form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalType))
                    {
                        // These become indices 4 and 5, so the even/odd RSV/RT rule still holds
                        // for them.
                        SV_ComboBox[5].Items.Add("RSV : CH1+2");
                        SV_ComboBox[5].Items.Add("RT  : CH1+2");
                    }
                }
                else
                {
                    // In this branch, the unit type and decimal type are not compared.
                    if ((_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange == _form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange) &&
                        (_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalPoint == _form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalPoint))
                    {
                        SV_ComboBox[5].Items.Add("RSV : CH1+2");
                        SV_ComboBox[5].Items.Add("RT  : CH1+2");
                    }
                }

                // The list now has 4 or 6 entries. A stored index of 4 or 5 with only 4 entries
                // makes this setter throw ArgumentOutOfRangeException.
                SV_ComboBox[5].SelectedIndex = _form1.cs04_ComboBox_SelectIndex_RemoteSV[1];
            }

            // Compensation units default to CH1's unit text. Indices 2 and 3, the ": CH2" entries,
            // switch them to CH2's. Case 5 of the combo handler repeats this rule whenever the
            // choice changes.
            SV_Label[36].Text = _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text;            // ℃
            SV_Label[38].Text = _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text;            // ℃
            SV_Label[39].Text = _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text;            // ℃
            if (_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 2 || _form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 3)
            {
                // CH2のリモートSVの単位を適用
                SV_Label[36].Text = _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text;            // ℃
                SV_Label[38].Text = _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text;            // ℃
                SV_Label[39].Text = _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text;            // ℃
            }

            // Text box 24 shares the y 20 row of group 5 with label 28. It is enabled by the same
            // odd/even rule as that label.
            SV_TextBox[24] = new TextBoxEx();                          //TextBoxオブジェクト生成
            // Name :   "i" - 24  
            SV_TextBox[24].Name = "24";
            SV_TextBox[24].AutoSize = false;
            SV_TextBox[24].Location = new Point(114, 20);
            SV_TextBox[24].Size = new Size(121, 19);
            SV_TextBox[24].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
            SV_TextBox[24].TextAlign = HorizontalAlignment.Center;                    //文字の位置指定
            SV_TextBox[24].BorderStyle = BorderStyle.FixedSingle;
            SV_GroupBox[5].Controls.Add(SV_TextBox[24]);
            // An odd index (1, 3 or 5) is an RT entry and makes the box editable; even indices
            // leave it disabled, though it still shows its stored value.
            if (_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] % 2 == 1)         // [Remote SV]= 1:RT,  3:RT  : CH2, 5:RT  : CH1+2   → RT
            {
                // RT
                SV_TextBox[24].Enabled = true;
            }
            else                                // [Remote SV]= 0:RSV, 2:RSV : CH2, 4:RSV : CH1+2   → RSV
            {
                SV_TextBox[24].Enabled = false;
            }

            // Text boxes 25 to 28 stack at y = 20 + 20*(i-24), which gives 40, 60, 80 and 100 in
            // group 5, level with labels 30 to 33.
            for (int i = 25; i < 29; i++)
            {
                SV_TextBox[i] = new TextBoxEx();                          //TextBoxオブジェクト生成
                // Name :   "i" - 25～28 
                SV_TextBox[i].Name = i.ToString("00");
                SV_TextBox[i].AutoSize = false;
                SV_TextBox[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                switch (i)
                {
                    case 25:         // リモートSV
                    case 26:         // トラッキング
                    case 27:         // モード
                    case 28:         // 比率
                        // The switch covers every value of this loop, so all four boxes are placed
                        // and attached.
                        SV_TextBox[i].Location = new Point(114, (20 + (20 * (i - 24))));
                        SV_TextBox[i].Size = new Size(121, 19);
                        SV_TextBox[i].TextAlign = HorizontalAlignment.Center;                    //文字の位置指定
                        SV_TextBox[i].BorderStyle = BorderStyle.FixedSingle;
                        SV_GroupBox[5].Controls.Add(SV_TextBox[i]);
                        break;
                }
            }

            // Combo boxes 6 and 7 sit at y 20 and 41 in group 6, beside labels 29 and 34.
            for (int i = 6; i < 8; i++)                     // [REM]のPID ComboBox
            {
                SV_ComboBox[i] = new ComboBoxEx();          //ComboBoxオブジェクト生成
                // Name :   "i" - 06～07 
                SV_ComboBox[i].Name = i.ToString("00");
                SV_ComboBox[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                switch (i)
                {
                    case 6:         
                        SV_ComboBox[i].Location = new Point(114, (20 + ((21) * (i - 6))));
                        SV_ComboBox[i].Size = new Size(121, 20);
                        // [FlatStyle]を[Flat]に設定することにより、[Simple]の際に発生する持ち上がった側面面を消去
                        SV_ComboBox[i].FlatStyle = FlatStyle.Flat;
                        // [BorderColor] [BorderStyle]を設定することにより、[Simple]の際に存在しない外枠線を描画可能
                        SV_ComboBox[i].BorderColor = Color.Gray;
                        SV_ComboBox[i].BorderStyle = ButtonBorderStyle.Solid;
                        SV_ComboBox[i].DropDownStyle = ComboBoxStyle.DropDownList;
                        SV_GroupBox[6].Controls.Add(SV_ComboBox[i]);
                        break;
                    case 7:         
                        SV_ComboBox[i].Location = new Point(114, (20 + ((21) * (i - 6))));
                        SV_ComboBox[i].Size = new Size(121, 20);
                        // [FlatStyle]を[Flat]に設定することにより、[Simple]の際に発生する持ち上がった側面面を消去
                        SV_ComboBox[i].FlatStyle = FlatStyle.Flat;
                        // [BorderColor] [BorderStyle]を設定することにより、[Simple]の際に存在しない外枠線を描画可能
                        SV_ComboBox[i].BorderColor = Color.Gray;
                        SV_ComboBox[i].BorderStyle = ButtonBorderStyle.Solid;
                        SV_ComboBox[i].DropDownStyle = ComboBoxStyle.DropDownList;
                        SV_GroupBox[6].Controls.Add(SV_ComboBox[i]);
                        break;
                }
            }
            // The PID list holds "1" to "10", so list index 0 means PID 1. The stored index
            // RemoteSV[2] must therefore be 0 to 9.
            for (int i = 1; i < 10; i++)
            {
                SV_ComboBox[6].Items.Add(i.ToString());        // PID ComboBox 項目追加
            }
            SV_ComboBox[6].Items.Add("10");        // PID ComboBox 項目追加
            SV_ComboBox[6].SelectedIndex = _form1.cs04_ComboBox_SelectIndex_RemoteSV[2];
            // Index 0 is OFF and 1 is ON. The same stored index later enables label 35 and text
            // box 29 only when it is not 0.
            SV_ComboBox[7].Items.Add("OFF");
            SV_ComboBox[7].Items.Add("ON");
            SV_ComboBox[7].SelectedIndex = _form1.cs04_ComboBox_SelectIndex_RemoteSV[3];

            // 低カット(Low Cut)(29)
            SV_TextBox[29] = new TextBoxEx();                          //TextBoxオブジェクト生成
            SV_TextBox[29].Name = "29";
            SV_TextBox[29].AutoSize = false;
            // At y 62, text box 29 is the third row in group 6, below the combo boxes at 20 and
            // 41.
            SV_TextBox[29].Location = new Point(114, 62);
            SV_TextBox[29].Size = new Size(121, 20);
            SV_TextBox[29].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
            SV_TextBox[29].TextAlign = HorizontalAlignment.Center;                    //文字の位置指定
            SV_TextBox[29].BorderStyle = BorderStyle.FixedSingle;
            SV_GroupBox[6].Controls.Add(SV_TextBox[29]);

            // Limit boxes 30 to 33 are created before the ramp boxes 20 to 23. Creation order does
            // not matter, because nothing reads a slot until the value-loading step.
            for (int i = 30; i < 34; i++)
            {
                SV_TextBox[i] = new TextBoxEx();                          //TextBoxオブジェクト生成
                // Name :   "i" - 30～33 
                SV_TextBox[i].Name = i.ToString("00");
                SV_TextBox[i].AutoSize = false;
                SV_TextBox[i].TextAlign = HorizontalAlignment.Center;                    //文字の位置指定
                SV_TextBox[i].BorderStyle = BorderStyle.FixedSingle;
                SV_TextBox[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                switch (i)
                {
                    case 30:         // CH1 Lo
                    case 31:         // CH1 Hi
                        // x = 60 + 94*(i-30) gives 60 for Min and 154 for Max. CH1 uses the y 30
                        // row and CH2, below, the y 60 row.
                        SV_TextBox[i].Location = new Point(60 + ((i - 30) * 94), 30);
                        SV_TextBox[i].Size = new Size(70, 19);
                        SV_GroupBox[2].Controls.Add(SV_TextBox[i]);
                        break;
                    case 32:         // CH2 Lo
                    case 33:         // CH2 Hi
                        // i - 32 restarts the column count, so CH2's Min and Max line up under
                        // CH1's.
                        SV_TextBox[i].Location = new Point(60 + ((i - 32) * 94), 60);
                        SV_TextBox[i].Size = new Size(70, 19);
                        SV_GroupBox[2].Controls.Add(SV_TextBox[i]);
                        break;
                }
            }
            // 勾配値(SV change ramp)
            for (int i = 20; i < 22; i++)
            {
                // Ramp CH1 boxes 20 and 21 at x 139 leave room for labels 14 and 15 (x 15 to 130)
                // on their left and the unit labels at 229 on their right.
                SV_TextBox[i] = new TextBoxEx();                          //TextBoxオブジェクト生成
                // Name :   "i" - 20～21 
                SV_TextBox[i].Name = i.ToString("00");
                SV_TextBox[i].AutoSize = false;
                SV_TextBox[i].TextAlign = HorizontalAlignment.Center;                    //文字の位置指定
                SV_TextBox[i].BorderStyle = BorderStyle.FixedSingle;
                SV_TextBox[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                switch (i)
                {
                    case 20:         // Up
                    case 21:         // Down
                        SV_TextBox[i].Location = new Point(139, 25 + ((i - 20) * 20));
                        SV_TextBox[i].Size = new Size(85, 19);
                        SV_GroupBox[3].Controls.Add(SV_TextBox[i]);
                        break;
                }
            }
            // 勾配値(SV change ramp)
            for (int i = 0; i < 2; i++)                     // [CH1]の単位および比率用の ComboBox
            {
                // Combo boxes 0 and 1 share x 139 with the ramp text boxes, so all four controls
                // form one column.
                SV_ComboBox[i] = new ComboBoxEx();          //ComboBoxオブジェクト生成
                // Name :   "i" - 00～01 
                SV_ComboBox[i].Name = i.ToString("00");
                SV_ComboBox[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                switch (i)
                {
                    case 0:         // CH1の単位
                    case 1:         // CH1の比率
                        SV_ComboBox[i].Location = new Point(139, (65 + (21 * i)));
                        SV_ComboBox[i].Size = new Size(85, 19);
                        // [FlatStyle]を[Flat]に設定することにより、[Simple]の際に発生する持ち上がった側面面を消去
                        SV_ComboBox[i].FlatStyle = FlatStyle.Flat;
                        // [BorderColor] [BorderStyle]を設定することにより、[Simple]の際に存在しない外枠線を描画可能
                        SV_ComboBox[i].BorderColor = Color.Gray;
                        SV_ComboBox[i].BorderStyle = ButtonBorderStyle.Solid;
                        SV_ComboBox[i].DropDownStyle = ComboBoxStyle.DropDownList;
                        SV_GroupBox[3].Controls.Add(SV_ComboBox[i]);
                        break;
                }
            }
            // Unit index 0 is per second and 1 is per minute. Ratio index 0 is "/1" and 1 is
            // "/10".
            SV_ComboBox[0].Items.Add("/Sec.");             // CH1の単位の ComboBox 項目追加
            SV_ComboBox[0].Items.Add("/Min.");             
            // Indexes come straight from cs04_Control[0] and must each be 0 or 1 for these
            // two-entry lists.
            SV_ComboBox[0].SelectedIndex = _form1.cs04_Control[0].ComboBox_SelectIndex_Unit;
            SV_ComboBox[1].Items.Add("/1");                // CH1の比率の ComboBox 項目追加
            SV_ComboBox[1].Items.Add("/10");             
            SV_ComboBox[1].SelectedIndex = _form1.cs04_Control[0].ComboBox_SelectIndex_Ratio;
            // 勾配値CH2(CH2 SV change ramp)
            for (int i = 22; i < 24; i++)
            {
                // CH2 ramp boxes 22 and 23 mirror boxes 20 and 21, but go into group box 4.
                SV_TextBox[i] = new TextBoxEx();                          //TextBoxオブジェクト生成
                // Name :   "i" - 22～23 
                SV_TextBox[i].Name = i.ToString("00");
                SV_TextBox[i].AutoSize = false;
                SV_TextBox[i].BorderStyle = BorderStyle.Fixed3D;
                SV_TextBox[i].TextAlign = HorizontalAlignment.Center;                    //文字の位置指定
                SV_TextBox[i].BorderStyle = BorderStyle.FixedSingle;
                SV_TextBox[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                switch (i)
                {
                    case 22:         // Up
                    case 23:         // Down
                        SV_TextBox[i].Location = new Point(139, 25 + ((i - 22) * 20));
                        SV_TextBox[i].Size = new Size(85, 19);
                        SV_GroupBox[4].Controls.Add(SV_TextBox[i]);
                        break;
                }
            }
            for (int i = 2; i < 4; i++)                     // [CH2]の単位および比率用の ComboBox
            {
                SV_ComboBox[i] = new ComboBoxEx();          //ComboBoxオブジェクト生成
                // Name :   "i" - 02～03 
                SV_ComboBox[i].Name = i.ToString("00");
                SV_ComboBox[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                switch (i)
                {
                    case 2:         // CH2の単位
                    case 3:         // CH2の比率
                        SV_ComboBox[i].Location = new Point(139, (65 + (21 * (i - 2))));
                        SV_ComboBox[i].Size = new Size(85, 19);
                        // [FlatStyle]を[Flat]に設定することにより、[Simple]の際に発生する持ち上がった側面面を消去
                        SV_ComboBox[i].FlatStyle = FlatStyle.Flat;
                        // [BorderColor] [BorderStyle]を設定することにより、[Simple]の際に存在しない外枠線を描画可能
                        SV_ComboBox[i].BorderColor = Color.Gray;
                        SV_ComboBox[i].BorderStyle = ButtonBorderStyle.Solid;
                        SV_ComboBox[i].DropDownStyle = ComboBoxStyle.DropDownList;
                        SV_GroupBox[4].Controls.Add(SV_ComboBox[i]);
                        break;
                }
            }
            // CH2's lists are identical to CH1's; the indexes are read from cs04_Control[1].
            SV_ComboBox[2].Items.Add("/Sec.");             // CH2の単位の ComboBox 項目追加
            SV_ComboBox[2].Items.Add("/Min.");             
            SV_ComboBox[2].SelectedIndex = _form1.cs04_Control[1].ComboBox_SelectIndex_Unit;
            SV_ComboBox[3].Items.Add("/1");                // CH2の比率の ComboBox 項目追加
            SV_ComboBox[3].Items.Add("/10");             
            SV_ComboBox[3].SelectedIndex = _form1.cs04_Control[1].ComboBox_SelectIndex_Ratio;

            //------------------------------
            // TextBox,ComboBox初期値読込処理
            //------------------------------


            // [SV]Panel
            for (int i = 0; i < 10; i++)
            {
                // Loads the CH1 presets. Every box touched here already exists, because all
                // controls were created above.
                Show_SR23_TextBox_Value(i);
            }


            // [RAMP CH1]Panel
            Show_SR23_TextBox_Value(20);
            Show_SR23_TextBox_Value(21);

            // [RAMP CH2]Panel
            if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
            {
                // 2Input
                // 勾配率 CH2
                SV_TextBox[22].Enabled = true;
                // CH2 ramp boxes 22 and 23 are filled in both branches, so a one-input model still
                // shows the stored values while the boxes are disabled.
                Show_SR23_TextBox_Value(22);
            }
            else
            {
                // In the one-input model, the box is also disabled as a whole by group box 4 being
                // disabled below.
                SV_TextBox[22].Enabled = false;
                Show_SR23_TextBox_Value(22);
            }
            if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
            {
                // 2Input
                // 勾配率 CH2
                SV_TextBox[23].Enabled = true;
                Show_SR23_TextBox_Value(23);
            }
            else
            {
                SV_TextBox[23].Enabled = false;
                Show_SR23_TextBox_Value(23);
            }


            // [REM]Panel
            Show_SR23_TextBox_Value(24);
            // Remote boxes 24 to 29 are loaded in slot order. Boxes 25, 27 and 28 read the current
            // combo choice to pick the channel for conversion.
            Show_SR23_TextBox_Value(25);
            Show_SR23_TextBox_Value(26);
            Show_SR23_TextBox_Value(27);
            Show_SR23_TextBox_Value(28);
            Show_SR23_TextBox_Value(29);

            // Low cut is editable only when combo box 7 is ON, meaning any index other than 0.
            // Case 7 of the combo handler keeps this in step afterwards.
            if (_form1.cs04_ComboBox_SelectIndex_RemoteSV[3] == 0)
            {
                SV_Label[35].Enabled = false;
                SV_TextBox[29].Enabled = false;
            }
            else
            {
                SV_Label[35].Enabled = true;
                SV_TextBox[29].Enabled = true;
            }

            // Slot 30 is the CH1 limit Min, loaded together with 31 to 33 below.
            Show_SR23_TextBox_Value(30);


            // [LIMIT]Panel
            Show_SR23_TextBox_Value(31);
            // Slots 32 and 33 are the CH2 limits and are loaded for every model; whether they can
            // be edited is set later.
            Show_SR23_TextBox_Value(32);
            Show_SR23_TextBox_Value(33);

            //-----------------------
            // TextBox表示制御
            //-----------------------
            if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
            {
                // 2Input
                // CH2 Label
                SV_Label[3].Enabled = true;

                // [SV CH2]
                for (int i = 10; i < 20; i++)
                {
                    // The CH2 preset boxes are refilled in both branches; only their Enabled state
                    // depends on the input mode.
                    SV_TextBox[i].Enabled = true;
                    Show_SR23_TextBox_Value(i);
                }
            }
            else
            {
                // [SV CH2 Label]
                SV_Label[3].Enabled = false;

                // [SV CH2 TextBox]
                for (int i = 10; i < 20; i++)
                {
                    // In the one-input model, the CH2 presets stay visible but cannot be edited or
                    // focused.
                    SV_TextBox[i].Enabled = false;
                    Show_SR23_TextBox_Value(i);
                }
            }

            // The whole CH2 ramp group follows the input mode. Labels 20 to 25 get the form's
            // label colour or Gainsboro, so they look active or greyed along with the group.
            if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
            {
                // 2Input
                SV_GroupBox[4].Enabled = true;
                // ForeColor is set explicitly because the group's caption colour is changed to
                // Gray in the other branch.
                SV_GroupBox[4].ForeColor = Color.Black;
                // [RAMP CH2] Label
                SV_Label[20].BackColor = _form1.lbl_Color;
                SV_Label[21].BackColor = _form1.lbl_Color;
                SV_Label[22].BackColor = _form1.lbl_Color;
                SV_Label[23].BackColor = _form1.lbl_Color;
                SV_Label[24].BackColor = _form1.lbl_Color;
                SV_Label[25].BackColor = _form1.lbl_Color;
            }
            else
            {
                // 1Input
                SV_GroupBox[4].Enabled = false;
                SV_GroupBox[4].ForeColor = Color.Gray;
                // [RAMP CH2] Label
                SV_Label[20].BackColor = Color.Gainsboro;
                SV_Label[21].BackColor = Color.Gainsboro;
                SV_Label[22].BackColor = Color.Gainsboro;
                SV_Label[23].BackColor = Color.Gainsboro;
                SV_Label[24].BackColor = Color.Gainsboro;
                SV_Label[25].BackColor = Color.Gainsboro;
            }

            // [SV CH2 Label]
            if (_form1.cs01_RadioButton_SelectIndex_Input == 2 || _form1.cs01_RadioButton_SelectIndex_Input == 3)
            {
                // [SV CH2 Label]
                SV_Label[43].Enabled = true;
                SV_Label[43].BackColor = _form1.lbl_Color;
                SV_Label[45].Enabled = true;
                SV_Label[45].BackColor = _form1.lbl_Color;
                // [SV Limit CH2 TextBox]
                SV_TextBox[32].Enabled = true;
                SV_TextBox[33].Enabled = true;
            }
            else
            {
                // Label 44, the CH2 tilde, keeps its state; only the channel label, the unit label
                // and the two boxes are greyed.
                SV_Label[43].Enabled = false;
                SV_Label[43].BackColor = Color.Gainsboro;
                SV_Label[45].Enabled = false;
                SV_Label[45].BackColor = Color.Gainsboro;
                SV_TextBox[32].Enabled = false;
                SV_TextBox[33].Enabled = false;
            }


            // For product types 0, 2, 4 and 5, the fourth product-code entry decides whether the
            // remote boxes 1, 5 and 6 are usable. Types 1, 3, 6 and 7 change nothing here.
            switch (_form1.cs51_ProductType_Value)
            {
                case 0:                                                 // R23, F23
                case 2:                                                 // FP23
                case 4:             // R23 FX4
                case 5:             // R23 FX4-TC
                    // "31" or "32" disables all three remote boxes and greys labels 26 to 39. Any
                    // other code enables them and restores the label colours.
                    if ((_form1.cs01_ComboBox_Text_ProductCode[3] == "31")
                     || (_form1.cs01_ComboBox_Text_ProductCode[3] == "32"))
                    {
                        // Disabling a group box also disables every control inside it, so the
                        // remote combo boxes and text boxes cannot be edited for these codes.
                        SV_GroupBox[1].Enabled = false;
                        SV_GroupBox[5].Enabled = false;
                        SV_GroupBox[6].Enabled = false;
                        SV_GroupBox[1].ForeColor = Color.Gray;
                        SV_GroupBox[5].ForeColor = Color.Gray;
                        SV_GroupBox[6].ForeColor = Color.Gray;
                        SV_Label[26].BackColor = Color.Gainsboro;
                        SV_Label[27].BackColor = Color.Gainsboro;
                        SV_Label[28].BackColor = Color.Gainsboro;
                        SV_Label[29].BackColor = Color.Gainsboro;
                        SV_Label[30].BackColor = Color.Gainsboro;
                        SV_Label[31].BackColor = Color.Gainsboro;
                        SV_Label[32].BackColor = Color.Gainsboro;
                        SV_Label[33].BackColor = Color.Gainsboro;
                        SV_Label[34].BackColor = Color.Gainsboro;
                        SV_Label[35].BackColor = Color.Gainsboro;
                        SV_Label[36].BackColor = Color.Gainsboro;
                        SV_Label[37].BackColor = Color.Gainsboro;
                        SV_Label[38].BackColor = Color.Gainsboro;
                        SV_Label[39].BackColor = Color.Gainsboro;
                    }
                    else
                    {
                        // Enabling the groups does not re-enable children that were disabled on
                        // their own, such as text box 24 or 29.
                        SV_GroupBox[1].Enabled = true;
                        SV_GroupBox[5].Enabled = true;
                        SV_GroupBox[6].Enabled = true;
                        SV_GroupBox[1].ForeColor = Color.Black;
                        SV_GroupBox[5].ForeColor = Color.Black;
                        SV_GroupBox[6].ForeColor = Color.Black;
                        SV_Label[26].BackColor = _form1.lbl_Color;
                        // Re-applies the odd/even Remote SV rule to label 28, because the colour
                        // loop below skips label 28 and sets labels 29 to 39 directly.
                        if (_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] % 2 == 1)         // [Remote SV]= 1:RT,  3:RT  : CH2, 5:RT  : CH1+2   → RT
                        {
                            // RT
                            SV_Label[28].Enabled = true;
                            SV_Label[28].BackColor = _form1.lbl_Color;
                        }
                        else                                // [Remote SV]= 0:RSV, 2:RSV : CH2, 4:RSV : CH1+2   → RSV
                        {
                            SV_Label[28].Enabled = false;
                            SV_Label[28].BackColor = Color.Gainsboro;
                        }
                        SV_Label[29].BackColor = _form1.lbl_Color;
                        SV_Label[30].BackColor = _form1.lbl_Color;
                        SV_Label[31].BackColor = _form1.lbl_Color;
                        SV_Label[32].BackColor = _form1.lbl_Color;
                        SV_Label[33].BackColor = _form1.lbl_Color;
                        SV_Label[34].BackColor = _form1.lbl_Color;
                        SV_Label[35].BackColor = _form1.lbl_Color;
                        SV_Label[36].BackColor = _form1.lbl_Color;
                        SV_Label[37].BackColor = _form1.lbl_Color;
                        SV_Label[38].BackColor = _form1.lbl_Color;
                        SV_Label[39].BackColor = _form1.lbl_Color;
                    }
                    break;
                case 1:                                              // FB23
                    break;
                case 3:                                              // FZ8
                    break;
                case 6:                                           // F23W
                    break;
                case 7:                                              // FE23
                    break;
            }

            // The flag and the handlers are set only after every control holds its start value.
            // The SelectedIndex and Text assignments above therefore never reach the handlers and
            // never write back into Form1.
            Create_Panel_Complete_flg = true;
            // TextBox PreviewKeyDown AND LostFocus Event Handler Setting.
            for (int i = 0; i < 34; i++)
            {
                // Exactly text boxes 0 to 33 exist, and this loop wires all of them to the same
                // two handlers.
                SV_TextBox[i].LostFocus += new EventHandler(cs04_SV_TextBox_LostFocus);
                SV_TextBox[i].PreviewKeyDown += new PreviewKeyDownEventHandler(cs04_SV_TextBox_PreviewKeyDown);
            }
            // ComboBox SelectedIndexChanged Event Handler Setting.
            for (int i = 0; i < 8; i++)
            {
                // All eight combo boxes share one handler, which tells them apart by Name.
                SV_ComboBox[i].SelectedIndexChanged += new EventHandler(cs04_SV_ComboBox_SelectedIndexChanged);
            }
        }

        //=========== [SV]TextBox内容反映処理 ==========
        private void cs04_SV_TextBox_LostFocus(Object sender, EventArgs e)
        {
            // Commits one text-box edit. The handler reads the slot from the sender's Name, parses
            // the text as a double, and converts it with Convert_Input_to_disit_Value. It stores
            // the result into Form1 only if the slot's range check passes. Whatever happens, the
            // last statement redisplays the stored value, so rejected or unparsable text simply
            // reverts.
            double d_val;
            double d_hikaku = 0;
            // i is reused: it holds the channel index in cases 27 and 28, and serves as the preset
            // loop counter in cases 30 to 33.
            int i=0;
            int i_num;
            // Names are the two-digit strings "00" to "33". Get_SubString with 0 and 2, followed
            // by int.Parse, turns the Name back into the slot number.
            i_num = int.Parse(_form1.Get_SubString(((TextBoxEx)sender).Name, 0, 2));

            // When Escape was pressed, this branch is skipped. The else branch clears the flag,
            // and nothing is stored.
            if (Key_Escape_Pushed_flg == false)     // Escapeキー押下でない
            {
                // Text that does not parse stores nothing and is replaced by the redisplay at the
                // end. For example, "OFF" shown for a zero ramp fails to parse, so the 0 is kept.
                if (double.TryParse(SV_TextBox[i_num].Text, out d_val) == true)
                {
                    switch (i_num)
                    {
                        case 0:         // [SV]Panel
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                            // Boxes 0 to 9 are converted with first argument 0 and boxes 10 to 19
                            // with 1, both in mode 0. The converted value must lie inside that
                            // channel's SV limit, inclusive. Out-of-limit input is dropped rather
                            // than clamped: with a limit of 0 to 500, entering 600 leaves the
                            // preset unchanged.
                            d_hikaku = _form1.Convert_Input_to_disit_Value(0, d_val, 0);
                            if (d_hikaku >= _form1.cs04_SV_Limit[0].TextBox_Value_Min && d_hikaku <= _form1.cs04_SV_Limit[0].TextBox_Value_Max)        // SV Limit範囲内
                            {
                                // The converted value is stored, not the typed one; the redisplay
                                // then shows it as Convert_disit_to_Text formats it.
                                _form1.cs04_TextBox_Value_SV[i_num] = d_hikaku;
                            }
                            break;
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                        case 15:
                        case 16:
                        case 17:
                        case 18:
                        case 19:
                            // CH2 presets are checked against cs04_SV_Limit[1], which limit boxes
                            // 32 and 33 edit.
                            d_hikaku = _form1.Convert_Input_to_disit_Value(1, d_val, 0);
                            if (d_hikaku >= _form1.cs04_SV_Limit[1].TextBox_Value_Min && d_hikaku <= _form1.cs04_SV_Limit[1].TextBox_Value_Max)        // SV Limit範囲内
                            {
                                _form1.cs04_TextBox_Value_SV[i_num] = d_hikaku;
                            }
                            break;
                        case 20:
                            d_hikaku = _form1.Convert_Input_to_disit_Value(0, d_val, 1);
                            // Ramp values use mode 1 and are kept only from 0 to 10000 after
                            // conversion. A stored 0 is shown as "OFF" by Show_SR23_TextBox_Value.
                            if (d_hikaku >= 0.0 && d_hikaku <= 10000)
                            {
                                _form1.cs04_Control[0].TextBox_Value_Up = d_hikaku;
                            }
                            break;
                        case 21:
                            d_hikaku = _form1.Convert_Input_to_disit_Value(0, d_val, 1);
                            if (d_hikaku >= 0.0 && d_hikaku <= 10000)
                            {
                                _form1.cs04_Control[0].TextBox_Value_Down = d_hikaku;
                            }
                            break;
                        case 22:
                            // CH2 ramps use first argument 1 with the same 0 to 10000 range.
                            d_hikaku = _form1.Convert_Input_to_disit_Value(1, d_val, 1);
                            if (d_hikaku >= 0.0 && d_hikaku <= 10000)
                            {
                                _form1.cs04_Control[1].TextBox_Value_Up = d_hikaku;
                            }
                            break;
                        case 23:
                            d_hikaku = _form1.Convert_Input_to_disit_Value(1, d_val, 1);
                            if (d_hikaku >= 0.0 && d_hikaku <= 10000)
                            {
                                _form1.cs04_Control[1].TextBox_Value_Down = d_hikaku;
                            }
                            break;
                        case 24:
                            // This slot passes 99 in place of 0 or 1, with mode 5. The converted
                            // value must lie from 1 to 30000, so a converted 0 is refused, unlike
                            // the ramp and ratio slots.
                            d_hikaku = _form1.Convert_Input_to_disit_Value(99, d_val, 5);
                            if (d_hikaku >= 1 && d_hikaku <= 30000)
                            {
                                _form1.cs04_TextBox_Value_RemoteSV[0] = d_hikaku;
                            }
                            break;
                        case 25:        // [Rem. SV]設定
                            // Remote SV indices 2 and 3 are the ": CH2" entries, so they convert
                            // with CH2's settings. Every other index, including the CH1+2 entries,
                            // uses CH1's.
                            if (_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 2
                            || (_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 3))
                            {
                                d_hikaku = _form1.Convert_Input_to_disit_Value(1, d_val, 0);
                            }
                            else
                            {
                                d_hikaku = _form1.Convert_Input_to_disit_Value(0, d_val, 0);
                            }
                            // The accepted range is a fixed -10000 to 10000, with no check against
                            // the SV limits.
                            if (d_hikaku >= -10000 && d_hikaku <= 10000)
                            {
                                _form1.cs04_TextBox_Value_RemoteSV[1] = d_hikaku;
                            }

                            break;
                        case 26:        // [Rem.比率]設定
                            // A stored 0 is displayed as "OFF", so entering a value that converts
                            // to 0 turns the ratio off. The upper bound is 300.
                            d_hikaku = _form1.Convert_Input_to_disit_Value(99, d_val, 2);
                            if (d_hikaku >= 0.0 && d_hikaku <= 300)
                            {
                                _form1.cs04_TextBox_Value_RemoteSV[2] = d_hikaku;
                            }
                            break;
                        case 27:        // [Rem.補正]Scale-Lo
                            // i selects the range settings of the channel the remote SV uses: 1
                            // for combo entries 2 and 3, and 0 otherwise. The same i is used below
                            // for the Hi collision check.
                            i = 0;
                            if (_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 2
                             || _form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 3)
                            {
                                i = 1;
                            }
                            else
                            {
                                i = 0;
                            }
                            d_hikaku = _form1.Convert_Input_to_disit_Value(i, d_val, 0);
                            // R23-type products (0, 4, 5) accept values inside the scale range or
                            // exactly equal to PV_Limit_Min, and clamp anything else to the nearer
                            // scale end. With a scale of 0 to 1000, -50 becomes 0 and 1200 becomes
                            // 1000. FP23 (2) accepts only values inside the PV limits and
                            // otherwise keeps the old Lo. Other product types store nothing.
                            switch (_form1.cs51_ProductType_Value)
                            {
                                case 0:             //R23
                                case 4:             //R23 FX4
                                case 5:             //R23 FX4-TC
                                    if ((d_hikaku >= _form1.cs03_Sub_UNIT_RANGE[i].TextBox_Value_Scale_Min
                                        && d_hikaku <= _form1.cs03_Sub_UNIT_RANGE[i].TextBox_Value_Scale_Max)
                                        || (d_hikaku == _form1.cs03_Sub_UNIT_RANGE[i].PV_Limit_Min))
                                    {
                                        _form1.cs04_TextBox_Value_RemoteSV[3] = d_hikaku;
                                    }
                                    else if (d_hikaku < _form1.cs03_Sub_UNIT_RANGE[i].TextBox_Value_Scale_Min)
                                    {
                                        _form1.cs04_TextBox_Value_RemoteSV[3] = _form1.cs03_Sub_UNIT_RANGE[i].TextBox_Value_Scale_Min;
                                    }
                                    else
                                    {
                                        _form1.cs04_TextBox_Value_RemoteSV[3] = _form1.cs03_Sub_UNIT_RANGE[i].TextBox_Value_Scale_Max;
                                    }
                                    break;
                                case 2:             //FP23
                                    // FP23 checks the PV limits rather than the scale range, and
                                    // does no clamping.
                                    if (d_hikaku >= _form1.cs03_Sub_UNIT_RANGE[i].PV_Limit_Min && d_hikaku <= _form1.cs03_Sub_UNIT_RANGE[i].PV_Limit_Max)
                                    {
                                        _form1.cs04_TextBox_Value_RemoteSV[3] = d_hikaku;
                                    }
                                    break;
                            }
                            // Lo and Hi must differ after a Lo edit, so a collision moves Hi. Hi
                            // goes up by 1 while it is below PV_Limit_Max, and otherwise becomes
                            // PV_Limit_Max - 1. Example: with PV_Limit_Max 1370, Lo = Hi = 500
                            // makes Hi 501.
                            if (_form1.cs04_TextBox_Value_RemoteSV[3] == _form1.cs04_TextBox_Value_RemoteSV[4])
                            {
                                if (_form1.cs04_TextBox_Value_RemoteSV[4] < _form1.cs03_Sub_UNIT_RANGE[i].PV_Limit_Max)
                                {
                                    _form1.cs04_TextBox_Value_RemoteSV[4] = _form1.cs04_TextBox_Value_RemoteSV[4] + 1;
                                }
                                else
                                {
                                    _form1.cs04_TextBox_Value_RemoteSV[4] = _form1.cs03_Sub_UNIT_RANGE[i].PV_Limit_Max - 1;
                                }
                            }
                            // Hi may have changed, so its box is refreshed here. Lo's own box is
                            // refreshed by the final redisplay of i_num.
                            Show_SR23_TextBox_Value(28);
                            break;
                        case 28:        // [Rem.補正]Scale-Hi
                            i = 0;
                            if (_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 2
                             || _form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 3)
                            {
                                i = 1;
                            }
                            else
                            {
                                i = 0;
                            }
                            d_hikaku = _form1.Convert_Input_to_disit_Value(i, d_val, 0);
                            // Same acceptance rules as Lo, except that the value exactly equal to
                            // PV_Limit_Max is the one accepted outside the scale range.
                            switch (_form1.cs51_ProductType_Value)
                            {
                                case 0:             //R23
                                case 4:             //R23 FX4
                                case 5:             //R23 FX4-TC
                                    if ((d_hikaku >= _form1.cs03_Sub_UNIT_RANGE[i].TextBox_Value_Scale_Min
                                        && d_hikaku <= _form1.cs03_Sub_UNIT_RANGE[i].TextBox_Value_Scale_Max)
                                        || (d_hikaku == _form1.cs03_Sub_UNIT_RANGE[i].PV_Limit_Max))
                                    {
                                        _form1.cs04_TextBox_Value_RemoteSV[4] = d_hikaku;
                                    }
                                    else if (d_hikaku < _form1.cs03_Sub_UNIT_RANGE[i].TextBox_Value_Scale_Min)
                                    {
                                        _form1.cs04_TextBox_Value_RemoteSV[4] = _form1.cs03_Sub_UNIT_RANGE[i].TextBox_Value_Scale_Min;
                                    }
                                    else
                                    {
                                        _form1.cs04_TextBox_Value_RemoteSV[4] = _form1.cs03_Sub_UNIT_RANGE[i].TextBox_Value_Scale_Max;
                                    }
                                    break;
                                case 2:             //FP23
                                    if (d_hikaku >= _form1.cs03_Sub_UNIT_RANGE[i].PV_Limit_Min && d_hikaku <= _form1.cs03_Sub_UNIT_RANGE[i].PV_Limit_Max)
                                    {
                                        _form1.cs04_TextBox_Value_RemoteSV[4] = d_hikaku;
                                    }
                                    break;
                            }
                            // A Hi edit that equals Lo moves Lo instead: up by 1 when Lo is 0 or
                            // below, and down by 1 otherwise. So Lo = Hi = 500 gives Lo 499.
                            if (_form1.cs04_TextBox_Value_RemoteSV[3] == _form1.cs04_TextBox_Value_RemoteSV[4])
                            {
                                if (_form1.cs04_TextBox_Value_RemoteSV[3] <= 0)
                                {
                                    _form1.cs04_TextBox_Value_RemoteSV[3] = _form1.cs04_TextBox_Value_RemoteSV[3] + 1;
                                }
                                else
                                {
                                    _form1.cs04_TextBox_Value_RemoteSV[3] = _form1.cs04_TextBox_Value_RemoteSV[3] - 1;
                                }
                            }
                            // Lo may have changed, so box 27 is refreshed. Box 28 is refreshed by
                            // the final redisplay.
                            Show_SR23_TextBox_Value(27);
                            break;
                        case 29:        // [Rem.補正]低カット
                            // Low cut is converted with 99 and mode 3, and keeps values from 0 to
                            // 50.
                            d_hikaku = _form1.Convert_Input_to_disit_Value(99, d_val, 3);
                            if (d_hikaku >= 0.0 && d_hikaku <= 50)
                            {
                                _form1.cs04_TextBox_Value_RemoteSV[5] = d_hikaku;
                            }
                            break;
                        case 30:        // Limit Min
                            d_hikaku = _form1.Convert_Input_to_disit_Value(0, d_val, 0);
                            // CH1 Min is checked against the CH1 PV limits and must stay strictly
                            // below the current Max.
                            if (d_hikaku >= _form1.cs03_Sub_UNIT_RANGE[0].PV_Limit_Min
                            && d_hikaku <= _form1.cs03_Sub_UNIT_RANGE[0].PV_Limit_Max
                            && d_hikaku < _form1.cs04_SV_Limit[0].TextBox_Value_Max)        // SV Limit-Minの上限値 < SV Limit-Maxの値
                            {
                                _form1.cs04_SV_Limit[0].TextBox_Value_Min = d_hikaku;       // SV Limit-Minを d_hikaku に
                            }
                            else
                            {
                                // A rejected value resets Min to PV_Limit_Min instead of keeping
                                // the old Min. Example: with PV limits -200 to 1370 and Max 800,
                                // entering 900 sets Min to -200.
                                _form1.cs04_SV_Limit[0].TextBox_Value_Min = _form1.cs03_Sub_UNIT_RANGE[0].PV_Limit_Min;    // SV Limit-Minを 入力レンジの下限値 に
                            }
                            // After Min changes, CH1 presets below the new Min are raised to it
                            // and redisplayed; with Min 100, a preset of 50 becomes 100. Only
                            // product types 0, 2, 4 and 5 do this.
                            switch (_form1.cs51_ProductType_Value)
                            {
                                case 0:             //R23
                                case 2:             //FP23
                                case 4:             //R23 FX4
                                case 5:             //R23 FX4-TC

                                    for (i = 0; i < 10; i++)
                                    {
                                        // The loop must compare against the Min just stored, so it
                                        // runs after the assignment above.
                                        if (_form1.cs04_TextBox_Value_SV[i] < _form1.cs04_SV_Limit[0].TextBox_Value_Min)
                                        {
                                            _form1.cs04_TextBox_Value_SV[i] = _form1.cs04_SV_Limit[0].TextBox_Value_Min; //SV Limitと現在SVの整合調整
                                            Show_SR23_TextBox_Value(i);
                                        }
                                    }
                                    break;
                            }
                            // This runs for every product type, including when Min was reset
                            // rather than accepted.
                            _form1.Initialize_SV_Parameter(0);                          // [SV Change]ParameterへのSV値反映
                            break;
                        case 31:        // Limit Max
                            d_hikaku = _form1.Convert_Input_to_disit_Value(0, d_val, 0);
                            // CH1 Max must lie inside the PV limits and stay strictly above Min. A
                            // rejected value resets Max to PV_Limit_Max, and presets above the new
                            // Max are lowered to it.
                            if (d_hikaku >= _form1.cs03_Sub_UNIT_RANGE[0].PV_Limit_Min
                             && d_hikaku <= _form1.cs03_Sub_UNIT_RANGE[0].PV_Limit_Max
                             && d_hikaku > _form1.cs04_SV_Limit[0].TextBox_Value_Min)        // SV Limit-Maxの下限値 > SV Limit-Minの値
                            {
                                _form1.cs04_SV_Limit[0].TextBox_Value_Max = d_hikaku;       // SV Limit-Maxを d_hikaku に
                            }
                            else
                            {
                                _form1.cs04_SV_Limit[0].TextBox_Value_Max = _form1.cs03_Sub_UNIT_RANGE[0].PV_Limit_Max;    // SV Limit-Maxを 入力レンジの上限値 に
                            }
                            // Mirrors the Min case: for product types 0, 2, 4 and 5, presets above
                            // the new Max are lowered; with Max 800, a preset of 900 becomes 800.
                            switch (_form1.cs51_ProductType_Value)
                            {
                                case 0:             //R23
                                case 2:             //FP23
                                case 4:             //R23 FX4
                                case 5:             //R23 FX4-TC
                                    for (i = 0; i < 10; i++)
                                    {
                                        if (_form1.cs04_TextBox_Value_SV[i] > _form1.cs04_SV_Limit[0].TextBox_Value_Max)
                                        {
                                            _form1.cs04_TextBox_Value_SV[i] = _form1.cs04_SV_Limit[0].TextBox_Value_Max; //SV Limitと現在SVの整合調整
                                            Show_SR23_TextBox_Value(i);
                                        }
                                    }
                                    break;
                            }
                            _form1.Initialize_SV_Parameter(0);                          // [SV Change]ParameterへのSV値反映
                            break;
                        case 32:        // Limit Min
                            d_hikaku = _form1.Convert_Input_to_disit_Value(1, d_val, 0);
                            // CH2 Min differs from CH1. It is checked against CH2's scale range
                            // instead of its PV limits, and a rejected value leaves Min unchanged.
                            // Both the preset adjustment and Initialize_SV_Parameter(1) run only
                            // when the value is accepted.
                            if (d_hikaku >= _form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Min
                            && d_hikaku <= _form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Max
                            && d_hikaku < _form1.cs04_SV_Limit[1].TextBox_Value_Max)        // SV Limit-Minの上限値 < SV Limit-Maxの値
                            {
                                _form1.cs04_SV_Limit[1].TextBox_Value_Min = d_hikaku;       // SV Limit-Minを d_hikaku に
                                switch (_form1.cs51_ProductType_Value)
                                {
                                    case 0:             //R23
                                    case 2:             //FP23
                                    case 4:             //R23 FX4
                                    case 5:             //R23 FX4-TC

                                        // Presets 10 to 19 belong to CH2, hence the i + 10
                                        // indexing.
                                        for (i = 0; i < 10; i++)
                                        {
                                            if (_form1.cs04_TextBox_Value_SV[i + 10] < _form1.cs04_SV_Limit[1].TextBox_Value_Min)
                                            {
                                                _form1.cs04_TextBox_Value_SV[i + 10] = _form1.cs04_SV_Limit[1].TextBox_Value_Min; //SV Limitと現在SVの整合調整
                                                Show_SR23_TextBox_Value(i + 10);
                                            }
                                        }
                                        break;
                                }
                                _form1.Initialize_SV_Parameter(1);                          // [SV Change]ParameterへのSV値反映
                            }
                            break;
                        case 33:        // Limit Max
                            d_hikaku = _form1.Convert_Input_to_disit_Value(1, d_val, 0);
                            // CH2 Max follows the CH2 Min rules, using the scale range, a strict
                            // comparison with Min and no reset on rejection.
                            if (d_hikaku >= _form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Min
                             && d_hikaku <= _form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Max
                             && d_hikaku > _form1.cs04_SV_Limit[1].TextBox_Value_Min)        // SV Limit-Maxの下限値 > SV Limit-Minの値
                            {
                                _form1.cs04_SV_Limit[1].TextBox_Value_Max = d_hikaku;       // SV Limit-Maxを d_hikaku に
                                switch (_form1.cs51_ProductType_Value)
                                {
                                    case 0:             //R23
                                    case 2:             //FP23
                                    case 4:             //R23 FX4
                                    case 5:             //R23 FX4-TC
                                       for (i = 0; i < 10; i++)
                                        {
                                            if (_form1.cs04_TextBox_Value_SV[i + 10] > _form1.cs04_SV_Limit[1].TextBox_Value_Max)
                                            {
                                                _form1.cs04_TextBox_Value_SV[i + 10] = _form1.cs04_SV_Limit[1].TextBox_Value_Max; // SV Limitと現在SVの整合調整
                                                Show_SR23_TextBox_Value(i + 10);
                                            }
                                        }
                                        break;
                                }
                                // Called only inside the accepted branch, so a rejected CH2 Max
                                // leaves the SV-change parameters as they were.
                                _form1.Initialize_SV_Parameter(1);                          // [SV Change]ParameterへのSV値反映
                            }
                            break;

                    }
                }
            }
            else
            {
                // Consumes the Escape flag, so the next LostFocus commits normally again.
                Key_Escape_Pushed_flg = false;      // Escapeキー所定フラグ
            }

            // This always runs, so the box ends up showing the stored value as
            // Convert_disit_to_Text formats it. Accepted input appears in that form, and rejected
            // or cancelled input is replaced by the previous value.
            Show_SR23_TextBox_Value(i_num);         // Esckeyを押した時も設定前の値に戻す



        }

        //=========== [SV]TextBox キー操作制御 ==========
        private void cs04_SV_TextBox_PreviewKeyDown(Object sender, PreviewKeyDownEventArgs e)
        {
            // Keyboard navigation plus commit and cancel for all 34 text boxes. The slot comes
            // from the Name, as in the LostFocus handler.
            int i_num = int.Parse(_form1.Get_SubString(((TextBoxEx)sender).Name, 0, 2));

            // Every key below is ignored while Shift is held.
            if (e.Shift == false)
            {
                switch (e.KeyCode)
                {
                    case Keys.F2:       // F2キー
                        // F2 places the caret after the last character, so typing appends to the
                        // current value.
                        SV_TextBox[i_num].SelectionStart = SV_TextBox[i_num].TextLength;
                        break;
                    case Keys.Escape:   // Escキー
                        // The flag is set before focus moves to Base_Panel, so the LostFocus this
                        // raises skips storing. Focus then returns to the same box, which shows
                        // the stored value again.
                        Key_Escape_Pushed_flg = true;           // Escapeキー所定
                        _form1.Base_Panel.Focus();
                        SV_TextBox[i_num].Focus();
                        break;
                    case Keys.Return:   // Enterキー
                        // Enter makes the same focus round trip, but with the flag clear,
                        // LostFocus parses and stores the value before focus comes back.
                        _form1.Base_Panel.Focus();
                        SV_TextBox[i_num].Focus();
                        break;
                    case Keys.Down:     // 下矢印Downキー
                        // Down moves to the next box and wraps within each group: 9 goes back to
                        // 0, 19 to 10, and 28 to 25. The ramp pairs 20/21 and 22/23 swap. Limit
                        // boxes 30 and 31 move to CH2's 32 and 33 below them. Slots 24, 29, 32 and
                        // 33 have no Down target.
                        switch (i_num)
                        {
                            case 0:     // SV CH1
                            case 1:     // SV CH1
                            case 2:     // SV CH1
                            case 3:     // SV CH1
                            case 4:     // SV CH1 Preset 1
                            case 5:     // SV CH1 Preset 2
                            case 6:     // SV CH1 Preset 3
                            case 7:     // SV CH1 Preset 4
                            case 8:     // SV CH1 Preset 5
                                SV_TextBox[i_num + 1].Focus();
                                break;
                            case 9:     // SV CH1 Preset 6
                                // Wrapping keeps Down inside the same channel's column instead of
                                // leaving the preset list.
                                SV_TextBox[0].Focus();
                                break;


                            case 10:    // SV CH2
                            case 11:    // SV CH2
                            case 12:    // SV CH2
                            case 13:    // SV CH2
                            case 14:    // SV CH2 Preset 1
                            case 15:    // SV CH2 Preset 2
                            case 16:    // SV CH2 Preset 3
                            case 17:    // SV CH2 Preset 4
                            case 18:    // SV CH2 Preset 5
                                SV_TextBox[i_num + 1].Focus();               
                                break;
                            case 19:    // SV CH2 Preset 6
                                SV_TextBox[10].Focus();
                                break;


                            case 20:    // RAMP CH1 - 上昇
                                SV_TextBox[21].Focus();
                                break;
                            case 21:    // RAMP CH1 - 下降
                                SV_TextBox[20].Focus();
                                break;


                            case 22:    // RAMP CH2 - 上昇
                                SV_TextBox[23].Focus();
                                break;
                            case 23:    // RAMP CH2 - 下降
                                SV_TextBox[22].Focus();
                                break;


                            case 25:    // [Rem](CH1)SV 設定 値
                            case 26:    // [Rem]トラッキング 比率
                            case 27:    // [Rem]トラッキング Scale-L
                                SV_TextBox[i_num + 1].Focus();               
                                break;
                            case 28:    // [Rem]トラッキング Scale-H
                                SV_TextBox[25].Focus();               
                                break;


                            case 30:    // [SV]Limit Min(CH1)
                            case 31:    // [SV]Limit Max(CH1)
                                // i_num + 2 moves from a CH1 limit to the CH2 box in the same
                                // column, so Min goes to Min and Max to Max.
                                SV_TextBox[i_num + 2].Focus();
                                break;


                        }
                        break;
                    case Keys.Up:       // 上矢印Upキー
                        // Up is the reverse walk: 0 goes to 9, 10 to 19, and 25 to 28, while 32
                        // and 33 go up to 30 and 31. The ramp pairs swap as with Down.
                        switch (i_num)
                        {
                            case 0:
                                // The first preset wraps to the last, matching Down's wrap from 9
                                // to 0.
                                SV_TextBox[9].Focus();
                                break;
                            case 1:     // SV CH1
                            case 2:     // SV CH1
                            case 3:     // SV CH1
                            case 4:     // SV CH1 Preset 1
                            case 5:     // SV CH1 Preset 2
                            case 6:     // SV CH1 Preset 3
                            case 7:     // SV CH1 Preset 4
                            case 8:     // SV CH1 Preset 5
                            case 9:     // SV CH1 Preset 6
                                SV_TextBox[i_num - 1].Focus();
                                break;

                            case 10:
                                SV_TextBox[19].Focus();
                                break;
                            case 11:    // SV CH2
                            case 12:    // SV CH2
                            case 13:    // SV CH2
                            case 14:    // SV CH2 Preset 1
                            case 15:    // SV CH2 Preset 2
                            case 16:    // SV CH2 Preset 3
                            case 17:    // SV CH2 Preset 4
                            case 18:    // SV CH2 Preset 5
                            case 19:    // SV CH2 Preset 6
                                SV_TextBox[i_num - 1].Focus();               
                                break;


                            case 20:
                                SV_TextBox[21].Focus();
                                break;
                            case 21:    // RAMP CH1 - 下降
                                SV_TextBox[20].Focus();
                                break;


                            case 22:
                                SV_TextBox[23].Focus();
                                break;
                            case 23:    // RAMP CH2 - 下降
                                SV_TextBox[22].Focus();
                                break;


                            case 25:    // [Rem](CH1)SV 設定 値
                                SV_TextBox[28].Focus();
                                break;
                            case 26:    // [Rem]トラッキング 比率
                            case 27:    // [Rem]トラッキング Scale-L
                            case 28:    // [Rem]トラッキング Scale-H
                                SV_TextBox[i_num - 1].Focus();               
                                break;


                            case 32:    // [SV]Limit Min(CH2)
                            case 33:    // [SV]Limit Max(CH2)
                                // i_num - 2 is the inverse of Down's i_num + 2 in the limit box.
                                SV_TextBox[i_num - 2].Focus();
                                break;

                        }
                        break;
                    case Keys.Right:    // 右矢印Rightキー
                        // Right leaves a box only when the caret is at the end of the text or the
                        // whole text is selected, so inside a value it still moves the caret.
                        // Limit Min and Max swap within their row.
                        switch (i_num)
                        {
                            case 0:     // SV CH1
                            case 1:     // SV CH1
                            case 2:     // SV CH1
                            case 3:     // SV CH1
                            case 4:     // SV CH1 Preset 1
                            case 5:     // SV CH1 Preset 2
                            case 6:     // SV CH1 Preset 3
                            case 7:     // SV CH1 Preset 4
                            case 8:     // SV CH1 Preset 5
                            case 9:     // SV CH1 Preset 6
                                    // CH1 presets jump to the CH2 box beside them (i + 10) only
                                    // for the two-input model, whose CH2 boxes are the only
                                    // enabled ones.
                                    if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
                                {
                                    // An empty box meets both conditions, so Right always leaves
                                    // it.
                                    if ((SV_TextBox[i_num].SelectionStart == SV_TextBox[i_num].TextLength)
                                        || (SV_TextBox[i_num].SelectionLength == SV_TextBox[i_num].TextLength))
                                        SV_TextBox[i_num + 10].Focus();                    // Right arrow key pressed
                                }
                                break;


                            case 10:     // SV CH2
                            case 11:     // SV CH2
                            case 12:     // SV CH2
                            case 13:     // SV CH2
                            case 14:     // SV CH2 Preset 1
                            case 15:     // SV CH2 Preset 2
                            case 16:     // SV CH2 Preset 3
                            case 17:     // SV CH2 Preset 4
                            case 18:     // SV CH2 Preset 5
                            case 19:     // SV CH2 Preset 6
                                // CH2 boxes need no input-mode check, because they are enabled
                                // only for the two-input model, and a disabled control cannot hold
                                // focus.
                                if ((SV_TextBox[i_num].SelectionStart == SV_TextBox[i_num].TextLength)
                                    || (SV_TextBox[i_num].SelectionLength == SV_TextBox[i_num].TextLength))
                                    SV_TextBox[i_num - 10].Focus();                    // Right arrow key pressed
                                break;


                            case 25:    // [Rem](CH1)SV 設定 値
                            case 26:    // [Rem]トラッキング 比率
                            case 27:    // [Rem]トラッキング Scale-L
                            case 28:    // [Rem]トラッキング Scale-H
                                // Remote boxes 25 to 28 have no horizontal neighbour, so Right
                                // does nothing for them.
                                break;


                            case 30:    // [SV]Limit Min(CH1)
                                // With only two boxes per row, Right from Min goes to Max and from
                                // Max back to Min.
                                if ((SV_TextBox[i_num].SelectionStart == SV_TextBox[i_num].TextLength)
                                    || (SV_TextBox[i_num].SelectionLength == SV_TextBox[i_num].TextLength))
                                    SV_TextBox[31].Focus();                    // Right arrow key pressed
                                break;
                            case 31:    // [SV]Limit Max(CH1)
                                if ((SV_TextBox[i_num].SelectionStart == SV_TextBox[i_num].TextLength)
                                    || (SV_TextBox[i_num].SelectionLength == SV_TextBox[i_num].TextLength))
                                    SV_TextBox[30].Focus();                    // Right arrow key pressed
                                break;
                            case 32:    // [SV]Limit Min(CH2)
                                if ((SV_TextBox[i_num].SelectionStart == SV_TextBox[i_num].TextLength)
                                    || (SV_TextBox[i_num].SelectionLength == SV_TextBox[i_num].TextLength))
                                    SV_TextBox[33].Focus();                    // Right arrow key pressed
                                break;
                            case 33:    // [SV]Limit Max(CH2)
                                if ((SV_TextBox[i_num].SelectionStart == SV_TextBox[i_num].TextLength)
                                    || (SV_TextBox[i_num].SelectionLength == SV_TextBox[i_num].TextLength))
                                    SV_TextBox[32].Focus();                    // Right arrow key pressed
                                break;
                        }
                        break;
                    case Keys.Left:     // 左矢印Leftキー
                        // Left leaves a box only with the caret at position 0, mirroring Right's
                        // rule. A whole-text selection also starts at 0, so a fully selected box
                        // jumps too.
                        switch (i_num)
                        {
                            case 0:     // SV CH1
                            case 1:     // SV CH1
                            case 2:     // SV CH1
                            case 3:     // SV CH1
                            case 4:     // SV CH1 Preset 1
                            case 5:     // SV CH1 Preset 2
                            case 6:     // SV CH1 Preset 3
                            case 7:     // SV CH1 Preset 4
                            case 8:     // SV CH1 Preset 5
                            case 9:     // SV CH1 Preset 6
                                 if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
                                {
                                    // This is the same two-input condition as for Right, since the
                                    // target CH2 box is enabled only then.
                                    if (SV_TextBox[i_num].SelectionStart == 0)
                                        SV_TextBox[i_num + 10].Focus();                    // Left arrow key pressed
                                }
                                break;


                            case 10:     // SV CH2
                            case 11:     // SV CH2
                            case 12:     // SV CH2
                            case 13:     // SV CH2
                            case 14:     // SV CH2 Preset 1
                            case 15:     // SV CH2 Preset 2
                            case 16:     // SV CH2 Preset 3
                            case 17:     // SV CH2 Preset 4
                            case 18:     // SV CH2 Preset 5
                            case 19:     // SV CH2 Preset 6
                                // CH2 boxes return to the CH1 box in the same row.
                                if (SV_TextBox[i_num].SelectionStart == 0)
                                    SV_TextBox[i_num - 10].Focus();                    // Left arrow key pressed
                                break;


                            case 25:    // [Rem](CH1)SV 設定 値
                            case 26:    // [Rem]トラッキング 比率
                            case 27:    // [Rem]トラッキング Scale-L
                            case 28:    // [Rem]トラッキング Scale-H
                                break;


                            case 30:    // [SV]Limit Min
                                if (SV_TextBox[i_num].SelectionStart == 0)
                                    SV_TextBox[31].Focus();                    // Left arrow key pressed
                                break;
                            case 31:    // [SV]Limit Max
                                if (SV_TextBox[i_num].SelectionStart == 0)
                                    SV_TextBox[30].Focus();                    // Left arrow key pressed
                                break;
                            case 32:    // [SV]Limit Min
                                if (SV_TextBox[i_num].SelectionStart == 0)
                                    SV_TextBox[33].Focus();                    // Left arrow key pressed
                                break;
                            case 33:    // [SV]Limit Max
                                if (SV_TextBox[i_num].SelectionStart == 0)
                                    SV_TextBox[32].Focus();                    // Left arrow key pressed
                                break;
                        }
                        break;
                }

            }
        }

        //=========== [SV]ComboBox内容反映処理 ==========
        private void cs04_SV_ComboBox_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // Names "00" to "07" give the slot number.
            int i_num = int.Parse(_form1.Get_SubString(((ComboBox)sender).Name, 0, 2));
            // Nothing is stored unless CreatePanel_SV has finished.
            if(Create_Panel_Complete_flg == true)
            {
				switch (i_num)
                {
                    case 0:         // CH1の単位
                        // The unit choice only updates Form1; the ramp boxes are not redrawn here,
                        // unlike after a ratio change.
                        _form1.cs04_Control[0].ComboBox_SelectIndex_Unit = SV_ComboBox[0].SelectedIndex;
                        break;
                    case 1:         // CH1の比率
                        _form1.cs04_Control[0].ComboBox_SelectIndex_Ratio = SV_ComboBox[1].SelectedIndex;
                        // Right after the ratio index is stored, both CH1 ramp boxes are redrawn
                        // by the same rule as Show_SR23_TextBox_Value cases 20 and 21: 0 shows
                        // "OFF", and anything else is formatted with mode 1.
                        if (_form1.cs04_Control[0].TextBox_Value_Up == 0)
                        {
                            SV_TextBox[20].Text = "OFF";
                        }
                        else
                        {
                            SV_TextBox[20].Text = _form1.Convert_disit_to_Text(0, _form1.cs04_Control[0].TextBox_Value_Up, 1);
                        }
                        if (_form1.cs04_Control[0].TextBox_Value_Down == 0)
                        {
                            SV_TextBox[21].Text = "OFF";
                        }
                        else
                        {
                            SV_TextBox[21].Text = _form1.Convert_disit_to_Text(0, _form1.cs04_Control[0].TextBox_Value_Down, 1);
                        }
                        break;
                    case 2:         // CH2の単位
                        _form1.cs04_Control[1].ComboBox_SelectIndex_Unit = SV_ComboBox[2].SelectedIndex;
                        break;
                    case 3:         // CH2の比率
                        _form1.cs04_Control[1].ComboBox_SelectIndex_Ratio = SV_ComboBox[3].SelectedIndex;
                        // The same redraw for CH2 uses first argument 1 and boxes 22 and 23.
                        if (_form1.cs04_Control[1].TextBox_Value_Up == 0)
                        {
                            SV_TextBox[22].Text = "OFF";
                        }
                        else
                        {
                            SV_TextBox[22].Text = _form1.Convert_disit_to_Text(1, _form1.cs04_Control[1].TextBox_Value_Up, 1);
                        }
                        if (_form1.cs04_Control[1].TextBox_Value_Down == 0)
                        {
                            SV_TextBox[23].Text = "OFF";
                        }
                        else
                        {
                            SV_TextBox[23].Text = _form1.Convert_disit_to_Text(1, _form1.cs04_Control[1].TextBox_Value_Down, 1);
                        }
                        break;
                    case 4:         // リモートSV値
                        // Only the stored yes/no index changes; no other control depends on it
                        // here.
                        _form1.cs04_ComboBox_SelectIndex_RemoteSV[0] = SV_ComboBox[4].SelectedIndex;
                       break;

                    case 5:         // リモートSV補正
                        // Changing the Remote SV source re-applies the odd/even rule to label 28
                        // and text box 24, and may clear the other channel's polyline mode. It
                        // also resets scale Lo and Hi to the chosen channel's full PV limits, and
                        // relabels the compensation units.
                        _form1.cs04_ComboBox_SelectIndex_RemoteSV[1] = SV_ComboBox[5].SelectedIndex;
                        if (_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] % 2 == 1)         // [Remote SV]= 1:RT,  3:RT  : CH2, 5:RT  : CH1+2   → RT
                        {
                            // RT
                            SV_Label[28].Enabled = true;
                            SV_Label[28].BackColor = _form1.lbl_Color;
                            SV_TextBox[24].Enabled = true;
                        }
                        else                                // [Remote SV]= 0:RSV, 2:RSV : CH2, 4:RSV : CH1+2   → RSV
                        {
                            SV_Label[28].Enabled = false;
                            SV_Label[28].BackColor = Color.Gainsboro;
                            SV_TextBox[24].Enabled = false;
                        }
                        // This applies to product types 2, 4 and 5 only; type 0 skips the polyline
                        // check.
                        switch (_form1.cs51_ProductType_Value)
                        {
                            case 2:     // FP23
                            case 4:             // R23 FX4
                            case 5:             // R23 FX4-TC
                                // The fourth product-code entry must be numeric text, because
                                // int.Parse throws otherwise. Codes 31 and above skip the polyline
                                // check.
                                if (int.Parse(_form1.cs01_ComboBox_Text_ProductCode[3]) < 31)
                                {
                                    switch (_form1.cs04_ComboBox_SelectIndex_RemoteSV[1])
                                    {
                                        case 0:		// RSV
                                        case 1:		// RT
                                            // A remote SV on CH1 (entries 0 and 1) switches CH2's
                                            // polyline mode from "RSV_MBIAS(SV)" to "OFF"; any
                                            // other mode is left alone.
                                            if (_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_Text_Polyline_Mode == "RSV_MBIAS(SV)")
                                            {
                                                _form1.cs03_Sub_UNIT_RANGE[1].ComboBox_Text_Polyline_Mode = "OFF";
                                            }
                                            break;
                                        case 2:		// RSV : CH2
                                        case 3:		// RT  : CH2
                                            // A remote SV on CH2 (entries 2 and 3) does the same
                                            // to CH1's polyline mode.
                                            if (_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_Text_Polyline_Mode == "RSV_MBIAS(SV)")
                                            {
                                                _form1.cs03_Sub_UNIT_RANGE[0].ComboBox_Text_Polyline_Mode = "OFF";
                                            }
                                            break;
                                        // The CH1+2 entries change neither channel's polyline
                                        // mode.
                                        case 4:		// RSV : CH1+2
                                            break;
                                        case 5:		// RT  : CH1+2
                                            break;
                                    }
                                }
                                break;
                        }
                        // Redisplays the remote SV value, because its conversion channel follows
                        // the new entry.
                        Show_SR23_TextBox_Value(25);
                        // Lo is overwritten with the chosen channel's PV_Limit_Min, discarding any
                        // earlier scale setting. Switching from CH1 to a ": CH2" entry and back
                        // therefore loses edited values.
                        if (_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 2
                           || (_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 3))
                        {
                            // CH2ならば
                            _form1.cs04_TextBox_Value_RemoteSV[3] = _form1.cs03_Sub_UNIT_RANGE[1].PV_Limit_Min;
                        }
                        else
                        {
                            // CH1ならば
                            _form1.cs04_TextBox_Value_RemoteSV[3] = _form1.cs03_Sub_UNIT_RANGE[0].PV_Limit_Min;
                        }
                        // Hi is overwritten with the same channel's PV_Limit_Max. Lo and Hi then
                        // differ as long as that channel's PV limits differ.
                        if (_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 2
                           || (_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 3))
                        {
                            // CH2ならば
                            _form1.cs04_TextBox_Value_RemoteSV[4] = _form1.cs03_Sub_UNIT_RANGE[1].PV_Limit_Max;
                        }
                        else
                        {
                            // CH1ならば
                            _form1.cs04_TextBox_Value_RemoteSV[4] = _form1.cs03_Sub_UNIT_RANGE[0].PV_Limit_Max;
                        }
                        // Both scale boxes are redrawn with the new channel's formatting.
                        Show_SR23_TextBox_Value(27);
                        Show_SR23_TextBox_Value(28);

                        // CH1's unit is written first and replaced for the ": CH2" entries, the
                        // same rule CreatePanel_SV uses.
                        SV_Label[36].Text = _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text;            // リモートSV補正の単位
                        SV_Label[38].Text = _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text;
                        SV_Label[39].Text = _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text;
                        if (_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 2
                           || (_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 3))
                        {
                            // CH2ならば、CH2の単位
                            SV_Label[36].Text = _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text;
                            SV_Label[38].Text = _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text;
                            SV_Label[39].Text = _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text;
                        }
                        break;
                    case 6:         // [Rem.補正]PID
                        // The list index is stored as is, so index 0 stands for PID "1".
                        _form1.cs04_ComboBox_SelectIndex_RemoteSV[2] = SV_ComboBox[6].SelectedIndex;
                        break;
                    case 7:         // [Rem.補正]低カット
                        _form1.cs04_ComboBox_SelectIndex_RemoteSV[3] = SV_ComboBox[7].SelectedIndex;
                        // Index 0 (OFF) disables the low-cut label and text box, and any other
                        // index enables them, matching the start-up rule in CreatePanel_SV.
                        if (_form1.cs04_ComboBox_SelectIndex_RemoteSV[3] == 0)
                        {
                            SV_Label[35].Enabled = false;
                            SV_TextBox[29].Enabled = false;
                        }
                        else
                        {
                            SV_Label[35].Enabled = true;
                            SV_TextBox[29].Enabled = true;
                        }
                        break;
                }
            }

        }


        //=========== TextBoxにSVパラメータを書き写す処理 ==========

        private void Show_SR23_TextBox_Value(int i_num)
        {
            // Writes one stored Form1 value into its text box. The slot number picks both the
            // value and the Convert_disit_to_Text arguments, and any number outside 0 to 33 does
            // nothing. The method only reads Form1, so it can be called as often as needed, for
            // example to revert a box after a rejected edit.
            switch (i_num)
            {
                case 0:     // SV CH1
                case 1:     // SV CH1
                case 2:     // SV CH1
                case 3:     // SV CH1
                case 4:     // SV CH1 Preset 1
                case 5:     // SV CH1 Preset 2
                case 6:     // SV CH1 Preset 3
                case 7:     // SV CH1 Preset 4
                case 8:     // SV CH1 Preset 5
                case 9:     // SV CH1 Preset 6
                    // The arguments match the LostFocus conversion for the same slot (0 or 1, then
                    // mode 0), so a stored value shows in the form it was entered in.
                    SV_TextBox[i_num].Text = _form1.Convert_disit_to_Text(0, _form1.cs04_TextBox_Value_SV[i_num], 0);
                    break;
                case 10:     // SV CH2
                case 11:     // SV CH2
                case 12:     // SV CH2
                case 13:     // SV CH2
                case 14:     // SV CH2 Preset 1
                case 15:     // SV CH2 Preset 2
                case 16:     // SV CH2 Preset 3
                case 17:     // SV CH2 Preset 4
                case 18:     // SV CH2 Preset 5
                case 19:     // SV CH2 Preset 6
                    // CH2 presets format with first argument 1; their value indices 10 to 19 are
                    // the same as the box slots.
                    SV_TextBox[i_num].Text = _form1.Convert_disit_to_Text(1, _form1.cs04_TextBox_Value_SV[i_num], 0);
                    break;
                case 20:    // RAMP CH1 - 上昇
                    // A stored ramp of exactly 0 shows "OFF" instead of a number. Because "OFF"
                    // fails double.TryParse, leaving such a box unchanged keeps the 0.
                    if (_form1.cs04_Control[0].TextBox_Value_Up == 0)
                    {
                        SV_TextBox[i_num].Text = "OFF";
                    }
                    else
                    {
                        SV_TextBox[i_num].Text = _form1.Convert_disit_to_Text(0, _form1.cs04_Control[0].TextBox_Value_Up, 1);
                    }
                    break;
                case 21:    // RAMP CH1 - 下降
                    if (_form1.cs04_Control[0].TextBox_Value_Down == 0)
                    {
                        SV_TextBox[i_num].Text = "OFF";
                    }
                    else
                    {
                        SV_TextBox[i_num].Text = _form1.Convert_disit_to_Text(0, _form1.cs04_Control[0].TextBox_Value_Down, 1);
                    }
                    break;
                case 22:    // RAMP CH2 - 上昇
                    if (_form1.cs04_Control[1].TextBox_Value_Up == 0)
                    {
                        SV_TextBox[i_num].Text = "OFF";
                    }
                    else
                    {
                        SV_TextBox[i_num].Text = _form1.Convert_disit_to_Text(1, _form1.cs04_Control[1].TextBox_Value_Up, 1);
                    }
                    break;
                case 23:    // RAMP CH2 - 下降
                    if (_form1.cs04_Control[1].TextBox_Value_Down == 0)
                    {
                        SV_TextBox[i_num].Text = "OFF";
                    }
                    else
                    {
                        SV_TextBox[i_num].Text = _form1.Convert_disit_to_Text(1, _form1.cs04_Control[1].TextBox_Value_Down, 1);
                    }
                    break;
                case 24:    // [Rem](CH1)SV フィルタ(秒)
                    // Uses 99 and mode 5, the same arguments LostFocus uses for slot 24.
                    SV_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs04_TextBox_Value_RemoteSV[0], 5);
                    break;
                case 25:    // [Rem](CH1)SV 設定 値
                    // Entries 2 and 3 format with CH2's settings and all others with CH1's, as in
                    // LostFocus case 25.
                    if (_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 2
                           || (_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 3))
                    {
                        SV_TextBox[i_num].Text = _form1.Convert_disit_to_Text(1, _form1.cs04_TextBox_Value_RemoteSV[1], 0);
                    }
                    else
                    {
                        SV_TextBox[i_num].Text = _form1.Convert_disit_to_Text(0, _form1.cs04_TextBox_Value_RemoteSV[1], 0);
                    }
                    break;
                case 26:    // [Rem]トラッキング 比率
                    // A ratio of exactly 0 shows "OFF", like the ramps.
                    if (_form1.cs04_TextBox_Value_RemoteSV[2] == 0)
                    {
                        SV_TextBox[26].Text = "OFF";
                    }
                    else
                    {
                        SV_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs04_TextBox_Value_RemoteSV[2], 2);
                    }
                    break;
                case 27:    // [Rem]トラッキング Scale-L
                    // Scale Lo and Hi follow the same channel choice as the remote SV value, so
                    // after a combo change they must be redrawn, as the handler does.
                    if (_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 2
                     || (_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 3))
                    {
                        SV_TextBox[i_num].Text = _form1.Convert_disit_to_Text(1, _form1.cs04_TextBox_Value_RemoteSV[3], 0);
                    }
                    else
                    {
                        SV_TextBox[i_num].Text = _form1.Convert_disit_to_Text(0, _form1.cs04_TextBox_Value_RemoteSV[3], 0);
                    }
                    break;
                case 28:    // [Rem]トラッキング Scale-H
                    if (_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 2
                     || (_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 3))
                    {
                        SV_TextBox[i_num].Text = _form1.Convert_disit_to_Text(1, _form1.cs04_TextBox_Value_RemoteSV[4], 0);
                    }
                    else
                    {
                        SV_TextBox[i_num].Text = _form1.Convert_disit_to_Text(0, _form1.cs04_TextBox_Value_RemoteSV[4], 0);
                    }
                    break;
                case 29:    // [Rem]補正 - 低カット
                    // Uses 99 and mode 3, the same arguments as LostFocus case 29.
                    SV_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs04_TextBox_Value_RemoteSV[5], 3);
                    break;
                case 30:    // Limit MIN CH1
                    // Limits format with mode 0, like the presets, so a limit and the presets it
                    // clamps show the same number of decimals.
                    SV_TextBox[i_num].Text = _form1.Convert_disit_to_Text(0, _form1.cs04_SV_Limit[0].TextBox_Value_Min, 0);
                    break;
                case 31:    // Limit Max CH1
                    SV_TextBox[i_num].Text = _form1.Convert_disit_to_Text(0, _form1.cs04_SV_Limit[0].TextBox_Value_Max, 0);
                    break;
                case 32:    // Limit Min CH2
                    // CH2 limits format with first argument 1, matching LostFocus cases 32 and 33.
                    SV_TextBox[i_num].Text = _form1.Convert_disit_to_Text(1, _form1.cs04_SV_Limit[1].TextBox_Value_Min, 0);
                    break;
                case 33:    // Limit Max CH2
                    SV_TextBox[i_num].Text = _form1.Convert_disit_to_Text(1, _form1.cs04_SV_Limit[1].TextBox_Value_Max, 0);
                    break;
            }

        }
    }
}
