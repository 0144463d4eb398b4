/*
 * Builds a panel of controls for choosing a product's model code, and keeps those controls, the
 * form's stored code segments and many dependent form parameters in step. CreatePanel_SR23_FP23
 * must run first. It creates every control, fills the lists through Refresh_ComboBox, selects
 * entries from the form's cs01_ComboBox_Text_ProductCode array, shows each segment in a label
 * through Refresh_Product_Code, and only then attaches event handlers. Combo box n edits code
 * segment n, which appears in label 15+n and is refreshed by Refresh_Product_Code(n+2). Changes
 * are committed by the LostFocus and CheckedChanged handlers, which write into shared form fields
 * and reset the settings that depend on the changed segment.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ParameterAssistant
{
    /// <summary>
    /// Holds only control references and the form reference. Every value that must survive lives in
    /// fields of the form passed to the constructor, and the panel is seeded from them.
    /// </summary>
    class cs01_Product_Name
    {
        /// <summary>
        /// Form whose fields hold the code segments, radio indexes, comment text and parameters
        /// read and written here. It also supplies the fonts, colors and the Get_SubString helper
        /// used throughout.
        /// </summary>
        private Form1 _form1;

        /// <summary>
        /// Outer container, added to the form's Base_Panel and created here with zero size. It is
        /// public, so other code can reach it.
        /// </summary>
        public Panel SR23_FP23_Panel;
        /// <summary>
        /// Four group boxes: 0 holds the code area, 1 the input-mode radios, 2 the output-mode
        /// radios and 3 the remark label. Box 3 is nested inside box 0 rather than placed on the
        /// panel, so its coordinates are relative to box 0.
        /// </summary>
        private MyGroupBox[] SR23_FP23_GroupBox;
        /// <summary>
        /// Thirty-five labels addressed by fixed index: 0 title, 1 code prefix, 3 and 13 column
        /// headings, 4 to 12 item captions, 14 remark, 15 to 23 segment cells, 24 to 33 segment
        /// numbers, 34 comment caption.
        /// </summary>
        private LabelEx[] SR23_FP23_Label;

        /// <summary>
        /// Four input-mode choices. Position i is the value stored in the form's
        /// cs01_RadioButton_SelectIndex_Input, which Refresh_Product_Code(2) turns into the letter
        /// pair of a two-input type code.
        /// </summary>
        private RadioButton[] OperationMode_Input_RadioButton;
        /// <summary>
        /// Two output-mode choices, stored as cs01_RadioButton_SelectIndex_Output. When the input
        /// index is 1, position 0 gives type code DS and position 1 gives DD.
        /// </summary>
        private RadioButton[] OperationMode_Output_RadioButton;

        /// <summary>
        /// Nine selectors, one per code segment. Each Name is its two-digit index ("00" to "08");
        /// the shared handlers parse it to find both the box and the matching entry of the form's
        /// code array.
        /// </summary>
        public ComboBoxEx[] Specification_ComboBox;

        /// <summary>
        /// Comment box that its TextChanged handler limits to at most four lines. Accepted text is
        /// mirrored into the form's cs01_TextBox_Comment_Text.
        /// </summary>
        private TextBoxEx Comment_TextBox;

        public cs01_Product_Name(Form1 form1)
        {
            _form1 = form1;
        }

        /// <summary>
        /// Creates and places every control, then seeds each from the form's stored state. Events
        /// are wired last, so the Checked, SelectedIndex and Text assignments made during seeding
        /// do not run the parameter resets in the handlers.
        /// </summary>
        public void CreatePanel_SR23_FP23()
        {
            SR23_FP23_Panel = new Panel();
            SR23_FP23_Panel.Name = "SR23_FP23";
            // Placed just right of the form's TreeView1, overlapping its edge by two pixels, and
            // 67 pixels from the top of Base_Panel.
            SR23_FP23_Panel.Location = new Point(_form1.TreeView1.Size.Width - 2, 67);
            SR23_FP23_Panel.Size = new Size(0, 0);
            SR23_FP23_Panel.BorderStyle = BorderStyle.FixedSingle;
            SR23_FP23_Panel.BackColor = Color.Gainsboro;
            _form1.Base_Panel.Controls.Add(SR23_FP23_Panel);

            // Boxes 0 to 2 are added to the panel and box 3 to box 0. As a result, box 3's
            // location (290, 345) is measured inside box 0.
            SR23_FP23_GroupBox = new MyGroupBox[4];
            for (int i = 0; i < 4; i++)
            {
                SR23_FP23_GroupBox[i] = new MyGroupBox();
                SR23_FP23_GroupBox[i].ForeColor = Color.Black;

                if (i != 3)
                {                
                    SR23_FP23_Panel.Controls.Add(SR23_FP23_GroupBox[i]);
                }
                else
                {
                    SR23_FP23_GroupBox[0].Controls.Add(SR23_FP23_GroupBox[i]);
                }

            }
            SR23_FP23_GroupBox[0].Text = Properties.Resources.id_cs01_ProductType_Code; _form1.dummy_txt = "型式コード";
            SR23_FP23_GroupBox[1].Text = Properties.Resources.id_cs01_Input_Mode   ; _form1.dummy_txt = "入力モード";
            SR23_FP23_GroupBox[2].Text = Properties.Resources.id_cs01_Output_Mode; _form1.dummy_txt = "出力モード";
            SR23_FP23_GroupBox[3].Text = Properties.Resources.id_cs01_Remarks  ; _form1.dummy_txt = "特記事項";

            SR23_FP23_GroupBox[0].Location = new Point( 15,  55);
            SR23_FP23_GroupBox[1].Location = new Point( 15, 480);
            SR23_FP23_GroupBox[2].Location = new Point(305, 480);
            SR23_FP23_GroupBox[3].Location = new Point(290, 345);

            SR23_FP23_GroupBox[0].Size = new Size(565, 410);
            SR23_FP23_GroupBox[1].Size = new Size(275, 110);
            SR23_FP23_GroupBox[2].Size = new Size(275, 110);
            SR23_FP23_GroupBox[3].Size = new Size(230,  50);

            // Output box visibility follows the stored type code. It is hidden for SS and MS and
            // shown for SD. Any other code, the D family, shows it only while the input index is 0
            // or 1; for example DC with input index 2 hides it.
            switch (_form1.cs01_ComboBox_Text_ProductCode[0])
            {
                case "SS":
                case "MS":
                    SR23_FP23_GroupBox[2].Visible = false;
                    break;

                case "SD":
                    SR23_FP23_GroupBox[2].Visible = true;
                    break;

                default:
                    {
                        if (_form1.cs01_RadioButton_SelectIndex_Input < 2)
                        {
                            SR23_FP23_GroupBox[2].Visible = true;
                        }
                        else
                        {
                            SR23_FP23_GroupBox[2].Visible = false;
                        }
                    }
                    break;
            }

            // Each label's geometry is chosen by its index. Rows share a 21-pixel pitch with the
            // specification combo boxes, so item caption 4+n, cell 15+n and combo box n line up on
            // the same row.
            SR23_FP23_Label = new LabelEx[35];
            for (int i = 0; i < 35; i++)
            {
                SR23_FP23_Label[i] = new LabelEx();

                switch (i)
                {
                    case 0:
                        SR23_FP23_Label[i].Location = new Point(15, 10);
                        SR23_FP23_Label[i].Size = new Size(565, 25);
                        SR23_FP23_Label[i].Font = new Font(_form1.Title_Font, _form1.Title_Font_Size, FontStyle.Bold);
                        SR23_FP23_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        SR23_FP23_Label[i].TextAlign = ContentAlignment.TopCenter;
                        SR23_FP23_Label[i].BackColor = Color.White;
                        SR23_FP23_Panel.Controls.Add(SR23_FP23_Label[i]);
                        break;

                    case 1:
                        SR23_FP23_Label[i].Location = new Point(45, 35);
                        SR23_FP23_Label[i].Size = new Size(70, 20);
                        SR23_FP23_Label[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                        SR23_FP23_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        SR23_FP23_Label[i].TextAlign = ContentAlignment.MiddleCenter;
                        SR23_FP23_Label[i].ForeColor = Color.Black;
                        SR23_FP23_Label[i].BackColor = Color.LemonChiffon;
                        SR23_FP23_GroupBox[0].Controls.Add(SR23_FP23_Label[i]);
                        break;

                    case 2:
                        SR23_FP23_Label[i].Location = new Point(275, 40);
                        SR23_FP23_Label[i].Size = new Size(10, 20);
                        SR23_FP23_Label[i].TextAlign = ContentAlignment.MiddleCenter;
                        break;

                    case 3:
                        SR23_FP23_Label[i] = new LabelEx();
                        // With i = 3 the y position is 50 + 15 + 5 + 50 + 4 = 124, the same row as
                        // the label 13 heading beside it.
                        SR23_FP23_Label[i].Location = new Point(45, 50 + (i - 2) * 15 + 5+50+4);
                        SR23_FP23_Label[i].Size = new Size(230, 16);
                        SR23_FP23_Label[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Underline);
                        SR23_FP23_Label[i].TextAlign = ContentAlignment.MiddleCenter;
                        SR23_FP23_Label[i].ForeColor = Color.Black;
                        SR23_FP23_GroupBox[0].Controls.Add(SR23_FP23_Label[i]);
                        break;

                 case  4: case  5: case  6: case  7: case  8: 
                 case  9: case 10: case 11: case 12:
                        SR23_FP23_Label[i] = new LabelEx();
                        // Item captions stack 21 pixels apart from y = 145: label 4 sits at 145
                        // and label 12 at 145 + 8 × 21 = 313. These match combo box rows 0 to 8.
                        SR23_FP23_Label[i].Location = new Point(45,  95 + (i - 4) * 21 + 50);
                        SR23_FP23_Label[i].Size = new Size(230, 20);
                        SR23_FP23_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        SR23_FP23_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        SR23_FP23_Label[i].ForeColor = Color.Black;
                        SR23_FP23_Label[i].BackColor = _form1.lbl_Color;
                        SR23_FP23_GroupBox[0].Controls.Add(SR23_FP23_Label[i]);
                        break;

                    case 13:
                        SR23_FP23_Label[i] = new LabelEx();
                        // With i = 13 this is 50 + 0 + 20 + 50 + 4 = 124, level with the label 3
                        // heading.
                        SR23_FP23_Label[i].Location = new Point(290, 50 + (i - 13) * 15 + 20+50+4);
                        SR23_FP23_Label[i].Size = new Size(230, 16);
                        SR23_FP23_Label[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Underline);
                        SR23_FP23_Label[i].ForeColor = Color.Black;
                        SR23_FP23_Label[i].TextAlign = ContentAlignment.MiddleCenter;
                        SR23_FP23_GroupBox[0].Controls.Add(SR23_FP23_Label[i]);
                        break;

                    case 14:
                        SR23_FP23_Label[i] = new LabelEx();
                        SR23_FP23_Label[i].Location = new Point(60, 20);
                        SR23_FP23_Label[i].Size = new Size(100, 20);
                        SR23_FP23_Label[i].TextAlign = ContentAlignment.MiddleCenter;
                        SR23_FP23_Label[i].ForeColor = Color.Black;
                        SR23_FP23_GroupBox[3].Controls.Add(SR23_FP23_Label[i]);
                        break;

                    case 15: case 16: case 17: case 18: case 19: 
                    case 20: case 21: case 22: case 23:
                        SR23_FP23_Label[i] = new LabelEx();
                        // Segment cells sit 45 pixels apart starting at x = 116, just after the
                        // 70-pixel prefix label at x = 45. Label 15 is at 116 and label 23 at 116
                        // + 8 × 45 = 476.
                        SR23_FP23_Label[i].Location = new Point(116 + (i - 15) * 45, 35);
                        SR23_FP23_Label[i].Size = new Size(44, 20);
                        SR23_FP23_Label[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                        SR23_FP23_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        SR23_FP23_Label[i].TextAlign = ContentAlignment.MiddleCenter;
                        SR23_FP23_Label[i].ForeColor = Color.Black;
                        SR23_FP23_Label[i].BackColor = Color.LemonChiffon;
                        SR23_FP23_GroupBox[0].Controls.Add(SR23_FP23_Label[i]);
                        break;

                    case 24:
                        // Label 24 shows "1." above the prefix label; the numbers for the segment
                        // cells continue from it below.
                        SR23_FP23_Label[i].Location = new Point(53, 17);
                        SR23_FP23_Label[i].Size = new Size(57, 18);
                        SR23_FP23_Label[i].TextAlign = ContentAlignment.MiddleCenter;
                        SR23_FP23_Label[i].ForeColor = Color.Black;
                        SR23_FP23_Label[i].Text = (i - 23).ToString() + ".";
                        SR23_FP23_GroupBox[0].Controls.Add(SR23_FP23_Label[i]);
                        break;

                    case 25: case 26: case 27: case 28: case 29: 
                    case 30: case 31: case 32: case 33:
                        // Numbers over the segment cells: x = 135 + (i − 25) × 45 − 20 gives 115
                        // for label 25 and 475 for label 33. The text i − 23 gives "2." through
                        // "10.".
                        SR23_FP23_Label[i].Location = new Point(135 + (i - 25) * 45 - 20, 17);
                        SR23_FP23_Label[i].Size = new Size(45, 18);
                        SR23_FP23_Label[i].TextAlign = ContentAlignment.MiddleCenter;
                        SR23_FP23_Label[i].ForeColor = Color.Black;
                        SR23_FP23_Label[i].Text = (i - 23).ToString() + ".";
                        SR23_FP23_GroupBox[0].Controls.Add(SR23_FP23_Label[i]);
                        break;

                    case 34:
                        SR23_FP23_Label[i].Location = new Point(45, 57);
                        SR23_FP23_Label[i].Size = new Size(55, 20);
                        SR23_FP23_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        SR23_FP23_GroupBox[0].Controls.Add(SR23_FP23_Label[i]);
                        break;
                }
            }

            // Title and prefix depend on the form's product type value, 0 to 7, with 4 and 5
            // sharing one text. Any other value leaves both labels empty.
            switch (_form1.cs51_ProductType_Value)
            {
                case 0:
                    SR23_FP23_Label[0].Text = "SR23";
                    SR23_FP23_Label[1].Text = "SR23-";
                    break;
                case 1:
                    SR23_FP23_Label[0].Text = "FP23";
                    SR23_FP23_Label[1].Text = "FP23-";
                    break;
                case 2:
                    SR23_FP23_Label[0].Text = "SR23A";
                    SR23_FP23_Label[1].Text = "SR23A-";
                    break;
                case 3:
                    SR23_FP23_Label[0].Text = "FP23A";
                    SR23_FP23_Label[1].Text = "FP23A-";
                    break;
                case 4: case 5:
                    SR23_FP23_Label[0].Text = "SR23_LGT";
                    SR23_FP23_Label[1].Text = "SR23_LGT-";
                    break;
                case 6:
                    SR23_FP23_Label[0].Text = "FP23_LG";
                    SR23_FP23_Label[1].Text = "FP23_LG-";
                    break;
                case 7:
                    SR23_FP23_Label[0].Text = "FP23A_G";
                    SR23_FP23_Label[1].Text = "FP23A_G-";
                    break;
            }

            SR23_FP23_Label[3].Text = Properties.Resources.id_cs01_Item    ; _form1.dummy_txt = "項目";
            SR23_FP23_Label[4].Text = Properties.Resources.id_cs01_Item_02; _form1.dummy_txt = " 2. 基本機能";
            SR23_FP23_Label[5].Text = Properties.Resources.id_cs01_Item_03; _form1.dummy_txt = " 3. 調節出力1";
            SR23_FP23_Label[6].Text = Properties.Resources.id_cs01_Item_04; _form1.dummy_txt = " 4. 調節出力2";

            // The item 5 caption splits product types into 0, 2, 4, 5 and 1, 3, 6, 7. This is the
            // same grouping Refresh_ComboBox(5) uses to decide which segment 3 options exist.
            switch (_form1.cs51_ProductType_Value)
            {
                case 0: case 2: case 4: case 5:
                    SR23_FP23_Label[7].Text = Properties.Resources.id_cs01_Item_05_Rmt_HB; _form1.dummy_txt = " 5. リモート設定入力／ヒータ断線警報";
                    break;

                case 1: case 3: case 6: case 7:  
                    SR23_FP23_Label[7].Text = Properties.Resources.id_cs01_Item_05_HB; _form1.dummy_txt = " 5. ヒータ断線警報";
                    break;
            }

            SR23_FP23_Label[8].Text = Properties.Resources.id_cs01_Item_06    ; _form1.dummy_txt = " 6. アナログ出力1";
            SR23_FP23_Label[9].Text = Properties.Resources.id_cs01_Item_07    ; _form1.dummy_txt = " 7. アナログ出力2／センサ用電源";
            SR23_FP23_Label[10].Text = Properties.Resources.id_cs01_Item_08    ; _form1.dummy_txt = " 8. DI/DO";
            SR23_FP23_Label[11].Text = Properties.Resources.id_cs01_Item_09    ; _form1.dummy_txt = " 9. 通信機能";

            SR23_FP23_Label[12].Text = Properties.Resources.id_cs01_Item_10    ; _form1.dummy_txt = "10. 特記事項";
            SR23_FP23_Label[13].Text = Properties.Resources.id_cs01_Specification      ; _form1.dummy_txt = "仕様";
            SR23_FP23_Label[34].Text = Properties.Resources.id_cs01_Comment    ; _form1.dummy_txt = "コメント";

            // Copies code segments 0 to 8 into cells 15 to 23 before the combo boxes exist. Case 2
            // may also rewrite a D-family type code from the stored radio indexes; for example,
            // input 1 with output 1 gives DD.
            Refresh_Product_Code(2);
            Refresh_Product_Code(3);
            Refresh_Product_Code(4);
            Refresh_Product_Code(5);
            Refresh_Product_Code(6);
            Refresh_Product_Code(7);
            Refresh_Product_Code(8);
            Refresh_Product_Code(9);
            Refresh_Product_Code(10);

            // Multiline without word wrap, so each line is ended by an explicit CR LF pair, which
            // the TextChanged handler counts.
            Comment_TextBox = new TextBoxEx();
            Comment_TextBox.Multiline = true;
            Comment_TextBox.WordWrap = false;
            Comment_TextBox.AutoSize = false;
            Comment_TextBox.Location = new Point(116, 60);
            Comment_TextBox.Size = new Size(404, 55);
            Comment_TextBox.Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
            Comment_TextBox.Text = _form1.cs01_TextBox_Comment_Text;
            SR23_FP23_GroupBox[0].Controls.Add(Comment_TextBox);

            Specification_ComboBox = new ComboBoxEx[9];
            for (int i = 0; i < 9; i++)
            {
                Specification_ComboBox[i] = new ComboBoxEx();
                Specification_ComboBox[i].Name = i.ToString("00");

                switch (i)
                {
                    case 0: case 1: case 2: case 3: case 4:
                    case 5: case 6: case 7: case 8: 
                        // Row y = 145 + 21 × i, the same rows as item captions 4 to 12 and cells
                        // 15 to 23.
                        Specification_ComboBox[i].Location = new Point(290, 50 + i * 21 + 45+50);
                        Specification_ComboBox[i].Size = new Size(230, 20);
                        Specification_ComboBox[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                        Specification_ComboBox[i].FlatStyle = FlatStyle.Flat;
                        Specification_ComboBox[i].BorderColor = Color.Gray;
                        Specification_ComboBox[i].BorderStyle = ButtonBorderStyle.Solid;
                        // DropDownList limits Text to empty or one of the listed captions. The
                        // LostFocus handler then reads the segment code from the caption's leading
                        // characters.
                        Specification_ComboBox[i].DropDownStyle = ComboBoxStyle.DropDownList;
                        SR23_FP23_GroupBox[0].Controls.Add(Specification_ComboBox[i]);
                        break;
                }
            }

            // Combo box n is enabled by the form flag at index n + 2 and listed by
            // Refresh_ComboBox(n + 2). It is then set to the first item whose caption begins with
            // the stored code; FindString returns −1 when none does, leaving no selection. Boxes 1
            // to 8 below repeat this pattern.
            if (_form1.Specification_ComboBox_Enable_flg[2]) Specification_ComboBox[0].Enabled = true; else Specification_ComboBox[0].Enabled = false;
            Refresh_ComboBox(2);

            // Every two-input code (D*, DS, DD, DC, DL) maps to the single D entry, so the match
            // uses only "D". This is the entry that the cancel path of
            // Specification_ComboBox_LostFocus addresses as index 2.
            if (_form1.Get_SubString(_form1.cs01_ComboBox_Text_ProductCode[0], 0, 1) == "D")
            {
                Specification_ComboBox[0].SelectedIndex = Specification_ComboBox[0].FindString("D" );
            }
            else
            {
                Specification_ComboBox[0].SelectedIndex = Specification_ComboBox[0].FindString(_form1.cs01_ComboBox_Text_ProductCode[0]);
            }

            if (_form1.Specification_ComboBox_Enable_flg[3]) Specification_ComboBox[1].Enabled = true; else Specification_ComboBox[1].Enabled = false;
            Refresh_ComboBox(3);
            Specification_ComboBox[1].SelectedIndex = Specification_ComboBox[1].FindString(_form1.cs01_ComboBox_Text_ProductCode[1]);
            if (_form1.Specification_ComboBox_Enable_flg[4]) Specification_ComboBox[2].Enabled = true; else Specification_ComboBox[2].Enabled = false;
            Refresh_ComboBox(4);
            Specification_ComboBox[2].SelectedIndex = Specification_ComboBox[2].FindString(_form1.cs01_ComboBox_Text_ProductCode[2]);
            if (_form1.Specification_ComboBox_Enable_flg[5]) Specification_ComboBox[3].Enabled = true; else Specification_ComboBox[3].Enabled = false;
            Refresh_ComboBox(5);
            Specification_ComboBox[3].SelectedIndex = Specification_ComboBox[3].FindString(_form1.cs01_ComboBox_Text_ProductCode[3]);
            if (_form1.Specification_ComboBox_Enable_flg[6]) Specification_ComboBox[4].Enabled = true; else Specification_ComboBox[4].Enabled = false;
            Refresh_ComboBox(6);
            Specification_ComboBox[4].SelectedIndex = Specification_ComboBox[4].FindString(_form1.cs01_ComboBox_Text_ProductCode[4]);
            if (_form1.Specification_ComboBox_Enable_flg[7]) Specification_ComboBox[5].Enabled = true; else Specification_ComboBox[5].Enabled = false;
            Refresh_ComboBox(7);
            Specification_ComboBox[5].SelectedIndex = Specification_ComboBox[5].FindString(_form1.cs01_ComboBox_Text_ProductCode[5]);
            if (_form1.Specification_ComboBox_Enable_flg[8]) Specification_ComboBox[6].Enabled = true; else Specification_ComboBox[6].Enabled = false;
            Refresh_ComboBox(8);
            Specification_ComboBox[6].SelectedIndex = Specification_ComboBox[6].FindString(_form1.cs01_ComboBox_Text_ProductCode[6]);
            if (_form1.Specification_ComboBox_Enable_flg[9]) Specification_ComboBox[7].Enabled = true; else Specification_ComboBox[7].Enabled = false;
            Refresh_ComboBox(9);
            Specification_ComboBox[7].SelectedIndex = Specification_ComboBox[7].FindString(_form1.cs01_ComboBox_Text_ProductCode[7]);
            if (_form1.Specification_ComboBox_Enable_flg[10]) Specification_ComboBox[8].Enabled = true; else Specification_ComboBox[8].Enabled = false;
            Refresh_ComboBox(10);

            // Segment 8 is not taken from stored state but forced by product type: "0" for types 0
            // to 3, "9" for 4 to 6 and "G" for 7. Refresh_Product_Code(10) runs again below
            // because the earlier call used the value from before this override.
            switch(_form1.cs51_ProductType_Value)
            {
                case 0: case 1: case 2: case 3: 
                    _form1.cs01_ComboBox_Text_ProductCode[8] = "0";
                    break;

                case 4: case 5: case 6:
                    _form1.cs01_ComboBox_Text_ProductCode[8] = "9";
                    break;

                case 7:
                    _form1.cs01_ComboBox_Text_ProductCode[8] = "G";
                    break;
            }
           
            Specification_ComboBox[8].SelectedIndex = Specification_ComboBox[8].FindString(_form1.cs01_ComboBox_Text_ProductCode[8]);
            Refresh_Product_Code(10);

            // At first only the stored input index is checked and enabled. The switch that follows
            // widens or overrides this according to combo box 0.
            OperationMode_Input_RadioButton = new RadioButton[4];
            for (int i = 0; i < 4; i++)
            {
                OperationMode_Input_RadioButton[i] = new RadioButton();
                OperationMode_Input_RadioButton[i].Location = new Point(20, 13 + i * 20+5);
                OperationMode_Input_RadioButton[i].Size = new Size(200, 25);

                if (i == _form1.cs01_RadioButton_SelectIndex_Input)
                {
                    OperationMode_Input_RadioButton[i].Checked = true;
                    OperationMode_Input_RadioButton[i].Enabled = true;
                }
                else
                {
                    OperationMode_Input_RadioButton[i].Checked = false;
                    OperationMode_Input_RadioButton[i].Enabled = false;
                }
                SR23_FP23_GroupBox[1].Controls.Add(OperationMode_Input_RadioButton[i]);
            }
            OperationMode_Input_RadioButton[0].Text = Properties.Resources.id_cs01_1in_1loop  ; _form1.dummy_txt = "一入力 (１ループ)";
            OperationMode_Input_RadioButton[1].Text = Properties.Resources.id_cs01_2in_1loop  ; _form1.dummy_txt = "二入力 (１ループ)";
            OperationMode_Input_RadioButton[2].Text = Properties.Resources.id_cs01_2in_Cascade; _form1.dummy_txt = "二入力 (カスケード)";
            OperationMode_Input_RadioButton[3].Text = Properties.Resources.id_cs01_2in_2loop  ; _form1.dummy_txt = "二入力 (２ループ)";

            // Combo box 0 at index 0, 1 or 3 (SS, SD, MS) means a single input, so button 0 is
            // forced and index 0 stored back to the form. Index 2 (the D entry) keeps the stored
            // choice. A SelectedIndex of −1 matches no case and leaves the initial state.
            switch (Specification_ComboBox[0].SelectedIndex)
            {
                case 0: case 1:  case 3:
                    OperationMode_Input_RadioButton[0].Checked = true;
                    OperationMode_Input_RadioButton[0].Enabled = true;
                    OperationMode_Input_RadioButton[1].Checked = false;
                    OperationMode_Input_RadioButton[1].Enabled = false;
                    OperationMode_Input_RadioButton[2].Checked = false;
                    OperationMode_Input_RadioButton[2].Enabled = false;
                    OperationMode_Input_RadioButton[3].Checked = false;
                    OperationMode_Input_RadioButton[3].Enabled = false;
                    _form1.cs01_RadioButton_SelectIndex_Input = 0;
                    break;

                case 2:
                    for (int i = 0; i < 4; i++)
                    {
                        if (i == _form1.cs01_RadioButton_SelectIndex_Input)
                        {
                            OperationMode_Input_RadioButton[i].Checked = true;
                        }
                        else
                        {
                            OperationMode_Input_RadioButton[i].Checked = false;
                        }
                    }

                    // For the D entry, product types 1, 3, 6 and 7 keep button 2 disabled, while
                    // types 0, 2, 4 and 5 enable all four buttons.
                    switch (_form1.cs51_ProductType_Value)
                    {
                        case 0: case 2: case 4: case 5: 
                            OperationMode_Input_RadioButton[0].Enabled = true;
                            OperationMode_Input_RadioButton[1].Enabled = true;
                            OperationMode_Input_RadioButton[2].Enabled = true;
                            OperationMode_Input_RadioButton[3].Enabled = true;
                            break;

                        case 1: case 3: case 6: case 7:
                            OperationMode_Input_RadioButton[0].Enabled = true;
                            OperationMode_Input_RadioButton[1].Enabled = true;
                            OperationMode_Input_RadioButton[2].Enabled = false;
                            OperationMode_Input_RadioButton[3].Enabled = true;
                            break;
                    }
                    break;
            }

            // As with input mode, only the stored output index starts checked and enabled until
            // the branch below adjusts it.
            OperationMode_Output_RadioButton = new RadioButton[2];
            for (int i = 0; i < 2; i++)
            {
                OperationMode_Output_RadioButton[i] = new RadioButton();
                OperationMode_Output_RadioButton[i].Location = new Point(20, 13 + i * 20+5);
                OperationMode_Output_RadioButton[i].Size = new Size(150, 25);

                if (i == _form1.cs01_RadioButton_SelectIndex_Output)
                {
                    OperationMode_Output_RadioButton[i].Checked = true;
                    OperationMode_Output_RadioButton[i].Enabled = true;
                }
                else
                {
                    OperationMode_Output_RadioButton[i].Checked = false;
                    OperationMode_Output_RadioButton[i].Enabled = false;
                }
                SR23_FP23_GroupBox[2].Controls.Add(OperationMode_Output_RadioButton[i]);
            }
            OperationMode_Output_RadioButton[0].Text = Properties.Resources.id_cs01_Single; _form1.dummy_txt = "シングル";
            OperationMode_Output_RadioButton[1].Text = Properties.Resources.id_cs01_Dual  ; _form1.dummy_txt = "デュアル";

            // For every code except SS and MS, meaning SD and the D family, the output box is
            // usable only with input index 0 or 1. With 2 or 3 the output is forced to Single and
            // index 0 stored. For SS and MS the box is disabled with Single checked, and the
            // stored output index is not rewritten here.
            if (_form1.cs01_ComboBox_Text_ProductCode[0] != "SS" && _form1.cs01_ComboBox_Text_ProductCode[0] != "MS")
            {
                switch (_form1.cs01_RadioButton_SelectIndex_Input)
                {
                    case 0: case 1:
                        SR23_FP23_GroupBox[2].Enabled = true;
                        SR23_FP23_GroupBox[2].ForeColor = Color.Black;

                        for (int i = 0; i < 2; i++)
                        {
                            if (i == _form1.cs01_RadioButton_SelectIndex_Output)
                            {
                                OperationMode_Output_RadioButton[i].Checked = true;
                            }
                            else
                            {
                                OperationMode_Output_RadioButton[i].Checked = false;
                            }
                        }

                        OperationMode_Output_RadioButton[0].Enabled = true;
                        OperationMode_Output_RadioButton[1].Enabled = true;

                        break;

                    case 2: case 3:
                        SR23_FP23_GroupBox[2].Enabled = false;
                        SR23_FP23_GroupBox[2].ForeColor = Color.Gray;

                        OperationMode_Output_RadioButton[0].Checked = true;
                        OperationMode_Output_RadioButton[1].Checked = false;
                        OperationMode_Output_RadioButton[0].Enabled = false;
                        OperationMode_Output_RadioButton[1].Enabled = false;
                        _form1.cs01_RadioButton_SelectIndex_Output = 0;
                        break;
                }
            }
            else
            {
                SR23_FP23_GroupBox[2].Enabled = false;
                SR23_FP23_GroupBox[2].ForeColor = Color.Gray;

                OperationMode_Output_RadioButton[0].Checked = true;
                OperationMode_Output_RadioButton[1].Checked = false;
                OperationMode_Output_RadioButton[0].Enabled = false;
                OperationMode_Output_RadioButton[1].Enabled = false;
            }
            // From here on, edits to the comment flow into the form's stored text; the initial
            // Text assignment above did not, because the handler was attached afterwards.
            Comment_TextBox.TextChanged += new EventHandler(cs01_Comment_TextBox_TextChanged);

            for (int i = 0; i < 9; i++)
            {
                // All nine boxes commit through one LostFocus handler. DropDownClosed and
                // PreviewKeyDown only force a focus change so that LostFocus fires.
                Specification_ComboBox[i].LostFocus             += new EventHandler(Specification_ComboBox_LostFocus);
                Specification_ComboBox[i].DropDownClosed        += new EventHandler(cs01_SR23_FP23_DropDownClosed);
                Specification_ComboBox[i].PreviewKeyDown        += new PreviewKeyDownEventHandler(Specification_ComboBox_PreviewKeyDown);
            }
            Specification_ComboBox[0].DrawItem                  += new DrawItemEventHandler(Specification_ComboBox0_DrawItem);
            // Boxes 0 and 6 also get a form-level LostFocus handler. It is added after the local
            // one, so it runs after the local handler has updated the code segment.
            Specification_ComboBox[0].LostFocus                 += new EventHandler(_form1.Specification_ComboBox_6_LostFocus);
            Specification_ComboBox[6].LostFocus                 += new EventHandler(_form1.Specification_ComboBox_6_LostFocus);

            for (int i = 0; i < 4; i++)
            {
                // Each button gets the local handler first and the form's handler second.
                // CheckedChanged is raised on every button whose state changes, so one click can
                // run both handlers more than once.
                OperationMode_Input_RadioButton[i].CheckedChanged  += new EventHandler(cs01_SR23_FP23_OperationMode_Input_RadioButton_CheckedChanged);
                OperationMode_Input_RadioButton[i].CheckedChanged  += new EventHandler(_form1.cs01_SR23_FP23_OperationMode_Input_RadioButton_CheckedChanged);
            }

            for (int i = 0; i < 2; i++)
            {
                OperationMode_Output_RadioButton[i].CheckedChanged += new EventHandler(cs01_SR23_FP23_OperationMode_Output_RadioButton_CheckedChanged);
                OperationMode_Output_RadioButton[i].CheckedChanged += new EventHandler(_form1.cs01_SR23_FP23_OperationMode_Output_RadioButton_CheckedChanged);
            }
        }

        /// <summary>
        /// Counts CR LF pairs in the comment. More than three, meaning a fifth line, reverts the
        /// box to the last accepted text held by the form; otherwise the new text is accepted.
        /// Assigning Text during a revert raises TextChanged again, and that second pass sees the
        /// reverted text.
        /// </summary>
        private void cs01_Comment_TextBox_TextChanged(object sender, EventArgs e)
        {
            int i;
            int rtn_Count = 0;
            string target_str = "\r\n";
            int rtn_pos = Comment_TextBox.Text.IndexOf(target_str);

            // Each search restarts just past the pair it found. The loop stops when no pair
            // remains or when the last pair ends the text: "a\r\nb\r\n" counts 2 and breaks at
            // index 6 instead of searching from Length.
            while (rtn_pos >= 0)
            {
                rtn_Count++;
                int start_pos = rtn_pos + target_str.Length;
                if (start_pos < Comment_TextBox.Text.Length)
                {
                    rtn_pos = Comment_TextBox.Text.IndexOf(target_str, start_pos);
                }
                else
                {
                    break;
                }
            }

            // Finds the first index where the edited text and the accepted text differ, so the
            // caret returns to where the user typed. For example, accepted "ab" and edited "aXb"
            // give i = 1.
            if (rtn_Count > 3)
            {
                for (i = 0; i < Comment_TextBox.TextLength; i++)
                {
                    if (_form1.Get_SubString(Comment_TextBox.Text, i, 1) != _form1.Get_SubString(_form1.cs01_TextBox_Comment_Text, i, 1))
                    {
                        break;
                    }
                }
                Comment_TextBox.Text = _form1.cs01_TextBox_Comment_Text;
                Comment_TextBox.SelectionStart = i;
            }
            else
            {
                _form1.cs01_TextBox_Comment_Text = Comment_TextBox.Text;
            }
        }

        /// <summary>
        /// Commits a segment selection when its combo box loses focus, identified by the two-digit
        /// Name. Each case compares the box with the stored code. When they differ, it writes the
        /// new segment, refreshes its cell and refreshes the segments or settings that depend on
        /// it.
        /// </summary>
        public void Specification_ComboBox_LostFocus(object sender, System.EventArgs e)
        {
            int i;
            int num = int.Parse(_form1.Get_SubString(((ComboBox)sender).Name, 0, 2));
            bool OK_flg;
            DialogResult dr;

            switch (num)
            {
                case 0:
                    // Any D choice against any stored D-family code counts as unchanged, because
                    // the exact letter pair comes from the radio buttons. Otherwise the first two
                    // caption characters must equal the stored code; SD against a stored SS is a
                    // change.
                    if (_form1.Get_SubString(Specification_ComboBox[num].Text, 0, 1) == "D" && _form1.Get_SubString(_form1.cs01_ComboBox_Text_ProductCode[num], 0, 1) == "D")
                    {
                        OK_flg = true;
                    }
                    else
                    {
                        if (_form1.Get_SubString(Specification_ComboBox[num].Text, 0, 2) == _form1.cs01_ComboBox_Text_ProductCode[num])
                        {
                            OK_flg = true;
                        }
                        else
                        {
                            OK_flg = false;
                        }
                    }
                    // A type change resets parameters, so the user is asked first. OK applies the
                    // change; Cancel puts the selection back from the stored code.
                    if (OK_flg == false)
                    {
                        dr = MessageBox.Show(Properties.Resources.id_cs03_Reset_Param_Message, Properties.Resources.id__Message, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                        _form1.dummy_txt = "レンジ変更すると，パラメータがリセットされます。";

                        if (dr == System.Windows.Forms.DialogResult.OK)
                        {
                            // Sets the same form flag that both radio handlers set whenever the
                            // operating mode changes.
                            _form1.Diff_Param_only_Comm_Write_but_All_Write_flg = true;

                            if (_form1.Get_SubString(Specification_ComboBox[0].Text, 0, 1) == "D")
                            {
                                // A new D choice is stored as DL, the code for input index 3. That
                                // is also the index Refresh_cs01_by_Code_No_2_Changed selects for
                                // the D entry.
                                _form1.cs01_ComboBox_Text_ProductCode[num] = "DL";
                            }
                            else
                            {
                                _form1.cs01_ComboBox_Text_ProductCode[num] = _form1.Get_SubString(Specification_ComboBox[num].Text, 0, 2);
                            }

                            // The label refresh and Refresh_cs01_by_Code_No_2_Changed rebuild
                            // segments 1, 2, 3 and 6 and the radio buttons from the new type code.
                            // This happens before the form reinitialises parameters and the type
                            // comment. Setting Checked on the wired buttons inside that call runs
                            // the CheckedChanged handlers, which recompute the D letter pair
                            // again.
                            Refresh_Product_Code(2);
                            Refresh_cs01_by_Code_No_2_Changed();
                            _form1.Initialize_Parameter(101, 99);
                            _form1.Refresh_Product_Type_Comment();
                            // With input index 1, the second input range index is copied from the
                            // first.
                            if (_form1.cs01_RadioButton_SelectIndex_Input == 1)
                            {
                                _form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange = _form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange;
                            }

                            // Types 1, 3, 6 and 7 also run the form's input-mode handler directly,
                            // with this combo box as sender.
                            switch (_form1.cs51_ProductType_Value)
                            {
                                case 0: case 2: case 4: case 5:
                                    break;

                                case 1: case 3: case 6: case 7:
                                    _form1.cs01_SR23_FP23_OperationMode_Input_RadioButton_CheckedChanged(sender, e);
                                    break;
                            }
                        }
                        else
                        {
                            // Cancel path: restores the list position from the stored code.
                            // Indexes 0, 1, 2 and 3 are the SS, SD, D and MS entries in list
                            // order.
                            if (_form1.Get_SubString(_form1.cs01_ComboBox_Text_ProductCode[num], 0, 1) == "D")
                            {
                                Specification_ComboBox[num].SelectedIndex = 2;
                            }
                            else
                            {
                                switch (_form1.cs01_ComboBox_Text_ProductCode[num])
                                {
                                    case "SS":
                                        Specification_ComboBox[num].SelectedIndex = 0;
                                        break;

                                    case "SD":
                                        Specification_ComboBox[num].SelectedIndex = 1;
                                        break;

                                    case "MS":
                                        Specification_ComboBox[num].SelectedIndex = 3;
                                        break;
                                }
                            }                            
                        }
                    }
                    break;

                case 1:
                    // The output 1 code is the caption's first character, except for the
                    // three-character Y/R entry. Refresh_Product_Code_No_5 follows because the
                    // segment 3 heater-break options depend on a Y or P output.
                    if (Specification_ComboBox[num].Text != _form1.cs01_ComboBox_Text_ProductCode[num])
                    {
                        if (_form1.Get_SubString(Specification_ComboBox[1].Text, 0, 3) != "Y/R")
                        {
                            _form1.cs01_ComboBox_Text_ProductCode[1] = _form1.Get_SubString(Specification_ComboBox[1].Text, 0, 1);
                        }
                        else
                        {
                            _form1.cs01_ComboBox_Text_ProductCode[1] = _form1.Get_SubString(Specification_ComboBox[1].Text, 0, 3);
                        }
                        Refresh_Product_Code(3);
                        Refresh_Product_Code_No_5();
                        _form1.Check_HB_Y_P_Status();
                    }
                    break;

                case 2:
                    // Output 2 codes are two characters, such as Y- or N-, and also decide whether
                    // segment 3 offers the 31 and 32 options.
                    if (Specification_ComboBox[num].Text != _form1.cs01_ComboBox_Text_ProductCode[num])
                    {
                        _form1.cs01_ComboBox_Text_ProductCode[2] = _form1.Get_SubString(Specification_ComboBox[2].Text, 0, 2);
                        Refresh_Product_Code(4);
                        Refresh_Product_Code_No_5();
                        _form1.Check_HB_Y_P_Status();
                    }
                    break;

                case 3:
                    if (_form1.Get_SubString(Specification_ComboBox[num].Text, 0, 2) != _form1.cs01_ComboBox_Text_ProductCode[num])
                    {

                        // Types 0, 2, 4 and 5 reset the ten DI modes to None on CH1 only when the
                        // choice crosses 31. A change from 16 to 31 resets them; 04 to 16 does
                        // not. Types 1, 3, 6 and 7 reset on any change and keep RUN/RST on the
                        // DI_Number.adr0 entry.
                        switch (_form1.cs51_ProductType_Value)
                        {
                            case 0: case 2: case 4: case 5:
                                    if ((int.Parse(_form1.cs01_ComboBox_Text_ProductCode[num]) < 31  && int.Parse(_form1.Get_SubString(Specification_ComboBox[num].Text, 0, 2)) >= 31) ||
                                        (int.Parse(_form1.cs01_ComboBox_Text_ProductCode[num]) >= 31 && int.Parse(_form1.Get_SubString(Specification_ComboBox[num].Text, 0, 2)) < 31))
                                    {
                                        for (i = 0; i < 10; i++)
                                        {
                                            _form1.cs08_ComboBox_Text_DI_Mode[i] = "None";
                                            _form1.cs08_ComboBox_Text_CH[i] = "CH1";
                                        }
                                    }
                                break;

                            case 1: case 3: case 6: case 7:
                                    for (i = 0; i < 10; i++)
                                    {
                                        if (i == (int)DI_Number.adr0)
                                        {
                                            _form1.cs08_ComboBox_Text_DI_Mode[i] = "RUN/RST";
                                        }
                                        else
                                        {
                                            _form1.cs08_ComboBox_Text_DI_Mode[i] = "None";
                                        }
                                        _form1.cs08_ComboBox_Text_CH[i] = "CH1";
                                    }
                                break;

                        }

                        // The new code is stored only after the comparison above, which needs the
                        // old value.
                        _form1.cs01_ComboBox_Text_ProductCode[3] = _form1.Get_SubString(Specification_ComboBox[3].Text, 0, 2);
                        Refresh_Product_Code(5);
                        _form1.Check_HB_Y_P_Status();
                    }
                    break;

                case 4:
                    if (Specification_ComboBox[num].Text != _form1.cs01_ComboBox_Text_ProductCode[num])
                    {
                        _form1.cs01_ComboBox_Text_ProductCode[4] = _form1.Get_SubString(Specification_ComboBox[4].Text, 0, 1);
                        Refresh_Product_Code(6);
                    }
                    break;

                case 5:
                    if (Specification_ComboBox[num].Text != _form1.cs01_ComboBox_Text_ProductCode[num])
                    {
                        _form1.cs01_ComboBox_Text_ProductCode[5] = _form1.Get_SubString(Specification_ComboBox[5].Text, 0, 1);
                        Refresh_Product_Code(7);
                    }
                    break;

                // Changing the DI/DO segment resets all ten DI modes and channels, using the same
                // per-type defaults as segment 3.
                case 6:
                    if (_form1.Get_SubString(Specification_ComboBox[num].Text, 0, 1) != _form1.cs01_ComboBox_Text_ProductCode[num])
                    {
                        _form1.cs01_ComboBox_Text_ProductCode[6] = _form1.Get_SubString(Specification_ComboBox[6].Text, 0, 1);

                        for (i = 0; i < 10; i++)
                        {
                            switch (_form1.cs51_ProductType_Value)
                            {
                                case 0: case 2: case 4: case 5:
                                    _form1.cs08_ComboBox_Text_DI_Mode[i] = "None";
                                    _form1.cs08_ComboBox_Text_CH[i] = "CH1";
                                    break;

                                case 1: case 3: case 6: case 7:
                                    if (i == (int)DI_Number.adr0)
                                    {
                                        _form1.cs08_ComboBox_Text_DI_Mode[i] = "RUN/RST";
                                    }
                                    else
                                    {
                                        _form1.cs08_ComboBox_Text_DI_Mode[i] = "None";
                                    }
                                    _form1.cs08_ComboBox_Text_CH[i] = "CH1";
                                    break;
                            }
                        }
                        Refresh_Product_Code(8);
                    }
                    break;

                case 7:
                    if (Specification_ComboBox[num].Text != _form1.cs01_ComboBox_Text_ProductCode[num])
                    {
                        _form1.cs01_ComboBox_Text_ProductCode[7] = _form1.Get_SubString(Specification_ComboBox[7].Text, 0, 1);
                        Refresh_Product_Code(9);
                    }
                    break;

                case 8:
                    if (Specification_ComboBox[num].Text != _form1.cs01_ComboBox_Text_ProductCode[num])
                    {
                        _form1.cs01_ComboBox_Text_ProductCode[8] = _form1.Get_SubString(Specification_ComboBox[8].Text, 0, 1);
                        Refresh_Product_Code(10);
                    }
                    break;
            }
        }

        /// <summary>
        /// Draws each entry of combo box 0 as plain black text in a fixed font at the item bounds.
        /// Index −1 means there is no item, so it returns before indexing Items.
        /// </summary>
        private void Specification_ComboBox0_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index == -1) return;
            e.Graphics.DrawString(Specification_ComboBox[0].Items[e.Index].ToString(), new Font("ＭＳ ゴシック",  10, FontStyle.Regular), new SolidBrush(Color.Black), e.Bounds.X, e.Bounds.Y);
        }

        /// <summary>
        /// Enter moves focus to Base_Panel and straight back. That raises LostFocus on the combo
        /// box and commits the selection without leaving the control. Other keys return early.
        /// </summary>
        private void Specification_ComboBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            int num = int.Parse(_form1.Get_SubString(((ComboBox)sender).Name, 0, 2));

            if (e.KeyCode != Keys.Return) return;

            _form1.Base_Panel.Focus();
            Specification_ComboBox[num].Focus();
        }

        /// <summary>
        /// Performs the same focus bounce after the list closes, so a choice made in the drop-down
        /// is committed at once by Specification_ComboBox_LostFocus.
        /// </summary>
        private void cs01_SR23_FP23_DropDownClosed(object sender, EventArgs e)
        {
            int num = int.Parse(_form1.Get_SubString(((ComboBox)sender).Name, 0, 2));
            _form1.Base_Panel.Focus();
            Specification_ComboBox[num].Focus();
        }

        /// <summary>
        /// Runs when any input-mode button changes. It stores the checked index and adjusts the
        /// output box for D-family codes. It then reinitialises the limits, set values, ranges,
        /// events, DI modes, analog outputs and pattern data that depend on the input mode, and
        /// finally recomputes the type code letters.
        /// </summary>
        private void cs01_SR23_FP23_OperationMode_Input_RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            int i;
            _form1.Diff_Param_only_Comm_Write_but_All_Write_flg = true;

            // If no button is checked at this moment, the stored index keeps its previous value.
            for (i = 0; i < 4; i++)
            {
                if (OperationMode_Input_RadioButton[i].Checked)
                {
                    _form1.cs01_RadioButton_SelectIndex_Input = i;
                    break;
                }
            }

            // Only D-family codes switch the output box: input 0 or 1 shows it with Single
            // selected, while 2 or 3 hides it. Both paths store output index 0.
            if (_form1.Get_SubString(_form1.cs01_ComboBox_Text_ProductCode[0] , 0, 1) == "D")
            {
                switch (_form1.cs01_RadioButton_SelectIndex_Input)
                {
                    case 0: case 1:
                        SR23_FP23_GroupBox[2].Visible = true;
                        SR23_FP23_GroupBox[2].Enabled = true;
                        SR23_FP23_GroupBox[2].ForeColor = Color.Black;
                        OperationMode_Output_RadioButton[0].Checked = true;
                        OperationMode_Output_RadioButton[0].Enabled = true;
                        OperationMode_Output_RadioButton[1].Checked = false;
                        OperationMode_Output_RadioButton[1].Enabled = true;
                        _form1.cs01_RadioButton_SelectIndex_Output = 0;
                        break;

                    case 2: case 3:
                        SR23_FP23_GroupBox[2].Visible = false;
                        SR23_FP23_GroupBox[2].Enabled = false;
                        SR23_FP23_GroupBox[2].ForeColor = Color.Gray;
                        OperationMode_Output_RadioButton[0].Checked = true;
                        OperationMode_Output_RadioButton[0].Enabled = false;
                        OperationMode_Output_RadioButton[1].Checked = false;
                        OperationMode_Output_RadioButton[1].Enabled = false;
                        _form1.cs01_RadioButton_SelectIndex_Output = 0;
                        break;
                }
            }

            // Limits are refreshed first, because the PV and SV parameters for channels 0 and 1
            // are then initialised from them.
            _form1.Refresh_PV_Limit(0);
            _form1.Refresh_PV_Limit(1);
            _form1.Initialize_PV_Parameter_by_Changed_PV_Limit(0);
            _form1.Initialize_PV_Parameter_by_Changed_PV_Limit(1);
            _form1.Initialize_SV_Parameter(0);
            _form1.Initialize_SV_Parameter(1);
            // Input index 1 sets channel 0's PV mode index to 3; input index 2 zeroes cascade
            // option 2.
            if (_form1.cs01_RadioButton_SelectIndex_Input == 1)
            {
                _form1.cs02_Unit_Range[0].ComboBox_SelectIndex_PV_Mode = 3;
            }
            else if (_form1.cs01_RadioButton_SelectIndex_Input == 2)
            {
                _form1.cs02_TextBox_Value_Cascade_Option[2] = 0.0;
            }

            // For input index 1, channel 1's range, unit, scale, decimal settings and CJ become
            // copies of channel 0's.
            if (_form1.cs01_RadioButton_SelectIndex_Input == 1)
            {
                _form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange = _form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange;
                _form1.cs03_Sub_UNIT_RANGE[1].ComboBox_Text_UnitType        = _form1.cs03_Sub_UNIT_RANGE[0].ComboBox_Text_UnitType;
                _form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Min          = _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Min;
                _form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Max          = _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Max;
                _form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalPoint = _form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalPoint;
                _form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalType  = _form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalType;
                _form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_CJ           = _form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_CJ;
            }

            // For each channel, all 22 polyline values are cleared when the mode is OFF or
            // Linearizer. For the MBIAS modes, the first 11 are set to the in-range value nearest
            // zero and the last 11 cleared.
            for (int j = 0; j < 2; j++)
            {
                switch(_form1.cs03_Sub_UNIT_RANGE[j].ComboBox_Text_Polyline_Mode)
                {
                    case "OFF": case "Linearizer":
                        Array.Clear(_form1.cs03_Sub_UNIT_RANGE[j].TextBox_Value_Polyline, 0, 22);
                        break;

                    // Types 4 to 6 use the scale range; types 2 and 7 use the PV limit range. Min
                    // 50 and max 200 give 50; min −100 and max −10 give −10; min −50 and max 100
                    // give 0. Types 0, 1 and 3 match neither case and keep the first 11 values.
                    case "PV_MBIAS(PV)": case "PV_MBIAS(SV)": case "RSV_MBIAS(SV)":
                        i = 0;
                        while (i < 11)
                        {
                            switch (_form1.cs51_ProductType_Value)
                            {
                                case 4: case 5: case 6:
                                    if (_form1.cs03_Sub_UNIT_RANGE[j].TextBox_Value_Scale_Min > 0)
                                    {
                                        _form1.cs03_Sub_UNIT_RANGE[j].TextBox_Value_Polyline[i] = _form1.cs03_Sub_UNIT_RANGE[j].TextBox_Value_Scale_Min;
                                    }
                                    else if (_form1.cs03_Sub_UNIT_RANGE[j].TextBox_Value_Scale_Max < 0)
                                    {
                                        _form1.cs03_Sub_UNIT_RANGE[j].TextBox_Value_Polyline[i] = _form1.cs03_Sub_UNIT_RANGE[j].TextBox_Value_Scale_Max;
                                    }
                                    else
                                    {
                                        _form1.cs03_Sub_UNIT_RANGE[j].TextBox_Value_Polyline[i] = 0;
                                    }
                                    break;

                                case 2: case 7: 
                                    if (_form1.cs03_Sub_UNIT_RANGE[j].PV_Limit_Min > 0)
                                    {
                                        _form1.cs03_Sub_UNIT_RANGE[j].TextBox_Value_Polyline[i] = _form1.cs03_Sub_UNIT_RANGE[j].PV_Limit_Min;
                                    }
                                    else if (_form1.cs03_Sub_UNIT_RANGE[j].PV_Limit_Max < 0)
                                    {
                                        _form1.cs03_Sub_UNIT_RANGE[j].TextBox_Value_Polyline[i] = _form1.cs03_Sub_UNIT_RANGE[j].PV_Limit_Max;
                                    }
                                    else
                                    {
                                        _form1.cs03_Sub_UNIT_RANGE[j].TextBox_Value_Polyline[i] = 0;
                                    }
                                    break;
                            }
                            i++;
                        }
                        Array.Clear(_form1.cs03_Sub_UNIT_RANGE[j].TextBox_Value_Polyline, 11, 11);
                        break;
                }
            }

            // Set values 0 to 9 use SV limit 0, and 10 to 19 use SV limit 1. Each is set to the
            // value nearest zero within its range, as with the polyline above.
            for (i = 0; i < 10; i++)
            {
                if (_form1.cs04_SV_Limit[0].TextBox_Value_Min > 0.0)
                {
                    _form1.cs04_TextBox_Value_SV[i] = _form1.cs04_SV_Limit[0].TextBox_Value_Min;
                }
                else if (_form1.cs04_SV_Limit[0].TextBox_Value_Max < 0.0)
                {
                    _form1.cs04_TextBox_Value_SV[i] = _form1.cs04_SV_Limit[0].TextBox_Value_Max;
                }
                else
                {
                    _form1.cs04_TextBox_Value_SV[i] = 0.0;
                }
            }

            for (i = 10; i < 20; i++)
            {
                if (_form1.cs04_SV_Limit[1].TextBox_Value_Min > 0.0)
                {
                    _form1.cs04_TextBox_Value_SV[i] = _form1.cs04_SV_Limit[1].TextBox_Value_Min;
                }
                else if (_form1.cs04_SV_Limit[1].TextBox_Value_Max < 0.0)
                {
                    _form1.cs04_TextBox_Value_SV[i] = _form1.cs04_SV_Limit[1].TextBox_Value_Max;
                }
                else
                {
                    _form1.cs04_TextBox_Value_SV[i] = 0.0;
                }
            }

            // Fixed defaults for the remote SV settings. Entries 3 and 4 of
            // cs04_TextBox_Value_RemoteSV keep their current values.
            _form1.cs04_ComboBox_SelectIndex_RemoteSV[0] = 0;
            _form1.cs04_ComboBox_SelectIndex_RemoteSV[1] = 0;
            _form1.cs04_TextBox_Value_RemoteSV[0] = 1000;
            _form1.cs04_TextBox_Value_RemoteSV[1] = 0;
            _form1.cs04_TextBox_Value_RemoteSV[2] = 0;
            _form1.cs04_ComboBox_SelectIndex_RemoteSV[2] = 0;
            _form1.cs04_ComboBox_SelectIndex_RemoteSV[3] = 0;
            _form1.cs04_TextBox_Value_RemoteSV[5] = 10;

            _form1.cs04_Control[0].TextBox_Value_Up = 0;
            _form1.cs04_Control[0].TextBox_Value_Down = 0;
            _form1.cs04_Control[0].ComboBox_SelectIndex_Unit = 0;
            _form1.cs04_Control[0].ComboBox_SelectIndex_Ratio = 0;
            _form1.cs04_Control[1].TextBox_Value_Up = 0;
            _form1.cs04_Control[1].TextBox_Value_Down = 0;
            _form1.cs04_Control[1].ComboBox_SelectIndex_Unit = 0;
            _form1.cs04_Control[1].ComboBox_SelectIndex_Ratio = 0;

            _form1.cs05_ZonePID[0].ComboBox_SelectIndex_PID = 0;
            _form1.cs05_ZonePID[1].ComboBox_SelectIndex_PID = 0;
            Array.Clear(_form1.cs05_TextBox_Value_Zone, 0, 20);

            if (_form1.cs01_RadioButton_SelectIndex_Input < 3)
            {
                // Input index 3 keeps the tuning mode of auto-tuning entry 1; lower indexes reset
                // it to 0.
                _form1.cs05_AutoTuning[1].ComboBox_SelectIndex_TuningMode = 0;
            }            
            // Event settings are reinitialised first, so the 16 operation points copied below into
            // the fixed mode and into each of the cs14_MAX_Number_of_Pattern_Value patterns are
            // the new values.
            _form1.Initialize_cs07();

            for (int j = 0; j < 16; j++)
            {
                _form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[j] = _form1.cs07_Sub_EVENT_DO[j].TextBox_Value_OperationPoint;
            }

            int k;

            for (k = 0; k < _form1.cs14_MAX_Number_of_Pattern_Value; k++)
            {
                for (int j = 0; j < 16; j++)
                {
                    _form1.cs15_Sub_PTN[k].TextBox_Value_EV_DO[j] = _form1.cs07_Sub_EVENT_DO[j].TextBox_Value_OperationPoint;
                }
            }

            // For input index 0 to 2, DI modes return to their per-type defaults and channels to
            // CH1. With index 3 they are kept, apart from the ACT2 cleanup below.
            if (_form1.cs01_RadioButton_SelectIndex_Input < 3)
            {
                switch (_form1.cs51_ProductType_Value)
                {
                    case 0: case 2: case 4: case 5:
                        for (i = 0; i < 10; i++)
                        {
                            _form1.cs08_ComboBox_Text_DI_Mode[i] = "None";
                        }
                        break;

                    case 1: case 3: case 6: case 7:
                        for (i = 0; i < 10; i++)
                        {
                            if (i == (int)DI_Number.adr0)
                            {
                                _form1.cs08_ComboBox_Text_DI_Mode[i] = "RUN/RST";
                            }
                            else
                            {
                                _form1.cs08_ComboBox_Text_DI_Mode[i] = "None";
                            }
                        }
                        break;
                }
            }

            if (_form1.cs01_RadioButton_SelectIndex_Input < 3)
            {
                for (i = 0; i < 10; i++)
                {
                    _form1.cs08_ComboBox_Text_CH[i] = "CH1";
                }
            }

            // ACT2 DI modes are cleared for every input mode.
            for(i = 0; i < 10; i++)
            {
                if(_form1.cs08_ComboBox_Text_DI_Mode[i] == "ACT2")
                {
                    _form1.cs08_ComboBox_Text_DI_Mode[i] = "None";
                }
            }

            // Both analog outputs take their limits from SV limit 0; only their kinds differ, PV
            // and SV.
            _form1.cs08_Analog_Output[0].ComboBox_Text_Kind_Of_Output    = "PV";
            _form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output = _form1.cs04_SV_Limit[0].TextBox_Value_Min;
            _form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output = _form1.cs04_SV_Limit[0].TextBox_Value_Max;
            
            _form1.cs08_Analog_Output[1].ComboBox_Text_Kind_Of_Output    = "SV";
            _form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output = _form1.cs04_SV_Limit[0].TextBox_Value_Min;
            _form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output = _form1.cs04_SV_Limit[0].TextBox_Value_Max;

          
            _form1.cs08_TextBox_Value_HB_Alarm          = 0;
            _form1.cs08_TextBox_Value_HL_Alarm          = 0;
            _form1.cs08_ComboBox_SelectIndex_HB_Mode    = 0;

            _form1.Check_HB_Y_P_Status();

            for (k = 0; k < _form1.cs14_MAX_Number_of_Pattern_Value; k++)
            {
                _form1.cs15_Sub_PTN[k].TextBox_Value_Guarantee_Soak_Zone = 0;
                _form1.cs15_Sub_PTN[k].TextBox_Value_Guarantee_Soak_Time = 0;
            }

            // Last step: recomputes the type code from the new radio indexes; for example, a D
            // code with input 2 becomes DC.
            Refresh_Product_Code(2);
        }

        /// <summary>
        /// Runs when an output-mode button changes. It stores the index and updates the D-family
        /// code; with input 1, output 0 gives DS and 1 gives DD. Dual also resets the tuning mode
        /// of auto-tuning entry 0. It then clears ACT2 DI modes, restores the analog output kinds
        /// and runs the form's checks and reinitialisation.
        /// </summary>
        private void cs01_SR23_FP23_OperationMode_Output_RadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            _form1.Diff_Param_only_Comm_Write_but_All_Write_flg = true;

            for (int i = 0; i < 2; i++)
            {
                if (OperationMode_Output_RadioButton[i].Checked)
                {
                    _form1.cs01_RadioButton_SelectIndex_Output = i;
                    break;
                }
            }

            Refresh_Product_Code(2);

            if (_form1.cs01_RadioButton_SelectIndex_Output == 1)
            {
                _form1.cs05_AutoTuning[0].ComboBox_SelectIndex_TuningMode = 0;
            }

            for (int i = 0; i < 10; i++)
            {
                if (_form1.cs08_ComboBox_Text_DI_Mode[i] == "ACT2")
                {
                    _form1.cs08_ComboBox_Text_DI_Mode[i] = "None";
                }
            }
            _form1.cs08_Analog_Output[0].ComboBox_Text_Kind_Of_Output = "PV";
            _form1.cs08_Analog_Output[1].ComboBox_Text_Kind_Of_Output = "SV";

            _form1.Check_HB_Y_P_Status();
            _form1.Initialize_cs10();
        }

        /// <summary>
        /// Fills the item list for item number i_num, which serves combo box i_num − 2. Cases 2, 6,
        /// 7, 9 and 10 append without clearing and run only on the new boxes in
        /// CreatePanel_SR23_FP23. Cases 3, 4, 5 and 8 clear first because they run again when the
        /// type or output segments change, so callers reselect afterwards.
        /// </summary>
        private void Refresh_ComboBox(int i_num)
        {
            switch (i_num)
            {
                case 0:	//not used      
                    break;

                case 1:	//not used
                    break;

                // Types 0 to 3 list SS, SD, D and MS in that order. Types 4 to 7 omit MS, so index
                // 3 exists only for the first group.
                case 2:
                    switch (_form1.cs51_ProductType_Value)
                    {
                        case 0: case 1: case 2: case 3:
                            Specification_ComboBox[0].Items.Add(Properties.Resources.id_cs01_SS); _form1.dummy_txt = "SS： 一入力一出力制御";
                            Specification_ComboBox[0].Items.Add(Properties.Resources.id_cs01_SD); _form1.dummy_txt = "SD： 一入力二出力制御";
                            Specification_ComboBox[0].Items.Add(Properties.Resources.id_cs01_D_); _form1.dummy_txt = "D*： 二入力仕様";
                            Specification_ComboBox[0].Items.Add(Properties.Resources.id_cs01_MS); _form1.dummy_txt = "MS： 一入力サーボ出力";
                            break;

                        case 4: case 5: case 6: case 7:
                            Specification_ComboBox[0].Items.Add(Properties.Resources.id_cs01_SS); _form1.dummy_txt = "SS： 一入力一出力制御";
                            Specification_ComboBox[0].Items.Add(Properties.Resources.id_cs01_SD); _form1.dummy_txt = "SD： 一入力二出力制御";
                            Specification_ComboBox[0].Items.Add(Properties.Resources.id_cs01_D_); _form1.dummy_txt = "D*： 二入力仕様";
                            break;
                    }
                    break;

                // Output 1 choices follow combo box 0's position rather than the stored code. SS,
                // SD and D give four codes; MS gives Y/R, plus S when the form's
                // option_ADD_MS_SSR_flg is set.
                case 3:
                    switch (Specification_ComboBox[0].SelectedIndex)
                    {
                        case 0: case 1: case 2:
                            Specification_ComboBox[1].SelectedIndex = -1;
                            Specification_ComboBox[1].Items.Clear();
                            Specification_ComboBox[1].Items.Add(Properties.Resources.id_cs01_03_Y); _form1.dummy_txt = "Y ： 接点";
                            Specification_ComboBox[1].Items.Add(Properties.Resources.id_cs01_03_P); _form1.dummy_txt = "P ： SSR駆動電圧";
                            Specification_ComboBox[1].Items.Add(Properties.Resources.id_cs01_03_I); _form1.dummy_txt = "I ： 電流";
                            Specification_ComboBox[1].Items.Add(Properties.Resources.id_cs01_03_V); _form1.dummy_txt = "V ： 電圧";
                            break;

                        case 3:
                            Specification_ComboBox[1].SelectedIndex = -1;
                            Specification_ComboBox[1].Items.Clear();
                            Specification_ComboBox[1].Items.Add(Properties.Resources.id_cs01_03_YR); _form1.dummy_txt = "Y/R： 接点";
                            if (_form1.option_ADD_MS_SSR_flg)
                            {
                                Specification_ComboBox[1].Items.Add(Properties.Resources.id_cs01_03_S); _form1.dummy_txt = "S  ： SSR";
                            }
                            break;
                    }
                    break;

                // Output 2 for SS and MS offers only N-; SD and D offer four codes.
                case 4:
                    switch (Specification_ComboBox[0].SelectedIndex)
                    {
                        case 0: case 3:
                            Specification_ComboBox[2].SelectedIndex = -1;
                            Specification_ComboBox[2].Items.Clear();
                            Specification_ComboBox[2].Items.Add(Properties.Resources.id_cs01_04_N); _form1.dummy_txt = "N-： なし";
                            break;

                        case 1: case 2:
                            Specification_ComboBox[2].SelectedIndex = -1;
                            Specification_ComboBox[2].Items.Clear();
                            Specification_ComboBox[2].Items.Add(Properties.Resources.id_cs01_04_Y); _form1.dummy_txt = "Y-： 接点";
                            Specification_ComboBox[2].Items.Add(Properties.Resources.id_cs01_04_P); _form1.dummy_txt = "P-： SSR駆動電圧";
                            Specification_ComboBox[2].Items.Add(Properties.Resources.id_cs01_04_I); _form1.dummy_txt = "I-： 電流";
                            Specification_ComboBox[2].Items.Add(Properties.Resources.id_cs01_04_V); _form1.dummy_txt = "V-： 電圧";
                            break;
                    }
                    break;

                // Segment 3 options depend on product type and on whether code[0] is MS. Types 0,
                // 2, 4 and 5 offer analog codes, with type 2 adding 07 and 17 under form flags;
                // types 1, 3, 6 and 7 offer 00. Outside MS, 31 and 32 are appended only when
                // output 1 is Y or P or output 2 is Y- or P-.
                case 5:
                    switch (_form1.cs51_ProductType_Value)
                    {
                        case 0: case 4: case 5:
                            switch (_form1.cs01_ComboBox_Text_ProductCode[0])
                            {
                                case "MS":
                                    Specification_ComboBox[3].SelectedIndex = -1;
                                    Specification_ComboBox[3].Items.Clear();
                                    Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_04); _form1.dummy_txt = "04： 4～20mA DC (非絶縁)";
                                    Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_05); _form1.dummy_txt = "05： 1～ 5 V DC (非絶縁)";
                                    Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_06); _form1.dummy_txt = "06： 0～10 V DC (非絶縁)";
                                    Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_14); _form1.dummy_txt = "14： 4～20mA DC (絶縁)";
                                    Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_15); _form1.dummy_txt = "15： 1～ 5 V DC (絶縁)";
                                    Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_16); _form1.dummy_txt = "16： 0～10 V DC (絶縁)";
                                    break;

                                default:
                                    Specification_ComboBox[3].SelectedIndex = -1;
                                    Specification_ComboBox[3].Items.Clear();
                                    Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_04); _form1.dummy_txt = "04： 4～20mA DC (非絶縁)";
                                    Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_05); _form1.dummy_txt = "05： 1～ 5 V DC (非絶縁)";
                                    Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_06); _form1.dummy_txt = "06： 0～10 V DC (非絶縁)";
                                    Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_14); _form1.dummy_txt = "14： 4～20mA DC (絶縁)";
                                    Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_15); _form1.dummy_txt = "15： 1～ 5 V DC (絶縁)";
                                    Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_16); _form1.dummy_txt = "16： 0～10 V DC (絶縁)";
                                    if (_form1.cs01_ComboBox_Text_ProductCode[1] == "Y" || _form1.cs01_ComboBox_Text_ProductCode[1] == "P" || _form1.cs01_ComboBox_Text_ProductCode[2] == "Y-" || _form1.cs01_ComboBox_Text_ProductCode[2] == "P-")
                                    {
                                        Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_31); _form1.dummy_txt = "31： ヒータ断線警報 (30A)";
                                        Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_32); _form1.dummy_txt = "32： ヒータ断線警報 (50A)";
                                    }
                                    break;
                            }
                            break;
                        case 2:
                            switch (_form1.cs01_ComboBox_Text_ProductCode[0])
                            {
                                case "MS":
                                    Specification_ComboBox[3].SelectedIndex = -1;
                                    Specification_ComboBox[3].Items.Clear();
                                    Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_04); _form1.dummy_txt = "04： 4～20mA DC (非絶縁)";
                                    Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_05); _form1.dummy_txt = "05： 1～ 5 V DC (非絶縁)";
                                    Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_06); _form1.dummy_txt = "06： 0～10 V DC (非絶縁)";
                                    if (_form1.function_Remort_07_flg)
                                    {
                                        Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_07); _form1.dummy_txt = "07： ±10 V DC  (非絶縁)";
                                    }
                                    Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_14); _form1.dummy_txt = "14： 4～20mA DC (絶縁)";
                                    Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_15); _form1.dummy_txt = "15： 1～ 5 V DC (絶縁)";
                                    Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_16); _form1.dummy_txt = "16： 0～10 V DC (絶縁)";
                                    if (_form1.function_Remort_17_flg)
                                    {
                                        Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_17); _form1.dummy_txt = "17： ±10 V DC  (非絶縁)";
                                    }
                                    break;

                                default:
                                    Specification_ComboBox[3].SelectedIndex = -1;
                                    Specification_ComboBox[3].Items.Clear();
                                    Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_04); _form1.dummy_txt = "04： 4～20mA DC (非絶縁)";
                                    Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_05); _form1.dummy_txt = "05： 1～ 5 V DC (非絶縁)";
                                    Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_06); _form1.dummy_txt = "06： 0～10 V DC (非絶縁)";
                                    if (_form1.function_Remort_07_flg)
                                    {
                                        Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_07); _form1.dummy_txt = "07： ±10 V DC  (非絶縁)";
                                    }
                                    Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_14); _form1.dummy_txt = "14： 4～20mA DC (絶縁)";
                                    Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_15); _form1.dummy_txt = "15： 1～ 5 V DC (絶縁)";
                                    Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_16); _form1.dummy_txt = "16： 0～10 V DC (絶縁)";
                                    if (_form1.function_Remort_17_flg)
                                    {
                                        Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_17); _form1.dummy_txt = "17： ±10 V DC  (非絶縁)";
                                    }
                                    if (_form1.cs01_ComboBox_Text_ProductCode[1] == "Y" || _form1.cs01_ComboBox_Text_ProductCode[1] == "P" || _form1.cs01_ComboBox_Text_ProductCode[2] == "Y-" || _form1.cs01_ComboBox_Text_ProductCode[2] == "P-")
                                    {
                                        Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_31); _form1.dummy_txt = "31： ヒータ断線警報 (30A)";
                                        Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_32); _form1.dummy_txt = "32： ヒータ断線警報 (50A)";
                                    }
                                    break;
                            }
                            break;

                        case 1: case 3: case 6: case 7:
                            switch (_form1.cs01_ComboBox_Text_ProductCode[0])
                            {
                                case "MS":
                                    Specification_ComboBox[3].SelectedIndex = -1;
                                    Specification_ComboBox[3].Items.Clear();
                                    Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_00); _form1.dummy_txt = "00： なし";
                                    break;

                                default:
                                    Specification_ComboBox[3].SelectedIndex = -1;
                                    Specification_ComboBox[3].Items.Clear();
                                    Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_00); _form1.dummy_txt = "00： なし";
                                    if (_form1.cs01_ComboBox_Text_ProductCode[1] == "Y" || _form1.cs01_ComboBox_Text_ProductCode[1] == "P"  || _form1.cs01_ComboBox_Text_ProductCode[2] == "Y-" || _form1.cs01_ComboBox_Text_ProductCode[2] == "P-")
                                    {
                                        Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_31); _form1.dummy_txt = "31： ヒータ断線警報 (30A)";
                                        Specification_ComboBox[3].Items.Add(Properties.Resources.id_cs01_05_32); _form1.dummy_txt = "32： ヒータ断線警報 (50A)";
                                    }
                                    break;
                            }
                            break;
                    }
                    break;

                case 6:
                    switch (_form1.cs51_ProductType_Value)
                    {
                        case 0: case 1: case 4: case 5: case 6:
                            Specification_ComboBox[4].Items.Add(Properties.Resources.id_cs01_06_0); _form1.dummy_txt = "0 ： なし";
                            Specification_ComboBox[4].Items.Add(Properties.Resources.id_cs01_06_3); _form1.dummy_txt = "3 ： 0～10mV DC";
                            Specification_ComboBox[4].Items.Add(Properties.Resources.id_cs01_06_4); _form1.dummy_txt = "4 ： 4～20mA DC";
                            Specification_ComboBox[4].Items.Add(Properties.Resources.id_cs01_06_6); _form1.dummy_txt = "6 ： 0～10 V DC";
                            break;

                        // Types 2, 3 and 7 insert optional entries 5 and 7 under form flags, so
                        // item positions differ between types. Selection therefore goes through
                        // FindString rather than fixed indexes.
                        case 2: case 3: case 7:
                            Specification_ComboBox[4].Items.Add(Properties.Resources.id_cs01_06_0); _form1.dummy_txt = "0 ： なし";
                            Specification_ComboBox[4].Items.Add(Properties.Resources.id_cs01_06_3); _form1.dummy_txt = "3 ： 0～10mV  DC";
                            Specification_ComboBox[4].Items.Add(Properties.Resources.id_cs01_06_4); _form1.dummy_txt = "4 ： 4～20mA  DC";
                            if (_form1.function_Aout1_5_flg)
                            {
                                Specification_ComboBox[4].Items.Add(Properties.Resources.id_cs01_06_5); _form1.dummy_txt = "5 ： 0～500mV DC";
                            }
                            Specification_ComboBox[4].Items.Add(Properties.Resources.id_cs01_06_6); _form1.dummy_txt = "6 ： 0～10 V  DC";
                            if (_form1.function_Aout1_7_flg)
                            {
                                Specification_ComboBox[4].Items.Add(Properties.Resources.id_cs01_06_7); _form1.dummy_txt = "7 ： ±10 V   DC";
                            }
                            break;
                    }

                    break;

                case 7:
                    switch (_form1.cs51_ProductType_Value)
                    {
                        case 0: case 1: case 4: case 5: case 6:
                            Specification_ComboBox[5].Items.Add(Properties.Resources.id_cs01_07_0); _form1.dummy_txt = "0 ： なし";
                            Specification_ComboBox[5].Items.Add(Properties.Resources.id_cs01_07_3); _form1.dummy_txt = "3 ： 0～10mV DC";
                            Specification_ComboBox[5].Items.Add(Properties.Resources.id_cs01_07_4); _form1.dummy_txt = "4 ： 4～20mA DC";
                            Specification_ComboBox[5].Items.Add(Properties.Resources.id_cs01_07_6); _form1.dummy_txt = "6 ： 0～10 V DC";
                            Specification_ComboBox[5].Items.Add(Properties.Resources.id_cs01_07_8); _form1.dummy_txt = "8 ： センサ電源24V DC";
                            break;

                        case 2: case 3: case 7:
                            Specification_ComboBox[5].Items.Add(Properties.Resources.id_cs01_07_0); _form1.dummy_txt = "0 ： なし";
                            Specification_ComboBox[5].Items.Add(Properties.Resources.id_cs01_07_3); _form1.dummy_txt = "3 ： 0～10mV  DC";
                            Specification_ComboBox[5].Items.Add(Properties.Resources.id_cs01_07_4); _form1.dummy_txt = "4 ： 4～20mA  DC";
                            if (_form1.function_Aout2_5_flg)
                            {
                                Specification_ComboBox[5].Items.Add(Properties.Resources.id_cs01_07_5); _form1.dummy_txt = "5 ： 0～500mV DC";
                            }
                            Specification_ComboBox[5].Items.Add(Properties.Resources.id_cs01_07_6); _form1.dummy_txt = "6 ： 0～10 V  DC";
                            if (_form1.function_Aout2_7_flg)
                            {
                                Specification_ComboBox[5].Items.Add(Properties.Resources.id_cs01_07_7); _form1.dummy_txt = "7 ： ±10 V   DC";
                            }
                            Specification_ComboBox[5].Items.Add(Properties.Resources.id_cs01_07_8); _form1.dummy_txt = "8 ： センサ電源24V DC";
                            break;
                    }

                    break;

                // SS and SD get three DI/DO options and other type codes get two. For that reason,
                // Refresh_cs01_by_Code_No_2_Changed changes a stored "2" to "1" for the other
                // codes.
                case 8:
                    switch (_form1.cs01_ComboBox_Text_ProductCode[0])
                    {
                        case "SS": case "SD":
                            Specification_ComboBox[6].SelectedIndex = -1;
                            Specification_ComboBox[6].Items.Clear();
                            Specification_ComboBox[6].Items.Add(Properties.Resources.id_cs01_08_0); _form1.dummy_txt = "0 ： DI 4点 / DO 5点";
                            Specification_ComboBox[6].Items.Add(Properties.Resources.id_cs01_08_1); _form1.dummy_txt = "1 ： DI10点 / DO 9点";
                            Specification_ComboBox[6].Items.Add(Properties.Resources.id_cs01_08_2); _form1.dummy_txt = "2 ： DI10点 / DO13点";
                            break;

                        default:
                            Specification_ComboBox[6].SelectedIndex = -1;
                            Specification_ComboBox[6].Items.Clear();
                            Specification_ComboBox[6].Items.Add(Properties.Resources.id_cs01_08_0); _form1.dummy_txt = "0 ： DI 4点 / DO 5点";
                            Specification_ComboBox[6].Items.Add(Properties.Resources.id_cs01_08_1); _form1.dummy_txt = "1 ： DI10点 / DO 9点";
                            break;
                    }
                    break;

                case 9:
                    switch (_form1.cs51_ProductType_Value)
                    {
                        case 0: case 1: case 4: case 5: case 6:
                            Specification_ComboBox[7].Items.Add(Properties.Resources.id_cs01_09_0); _form1.dummy_txt = "0 ： なし";
                            Specification_ComboBox[7].Items.Add(Properties.Resources.id_cs01_09_5); _form1.dummy_txt = "5 ： RS485";
                            Specification_ComboBox[7].Items.Add(Properties.Resources.id_cs01_09_7); _form1.dummy_txt = "7 ： RS232C";
                            break;

                        case 2: case 3: case 7:
                            Specification_ComboBox[7].Items.Add(Properties.Resources.id_cs01_09_0); _form1.dummy_txt = "0 ： なし";
                            if (_form1.function_Comm_3_flg)
                            {
                                Specification_ComboBox[7].Items.Add(Properties.Resources.id_cs01_09_3); _form1.dummy_txt = "3 ： RS485 (非絶縁)";
                            }
                            Specification_ComboBox[7].Items.Add(Properties.Resources.id_cs01_09_5); _form1.dummy_txt = "5 ： RS485 (絶縁)";
                            if (_form1.function_Comm_6_flg)
                            {
                                Specification_ComboBox[7].Items.Add(Properties.Resources.id_cs01_09_6); _form1.dummy_txt = "6 ： RS422 (絶縁)";
                            }
                            Specification_ComboBox[7].Items.Add(Properties.Resources.id_cs01_09_7); _form1.dummy_txt = "7 ： RS232C(絶縁)";
                            break;
                    }
                    break;

                // Type 7 gets only the G entry, matching the G code forced in
                // CreatePanel_SR23_FP23; the other types get 0 and 9.
                case 10:
                    switch (_form1.cs51_ProductType_Value)
                    {
                        case 0: case 1: case 2: case 3: case 4: case 5: case 6:
                            Specification_ComboBox[8].Items.Add(Properties.Resources.id_cs01_10_0); _form1.dummy_txt = "0 ： なし";
                            Specification_ComboBox[8].Items.Add(Properties.Resources.id_cs01_10_9); _form1.dummy_txt = "9 ： 特記事項あり";
                            break;

                        case 7:
                            Specification_ComboBox[8].Items.Add("G ： FP23A_G"); _form1.dummy_txt = "G ： FP23A_G";
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Copies code segment i_num − 2 into cell label 13 + i_num. Cases 2 and 10 also derive or
        /// write further values.
        /// </summary>
        private void Refresh_Product_Code(int i_num)
        {
            switch (i_num)
            {
                case 0: //not used
                    break;

                case 1: //not used
                    break;

                // D-family codes are rebuilt from the radio indexes and written back to code[0].
                // Input 0 gives D*, 1 gives DS or DD by output index, 2 gives DC and 3 gives DL.
                // Other codes are shown unchanged.
                case 2:
                    if (_form1.Get_SubString(_form1.cs01_ComboBox_Text_ProductCode[0], 0, 1) == "D")
                    {
                        switch (_form1.cs01_RadioButton_SelectIndex_Input)
                        {
                            case 0:
                                SR23_FP23_Label[15].Text = "D*";
                                _form1.cs01_ComboBox_Text_ProductCode[0] = "D*";
                                break;

                            case 1:
                                switch (_form1.cs01_RadioButton_SelectIndex_Output)
                                {
                                    case 0:
                                        SR23_FP23_Label[15].Text = "DS";
                                        _form1.cs01_ComboBox_Text_ProductCode[0] = "DS";
                                        break;

                                    case 1:
                                        SR23_FP23_Label[15].Text = "DD";
                                        _form1.cs01_ComboBox_Text_ProductCode[0] = "DD";
                                        break;
                                }
                                break;

                            case 2:
                                SR23_FP23_Label[15].Text = "DC";
                                _form1.cs01_ComboBox_Text_ProductCode[0] = "DC";
                                break;

                            case 3:
                                SR23_FP23_Label[15].Text = "DL";
                                _form1.cs01_ComboBox_Text_ProductCode[0] = "DL";
                                break;
                        }
                    }
                    else
                    {
                        SR23_FP23_Label[15].Text = _form1.cs01_ComboBox_Text_ProductCode[0];
                    }
                    break;

                case 3:
                    SR23_FP23_Label[16].Text = _form1.cs01_ComboBox_Text_ProductCode[1];
                    break;

                case 4:
                    SR23_FP23_Label[17].Text = _form1.cs01_ComboBox_Text_ProductCode[2];
                    break;

                case 5:
                    SR23_FP23_Label[18].Text = _form1.cs01_ComboBox_Text_ProductCode[3];
                    break;

                case 6:
                    SR23_FP23_Label[19].Text = _form1.cs01_ComboBox_Text_ProductCode[4];
                    break;

                case 7:
                    SR23_FP23_Label[20].Text = _form1.cs01_ComboBox_Text_ProductCode[5];
                    break;

                case 8:
                    SR23_FP23_Label[21].Text = _form1.cs01_ComboBox_Text_ProductCode[6];
                    break;

                case 9:
                    SR23_FP23_Label[22].Text = _form1.cs01_ComboBox_Text_ProductCode[7];
                    break;

                // The remark label is emptied for "0". For "9" or "G" it shows a version remark
                // for types 4 to 7 and nothing for types 0 to 3. Other values leave it as it was,
                // and its text is always copied to the form's cs01_Label_Text_Remarks.
                case 10:
                    SR23_FP23_Label[23].Text = _form1.cs01_ComboBox_Text_ProductCode[8];

                    switch (_form1.cs01_ComboBox_Text_ProductCode[8])
                    {
                        case "0":
                            SR23_FP23_Label[14].Text = "";
                            break;

                        case "9": case "G":
                            switch (_form1.cs51_ProductType_Value)
                            {
                                case 0: case 1: case 2: case 3:
                                    SR23_FP23_Label[14].Text = "";
                                    break;

                                case 4:
                                    SR23_FP23_Label[14].Text = "SR23 ver.0A";
                                    break;

                                case 5:
                                    SR23_FP23_Label[14].Text = "SR23 ver.0A.2";
                                    break;

                                case 6:
                                    SR23_FP23_Label[14].Text = "FP23 ver.0A";
                                    break;

                                case 7:
                                    SR23_FP23_Label[14].Text = "FP23A ver.0B"; 
                                    break;
                            }
                            break;
                    }
                    _form1.cs01_Label_Text_Remarks = SR23_FP23_Label[14].Text;
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the segment 3 list and reselects the stored code. A stored 31 or 32 that the
        /// outputs no longer allow falls back to 16 (types 0, 2, 4, 5) or 00 (types 1, 3, 6, 7).
        /// Example: output 1 changed from Y to I, output 2 N- and a stored 31 give 16.
        /// </summary>
        private void Refresh_Product_Code_No_5()
        {
            Refresh_ComboBox(5);

            if (_form1.cs01_ComboBox_Text_ProductCode[3] == "31" || _form1.cs01_ComboBox_Text_ProductCode[3] == "32")
            {
                if (_form1.cs01_ComboBox_Text_ProductCode[1] == "Y" || _form1.cs01_ComboBox_Text_ProductCode[1] == "P" || _form1.cs01_ComboBox_Text_ProductCode[2] == "Y-" || _form1.cs01_ComboBox_Text_ProductCode[2] == "P-")
                {
                    Specification_ComboBox[3].SelectedIndex = Specification_ComboBox[3].FindString(_form1.cs01_ComboBox_Text_ProductCode[3]);
                }
                else
                {
                    switch (_form1.cs51_ProductType_Value)
                    {
                        case 0: case 2: case 4: case 5:
                            _form1.cs01_ComboBox_Text_ProductCode[3] = "16";
                            Specification_ComboBox[3].SelectedIndex = Specification_ComboBox[3].FindString("16");
                            break;

                        case 1: case 3: case 6: case 7:
                            _form1.cs01_ComboBox_Text_ProductCode[3] = "00";
                            Specification_ComboBox[3].SelectedIndex = Specification_ComboBox[3].FindString("00");
                            break;
                    }
                }
            }
            else
            {
                // A code missing from the rebuilt list makes FindString return −1. The box is left
                // with no selection, while the stored code and its cell keep the old value.
                Specification_ComboBox[3].SelectedIndex = Specification_ComboBox[3].FindString(_form1.cs01_ComboBox_Text_ProductCode[3]);
            }
            Refresh_Product_Code(5);
        }

        /// <summary>
        /// Applies a new type code. Each dependent segment gets its list rebuilt and a default or
        /// checked selection, in the order output 1, output 2, segment 3 (which needs both), then
        /// DI/DO. Finally, the input and output radio buttons are reset to suit combo box 0's
        /// position.
        /// </summary>
        private void Refresh_cs01_by_Code_No_2_Changed()
        {
            Refresh_ComboBox(3);
            // The output 1 default is Y, or Y/R for MS, whose list holds Y/R and optionally S.
            if (_form1.cs01_ComboBox_Text_ProductCode[0] != "MS")
            {
                _form1.cs01_ComboBox_Text_ProductCode[1] = "Y";
            }
            else
            {
                _form1.cs01_ComboBox_Text_ProductCode[1] = "Y/R";
            }
            Specification_ComboBox[1].SelectedIndex = Specification_ComboBox[1].FindString(_form1.cs01_ComboBox_Text_ProductCode[1]);
            Refresh_Product_Code(3);

            Refresh_ComboBox(4);
            // The output 2 default is N- for SS and MS, their only entry, and Y- for SD and D.
            switch (Specification_ComboBox[0].SelectedIndex)
            {
                case 0: case 3:
                    _form1.cs01_ComboBox_Text_ProductCode[2] = "N-";
                    break;

                case 1: case 2:
                    _form1.cs01_ComboBox_Text_ProductCode[2] = "Y-";
                    break;
            }
            Specification_ComboBox[2].SelectedIndex = Specification_ComboBox[2].FindString(_form1.cs01_ComboBox_Text_ProductCode[2]);
            Refresh_Product_Code(4);

            Refresh_Product_Code_No_5();

            Refresh_Product_Code(5);
            _form1.Check_HB_Y_P_Status();

            Refresh_ComboBox(8);
            // Only SS and SD keep DI/DO option 2. For other codes a stored "2" becomes "1", which
            // is list index 1.
            switch(_form1.cs01_ComboBox_Text_ProductCode[0])
            {
                case "SS": case "SD":
                    Specification_ComboBox[6].SelectedIndex = Specification_ComboBox[6].FindString(_form1.cs01_ComboBox_Text_ProductCode[6]);
                    break;

                default:
                    if (_form1.cs01_ComboBox_Text_ProductCode[6] == "2")
                    {
                        _form1.cs01_ComboBox_Text_ProductCode[6] = "1";
                        Specification_ComboBox[6].SelectedIndex = 1;
                    }
                    else
                    {
                        Specification_ComboBox[6].SelectedIndex = Specification_ComboBox[6].FindString(_form1.cs01_ComboBox_Text_ProductCode[6]);
                    }
                    break;
            }
            Refresh_Product_Code(8);

            // Setting Checked here raises CheckedChanged on the wired buttons, so both input-mode
            // handlers run and reset dependent parameters. The stored index is then forced to 0
            // for SS, SD and MS, or to 3 (DL) for the D entry.
            switch (Specification_ComboBox[0].SelectedIndex)
            {
                case 0:
                case 1:
                case 3:
                    OperationMode_Input_RadioButton[0].Checked = true;
                    OperationMode_Input_RadioButton[1].Checked = false;
                    OperationMode_Input_RadioButton[2].Checked = false;
                    OperationMode_Input_RadioButton[3].Checked = false;
                    OperationMode_Input_RadioButton[0].Enabled = true;
                    OperationMode_Input_RadioButton[1].Enabled = false;
                    OperationMode_Input_RadioButton[2].Enabled = false;
                    OperationMode_Input_RadioButton[3].Enabled = false;
                    _form1.cs01_RadioButton_SelectIndex_Input = 0;
                    break;

                case 2:
                    OperationMode_Input_RadioButton[0].Checked = false;
                    OperationMode_Input_RadioButton[1].Checked = false;
                    OperationMode_Input_RadioButton[2].Checked = false;
                    OperationMode_Input_RadioButton[3].Checked = true;

                    switch (_form1.cs51_ProductType_Value)
                    {
                        case 0: case 2: case 4: case 5:
                            OperationMode_Input_RadioButton[0].Enabled = true;
                            OperationMode_Input_RadioButton[1].Enabled = true;
                            OperationMode_Input_RadioButton[2].Enabled = true;
                            OperationMode_Input_RadioButton[3].Enabled = true;
                            break;

                        case 1: case 3: case 6: case 7: 
                            OperationMode_Input_RadioButton[0].Enabled = true;
                            OperationMode_Input_RadioButton[1].Enabled = true;
                            OperationMode_Input_RadioButton[2].Enabled = false;
                            OperationMode_Input_RadioButton[3].Enabled = true;
                            break;
                    }

                    _form1.cs01_RadioButton_SelectIndex_Input = 3;
                    break;
            }

            // The output box is hidden for SS and MS, and shown and enabled for SD. For the D
            // entry it is disabled, and because the switch above has just set the input index to
            // 3, this case takes its hidden branch. Every case stores output index 0.
            switch (Specification_ComboBox[0].SelectedIndex)
            {
                case 0: case 3:
                    SR23_FP23_GroupBox[2].Visible = false;
                    SR23_FP23_GroupBox[2].Enabled = false;
                    SR23_FP23_GroupBox[2].ForeColor = Color.Gray;
                    OperationMode_Output_RadioButton[0].Checked = true;
                    OperationMode_Output_RadioButton[1].Checked = false;
                    OperationMode_Output_RadioButton[0].Enabled = false;
                    OperationMode_Output_RadioButton[1].Enabled = false;
                    _form1.cs01_RadioButton_SelectIndex_Output = 0;
                    break;

                case 1:
                    SR23_FP23_GroupBox[2].Visible = true;
                    SR23_FP23_GroupBox[2].Enabled = true;
                    SR23_FP23_GroupBox[2].ForeColor = Color.Black;
                    OperationMode_Output_RadioButton[0].Checked = true;
                    OperationMode_Output_RadioButton[1].Checked = false;
                    OperationMode_Output_RadioButton[0].Enabled = true;
                    OperationMode_Output_RadioButton[1].Enabled = true;
                    _form1.cs01_RadioButton_SelectIndex_Output = 0;
                    break;

                case 2:
                    if (_form1.cs01_RadioButton_SelectIndex_Input < 2)
                    {
                        SR23_FP23_GroupBox[2].Visible = true;
                    }
                    else
                    {
                        SR23_FP23_GroupBox[2].Visible = false;
                    }
                    SR23_FP23_GroupBox[2].Enabled = false;
                    SR23_FP23_GroupBox[2].ForeColor = Color.Gray;
                    OperationMode_Output_RadioButton[0].Checked = true;
                    OperationMode_Output_RadioButton[1].Checked = false;
                    OperationMode_Output_RadioButton[0].Enabled = false;
                    OperationMode_Output_RadioButton[1].Enabled = false;
                    _form1.cs01_RadioButton_SelectIndex_Output = 0;
                    break;
            }
        }
    }
}
