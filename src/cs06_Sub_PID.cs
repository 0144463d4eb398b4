/*
 * Builds and drives the PID settings panel for one numbered record with two outputs, OUT1 and
 * OUT2, each made of a PID group box and an output-limit group box. CreatePanel_SubPID creates the
 * labels and 17 text boxes once. It also fixes which OUT2 fields can be used, based on the input
 * and output selections held by _form1, and then attaches the focus and key handlers.
 * Initialize_Sub_PID then chooses which _form1.cs06_Sub_PID record is shown and redraws every box.
 * An edit is converted, range-checked and stored into that record on LostFocus, and Show_Sub_PID
 * always rewrites the box from the stored value, so rejected input reverts. Arrow keys move focus
 * between boxes along paths that depend on whether each output's P value is zero.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ParameterAssistant {
	/// <summary>
	/// One panel serves every record: its controls are created once, and only their text and
	/// enabled states change when sub_num points to a different record.
	/// </summary>
	class cs06_Sub_PID {
		private Form1 _form1;
		/// <summary>
		/// Layout mode set only in CreatePanel_SubPID: 0 leaves OUT2 greyed out, 1 enables OUT2
		/// with the dead band usable, and 2 enables OUT2 with the manual reset usable. Show_Sub_PID
		/// reads it to decide the enabled state of each OUT2 field.
		/// </summary>
		private int Show_Pattern_Number = 0;
		/// <summary>
		/// Set when Escape is pressed and cleared by the next LostFocus, which then throws away the
		/// typed text instead of storing it.
		/// </summary>
		private bool Key_Escape_Pushed_flg = false;
		public Panel Sub_PID_Panel;
		/// <summary>
		/// Index 0 belongs to OUT1 and index 1 to OUT2, in both group box arrays.
		/// </summary>
		private MyGroupBox[] Sub_PID_GroupBox;
		private MyGroupBox[] Sub_PID_OutputLimiter_GroupBox;
		/// <summary>
		/// Label 0 is the title, labels 1-13 belong to OUT1 and labels 14-28 belong to OUT2.
		/// </summary>
		private LabelEx[] Sub_PID_Label;
		/// <summary>
		/// Boxes 0-7 are OUT1's P, I, D, operating gap, manual reset, target function, lower limit
		/// and upper limit. Boxes 8-16 are OUT2's P, I, D, operating gap, manual reset, dead band,
		/// target function, lower limit and upper limit.
		/// </summary>
		private TextBoxEx[] Sub_PID_TextBox;

		/// <summary>
		/// Index into _form1.cs06_Sub_PID of the record that every handler here reads and writes;
		/// set by Initialize_Sub_PID.
		/// </summary>
		public int sub_num;

		public cs06_Sub_PID(Form1 form1) {
			_form1 = form1;
		}

		/// <summary>
		/// Must run once before Initialize_Sub_PID or any handler, because it allocates every
		/// control array those methods index. The panel is added to Base_Panel at x = TreeView1
		/// width minus 2, y = 67, and it starts with zero size.
		/// </summary>
		public void CreatePanel_SubPID() {
			Sub_PID_Panel = new Panel();
			Sub_PID_Panel.Location = new Point(_form1.TreeView1.Size.Width - 2 , 67);
			Sub_PID_Panel.Size = new Size(0, 0);
			Sub_PID_Panel.BorderStyle = BorderStyle.FixedSingle;
			Sub_PID_Panel.BackColor = Color.Gainsboro;
			_form1.Base_Panel.Controls.Add(Sub_PID_Panel);

			// OUT1's PID box sits at y 50 and is 95 high for three 20-pixel rows, with its limiter
			// below at y 160. OUT2's PID box sits at y 255 and is 115 high for a fourth row, with
			// its limiter at y 385.
			Sub_PID_GroupBox = new MyGroupBox[2];
			Sub_PID_OutputLimiter_GroupBox = new MyGroupBox[2];
			Sub_PID_GroupBox[0] = new MyGroupBox();
			Sub_PID_GroupBox[0].Location = new Point(15, 50);
			Sub_PID_GroupBox[0].Size = new Size(565, 95);
			Sub_PID_GroupBox[0].Text = "OUT1";
			Sub_PID_Panel.Controls.Add(Sub_PID_GroupBox[0]);
			Sub_PID_OutputLimiter_GroupBox[0] = new MyGroupBox();
			Sub_PID_OutputLimiter_GroupBox[0].Location = new Point(15, 160);
			Sub_PID_OutputLimiter_GroupBox[0].Size = new Size(565, 53);
			Sub_PID_OutputLimiter_GroupBox[0].Text = ParameterAssistant.Properties.Resources.id_cs06_Output_Limit;
			_form1.dummy_txt = "出力リミット値 (下限値 ～ 上限値)";
			Sub_PID_Panel.Controls.Add(Sub_PID_OutputLimiter_GroupBox[0]);
			Sub_PID_GroupBox[1] = new MyGroupBox();
			Sub_PID_GroupBox[1].Location = new Point(15, 255);
			Sub_PID_GroupBox[1].Size = new Size(565, 115);
			Sub_PID_GroupBox[1].Text = "OUT2";
			Sub_PID_Panel.Controls.Add(Sub_PID_GroupBox[1]);
			Sub_PID_OutputLimiter_GroupBox[1] = new MyGroupBox();
			Sub_PID_OutputLimiter_GroupBox[1].Location = new Point(15, 385);
			Sub_PID_OutputLimiter_GroupBox[1].Size = new Size(565, 53);
			Sub_PID_OutputLimiter_GroupBox[1].Text = ParameterAssistant.Properties.Resources.id_cs06_Output_Limit;
			_form1.dummy_txt = "出力リミット値 (下限値 ～ 上限値)";
			Sub_PID_Panel.Controls.Add(Sub_PID_OutputLimiter_GroupBox[1]);

			// Inside a PID box the columns are names at x 15, values at 154, units at 240, second
			// names at 290, second values at 429 and second units at 515. Each row is 20 pixels
			// lower than the one above; for example, label 3 lands at y 20 + (3 - 1) * 20 = 60.
			Sub_PID_Label = new LabelEx[29];
			 for (int i = 0; i <= 28; i++) {
				Sub_PID_Label[i] = new LabelEx();
				switch (i) {
					case 0:
						// The title spans the full group width above OUT1; Initialize_Sub_PID
						// fills in its text.
						Sub_PID_Label[i].Font = new Font(_form1.Title_Font, _form1.Title_Font_Size, FontStyle.Bold);
						Sub_PID_Label[i].Location = new Point(15, 10);
						Sub_PID_Label[i].Size = new Size(565, 25);
						Sub_PID_Label[i].BorderStyle = BorderStyle.FixedSingle;
						Sub_PID_Label[i].TextAlign = ContentAlignment.TopCenter;
						Sub_PID_Label[i].BackColor = Color.White;
						Sub_PID_Panel.Controls.Add(Sub_PID_Label[i]);
						break;
					case 1:
					case 2:
					case 3:
						Sub_PID_Label[i].Location = new Point(15, 20 + (i - 1) * 20);
						Sub_PID_Label[i].Size = new Size(130, 19);
						Sub_PID_Label[i].BorderStyle = BorderStyle.FixedSingle;
						Sub_PID_Label[i].TextAlign = ContentAlignment.MiddleLeft;
						Sub_PID_Label[i].BackColor = _form1.lbl_Color;
						Sub_PID_GroupBox[0].Controls.Add(Sub_PID_Label[i]);
						break;
					case 4:
					case 5:
					case 6:
						Sub_PID_Label[i].Location = new Point(240, 20 + (i - 4) * 20);
						Sub_PID_Label[i].Size = new Size(35, 19);
						Sub_PID_Label[i].BorderStyle = BorderStyle.FixedSingle;
						Sub_PID_Label[i].TextAlign = ContentAlignment.MiddleLeft;
						Sub_PID_Label[i].BackColor = _form1.lbl_Color;
						Sub_PID_GroupBox[0].Controls.Add(Sub_PID_Label[i]);
						break;
					case 7:
					case 8:
					case 9:
						Sub_PID_Label[i].Location = new Point(290, 20 + (i - 7) * 20);
						Sub_PID_Label[i].Size = new Size(130, 19);
						Sub_PID_Label[i].BorderStyle = BorderStyle.FixedSingle;
						Sub_PID_Label[i].TextAlign = ContentAlignment.MiddleLeft;
						Sub_PID_Label[i].BackColor = _form1.lbl_Color;
						Sub_PID_GroupBox[0].Controls.Add(Sub_PID_Label[i]);
						break;
					case 10:
					case 11:
						// Unit labels for the right column: 10 belongs to the operating gap row
						// and 11 to the manual reset row. The target-function row has no unit
						// label.
						Sub_PID_Label[i].Location = new Point(515, 20 + (i - 10) * 20);
						Sub_PID_Label[i].Size = new Size(35, 19);
						Sub_PID_Label[i].BorderStyle = BorderStyle.FixedSingle;
						Sub_PID_Label[i].TextAlign = ContentAlignment.MiddleLeft;
						Sub_PID_GroupBox[0].Controls.Add(Sub_PID_Label[i]);
						break;
					case 12:
						// Label 12 is the tilde between the two limit boxes. The boxes start at x
						// 89 and 209 and are 82 wide, so the first ends at 171 and the tilde fills
						// the space from 171 to 209.
						Sub_PID_Label[i].Location = new Point(171, 20);
						Sub_PID_Label[i].Size = new Size(38, 19);
						Sub_PID_Label[i].TextAlign = ContentAlignment.MiddleCenter;
						Sub_PID_OutputLimiter_GroupBox[0].Controls.Add(Sub_PID_Label[i]);
						break;
					case 13:
						// Unit label placed after the upper-limit box, which ends at x 291.
						Sub_PID_Label[i].Location = new Point(295, 20);
						Sub_PID_Label[i].Size = new Size(35, 19);
						Sub_PID_Label[i].BorderStyle = BorderStyle.FixedSingle;
						Sub_PID_Label[i].TextAlign = ContentAlignment.MiddleLeft;
						Sub_PID_Label[i].BackColor = _form1.lbl_Color;
						Sub_PID_OutputLimiter_GroupBox[0].Controls.Add(Sub_PID_Label[i]);
						break;
					case 14:
					case 15:
					case 16:
						Sub_PID_Label[i].Location = new Point(15, 20 + (i - 14) * 20);
						Sub_PID_Label[i].Size = new Size(130, 19);
						Sub_PID_Label[i].BorderStyle = BorderStyle.FixedSingle;
						Sub_PID_Label[i].TextAlign = ContentAlignment.MiddleLeft;
						Sub_PID_Label[i].BackColor = _form1.lbl_Color;
						Sub_PID_GroupBox[1].Controls.Add(Sub_PID_Label[i]);
						break;
					case 17:
					case 18:
					case 19:
						Sub_PID_Label[i].Location = new Point(240, 20 + (i - 17) * 20);
						Sub_PID_Label[i].Size = new Size(35, 19);
						Sub_PID_Label[i].BorderStyle = BorderStyle.FixedSingle;
						Sub_PID_Label[i].TextAlign = ContentAlignment.MiddleLeft;
						Sub_PID_Label[i].BackColor = _form1.lbl_Color;
						Sub_PID_GroupBox[1].Controls.Add(Sub_PID_Label[i]);
						break;
					case 20:
					case 21:
					case 22:
					case 23:
						// OUT2's right column has four rows (gap, manual reset, dead band, target
						// function), so labels 20-23 run down to y 80.
						Sub_PID_Label[i].Location = new Point(290, 20 + (i - 20) * 20);
						Sub_PID_Label[i].Size = new Size(130, 19);
						Sub_PID_Label[i].BorderStyle = BorderStyle.FixedSingle;
						Sub_PID_Label[i].TextAlign = ContentAlignment.MiddleLeft;
						Sub_PID_Label[i].BackColor = _form1.lbl_Color;
						Sub_PID_GroupBox[1].Controls.Add(Sub_PID_Label[i]);
						break;
					case 24:
					case 25:
					case 26:
						// Units 24-26 line up with the gap, manual reset and dead band rows; the
						// target-function row again has no unit.
						Sub_PID_Label[i].Location = new Point(515, 20 + (i - 24) * 20);
						Sub_PID_Label[i].Size = new Size(35, 19);
						Sub_PID_Label[i].BorderStyle = BorderStyle.FixedSingle;
						Sub_PID_Label[i].TextAlign = ContentAlignment.MiddleLeft;
						Sub_PID_Label[i].BackColor = _form1.lbl_Color;
						Sub_PID_GroupBox[1].Controls.Add(Sub_PID_Label[i]);
						break;
					case 27:
						// Tilde for OUT2's limits, placed exactly like label 12.
						Sub_PID_Label[i].Location = new Point(171, 20);
						Sub_PID_Label[i].Size = new Size(38, 19);
						Sub_PID_Label[i].TextAlign = ContentAlignment.MiddleCenter;
						Sub_PID_OutputLimiter_GroupBox[1].Controls.Add(Sub_PID_Label[i]);
						break;
					case 28:
						Sub_PID_Label[i].Location = new Point(295, 20);
						Sub_PID_Label[i].Size = new Size(35, 19);
						Sub_PID_Label[i].BorderStyle = BorderStyle.FixedSingle;
						Sub_PID_Label[i].TextAlign = ContentAlignment.MiddleLeft;
						Sub_PID_OutputLimiter_GroupBox[1].Controls.Add(Sub_PID_Label[i]);
						Sub_PID_Label[i].BackColor = _form1.lbl_Color;
						break;
				}
			}
			Sub_PID_Label[1].Text = ParameterAssistant.Properties.Resources.id_cs06_P;
			_form1.dummy_txt = "比例帯";
			Sub_PID_Label[2].Text = ParameterAssistant.Properties.Resources.id_cs06_I;
			_form1.dummy_txt = "積分時間";
			Sub_PID_Label[3].Text = ParameterAssistant.Properties.Resources.id_cs06_D;
			_form1.dummy_txt = "微分時間";
			Sub_PID_Label[4].Text = ParameterAssistant.Properties.Resources.id__Percent;
			_form1.dummy_txt = "％";
			Sub_PID_Label[5].Text = ParameterAssistant.Properties.Resources.id__Sec;
			_form1.dummy_txt = "秒";
			Sub_PID_Label[6].Text = ParameterAssistant.Properties.Resources.id__Sec;
			_form1.dummy_txt = "秒";
			Sub_PID_Label[7].Text = ParameterAssistant.Properties.Resources.id_cs06_Operating_Gap;
			_form1.dummy_txt = "動作隙間";
			Sub_PID_Label[8].Text = ParameterAssistant.Properties.Resources.id_cs06_Manual_Reset;
			_form1.dummy_txt = "マニュアルリセット";
			Sub_PID_Label[9].Text = ParameterAssistant.Properties.Resources.id_cs06_Target_Function;
			_form1.dummy_txt = "目標値関数";
			// The unit text is read once here; Initialize_Sub_PID does not refresh it when a
			// different record is shown.
			Sub_PID_Label[10].Text = _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text;
			Sub_PID_Label[11].Text = ParameterAssistant.Properties.Resources.id__Percent;
			_form1.dummy_txt = "％";
			Sub_PID_Label[12].Text = ParameterAssistant.Properties.Resources.id__Tilde;
			_form1.dummy_txt = "～";
			Sub_PID_Label[13].Text = ParameterAssistant.Properties.Resources.id__Percent;
			_form1.dummy_txt = "％";
			Sub_PID_Label[14].Text = ParameterAssistant.Properties.Resources.id_cs06_P;
			_form1.dummy_txt = "比例帯";
			Sub_PID_Label[15].Text = ParameterAssistant.Properties.Resources.id_cs06_I;
			_form1.dummy_txt = "積分時間";
			Sub_PID_Label[16].Text = ParameterAssistant.Properties.Resources.id_cs06_D;
			_form1.dummy_txt = "微分時間";
			Sub_PID_Label[17].Text = ParameterAssistant.Properties.Resources.id__Percent;
			_form1.dummy_txt = "％";
			Sub_PID_Label[18].Text = ParameterAssistant.Properties.Resources.id__Sec;
			_form1.dummy_txt = "秒";
			Sub_PID_Label[19].Text = ParameterAssistant.Properties.Resources.id__Sec;
			_form1.dummy_txt = "秒";
			Sub_PID_Label[20].Text = ParameterAssistant.Properties.Resources.id_cs06_Operating_Gap;
			_form1.dummy_txt = "動作隙間";
			Sub_PID_Label[21].Text = ParameterAssistant.Properties.Resources.id_cs06_Manual_Reset;
			_form1.dummy_txt = "マニュアルリセット";
			Sub_PID_Label[22].Text = ParameterAssistant.Properties.Resources.id_cs06_Dead_Band;
			_form1.dummy_txt = "デッドバンド";
			Sub_PID_Label[23].Text = ParameterAssistant.Properties.Resources.id_cs06_Target_Function;
			_form1.dummy_txt = "目標値関数";
			// The OUT2 gap and dead-band unit labels take range [1] only when the output selection
			// is 0; every other output selection uses range [0]. Like label 10, they are set only
			// once.
			if (_form1.cs01_RadioButton_SelectIndex_Output == 0) {
				Sub_PID_Label[24].Text = _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text;
				Sub_PID_Label[26].Text = _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text;
			}
			else{
				Sub_PID_Label[24].Text = _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text;
				Sub_PID_Label[26].Text = _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text;
			}
			Sub_PID_Label[25].Text = ParameterAssistant.Properties.Resources.id__Percent;
			_form1.dummy_txt = "％";
			Sub_PID_Label[27].Text = ParameterAssistant.Properties.Resources.id__Tilde;
			_form1.dummy_txt = "～";
			Sub_PID_Label[28].Text = ParameterAssistant.Properties.Resources.id__Percent;
			_form1.dummy_txt = "％";

			// Each box's Name is its index written as two digits, "00" to "16". The handlers parse
			// that name back into the array index, so every name must stay unique and exactly two
			// digits wide.
			Sub_PID_TextBox = new TextBoxEx[17];
			for (int i = 0; i < 17; i++) {
				Sub_PID_TextBox[i] = new TextBoxEx();
				// For example, i = 7 gives the name "07", which the handlers turn back into index
				// 7.
				Sub_PID_TextBox[i].Name = i.ToString("00");
				Sub_PID_TextBox[i].AutoSize = false;
				Sub_PID_TextBox[i].TextAlign = HorizontalAlignment.Center;
				Sub_PID_TextBox[i].BorderStyle = BorderStyle.FixedSingle;
				Sub_PID_TextBox[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
				switch (i) {
					case 0:
					case 1:
					case 2:
						// Boxes 0-2 go to y 20, 40 and 60, between the name labels 1-3 and the
						// unit labels 4-6.
						Sub_PID_TextBox[i].Location = new Point(154, 20 + i * 20);
						Sub_PID_TextBox[i].Size = new Size(82, 19);
						Sub_PID_GroupBox[0].Controls.Add(Sub_PID_TextBox[i]);
						break;
					case 3:
					case 4:
					case 5:
						Sub_PID_TextBox[i].Location = new Point(429, 20 + (i - 3) * 20);
						Sub_PID_TextBox[i].Size = new Size(82, 19);
						Sub_PID_GroupBox[0].Controls.Add(Sub_PID_TextBox[i]);
						break;
					case 6:
					case 7:
						// Limit boxes: 6 at x 89 and 7 at x 89 + 120 = 209, one on each side of
						// the tilde label.
						Sub_PID_TextBox[i].Location = new Point(89 + (i - 6) * 120, 20);
						Sub_PID_TextBox[i].Size = new Size(82, 19);
						Sub_PID_OutputLimiter_GroupBox[0].Controls.Add(Sub_PID_TextBox[i]);
						break;
					case 8:
					case 9:
					case 10:
						Sub_PID_TextBox[i].Location = new Point(154, 20 + (i - 8) * 20);
						Sub_PID_TextBox[i].Size = new Size(82, 19);
						Sub_PID_GroupBox[1].Controls.Add(Sub_PID_TextBox[i]);
						break;
					case 11:
					case 12:
					case 13:
					case 14:
						// Four right-column rows for OUT2: box 14 lands at y 20 + 3 * 20 = 80.
						Sub_PID_TextBox[i].Location = new Point(429, 20 + (i - 11) * 20);
						Sub_PID_TextBox[i].Size = new Size(82, 19);
						Sub_PID_GroupBox[1].Controls.Add(Sub_PID_TextBox[i]);
						break;
					case 15:
					case 16:
						Sub_PID_TextBox[i].Location = new Point(89 + (i - 15) * 120, 20);
						Sub_PID_TextBox[i].Size = new Size(82, 19);
						Sub_PID_OutputLimiter_GroupBox[1].Controls.Add(Sub_PID_TextBox[i]);
						break;
				}
			}
			// Input 0 or 1 with output 0 gives pattern 0: both OUT2 groups are disabled and every
			// coloured OUT2 label is greyed. Input 0 or 1 with output 1 gives pattern 1, with both
			// groups enabled. Input 2 or 3 gives pattern 2, but only the OUT2 PID box is set here;
			// the OUT2 limiter group is left untouched. Any other combination keeps pattern 0 and
			// changes nothing.
			switch (_form1.cs01_RadioButton_SelectIndex_Input) {
				case 0:
				case 1:
					switch (_form1.cs01_RadioButton_SelectIndex_Output) {
						case 0:
							Show_Pattern_Number = 0;
							Sub_PID_GroupBox[1].Enabled = false;
							Sub_PID_GroupBox[1].ForeColor = Color.Gray;
							Sub_PID_OutputLimiter_GroupBox[1].Enabled = false;
							Sub_PID_OutputLimiter_GroupBox[1].ForeColor = Color.Gray;
							// Labels 14-26 and 28 are all the OUT2 labels that received the label
							// colour; label 27, the tilde, never had one.
							for (int i = 14; i <= 26; i++) {
								Sub_PID_Label[i].BackColor = Color.Gainsboro;
							}
							Sub_PID_Label[28].BackColor = Color.Gainsboro;
							break;
						case 1:
							Show_Pattern_Number = 1;
							Sub_PID_GroupBox[1].Enabled = true;
							Sub_PID_GroupBox[1].ForeColor = Color.Black;
							Sub_PID_OutputLimiter_GroupBox[1].Enabled = true;
							Sub_PID_OutputLimiter_GroupBox[1].ForeColor = Color.Black;
							for (int i = 14; i <= 26; i++) {
								Sub_PID_Label[i].BackColor = _form1.lbl_Color;
							}
							Sub_PID_Label[28].BackColor = _form1.lbl_Color;
							break;
					}
					break;
				case 2:
				case 3:
					Show_Pattern_Number = 2;
					Sub_PID_GroupBox[1].Enabled = true;
					Sub_PID_GroupBox[1].ForeColor = Color.Black;
					for (int i = 14; i <= 26; i++) {
						Sub_PID_Label[i].BackColor = _form1.lbl_Color;
					}
					Sub_PID_Label[28].BackColor = _form1.lbl_Color;
					break;
			}
			// Handlers are attached last, after every box exists, because they look up
			// Sub_PID_TextBox by the sender's two-digit name.
			for (int i = 0; i < 17; i++) {
				Sub_PID_TextBox[i].LostFocus += new EventHandler(cs06_Sub_PID_TextBox_LostFocus);
				Sub_PID_TextBox[i].PreviewKeyDown += new PreviewKeyDownEventHandler(cs06_Sub_PID_TextBox_PreviewKeyDown);
			}
		}
		/// <summary>
		/// Commits or discards one box's edit. If Escape was not pressed, the text is parsed as a
		/// double; on failure nothing is stored. A parsed value goes through
		/// Convert_Input_to_disit_Value with the same first and third arguments that Show_Sub_PID
		/// passes to Convert_disit_to_Text for that box, and it is stored only if it falls inside
		/// that box's range. Each case writes to the record selected by sub_num.
		/// </summary>
		private void cs06_Sub_PID_TextBox_LostFocus(object sender, EventArgs e) {
			double d_val;
			double disit_value = 0;
			// The sender's name, "00" to "16", gives the index that picks both the range check and
			// the stored field.
			int tag_Num = int.Parse(_form1.Get_SubString(((TextBoxEx)sender).Name, 0, 2));
			if (Key_Escape_Pushed_flg == false) {
				if (double.TryParse(Sub_PID_TextBox[tag_Num].Text, out d_val)) {
					switch (tag_Num) {
						case 0:
							disit_value = _form1.Convert_Input_to_disit_Value(99, d_val, 3);
							if (disit_value >= 0 && disit_value <= 9999) {
								_form1.cs06_Sub_PID[sub_num].TextBox_Value_P[0] = disit_value;
							}
							// A new P can move boxes 1-5 between enabled and disabled, because a
							// zero P enables only the operating gap. They are therefore redrawn
							// here, and box 0 itself is redrawn at the end.
							Show_Sub_PID(1);
							Show_Sub_PID(2);
							Show_Sub_PID(3);
							Show_Sub_PID(4);
							Show_Sub_PID(5);
							break;
						case 1:
							disit_value = _form1.Convert_Input_to_disit_Value(99, d_val, 2);
							if (disit_value >= 0 && disit_value <= 6000) {
								_form1.cs06_Sub_PID[sub_num].TextBox_Value_I[0] = disit_value;
							}
							break;
						case 2:
							disit_value = _form1.Convert_Input_to_disit_Value(99, d_val, 2);
							if (disit_value >= 0 && disit_value <= 3600) {
								_form1.cs06_Sub_PID[sub_num].TextBox_Value_D[0] = disit_value;
							}
							break;
						case 3:
							disit_value = _form1.Convert_Input_to_disit_Value(0, d_val, 0);
							if (disit_value >= 1 && disit_value <= 9999) {
								_form1.cs06_Sub_PID[sub_num].TextBox_Value_OperatingGap[0] = disit_value;
							}
							break;
						case 4:
							disit_value = _form1.Convert_Input_to_disit_Value(99, d_val, 3);
							if (disit_value >= -500 && disit_value <= 500) {
								// Input below 2 with output 1 stores into the with_2out_1loop
								// array, and every other combination stores into
								// without_2out_1loop. Show_Sub_PID case 4 reads with the same
								// test, so each mode keeps its own value.
								if (_form1.cs01_RadioButton_SelectIndex_Input < 2 && _form1.cs01_RadioButton_SelectIndex_Output == 1) {
									_form1.cs06_Sub_PID[sub_num].TextBox_Value_ManualReset_with_2out_1loop[0] = disit_value;
								}
								else {
									_form1.cs06_Sub_PID[sub_num].TextBox_Value_ManualReset_without_2out_1loop[0] = disit_value;
								}
							}
							break;
						case 5:
							disit_value = _form1.Convert_Input_to_disit_Value(99, d_val, 4);
							if (disit_value >= 0 && disit_value <= 100) {
								_form1.cs06_Sub_PID[sub_num].TextBox_Value_TargetFunction[0] = disit_value;
							}
							break;
						case 6:
							disit_value = _form1.Convert_Input_to_disit_Value(99, d_val, 3);
							// The range check is on the converted value, from 0 to 999.
							if (disit_value >= 0 && disit_value <= 999) {
								// The lower limit must stay strictly below the stored upper limit.
								// For example, with a stored upper limit of 500, an entry
								// converting to 500 fails 500 < 500 and the box reverts.
								if (disit_value < _form1.cs06_Sub_PID[sub_num].TextBox_Value_Max_OutLimiter[0]) {
									_form1.cs06_Sub_PID[sub_num].TextBox_Value_Min_OutLimiter[0] = disit_value;
								}
							}
							break;
						case 7:
							disit_value = _form1.Convert_Input_to_disit_Value(99, d_val, 3);
							if (disit_value >= 0 && disit_value <= 1000) {
								// The upper limit must stay strictly above the stored lower limit,
								// so an equal value is rejected as well.
								if (disit_value > _form1.cs06_Sub_PID[sub_num].TextBox_Value_Min_OutLimiter[0]) {
									_form1.cs06_Sub_PID[sub_num].TextBox_Value_Max_OutLimiter[0] = disit_value;
								}
							}
							break;

						case 8:
							disit_value = _form1.Convert_Input_to_disit_Value(99, d_val, 3);
							if (disit_value >= 0 && disit_value <= 9999) {
								_form1.cs06_Sub_PID[sub_num].TextBox_Value_P[1] = disit_value;
							}
							// OUT2's P redraws boxes 9-14, whose enabled states depend on P[1].
							// The limit boxes 15 and 16 do not depend on it.
							Show_Sub_PID(9);
							Show_Sub_PID(10);
							Show_Sub_PID(11);
							Show_Sub_PID(12);
							Show_Sub_PID(13);
							Show_Sub_PID(14);
							break;
						case 9:
							disit_value = _form1.Convert_Input_to_disit_Value(99, d_val, 2);
							if (disit_value >= 0 && disit_value <= 6000) {
								_form1.cs06_Sub_PID[sub_num].TextBox_Value_I[1] = disit_value;
							}
							break;
						case 10:
							disit_value = _form1.Convert_Input_to_disit_Value(99, d_val, 2);
							if (disit_value >= 0 && disit_value <= 3600) {
								_form1.cs06_Sub_PID[sub_num].TextBox_Value_D[1] = disit_value;
							}
							break;
						case 11:
							// OUT2's operating gap is converted with the same argument that
							// Show_Sub_PID case 11 displays it with: 0 for two outputs on one
							// loop, 1 otherwise.
							if (_form1.cs01_RadioButton_SelectIndex_Output == 1) {
								disit_value = _form1.Convert_Input_to_disit_Value(0, d_val, 0);
							}
							else {
								disit_value = _form1.Convert_Input_to_disit_Value(1, d_val, 0);
							}
							if (disit_value >= 1 && disit_value <= 9999) {
								_form1.cs06_Sub_PID[sub_num].TextBox_Value_OperatingGap[1] = disit_value;
							}
							break;
						case 12:
							disit_value = _form1.Convert_Input_to_disit_Value(99, d_val, 3);
							if (disit_value >= -500 && disit_value <= 500) {
								if (_form1.cs01_RadioButton_SelectIndex_Input < 2 && _form1.cs01_RadioButton_SelectIndex_Output == 1) {
									_form1.cs06_Sub_PID[sub_num].TextBox_Value_ManualReset_with_2out_1loop[1] = disit_value;
								}
								else {
									_form1.cs06_Sub_PID[sub_num].TextBox_Value_ManualReset_without_2out_1loop[1] = disit_value;
								}
							}
							break;
						case 13:
							// The dead band is converted with first argument 1 when the input is
							// 1, and 0 otherwise, matching Show_Sub_PID case 13. It is a single
							// value, not indexed per output, and the accepted range runs from
							// -19999 to 20000.
							if (_form1.cs01_RadioButton_SelectIndex_Input == 1) {
								disit_value = _form1.Convert_Input_to_disit_Value(1, d_val, 0);
							}
							else {
								disit_value = _form1.Convert_Input_to_disit_Value(0, d_val, 0);
							}
							if (disit_value >= -19999 && disit_value <= 20000) {
								_form1.cs06_Sub_PID[sub_num].TextBox_Value_DeadBand = disit_value;
							}
							break;
						case 14:
							disit_value = _form1.Convert_Input_to_disit_Value(99, d_val, 4);
							if (disit_value >= 0 && disit_value <= 100) {
								_form1.cs06_Sub_PID[sub_num].TextBox_Value_TargetFunction[1] = disit_value;
							}
							break;
						case 15:
							disit_value = _form1.Convert_Input_to_disit_Value(99, d_val, 3);
							if (disit_value >= 0 && disit_value <= 999) {
								// Same strict lower-below-upper rule as box 6, applied to OUT2's
								// limits.
								if (disit_value < _form1.cs06_Sub_PID[sub_num].TextBox_Value_Max_OutLimiter[1]) {
									_form1.cs06_Sub_PID[sub_num].TextBox_Value_Min_OutLimiter[1] = disit_value;
								}
							}
							break;
						case 16:
							disit_value = _form1.Convert_Input_to_disit_Value(99, d_val, 3);
							if (disit_value >= 0 && disit_value <= 1000) {
								if (disit_value > _form1.cs06_Sub_PID[sub_num].TextBox_Value_Min_OutLimiter[1]) {
									_form1.cs06_Sub_PID[sub_num].TextBox_Value_Max_OutLimiter[1] = disit_value;
								}
							}
							break;
					}
				}
			}
			else {
				// Escape path: the flag is used up here, nothing is stored, and the redraw below
				// overwrites the typed text.
				Key_Escape_Pushed_flg = false;
			}
			// Runs on every path, so the box always ends up showing the stored value in display
			// form. For example, "abc" typed into box 1 fails to parse and is replaced by the old
			// value, or by "OFF" if that value is 0.
			Show_Sub_PID(tag_Num);
		}
		/// <summary>
		/// Keys pressed while Shift is held are ignored. Up and Down always move to another box
		/// when a target is set. Right moves only when the caret is at the end or the whole text is
		/// selected, and Left only when the caret is at position 0, so both arrows still move the
		/// caret inside the text until it reaches an edge.
		/// </summary>
		private void cs06_Sub_PID_TextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
			int Sub_PID_TextBox_tag = int.Parse(_form1.Get_SubString(((TextBoxEx)sender).Name, 0, 2));
			if (!e.Shift) {
				switch (e.KeyCode) {
					case Keys.F2:
						// F2 puts the caret after the last character.
						Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionStart = Sub_PID_TextBox[Sub_PID_TextBox_tag].TextLength;
						break;
					case Keys.Escape:
						// The flag must be set before focus leaves, because the LostFocus handler
						// that runs next reads it to discard the edit.
						Key_Escape_Pushed_flg = true;
						// Moving focus to Base_Panel and back makes this box lose focus, so its
						// LostFocus handler runs, and the user stays in the same box.
						_form1.Base_Panel.Focus();
						Sub_PID_TextBox[Sub_PID_TextBox_tag].Focus();
						break;
					case Keys.Enter:
						// Same focus round trip as Escape, but with the flag clear, so LostFocus
						// stores the value and reformats the text.
						_form1.Base_Panel.Focus();
						Sub_PID_TextBox[Sub_PID_TextBox_tag].Focus();
						break;
					case Keys.Down:
						switch (Sub_PID_TextBox_tag) {
							case 0:
								if (_form1.cs06_Sub_PID[sub_num].TextBox_Value_P[0] != 0) {
									Sub_PID_TextBox[1].Focus();
								}
								else {
									Sub_PID_TextBox[6].Focus();
								}
								break;
							case 1:
								Sub_PID_TextBox[2].Focus();
								break;
							case 2:
								Sub_PID_TextBox[6].Focus();
								break;
							case 3:
								Sub_PID_TextBox[7].Focus();
								break;
							case 4:
								Sub_PID_TextBox[5].Focus();
								break;
							case 5:
								Sub_PID_TextBox[7].Focus();
								break;
							case 6:
								Sub_PID_TextBox[0].Focus();
								break;
							case 7:
								if (_form1.cs06_Sub_PID[sub_num].TextBox_Value_P[0] != 0) {
									Sub_PID_TextBox[4].Focus();
								}
								else {
									Sub_PID_TextBox[3].Focus();
								}
								break;
							case 8:
								if (_form1.cs06_Sub_PID[sub_num].TextBox_Value_P[1] != 0) {
									Sub_PID_TextBox[9].Focus();
								}
								else {
									Sub_PID_TextBox[15].Focus();
								}
								break;
							case 9:
								Sub_PID_TextBox[10].Focus();
								break;
							case 10:
								Sub_PID_TextBox[15].Focus();
								break;
							case 11:
								Sub_PID_TextBox[16].Focus();
								break;
							case 12:
							case 13:
								Sub_PID_TextBox[14].Focus();
								break;
							case 14:
								Sub_PID_TextBox[16].Focus();
								break;
							case 15:
								Sub_PID_TextBox[8].Focus();
								break;
							case 16:
								if (_form1.cs06_Sub_PID[sub_num].TextBox_Value_P[1] != 0) {
									// From 16 with P[1] non-zero, Down goes to the dead band (13)
									// in pattern 1 and to the manual reset (12) for input 2 or 3.
									// These are the OUT2 fields each of those layouts enables.
									switch (_form1.cs01_RadioButton_SelectIndex_Input) {
										case 0:
										case 1:
											if (_form1.cs01_RadioButton_SelectIndex_Output == 1) {
												Sub_PID_TextBox[13].Focus();
											}
											else {
												//Key event disabled.
											}
											break;
										case 2:
										case 3:
											Sub_PID_TextBox[12].Focus();
											break;
									}
								}
								else {
									Sub_PID_TextBox[3].Focus();
								}
								break;
						}
						break;
					case Keys.Up:
						// Up runs the Down cycles in reverse; for example, 6 goes to 2 when P[0]
						// is non-zero and straight to 0 when it is zero.
						switch (Sub_PID_TextBox_tag) {
							case 0:
								Sub_PID_TextBox[6].Focus();
								break;
							case 1:
								Sub_PID_TextBox[0].Focus();
								break;
							case 2:
								Sub_PID_TextBox[1].Focus();
								break;
							case 3:
							case 4:
								Sub_PID_TextBox[7].Focus();
								break;
							case 5:
								Sub_PID_TextBox[4].Focus();
								break;
							case 6:
								if (_form1.cs06_Sub_PID[sub_num].TextBox_Value_P[0] != 0) {
									Sub_PID_TextBox[2].Focus();
								}
								else {
									Sub_PID_TextBox[0].Focus();
								}
								break;
							case 7:
								if (_form1.cs06_Sub_PID[sub_num].TextBox_Value_P[0] != 0) {
									Sub_PID_TextBox[5].Focus();
								}
								else {
									Sub_PID_TextBox[3].Focus();
								}
								break;
							case 8:
								Sub_PID_TextBox[15].Focus();
								break;
							case 9:
								Sub_PID_TextBox[8].Focus();
								break;
							case 10:
								Sub_PID_TextBox[9].Focus();
								break;
							case 11:
							case 12:
							case 13:
								Sub_PID_TextBox[16].Focus();
								break;
							case 14:
								if (_form1.cs06_Sub_PID[sub_num].TextBox_Value_P[0] != 0) {
									switch (_form1.cs01_RadioButton_SelectIndex_Input) {
										case 0:
										case 1:
											if (_form1.cs01_RadioButton_SelectIndex_Output == 1) {
												Sub_PID_TextBox[13].Focus();
											}
											break;
										case 2:
										case 3:
											Sub_PID_TextBox[12].Focus();
											break;
									}
								}
								else {
									Sub_PID_TextBox[3].Focus();
								}
								break;
							case 15:
								if (_form1.cs06_Sub_PID[sub_num].TextBox_Value_P[1] != 0) {
									Sub_PID_TextBox[10].Focus();
								}
								else {
									Sub_PID_TextBox[8].Focus();
								}
								break;
							case 16:
								if (_form1.cs06_Sub_PID[sub_num].TextBox_Value_P[1] != 0) {
									Sub_PID_TextBox[14].Focus();
								}
								else {
									Sub_PID_TextBox[11].Focus();
								}
								break;
						}
						break;
					case Keys.Right:
						// Right and Left swap between the two columns of the same row: 0-2 with
						// 3-5, 6 with 7, 8-10 with 11-13, and 15 with 16. Box 9 crosses to the
						// manual reset (12) only for input 2 or 3, box 10 crosses to the dead band
						// (13) only for input 0 or 1, and box 14 has no horizontal neighbour.
						switch (Sub_PID_TextBox_tag) {
							case 0:
								if (_form1.cs06_Sub_PID[sub_num].TextBox_Value_P[0] != 0) {
									// The caret is at the end, or the selection covers all of the
									// text.
									if (Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionStart == Sub_PID_TextBox[Sub_PID_TextBox_tag].TextLength || Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionLength == Sub_PID_TextBox[Sub_PID_TextBox_tag].TextLength) {
										Sub_PID_TextBox[3].Focus();
									}
								}
								break;
							case 1:
							case 2:
								if (Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionStart == Sub_PID_TextBox[Sub_PID_TextBox_tag].TextLength || Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionLength == Sub_PID_TextBox[Sub_PID_TextBox_tag].TextLength) {
									// Box 1 goes to 4 and box 2 to 5: the same row in the right
									// column.
									Sub_PID_TextBox[Sub_PID_TextBox_tag + 3].Focus();
								}
								break;
							case 3:
							case 4:
							case 5:
								if (Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionStart == Sub_PID_TextBox[Sub_PID_TextBox_tag].TextLength || Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionLength == Sub_PID_TextBox[Sub_PID_TextBox_tag].TextLength) {
									Sub_PID_TextBox[Sub_PID_TextBox_tag - 3].Focus();
								}
								break;
							case 6:
								if (Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionStart == Sub_PID_TextBox[Sub_PID_TextBox_tag].TextLength || Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionLength == Sub_PID_TextBox[Sub_PID_TextBox_tag].TextLength) {
									Sub_PID_TextBox[7].Focus();
								}
								break;
							case 7:
								if (Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionStart == Sub_PID_TextBox[Sub_PID_TextBox_tag].TextLength || Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionLength == Sub_PID_TextBox[Sub_PID_TextBox_tag].TextLength) {
									Sub_PID_TextBox[6].Focus();
								}
								break;
							case 8:
								if (_form1.cs06_Sub_PID[sub_num].TextBox_Value_P[1] != 0) {
									if (Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionStart == Sub_PID_TextBox[Sub_PID_TextBox_tag].TextLength || Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionLength == Sub_PID_TextBox[Sub_PID_TextBox_tag].TextLength) {
										Sub_PID_TextBox[11].Focus();
									}
								}
								break;
							case 9:
								switch (_form1.cs01_RadioButton_SelectIndex_Input) {
									case 0:
									case 1:
										break;
									case 2:
									case 3:
										if (Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionStart == Sub_PID_TextBox[Sub_PID_TextBox_tag].TextLength || Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionLength == Sub_PID_TextBox[Sub_PID_TextBox_tag].TextLength) {
											Sub_PID_TextBox[12].Focus();
										}
										break;
								}
								break;
							case 10:
								switch (_form1.cs01_RadioButton_SelectIndex_Input) {
									case 0:
									case 1:
										if (Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionStart == Sub_PID_TextBox[Sub_PID_TextBox_tag].TextLength || Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionLength == Sub_PID_TextBox[Sub_PID_TextBox_tag].TextLength) {
											Sub_PID_TextBox[13].Focus();
										}
										break;
									case 2:
									case 3:
										break;
								}
								break;
							case 11:
							case 12:
							case 13:
								if (Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionStart == Sub_PID_TextBox[Sub_PID_TextBox_tag].TextLength || Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionLength == Sub_PID_TextBox[Sub_PID_TextBox_tag].TextLength) {
									Sub_PID_TextBox[Sub_PID_TextBox_tag - 3].Focus();
								}
								break;
							case 14:
								break;
							case 15:
								if (Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionStart == Sub_PID_TextBox[Sub_PID_TextBox_tag].TextLength || Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionLength == Sub_PID_TextBox[Sub_PID_TextBox_tag].TextLength) {
									Sub_PID_TextBox[16].Focus();
								}
								break;
							case 16:
								if (Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionStart == Sub_PID_TextBox[Sub_PID_TextBox_tag].TextLength || Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionLength == Sub_PID_TextBox[Sub_PID_TextBox_tag].TextLength) {
									Sub_PID_TextBox[15].Focus();
								}
								break;
						}
						break;
					case Keys.Left:
						// Same pairing as Right, but the test is SelectionStart == 0, which also
						// holds for a selection that starts at the first character.
						switch (Sub_PID_TextBox_tag) {
							case 0:
								if (Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionStart == 0) {
									Sub_PID_TextBox[3].Focus();
								}
								break;
							case 1:
							case 2:
								if (Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionStart == 0) {
									Sub_PID_TextBox[Sub_PID_TextBox_tag + 3].Focus();
								}
								break;
							case 3:
							case 4:
							case 5:
								if (Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionStart == 0) {
									Sub_PID_TextBox[Sub_PID_TextBox_tag - 3].Focus();
								}
								break;
							case 6:
								if (Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionStart == 0) {
									Sub_PID_TextBox[7].Focus();
								}
								break;
							case 7:
								if (Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionStart == 0) {
									Sub_PID_TextBox[6].Focus();
								}
								break;
							case 8:
								if (_form1.cs06_Sub_PID[sub_num].TextBox_Value_P[1] != 0) {
									if (Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionStart == 0) {
										Sub_PID_TextBox[11].Focus();
									}
								}
								break;
							case 9:
								switch (_form1.cs01_RadioButton_SelectIndex_Input) {
									case 0:
									case 1:
										break;
									case 2:
									case 3:
										if (Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionStart == 0) {
											Sub_PID_TextBox[12].Focus();
										}
										break;
								}
								break;
							case 10:
								switch (_form1.cs01_RadioButton_SelectIndex_Input) {
									case 0:
									case 1:
										if (Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionStart == 0) {
											Sub_PID_TextBox[13].Focus();
										}
										break;
									case 2:
									case 3:
										break;
								}
								break;
							case 11:
							case 12:
							case 13:
								if (Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionStart == 0) {
									Sub_PID_TextBox[Sub_PID_TextBox_tag - 3].Focus();
								}
								break;
							case 14:
								break;
							case 15:
								if (Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionStart == 0) {
									Sub_PID_TextBox[16].Focus();
								}
								break;
							case 16:
								if (Sub_PID_TextBox[Sub_PID_TextBox_tag].SelectionStart == 0) {
									Sub_PID_TextBox[15].Focus();
								}
								break;
						}
						break;
				}
			}
		}
		private void Show_Sub_PID(int i_num) {
			switch (i_num) {
				case 0:
					if (_form1.cs06_Sub_PID[sub_num].TextBox_Value_P[0] == 0) {
						Sub_PID_TextBox[i_num].Text = "OFF";
					}
					else {
						// Non-zero values are formatted with the same arguments used to convert
						// input for this box, (99, value, 3) for P.
						Sub_PID_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs06_Sub_PID[sub_num].TextBox_Value_P[0], 3);
					}
					break;
				case 1:
					if (_form1.cs06_Sub_PID[sub_num].TextBox_Value_I[0] == 0) {
						Sub_PID_TextBox[i_num].Text = "OFF";
					}
					else {
						Sub_PID_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs06_Sub_PID[sub_num].TextBox_Value_I[0], 2);
					}
					if (_form1.cs06_Sub_PID[sub_num].TextBox_Value_P[0] == 0) {
						Sub_PID_Label[2].Enabled = false;
						Sub_PID_Label[5].Enabled = false;
						Sub_PID_Label[2].BackColor = Color.Gainsboro;
						Sub_PID_Label[5].BackColor = Color.Gainsboro;
						Sub_PID_TextBox[i_num].Enabled = false;
					}
					else {
						Sub_PID_Label[2].Enabled = true;
						Sub_PID_Label[5].Enabled = true;
						Sub_PID_Label[2].BackColor = _form1.lbl_Color;
						Sub_PID_Label[5].BackColor = _form1.lbl_Color;
						Sub_PID_TextBox[i_num].Enabled = true;
					}
					break;
				case 2:
					if (_form1.cs06_Sub_PID[sub_num].TextBox_Value_D[0] == 0) {
						Sub_PID_TextBox[i_num].Text = "OFF";
					}
					else {
						Sub_PID_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs06_Sub_PID[sub_num].TextBox_Value_D[0], 2);
					}
					if (_form1.cs06_Sub_PID[sub_num].TextBox_Value_P[0] == 0) {
						Sub_PID_Label[3].Enabled = false;
						Sub_PID_Label[6].Enabled = false;
						Sub_PID_Label[3].BackColor = Color.Gainsboro;
						Sub_PID_Label[6].BackColor = Color.Gainsboro;
						Sub_PID_TextBox[i_num].Enabled = false;
					}
					else {
						Sub_PID_Label[3].Enabled = true;
						Sub_PID_Label[6].Enabled = true;
						Sub_PID_Label[3].BackColor = _form1.lbl_Color;
						Sub_PID_Label[6].BackColor = _form1.lbl_Color;
						Sub_PID_TextBox[i_num].Enabled = true;
					}
					break;
				case 3:
					// The operating gap never shows "OFF". It is enabled only while P[0] is zero,
					// the reverse of cases 1, 2, 4 and 5.
					Sub_PID_TextBox[i_num].Text = _form1.Convert_disit_to_Text(0, _form1.cs06_Sub_PID[sub_num].TextBox_Value_OperatingGap[0], 0);
					if (_form1.cs06_Sub_PID[sub_num].TextBox_Value_P[0] == 0) {
						Sub_PID_Label[7].Enabled = true;
						Sub_PID_Label[10].Enabled = true;
						Sub_PID_Label[7].BackColor = _form1.lbl_Color;
						Sub_PID_Label[10].BackColor = _form1.lbl_Color;
						Sub_PID_TextBox[i_num].Enabled = true;
					}
					else {
						Sub_PID_Label[7].Enabled = false;
						Sub_PID_Label[10].Enabled = false;
						Sub_PID_Label[7].BackColor = Color.Gainsboro;
						Sub_PID_Label[10].BackColor = Color.Gainsboro;
						Sub_PID_TextBox[i_num].Enabled = false;
					}
					break;
				case 4:
					// Same mode test as LostFocus case 4, so the value shown is the one that mode
					// stores.
					if (_form1.cs01_RadioButton_SelectIndex_Input < 2 && _form1.cs01_RadioButton_SelectIndex_Output == 1) {
						Sub_PID_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs06_Sub_PID[sub_num].TextBox_Value_ManualReset_with_2out_1loop[0], 3);
					}
					else {
						Sub_PID_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs06_Sub_PID[sub_num].TextBox_Value_ManualReset_without_2out_1loop[0], 3);
					}
					if (_form1.cs06_Sub_PID[sub_num].TextBox_Value_P[0] == 0) {
						Sub_PID_Label[8].Enabled = false;
						Sub_PID_Label[11].Enabled = false;
						Sub_PID_Label[8].BackColor = Color.Gainsboro;
						Sub_PID_Label[11].BackColor = Color.Gainsboro;
						Sub_PID_TextBox[i_num].Enabled = false;
					}
					else {
						Sub_PID_Label[8].Enabled = true;
						Sub_PID_Label[11].Enabled = true;
						Sub_PID_Label[8].BackColor = _form1.lbl_Color;
						Sub_PID_Label[11].BackColor = _form1.lbl_Color;
						Sub_PID_TextBox[i_num].Enabled = true;
					}
					break;
				case 5:
					// The target function uses third argument 4 in both directions; it has no unit
					// label to toggle.
					Sub_PID_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs06_Sub_PID[sub_num].TextBox_Value_TargetFunction[0], 4);
					if (_form1.cs06_Sub_PID[sub_num].TextBox_Value_P[0] == 0) {
						Sub_PID_Label[9].Enabled = false;
						Sub_PID_Label[9].BackColor = Color.Gainsboro;
						Sub_PID_TextBox[i_num].Enabled = false;
					}
					else {
						Sub_PID_Label[9].Enabled = true;
						Sub_PID_Label[9].BackColor = _form1.lbl_Color;
						Sub_PID_TextBox[i_num].Enabled = true;
					}
					break;
				case 6:
					// The OUT1 limit boxes only get their text here.
					Sub_PID_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs06_Sub_PID[sub_num].TextBox_Value_Min_OutLimiter[0], 3);
					break;
				case 7:
					Sub_PID_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs06_Sub_PID[sub_num].TextBox_Value_Max_OutLimiter[0], 3);
					break;
				case 8:
					// Like box 0, OUT2's P shows "OFF" for zero and carries no enable logic.
					if (_form1.cs06_Sub_PID[sub_num].TextBox_Value_P[1] == 0) {
						Sub_PID_TextBox[i_num].Text = "OFF";
					}
					else {
						Sub_PID_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs06_Sub_PID[sub_num].TextBox_Value_P[1], 3);
					}
					break;
				case 9:
					if (_form1.cs06_Sub_PID[sub_num].TextBox_Value_I[1] == 0) {
						Sub_PID_TextBox[i_num].Text = "OFF";
					}
					else {
						Sub_PID_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs06_Sub_PID[sub_num].TextBox_Value_I[1], 2);
					}
					// In pattern 0 the whole OUT2 group was disabled by CreatePanel_SubPID, so
					// this case, like cases 10, 11 and 14, leaves the individual states alone
					// there.
					if (Show_Pattern_Number != 0) {
						if (_form1.cs06_Sub_PID[sub_num].TextBox_Value_P[1] == 0) {
							Sub_PID_Label[15].Enabled = false;
							Sub_PID_Label[18].Enabled = false;
							Sub_PID_Label[15].BackColor = Color.Gainsboro;
							Sub_PID_Label[18].BackColor = Color.Gainsboro;
							Sub_PID_TextBox[i_num].Enabled = false;
						}
						else {
							Sub_PID_Label[15].Enabled = true;
							Sub_PID_Label[18].Enabled = true;
							Sub_PID_Label[15].BackColor = _form1.lbl_Color;
							Sub_PID_Label[18].BackColor = _form1.lbl_Color;
							Sub_PID_TextBox[i_num].Enabled = true;
						}
					}
					break;
				case 10:
					if (_form1.cs06_Sub_PID[sub_num].TextBox_Value_D[1] == 0) {
						Sub_PID_TextBox[i_num].Text = "OFF";
					}
					else {
						Sub_PID_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs06_Sub_PID[sub_num].TextBox_Value_D[1], 2);
					}
					if (Show_Pattern_Number != 0) {
						if (_form1.cs06_Sub_PID[sub_num].TextBox_Value_P[1] == 0) {
							Sub_PID_Label[16].Enabled = false;
							Sub_PID_Label[19].Enabled = false;
							Sub_PID_Label[16].BackColor = Color.Gainsboro;
							Sub_PID_Label[19].BackColor = Color.Gainsboro;
							Sub_PID_TextBox[i_num].Enabled = false;
						}
						else {
							Sub_PID_Label[16].Enabled = true;
							Sub_PID_Label[19].Enabled = true;
							Sub_PID_Label[16].BackColor = _form1.lbl_Color;
							Sub_PID_Label[19].BackColor = _form1.lbl_Color;
							Sub_PID_TextBox[i_num].Enabled = true;
						}
					}
					break;
				case 11:
					if (_form1.cs01_RadioButton_SelectIndex_Output == 1) {
						Sub_PID_TextBox[i_num].Text = _form1.Convert_disit_to_Text(0, _form1.cs06_Sub_PID[sub_num].TextBox_Value_OperatingGap[1], 0);
					}
					else {
						Sub_PID_TextBox[i_num].Text = _form1.Convert_disit_to_Text(1, _form1.cs06_Sub_PID[sub_num].TextBox_Value_OperatingGap[1], 0);
					}
					if (Show_Pattern_Number != 0) {
						// OUT2's operating gap follows the reverse rule: it is enabled only while
						// P[1] is zero.
						if (_form1.cs06_Sub_PID[sub_num].TextBox_Value_P[1] != 0) {
							Sub_PID_Label[20].Enabled = false;
							Sub_PID_Label[24].Enabled = false;
							Sub_PID_Label[20].BackColor = Color.Gainsboro;
							Sub_PID_Label[24].BackColor = Color.Gainsboro;
							Sub_PID_TextBox[i_num].Enabled = false;
						}
						else {
							Sub_PID_Label[20].Enabled = true;
							Sub_PID_Label[24].Enabled = true;
							Sub_PID_Label[20].BackColor = _form1.lbl_Color;
							Sub_PID_Label[24].BackColor = _form1.lbl_Color;
							Sub_PID_TextBox[i_num].Enabled = true;
						}
					}
					break;
				case 12:
					if (_form1.cs01_RadioButton_SelectIndex_Input < 2 && _form1.cs01_RadioButton_SelectIndex_Output == 1) {
						Sub_PID_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs06_Sub_PID[sub_num].TextBox_Value_ManualReset_with_2out_1loop[1], 3);
					}
					else {
						Sub_PID_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs06_Sub_PID[sub_num].TextBox_Value_ManualReset_without_2out_1loop[1], 3);
					}
					// The manual reset is enabled only in pattern 2 with a non-zero P[1]. In
					// pattern 1 it is always disabled, and pattern 0 leaves it untouched.
					if (Show_Pattern_Number == 2 && _form1.cs06_Sub_PID[sub_num].TextBox_Value_P[1] != 0) {
						Sub_PID_Label[21].Enabled = true;
						Sub_PID_Label[25].Enabled = true;
						Sub_PID_Label[21].BackColor = _form1.lbl_Color;
						Sub_PID_Label[25].BackColor = _form1.lbl_Color;
						Sub_PID_TextBox[i_num].Enabled = true;
					}
					else if (Show_Pattern_Number != 0) {
						Sub_PID_Label[21].Enabled = false;
						Sub_PID_Label[25].Enabled = false;
						Sub_PID_Label[21].BackColor = Color.Gainsboro;
						Sub_PID_Label[25].BackColor = Color.Gainsboro;
						Sub_PID_TextBox[i_num].Enabled = false;
					}
					break;
				case 13:
					// Display uses first argument 1 for input 1, matching the conversion on entry.
					if (_form1.cs01_RadioButton_SelectIndex_Input == 1) {
						Sub_PID_TextBox[i_num].Text = _form1.Convert_disit_to_Text(1, _form1.cs06_Sub_PID[sub_num].TextBox_Value_DeadBand, 0);
					}
					else {
						Sub_PID_TextBox[i_num].Text = _form1.Convert_disit_to_Text(0, _form1.cs06_Sub_PID[sub_num].TextBox_Value_DeadBand, 0);
					}
					// The dead band is enabled only in pattern 1, whatever P[1] is, and disabled
					// in patterns 0 and 2.
					if (Show_Pattern_Number == 1) {
						Sub_PID_Label[22].Enabled = true;
						Sub_PID_Label[26].Enabled = true;
						Sub_PID_Label[22].BackColor = _form1.lbl_Color;
						Sub_PID_Label[26].BackColor = _form1.lbl_Color;
						Sub_PID_TextBox[i_num].Enabled = true;
					}
					else {
						Sub_PID_Label[22].Enabled = false;
						Sub_PID_Label[26].Enabled = false;
						Sub_PID_Label[22].BackColor = Color.Gainsboro;
						Sub_PID_Label[26].BackColor = Color.Gainsboro;
						Sub_PID_TextBox[i_num].Enabled = false;
					}
					break;
				case 14:
					Sub_PID_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs06_Sub_PID[sub_num].TextBox_Value_TargetFunction[1], 4);
					if (Show_Pattern_Number != 0) {
						if (_form1.cs06_Sub_PID[sub_num].TextBox_Value_P[1] != 0) {
							Sub_PID_Label[23].Enabled = true;
							Sub_PID_Label[23].BackColor = _form1.lbl_Color;
							Sub_PID_TextBox[i_num].Enabled = true;
						}
						else {
							Sub_PID_Label[23].Enabled = false;
							Sub_PID_Label[23].BackColor = Color.Gainsboro;
							Sub_PID_TextBox[i_num].Enabled = false;
						}
					}
					break;
				case 15:
					Sub_PID_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs06_Sub_PID[sub_num].TextBox_Value_Min_OutLimiter[1], 3);
					// OUT2's limits follow the pattern only: disabled in pattern 0, enabled
					// otherwise, whatever P[1] is.
					if (Show_Pattern_Number == 0) {
						Sub_PID_TextBox[i_num].Enabled = false;
					}
					else {
						Sub_PID_TextBox[i_num].Enabled = true;
					}
					break;
				case 16:
					Sub_PID_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs06_Sub_PID[sub_num].TextBox_Value_Max_OutLimiter[1], 3);
					if (Show_Pattern_Number == 0) {
						Sub_PID_TextBox[i_num].Enabled = false;
					}
					else {
						Sub_PID_TextBox[i_num].Enabled = true;
					}
					break;
			}
		}

		/// <summary>
		/// Switches the panel to record num and redraws all 17 boxes; CreatePanel_SubPID must have
		/// run first. The title is 1-based, so num 0 shows "PID1". Show_Pattern_Number and the unit
		/// labels are not recalculated here.
		/// </summary>
		public void Initialize_Sub_PID(int num) {
			sub_num = num;
			Sub_PID_Label[0].Text = "PID" + (num + 1).ToString();
			for (int i = 0; i < 17; i++) {
				// Each case reads P straight from the record, so the enabled states match the new
				// record no matter which box is drawn first.
				Show_Sub_PID(i);
			}
		}
	}
}
