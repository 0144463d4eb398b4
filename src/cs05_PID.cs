/*
 * Builds the PID settings screen as a WinForms panel of three group boxes (zone PID, auto tuning,
 * and a mode box shown only for some product settings), fills it with the values held on Form1,
 * and writes edits back to Form1 fields. CreatePanel_PID must run first: it allocates the label,
 * combo box and text box arrays that every handler and Show_PID_TextBox index into. Each input
 * control's Name holds its own array index as digits, and the handlers parse that name back to
 * find the slot and the Form1 field to update. Text boxes commit on LostFocus after conversion and
 * range checks, then redisplay the stored value, so rejected input reverts. Key_Escape_Pushed_flg
 * is shared state that the key handler sets and the next LostFocus consumes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ParameterAssistant
{
	/// <summary>
	/// PIDモードクラス
	/// </summary>

	class cs05_PID
	{
		/// <summary>
		/// Form1 holds every setting value this panel shows and changes, plus the fonts, colors,
		/// unit ranges and the text/value conversion helpers used here; the panel reads and writes
		/// those fields directly.
		/// </summary>
		Form1 _form1;								//Form1へ戻すためのポインター

		/// <summary>
		/// Public so the owner can show, hide or size it; it is added to Form1.Base_Panel when
		/// created.
		/// </summary>
		public Panel PID_Panel;								//パネル

		private MyGroupBox[] PID_GroupBox;					//グループボックス
		/// <summary>
		/// Label slots by index: 0 title, 1–2 zone PID row captions, 4–7 channel headers and units,
		/// 8/19 and 30/31 column headers, 9–18 CH1 row numbers, 20–29 CH2 row numbers, 32–40 auto
		/// tuning captions and units, 41–43 mode captions.
		/// </summary>
		private LabelEx[] PID_Label;						//ラベル
		/// <summary>
		/// Combo slots: 0/1 PID mode CH1/CH2, 2/3 tuning mode CH1/CH2, 4/5 mode CH1/CH2; each Name
		/// is its index as one digit.
		/// </summary>
		private ComboBoxEx[] PID_ComboBox;					//選択ボックス
		/// <summary>
		/// Text box slots: 0/1 hysteresis CH1/CH2, 2–11 CH1 zones, 12–21 CH2 zones, 22/23 hunting
		/// width and AT point CH1, 24/25 the same for CH2; each Name is its index as two digits.
		/// </summary>
		private TextBoxEx[] PID_TextBox;					//テキストボックス


		//フラグ
		private bool Key_Escape_Pushed_flg = false;





		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="form1">Form1</param>
		public cs05_PID(Form1 form1)
		{
			// Only the Form1 reference is stored here; no controls exist until CreatePanel_PID
			// runs, so the handlers and Show_PID_TextBox depend on that call coming first.
			_form1 = form1;
		}



		/// <summary>
		/// PIDモードのパネルを作る
		/// </summary>
		public void CreatePanel_PID()
		{
			//---------------------------------------------
			//パネル
			//---------------------------------------------
			PID_Panel = new Panel();
			PID_Panel.Name = "PID";
			PID_Panel.Location = new Point(_form1.TreeView1.Size.Width - 2, 67);
			// The panel is created with zero size, and this method never sets a size for it.
			PID_Panel.Size = new Size(0, 0);
			PID_Panel.BorderStyle = BorderStyle.FixedSingle;
			PID_Panel.BackColor = Color.Gainsboro;
			_form1.Base_Panel.Controls.Add(PID_Panel);




			//---------------------------------------------
			//グループボックス
			//---------------------------------------------
			PID_GroupBox = new MyGroupBox[3];

			for (int i = 0; i < 3; i++)
			{
				PID_GroupBox[i] = new MyGroupBox();

				// Boxes stack vertically with gaps of about 15 px: box 0 spans y 50–354, box 1
				// spans y 370–490, box 2 starts at y 505.
				switch (i)
				{
					case 0:
						PID_GroupBox[i].Location = new Point(15, 50);
						PID_GroupBox[i].Size = new Size(510, 304);
						break;

					case 1:
						PID_GroupBox[i].Location = new Point(15, 370);
						PID_GroupBox[i].Size = new Size(510, 120);
						break;

					case 2:
						//DFプロダクトタイプは表示を変える
						if (_form1.cs51_ProductType_Value == 3)
						{
							if (_form1.cs51_Spec_Number_Value == 0)
							{
								PID_GroupBox[i].Visible = false;
							}
							else
							{
								PID_GroupBox[i].Location = new Point(15, 505);
								PID_GroupBox[i].Size = new Size(510, 80);
							}
						}
						else
						{
							PID_GroupBox[i].Visible = false;
						}
						break;
				}
				// Every group box is added to the panel, hidden or not.
				PID_Panel.Controls.Add(PID_GroupBox[i]);
			}

			//---テキスト定義-----------
			PID_GroupBox[0].Text = Properties.Resources.id_cs05_ZonePID;
			_form1.dummy_txt = "ゾーンPID";

			PID_GroupBox[1].Text = Properties.Resources.id_cs05_Auto_Tuning;
			_form1.dummy_txt = "オートチューニング";

			PID_GroupBox[2].Text = Properties.Resources.id_cs05_DF_Mode;
			_form1.dummy_txt = "動作すきまモード";
			//--------------------------






			//---------------------------------------------
			//ラベル
			//---------------------------------------------
			PID_Label = new LabelEx[44];

			for (int i = 0; i < 44; i++)
			{
				PID_Label[i] = new LabelEx();

				switch (i)
				{
					//タイトル
					case 0:
						PID_Label[i].Font = new Font(_form1.Title_Font, _form1.Title_Font_Size, FontStyle.Bold);
						PID_Label[i].Location = new Point(15, 10);
						PID_Label[i].Size = new Size(510, 25);
						PID_Label[i].BorderStyle = BorderStyle.FixedSingle;
						PID_Label[i].TextAlign = ContentAlignment.TopCenter;
						PID_Label[i].BackColor = Color.White;
						PID_Panel.Controls.Add(PID_Label[i]);
						break;

					//ゾーンPIDモード
					//ヒステリシス
					case 1:
					case 2:
						// i=1 gives y 40 and i=2 gives y 60, level with the PID mode combos at y
						// 40 and the hysteresis boxes at y 61.
						PID_Label[i].Location = new Point(15, 40 + (i - 1) * 20);
						PID_Label[i].Size = new Size(115, 19);
						PID_Label[i].BorderStyle = BorderStyle.FixedSingle;
						PID_Label[i].TextAlign = ContentAlignment.MiddleLeft;
						PID_Label[i].BackColor = _form1.lbl_Color;
						PID_GroupBox[0].Controls.Add(PID_Label[i]);
						break;

					//ゾーン[℃] , OUT1 , OUT2
					case 3:
						break;
					case 4:
						PID_Label[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Underline);
						PID_Label[i].Location = new Point(140, 20);
						PID_Label[i].Size = new Size(130, 19);
						PID_Label[i].TextAlign = ContentAlignment.MiddleCenter;
						PID_GroupBox[0].Controls.Add(PID_Label[i]);
						break;
					case 5:
						PID_Label[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Underline);
						PID_Label[i].Location = new Point(325, 20);
						PID_Label[i].Size = new Size(130, 19);
						PID_Label[i].TextAlign = ContentAlignment.MiddleCenter;
						PID_GroupBox[0].Controls.Add(PID_Label[i]);
						break;
					// Unit labels 6 and 7 sit to the right of the CH1 and CH2 hysteresis boxes.
					case 6:
						PID_Label[i].Location = new Point(275, 61);
						PID_Label[i].Size = new Size(35, 19);
						PID_Label[i].BorderStyle = BorderStyle.FixedSingle;
						PID_Label[i].TextAlign = ContentAlignment.MiddleLeft;
						PID_Label[i].BackColor = _form1.lbl_Color;
						PID_GroupBox[0].Controls.Add(PID_Label[i]);
						break;
					// Label 7 gets no back color here; the CH2 enable check further down colors it
					// lbl_Color or Gainsboro.
					case 7:
						PID_Label[i].Location = new Point(460, 61);
						PID_Label[i].Size = new Size(35, 19);
						PID_Label[i].BorderStyle = BorderStyle.FixedSingle;
						PID_Label[i].TextAlign = ContentAlignment.MiddleLeft;
						PID_GroupBox[0].Controls.Add(PID_Label[i]);
						break;

					//PID No.1 ~ 10
					case 8:
						PID_Label[i].Font = new Font(_form1.Param_Font, 9, FontStyle.Underline);
						PID_Label[i].Location = new Point(140, 86);
						PID_Label[i].Size = new Size(50, 19);
						PID_Label[i].TextAlign = ContentAlignment.MiddleCenter;
						PID_GroupBox[0].Controls.Add(PID_Label[i]);
						break;

					case 9:		//1行1
					case 10:	//2行1
					case 11:	//3行1
					case 12:	//4行1
					case 13:	//5行1
					case 14:	//6行1
					case 15:	//7行1
					case 16:	//8行1
					case 17:	//9行1
					case 18:	//10行1
						// Worked example: i=9 gives y 88+1×18 = 106, the same y as zone box 2
						// (106+0×18), and i=18 gives y 268, so every row number lines up with its
						// CH1 zone box.
						PID_Label[i].Location = new Point(140, 88 + (i - 8) * 18);
						PID_Label[i].Size = new Size(50, 19);
						PID_Label[i].BorderStyle = BorderStyle.FixedSingle;
						PID_Label[i].TextAlign = ContentAlignment.MiddleCenter;
						PID_Label[i].BackColor = _form1.lbl_Color;
						PID_GroupBox[0].Controls.Add(PID_Label[i]);
						break;

					case 19:
						PID_Label[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Underline);
						PID_Label[i].Location = new Point(325, 86);
						PID_Label[i].Size = new Size(50, 19);
						PID_Label[i].TextAlign = ContentAlignment.MiddleCenter;
						PID_GroupBox[0].Controls.Add(PID_Label[i]);
						break;

					case 20:	//1行2
					case 21:	//2行2
					case 22:	//3行2
					case 23:	//4行2
					case 24:	//5行2
					case 25:	//6行2
					case 26:	//7行2
					case 27:	//8行2
					case 28:	//9行2
					case 29:	//10行2
						// i=20 gives y 88+1×18 = 106, level with zone box 12, the first CH2 zone.
						PID_Label[i].Location = new Point(325, 88 + (i - 19) * 18);
						PID_Label[i].Size = new Size(50, 19);
						PID_Label[i].BorderStyle = BorderStyle.FixedSingle;
						PID_Label[i].TextAlign = ContentAlignment.MiddleCenter;
						PID_Label[i].BackColor = _form1.lbl_Color;
						PID_GroupBox[0].Controls.Add(PID_Label[i]);
						break;

					case 30:
						PID_Label[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Underline);
						// Headers 30 and 31 sit at x 189 and x 374, above the CH1 and CH2 zone box
						// columns, which use the same x.
						PID_Label[i].Location = new Point(189, 86);
						PID_Label[i].Size = new Size(80, 19);
						PID_Label[i].TextAlign = ContentAlignment.MiddleCenter;
						PID_GroupBox[0].Controls.Add(PID_Label[i]);
						break;

					case 31:
						PID_Label[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Underline);
						PID_Label[i].Location = new Point(374, 86);
						PID_Label[i].Size = new Size(80, 19);
						PID_Label[i].TextAlign = ContentAlignment.MiddleCenter;
						PID_GroupBox[0].Controls.Add(PID_Label[i]);
						break;


					//オートチューニング
					//チューニングモード	ハンチング幅〔　%〕
					//ATポイント
					case 32:
						// Label 32 lands at y 40, level with the tuning mode combos.
						PID_Label[i].Location = new Point(15, 40 + (i - 32) * 21);
						PID_Label[i].Size = new Size(115, 20);
						PID_Label[i].BorderStyle = BorderStyle.FixedSingle;
						PID_Label[i].TextAlign = ContentAlignment.MiddleLeft;
						PID_Label[i].BackColor = _form1.lbl_Color;
						PID_GroupBox[1].Controls.Add(PID_Label[i]);
						break;

					case 33:
					case 34:
						// 33 gives y 61 and 34 gives y 81, matching text boxes 22/23 and 24/25,
						// which use 61 + n×20.
						PID_Label[i].Location = new Point(15, 61 + (i - 33) * 20);
						PID_Label[i].Size = new Size(115, 19);
						PID_Label[i].BorderStyle = BorderStyle.FixedSingle;
						PID_Label[i].TextAlign = ContentAlignment.MiddleLeft;
						PID_Label[i].BackColor = _form1.lbl_Color;
						PID_GroupBox[1].Controls.Add(PID_Label[i]);
						break;


					//CH1/2, [　%〕,［　℃/％〕
					case 35:
						PID_Label[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Underline);
						PID_Label[i].Location = new Point(140, 20);
						PID_Label[i].Size = new Size(130, 19);
						PID_Label[i].TextAlign = ContentAlignment.MiddleCenter;
						PID_GroupBox[1].Controls.Add(PID_Label[i]);
						break;

					case 36:
					case 37:
						// 36 (percent) lands at y 61 beside hunting width CH1; 37 (unit) lands at
						// y 81 beside AT point CH1.
						PID_Label[i].Location = new Point(275, 61 + (i - 36) * 20);
						PID_Label[i].Size = new Size(35, 19);
						PID_Label[i].BorderStyle = BorderStyle.FixedSingle;
						PID_Label[i].TextAlign = ContentAlignment.MiddleLeft;
						PID_Label[i].BackColor = _form1.lbl_Color;
						PID_GroupBox[1].Controls.Add(PID_Label[i]);
						break;

					case 38:
						PID_Label[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Underline);
						PID_Label[i].Location = new Point(325, 20);
						PID_Label[i].Size = new Size(130, 19);
						PID_Label[i].TextAlign = ContentAlignment.MiddleCenter;
						PID_GroupBox[1].Controls.Add(PID_Label[i]);
						break;

					case 39:
					case 40:
						// Same pattern for CH2 at x 460: 39 beside hunting width CH2, 40 beside AT
						// point CH2.
						PID_Label[i].Location = new Point(460, 61 + (i - 39) * 20);
						PID_Label[i].Size = new Size(35, 19);
						PID_Label[i].BorderStyle = BorderStyle.FixedSingle;
						PID_Label[i].TextAlign = ContentAlignment.MiddleLeft;
						PID_Label[i].BackColor = _form1.lbl_Color;
						PID_GroupBox[1].Controls.Add(PID_Label[i]);
						break;


					//動作すきまモード
					case 41:
						PID_Label[i].Location = new Point(15, 40);
						PID_Label[i].Size = new Size(115, 20);
						PID_Label[i].BorderStyle = BorderStyle.FixedSingle;
						PID_Label[i].TextAlign = ContentAlignment.MiddleLeft;
						PID_Label[i].BackColor = _form1.lbl_Color;
						PID_GroupBox[2].Controls.Add(PID_Label[i]);
						break;

					//CH1/2
					case 42:
						PID_Label[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Underline);
						PID_Label[i].Location = new Point(140, 20);
						PID_Label[i].Size = new Size(130, 19);
						PID_Label[i].TextAlign = ContentAlignment.MiddleCenter;
						PID_GroupBox[2].Controls.Add(PID_Label[i]);
						break;
					case 43:
						PID_Label[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Underline);
						PID_Label[i].Location = new Point(325, 20);
						PID_Label[i].Size = new Size(130, 19);
						PID_Label[i].TextAlign = ContentAlignment.MiddleCenter;
						PID_GroupBox[2].Controls.Add(PID_Label[i]);
						break;

				}
			}

			//---テキスト定義-----------
			PID_Label[0].Text = "PID";

			PID_Label[1].Text = Properties.Resources.id_cs05_PID_Mode;
			_form1.dummy_txt = "PIDモード";
			PID_Label[2].Text = Properties.Resources.id_cs05_Hysteresis;
			_form1.dummy_txt = "ヒステリシス";

			PID_Label[4].Text = "OUT1";
			PID_Label[5].Text = "OUT2";

			// Unit texts are read once from cs03_Sub_UNIT_RANGE while the panel is built, so this
			// panel does not update them if the unit range changes later.
			PID_Label[6].Text = _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text;
			PID_Label[7].Text = _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text;

			PID_Label[8].Text = "PID No.";
			PID_Label[19].Text = "PID No.";

			PID_Label[30].Text = "Zone[" + _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text + "]";
			PID_Label[31].Text = "Zone[" + _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text + "]";


			PID_Label[32].Text = Properties.Resources.id_cs05_Tunig_Mode;
			_form1.dummy_txt = "チューニングモード";

			PID_Label[33].Text = Properties.Resources.id_cs05_Hunting_Width;
			_form1.dummy_txt = "ハンチング幅";

			PID_Label[34].Text = Properties.Resources.id_cs05_AT_Point;
			_form1.dummy_txt = "ATポイント";

			PID_Label[35].Text = "CH1";
			PID_Label[36].Text = Properties.Resources.id__Percent;
			_form1.dummy_txt = "％";
			PID_Label[37].Text = _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text;
			PID_Label[38].Text = "CH2";
			PID_Label[39].Text = Properties.Resources.id__Percent;
			_form1.dummy_txt = "％";
			PID_Label[40].Text = _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text;

			PID_Label[41].Text = Properties.Resources.id_cs05_Mode;
			_form1.dummy_txt = "DFモード";

			PID_Label[42].Text = "CH1";
			PID_Label[43].Text = "CH2";
			//--------------------------

			for (int i = 0; i < 10; i++)
			{
				// Writes row numbers 1–10 into labels 9–18 (CH1) and 20–29 (CH2).
				PID_Label[i + 9].Text = (i + 1).ToString();
				PID_Label[i + 20].Text = (i + 1).ToString();
			}




			//---------------------------------------------
			//選択ボックスとテキストボックス宣言
			//---------------------------------------------
			PID_ComboBox = new ComboBoxEx[6];
			// All 26 slots are filled below; the event loop at the end indexes each one.
			PID_TextBox = new TextBoxEx[26];


			//---------------------------------------------
			//ゾーンPIDモード
			//---------------------------------------------

			//PIDモードCH1
			PID_ComboBox[0] = new ComboBoxEx();
			// LostFocus reads this Name back with Get_SubString(Name, 0, 1) to find the slot, so
			// the single digit must equal the array index.
			PID_ComboBox[0].Name = "0";
			PID_ComboBox[0].Location = new Point(140, 40);
			PID_ComboBox[0].Size = new Size(130, 20);
			PID_ComboBox[0].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
			PID_ComboBox[0].FlatStyle = FlatStyle.Flat;
			PID_ComboBox[0].BorderColor = Color.Gray;
			PID_ComboBox[0].BorderStyle = ButtonBorderStyle.Solid;
			PID_ComboBox[0].DropDownStyle = ComboBoxStyle.DropDownList;
			// The item order sets the stored index: 0 OFF, 1 SV, 2 PV. Index 0 is what disables
			// the zone rows.
			PID_ComboBox[0].Items.Add("OFF");
			PID_ComboBox[0].Items.Add("SV");
			PID_ComboBox[0].Items.Add("PV");
			PID_GroupBox[0].Controls.Add(PID_ComboBox[0]);


			//ヒステリシスCH1
			PID_TextBox[0] = new TextBoxEx();
			// Text box handlers read the first two characters of Name, so the index is kept as
			// exactly two digits.
			PID_TextBox[0].Name = "00";
			PID_TextBox[0].AutoSize = false;
			PID_TextBox[0].Location = new Point(140, 61);
			PID_TextBox[0].Size = new Size(130, 19);
			PID_TextBox[0].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
			PID_TextBox[0].TextAlign = HorizontalAlignment.Center;
			PID_TextBox[0].BorderStyle = BorderStyle.FixedSingle;
			PID_GroupBox[0].Controls.Add(PID_TextBox[0]);


			//ゾーン1 〜 10
			for (int i = 2; i < 12; i++)
			{
				PID_TextBox[i] = new TextBoxEx();
				// i.ToString("00") gives "02" through "11", which the handlers parse back to the
				// same index.
				PID_TextBox[i].Name = i.ToString("00");
				PID_TextBox[i].AutoSize = false;
				PID_TextBox[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
				switch (i)
				{
					case 2:		//1行1
					case 3:		//2行1
					case 4:		//3行1
					case 5:		//4行1
					case 6:		//5行1
					case 7:		//6行1
					case 8:		//7行1
					case 9:		//8行1
					case 10:	//9行1
					case 11:	//10行1
						// Rows run 18 px apart but are 19 px tall, so adjacent boxes overlap by
						// one pixel; i=2 is at y 106 and i=11 at y 268.
						PID_TextBox[i].Location = new Point(189, 106 + (i - 2) * 18);
						PID_TextBox[i].Size = new Size(80, 19);
						PID_TextBox[i].TextAlign = HorizontalAlignment.Center;
						PID_TextBox[i].BorderStyle = BorderStyle.FixedSingle;
						PID_GroupBox[0].Controls.Add(PID_TextBox[i]);
						break;
				}
			}






			//PIDモードCH2
			PID_ComboBox[1] = new ComboBoxEx();
			PID_ComboBox[1].Name = "1";
			PID_ComboBox[1].Location = new Point(325, 40);
			PID_ComboBox[1].Size = new Size(130, 20);
			PID_ComboBox[1].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
			PID_ComboBox[1].FlatStyle = FlatStyle.Flat;
			PID_ComboBox[1].BorderColor = Color.Gray;
			PID_ComboBox[1].BorderStyle = ButtonBorderStyle.Solid;
			PID_ComboBox[1].DropDownStyle = ComboBoxStyle.DropDownList;
			PID_ComboBox[1].Items.Add("OFF");
			PID_ComboBox[1].Items.Add("SV");
			PID_ComboBox[1].Items.Add("PV");
			PID_GroupBox[0].Controls.Add(PID_ComboBox[1]);


			//ヒステリシスCH2
			PID_TextBox[1] = new TextBoxEx();
			PID_TextBox[1].Name = "01";
			PID_TextBox[1].AutoSize = false;
			PID_TextBox[1].Location = new Point(325, 61);
			PID_TextBox[1].Size = new Size(130, 19);
			PID_TextBox[1].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
			PID_TextBox[1].TextAlign = HorizontalAlignment.Center;
			PID_TextBox[1].BorderStyle = BorderStyle.FixedSingle;
			PID_GroupBox[0].Controls.Add(PID_TextBox[1]);


			//ゾーン1 〜 10
			for (int i = 12; i < 22; i++)
			{
				PID_TextBox[i] = new TextBoxEx();
				PID_TextBox[i].Name = i.ToString("00");
				PID_TextBox[i].AutoSize = false;
				PID_TextBox[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
				switch (i)
				{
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
						// Same rows as the CH1 column, shifted to x 374 under header 31.
						PID_TextBox[i].Location = new Point(374, 106 + (i - 12) * 18);
						PID_TextBox[i].Size = new Size(80, 19);
						PID_TextBox[i].TextAlign = HorizontalAlignment.Center;
						PID_TextBox[i].BorderStyle = BorderStyle.FixedSingle;
						PID_GroupBox[0].Controls.Add(PID_TextBox[i]);
						break;
				}
			}
			//---------------------------------------------






			//---------------------------------------------
			//オートチューニング
			//---------------------------------------------

			//チューニングモードCH1
			PID_ComboBox[2] = new ComboBoxEx();
			PID_ComboBox[2].Name = "2";
			PID_ComboBox[2].Location = new Point(140, 40);
			PID_ComboBox[2].Size = new Size(130, 20);
			PID_ComboBox[2].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
			PID_ComboBox[2].FlatStyle = FlatStyle.Flat;
			PID_ComboBox[2].BorderColor = Color.Gray;
			PID_ComboBox[2].BorderStyle = ButtonBorderStyle.Solid;
			PID_ComboBox[2].DropDownStyle = ComboBoxStyle.DropDownList;
			// Selection index 0 is Auto Tuning and 1 is Self Tuning; that index is what gets
			// stored on Form1.
			PID_ComboBox[2].Items.Add("Auto Tuning");
			PID_ComboBox[2].Items.Add("Self Tuning");
			PID_GroupBox[1].Controls.Add(PID_ComboBox[2]);


			//ハンチング幅CH1 , ATポイントCH1
			for (int i = 22; i < 24; i++)
			{
				PID_TextBox[i] = new TextBoxEx();
				PID_TextBox[i].Name = i.ToString("00");
				PID_TextBox[i].AutoSize = false;
				PID_TextBox[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
				switch (i)
				{
					case 22:
					case 23:
						// 22 (hunting width) lands at y 61 and 23 (AT point) at y 81.
						PID_TextBox[i].Location = new Point(140, 61 + (i - 22) * 20);
						PID_TextBox[i].Size = new Size(130, 19);
						PID_TextBox[i].TextAlign = HorizontalAlignment.Center;
						PID_TextBox[i].BorderStyle = BorderStyle.FixedSingle;
						PID_GroupBox[1].Controls.Add(PID_TextBox[i]);
						break;
				}
			}




			//チューニングモードCH2
			PID_ComboBox[3] = new ComboBoxEx();
			PID_ComboBox[3].Name = "3";
			PID_ComboBox[3].Location = new Point(325, 40);
			PID_ComboBox[3].Size = new Size(130, 20);
			PID_ComboBox[3].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
			PID_ComboBox[3].FlatStyle = FlatStyle.Flat;
			PID_ComboBox[3].BorderColor = Color.Gray;
			PID_ComboBox[3].BorderStyle = ButtonBorderStyle.Solid;
			PID_ComboBox[3].DropDownStyle = ComboBoxStyle.DropDownList;
			PID_ComboBox[3].Items.Add("Auto Tuning");
			PID_ComboBox[3].Items.Add("Self Tuning");
			PID_GroupBox[1].Controls.Add(PID_ComboBox[3]);


			//ハンチング幅CH2 , ATポイントCH2
			for (int i = 24; i < 26; i++)
			{
				PID_TextBox[i] = new TextBoxEx();
				PID_TextBox[i].Name = i.ToString("00");
				PID_TextBox[i].AutoSize = false;
				PID_TextBox[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
				switch (i)
				{
					case 24:
					case 25:
						// CH2 counterparts: 24 at y 61 and 25 at y 81 in the x 325 column.
						PID_TextBox[i].Location = new Point(325, 61 + (i - 24) * 20);
						PID_TextBox[i].Size = new Size(130, 19);
						PID_TextBox[i].TextAlign = HorizontalAlignment.Center;
						PID_TextBox[i].BorderStyle = BorderStyle.FixedSingle;
						PID_GroupBox[1].Controls.Add(PID_TextBox[i]);
						break;
				}
			}
			//---------------------------------------------










			//---------------------------------------------
			//動作すきまモード
			//---------------------------------------------

			//DFモード
			PID_ComboBox[4] = new ComboBoxEx();
			PID_ComboBox[4].Name = "4";
			PID_ComboBox[4].Location = new Point(140, 40);
			PID_ComboBox[4].Size = new Size(130, 20);
			PID_ComboBox[4].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
			PID_ComboBox[4].FlatStyle = FlatStyle.Flat;
			PID_ComboBox[4].BorderColor = Color.Gray;
			PID_ComboBox[4].BorderStyle = ButtonBorderStyle.Solid;
			PID_ComboBox[4].DropDownStyle = ComboBoxStyle.DropDownList;
			// The item order sets the stored mode index: 0 Center, 1 SV OFF, 2 SV ON.
			PID_ComboBox[4].Items.Add("Center");
			PID_ComboBox[4].Items.Add("SV OFF");
			PID_ComboBox[4].Items.Add("SV ON");
			PID_GroupBox[2].Controls.Add(PID_ComboBox[4]);



			PID_ComboBox[5] = new ComboBoxEx();
			PID_ComboBox[5].Name = "5";
			PID_ComboBox[5].Location = new Point(325, 40);
			PID_ComboBox[5].Size = new Size(130, 20);
			PID_ComboBox[5].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
			PID_ComboBox[5].FlatStyle = FlatStyle.Flat;
			PID_ComboBox[5].BorderColor = Color.Gray;
			PID_ComboBox[5].BorderStyle = ButtonBorderStyle.Solid;
			PID_ComboBox[5].DropDownStyle = ComboBoxStyle.DropDownList;
			PID_ComboBox[5].Items.Add("Center");
			PID_ComboBox[5].Items.Add("SV OFF");
			PID_ComboBox[5].Items.Add("SV ON");
			PID_GroupBox[2].Controls.Add(PID_ComboBox[5]);
			//---------------------------------------------






			//---------------------------------------------
			//選択ボックスとテキストボックス値表示
			//---------------------------------------------

			//PIDモードCH1
			PID_ComboBox[0].SelectedIndex = _form1.cs05_ZonePID[0].ComboBox_SelectIndex_PID;

			//ヒステリシスCH1
			Show_PID_TextBox(0);

			//ゾーン1 〜 10
			for (int i = 2; i < 12; i++)
			{
				// Label i+7 is the row number for box i: box 2 maps to label 9 and box 11 to label
				// 18. A PID mode of index 0 disables the whole CH1 zone column.
				if (_form1.cs05_ZonePID[0].ComboBox_SelectIndex_PID == 0)
				{
					PID_Label[i + 7].Enabled = false;
					PID_TextBox[i].Enabled = false;
				}
				else
				{
					PID_Label[i + 7].Enabled = true;
					PID_TextBox[i].Enabled = true;
				}
				// Each zone box is filled even when disabled, so the stored values stay visible.
				Show_PID_TextBox(i);
			}




			//PIDモードCH2
			PID_ComboBox[1].SelectedIndex = _form1.cs05_ZonePID[1].ComboBox_SelectIndex_PID;

			//ヒステリシスCH2
			Show_PID_TextBox(1);

			//ゾーン1 〜 10
			for (int i = 12; i < 22; i++)
			{
				if (_form1.cs05_ZonePID[1].ComboBox_SelectIndex_PID == 0)
				{
					// The offset here is +8 because CH2 row numbers start at label 20: box 12 maps
					// to label 20 and box 21 to label 29.
					PID_Label[i + 8].Enabled = false;
					PID_TextBox[i].Enabled = false;
				}
				else
				{
					PID_Label[i + 8].Enabled = true;
					PID_TextBox[i].Enabled = true;
				}
				Show_PID_TextBox(i);
			}



			//CH2無しの場合は、OUT2側を無効にする
			if (_form1.cs01_RadioButton_SelectIndex_Input == 2 || _form1.cs01_RadioButton_SelectIndex_Input == 3)
			{
				PID_Label[5].Enabled = true;
				PID_Label[7].Enabled = true;
				// Label 7 only gets its normal color on this enabled path.
				PID_Label[7].BackColor = _form1.lbl_Color;
				PID_Label[19].Enabled = true;
				PID_Label[31].Enabled = true;
				PID_ComboBox[1].Enabled = true;
				PID_TextBox[1].Enabled = true;
			}
			else
			{
				PID_Label[5].Enabled = false;
				PID_Label[7].Enabled = false;
				PID_Label[7].BackColor = Color.Gainsboro;
				PID_Label[19].Enabled = false;
				PID_Label[31].Enabled = false;
				for (int i = 20; i < 30; i++)
				{
					PID_Label[i].Enabled = false;
					PID_Label[i].BackColor = Color.Gainsboro;
				}
				PID_ComboBox[1].Enabled = false;
				PID_TextBox[1].Enabled = false;
			}





			//チューニングモードCH1
			PID_ComboBox[2].SelectedIndex = _form1.cs05_AutoTuning[0].ComboBox_SelectIndex_TuningMode;

			//ハンチング幅CH1 , ATポイントCH1
			Show_PID_TextBox(22);
			Show_PID_TextBox(23);


			//システムの仕様で動作が変わる
			switch (_form1.cs51_ProductType_Value)
			{
				case 0:     //SR
				case 2:     //WFSH
				case 4:     //WFSR
				case 5:     //DFSH

					// Only the first element of the product code array is checked. "MS" ties
					// enabling to servo FB POT selection 1, and every other code ties it to output
					// selection 0.
					switch (_form1.cs01_ComboBox_Text_ProductCode[0])
					{
						//MS
						case "MS":
							if (_form1.cs09_ComboBox_SelectIndex_Servo_FB_POT == 1)
							{
								PID_ComboBox[2].Enabled = true;
							}
							else
							{
								PID_ComboBox[2].Enabled = false;
							}
							break;

						//MS以外
						default:
							if (_form1.cs01_RadioButton_SelectIndex_Output == 0)
							{
								PID_ComboBox[2].Enabled = true;
							}
							else
							{
								PID_ComboBox[2].Enabled = false;
							}
							break;
					}
					break;

				//FP or FSE or SN or FL
				case 1:     //FP
				case 3:     //FSE
				case 6:     //SN
				case 7:     //FL
					// This hides the tuning mode caption, the hunting width caption and its
					// percent label, combo 2 and hunting width box 22. The AT point caption 34,
					// unit 37 and box 23 stay visible.
					PID_Label[32].Visible = false;
					PID_Label[33].Visible = false;
					PID_Label[36].Visible = false;
					PID_ComboBox[2].Visible = false;
					PID_TextBox[22].Visible = false;
					break;
			}

			//--------------




			//チューニングモードCH2
			PID_ComboBox[3].SelectedIndex = _form1.cs05_AutoTuning[1].ComboBox_SelectIndex_TuningMode;

			//ハンチング幅CH2 , ATポイントCH2
			Show_PID_TextBox(24);
			Show_PID_TextBox(25);

			//システムの仕様で動作が変わる
			switch (_form1.cs51_ProductType_Value)
			{
				//SR or WFSH or WFSR or DFSH
				case 0:     //SR
				case 2:     //WFSH
				case 4:     //WFSR
				case 5:     //DFSH
					break;

				//FP or FSE or SN or FL
				case 1:     //FP
				case 3:     //FSE
				case 6:     //SN
				case 7:     //FL
					PID_Label[39].Visible = false;
					PID_ComboBox[3].Visible = false;
					PID_TextBox[24].Visible = false;
					break;
			}

			//CH2が有効の場合は入力を受け付ける
			if (_form1.cs01_RadioButton_SelectIndex_Input == 2 || _form1.cs01_RadioButton_SelectIndex_Input == 3)
			{
				if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
				{
					PID_ComboBox[3].Enabled = true;
				}
				else
				{
					PID_ComboBox[3].Enabled = false;
				}
			}
			//CH2無しの場合は無効
			else
			{
				PID_Label[38].Enabled = false;
				PID_Label[39].Enabled = false;
				PID_Label[39].BackColor = Color.Gainsboro;
				PID_Label[40].Enabled = false;
				PID_Label[40].BackColor = Color.Gainsboro;
				PID_ComboBox[3].Enabled = false;
				PID_TextBox[24].Enabled = false;
				PID_TextBox[25].Enabled = false;
			}
			//--------------





			//DFモードCH1
			PID_ComboBox[4].SelectedIndex = _form1.cs05_ComboBox_SelectIndex_DF_Mode[0];

			//DFモードCH2
			if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
			{
				PID_Label[43].Enabled = true;
				// The stored CH2 mode is shown only when input selection is 3.
				PID_ComboBox[5].SelectedIndex = _form1.cs05_ComboBox_SelectIndex_DF_Mode[1];
				PID_ComboBox[5].Enabled = true;
			}
			else
			{
				PID_Label[43].Enabled = false;
				// Otherwise index 0 is shown without touching
				// cs05_ComboBox_SelectIndex_DF_Mode[1]. Because the combo is disabled, it cannot
				// take focus, so its LostFocus handler does not overwrite the stored value.
				PID_ComboBox[5].SelectedIndex = 0;
				PID_ComboBox[5].Enabled = false;
			}
			//---------------------------------------------





			//---------------------------------------------
			//イベント設定
			//---------------------------------------------
			for (int i = 0; i < 26; i++)
			{
				// Handlers are attached after all initial values are set, and these loops need
				// every one of the 26 boxes and 6 combos to exist, or they throw
				// NullReferenceException.
				PID_TextBox[i].LostFocus += new EventHandler(cs05_PID_TextBox_LostFocus);
				PID_TextBox[i].PreviewKeyDown += new PreviewKeyDownEventHandler(cs05_PID_TextBox_PreviewKeyDown);
			}

			for (int i = 0; i < 6; i++)
			{
				PID_ComboBox[i].LostFocus += new EventHandler(cs05_PID_ComboBox_LostFocus);
				// Closing the dropdown moves focus to the tree view; the combo then loses focus,
				// which runs the LostFocus handler that stores the selection.
				PID_ComboBox[i].DropDownClosed += new EventHandler(cs05_PID_ComboBox_DropDownClosed);
			}
			//---------------------------------------------
		}







		/// <summary>
		/// 選択ボックスイベント
		/// </summary>
		/// <param name="sender">呼び出し元</param>
		/// <param name="e">イベントステータス</param>
		private void cs05_PID_ComboBox_LostFocus(object sender, EventArgs e)
		{
			ComboBox comboBox;

			comboBox = (ComboBox)sender;

			// The first character of Name gives the combo's slot, 0–5.
			int i_Name = int.Parse(_form1.Get_SubString(comboBox.Name, 0, 1));
			int i;
			switch (i_Name)
			{
				//PIDモードCH1
				case 0:
					// The selection is stored first, then the CH1 zone rows are enabled or
					// disabled from the new value, as in CreatePanel_PID.
					_form1.cs05_ZonePID[i_Name].ComboBox_SelectIndex_PID = PID_ComboBox[i_Name].SelectedIndex;

					for (i = 2; i < 12; i++)
					{
						if (_form1.cs05_ZonePID[0].ComboBox_SelectIndex_PID == 0)
						{
							PID_Label[i + 7].Enabled = false;
							PID_TextBox[i].Enabled = false;
						}
						else
						{
							PID_Label[i + 7].Enabled = true;
							PID_TextBox[i].Enabled = true;
						}
					}
					break;

				//PIDモードCH2
				case 1:
					// Same for CH2, using the +8 label offset: box 12 maps to label 20.
					_form1.cs05_ZonePID[i_Name].ComboBox_SelectIndex_PID = PID_ComboBox[i_Name].SelectedIndex;

					for (i = 12; i < 22; i++)
					{
						if (_form1.cs05_ZonePID[1].ComboBox_SelectIndex_PID == 0)
						{
							PID_Label[i + 8].Enabled = false;
							PID_TextBox[i].Enabled = false;
						}
						else
						{
							PID_Label[i + 8].Enabled = true;
							PID_TextBox[i].Enabled = true;
						}
					}
					break;

				//チューニングモードCH1
				case 2:
					// i_Name − 2 maps combo 2 to cs05_AutoTuning[0] and combo 3 to
					// cs05_AutoTuning[1].
					_form1.cs05_AutoTuning[i_Name - 2].ComboBox_SelectIndex_TuningMode = PID_ComboBox[i_Name].SelectedIndex;
					break;

				//チューニングモードCH2
				case 3:
					_form1.cs05_AutoTuning[i_Name - 2].ComboBox_SelectIndex_TuningMode = PID_ComboBox[i_Name].SelectedIndex;
					break;

				//DFモードCH1
				case 4:
					// Mode selections go to a plain two-element array rather than a per-channel
					// record.
					_form1.cs05_ComboBox_SelectIndex_DF_Mode[0] = PID_ComboBox[i_Name].SelectedIndex;
					break;

				//DFモードCH2
				case 5:
					_form1.cs05_ComboBox_SelectIndex_DF_Mode[1] = PID_ComboBox[i_Name].SelectedIndex;
					break;
			}
		}


		/// <summary>
		/// ドロップダウンを閉じたときのイベント
		/// </summary>
		/// <param name="sender">呼び出し元</param>
		/// <param name="e">イベントステータス</param>
		void cs05_PID_ComboBox_DropDownClosed(object sender, EventArgs e)
		{
			//ツリービューにフォーカスを持っていく（ComboBoxのホイールでコントロールしてしまうので回避）
			_form1.TreeView1.Focus();
		}



		/// <summary>
		/// テキストボックスイベント
		/// </summary>
		/// <param name="sender">呼び出し元</param>
		/// <param name="e">イベントステータス</param>
		private void cs05_PID_TextBox_LostFocus(object sender, EventArgs e)
		{
			TextBoxEx textBoxEx;						//テキストボックスの名前用

			double i_Result;							//自由数の判定用
			// Value starts at 0, but the conversion switch assigns it for every index from 0 to
			// 25.
			double Value = 0;							//入力値の一時保管

			textBoxEx = (TextBoxEx)sender;
			// Two characters of the box name give its slot, 0–25.
			int Name = int.Parse(_form1.Get_SubString(textBoxEx.Name, 0, 2));


			// If Escape was pressed, the typed text is dropped and the stored value is redisplayed
			// in the else branch below.
			if (!Key_Escape_Pushed_flg)
			{
				//自由数ですか？
				if (double.TryParse(PID_TextBox[Name].Text, out i_Result))
				{
					//入出力値へ変換
					switch (Name)
					{
						// Conversion to the stored form uses channel 0 for CH1 hysteresis, CH1
						// zones and AT point CH1, and channel 1 for their CH2 counterparts.
						// Hunting widths use 99 with 3 as the last argument. Show_PID_TextBox uses
						// the same argument pairs, so stored values and displayed text convert
						// consistently.
						case 0:
						case 2:		//ゾーン1
						case 3:		//ゾーン2
						case 4:		//ゾーン3
						case 5:		//ゾーン4
						case 6:		//ゾーン5
						case 7:		//ゾーン6
						case 8:		//ゾーン7
						case 9:		//ゾーン8
						case 10:	//ゾーン9
						case 11:	//ゾーン10
						case 23:	//ATポイントCH1
							Value = _form1.Convert_Input_to_disit_Value(0, i_Result, 0);
							break;

						case 1:
						case 12:	//ゾーン1
						case 13:	//ゾーン2
						case 14:	//ゾーン3
						case 15:	//ゾーン4
						case 16:	//ゾーン5
						case 17:	//ゾーン6
						case 18:	//ゾーン7
						case 19:	//ゾーン8
						case 20:	//ゾーン9
						case 21:	//ゾーン10
						case 25:	//ATポイントCH2
							Value = _form1.Convert_Input_to_disit_Value(1, i_Result, 0);
							break;

						case 22:    //ハンチング幅CH1
						case 24:    //ハンチング幅CH2
							Value = _form1.Convert_Input_to_disit_Value(99, i_Result, 3);
							break;
					}


					//ヒステリシスCH1 , CH2
					switch (Name)
					{
						case 0:
							// The check runs on the converted value. Out-of-range input leaves the
							// stored hysteresis unchanged, and the Show_PID_TextBox call below
							// puts the old text back.
							if (Value >= 0 && Value <= 10000)
							{
								_form1.cs05_ZonePID[0].TextBox_Value_HYS = Value;
							}
							break;
						case 1:
							if (Value >= 0 && Value <= 10000)
							{
								_form1.cs05_ZonePID[1].TextBox_Value_HYS = Value;
							}
							break;
					}


					//ゾーン値CH1
					switch (Name)
					{
						case 2:           //ゾーン1
						case 3:           //ゾーン2
						case 4:           //ゾーン3
						case 5:           //ゾーン4
						case 6:           //ゾーン5
						case 7:           //ゾーン6
						case 8:           //ゾーン7
						case 9:           //ゾーン8
						case 10:          //ゾーン9
						case 11:          //ゾーン10
							// A CH1 zone must fall within channel 0's PV limits, or the entry is
							// ignored.
							if (Value >= _form1.cs03_Sub_UNIT_RANGE[0].PV_Limit_Min && Value <= _form1.cs03_Sub_UNIT_RANGE[0].PV_Limit_Max)
							{
								//それぞれの限定値
								if (Name == 2)
								{
									// Zone 1 has no lower neighbour, so any in-range value is
									// accepted.
									_form1.cs05_TextBox_Value_Zone[Name - 2] = Value;
								}
								else if (Name > 2 && Value >= _form1.cs05_TextBox_Value_Zone[Name - 1 - 2])
								{
									// Zones must not decrease: zone n is stored only if it is at
									// least zone n−1. Example: with zones 10, 20, 30, 40, entering
									// 15 in zone 3 is rejected because 15 < 20.
									_form1.cs05_TextBox_Value_Zone[Name - 2] = Value;
								}

								//連動する値の表示
								for (int i = Name + 1; i <= 11; i++)
								{
									// Later zones below the new value are raised to it, stopping
									// at the first zone that is equal or higher. Example: zones
									// 10, 20, 30, 40 with 35 entered in zone 2: zone 3 (30)
									// becomes 35, and zone 4 (40) stops the loop. This loop ends
									// at index 11, so CH1 never spills into CH2.
									if (Value > _form1.cs05_TextBox_Value_Zone[i - 2])
									{
										_form1.cs05_TextBox_Value_Zone[i - 2] = Value;
										Show_PID_TextBox(i);
									}
									else
									{
										break;
									}
								}
							}
							break;
					}
					//ゾーン値CH2
					switch (Name)
					{
						case 12:	//ゾーン1
						case 13:	//ゾーン2
						case 14:	//ゾーン3
						case 15:	//ゾーン4
						case 16:	//ゾーン5
						case 17:	//ゾーン6
						case 18:	//ゾーン7
						case 19:	//ゾーン8
						case 20:	//ゾーン9
						case 21:	//ゾーン10
							if (Value >= _form1.cs03_Sub_UNIT_RANGE[1].PV_Limit_Min && Value <= _form1.cs03_Sub_UNIT_RANGE[1].PV_Limit_Max)
							{
								//それぞれの限定値
								if (Name == 12)
								{
									// CH2 zones use storage slots Name − 2, which is 10–19, and
									// the same ordering rules against their own neighbours, up to
									// index 21.
									_form1.cs05_TextBox_Value_Zone[Name - 2] = Value;
								}
								else if (Name > 12 && Value >= _form1.cs05_TextBox_Value_Zone[Name - 1 - 2])
								{
									_form1.cs05_TextBox_Value_Zone[Name - 2] = Value;
								}

								//連動する値の表示
								for (int i = Name + 1; i <= 21; i++)
								{
									if (Value > _form1.cs05_TextBox_Value_Zone[i - 2])
									{
										_form1.cs05_TextBox_Value_Zone[i - 2] = Value;
										Show_PID_TextBox(i);
									}
									else
									{
										break;
									}
								}
							}
							break;
					}


					//チューニングモードCH1
					switch (Name)
					{
						case 22:    //ハンチング幅CH1
							// Hunting width is accepted only from 1 to 1000 after conversion; AT
							// points from 0 to 10000.
							if (Value >= 1 && Value <= 1000)
							{
								_form1.cs05_AutoTuning[0].TextBox_Value_Hunting_Width = Value;
							}
							break;
						case 23:    //ATポイントCH1
							if (Value >= 0 && Value <= 10000)
							{
								_form1.cs05_AutoTuning[0].TextBox_Value_AT_Point = Value;
							}
							break;
					}
					//チューニングモードCH2
					switch (Name)
					{
						case 24:      //ハンチング幅CH2
							if (Value >= 1 && Value <= 1000)
							{
								_form1.cs05_AutoTuning[1].TextBox_Value_Hunting_Width = Value;
							}
							break;
						case 25:      //ATポイントCH2
							if (Value >= 0 && Value <= 10000)
							{
								_form1.cs05_AutoTuning[1].TextBox_Value_AT_Point = Value;
							}
							break;
					}
				}
				else
				{
					// Non-numeric text reaches here; the flag is already false on this path, and
					// the redisplay below restores the stored value.
					Key_Escape_Pushed_flg = false;
				}
				// Redisplaying after every attempt shows accepted values in their converted text
				// form and puts back the old text for rejected ones.
				Show_PID_TextBox(Name);
			}
			else
			{
				//Escape押下後：元値に戻す
				Key_Escape_Pushed_flg = false;
				// Escape path: the flag is cleared so the next LostFocus commits normally, and the
				// stored value replaces whatever was typed.
				Show_PID_TextBox(Name);
			}
		}






		/// <summary>
		/// テキスト入力のショートカット処理
		/// 先行入力：テキストが入力された場合
		/// </summary>
		/// <param name="sender">呼び出し元</param>
		/// <param name="e">イベントより起点するパラメータ</param>
		private void cs05_PID_TextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			TextBoxEx textBoxEx;						//テキストボックスの名前用

			textBoxEx = (TextBoxEx)sender;
			// Two characters of the name give this box's slot.
			int Name = int.Parse(_form1.Get_SubString(textBoxEx.Name, 0, 2));

			//SHIFTキーを押しながらではないなら
			if (!e.Shift)
			{
				// With Shift held, none of these shortcuts apply.
				switch (e.KeyCode)
				{
					//F2押下：文末に移動
					case Keys.F2:
						// F2 puts the caret at the end of the text.
						PID_TextBox[Name].SelectionStart = PID_TextBox[Name].TextLength;
						break;

					//Escape押下：元値に戻す
					case Keys.Escape:
						// The flag is set before focus leaves, so the LostFocus handler this can
						// raise discards the edit; focus then returns to the same box.
						Key_Escape_Pushed_flg = true;
						_form1.Base_Panel.Focus();
						PID_TextBox[Name].Focus();
						break;

					//Enter:フォーカスを外す
					case Keys.Return:
						// Enter bounces focus the same way without the flag, so LostFocus commits
						// the value and the user stays in the box.
						_form1.Base_Panel.Focus();
						PID_TextBox[Name].Focus();
						break;


					//▼上下矢印キー、フォーカス移動
					case Keys.Down:
						// Down moves to the next zone and wraps 11→2 and 21→12. Hysteresis boxes 0
						// and 1 do not move. The auto tuning pairs 22↔23 and 24↔25 toggle.
						switch (Name)
						{
							//ゾーンPIDモード
							case 0:
							case 1:
								break;

							case 2:
							case 3:
							case 4:
							case 5:
							case 6:
							case 7:
							case 8:
							case 9:
							case 10:
								PID_TextBox[Name + 1].Focus();
								break;

							case 11:
								PID_TextBox[2].Focus();
								break;

							case 12:
							case 13:
							case 14:
							case 15:
							case 16:
							case 17:
							case 18:
							case 19:
							case 20:
								PID_TextBox[Name + 1].Focus();
								break;

							case 21:
								PID_TextBox[12].Focus();
								break;



							//オートチューニング
							case 22:
								PID_TextBox[23].Focus();
								break;

							case 23:
								PID_TextBox[22].Focus();
								break;

							case 24:
								PID_TextBox[25].Focus();
								break;

							case 25:
								PID_TextBox[24].Focus();
								break;
						}
						break;

					//▲
					case Keys.Up:
						// Up is the reverse: it wraps 2→11 and 12→21, and the auto tuning pairs
						// toggle exactly as with Down.
						switch (Name)
						{
							//ゾーンPIDモード
							case 0:
							case 1:
								break;

							case 2:
								PID_TextBox[11].Focus();
								break;

							case 3:
							case 4:
							case 5:
							case 6:
							case 7:
							case 8:
							case 9:
							case 10:
							case 11:
								PID_TextBox[Name - 1].Focus();
								break;

							case 12:
								PID_TextBox[21].Focus();
								break;

							case 13:
							case 14:
							case 15:
							case 16:
							case 17:
							case 18:
							case 19:
							case 20:
							case 21:
								PID_TextBox[Name - 1].Focus();
								break;



							//オートチューニング
							case 22:
								PID_TextBox[23].Focus();
								break;

							case 23:
								PID_TextBox[22].Focus();
								break;

							case 24:
								PID_TextBox[25].Focus();
								break;

							case 25:
								PID_TextBox[24].Focus();
								break;
						}
						break;




					//▶右矢印キー、フォーカス移動
					case Keys.Right:
						switch (Name)
						{
							//左側項目
							case 0:     //ヒステリシスCH1
								// Crossing to the CH2 column is allowed only when input selection
								// is above 1. The caret must be at the end of the text, or the
								// whole text must be selected, so Right still moves the caret
								// inside the text otherwise. Example: in "12.5" with the caret at
								// 4, focus moves; with the caret at 2, it stays.
								if (_form1.cs01_RadioButton_SelectIndex_Input > 1)
								{
									if (PID_TextBox[Name].SelectionStart == PID_TextBox[Name].TextLength || PID_TextBox[Name].SelectionLength == PID_TextBox[Name].TextLength)
									{
										PID_TextBox[1].Focus();
									}
								}
								break;

							case 1:     //ヒステリシスCH2
								// From CH2 back to CH1 there is no input selection check, since
								// CH1 is present in every case.
								if (PID_TextBox[Name].SelectionStart == PID_TextBox[Name].TextLength || PID_TextBox[Name].SelectionLength == PID_TextBox[Name].TextLength)
								{
									PID_TextBox[0].Focus();
								}
								break;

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
								if (_form1.cs01_RadioButton_SelectIndex_Input > 1)
								{
									if (PID_TextBox[Name].SelectionStart == PID_TextBox[Name].TextLength || PID_TextBox[Name].SelectionLength == PID_TextBox[Name].TextLength)
									{
										// Name + 10 is the same zone row in CH2: box 3 (zone 2
										// CH1) goes to box 13.
										PID_TextBox[Name + 10].Focus();
									}
								}
								break;


							//右側項目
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
								if (PID_TextBox[Name].SelectionStart == PID_TextBox[Name].TextLength || PID_TextBox[Name].SelectionLength == PID_TextBox[Name].TextLength)
								{
									// Name − 10 returns to the same zone row in CH1: box 13 goes
									// to box 3.
									PID_TextBox[Name - 10].Focus();
								}
								break;

							case 22:     //ハンチング幅CH1
								if (_form1.cs01_RadioButton_SelectIndex_Input > 1)
								{
									if (PID_TextBox[Name].SelectionStart == PID_TextBox[Name].TextLength || PID_TextBox[Name].SelectionLength == PID_TextBox[Name].TextLength)
									{
										// Hunting width CH1 (22) moves to hunting width CH2 (24);
										// AT point 23 moves to 25 below.
										PID_TextBox[24].Focus();
									}
								}
								break;

							case 23:
								if (_form1.cs01_RadioButton_SelectIndex_Input > 1)
								{
									if (PID_TextBox[Name].SelectionStart == PID_TextBox[Name].TextLength || PID_TextBox[Name].SelectionLength == PID_TextBox[Name].TextLength)
									{
										PID_TextBox[25].Focus();
									}
								}
								break;

							case 24:
								if (PID_TextBox[Name].SelectionStart == PID_TextBox[Name].TextLength || PID_TextBox[Name].SelectionLength == PID_TextBox[Name].TextLength)
								{
									PID_TextBox[22].Focus();
								}
								break;

							case 25:
								if (PID_TextBox[Name].SelectionStart == PID_TextBox[Name].TextLength || PID_TextBox[Name].SelectionLength == PID_TextBox[Name].TextLength)
								{
									PID_TextBox[23].Focus();
								}
								break;
						}
						break;
					//◀左矢印キー、フォーカス移動
					case Keys.Left:
						switch (Name)
						{
							//左側項目
							case 0:     //ヒステリシスCH1
								if (_form1.cs01_RadioButton_SelectIndex_Input > 1)
								{
									// Left crosses columns only when the caret is at position 0,
									// with the same input selection gate as Right on the CH1 side.
									if (PID_TextBox[Name].SelectionStart == 0)
									{
										PID_TextBox[1].Focus();
									}
								}
								break;

							case 1:     //ヒステリシスCH2
								if (PID_TextBox[Name].SelectionStart == 0)
								{
									PID_TextBox[0].Focus();
								}
								break;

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
								if (_form1.cs01_RadioButton_SelectIndex_Input > 1)
								{
									if (PID_TextBox[Name].SelectionStart == 0)
									{
										// Same row mapping as Right: CH1 zone box n goes to CH2
										// box n + 10.
										PID_TextBox[Name + 10].Focus();
									}
								}
								break;


							//右側項目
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
								if (PID_TextBox[Name].SelectionStart == 0)
								{
									// CH2 zone box n returns to CH1 box n − 10 with no input
									// selection check.
									PID_TextBox[Name - 10].Focus();
								}
								break;

							case 22:     //ハンチング幅CH1
								if (_form1.cs01_RadioButton_SelectIndex_Input > 1)
								{
									if (PID_TextBox[Name].SelectionStart == 0)
									{
										PID_TextBox[24].Focus();
									}
								}
								break;

							case 23:
								if (_form1.cs01_RadioButton_SelectIndex_Input > 1)
								{
									if (PID_TextBox[Name].SelectionStart == 0)
									{
										PID_TextBox[25].Focus();
									}
								}
								break;

							case 24:
								if (PID_TextBox[Name].SelectionStart == 0)
								{
									PID_TextBox[22].Focus();
								}
								break;

							case 25:
								if (PID_TextBox[Name].SelectionStart == 0)
								{
									PID_TextBox[23].Focus();
								}
								break;
						}
						break;
				}
			}
		}






		/// <summary>
		/// 入力値をテキストへ表示
		/// </summary>
		/// <param name="i_num"></param>
		private void Show_PID_TextBox(int i_num)
		{
			// Turns a stored Form1 value back into display text for one box, using the same
			// channel and format arguments as the input conversion in the LostFocus handler.
			switch (i_num)
			{
				case 0:		//ヒステリシスCH1
					PID_TextBox[i_num].Text = _form1.Convert_disit_to_Text(0, _form1.cs05_ZonePID[0].TextBox_Value_HYS, 0);
					break;
				case 1:		//ヒステリシスCH2
					PID_TextBox[i_num].Text = _form1.Convert_disit_to_Text(1, _form1.cs05_ZonePID[1].TextBox_Value_HYS, 0);
					break;

				case 2:		//ゾーン1CH1
				case 3:		//ゾーン2CH1
				case 4:		//ゾーン3CH1
				case 5:		//ゾーン4CH1
				case 6:		//ゾーン5CH1
				case 7:		//ゾーン6CH1
				case 8:		//ゾーン7CH1
				case 9:		//ゾーン8CH1
				case 10:	//ゾーン9CH1
				case 11:	//ゾーン10CH1
					// Boxes 2–11 read zone slots 0–9, and boxes 12–21 read slots 10–19 with
					// channel 1, so both channels share one zone array.
					PID_TextBox[i_num].Text = _form1.Convert_disit_to_Text(0, _form1.cs05_TextBox_Value_Zone[i_num - 2], 0);
					break;
				case 12:	//ゾーン1CH2
				case 13:	//ゾーン2CH2
				case 14:	//ゾーン3CH2
				case 15:	//ゾーン4CH2
				case 16:	//ゾーン5CH2
				case 17:	//ゾーン6CH2
				case 18:	//ゾーン7CH2
				case 19:	//ゾーン8CH2
				case 20:	//ゾーン9CH2
				case 21:	//ゾーン10CH2
					PID_TextBox[i_num].Text = _form1.Convert_disit_to_Text(1, _form1.cs05_TextBox_Value_Zone[i_num - 2], 0);
					break;


				case 22:	//ハンチング幅CH1表示
					// Hunting widths use 99 and 3 here, matching the arguments used when they are
					// entered.
					PID_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs05_AutoTuning[0].TextBox_Value_Hunting_Width, 3);
					break;
				case 23:	//ATポイントCH1表示
					PID_TextBox[i_num].Text = _form1.Convert_disit_to_Text(0, _form1.cs05_AutoTuning[0].TextBox_Value_AT_Point, 0);
					break;


				case 24:	//ハンチング幅CH2表示
					PID_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs05_AutoTuning[1].TextBox_Value_Hunting_Width, 3);
					break;
				case 25:	//ATポイントCH2表示
					// AT point CH2 is shown with channel 1, matching channel 1 on input; AT point
					// CH1 uses channel 0.
					PID_TextBox[i_num].Text = _form1.Convert_disit_to_Text(1, _form1.cs05_AutoTuning[1].TextBox_Value_AT_Point, 0);
					break;
			}
		}
	}
}
