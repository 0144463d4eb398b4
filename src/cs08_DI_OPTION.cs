/*
 * Builds and runs the DI / OPTION settings panel. CreatePanel_DI_OPTION lays out five group boxes
 * of labels, combo boxes and text boxes inside a panel on _form1.Base_Panel. It fills their item
 * lists from the product code, product type and input/output selections held on Form1, selects the
 * values already stored there, and wires the event handlers last. Each edit is written back into
 * Form1 fields when its control loses focus; closing a drop-down, Enter and Escape force that
 * LostFocus by bouncing focus through Base_Panel. Refresh_SR23_DI_MODE_ComboBox and
 * Refresh_FP23_DI_MODE_ComboBox rebuild the ten DI mode lists, and Check_Doublication_of_DI_Mode
 * hides modes another DI already holds on an overlapping channel. Show_TextBox turns stored
 * numbers back into text after every change, so CreatePanel_DI_OPTION must run before any handler
 * can fire.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ParameterAssistant
{
	/// <summary>
	/// Holds the controls of one settings panel and reads and writes every setting directly in the
	/// Form1 instance given to the constructor. Apart from the Escape flag, no setting value is
	/// kept in this class itself.
	/// </summary>
	internal class cs08_DI_OPTION
	{
		/// <summary>
		/// The owning form. It holds all stored settings (DI modes and channels, analog output
		/// kinds and limits, alarm currents, communication and RUN/RST indices). It also provides
		/// the helpers used here, such as Get_SubString, Convert_Input_to_disit_Value and
		/// Convert_disit_to_Text.
		/// </summary>
		private Form1 _form1;
		/// <summary>
		/// Created by CreatePanel_DI_OPTION and added to _form1.Base_Panel; it is null until that
		/// method runs. It is public, so code outside this class can reach it.
		/// </summary>
		public System.Windows.Forms.Panel DI_OPTION_Panel;
		/// <summary>
		/// Index 0 holds the DI assignments, 1 the analog outputs, 2 the heater break and loop
		/// alarm, 3 the communication settings and 4 the RUN/RST DI mode. The titles set right
		/// after the layout loop follow this order.
		/// </summary>
		private MyGroupBox[]			DI_OPTION_GroupBox = new MyGroupBox[5];
		/// <summary>
		/// Label 0 is the title and 1–10 are the DI numbers. 11–13 are the analog row captions,
		/// 14–15 the analog column headers, and 16–19 the unit labels beside limit boxes 0–3. 20–25
		/// are the heater alarm captions and units, 26–27 the communication captions, and 28–30 the
		/// RUN/RST caption and its CH1/CH2 headers.
		/// </summary>
		private LabelEx[]				DI_OPTION_Label = new LabelEx[31];
		/// <summary>
		/// 0–9 pick the mode of DI1–DI10, and 10–19 the channel of the same DI (mode index + 10).
		/// 20–21 pick the analog output kinds, 22 the alarm mode, 23 the alarm output, 24 the comm
		/// memory mode, 25 the comm mode kind, and 26–27 the RUN/RST mode for CH1 and CH2. Each
		/// Name is its index written with two digits, which the handlers parse back into this
		/// index.
		/// </summary>
		private ComboBoxEx[]			DI_OPTION_ComboBox = new ComboBoxEx[28];
		/// <summary>
		/// 0 and 1 are the lower and upper limits of analog output 1, 2 and 3 those of output 2, 4
		/// the HBA current and 5 the HLA current. Names are one digit, and for boxes 0–3 i / 2
		/// gives the analog output index.
		/// </summary>
		private TextBoxEx[]			DI_OPTION_TextBox = new TextBoxEx[6];
		/// <summary>
		/// Set by Escape in the text box key handler just before focus is bounced. The LostFocus
		/// that follows sees it, stores nothing, clears it and redisplays the stored value.
		/// </summary>
		private bool Key_Escape_Pushed_flg = false;

		// コンストラクタ
		public cs08_DI_OPTION(Form1 form1)
		{
			//form1にForm1のインスタンスが入っている。
			//なので、これをメンバ変数_form1に入れて置く。
			//_form1.xxxでForm1の変数とかをそのまま使える。
			_form1 = form1;
		}

		// パネルに部品を張る
		public void CreatePanel_DI_OPTION()
		{
			// DI・オプションパネルの部品を置いていく
			//----------------------------------------------------------
			_form1.SuspendLayout();

			// The whole build runs between _form1.SuspendLayout and ResumeLayout(false). Controls
			// are created first, then stored selections are applied, then enable and visibility
			// rules. Handlers are attached at the very end, once every slot of the combo and text
			// box arrays has been filled, because the wiring loops index all 28 combos and all 6
			// text boxes.
			DI_OPTION_Panel	=	new System.Windows.Forms.Panel();

			//treeviewの幅の2ピクセル手前に表示する。
			DI_OPTION_Panel.Location = new System.Drawing.Point(_form1.TreeView1.Size.Width - 2,67);
			DI_OPTION_Panel.Size = new System.Drawing.Size(0, 0);
			DI_OPTION_Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			DI_OPTION_Panel.BackColor = Color.Gainsboro;
			_form1.Base_Panel.Controls.Add(DI_OPTION_Panel);

			// Group boxes are stacked at x 15 with a 10 px gap. Box 0 spans y 45–185, box 1 starts
			// at 195 (185 + 10) and ends at 305, box 2 starts at 315 and ends at 435, box 3 starts
			// at 445, and box 4 at 515 (445 + 60 + 10).
			for (int i = 0; i < 5; i++)
			{
				DI_OPTION_GroupBox[i]	=	new MyGroupBox();
				switch (i)
				{
					case 0:
						DI_OPTION_GroupBox[i].Location	 = new System.Drawing.Point(15,45);
						DI_OPTION_GroupBox[i].Size = new System.Drawing.Size(480,140);
						break;
					case 1:
						DI_OPTION_GroupBox[i].Location	 = new System.Drawing.Point(15,195);
						DI_OPTION_GroupBox[i].Size = new System.Drawing.Size(480,110);
						break;
					case 2:
						DI_OPTION_GroupBox[i].Location	 = new System.Drawing.Point(15,315);
						DI_OPTION_GroupBox[i].Size = new System.Drawing.Size(480,120);
						break;
					case 3:
						DI_OPTION_GroupBox[i].Location	 = new System.Drawing.Point(15,445);
						DI_OPTION_GroupBox[i].Size = new System.Drawing.Size(480,60);
						break;
					case 4:
						DI_OPTION_GroupBox[i].Location	 = new System.Drawing.Point(15,515);
						DI_OPTION_GroupBox[i].Size = new System.Drawing.Size(480,70);
						break;
				}
				DI_OPTION_Panel.Controls.Add(DI_OPTION_GroupBox[i]);
			}

			DI_OPTION_GroupBox[0].Text = "DI";
			DI_OPTION_GroupBox[1].Text = Properties.Resources.id_cs08_Analog_Output;		//アナログ出力
			_form1.dummy_txt = "アナログ出力";
			DI_OPTION_GroupBox[2].Text = Properties.Resources.id_cs08_HB_HL_Alarm;			//ヒータ断線／ループ警報
			_form1.dummy_txt = "ヒータ断線／ループ警報";

			DI_OPTION_GroupBox[3].Text = Properties.Resources.id_cs08_Comm_Setting;		//通信設定
			_form1.dummy_txt = "通信設定";

			DI_OPTION_GroupBox[4].Text = Properties.Resources.id_cs08_RUN_RST_DI_Mode;		//RUN/RST_DIモード
			_form1.dummy_txt = "RUN/RST_DIモード";

			// Each label is placed into the group box its index belongs to. Only label 0, the
			// bordered title, goes straight onto the panel above group box 0.
			for (int i = 0; i < 31; i++)
			{
				DI_OPTION_Label[i]	=	new LabelEx();
				switch (i)
				{
					case 0:							// DI・オプション
						DI_OPTION_Label[i].Font	=	new System.Drawing.Font(_form1.Title_Font, _form1.Title_Font_Size ,System.Drawing.FontStyle.Bold);
						DI_OPTION_Label[i].Location	 = new System.Drawing.Point(15,10);
						DI_OPTION_Label[i].Size = new System.Drawing.Size(480, 25);
						DI_OPTION_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						DI_OPTION_Label[i].TextAlign	= System.Drawing.ContentAlignment.TopCenter;
						DI_OPTION_Label[i].BackColor = Color.White;
						DI_OPTION_Panel.Controls.Add(DI_OPTION_Label[i]);
						break;
					case 1:									// DI1
					case 2:									// DI2
					case 3:									// DI3
					case 4:									// DI4
					case 5:									// DI5
						// DI1–DI5 form the left column at x 15, 21 px apart: DI1 (i=1) at y 25 + 0
						// - 3 = 22, DI5 at 25 + 84 - 3 = 106. Mode combos 0–4 use the same row
						// formula, so each label lines up with its combo.
						DI_OPTION_Label[i].Location	 = new System.Drawing.Point(15, 25 + ((i - 1) * 21) - 3);
						DI_OPTION_Label[i].Size = new System.Drawing.Size(35, 20);
						DI_OPTION_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						DI_OPTION_Label[i].TextAlign	= System.Drawing.ContentAlignment.MiddleRight;
						DI_OPTION_GroupBox[0].Controls.Add(DI_OPTION_Label[i]);
						break;
					case 6:									// DI６
					case 7:									// DI７
					case 8:									// DI８
					case 9:									// DI９
					case 10:								// DI10
						// DI6–DI10 repeat the same rows in a right column at x 245, lining up with
						// mode combos 5–9 at x 290 and channel combos 15–19 at x 385.
						DI_OPTION_Label[i].Location	 = new System.Drawing.Point(245, 25 + ((i - 6) * 21) - 3);
						DI_OPTION_Label[i].Size = new System.Drawing.Size(35, 20);
						DI_OPTION_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						DI_OPTION_Label[i].TextAlign	= System.Drawing.ContentAlignment.MiddleRight;
						DI_OPTION_GroupBox[0].Controls.Add(DI_OPTION_Label[i]);
						break;
					case 11:								//出力の種類
						// The kind caption lands at y 40 - 3 = 37, the row of combos 20 and 21.
						DI_OPTION_Label[i].Location	 = new System.Drawing.Point(15, 40 + ((i - 11) * 20) - 3);
						DI_OPTION_Label[i].Size = new System.Drawing.Size(90, 20);
						DI_OPTION_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						DI_OPTION_Label[i].TextAlign	= System.Drawing.ContentAlignment.MiddleLeft;
						DI_OPTION_GroupBox[1].Controls.Add(DI_OPTION_Label[i]);
						break;
					case 12:								//下限値(L)
					case 13:								//上限値(H)
						// Lower and upper captions use 41 with i - 11 = 1 and 2, giving y 58 and
						// 78: the same rows as text boxes 0–3, which sit at 61 + k*20 - 3.
						DI_OPTION_Label[i].Location	 = new System.Drawing.Point(15, 41 + ((i - 11) * 20) - 3);
						DI_OPTION_Label[i].Size = new System.Drawing.Size(90, 19);
						DI_OPTION_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						DI_OPTION_Label[i].TextAlign	= System.Drawing.ContentAlignment.MiddleLeft;
						DI_OPTION_GroupBox[1].Controls.Add(DI_OPTION_Label[i]);
						break;
					case 14:								//アナログ出力1
					case 15:								//アナログ出力2
						DI_OPTION_Label[i].Font	=	new System.Drawing.Font(_form1.Param_Font, 9, System.Drawing.FontStyle.Underline);
						// Column headers are at x 110 and 250 (110 + 140), above combos 20 and 21
						// at x 115 and 255.
						DI_OPTION_Label[i].Location	 = new System.Drawing.Point(110 + ((i - 14) * 140), 18);
						DI_OPTION_Label[i].Size = new System.Drawing.Size(100, 19);
						DI_OPTION_Label[i].TextAlign	= System.Drawing.ContentAlignment.MiddleCenter;
						DI_OPTION_GroupBox[1].Controls.Add(DI_OPTION_Label[i]);
						break;
					case 16:								//第1回路単位
					case 17:
						// Unit labels 16 and 17 sit at x 205, just right of text boxes 0 and 1 (x
						// 115, width 85, ending at 200). Show_TextBox rewrites their text whenever
						// the stored kind changes.
						DI_OPTION_Label[i].Location	 = new System.Drawing.Point(205, 61 + ((i - 16) * 20) - 3);
						DI_OPTION_Label[i].Size = new System.Drawing.Size(35, 19);
						DI_OPTION_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						DI_OPTION_Label[i].TextAlign	= System.Drawing.ContentAlignment.MiddleLeft;
						DI_OPTION_GroupBox[1].Controls.Add(DI_OPTION_Label[i]);
						break;
					case 18:								//第2回路単位
					case 19:
						// Unit labels 18 and 19 belong to output 2, right of text boxes 2 and 3 (x
						// 255 to 340).
						DI_OPTION_Label[i].Location	 = new System.Drawing.Point(345, 61 + ((i - 18) * 20) - 3);
						DI_OPTION_Label[i].Size = new System.Drawing.Size(35, 19);
						DI_OPTION_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						DI_OPTION_Label[i].TextAlign	= System.Drawing.ContentAlignment.MiddleLeft;
						DI_OPTION_GroupBox[1].Controls.Add(DI_OPTION_Label[i]);
						break;
					case 20:								//ヒータ断線警報電流値(HBA)
					case 21:								//ヒータループ警報電流値(HLA)
						// HBA and HLA captions at y 25 and 45 line up with text boxes 4 and 5,
						// which use the same 25 + k*20 rows at x 210.
						DI_OPTION_Label[i].Location	 = new System.Drawing.Point(15, 25 + ((i - 20) * 20));
						DI_OPTION_Label[i].Size = new System.Drawing.Size(185, 19);
						DI_OPTION_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						DI_OPTION_Label[i].TextAlign	= System.Drawing.ContentAlignment.MiddleLeft;
						DI_OPTION_GroupBox[2].Controls.Add(DI_OPTION_Label[i]);
						break;
					case 22:
					case 23:								//表示単位
						// Labels 22 and 23 hold the unit "A" for the two currents, placed at x 300
						// just past the boxes (210 + 85 = 295).
						DI_OPTION_Label[i].Location	 = new System.Drawing.Point(300,25 + ((i - 22) * 20));
						DI_OPTION_Label[i].Size = new System.Drawing.Size(20, 19);
						DI_OPTION_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						DI_OPTION_Label[i].TextAlign	= System.Drawing.ContentAlignment.MiddleLeft;
						DI_OPTION_GroupBox[2].Controls.Add(DI_OPTION_Label[i]);
						break;
					case 24:								//警報モード
						DI_OPTION_Label[i].Location	 = new System.Drawing.Point(15,65);
						DI_OPTION_Label[i].Size = new System.Drawing.Size(185,20);
						DI_OPTION_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						DI_OPTION_Label[i].TextAlign	= System.Drawing.ContentAlignment.MiddleLeft;
						DI_OPTION_GroupBox[2].Controls.Add(DI_OPTION_Label[i]);
						break;
					case 25:								//警報出力の選択
						DI_OPTION_Label[i].Location	 = new System.Drawing.Point(15,86);
						DI_OPTION_Label[i].Size = new System.Drawing.Size(185,20);
						DI_OPTION_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						DI_OPTION_Label[i].TextAlign	= System.Drawing.ContentAlignment.MiddleLeft;
						DI_OPTION_GroupBox[2].Controls.Add(DI_OPTION_Label[i]);
						break;
					case 26:								//通信メモリモード
					case 27:								//通信モード種類
						// The memory mode caption is at x 15 and the comm mode kind caption at 245
						// (15 + 230), left of combos 24 (x 145) and 25 (x 375).
						DI_OPTION_Label[i].Location	 = new System.Drawing.Point(15 + ((i - 26) * 230), 25);
						DI_OPTION_Label[i].Size = new System.Drawing.Size(120,20);
						DI_OPTION_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						DI_OPTION_Label[i].TextAlign	= System.Drawing.ContentAlignment.MiddleLeft;
						DI_OPTION_GroupBox[3].Controls.Add(DI_OPTION_Label[i]);
						break;
					case 28:								//RUN/RST_MODE
						DI_OPTION_Label[i].Location	 = new System.Drawing.Point(15,37);
						DI_OPTION_Label[i].Size = new System.Drawing.Size(120,20);
						DI_OPTION_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						DI_OPTION_Label[i].TextAlign	= System.Drawing.ContentAlignment.MiddleLeft;
						DI_OPTION_GroupBox[4].Controls.Add(DI_OPTION_Label[i]);
						break;
					case 29:								//CH1
					case 30:								//CH2
						DI_OPTION_Label[i].Font	=	new System.Drawing.Font(_form1.Param_Font, 9, System.Drawing.FontStyle.Underline);
						// Channel headers at x 145 and 245 sit over RUN/RST combos 26 and 27,
						// which use the same 100 px step.
						DI_OPTION_Label[i].Location	 = new System.Drawing.Point(145 + ((i - 29) * 100), 15);
						DI_OPTION_Label[i].Size = new System.Drawing.Size(85,20);
						DI_OPTION_Label[i].TextAlign	= System.Drawing.ContentAlignment.MiddleCenter;
						DI_OPTION_GroupBox[4].Controls.Add(DI_OPTION_Label[i]);
						break;
				}// switch
			}// for

			DI_OPTION_Label[0].Text = "DI / OPTION";
			// DI labels show the plain numbers 1–10. A label index equals its DI number, one more
			// than the index of that DI's mode combo.
			for (int i = 1; i <= 5;i++)
			{
				DI_OPTION_Label[i].Text = i.ToString();
			}
			for (int i = 6; i <= 10; i++)
			{
				DI_OPTION_Label[i].Text = i.ToString();
			}
			DI_OPTION_Label[11].Text = Properties.Resources.id_cs08_Kind_of_Output;				//出力の種類
			_form1.dummy_txt = "出力の種類";
			DI_OPTION_Label[12].Text = Properties.Resources.id_cs08_Lower_Limit;					//下限値(L)
			_form1.dummy_txt = "下限値(L)";
			DI_OPTION_Label[13].Text = Properties.Resources.id_cs08_Upper_Limit;					//上限値(H)
			_form1.dummy_txt = "上限値(H)";
			DI_OPTION_Label[14].Text = Properties.Resources.id_cs08_Analog_Output_1;				//アナログ出力1
			_form1.dummy_txt = "アナログ出力1";
			DI_OPTION_Label[15].Text = Properties.Resources.id_cs08_Analog_Output_2;				//アナログ出力2
			_form1.dummy_txt = "アナログ出力2";
			DI_OPTION_Label[20].Text = Properties.Resources.id_cs08_HBA;											//ヒータ断線警報電流値(HBA)
			_form1.dummy_txt = "ヒータ断線警報電流値(HBA)";
			DI_OPTION_Label[21].Text = Properties.Resources.id_cs08_HLA;				//ヒータループ警報電流値(HLA)
			_form1.dummy_txt = "ヒータループ警報電流値(HLA)";
			DI_OPTION_Label[22].Text = "A";
			DI_OPTION_Label[23].Text = "A";
			DI_OPTION_Label[24].Text = Properties.Resources.id_cs08_Alarm_Mode;						//警報モード
			_form1.dummy_txt = "警報モード";
			DI_OPTION_Label[25].Text = Properties.Resources.id_cs08_HB_Detection;				//警報出力の選択
			_form1.dummy_txt = "警報出力の選択";
			DI_OPTION_Label[26].Text = Properties.Resources.id_cs08_Comm_Memory_Mode;			//通信メモリモード
			_form1.dummy_txt = "通信メモリモード";
			DI_OPTION_Label[27].Text = Properties.Resources.id_cs08_Kind_of_Comm_Mode;			//通信モード種類
			_form1.dummy_txt = "通信モード種類";
			DI_OPTION_Label[28].Text = "RUN/RST_MODE";
			DI_OPTION_Label[29].Text = "CH1";
			DI_OPTION_Label[30].Text = "CH2";
			// Combos 0–19 are built in one loop: 0–9 choose the mode of DI i+1, 10–19 the channel
			// of DI (i - 10) + 1. Combos 20–27 are built later, since their lists depend on other
			// settings.
			for (int i = 0; i < 20; i++)
			{
				DI_OPTION_ComboBox[i] = new ComboBoxEx();

				// Two-digit names such as "07" or "17" let every combo handler recover the array
				// index with Get_SubString(Name, 0, 2).
				DI_OPTION_ComboBox[i].Name = i.ToString("00");
				DI_OPTION_ComboBox[i].Font = new System.Drawing.Font(_form1.Param_Font,_form1.Param_Font_Size,System.Drawing.FontStyle.Regular);
				switch (i)
				{
					case 0:
					case 1:
					case 2:
					case 3:
					case 4:
					case 5:
					case 6:
					case 7:
					case 8:
					case 9:
						DI_OPTION_ComboBox[i].Size = new System.Drawing.Size(90, 19);
						DI_OPTION_ComboBox[i].BorderColor = Color.Gray;
						DI_OPTION_ComboBox[i].FlatStyle = FlatStyle.Flat;
						DI_OPTION_ComboBox[i].BorderStyle = ButtonBorderStyle.Solid;
						DI_OPTION_ComboBox[i].DropDownStyle = ComboBoxStyle.DropDownList;
						switch (i)
						{
							case 0:
							case 1:
							case 2:
							case 3:
							case 4:
								// Combo i = 0–4 sits at x 60 on row 22 + 21*i; for example DI3
								// (i=2) lands at y 64, the same row as label 3.
								DI_OPTION_ComboBox[i].Location = new System.Drawing.Point(60, 25 + (i * 21) - 3);
								break;
							case 5:
							case 6:
							case 7:
							case 8:
							case 9:
								DI_OPTION_ComboBox[i].Location = new System.Drawing.Point(290, 25 + ((i-5) * 21) - 3);
								break;
						}
						// Product types 0, 2, 4 and 5 take the SR23 lists and types 1, 3, 6 and 7
						// the FP23 lists; the same split recurs in every handler below. Any other
						// type adds no items, so the FindString after this switch yields -1 and
						// nothing is selected.
						switch (_form1.cs51_ProductType_Value)
						{
							case 0:
							case 2:
							case 4:
							case 5:
								switch (_form1.cs08_ComboBox_Text_DI_Mode[i])
								{
									// A DI stored as EXTRA_SV, a follower of DI7 set to EXT_SV,
									// gets the one-item EXT_SV list from Mode 1.
									case "EXTRA_SV":
										Refresh_SR23_DI_MODE_ComboBox(i, 1);
										break;

									// Stored codes P2 and P3 mark DIs taken over by a preset on
									// DI2, and these DIs get the three Preset items.
									case "P2":
									case "P3":
										Refresh_SR23_DI_MODE_ComboBox(i, 2);
										break;

									// Free SR23 inputs: types 0, 4 and 5 start with the full list
									// (Mode 3). Type 2 starts with the filtered list (Mode 0),
									// which drops modes other DIs already hold.
									default:
										switch (_form1.cs51_ProductType_Value)
										{
											case 0:
											case 4:
											case 5:
												Refresh_SR23_DI_MODE_ComboBox(i, 3);
												break;
											case 2:
												Refresh_SR23_DI_MODE_ComboBox(i, 0);
												break;
										}
										break;
								}
								break;
							case 1:
							case 3:
							case 6:
							case 7:
								switch (_form1.cs08_ComboBox_Text_DI_Mode[i])
								{
									// FP23 codes "2" to "5" and "5B" mark DIs consumed by a PTN
									// leader on DI5 or DI8, so they get the PTN list (Mode 1).
									case "2":
									case "3":
									case "4":
									case "5":
									case "5B":
										Refresh_FP23_DI_MODE_ComboBox(i, 1);
										break;

									case "P2":
									case "P3":
										Refresh_FP23_DI_MODE_ComboBox(i, 2);
										break;

									// Free FP23 inputs: types 1 and 6 start with the full list,
									// types 3 and 7 with the filtered one.
									default:
										switch (_form1.cs51_ProductType_Value)
										{
											case 1:
											case 6:
												Refresh_FP23_DI_MODE_ComboBox(i, 3);
												break;
											case 3:
											case 7:
												Refresh_FP23_DI_MODE_ComboBox(i, 0);
												break;
										}
										break;
								}
								break;
						}
						// FindString returns the first item that starts with the text, ignoring
						// case, or -1, which leaves no selection. "ACT" finds ACT because it comes
						// before ACT2. Stored codes such as P2 or "3" match no item here; they are
						// mapped to display items in the DI hardware switch further down.
						DI_OPTION_ComboBox[i].SelectedIndex = DI_OPTION_ComboBox[i].FindString(_form1.cs08_ComboBox_Text_DI_Mode[i]);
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
						switch (i)
						{
							case 10:
							case 11:
							case 12:
							case 13:
							case 14:
								// Channel combos 10–14 sit at x 155 and 15–19 at x 385, on the
								// same rows as their mode combos.
								DI_OPTION_ComboBox[i].Location = new System.Drawing.Point(155, 25 + ((i-10) * 21) - 3);
								break;
							case 15:
							case 16:
							case 17:
							case 18:
							case 19:
								DI_OPTION_ComboBox[i].Location = new System.Drawing.Point(385, 25 + ((i-15) * 21) - 3);
								break;
						}
						DI_OPTION_ComboBox[i].Size = new System.Drawing.Size(80, 19);
						DI_OPTION_ComboBox[i].BorderColor = Color.Gray;
						DI_OPTION_ComboBox[i].FlatStyle = FlatStyle.Flat;
						DI_OPTION_ComboBox[i].BorderStyle = ButtonBorderStyle.Solid;
						DI_OPTION_ComboBox[i].DropDownStyle = ComboBoxStyle.DropDownList;
						// Each channel combo offers CH1, CH2 and CH1+2 and selects the stored
						// channel of DI (i - 10) + 1.
						DI_OPTION_ComboBox[i].SelectedIndex = -1;
						DI_OPTION_ComboBox[i].Items.Clear();
						DI_OPTION_ComboBox[i].Items.Add("CH1");
						DI_OPTION_ComboBox[i].Items.Add("CH2");
						DI_OPTION_ComboBox[i].Items.Add("CH1+2");
						DI_OPTION_ComboBox[i].SelectedIndex = DI_OPTION_ComboBox[i].FindString(_form1.cs08_ComboBox_Text_CH[i - 10]);
						DI_OPTION_GroupBox[0].Controls.Add(DI_OPTION_ComboBox[i]);
						break;
				}// switch

			}// for

			// アナログ出力に関する ComboBox 20 along 21
			DI_OPTION_ComboBox[20] = new ComboBoxEx();
			// Combo 20 picks what analog output 1 carries. Its items depend on the input selection
			// index and, for index 2, on the product type; values not listed in the switch leave
			// the list empty.
			DI_OPTION_ComboBox[20].Name = "20";
			DI_OPTION_ComboBox[20].Location = new System.Drawing.Point(115, 37);
			DI_OPTION_ComboBox[20].Size = new System.Drawing.Size(85, 19);
			DI_OPTION_ComboBox[20].Font = new System.Drawing.Font(_form1.Param_Font,_form1.Param_Font_Size,System.Drawing.FontStyle.Regular);
			DI_OPTION_ComboBox[20].BorderColor = Color.Gray;
			DI_OPTION_ComboBox[20].FlatStyle = FlatStyle.Flat;
			DI_OPTION_ComboBox[20].BorderStyle = ButtonBorderStyle.Solid;
			DI_OPTION_ComboBox[20].DropDownStyle = ComboBoxStyle.DropDownList;

			// アナログ出力に関する ComboBox 20
			switch (_form1.cs01_RadioButton_SelectIndex_Input)
			{
				// Input index 0 or 1 with output index 0 gives PV, SV, DEV and OUT1. Posi is added
				// only for an MS product code with servo feedback potentiometer index 1, and
				// output index 1 adds OUT2 instead. Input index 3, and index 2 with type 2, insert
				// the CH2 kinds before OUT2.
				case 0:
				case 1:
					switch (_form1.cs01_RadioButton_SelectIndex_Output)
					{
						case 0:
							DI_OPTION_ComboBox[20].Items.Add("PV");
							DI_OPTION_ComboBox[20].Items.Add("SV");
							DI_OPTION_ComboBox[20].Items.Add("DEV");
							DI_OPTION_ComboBox[20].Items.Add("OUT1");
							if (_form1.cs01_ComboBox_Text_ProductCode[0] == "MS" && _form1.cs09_ComboBox_SelectIndex_Servo_FB_POT == 1) DI_OPTION_ComboBox[20].Items.Add("Posi");
							break;
						case 1:
							DI_OPTION_ComboBox[20].Items.Add("PV");
							DI_OPTION_ComboBox[20].Items.Add("SV");
							DI_OPTION_ComboBox[20].Items.Add("DEV");
							DI_OPTION_ComboBox[20].Items.Add("OUT1");
							DI_OPTION_ComboBox[20].Items.Add("OUT2");
							break;
					}
					break;

				case 2:
					switch (_form1.cs51_ProductType_Value)
					{
						case 0:
						case 4:
						case 5:
							DI_OPTION_ComboBox[20].Items.Add("PV");
							DI_OPTION_ComboBox[20].Items.Add("SV");
							DI_OPTION_ComboBox[20].Items.Add("DEV");
							DI_OPTION_ComboBox[20].Items.Add("OUT1");
							DI_OPTION_ComboBox[20].Items.Add("OUT2");
							break;
						case 2:
							DI_OPTION_ComboBox[20].Items.Add("PV");
							DI_OPTION_ComboBox[20].Items.Add("SV");
							DI_OPTION_ComboBox[20].Items.Add("DEV");
							DI_OPTION_ComboBox[20].Items.Add("OUT1");
							DI_OPTION_ComboBox[20].Items.Add("CH2_PV");
							DI_OPTION_ComboBox[20].Items.Add("CH2_SV");
							DI_OPTION_ComboBox[20].Items.Add("CH2_DEV");
							DI_OPTION_ComboBox[20].Items.Add("OUT2");
							break;
					}
					break;

				case 3:
					DI_OPTION_ComboBox[20].Items.Add("PV");
					DI_OPTION_ComboBox[20].Items.Add("SV");
					DI_OPTION_ComboBox[20].Items.Add("DEV");
					DI_OPTION_ComboBox[20].Items.Add("OUT1");
					DI_OPTION_ComboBox[20].Items.Add("CH2_PV");
					DI_OPTION_ComboBox[20].Items.Add("CH2_SV");
					DI_OPTION_ComboBox[20].Items.Add("CH2_DEV");
					DI_OPTION_ComboBox[20].Items.Add("OUT2");
					break;
			}
			DI_OPTION_GroupBox[1].Controls.Add(DI_OPTION_ComboBox[20]);
			// Selects the stored kind. It is selected again after the DI section, right before
			// Show_TextBox(0) and Show_TextBox(1) read the same stored kind.
			DI_OPTION_ComboBox[20].SelectedIndex = DI_OPTION_ComboBox[20].FindString(_form1.cs08_Analog_Output[0].ComboBox_Text_Kind_Of_Output);

			// アナログ出力に関する TextBox 0 alond 3
			for (int i = 0; i < 2; i++)
			{
				DI_OPTION_TextBox[i]	=	new TextBoxEx();
				switch (i)
				{
					case 0:
					case 1:
						DI_OPTION_TextBox[i].Name = i.ToString("0");
						// Text boxes 0 and 1 hold output 1's lower and upper limit at x 115, y 58
						// and 78. AutoSize is off so the 19 px height holds.
						DI_OPTION_TextBox[i].Location	 = new System.Drawing.Point(115, 61 + (i * 20) - 3);
						DI_OPTION_TextBox[i].Size = new System.Drawing.Size(85, 19);
						DI_OPTION_TextBox[i].AutoSize=false;
						DI_OPTION_TextBox[i].TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
						DI_OPTION_TextBox[i].BorderStyle = BorderStyle.FixedSingle;
						DI_OPTION_TextBox[i].Font = new System.Drawing.Font(_form1.Param_Font,_form1.Param_Font_Size,System.Drawing.FontStyle.Regular);
						DI_OPTION_GroupBox[1].Controls.Add(DI_OPTION_TextBox[i]);
						break;
				}// switch
			}// for
			// Combo 21 repeats the rules of combo 20 for analog output 2 and selects from
			// cs08_Analog_Output[1].
			DI_OPTION_ComboBox[21] = new ComboBoxEx();
			DI_OPTION_ComboBox[21].Name = "21";
			DI_OPTION_ComboBox[21].Location = new System.Drawing.Point(255, 37);
			DI_OPTION_ComboBox[21].Size = new System.Drawing.Size(85, 19);
			DI_OPTION_ComboBox[21].Font = new System.Drawing.Font(_form1.Param_Font,_form1.Param_Font_Size,System.Drawing.FontStyle.Regular);
			DI_OPTION_ComboBox[21].BorderColor = Color.Gray;
			DI_OPTION_ComboBox[21].FlatStyle = FlatStyle.Flat;
			DI_OPTION_ComboBox[21].BorderStyle = ButtonBorderStyle.Solid;
			DI_OPTION_ComboBox[21].DropDownStyle = ComboBoxStyle.DropDownList;

			switch (_form1.cs01_RadioButton_SelectIndex_Input)
			{
				case 0:
				case 1:
					switch (_form1.cs01_RadioButton_SelectIndex_Output)
					{
						case 0:
							DI_OPTION_ComboBox[21].Items.Add("PV");
							DI_OPTION_ComboBox[21].Items.Add("SV");
							DI_OPTION_ComboBox[21].Items.Add("DEV");
							DI_OPTION_ComboBox[21].Items.Add("OUT1");
							if (_form1.cs01_ComboBox_Text_ProductCode[0] == "MS" && _form1.cs09_ComboBox_SelectIndex_Servo_FB_POT == 1) DI_OPTION_ComboBox[21].Items.Add("Posi");
							break;
						case 1:
							DI_OPTION_ComboBox[21].Items.Add("PV");
							DI_OPTION_ComboBox[21].Items.Add("SV");
							DI_OPTION_ComboBox[21].Items.Add("DEV");
							DI_OPTION_ComboBox[21].Items.Add("OUT1");
							DI_OPTION_ComboBox[21].Items.Add("OUT2");
							break;
					}
					break;

				case 2:
					switch (_form1.cs51_ProductType_Value)
					{
						case 0:
						case 4:
						case 5:
							DI_OPTION_ComboBox[21].Items.Add("PV");
							DI_OPTION_ComboBox[21].Items.Add("SV");
							DI_OPTION_ComboBox[21].Items.Add("DEV");
							DI_OPTION_ComboBox[21].Items.Add("OUT1");
							DI_OPTION_ComboBox[21].Items.Add("OUT2");
							break;
						case 2:
							DI_OPTION_ComboBox[21].Items.Add("PV");
							DI_OPTION_ComboBox[21].Items.Add("SV");
							DI_OPTION_ComboBox[21].Items.Add("DEV");
							DI_OPTION_ComboBox[21].Items.Add("OUT1");
							DI_OPTION_ComboBox[21].Items.Add("CH2_PV");
							DI_OPTION_ComboBox[21].Items.Add("CH2_SV");
							DI_OPTION_ComboBox[21].Items.Add("CH2_DEV");
							DI_OPTION_ComboBox[21].Items.Add("OUT2");
							break;
					}
					break;

				case 3:
					DI_OPTION_ComboBox[21].Items.Add("PV");
					DI_OPTION_ComboBox[21].Items.Add("SV");
					DI_OPTION_ComboBox[21].Items.Add("DEV");
					DI_OPTION_ComboBox[21].Items.Add("OUT1");
					DI_OPTION_ComboBox[21].Items.Add("CH2_PV");
					DI_OPTION_ComboBox[21].Items.Add("CH2_SV");
					DI_OPTION_ComboBox[21].Items.Add("CH2_DEV");
					DI_OPTION_ComboBox[21].Items.Add("OUT2");
					break;
			}
			DI_OPTION_GroupBox[1].Controls.Add(DI_OPTION_ComboBox[21]);
			DI_OPTION_ComboBox[21].SelectedIndex = DI_OPTION_ComboBox[21].FindString(_form1.cs08_Analog_Output[1].ComboBox_Text_Kind_Of_Output);

			//	下段
			for (int i = 2; i < 4; i++)
			{
				DI_OPTION_TextBox[i]	=	new TextBoxEx();
				switch (i)
				{
					case 2:
					case 3:
						DI_OPTION_TextBox[i].Name = i.ToString("0");
						// Text boxes 2 and 3 hold output 2's limits at x 255, on the same rows as
						// boxes 0 and 1.
						DI_OPTION_TextBox[i].Location = new System.Drawing.Point(255, 61 + ((i - 2) * 20) - 3);
						DI_OPTION_TextBox[i].Size = new System.Drawing.Size(85, 19);
						DI_OPTION_TextBox[i].AutoSize = false;
						DI_OPTION_TextBox[i].TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
						DI_OPTION_TextBox[i].BorderStyle = BorderStyle.FixedSingle;
						DI_OPTION_TextBox[i].Font = new System.Drawing.Font(_form1.Param_Font, _form1.Param_Font_Size, System.Drawing.FontStyle.Regular);
						DI_OPTION_GroupBox[1].Controls.Add(DI_OPTION_TextBox[i]);
						break;
				}// switch
			}// for

			// ヒータ断線ヒータループ警報
			for (int i = 4; i < 6; i++)
			{
				DI_OPTION_TextBox[i]	=	new TextBoxEx();
				switch (i)
				{
					case 4:						//ヒータ断線警報電流値(HBA)
					case 5:						//ヒータループ警報電流値(HLA)
						DI_OPTION_TextBox[i].Name = i.ToString("0");
						// Text boxes 4 and 5 hold the HBA and HLA currents at y 25 and 45 in group
						// box 2.
						DI_OPTION_TextBox[i].Location = new System.Drawing.Point(210, 25 + ((i-4) * 20));
						DI_OPTION_TextBox[i].Size = new System.Drawing.Size(85, 19);
						DI_OPTION_TextBox[i].AutoSize=false;
						DI_OPTION_TextBox[i].TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
						DI_OPTION_TextBox[i].BorderStyle = BorderStyle.FixedSingle;
						DI_OPTION_TextBox[i].Font = new System.Drawing.Font(_form1.Param_Font,_form1.Param_Font_Size,System.Drawing.FontStyle.Regular);
						DI_OPTION_GroupBox[2].Controls.Add(DI_OPTION_TextBox[i]);
						break;
				}// switch
			}// for
			// 警報モード、警報出力、通信設定、RUN/RST_DIモードの ComboBox
			for (int i = 22; i < 28; i++)
			{
				// Combos 22–27 carry fixed item lists. Each gets its stored index from Form1 right
				// after this loop.
				DI_OPTION_ComboBox[i] = new ComboBoxEx();
				DI_OPTION_ComboBox[i].Name = i.ToString("00");
				DI_OPTION_ComboBox[i].Font = new System.Drawing.Font(_form1.Param_Font,_form1.Param_Font_Size,System.Drawing.FontStyle.Regular);

				switch (i)
				{
					case 22:					//警報モード
						DI_OPTION_ComboBox[i].Location = new System.Drawing.Point(210,65);
						DI_OPTION_ComboBox[i].Size = new System.Drawing.Size(85, 19);
						DI_OPTION_ComboBox[i].BorderColor = Color.Gray;
						DI_OPTION_ComboBox[i].FlatStyle = FlatStyle.Flat;
						DI_OPTION_ComboBox[i].BorderStyle = ButtonBorderStyle.Solid;
						DI_OPTION_ComboBox[i].DropDownStyle = ComboBoxStyle.DropDownList;
						DI_OPTION_ComboBox[i].Items.Add("Lock");
						DI_OPTION_ComboBox[i].Items.Add("Real");
						// Index 0 is only a default; the stored index assigned after the loop
						// replaces it.
						DI_OPTION_ComboBox[i].SelectedIndex = 0;
						DI_OPTION_GroupBox[2].Controls.Add(DI_OPTION_ComboBox[i]);
						break;
					case 23:					//警報出力の選択
						DI_OPTION_ComboBox[i].Location = new System.Drawing.Point(210,86);
						DI_OPTION_ComboBox[i].Size = new System.Drawing.Size(85, 19);
						DI_OPTION_ComboBox[i].BorderColor = Color.Gray;
						DI_OPTION_ComboBox[i].FlatStyle = FlatStyle.Flat;
						DI_OPTION_ComboBox[i].BorderStyle = ButtonBorderStyle.Solid;
						DI_OPTION_ComboBox[i].DropDownStyle = ComboBoxStyle.DropDownList;
						DI_OPTION_ComboBox[i].Items.Add("OUT1");
						DI_OPTION_ComboBox[i].Items.Add("OUT2");
						// Combo 23 gets no default here. The heater alarm rules further down may
						// clear and refill its list.
						DI_OPTION_GroupBox[2].Controls.Add(DI_OPTION_ComboBox[i]);
						break;
					case 24:					//通信メモリモード
						DI_OPTION_ComboBox[i].Location = new System.Drawing.Point(145,25);
						DI_OPTION_ComboBox[i].Size = new System.Drawing.Size(85, 19);
						DI_OPTION_ComboBox[i].BorderColor = Color.Gray;
						DI_OPTION_ComboBox[i].FlatStyle = FlatStyle.Flat;
						DI_OPTION_ComboBox[i].BorderStyle = ButtonBorderStyle.Solid;
						DI_OPTION_ComboBox[i].DropDownStyle = ComboBoxStyle.DropDownList;
						DI_OPTION_ComboBox[i].Items.Add("EEP");
						DI_OPTION_ComboBox[i].Items.Add("RAM");
						DI_OPTION_ComboBox[i].Items.Add("R_E");
						DI_OPTION_ComboBox[i].SelectedIndex = 0;
						DI_OPTION_GroupBox[3].Controls.Add(DI_OPTION_ComboBox[i]);
						break;
					case 25:					//通信モード種類
						DI_OPTION_ComboBox[i].Location = new System.Drawing.Point(375,25);
						DI_OPTION_ComboBox[i].Size = new System.Drawing.Size(85, 19);
						DI_OPTION_ComboBox[i].BorderColor = Color.Gray;
						DI_OPTION_ComboBox[i].FlatStyle = FlatStyle.Flat;
						DI_OPTION_ComboBox[i].BorderStyle = ButtonBorderStyle.Solid;
						DI_OPTION_ComboBox[i].DropDownStyle = ComboBoxStyle.DropDownList;
						DI_OPTION_ComboBox[i].Items.Add("COM1");
						DI_OPTION_ComboBox[i].Items.Add("COM2");
						DI_OPTION_ComboBox[i].SelectedIndex = 0;
						DI_OPTION_GroupBox[3].Controls.Add(DI_OPTION_ComboBox[i]);
						break;
					case 26:					//RUN/RST_MODE CH1,2
					case 27:
						// RUN/RST combos for CH1 and CH2 are placed at x 145 and 245 with the Edge
						// and Level items.
						DI_OPTION_ComboBox[i].Location = new System.Drawing.Point(145 + ((i-26) * 100), 37);
						DI_OPTION_ComboBox[i].Size = new System.Drawing.Size(85, 19);
						DI_OPTION_ComboBox[i].BorderColor = Color.Gray;
						DI_OPTION_ComboBox[i].FlatStyle = FlatStyle.Flat;
						DI_OPTION_ComboBox[i].BorderStyle = ButtonBorderStyle.Solid;
						DI_OPTION_ComboBox[i].DropDownStyle = ComboBoxStyle.DropDownList;
						DI_OPTION_ComboBox[i].Items.Add("Edge");
						DI_OPTION_ComboBox[i].Items.Add("Level");
						DI_OPTION_ComboBox[i].SelectedIndex = 0;
						DI_OPTION_GroupBox[4].Controls.Add(DI_OPTION_ComboBox[i]);
						break;
				}// switch

			}// for

			// Restores the stored indices. SelectedIndex accepts -1 or a valid item index and
			// throws otherwise, so the stored values must stay within 0–1, 0–1, 0–2, 0–1, 0–1 and
			// 0–1.
			DI_OPTION_ComboBox[22].SelectedIndex = _form1.cs08_ComboBox_SelectIndex_HB_Mode;
			DI_OPTION_ComboBox[23].SelectedIndex = _form1.cs08_ComboBox_SelectIndex_Select_Output_Number;
			DI_OPTION_ComboBox[24].SelectedIndex = _form1.cs08_ComboBox_SelectIndex_COM_Memory_Mode;
			DI_OPTION_ComboBox[25].SelectedIndex = _form1.cs08_ComboBox_SelectIndex_Kind_of_COM_Mode;
			DI_OPTION_ComboBox[26].SelectedIndex = _form1.cs08_RUN_RST[0].ComboBox_SelectIndex_RUN_RST_DI_Mode;
			DI_OPTION_ComboBox[27].SelectedIndex = _form1.cs08_RUN_RST[1].ComboBox_SelectIndex_RUN_RST_DI_Mode;

			// DI1～10 の設定
			switch (_form1.cs01_ComboBox_Text_ProductCode[6])
			{
				// DIなし
				case "0":
					// Product code element 6 equal to "0" keeps DI1–DI4 usable and greys out
					// DI5–DI10; "1" and "2" make all ten usable. Any other value matches neither
					// branch and keeps the state built above.
					for (int i = 0;i < 4; i++)
					{
						DI_OPTION_Label[i+1].Enabled = true;
						DI_OPTION_Label[i+1].BackColor = _form1.lbl_Color;

						switch (_form1.cs08_ComboBox_Text_DI_Mode[i])
						{
							case "P2":
							case "P3":
								// A stored P2 or P3 is shown as Preset2 or Preset3:
								// Get_SubString(code, 1, 1) takes the digit ("P3" gives "3"), and
								// FindString("Preset3") finds the item Mode 2 added. Preset
								// followers are locked because DI2's choice controls them.
								DI_OPTION_ComboBox[i].SelectedIndex = DI_OPTION_ComboBox[i].FindString("Preset" + _form1.Get_SubString(_form1.cs08_ComboBox_Text_DI_Mode[i], 1, 1));
								DI_OPTION_ComboBox[i].Enabled = false;
								break;

							default:
								DI_OPTION_ComboBox[i].SelectedIndex = DI_OPTION_ComboBox[i].FindString(_form1.cs08_ComboBox_Text_DI_Mode[i]);
								DI_OPTION_ComboBox[i].Enabled = true;
								break;
						}
						DI_OPTION_ComboBox[i + 10].SelectedIndex = DI_OPTION_ComboBox[i + 10].FindString(_form1.cs08_ComboBox_Text_CH[i]);
						// Channel combos are usable only for input selections 2 and 3. Otherwise,
						// and for REM or LOGIC, they are disabled and greyed.
						if (_form1.cs01_RadioButton_SelectIndex_Input == 2 || _form1.cs01_RadioButton_SelectIndex_Input == 3)
						{
							switch (_form1.cs08_ComboBox_Text_DI_Mode[i])
							{
								case "REM":
								case "LOGIC":
									DI_OPTION_ComboBox[i + 10].Enabled = false;
									DI_OPTION_ComboBox[i + 10].BackColor = Color.Gainsboro;
									DI_OPTION_ComboBox[i + 10].BorderColor = Color.Gainsboro;
									break;

								default:
									DI_OPTION_ComboBox[i+10].Enabled = true;
									break;

							}
						}
						else
						{
							DI_OPTION_ComboBox[i + 10].Enabled = false;
							DI_OPTION_ComboBox[i + 10].BackColor = Color.Gainsboro;
							DI_OPTION_ComboBox[i + 10].BorderColor = Color.Gainsboro;
						}
					}
					// DI5～10 使用できない
					for (int i = 4; i < 10; i++)
					{
						// DI5–DI10 keep their stored modes and channels, which stay selected, but
						// the label, mode combo and channel combo are all disabled and greyed.
						DI_OPTION_Label[i + 1].Enabled = false;
						DI_OPTION_Label[i + 1].BorderStyle = BorderStyle.None;
						DI_OPTION_Label[i + 1].BackColor = Color.Gainsboro;
						DI_OPTION_ComboBox[i].Enabled = false;
						DI_OPTION_ComboBox[i].SelectedIndex = DI_OPTION_ComboBox[i].FindString(_form1.cs08_ComboBox_Text_DI_Mode[i]);
						DI_OPTION_ComboBox[i].BackColor = Color.Gainsboro;
						DI_OPTION_ComboBox[i].BorderColor = Color.Gainsboro;
						DI_OPTION_ComboBox[i + 10].Enabled = false;
						DI_OPTION_ComboBox[i + 10].SelectedIndex = DI_OPTION_ComboBox[i + 10].FindString(_form1.cs08_ComboBox_Text_CH[i]);
						DI_OPTION_ComboBox[i+10].BackColor = Color.Gainsboro;
						DI_OPTION_ComboBox[i+10].BorderColor = Color.Gainsboro;
					}
					break;

				// DIリレー
				case "1":
				case "2":
					for (int i = 0; i < 10; i++)
					{
						DI_OPTION_Label[i+1].Enabled = true;
						DI_OPTION_Label[i+1].BackColor = _form1.lbl_Color;
						switch (_form1.cs08_ComboBox_Text_DI_Mode[i])
						{
							case "2":
							case "3":
							case "4":
							case "5":
								// FP23 follower codes map back to their leader's item: "3" becomes
								// PTN3bit by building "PTN" + code + "bit", and "5B" becomes
								// PTN5BCD. Both stay locked, since the leader owns them.
								DI_OPTION_ComboBox[i].SelectedIndex = DI_OPTION_ComboBox[i].FindString("PTN" + _form1.cs08_ComboBox_Text_DI_Mode[i] + "bit");
								DI_OPTION_ComboBox[i].Enabled = false;
								break;

							case "5B":
								DI_OPTION_ComboBox[i].SelectedIndex = DI_OPTION_ComboBox[i].FindString("PTN5BCD");
								DI_OPTION_ComboBox[i].Enabled = false;
								break;

							case "P2":
							case "P3":
								DI_OPTION_ComboBox[i].SelectedIndex = DI_OPTION_ComboBox[i].FindString("Preset" + _form1.Get_SubString(_form1.cs08_ComboBox_Text_DI_Mode[i], 1, 1));
								DI_OPTION_ComboBox[i].Enabled = false;
								break;

							case "EXTRA_SV":
								// EXTRA_SV followers show their single EXT_SV item and stay locked
								// while DI7 holds EXT_SV.
								DI_OPTION_ComboBox[i].SelectedIndex = DI_OPTION_ComboBox[i].FindString("EXT_SV");
								DI_OPTION_ComboBox[i].Enabled = false;
								break;

							default:
								DI_OPTION_ComboBox[i].SelectedIndex = DI_OPTION_ComboBox[i].FindString(_form1.cs08_ComboBox_Text_DI_Mode[i]);
								DI_OPTION_ComboBox[i].Enabled = true;
								break;
						}
						DI_OPTION_ComboBox[i+10].SelectedIndex = DI_OPTION_ComboBox[i + 10].FindString(_form1.cs08_ComboBox_Text_CH[i]);
						// Besides REM and LOGIC, followers of EXT_SV and PTN leaders keep a locked
						// channel, because the mode handler copies the channel from the leader.
						if (_form1.cs01_RadioButton_SelectIndex_Input == 2 || _form1.cs01_RadioButton_SelectIndex_Input == 3)
						{
							switch (_form1.cs08_ComboBox_Text_DI_Mode[i])
							{
								case "REM":
								case "LOGIC":
								case "EXTRA_SV":
								case "2":
								case "3":
								case "4":
								case "5":
								case "5B":
									DI_OPTION_ComboBox[i+10].Enabled = false;
									break;

								default:
									DI_OPTION_ComboBox[i+10].Enabled = true;
									break;

							}
						}
						else
						{
							DI_OPTION_ComboBox[i + 10].Enabled = false;
						}
					}// for
					break;
			}// switch

			// アナログ出力の設定
			DI_OPTION_ComboBox[20].SelectedIndex = DI_OPTION_ComboBox[20].FindString(_form1.cs08_Analog_Output[0].ComboBox_Text_Kind_Of_Output);
			// Analog output 1 shows its limits and units first. The section is enabled only when
			// product code element 4 is not "0".
			Show_TextBox(0);
			Show_TextBox(1);
			if (	_form1.cs01_ComboBox_Text_ProductCode[4] == "0")
			{
				DI_OPTION_Label[14].Enabled = false;
				DI_OPTION_ComboBox[20].Enabled = false;
				DI_OPTION_TextBox[0].Enabled = false;
				DI_OPTION_TextBox[1].Enabled = false;
				DI_OPTION_Label[16].Enabled = false;
				DI_OPTION_Label[17].Enabled = false;
				DI_OPTION_Label[16].BackColor= Color.Gainsboro;
				DI_OPTION_Label[17].BackColor= Color.Gainsboro;
			}
			else
			{
				DI_OPTION_Label[14].Enabled = true;
				DI_OPTION_ComboBox[20].Enabled = true;
				DI_OPTION_TextBox[0].Enabled = true;
				DI_OPTION_TextBox[1].Enabled = true;
				DI_OPTION_Label[16].Enabled = true;
				DI_OPTION_Label[17].Enabled = true;
				DI_OPTION_Label[16].BackColor= _form1.lbl_Color;
				DI_OPTION_Label[17].BackColor= _form1.lbl_Color;

			}
			DI_OPTION_ComboBox[21].SelectedIndex = DI_OPTION_ComboBox[21].FindString(_form1.cs08_Analog_Output[1].ComboBox_Text_Kind_Of_Output);
			Show_TextBox(2);
			Show_TextBox(3);
			// Output 2 is unavailable when product code element 5 is "0" or "8".
			if (	_form1.cs01_ComboBox_Text_ProductCode[5] == "0" || _form1.cs01_ComboBox_Text_ProductCode[5] == "8")
			{
				DI_OPTION_Label[15].Enabled = false;
				DI_OPTION_ComboBox[21].Enabled = false;
				DI_OPTION_TextBox[2].Enabled = false;
				DI_OPTION_TextBox[3].Enabled = false;
				DI_OPTION_Label[18].Enabled = false;
				DI_OPTION_Label[19].Enabled = false;
				DI_OPTION_Label[18].BackColor= Color.Gainsboro;
				DI_OPTION_Label[19].BackColor= Color.Gainsboro;
			}
			else
			{
				DI_OPTION_Label[15].Enabled = true;
				DI_OPTION_ComboBox[21].Enabled = true;
				DI_OPTION_TextBox[2].Enabled = true;
				DI_OPTION_TextBox[3].Enabled = true;
				DI_OPTION_Label[18].Enabled = true;
				DI_OPTION_Label[19].Enabled = true;
				DI_OPTION_Label[18].BackColor= _form1.lbl_Color;
				DI_OPTION_Label[19].BackColor= _form1.lbl_Color;
			}
			// && binds tighter than ||, so the group is enabled when element 4 is not "0", or when
			// element 5 is neither "0" nor "8", that is, when either output above is enabled. For
			// example, element 4 "0" with element 5 "8" disables the whole group.
			if (	_form1.cs01_ComboBox_Text_ProductCode[4] != "0" || _form1.cs01_ComboBox_Text_ProductCode[5] != "0" && _form1.cs01_ComboBox_Text_ProductCode[5] != "8")
			{
				DI_OPTION_GroupBox[1].Enabled = true;
				DI_OPTION_GroupBox[1].ForeColor = Color.Black;
				DI_OPTION_Label[11].Enabled = true;
				DI_OPTION_Label[12].Enabled = true;
				DI_OPTION_Label[13].Enabled = true;

				DI_OPTION_Label[11].BackColor= _form1.lbl_Color;
				DI_OPTION_Label[12].BackColor= _form1.lbl_Color;
				DI_OPTION_Label[13].BackColor= _form1.lbl_Color;
			}
			else
			{
				DI_OPTION_GroupBox[1].Enabled = false;
				DI_OPTION_GroupBox[1].ForeColor = Color.Gray;
				DI_OPTION_Label[11].Enabled = false;
				DI_OPTION_Label[12].Enabled = false;
				DI_OPTION_Label[13].Enabled = false;
				DI_OPTION_Label[11].BackColor= Color.Gainsboro;
				DI_OPTION_Label[12].BackColor= Color.Gainsboro;
				DI_OPTION_Label[13].BackColor= Color.Gainsboro;
			}
			// Heater current boxes are filled before the alarm group's enable state is decided; a
			// stored 0 shows as OFF.
			Show_TextBox(4);
			Show_TextBox(5);

			DI_OPTION_ComboBox[22].SelectedIndex = _form1.cs08_ComboBox_SelectIndex_HB_Mode;
			DI_OPTION_ComboBox[23].SelectedIndex = _form1.cs08_ComboBox_SelectIndex_Select_Output_Number;
			// Check_HB_Y_P_Status is called on the form before cs08_Check_HB_Y_P_Status_Value is
			// read just below.
			_form1.Check_HB_Y_P_Status();

			//ヒータ断線ヒータループ警報
			if (_form1.cs08_Check_HB_Y_P_Status_Value != 0 && (_form1.cs01_ComboBox_Text_ProductCode[3] == "31" || _form1.cs01_ComboBox_Text_ProductCode[3] == "32"))
			{

				// The alarm group needs a nonzero status value and product code element 3 equal to
				// "31" or "32".
				DI_OPTION_GroupBox[2].Enabled = true;
				DI_OPTION_GroupBox[2].ForeColor = Color.Black;
				DI_OPTION_Label[20].Enabled = true;
				DI_OPTION_Label[21].Enabled = true;
				DI_OPTION_Label[22].Enabled = true;
				DI_OPTION_Label[23].Enabled = true;
				DI_OPTION_Label[24].Enabled = true;

				DI_OPTION_Label[20].BackColor= _form1.lbl_Color;
				DI_OPTION_Label[21].BackColor= _form1.lbl_Color;
				DI_OPTION_Label[22].BackColor= _form1.lbl_Color;
				DI_OPTION_Label[23].BackColor= _form1.lbl_Color;
				DI_OPTION_Label[24].BackColor= _form1.lbl_Color;

				switch (_form1.cs08_Check_HB_Y_P_Status_Value)
				{
					// Status 11 lets the user choose OUT1 or OUT2, while 1 and 10 show the stored
					// choice but lock it. Other nonzero values leave label 25 and combo 23 as
					// built. The list is cleared with SelectedIndex at -1 and refilled before the
					// stored index is applied again.
					case 11:
						DI_OPTION_Label[25].Enabled = true;
						DI_OPTION_Label[25].BackColor= _form1.lbl_Color;
						DI_OPTION_ComboBox[23].Enabled = true;
						DI_OPTION_ComboBox[23].SelectedIndex = -1;
						DI_OPTION_ComboBox[23].Items.Clear();
						DI_OPTION_ComboBox[23].Items.Add("OUT1");
						DI_OPTION_ComboBox[23].Items.Add("OUT2");
						DI_OPTION_ComboBox[23].SelectedIndex = _form1.cs08_ComboBox_SelectIndex_Select_Output_Number;
						break;
					case 1:
					case 10:
						DI_OPTION_Label[25].Enabled = true;
						DI_OPTION_Label[25].BackColor= _form1.lbl_Color;
						DI_OPTION_ComboBox[23].Enabled = false;
						DI_OPTION_ComboBox[23].SelectedIndex = -1;
						DI_OPTION_ComboBox[23].Items.Clear();
						DI_OPTION_ComboBox[23].Items.Add("OUT1");
						DI_OPTION_ComboBox[23].Items.Add("OUT2");
						DI_OPTION_ComboBox[23].SelectedIndex = _form1.cs08_ComboBox_SelectIndex_Select_Output_Number;
						break;
				}
			}
			else
			{
				DI_OPTION_GroupBox[2].Enabled = false;
				DI_OPTION_GroupBox[2].ForeColor = Color.Gray;
				DI_OPTION_Label[20].Enabled = false;
				DI_OPTION_Label[21].Enabled = false;
				DI_OPTION_Label[22].Enabled = false;
				DI_OPTION_Label[23].Enabled = false;
				DI_OPTION_Label[24].Enabled = false;
				DI_OPTION_Label[25].Enabled = false;

				DI_OPTION_Label[20].BackColor= Color.Gainsboro;
				DI_OPTION_Label[21].BackColor= Color.Gainsboro;
				DI_OPTION_Label[22].BackColor= Color.Gainsboro;
				DI_OPTION_Label[23].BackColor= Color.Gainsboro;
				DI_OPTION_Label[24].BackColor= Color.Gainsboro;
				DI_OPTION_Label[25].BackColor= Color.Gainsboro;

				// When the group is disabled, combo 23 shows a single "-" item. The stored output
				// number in Form1 is left unchanged.
				DI_OPTION_ComboBox[23].SelectedIndex = -1;
				DI_OPTION_ComboBox[23].Items.Clear();
				DI_OPTION_ComboBox[23].Items.Add("-");
				DI_OPTION_ComboBox[23].SelectedIndex = 0;
			}

			//通信設定
			switch (_form1.cs51_ProductType_Value)
			{
				// The comm mode kind caption and combo are visible only for product types 2, 3 and
				// 7.
				case 0:
				case 1:
				case 4:
				case 5:
				case 6:
					DI_OPTION_Label[27].Visible = false;
					DI_OPTION_ComboBox[25].Visible = false;
					break;
				case 2:
				case 3:
				case 7:
					DI_OPTION_Label[27].Visible = true;
					DI_OPTION_ComboBox[25].Visible = true;
					break;
			}

			switch (_form1.cs51_ProductType_Value)
			{
				case 3:
				case 7:
					// The RUN/RST group is shown only for types 3 and 7, and its CH2 part is
					// enabled only for input selection 3.
					DI_OPTION_GroupBox[4].Visible = true;
					if(_form1.cs01_RadioButton_SelectIndex_Input == 3)
					{
						DI_OPTION_Label[30].Enabled = true;
						DI_OPTION_ComboBox[27].Enabled = true;
					}else
					{
						DI_OPTION_Label[30].Enabled = false;
						DI_OPTION_ComboBox[27].Enabled = false;
					}
					break;
				default:
					DI_OPTION_GroupBox[4].Visible = false;
					break;
			}

			//イベント
			for (int i = 0; i < 28; i++)
			{
				// Each combo commits on LostFocus. DropDownClosed and PreviewKeyDown only move
				// focus so that LostFocus fires.
				DI_OPTION_ComboBox[i].LostFocus += new System.EventHandler(this.cs08_DI_OPTION_ComboBox_LostFocus);
				DI_OPTION_ComboBox[i].DropDownClosed += new System.EventHandler(this.cs08_DI_OPTION_ComboBox_DropDownClosed);
				DI_OPTION_ComboBox[i].PreviewKeyDown += new PreviewKeyDownEventHandler(this.cs08_DI_OPTION_ComboBox_PreviewKeyDown);
			}//for
			for (int i = 0; i < 6; i++)
			{
				// Text boxes likewise commit on LostFocus; PreviewKeyDown handles Escape, Enter,
				// F2 and arrow navigation.
				DI_OPTION_TextBox[i].LostFocus += new System.EventHandler(this.cs08_DI_OPTION_TextBox_LostFocus);
				DI_OPTION_TextBox[i].PreviewKeyDown += new PreviewKeyDownEventHandler(this.cs08_DI_OPTION_TextBox_PreviewKeyDown);
			}//for

			// ResumeLayout(false) re-enables layout without forcing an immediate layout pass.
			_form1.ResumeLayout(false);
		}

		//ComboBoxの選択を確定して、関係する項目を更新する。
		private void cs08_DI_OPTION_ComboBox_LostFocus(object sender, EventArgs e)
		{
			// Commits the combo that lost focus and repairs the DIs that depend on it. Indices 0–9
			// store a DI mode, 10–19 a channel, 20–21 an analog kind with default limits, and
			// 22–27 a plain index. For DI modes the order matters: store, rebuild other lists,
			// apply the EXT_SV, PTN and preset chains, reselect every other DI, then recheck
			// pattern start conditions.
			int		i;								//for用
			int		m;
			int		DI_Number = 0;
			int		DI_PTN_Number = 0;
			int		DI_PTN_CH_Number = 0;

			// Parses the Name "00"–"27" back to the array index.
			DI_Number = int.Parse(_form1.Get_SubString(((ComboBox)sender).Name, 0, 2));				//数値変換
			switch (DI_Number)
			{
				case 0:									// DI1
				case 1:									// DI2
				case 2:									// DI3
				case 3:									// DI4
				case 4:									// DI5
				case 5:									// DI6
				case 6:									// DI7
				case 7:									// DI8
				case 8:									// DI9
				case 9:									// DI10
					// The combo text becomes the stored mode, so a leader stores a display item
					// such as EXT_SV or PTN3bit. Followers carry codes such as EXTRA_SV or "3"
					// instead.
					_form1.cs08_ComboBox_Text_DI_Mode[DI_Number]	= DI_OPTION_ComboBox[DI_Number].Text;

					//他のDIのComboBoxのアイテムを更新する。
					for(i = 0;i < 10;i++)
					{
						// Rebuilding with Mode 0 removes the new choice from other DIs' lists, and
						// it also clears their selections; the reselect loop near the end restores
						// those selections.
						if (i != DI_Number)
						{
							switch (_form1.cs51_ProductType_Value)
							{
								case 0:
								case 2:
								case 4:
								case 5:
									// Locked SR23 followers (EXTRA_SV, P2, P3) keep their
									// single-purpose lists.
									switch (_form1.cs08_ComboBox_Text_DI_Mode[i])
									{
										case "EXTRA_SV":
											break;
										case "P2":
										case "P3":
											break;

										default:
											Refresh_SR23_DI_MODE_ComboBox(i, 0);
											break;

									}
									break;
								case 1:
								case 3:
								case 6:
								case 7:
									// FP23 leaves P2/P3, PTN leaders and PTN follower codes
									// untouched, because the chain logic below owns their lists.
									switch (_form1.cs08_ComboBox_Text_DI_Mode[i])
									{
										case "P2":
										case "P3":
											break;

										case "PTN2bit":
										case "PTN3bit":
										case "PTN4bit":
										case "PTN5bit":
											break;

										case "2":
										case "3":
										case "4":
										case "5":
										case "5B":
											break;

										default:
											Refresh_FP23_DI_MODE_ComboBox(i, 0);
											break;

									}
									break;
							}
						}
					}

					// Only input selection 3 toggles the channel combo here: REM and LOGIC lock
					// it, and any other mode unlocks it.
					if(_form1.cs01_RadioButton_SelectIndex_Input == 3)
					{
						switch (_form1.cs08_ComboBox_Text_DI_Mode[DI_Number])
						{
							case "REM":
							case "LOGIC":
								DI_OPTION_ComboBox[DI_Number + 10].Enabled = false;
								break;

							default:
								DI_OPTION_ComboBox[DI_Number + 10].Enabled = true;
								break;

						}
					}
					//DI7がEXT_SVの時は、DI8～10もEXTRA_SVにする。
					if (DI_Number == 6)
					{
						// EXT_SV on DI7 claims DI8–DI10. Each follower gets the EXT_SV-only list,
						// is locked, stores EXTRA_SV and copies DI7's channel into its locked
						// channel combo.
						switch (_form1.cs08_ComboBox_Text_DI_Mode[6])
						{
							case "EXT_SV":

								for (i = 7; i < 10; i++)
								{
									Refresh_SR23_DI_MODE_ComboBox(i, 1);
									DI_OPTION_ComboBox[i].Enabled = false;
									DI_OPTION_ComboBox[i].SelectedIndex = 0;
									_form1.cs08_ComboBox_Text_DI_Mode[i] = "EXTRA_SV";
									_form1.cs08_ComboBox_Text_CH[i] = _form1.cs08_ComboBox_Text_CH[6];
									DI_OPTION_ComboBox[i + 10].SelectedIndex = DI_OPTION_ComboBox[i + 10].FindString(_form1.cs08_ComboBox_Text_CH[6]);
									DI_OPTION_ComboBox[i + 10].Enabled = false;
								}//for
								break;

							// Leaving EXT_SV frees every EXTRA_SV follower to None with a Mode 0
							// list. Under input selection 3, their channels also reset to CH1 and
							// unlock.
							default:
								for (i = 7; i < 10; i++)
								{
									if (_form1.cs08_ComboBox_Text_DI_Mode[i] == "EXTRA_SV")
									{
										Refresh_SR23_DI_MODE_ComboBox(i, 0);
										DI_OPTION_ComboBox[i].Enabled = true;
										DI_OPTION_ComboBox[i].SelectedIndex = 0;
										_form1.cs08_ComboBox_Text_DI_Mode[i] = "None";
										if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
										{
											DI_OPTION_ComboBox[i + 10].Enabled = true;
											DI_OPTION_ComboBox[i + 10].SelectedIndex = 0;
											_form1.cs08_ComboBox_Text_CH[i] = "CH1";
										}
									}
								}//for
								break;
						}//switch
					}//if
					// PTN modes chain the following DIs: PTNnbit on DI k occupies DI k+1 through
					// k+n-1.
					switch (_form1.cs08_ComboBox_Text_DI_Mode[DI_Number])
					{
						case "PTN2bit":
						case "PTN3bit":
						case "PTN4bit":
						case "PTN5bit":
						case "PTN5BCD":
							// Before overwriting, the width of the old chain is read from the
							// first follower's code ("4" means a previous PTN4bit, "5B" counts as
							// 5). It is 0 when that DI holds no follower code.
							switch (_form1.cs08_ComboBox_Text_DI_Mode[DI_Number + 1])
							{
								case "2":
								case "3":
								case "4":
								case "5":
									DI_PTN_Number = int.Parse(_form1.cs08_ComboBox_Text_DI_Mode[DI_Number + 1]);
									break;
								case "5B":
									DI_PTN_Number = 5;
									break;
								default:
									DI_PTN_Number = 0;
									break;
							}

							//DI5がPTN4bit以上の時は、DI8のPTNで使っていたDI9,10を戻す。
							if (_form1.cs08_ComboBox_Text_DI_Mode[4] == "PTN4bit" || _form1.cs08_ComboBox_Text_DI_Mode[4] == "PTN5bit" || _form1.cs08_ComboBox_Text_DI_Mode[4] == "PTN5BCD")
							{
								// With DI5 at PTN4bit or wider, a DI8 chain is released: code "2"
								// at DI9 frees DI9, and code "3" frees DI9 and DI10. Each goes to
								// None, with channel CH1 under input selection 3.
								if (_form1.cs08_ComboBox_Text_DI_Mode[8] == "2")
								{
									DI_OPTION_ComboBox[8].Enabled = true;
									Refresh_FP23_DI_MODE_ComboBox(8, 0);
									DI_OPTION_ComboBox[8].SelectedIndex = 0;
									_form1.cs08_ComboBox_Text_DI_Mode[8] = "None";
									if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
									{
										DI_OPTION_ComboBox[18].Enabled = true;
										DI_OPTION_ComboBox[18].SelectedIndex = 0;
										_form1.cs08_ComboBox_Text_CH[8] = "CH1";
									}
								}
								if (_form1.cs08_ComboBox_Text_DI_Mode[8] == "3")
								{
									for (i = 0; i < (2); i++)
									{
										DI_OPTION_ComboBox[8 + i].Enabled = true;
										Refresh_FP23_DI_MODE_ComboBox(8 + i, 0);
										DI_OPTION_ComboBox[8 + i].SelectedIndex = 0;
										_form1.cs08_ComboBox_Text_DI_Mode[8 + i] = "None";
										if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
										{
											DI_OPTION_ComboBox[18 + i].Enabled = true;
											DI_OPTION_ComboBox[18 + i].SelectedIndex = 0;
											_form1.cs08_ComboBox_Text_CH[8 + i] = "CH1";
										}
									}
								}
							}
							// Trace for DI5 (index 4) set to PTN3bit: Get_SubString(mode, 3, 1)
							// gives "3", so i runs 1 to 2. DI6 and DI7 are locked with the PTN
							// list, store code "3" and select index 1, and DI5's channel is copied
							// into their locked channel combos. PTN5BCD gives "5" and its
							// followers store "5B".
							for (i = 1; i < int.Parse(_form1.Get_SubString(_form1.cs08_ComboBox_Text_DI_Mode[DI_Number], 3, 1)); i++)
							{
								DI_OPTION_ComboBox[DI_Number + i].Enabled = false;
								Refresh_FP23_DI_MODE_ComboBox(DI_Number + i, 1);
								if (_form1.cs08_ComboBox_Text_DI_Mode[DI_Number] != "PTN5BCD")
								{
									_form1.cs08_ComboBox_Text_DI_Mode[DI_Number + i] = _form1.Get_SubString(_form1.cs08_ComboBox_Text_DI_Mode[DI_Number], 3, 1);
								}
								else
								{
									_form1.cs08_ComboBox_Text_DI_Mode[DI_Number + i] = "5B";
								}
								if (_form1.cs08_ComboBox_Text_DI_Mode[DI_Number] != "PTN5BCD")
								{
									// The PTN list is PTN2bit, PTN3bit, PTN4bit, PTN5bit and then
									// PTN5BCD. So n - 2 selects PTNnbit, and 5 - 1 = 4 selects
									// PTN5BCD.
									DI_OPTION_ComboBox[DI_Number + i].SelectedIndex = int.Parse(_form1.Get_SubString(_form1.cs08_ComboBox_Text_DI_Mode[DI_Number], 3, 1)) - 2;
								}
								else
								{
									DI_OPTION_ComboBox[DI_Number + i].SelectedIndex = int.Parse(_form1.Get_SubString(_form1.cs08_ComboBox_Text_DI_Mode[DI_Number], 3, 1)) - 1;
								}
								_form1.cs08_ComboBox_Text_CH[DI_Number + i] = _form1.cs08_ComboBox_Text_CH[DI_Number];
								DI_OPTION_ComboBox[DI_Number + 10 + i].SelectedIndex = DI_OPTION_ComboBox[DI_Number + 10 + i].FindString(_form1.cs08_ComboBox_Text_CH[DI_Number]);
								DI_OPTION_ComboBox[DI_Number + 10 + i].Enabled = false;
							}
							switch (_form1.cs08_ComboBox_Text_DI_Mode[DI_Number + 1])
							{
								case "2":
								case "3":
								case "4":
								case "5":
								case "5B":
									// Shrinking a chain releases its tail. For example, an old
									// width of 4 and a new width of 3 free DI_Number + 3 (DI8 for
									// a DI5 leader) to None.
									DI_PTN_CH_Number = int.Parse(_form1.Get_SubString(_form1.cs08_ComboBox_Text_DI_Mode[DI_Number], 3, 1));
									if (DI_PTN_Number > DI_PTN_CH_Number)
									{
										for (m = DI_PTN_CH_Number; m < DI_PTN_Number; m++)
										{
											DI_OPTION_ComboBox[DI_Number + m].Enabled = true;
											Refresh_FP23_DI_MODE_ComboBox(DI_Number + m, 0);
											_form1.cs08_ComboBox_Text_DI_Mode[DI_Number + m] = "None";
											DI_OPTION_ComboBox[DI_Number + m].SelectedIndex = 0;
											if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
											{
												DI_OPTION_ComboBox[DI_Number + 10 + m].Enabled = true;
												DI_OPTION_ComboBox[DI_Number + 10 + m].SelectedIndex = 0;
												_form1.cs08_ComboBox_Text_CH[DI_Number + m] = "CH1";
											}
										}
									}
									break;
							}
							break;
						default:
							//PTN2bitか、PTN4bit、PTN5bit、PTN5BCDがあったら、繋がっている変数をリセット。
							if(DI_Number == 4 || DI_Number == 7)
							{
								// A PTN leader on DI5 or DI8 replaced by another mode releases its
								// whole chain. DI8 changed from PTN3bit to None finds "3" at DI9
								// and frees DI9 and DI10 (m = 1, 2).
								switch (_form1.cs08_ComboBox_Text_DI_Mode[DI_Number + 1])
								{
									case "2":
									case "3":
									case "4":
									case "5":
									case "5B":
										switch (_form1.cs08_ComboBox_Text_DI_Mode[DI_Number + 1])
										{
											case "2":
											case "3":
											case "4":
											case "5":
												DI_PTN_Number = int.Parse(_form1.cs08_ComboBox_Text_DI_Mode[DI_Number + 1]);
												break;
											case "5B":
												DI_PTN_Number = 5;
												break;
											default:
												break;
										}
										for (m = 1; m < DI_PTN_Number; m++)
										{
											DI_OPTION_ComboBox[DI_Number + m].Enabled = true;
											Refresh_FP23_DI_MODE_ComboBox(DI_Number + m, 0);
											DI_OPTION_ComboBox[DI_Number + m].SelectedIndex = 0;
											_form1.cs08_ComboBox_Text_DI_Mode[DI_Number + m] = "None";
											if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
											{
												DI_OPTION_ComboBox[DI_Number + 10 + m].Enabled = true;
												DI_OPTION_ComboBox[DI_Number + 10 + m].SelectedIndex = 0;
												_form1.cs08_ComboBox_Text_CH[DI_Number + m] = "CH1";
											}
										}//for
										break;
								}//Switch
							}
							//REM or LOGIC に対して
							if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
							{
								// Under input selection 3, the channel combo is locked for REM and
								// LOGIC and unlocked for any other non-PTN mode.
								switch (_form1.cs08_ComboBox_Text_DI_Mode[DI_Number])
								{
									case "REM":
									case "LOGIC":
										DI_OPTION_ComboBox[DI_Number + 10].Enabled = false;
										break;

									default:
										DI_OPTION_ComboBox[DI_Number + 10].Enabled = true;
										break;
								}
							}
							break;
					}
					// preset
					switch (_form1.cs08_ComboBox_Text_DI_Mode[1])
					{
						// DI2's preset decides DI3 and DI4. Preset1, or any non-preset mode, frees
						// DI3 if it holds P2 or P3 and DI4 if it holds P3, each back to a free
						// list through Refresh_Free_DI_MODE_ComboBox.
						case "Preset1":
						default:
							if (_form1.cs08_ComboBox_Text_DI_Mode[2] == "P2" || _form1.cs08_ComboBox_Text_DI_Mode[2] == "P3")
							{
								DI_OPTION_ComboBox[2].Enabled = true;
								Refresh_Free_DI_MODE_ComboBox(2);
								DI_OPTION_ComboBox[2].SelectedIndex = DI_OPTION_ComboBox[2].FindString("None");
								_form1.cs08_ComboBox_Text_DI_Mode[2] = "None";
							}
							if (_form1.cs08_ComboBox_Text_DI_Mode[3] == "P3")
							{
								DI_OPTION_ComboBox[3].Enabled = true;
								Refresh_Free_DI_MODE_ComboBox(3);
								DI_OPTION_ComboBox[3].SelectedIndex = DI_OPTION_ComboBox[3].FindString("None");
								_form1.cs08_ComboBox_Text_DI_Mode[3] = "None";
							}
							break;

						// Preset2 takes DI3, stored as P2 and shown as Preset2, and frees a P3
						// left on DI4.
						case "Preset2":
							if (_form1.cs08_ComboBox_Text_DI_Mode[3] == "P3")
							{
								DI_OPTION_ComboBox[3].Enabled = true;
								Refresh_Free_DI_MODE_ComboBox(3);
								DI_OPTION_ComboBox[3].SelectedIndex = DI_OPTION_ComboBox[3].FindString("None");
								_form1.cs08_ComboBox_Text_DI_Mode[3] = "None";
							}
							DI_OPTION_ComboBox[2].Enabled = false;
							Refresh_FP23_DI_MODE_ComboBox(2, 2);
							DI_OPTION_ComboBox[2].SelectedIndex = DI_OPTION_ComboBox[2].FindString("Preset2");
							_form1.cs08_ComboBox_Text_DI_Mode[2] = "P2";
							break;

						// Preset3 takes DI3 and DI4, both stored as P3, shown as Preset3 and
						// locked.
						case "Preset3":
							DI_OPTION_ComboBox[2].Enabled = false;
							Refresh_FP23_DI_MODE_ComboBox(2, 2);
							DI_OPTION_ComboBox[2].SelectedIndex = DI_OPTION_ComboBox[2].FindString("Preset3");
							_form1.cs08_ComboBox_Text_DI_Mode[2] = "P3";
							DI_OPTION_ComboBox[3].Enabled = false;
							Refresh_FP23_DI_MODE_ComboBox(3, 2);
							DI_OPTION_ComboBox[3].SelectedIndex = DI_OPTION_ComboBox[3].FindString("Preset3");
							_form1.cs08_ComboBox_Text_DI_Mode[3] = "P3";
							break;
					}
					//最後に、他のDIの選択を合わせる。
					for (i = 0; i < 10; i++)
					{
						// Every other free DI is reselected from its rebuilt list, and a stored
						// mode no longer offered is reset to None. Locked followers are skipped as
						// in the first rebuild loop.
						if (i != DI_Number)
						{
							switch (_form1.cs51_ProductType_Value)
							{
								case 0:
								case 2:
								case 4:
								case 5:
									switch (_form1.cs08_ComboBox_Text_DI_Mode[i])
									{
										case "EXTRA_SV":
											break;
										case "P2":
										case "P3":
											break;

										default:
											if (DI_OPTION_ComboBox[i].FindString(_form1.cs08_ComboBox_Text_DI_Mode[i]) >= 0)
											{
												DI_OPTION_ComboBox[i].SelectedIndex = DI_OPTION_ComboBox[i].FindString(_form1.cs08_ComboBox_Text_DI_Mode[i]);
											}
											else
											{
												_form1.cs08_ComboBox_Text_DI_Mode[i] = "None";
												DI_OPTION_ComboBox[i].SelectedIndex = DI_OPTION_ComboBox[i].FindString("None");
											}
											break;
									}
									break;

								case 1:	
								case 3:
								case 6:
								case 7:
									switch (_form1.cs08_ComboBox_Text_DI_Mode[i])
									{
										case "P2":
										case "P3":
											break;

										case "2":
										case "3":
										case "4":
										case "5":
										case "5B":
											break;

										default:
											if (DI_OPTION_ComboBox[i].FindString(_form1.cs08_ComboBox_Text_DI_Mode[i]) >= 0)
											{
												DI_OPTION_ComboBox[i].SelectedIndex = DI_OPTION_ComboBox[i].FindString(_form1.cs08_ComboBox_Text_DI_Mode[i]);
											}
											else
											{
												_form1.cs08_ComboBox_Text_DI_Mode[i] = "None";
												DI_OPTION_ComboBox[i].SelectedIndex = DI_OPTION_ComboBox[i].FindString("None");
											}
											break;

									}
									break;

							}
						}//if
					}//for
					// Pattern start conditions on the form are rechecked only after all DI modes
					// have settled.
					_form1.Check_cs08_Check_Start_Pattern_Conditions();

					switch (_form1.cs08_ComboBox_Text_DI_Mode[DI_Number])
					{
						// A DI set to FIX resets the FIX mode index to 0 on each channel it covers
						// that has at least one pattern; CH1+2 checks both channels.
						case "FIX":
							switch (_form1.cs08_ComboBox_Text_CH[DI_Number])
							{
								case "CH1":
									if (_form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern > 0)
										_form1.cs12_Sub_FIX_MODE[0].ComboBox_SelectIndex_FIX_Mode = 0;
									break;

								case "CH2":
									if (_form1.cs14_Sub_CH[1].ComboBox_SelectIndex_Number_Of_Pattern > 0)
										_form1.cs12_Sub_FIX_MODE[1].ComboBox_SelectIndex_FIX_Mode = 0;
									break;

								case "CH1+2":
									if (_form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern > 0)
										_form1.cs12_Sub_FIX_MODE[0].ComboBox_SelectIndex_FIX_Mode = 0;
									if (_form1.cs14_Sub_CH[1].ComboBox_SelectIndex_Number_Of_Pattern > 0)
										_form1.cs12_Sub_FIX_MODE[1].ComboBox_SelectIndex_FIX_Mode = 0;
									break;
							}
							break;

					}
					break;

				case 10:								// DI1	CH
				case 11:								// DI2
				case 12:								// DI3
				case 13:								// DI4
				case 14:								// DI5
				case 15:								// DI6
				case 16:								// DI7
				case 17:								// DI8
				case 18:								// DI9
				case 19:								// DI10
					// A channel combo stores into the DI slot that sits 10 below its own index.
					_form1.cs08_ComboBox_Text_CH[DI_Number - 10] = DI_OPTION_ComboBox[DI_Number].Text;

					//EXT_SVなら、DI8～10のCHも同じにする。
					switch (_form1.cs51_ProductType_Value)
					{
						case 0:
						case 2:
						case 4:
						case 5:
							switch (_form1.cs08_ComboBox_Text_DI_Mode[DI_Number - 10])
							{
								// On SR23 types, a DI holding EXT_SV pushes its new channel to
								// DI8–DI10.
								case "EXT_SV":
									for (i = 7; i < 10; i++)
									{
										_form1.cs08_ComboBox_Text_CH[i] = _form1.cs08_ComboBox_Text_CH[DI_Number - 10];
										DI_OPTION_ComboBox[i + 10].Text = _form1.cs08_ComboBox_Text_CH[i];
									}//for
									break;

								case "Preset1":
								case "Preset2":
								case "Preset3":
									break;

								default:
									// A free DI's mode list is rebuilt for the new channel, since
									// duplicates are judged by channel overlap. The rebuild clears
									// the selection, which is restored below.
									Refresh_SR23_DI_MODE_ComboBox(DI_Number - 10, 0);
									break;
							}
							break;
						case 1:
						case 3:
						case 6:
						case 7:
							switch (_form1.cs08_ComboBox_Text_DI_Mode[DI_Number - 10])
							{
								case "Preset1":
								case "Preset2":
								case "Preset3":
									break;

								default:
									Refresh_FP23_DI_MODE_ComboBox(DI_Number - 10, 0);
									break;

							}
							break;
					}

					//複数あるか。
					if (Check_Doublication_of_DI_Mode(_form1.cs08_ComboBox_Text_DI_Mode[DI_Number - 10], DI_Number -10))
					{
						// If the DI's mode now clashes with another DI on an overlapping channel,
						// it is dropped to None.
						if (_form1.Get_SubString(_form1.cs08_ComboBox_Text_DI_Mode[DI_Number - 10], 0, 3) != "PTN")
						{
							_form1.cs08_ComboBox_Text_DI_Mode[DI_Number - 10] = "None";
							DI_OPTION_ComboBox[DI_Number - 10].SelectedIndex = DI_OPTION_ComboBox[DI_Number - 10].FindString(_form1.cs08_ComboBox_Text_DI_Mode[DI_Number - 10]);
						}
						else
						{
							//ＰＴＮで複数あったら、その大きさに応じて、前の値をNoneにする。
							DI_PTN_Number = int.Parse(_form1.Get_SubString(_form1.cs08_ComboBox_Text_DI_Mode[DI_Number - 10], 3, 1));
							_form1.cs08_ComboBox_Text_DI_Mode[DI_Number - 10] = "None";
							DI_OPTION_ComboBox[DI_Number - 10].SelectedIndex = DI_OPTION_ComboBox[DI_Number - 10].FindString(_form1.cs08_ComboBox_Text_DI_Mode[DI_Number - 10]);

							// A clashing PTN leader also frees its chain: PTN4bit frees the next
							// three DIs, each to None with channel CH1. DI_Number + m addresses
							// their channel combos because DI_Number is already offset by 10.
							for (m = 1; m < DI_PTN_Number; m++)
							{
								DI_OPTION_ComboBox[DI_Number - 10 + m].Enabled = true;
								_form1.cs08_ComboBox_Text_DI_Mode[DI_Number - 10 + m] = "None";
								Refresh_FP23_DI_MODE_ComboBox(DI_Number - 10 + m, 0);
								DI_OPTION_ComboBox[DI_Number - 10 + m].SelectedIndex = 0;
								DI_OPTION_ComboBox[DI_Number + m].Enabled = true;
								_form1.cs08_ComboBox_Text_CH[DI_Number - 10 + m] = "CH1";
								DI_OPTION_ComboBox[DI_Number + m].SelectedIndex = 0;
							}
						}
					}
					else
					{
						// With no clash, the stored mode is selected again in the rebuilt list.
						DI_OPTION_ComboBox[DI_Number - 10].SelectedIndex = DI_OPTION_ComboBox[DI_Number - 10].FindString(_form1.cs08_ComboBox_Text_DI_Mode[DI_Number - 10]);
					}

					// DI5かDI8がＰＴＮなら、続くDIのCHも同じにする
					if ((DI_Number - 10 == 4 || DI_Number - 10 == 7) && _form1.Get_SubString(_form1.cs08_ComboBox_Text_DI_Mode[DI_Number - 10], 0, 3) == "PTN")
					{
						// A PTN leader on DI5 or DI8 passes its new channel to its followers; for
						// example, PTN3bit on DI5 copies it to DI6 and DI7.
						for (m = 1; m < int.Parse(_form1.Get_SubString(_form1.cs08_ComboBox_Text_DI_Mode[DI_Number - 10], 3, 1)); m++)
						{
							_form1.cs08_ComboBox_Text_CH[DI_Number - 10 + m] = _form1.cs08_ComboBox_Text_CH[DI_Number - 10];
							DI_OPTION_ComboBox[DI_Number + m].Text = _form1.cs08_ComboBox_Text_CH[DI_Number - 10 + m];
						}
					}
					//最後に、パターンのスタート条件をチェック
					_form1.Check_cs08_Check_Start_Pattern_Conditions();
					break;

				case 20:								//アナログ出力1
					// Defaults are reset only when the kind really changes, so picking the same
					// item again keeps the user's limits. PV/SV take range 0 limits, the CH2 kinds
					// range 1, DEV ±1000, OUT 0–1000 and Posi 0–100.
					if (DI_OPTION_ComboBox[DI_Number].Text != (_form1.cs08_Analog_Output[0].ComboBox_Text_Kind_Of_Output))
					{
						_form1.cs08_Analog_Output[0].ComboBox_Text_Kind_Of_Output = DI_OPTION_ComboBox[DI_Number].Text;
						switch (_form1.cs08_Analog_Output[0].ComboBox_Text_Kind_Of_Output)
						{
							case  "PV":
							case "SV":
								_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output = _form1.cs03_Sub_UNIT_RANGE[0].PV_Limit_Min;
								_form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output = _form1.cs03_Sub_UNIT_RANGE[0].PV_Limit_Max;
								break;
							case "CH2_PV":
							case "CH2_SV":
								_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output = _form1.cs03_Sub_UNIT_RANGE[1].PV_Limit_Min;
								_form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output = _form1.cs03_Sub_UNIT_RANGE[1].PV_Limit_Max;
								break;
							case "DEV":
							case "CH2_DEV":
								_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output = -1000.0;
								_form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output = 1000.0;
								break;
							case "OUT1":
							case "OUT2":
								_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output = 0.0;
								_form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output = 1000.0;
								break;
							case "Posi":
								_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output = 0.0;
								_form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output = 100.0;
								break;
						}
					}
					Show_TextBox(0);
					Show_TextBox(1);
					break;

				case 21:								//アナログ出力2
					// Output 2 follows the same default-limit rules as output 1, but stores into
					// cs08_Analog_Output[1].
					if (DI_OPTION_ComboBox[DI_Number].Text != (_form1.cs08_Analog_Output[1].ComboBox_Text_Kind_Of_Output))
					{
						_form1.cs08_Analog_Output[1].ComboBox_Text_Kind_Of_Output = DI_OPTION_ComboBox[DI_Number].Text;
						switch (_form1.cs08_Analog_Output[1].ComboBox_Text_Kind_Of_Output)
						{
							case "PV":
							case "SV":
								_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output = _form1.cs03_Sub_UNIT_RANGE[0].PV_Limit_Min;
								_form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output = _form1.cs03_Sub_UNIT_RANGE[0].PV_Limit_Max;
								break;
							case "CH2_PV":
							case "CH2_SV":
								_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output = _form1.cs03_Sub_UNIT_RANGE[1].PV_Limit_Min;
								_form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output = _form1.cs03_Sub_UNIT_RANGE[1].PV_Limit_Max;
								break;
							case "DEV":
							case "CH2_DEV":
								_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output = -1000.0;
								_form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output = 1000.0;
								break;
							case "OUT1":
							case "OUT2":
								_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output = 0.0;
								_form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output = 1000.0;
								break;
							case "Posi":
								_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output = 0.0;
								_form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output = 100.0;
								break;
						}

					}
					Show_TextBox(2);
					Show_TextBox(3);
					break;

				case 22:								//ヒータ断線ヒータループ警報モードを更新
					// Combos 22–27 store their selected index directly, with no dependent updates.
					_form1.cs08_ComboBox_SelectIndex_HB_Mode = DI_OPTION_ComboBox[DI_Number].SelectedIndex;
					break;

				case 23:								//ヒータ断線ヒータループ警報出力を更新
					_form1.cs08_ComboBox_SelectIndex_Select_Output_Number = DI_OPTION_ComboBox[DI_Number].SelectedIndex;
					break;

				case 24:								//通信設定
					_form1.cs08_ComboBox_SelectIndex_COM_Memory_Mode = DI_OPTION_ComboBox[DI_Number].SelectedIndex;
					break;

				case 25:								//通信設定
					_form1.cs08_ComboBox_SelectIndex_Kind_of_COM_Mode = DI_OPTION_ComboBox[DI_Number].SelectedIndex;
					break;

				case 26:								//RUN/RST_DIMODE
					_form1.cs08_RUN_RST[0].ComboBox_SelectIndex_RUN_RST_DI_Mode = DI_OPTION_ComboBox[DI_Number].SelectedIndex;
					break;

				case 27:								//RUN/RST_DIMODE
					_form1.cs08_RUN_RST[1].ComboBox_SelectIndex_RUN_RST_DI_Mode = DI_OPTION_ComboBox[DI_Number].SelectedIndex;
					break;
			}
		}

		private void cs08_DI_OPTION_ComboBox_DropDownClosed(object sender, EventArgs e)
		{
			// Closing the list moves focus to Base_Panel and back, which raises LostFocus on this
			// combo and so commits the pick.
			int	DI_Number = 0;

			//ComboBoxのName（の数値部分）を取出す
			DI_Number = int.Parse(_form1.Get_SubString(((ComboBox)sender).Name, 0, 2));

			//まずはパネルにフォーカス。
			_form1.Base_Panel.Focus();

			//ComboBoxにフォーカスを戻して、選択を確定させる。
			DI_OPTION_ComboBox[DI_Number].Focus();
		}

		//Enterキーで選択を確定させる。
		private void cs08_DI_OPTION_ComboBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			// Enter commits in the same way; other keys pass through to the combo unchanged.
			int	DI_Number = 0;

			DI_Number = int.Parse(_form1.Get_SubString(((ComboBox)sender).Name, 0, 2));

			if (e.KeyCode == Keys.Return)
			{
				_form1.Base_Panel.Focus();
				DI_OPTION_ComboBox[DI_Number].Focus();
			}
		}

		//入力値を検査して、範囲内なら値を更新する。
		//Escキーが押されていたら、前の値を表示し直す。
		private void cs08_DI_OPTION_TextBox_LostFocus(object sender, EventArgs e)
		{
			// Parses, converts and range-checks the typed value, and stores it on the form only
			// when it is inside the range. It then always redisplays the stored value, so rejected
			// or unparsable text snaps back. For analog limits, it keeps lower and upper from
			// becoming equal by moving the other bound by one.
			double Value_Limit_Min_Disit = 0;
			double Value_Limit_Max_Disit = 0;
			int	i = 0;
			int j = 0;

			// The single-digit Name gives the box index 0–5.
			i = int.Parse(_form1.Get_SubString(((TextBoxEx)sender).Name, 0, 1));

			if (!Key_Escape_Pushed_flg)
			{
				if (i < 4)
				{
					// PV/SV use range cs03_Sub_UNIT_RANGE[0] and the CH2 kinds use range [1].
					// Other kinds leave j at 0 and check against fixed ranges instead.
					switch (_form1.cs08_Analog_Output[i / 2].ComboBox_Text_Kind_Of_Output)
					{
						case "PV":
						case "SV":
							j = 0;
							break;
						case "CH2_PV":
						case "CH2_SV":
							j = 1;
							break;
					}
				}
				switch (i)
				{
					case 0:
					case 1:
					case 2:
					case 3:
						switch (_form1.cs08_Analog_Output[i / 2].ComboBox_Text_Kind_Of_Output)
						{
							case "PV":
							case "SV":
							case "CH2_PV":
							case "CH2_SV":
								switch (i)
								{
									case 0:
										// For measured kinds, the lower limit of output 1 is
										// converted with range j and accepted only within
										// PV_Limit_Min..PV_Limit_Max.
										if (double.TryParse(DI_OPTION_TextBox[i].Text, out Value_Limit_Min_Disit))
										{
											Value_Limit_Min_Disit = _form1.Convert_Input_to_disit_Value(j, Value_Limit_Min_Disit, 0);
											if (Value_Limit_Min_Disit >= _form1.cs03_Sub_UNIT_RANGE[j].PV_Limit_Min && Value_Limit_Min_Disit <= _form1.cs03_Sub_UNIT_RANGE[j].PV_Limit_Max)
											{
												_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output = Value_Limit_Min_Disit;
											}
											// Equal bounds push the upper limit up by one; if the
											// upper is already at the range maximum, it becomes
											// maximum - 1 instead. For example, upper 500 with
											// lower typed as 500 makes the upper 501.
											if (_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output == _form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output)
											{
												if (_form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output < _form1.cs03_Sub_UNIT_RANGE[j].PV_Limit_Max)
												{
													_form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output++;
												}
												else
												{
													_form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output = _form1.cs03_Sub_UNIT_RANGE[j].PV_Limit_Max - 1.0;
												}
												Show_TextBox(1);
											}
										}//if
										break;

									case 1:
										if (double.TryParse(DI_OPTION_TextBox[i].Text, out Value_Limit_Max_Disit))
										{
											Value_Limit_Max_Disit = _form1.Convert_Input_to_disit_Value(j, Value_Limit_Max_Disit, 0);
											if (Value_Limit_Max_Disit >= _form1.cs03_Sub_UNIT_RANGE[j].PV_Limit_Min && Value_Limit_Max_Disit <= _form1.cs03_Sub_UNIT_RANGE[j].PV_Limit_Max)
											{
												_form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output = Value_Limit_Max_Disit;
											}
											// Upper limit case: on equality the lower bound steps
											// down by one, or becomes minimum + 1 when it already
											// sits at the minimum.
											if (_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output == _form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output)
											{
												if (_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output > _form1.cs03_Sub_UNIT_RANGE[j].PV_Limit_Min)
												{
													_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output--;
												}
												else
												{
													_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output = _form1.cs03_Sub_UNIT_RANGE[j].PV_Limit_Min + 1.0;
												}
												Show_TextBox(0);
											}
										}//if
										break;

									case 2:
										if (double.TryParse(DI_OPTION_TextBox[i].Text, out Value_Limit_Min_Disit))
										{
											Value_Limit_Min_Disit = _form1.Convert_Input_to_disit_Value(j, Value_Limit_Min_Disit, 0);
											if (Value_Limit_Min_Disit >= _form1.cs03_Sub_UNIT_RANGE[j].PV_Limit_Min && Value_Limit_Min_Disit <= _form1.cs03_Sub_UNIT_RANGE[j].PV_Limit_Max)
											{
												_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output = Value_Limit_Min_Disit;
											}
											if (_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output == _form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output)
											{
												if (_form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output < _form1.cs03_Sub_UNIT_RANGE[j].PV_Limit_Max)
												{
													_form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output++;
												}
												else
												{
													_form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output = _form1.cs03_Sub_UNIT_RANGE[j].PV_Limit_Max - 1.0;
												}
												Show_TextBox(3);
											}
										}//if
										break;

									case 3:
										if (double.TryParse(DI_OPTION_TextBox[i].Text, out Value_Limit_Max_Disit))
										{
											Value_Limit_Max_Disit = _form1.Convert_Input_to_disit_Value(j, Value_Limit_Max_Disit, 0);
											if (Value_Limit_Max_Disit >= _form1.cs03_Sub_UNIT_RANGE[j].PV_Limit_Min && Value_Limit_Max_Disit <= _form1.cs03_Sub_UNIT_RANGE[j].PV_Limit_Max)
											{
												_form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output = Value_Limit_Max_Disit;
											}
											if (_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output == _form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output)
											{
												if (_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output > _form1.cs03_Sub_UNIT_RANGE[j].PV_Limit_Min)
												{
													_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output--;
												}
												else
												{
													_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output = _form1.cs03_Sub_UNIT_RANGE[j].PV_Limit_Min + 1.0;
												}
												Show_TextBox(2);
											}
										}//if
										break;
								}//switch
								break;

							case "DEV":
							case "CH2_DEV":
								switch (i)
								{
									case 0:
										if (double.TryParse(DI_OPTION_TextBox[i].Text, out Value_Limit_Min_Disit))
										{
											// DEV kinds convert with index 99 and format 3 and
											// accept results within -1000..1000.
											Value_Limit_Min_Disit = _form1.Convert_Input_to_disit_Value(99, Value_Limit_Min_Disit, 3);
											if (Value_Limit_Min_Disit >= -1000.0 && Value_Limit_Min_Disit <= 1000.0)
											{
												_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output = Value_Limit_Min_Disit;
											}
											// Example: upper 1000 with lower typed as 1000 leaves
											// the upper not below 1000, so it is set to 999.0.
											if (_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output == _form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output)
											{
												if (_form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output < 1000)
												{
													_form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output++;
												}
												else
												{
													_form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output = 999.0;
												}
												Show_TextBox(1);
											}
										}//if
										break;
									case 1:
										if (double.TryParse(DI_OPTION_TextBox[i].Text, out Value_Limit_Max_Disit))
										{
											Value_Limit_Max_Disit = _form1.Convert_Input_to_disit_Value(99, Value_Limit_Max_Disit, 3);
											if (Value_Limit_Max_Disit >= -1000.0 && Value_Limit_Max_Disit <= 1000.0)
											{
												_form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output = Value_Limit_Max_Disit;
											}
											if (_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output == _form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output)
											{
												if (_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output > -1000)
												{
													_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output--;
												}
												else
												{
													_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output = -999.0;
												}
												Show_TextBox(0);
											}
										}//if
										break;
									case 2:
										if (double.TryParse(DI_OPTION_TextBox[i].Text, out Value_Limit_Min_Disit))
										{
											Value_Limit_Min_Disit = _form1.Convert_Input_to_disit_Value(99, Value_Limit_Min_Disit, 3);
											if (Value_Limit_Min_Disit >= -1000.0 && Value_Limit_Min_Disit <= 1000.0)
											{
												_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output = Value_Limit_Min_Disit;
											}
											if (_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output == _form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output)
											{
												if (_form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output < 1000.0)
												{
													_form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output++;
												}
												else
												{
													_form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output = 999.0;
												}
												Show_TextBox(3);
											}
										}//if
										break;
									case 3:
										if (double.TryParse(DI_OPTION_TextBox[i].Text, out Value_Limit_Max_Disit))
										{
											Value_Limit_Max_Disit = _form1.Convert_Input_to_disit_Value(99, Value_Limit_Max_Disit, 3);
											if (Value_Limit_Max_Disit >= -1000.0 && Value_Limit_Max_Disit <= 1000.0)
											{
												_form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output = Value_Limit_Max_Disit;
											}
											if (_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output == _form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output)
											{
												if (_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output > -1000.0)
												{
													_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output--;
												}
												else
												{
													_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output = -999.0;
												}
												Show_TextBox(2);
											}
										}//if
										break;

								}//switch
								break;
							case "OUT1":
							case "OUT2":
								switch (i)
								{
									case 0:
										if (double.TryParse(DI_OPTION_TextBox[i].Text, out Value_Limit_Min_Disit))
										{
											Value_Limit_Min_Disit = _form1.Convert_Input_to_disit_Value(99, Value_Limit_Min_Disit, 3);
											// OUT kinds use the same conversion as DEV but accept
											// 0..1000.
											if (Value_Limit_Min_Disit >= 0 && Value_Limit_Min_Disit <= 1000.0)
											{
												_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output = Value_Limit_Min_Disit;
											}
											if (_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output == _form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output)
											{
												if (_form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output < 1000)
												{
													_form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output++;
												}
												else
												{
													_form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output = 999.0;
												}
												Show_TextBox(1);
											}
										}//if
										break;
									case 1:
										if (double.TryParse(DI_OPTION_TextBox[i].Text, out Value_Limit_Max_Disit))
										{
											Value_Limit_Max_Disit = _form1.Convert_Input_to_disit_Value(99, Value_Limit_Max_Disit, 3);
											if (Value_Limit_Max_Disit >= 0 && Value_Limit_Max_Disit <= 1000.0)
											{
												_form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output = Value_Limit_Max_Disit;
											}
											if (_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output == _form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output)
											{
												// When upper equals lower, the lower bound steps
												// down; if it is already at 0, it becomes 1.0.
												if (_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output > 0)
												{
													_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output--;
												}
												else
												{
													_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output = 1.0;
												}
												Show_TextBox(0);
											}
										}//if
										break;
									case 2:
										if (double.TryParse(DI_OPTION_TextBox[i].Text, out Value_Limit_Min_Disit))
										{
											Value_Limit_Min_Disit = _form1.Convert_Input_to_disit_Value(99, Value_Limit_Min_Disit, 3);
											if (Value_Limit_Min_Disit >= 0 && Value_Limit_Min_Disit <= 1000.0)
											{
												_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output = Value_Limit_Min_Disit;
											}
											if (_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output == _form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output)
											{
												if (_form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output < 1000)
												{
													_form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output++;
												}
												else
												{
													_form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output = 999.0;
												}
												Show_TextBox(3);
											}
										}//if
										break;
									case 3:
										if (double.TryParse(DI_OPTION_TextBox[i].Text, out Value_Limit_Max_Disit))
										{
											Value_Limit_Max_Disit = _form1.Convert_Input_to_disit_Value(99, Value_Limit_Max_Disit, 3);
											if (Value_Limit_Max_Disit >= 0 && Value_Limit_Max_Disit <= 1000.0)
											{
												_form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output = Value_Limit_Max_Disit;
											}
											if (_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output == _form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output)
											{
												if (_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output > 0)
												{
													_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output--;
												}
												else
												{
													_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output = 1.0;
												}
												Show_TextBox(2);
											}
										}//if
										break;
								}//switch
								break;
							case "Posi":
								switch (i)
								{
									case 0:
										if (double.TryParse(DI_OPTION_TextBox[i].Text, out Value_Limit_Min_Disit))
										{
											// Posi converts with format 2 and accepts 0..100.
											// Equal bounds step by one, with 99.0 or 1.0 at the
											// ends.
											Value_Limit_Min_Disit = _form1.Convert_Input_to_disit_Value(99, Value_Limit_Min_Disit, 2);
											if (Value_Limit_Min_Disit >= 0.0 && Value_Limit_Min_Disit <= 100.0)
											{
												_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output = Value_Limit_Min_Disit;
											}
											if (_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output == _form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output)
											{
												if (_form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output < 100)
												{
													_form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output++;
												}
												else
												{
													_form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output = 99.0;
												}
												Show_TextBox(1);
											}
										}//if
										break;
									case 1:
										if (double.TryParse(DI_OPTION_TextBox[i].Text, out Value_Limit_Max_Disit))
										{
											Value_Limit_Max_Disit = _form1.Convert_Input_to_disit_Value(99, Value_Limit_Max_Disit, 2);
											if (Value_Limit_Max_Disit >= 0.0 && Value_Limit_Max_Disit <= 100.0)
											{
												_form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output = Value_Limit_Max_Disit;
											}
											if (_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output == _form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output)
											{
												if (_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output > 0)
												{
													_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output--;
												}
												else
												{
													_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output = 1.0;
												}
												Show_TextBox(0);
											}
										}//if
										break;
									case 2:
										if (double.TryParse(DI_OPTION_TextBox[i].Text, out Value_Limit_Min_Disit))
										{
											Value_Limit_Min_Disit = _form1.Convert_Input_to_disit_Value(99, Value_Limit_Min_Disit, 2);
											if (Value_Limit_Min_Disit >= 0.0 && Value_Limit_Min_Disit <= 100.0)
											{
												_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output = Value_Limit_Min_Disit;
											}
											if (_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output == _form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output)
											{
												if (_form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output < 100)
												{
													_form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output++;
												}
												else
												{
													_form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output = 99.0;
												}
												Show_TextBox(3);
											}
										}//if
										break;
									case 3:
										if (double.TryParse(DI_OPTION_TextBox[i].Text, out Value_Limit_Max_Disit))
										{
											Value_Limit_Max_Disit = _form1.Convert_Input_to_disit_Value(99, Value_Limit_Max_Disit, 2);
											if (Value_Limit_Max_Disit >= 0.0 && Value_Limit_Max_Disit <= 100.0)
											{
												_form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output = Value_Limit_Max_Disit;
											}
											if (_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output == _form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output)
											{
												if (_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output > 0)
												{
													_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output--;
												}
												else
												{
													_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output = 1.0;
												}
												Show_TextBox(2);
											}
										}//if
										break;
								}//swithc
								break;
						}
						break;
					case 4:
						// HBA accepts 0..500 after conversion with format 3, and a stored 0 is
						// displayed as OFF.
						if (double.TryParse(DI_OPTION_TextBox[i].Text, out Value_Limit_Min_Disit))
						{
							Value_Limit_Min_Disit = _form1.Convert_Input_to_disit_Value(99, Value_Limit_Min_Disit, 3);
							if (Value_Limit_Min_Disit >= 0.0 && Value_Limit_Min_Disit <= 500.0)
							{
								_form1.cs08_TextBox_Value_HB_Alarm = Value_Limit_Min_Disit;
							}
						}//if
						break;
					case 5:
						// HLA follows the same 0..500 rule and stores into
						// cs08_TextBox_Value_HL_Alarm.
						if (double.TryParse(DI_OPTION_TextBox[i].Text, out Value_Limit_Max_Disit))
						{
							Value_Limit_Max_Disit = _form1.Convert_Input_to_disit_Value(99, Value_Limit_Max_Disit, 3);
							if (Value_Limit_Max_Disit >= 0 && Value_Limit_Max_Disit <= 500.0)
							{
								_form1.cs08_TextBox_Value_HL_Alarm = Value_Limit_Max_Disit;
							}
						}//if
						break;
				}//switch
			}
			else
			{
				// Escape path: nothing is stored, and the flag is cleared for the next edit.
				Key_Escape_Pushed_flg = false;
			}
			// Runs on both paths, restoring the display from the stored value, including a
			// neighbour bound moved above.
			Show_TextBox(i);
		}

		//TextBoxのキー操作
		private void cs08_DI_OPTION_TextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			// Keys pressed together with Shift are ignored.
			int	i = 0;

			i = int.Parse(_form1.Get_SubString(((TextBoxEx)sender).Name, 0, 1));

			if (!e.Shift)
			{
				switch (e.KeyCode)
				{
					// F2 moves the caret to the end of the text.
					case Keys.F2:
						DI_OPTION_TextBox[i].SelectionStart = DI_OPTION_TextBox[i].TextLength;
						break;

					// Escape sets the flag, then bounces focus, so LostFocus runs and restores the
					// stored value instead of committing.
					case Keys.Escape:
						Key_Escape_Pushed_flg = true;
						_form1.Base_Panel.Focus();
						DI_OPTION_TextBox[i].Focus();
						break;

					// Enter bounces focus without the flag, so LostFocus commits the typed value.
					case Keys.Return:
						_form1.Base_Panel.Focus();
						DI_OPTION_TextBox[i].Focus();
						break;

					// Up and Down toggle within a pair: 0 and 1, 2 and 3, 4 and 5.
					case Keys.Up:
					case Keys.Down:
						switch (i)
						{
							case 0:
							case 2:
							case 4:
								DI_OPTION_TextBox[i+1].Focus();
								break;
							case 1:
							case 3:
							case 5:
								DI_OPTION_TextBox[i-1].Focus();
								break;
						}
						break;

					// Right with the caret at the end, or with all text selected, jumps to the
					// other output's box on the same row. Boxes 0 and 1 go to 2 and 3 when product
					// code element 5 is 1–7; boxes 2 and 3 go to 0 and 1 when element 4 is 1–7.
					case Keys.Right:
						switch (i)
						{
							case 0:
							case 1:
								if (int.Parse(_form1.cs01_ComboBox_Text_ProductCode[5]) > 0 && int.Parse(_form1.cs01_ComboBox_Text_ProductCode[5]) <= 7)
								{
									if (DI_OPTION_TextBox[i].SelectionStart == DI_OPTION_TextBox[i].TextLength || DI_OPTION_TextBox[i].SelectionLength == DI_OPTION_TextBox[i].TextLength)
									{
										DI_OPTION_TextBox[i+2].Focus();
									}
								}
								break;

							case 2:
							case 3:
								if (int.Parse(_form1.cs01_ComboBox_Text_ProductCode[4]) > 0 && int.Parse(_form1.cs01_ComboBox_Text_ProductCode[4]) <= 7)
								{
									if (DI_OPTION_TextBox[i].SelectionStart == DI_OPTION_TextBox[i].TextLength || DI_OPTION_TextBox[i].SelectionLength == DI_OPTION_TextBox[i].TextLength)
									{
										DI_OPTION_TextBox[i-2].Focus();
									}
								}
								break;
						}
						break;

					// Left with the caret at position 0 makes the same jumps as Right.
					case Keys.Left:
						switch (i)
						{
							case 0:
							case 1:
								if (int.Parse(_form1.cs01_ComboBox_Text_ProductCode[5]) > 0 && int.Parse(_form1.cs01_ComboBox_Text_ProductCode[5]) <= 7)
								{
									if (DI_OPTION_TextBox[i].SelectionStart == 0)
									{
										DI_OPTION_TextBox[i+2].Focus();
									}
								}
								break;

							case 2:
							case 3:
								if (int.Parse(_form1.cs01_ComboBox_Text_ProductCode[4]) > 0 && int.Parse(_form1.cs01_ComboBox_Text_ProductCode[4]) <= 7)
								{
									if (DI_OPTION_TextBox[i].SelectionStart == 0)
									{
										DI_OPTION_TextBox[i-2].Focus();
									}
								}
								break;
						}
						break;
				}// switch
			}
		}

		//SR23のDI_MODEのComboBoxのアイテムを設定する。
		//Modeが0の時は、他のDIと重ならない項目（None,MAN,REM,AT,STBY,ACT,ACT2,Pause,LOGIC...）
		//Modeが1の時は、EXT_SVだけ。
		//Modeが2の時は、Preset1～3。
		//Modeが3の時は、全部の項目。
		// A DI released from a preset gets the list of a free input (Mode 0): the SR23 list for
		// product types 0, 2, 4 and 5, the FP23 list for the others.
		private void Refresh_Free_DI_MODE_ComboBox(int DI_Number)
		{
			if (_form1.cs51_ProductType_Value == 0 || _form1.cs51_ProductType_Value == 2 || _form1.cs51_ProductType_Value == 4 || _form1.cs51_ProductType_Value == 5)
				Refresh_SR23_DI_MODE_ComboBox(DI_Number, 0);
			else
				Refresh_FP23_DI_MODE_ComboBox(DI_Number, 0);
		}

		/// <summary>
		/// Clears the selection and rebuilds the item list of mode combo DI_Number; callers select
		/// afterwards. In Mode 0, an exclusive mode is offered unless Check_Doublication_of_DI_Mode
		/// finds it on another DI with an overlapping channel. The DI's own current mode is kept in
		/// the list.
		/// </summary>
		private void Refresh_SR23_DI_MODE_ComboBox(int DI_Number, int Mode)
		{
			int CH_Number = 0;

			DI_OPTION_ComboBox[DI_Number].SuspendLayout();
			CH_Number = Get_DI_CH_Number(_form1.cs08_ComboBox_Text_CH[DI_Number]);
			DI_OPTION_ComboBox[DI_Number].SelectedIndex = -1;
			DI_OPTION_ComboBox[DI_Number].Items.Clear();	//共通
			switch (Mode)
			{
				case 0:
					DI_OPTION_ComboBox[DI_Number].Items.Add("None");
					if (!Check_Doublication_of_DI_Mode("MAN", DI_Number) || _form1.cs08_ComboBox_Text_DI_Mode[DI_Number] == "MAN") DI_OPTION_ComboBox[DI_Number].Items.Add("MAN");
					// REM is offered only when product code element 3, read as an integer, is
					// below 31.
					if (int.Parse(_form1.cs01_ComboBox_Text_ProductCode[3]) < 31)
					{
						if (!Check_Doublication_of_DI_Mode("REM", DI_Number) || _form1.cs08_ComboBox_Text_DI_Mode[DI_Number] == "REM") DI_OPTION_ComboBox[DI_Number].Items.Add("REM");
					}
					if (!Check_Doublication_of_DI_Mode("AT", DI_Number) || _form1.cs08_ComboBox_Text_DI_Mode[DI_Number] == "AT") DI_OPTION_ComboBox[DI_Number].Items.Add("AT");
					if (!Check_Doublication_of_DI_Mode("STBY", DI_Number) || _form1.cs08_ComboBox_Text_DI_Mode[DI_Number] == "STBY") DI_OPTION_ComboBox[DI_Number].Items.Add("STBY");
					if (!Check_Doublication_of_DI_Mode("ACT", DI_Number) || _form1.cs08_ComboBox_Text_DI_Mode[DI_Number] == "ACT") DI_OPTION_ComboBox[DI_Number].Items.Add("ACT");
					// ACT2 is offered only for input selection 0 or 1 combined with output
					// selection 1.
					if (_form1.cs01_RadioButton_SelectIndex_Input < 2 && _form1.cs01_RadioButton_SelectIndex_Output == 1)
					{
						if (!Check_Doublication_of_DI_Mode("ACT2", DI_Number) || _form1.cs08_ComboBox_Text_DI_Mode[DI_Number] == "ACT2") DI_OPTION_ComboBox[DI_Number].Items.Add("ACT2");
					}
					if (!Check_Doublication_of_DI_Mode("Pause", DI_Number) || _form1.cs08_ComboBox_Text_DI_Mode[DI_Number] == "Pause") DI_OPTION_ComboBox[DI_Number].Items.Add("Pause");
					// LOGIC may be held by several DIs, so it is added without a duplicate check.
					DI_OPTION_ComboBox[DI_Number].Items.Add("LOGIC");

					// MSでDI2の時は、Presetも選べる
					if (_form1.cs01_ComboBox_Text_ProductCode[0] == "MS" && DI_Number == 1)
					{
						if (!Check_Doublication_of_DI_Mode("Preset1", DI_Number) || _form1.cs08_ComboBox_Text_DI_Mode[DI_Number] == "Preset1") DI_OPTION_ComboBox[DI_Number].Items.Add("Preset1");
						if (!Check_Doublication_of_DI_Mode("Preset2", DI_Number) || _form1.cs08_ComboBox_Text_DI_Mode[DI_Number] == "Preset2") DI_OPTION_ComboBox[DI_Number].Items.Add("Preset2");
						if (!Check_Doublication_of_DI_Mode("Preset3", DI_Number) || _form1.cs08_ComboBox_Text_DI_Mode[DI_Number] == "Preset3") DI_OPTION_ComboBox[DI_Number].Items.Add("Preset3");
					}
					// DI7の時は、EXT_SVも選べる
					if (DI_Number == 6)
					{
						if (!Check_Doublication_of_DI_Mode("EXT_SV", DI_Number) || _form1.cs08_ComboBox_Text_DI_Mode[DI_Number] == "EXT_SV") DI_OPTION_ComboBox[DI_Number].Items.Add("EXT_SV");
					}
					break;

				// Mode 1 holds only EXT_SV and selects it right away.
				case 1:
					DI_OPTION_ComboBox[DI_Number].Items.Add("EXT_SV");
					DI_OPTION_ComboBox[DI_Number].SelectedIndex = 0;
					break;

				case 2:
					DI_OPTION_ComboBox[DI_Number].Items.Add("Preset1");
					DI_OPTION_ComboBox[DI_Number].Items.Add("Preset2");
					DI_OPTION_ComboBox[DI_Number].Items.Add("Preset3");
					break;

				case 3:
					DI_OPTION_ComboBox[DI_Number].Items.Add("None");
					DI_OPTION_ComboBox[DI_Number].Items.Add("MAN");
					if (int.Parse(_form1.cs01_ComboBox_Text_ProductCode[3]) < 31)
					{
						DI_OPTION_ComboBox[DI_Number].Items.Add("REM");
					}
					DI_OPTION_ComboBox[DI_Number].Items.Add("AT");
					DI_OPTION_ComboBox[DI_Number].Items.Add("STBY");
					DI_OPTION_ComboBox[DI_Number].Items.Add("ACT");
					if (_form1.cs01_RadioButton_SelectIndex_Input < 2 && _form1.cs01_RadioButton_SelectIndex_Output == 1)
					{
						DI_OPTION_ComboBox[DI_Number].Items.Add("ACT2");
					}
					DI_OPTION_ComboBox[DI_Number].Items.Add("Pause");
					DI_OPTION_ComboBox[DI_Number].Items.Add("LOGIC");

					// MSでDI2の時は、Presetも選べる
					if (_form1.cs01_ComboBox_Text_ProductCode[0] == "MS" && DI_Number == 1)
					{
						DI_OPTION_ComboBox[DI_Number].Items.Add("Preset1");
						DI_OPTION_ComboBox[DI_Number].Items.Add("Preset2");
						DI_OPTION_ComboBox[DI_Number].Items.Add("Preset3");
					}
					// DI7の時は、EXT_SVも選べる
					if (DI_Number == 6)
					{
						DI_OPTION_ComboBox[DI_Number].Items.Add("EXT_SV");
					}
					break;
			}
			// The combo is added to group box 0 again after each rebuild.
			DI_OPTION_GroupBox[0].Controls.Add(DI_OPTION_ComboBox[DI_Number]);

			DI_OPTION_ComboBox[DI_Number].ResumeLayout(false);
		}

		//FP23のDI_MODEのComboBoxのアイテムを設定する。
		//Modeが0の時は、他のDIと重ならない項目だけ。DI1はRUN/RSTだけ。
		//Modeが1の時は、PTNの項目。
		//Modeが2の時は、Preset1～3。
		//Modeが3の時は、全部の項目。
		private void Refresh_FP23_DI_MODE_ComboBox(int DI_Number, int Mode)
		{
			// Follows the same flow as the SR23 builder, with the FP23 mode set; in Mode 0, DI1
			// can hold only RUN/RST.
			int CH_Number = 0;

			DI_OPTION_ComboBox[DI_Number].SuspendLayout();

			CH_Number = Get_DI_CH_Number(_form1.cs08_ComboBox_Text_CH[DI_Number]);
			DI_OPTION_ComboBox[DI_Number].SelectedIndex = -1;

			//アイテムを全部消す
			DI_OPTION_ComboBox[DI_Number].Items.Clear();

			switch (Mode)
			{
				case 0:
					//DI1ならば、RUN/RSTだけ。
					if (DI_Number == 0)
					{
						DI_OPTION_ComboBox[DI_Number].Items.Add("RUN/RST");
					}
					else
					{
						DI_OPTION_ComboBox[DI_Number].Items.Add("None");
						if (!Check_Doublication_of_DI_Mode("RUN/RST", DI_Number) || _form1.cs08_ComboBox_Text_DI_Mode[DI_Number] == "RUN/RST") DI_OPTION_ComboBox[DI_Number].Items.Add("RUN/RST");
						if (!Check_Doublication_of_DI_Mode("RST", DI_Number) || _form1.cs08_ComboBox_Text_DI_Mode[DI_Number] == "RST") DI_OPTION_ComboBox[DI_Number].Items.Add("RST");
						if (!Check_Doublication_of_DI_Mode("HLD", DI_Number) || _form1.cs08_ComboBox_Text_DI_Mode[DI_Number] == "HLD") DI_OPTION_ComboBox[DI_Number].Items.Add("HLD");
						if (!Check_Doublication_of_DI_Mode("ADV", DI_Number) || _form1.cs08_ComboBox_Text_DI_Mode[DI_Number] == "ADV") DI_OPTION_ComboBox[DI_Number].Items.Add("ADV");
						if (!Check_Doublication_of_DI_Mode("FIX", DI_Number) || _form1.cs08_ComboBox_Text_DI_Mode[DI_Number] == "FIX") DI_OPTION_ComboBox[DI_Number].Items.Add("FIX");
						if (!Check_Doublication_of_DI_Mode("MAN", DI_Number) || _form1.cs08_ComboBox_Text_DI_Mode[DI_Number] == "MAN") DI_OPTION_ComboBox[DI_Number].Items.Add("MAN");
						DI_OPTION_ComboBox[DI_Number].Items.Add("LOGIC");

						// MSでDI2の時は、Presetも選べる
						if (_form1.cs01_ComboBox_Text_ProductCode[0] == "MS" && DI_Number == 1)
						{
							// Check_Doublication_of_DI_Mode counts no Preset entries, so on an MS
							// product DI2 gets all three presets.
							if (!Check_Doublication_of_DI_Mode("Preset1", DI_Number))	DI_OPTION_ComboBox[DI_Number].Items.Add("Preset1");
							if (!Check_Doublication_of_DI_Mode("Preset2", DI_Number))	DI_OPTION_ComboBox[DI_Number].Items.Add("Preset2");
							if (!Check_Doublication_of_DI_Mode("Preset3", DI_Number))	DI_OPTION_ComboBox[DI_Number].Items.Add("Preset3");
						}
						//DI5はPTNを選べる。
						//DI8がPTNの時は、CHが重ならない場合だけ。
						if (DI_Number == 4)
						{
							// DI5 may offer PTN while DI8 holds one only when their channels do
							// not overlap.
							if (_form1.Get_SubString(_form1.cs08_ComboBox_Text_DI_Mode[7], 0, 3) != "PTN" || (_form1.Get_SubString(_form1.cs08_ComboBox_Text_DI_Mode[7], 0, 3) == "PTN" && _form1.cs08_ComboBox_Text_CH[4] == "CH1" && _form1.cs08_ComboBox_Text_CH[7] != "CH1" && _form1.cs08_ComboBox_Text_CH[7] != "CH1+2" || _form1.cs08_ComboBox_Text_CH[4] == "CH2" && _form1.cs08_ComboBox_Text_CH[7] != "CH2" && _form1.cs08_ComboBox_Text_CH[7] != "CH1+2"))
							{
								DI_OPTION_ComboBox[DI_Number].Items.Add("PTN2bit");
								DI_OPTION_ComboBox[DI_Number].Items.Add("PTN3bit");
								DI_OPTION_ComboBox[DI_Number].Items.Add("PTN4bit");
								DI_OPTION_ComboBox[DI_Number].Items.Add("PTN5bit");
								// PTN5BCD is offered only for product type 3 with a nonzero spec
								// number.
								if (_form1.cs51_ProductType_Value == 3 && _form1.cs51_Spec_Number_Value != 0)
								{
									DI_OPTION_ComboBox[DI_Number].Items.Add("PTN5BCD");
								}
							}
						}
						//DI8はPTN2bit,PTN3bitを選べる。
						//DI5がPTNの時は、CHが重ならない場合だけ。
						if (DI_Number == 7)
						{
							if (_form1.Get_SubString(_form1.cs08_ComboBox_Text_DI_Mode[4], 0, 3) != "PTN" || (_form1.Get_SubString(_form1.cs08_ComboBox_Text_DI_Mode[4], 0, 3) == "PTN" && _form1.cs08_ComboBox_Text_CH[7] == "CH1" && _form1.cs08_ComboBox_Text_CH[4] != "CH1" && _form1.cs08_ComboBox_Text_CH[4] != "CH1+2" || _form1.cs08_ComboBox_Text_CH[7] == "CH2" && _form1.cs08_ComboBox_Text_CH[4] != "CH2" && _form1.cs08_ComboBox_Text_CH[4] != "CH1+2"))
							{
								// DI8 offers only the 2- and 3-bit widths, which fit within
								// DI8–DI10. They appear only when DI5 holds no PTN, or when the
								// two DIs sit on different single channels with neither on CH1+2.
								DI_OPTION_ComboBox[DI_Number].Items.Add("PTN2bit");
								DI_OPTION_ComboBox[DI_Number].Items.Add("PTN3bit");
							}
						}
					}
					break;

				// Mode 1 gives the PTN list used by locked followers; its order is what makes the
				// n - 2 index in the mode handler work.
				case 1:
					DI_OPTION_ComboBox[DI_Number].Items.Add("PTN2bit");
					DI_OPTION_ComboBox[DI_Number].Items.Add("PTN3bit");
					DI_OPTION_ComboBox[DI_Number].Items.Add("PTN4bit");
					DI_OPTION_ComboBox[DI_Number].Items.Add("PTN5bit");

					// ＰＴＮ５ＢＣＤは製品タイプを考慮する
					if (_form1.cs51_ProductType_Value == 3 && _form1.cs51_Spec_Number_Value != 0)
					{
						DI_OPTION_ComboBox[DI_Number].Items.Add("PTN5BCD");
					}
					break;

				case 2:
					DI_OPTION_ComboBox[DI_Number].Items.Add("Preset1");
					DI_OPTION_ComboBox[DI_Number].Items.Add("Preset2");
					DI_OPTION_ComboBox[DI_Number].Items.Add("Preset3");
					break;

				case 3:
					DI_OPTION_ComboBox[DI_Number].Items.Add("None");
					DI_OPTION_ComboBox[DI_Number].Items.Add("RUN/RST");
					DI_OPTION_ComboBox[DI_Number].Items.Add("RST");
					DI_OPTION_ComboBox[DI_Number].Items.Add("HLD");
					DI_OPTION_ComboBox[DI_Number].Items.Add("ADV");
					DI_OPTION_ComboBox[DI_Number].Items.Add("FIX");
					DI_OPTION_ComboBox[DI_Number].Items.Add("MAN");
					DI_OPTION_ComboBox[DI_Number].Items.Add("LOGIC");

					// MSでDI2の時は、Presetも選べる
					if (_form1.cs01_ComboBox_Text_ProductCode[0] == "MS" && DI_Number == 1)
					{
						DI_OPTION_ComboBox[DI_Number].Items.Add("Preset1");
						DI_OPTION_ComboBox[DI_Number].Items.Add("Preset2");
						DI_OPTION_ComboBox[DI_Number].Items.Add("Preset3");
					}

					//DI5はPTNを選べる。
					if (DI_Number == 4)
					{
						DI_OPTION_ComboBox[DI_Number].Items.Add("PTN2bit");
						DI_OPTION_ComboBox[DI_Number].Items.Add("PTN3bit");
						DI_OPTION_ComboBox[DI_Number].Items.Add("PTN4bit");
						DI_OPTION_ComboBox[DI_Number].Items.Add("PTN5bit");

						// ＰＴＮ５ＢＣＤは製品タイプを考慮する
						if(_form1.cs51_ProductType_Value == 3 && _form1.cs51_Spec_Number_Value !=0)
						{
							DI_OPTION_ComboBox[DI_Number].Items.Add("PTN5BCD");
						}
					}

					//DI8はPTN2bit,PTN3bitを選べる。
					if (DI_Number == 7)
					{
						DI_OPTION_ComboBox[DI_Number].Items.Add("PTN2bit");
						DI_OPTION_ComboBox[DI_Number].Items.Add("PTN3bit");
					}
					break;
			}
			DI_OPTION_GroupBox[0].Controls.Add(DI_OPTION_ComboBox[DI_Number]);

			DI_OPTION_ComboBox[DI_Number].ResumeLayout(false);
		}

		//CHのComboBoxのアイテムを設定する。
		private void Refresh_CH(int DI_Number)
		{
			// Clears and rebuilds the channel combo of DI_Number. A mode numbered 1–7 by
			// Get_DI_MODE_Number (SR23 types) or 1–6 (FP23 types) is handed to Judging_Enable_CH;
			// any other mode gets all three channels.
			int	DI_MODE_Number = 0;

			DI_MODE_Number = Get_DI_MODE_Number(_form1.cs08_ComboBox_Text_DI_Mode[DI_Number]);
			DI_OPTION_ComboBox[DI_Number+10].SelectedIndex = -1;
			DI_OPTION_ComboBox[DI_Number+10].Items.Clear();
			switch (_form1.cs51_ProductType_Value)
			{
				case 0:
				case 2:
				case 4:
				case 5:
					if (DI_MODE_Number >= 1 && DI_MODE_Number <= 7)
					{
						Judging_Enable_CH(DI_Number, DI_MODE_Number);
					}
					else
					{
						DI_OPTION_ComboBox[DI_Number+10].Items.Add("CH1");
						DI_OPTION_ComboBox[DI_Number+10].Items.Add("CH2");
						DI_OPTION_ComboBox[DI_Number+10].Items.Add("CH1+2");
					}
					DI_OPTION_GroupBox[0].Controls.Add(DI_OPTION_ComboBox[DI_Number+10]);
					break;
				case 1:
				case 3:
				case 6:
				case 7:
					if (DI_MODE_Number >= 1 && DI_MODE_Number <= 6)
					{
						Judging_Enable_CH(DI_Number, DI_MODE_Number);
					}
					else
					{
						DI_OPTION_ComboBox[DI_Number+10].Items.Add("CH1");
						DI_OPTION_ComboBox[DI_Number+10].Items.Add("CH2");
						DI_OPTION_ComboBox[DI_Number+10].Items.Add("CH1+2");
					}
					DI_OPTION_GroupBox[0].Controls.Add(DI_OPTION_ComboBox[DI_Number+10]);
					break;
			}
		}

		private void Judging_Enable_CH(int DI_Number, int DI_MODE_Number)
		{
		}

		//他のDIで同じモードが同じCHに使われているか
		private bool Check_Doublication_of_DI_Mode(string DI_Text, int DI_Number)
		{
			// Returns true when another DI holds DI_Text on a channel overlapping DI_Number's
			// channel. For example, if DI3 holds MAN on CH2, asking for MAN on DI5 with CH1 gives
			// false, and with CH1+2 gives true.
			int		i;
			bool	prm_rtn = false;

			for (i = 0; i < 10; i++)
			{
				if (i != DI_Number)
				{
					switch (_form1.cs08_ComboBox_Text_DI_Mode[i])
					{
						// Only these exclusive modes and the PTN widths below are counted. None,
						// LOGIC, the presets, EXT_SV and follower codes never cause a clash.
						case "MAN":
						case "REM":
						case "AT":
						case "STBY":
						case "ACT":
						case "ACT2":
						case "Pause":
						case "RUN/RST":
						case "RST":
						case "HLD":
						case "ADV":
						case "FIX":
							if (_form1.cs08_ComboBox_Text_DI_Mode[i] == DI_Text)
							{
								// Overlap rule: CH1 clashes with CH1 and CH1+2, CH2 with CH2 and
								// CH1+2, and CH1+2 with any channel.
								if(_form1.cs08_ComboBox_Text_CH[DI_Number] =="CH1" && (_form1.cs08_ComboBox_Text_CH[i] == "CH1" || _form1.cs08_ComboBox_Text_CH[i] =="CH1+2") ||
									 _form1.cs08_ComboBox_Text_CH[DI_Number] =="CH2" && (_form1.cs08_ComboBox_Text_CH[i] == "CH2" || _form1.cs08_ComboBox_Text_CH[i] =="CH1+2") ||
									 _form1.cs08_ComboBox_Text_CH[DI_Number] =="CH1+2")
								{
									prm_rtn = true;
								}
							}
							break;
						// All PTN widths count as one mode, compared on their first three letters,
						// so any PTN on another DI clashes with any PTN text.
						case "PTN2bit":
						case "PTN3bit":
						case "PTN4bit":
						case "PTN5bit":
							if (_form1.Get_SubString(_form1.cs08_ComboBox_Text_DI_Mode[i], 0, 3) == _form1.Get_SubString(DI_Text, 0, 3))
							{
								if(_form1.cs08_ComboBox_Text_CH[DI_Number] =="CH1" && (_form1.cs08_ComboBox_Text_CH[i] == "CH1" || _form1.cs08_ComboBox_Text_CH[i] =="CH1+2") ||
									 _form1.cs08_ComboBox_Text_CH[DI_Number] =="CH2" && (_form1.cs08_ComboBox_Text_CH[i] == "CH2" || _form1.cs08_ComboBox_Text_CH[i] =="CH1+2") ||
									 _form1.cs08_ComboBox_Text_CH[DI_Number] =="CH1+2")
								{
									prm_rtn = true;
								}
							}
							break;
					}// switch
				}// if
			}// for
			return prm_rtn;
		}

		//DI_MODEの番号を獲得
		private int Get_DI_MODE_Number(string DI_MODE_Text)
		{
			// Maps a mode text to its position in the product type's list. Unknown text gives 0,
			// the same as None. Type 7 inserts PTN5BCD at 12 and moves the presets up by one, and
			// types outside 0–7 give 0.
			int	prm_rtn = 0;

			switch(_form1.cs51_ProductType_Value)
			{
				case 0:
				case 2:
				case 4:
				case 5:
					switch(DI_MODE_Text)
					{
						case "None":							prm_rtn=0;	break;
						case "MAN":								prm_rtn=1;	break;
						case "REM":								prm_rtn=2;	break;
						case "AT":								prm_rtn=3;	break;
						case "STBY":							prm_rtn=4;	break;
						case "ACT":								prm_rtn=5;	break;
						case "ACT2":							prm_rtn=6;	break;
						case "Pause":							prm_rtn=7;	break;
						case "LOGIC":							prm_rtn=8;	break;
						case "Preset1":							prm_rtn=9;	break;
						case "Preset2":							prm_rtn=10;	break;
						case "Preset3":							prm_rtn=11;	break;
						case "EXT_SV":							prm_rtn=12;	break;
					}// switch
					break;

				case 1:
				case 3:
				case 6:
					switch(DI_MODE_Text)
					{
						case "None":							prm_rtn=0;	break;
						case "RUN/RST":							prm_rtn=1;	break;
						case "RST":								prm_rtn=2;	break;
						case "HLD":								prm_rtn=3;	break;
						case "ADV":								prm_rtn=4;	break;
						case "FIX":								prm_rtn=5;	break;
						case "MAN":								prm_rtn=6;	break;
						case "LOGIC":							prm_rtn=7;	break;
						case "PTN2bit":							prm_rtn=8;	break;
						case "PTN3bit":							prm_rtn=9;	break;
						case "PTN4bit":							prm_rtn=10;	break;
						case "PTN5bit":							prm_rtn=11;	break;
						case "Preset1":							prm_rtn=12;	break;
						case "Preset2":							prm_rtn=13;	break;
						case "Preset3":							prm_rtn=14;	break;
					}// switch
					break;
				case 7:
					switch(DI_MODE_Text)
					{
						case "None":							prm_rtn=0;	break;
						case "RUN/RST":							prm_rtn=1;	break;
						case "RST":								prm_rtn=2;	break;
						case "HLD":								prm_rtn=3;	break;
						case "ADV":								prm_rtn=4;	break;
						case "FIX":								prm_rtn=5;	break;
						case "MAN":								prm_rtn=6;	break;
						case "LOGIC":							prm_rtn=7;	break;
						case "PTN2bit":							prm_rtn=8;	break;
						case "PTN3bit":							prm_rtn=9;	break;
						case "PTN4bit":							prm_rtn=10;	break;
						case "PTN5bit":							prm_rtn=11;	break;
						case "PTN5BCD":							prm_rtn=12;	break;
						case "Preset1":							prm_rtn=13;	break;
						case "Preset2":							prm_rtn=14;	break;
						case "Preset3":							prm_rtn=15;	break;
					}// switch
					break;
			}// switch
			return prm_rtn;
		}

		//CHの番号を獲得
		private int Get_DI_CH_Number(string DI_CH_Text)
		{
			// CH1 maps to 0, CH2 to 1 and CH1+2 to 2; any other text gives 0.
			int prm_rtn = 0;

			switch (DI_CH_Text)
			{
				case "CH1": prm_rtn = 0; break;
				case "CH2": prm_rtn = 1; break;
				case "CH1+2": prm_rtn = 2; break;
			}
			return prm_rtn;
		}

		//TextBoxに値を表示する
		void Show_TextBox(int i_num)
		{
			// Writes the stored value of box i_num as text and, for boxes 0–3, sets the unit label
			// beside it (16–19). Measured kinds convert with index j and show the unit text of
			// range j. DEV and OUT use format 3 and Posi format 2, all three with the percent
			// unit.
			int j = 0;
			int i = 0;

			// j stays 0 for DEV, OUT and Posi, and for boxes 4 and 5.
			if (i_num < 4)
			{
				i = i_num / 2;
				switch (_form1.cs08_Analog_Output[i].ComboBox_Text_Kind_Of_Output)
				{
					case "PV":
					case "SV":
						j = 0;
						break;
					case "CH2_PV":
					case "CH2_SV":
						j = 1;
						break;
				}
			}

			switch (i_num)
			{
				case 0:
					switch (_form1.cs08_Analog_Output[0].ComboBox_Text_Kind_Of_Output)
					{
						case "PV":
						case "SV":
							DI_OPTION_TextBox[0].Text = _form1.Convert_disit_to_Text(j, _form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output, 0);
							DI_OPTION_Label[16].Text = _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text;
							break;
						case "CH2_PV":
						case "CH2_SV":
							DI_OPTION_TextBox[0].Text = _form1.Convert_disit_to_Text(j, _form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output, 0);
							DI_OPTION_Label[16].Text = _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text;
							break;
						case "DEV":
						case "CH2_DEV":
						case "OUT1":
						case "OUT2":
							DI_OPTION_TextBox[0].Text = _form1.Convert_disit_to_Text(99, _form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output, 3);
							DI_OPTION_Label[16].Text = Properties.Resources.id__Percent;
							_form1.dummy_txt ="％";
							break;
						case "Posi":
							DI_OPTION_TextBox[0].Text = _form1.Convert_disit_to_Text(99, _form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output, 2);
							DI_OPTION_Label[16].Text = Properties.Resources.id__Percent;
							_form1.dummy_txt ="％";
							break;
					}
					break;
				case 1:
					switch (_form1.cs08_Analog_Output[0].ComboBox_Text_Kind_Of_Output)
					{
						case "PV":
						case "SV":
							DI_OPTION_TextBox[1].Text = _form1.Convert_disit_to_Text(j, _form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output, 0);
							DI_OPTION_Label[17].Text = _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text;
							break;
						case "CH2_PV":
						case "CH2_SV":
							DI_OPTION_TextBox[1].Text = _form1.Convert_disit_to_Text(j, _form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output, 0);
							DI_OPTION_Label[17].Text = _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text;
							break;
						case "DEV":
						case "CH2_DEV":
						case "OUT1":
						case "OUT2":
							DI_OPTION_TextBox[1].Text = _form1.Convert_disit_to_Text(99, _form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output, 3);
							DI_OPTION_Label[17].Text = Properties.Resources.id__Percent;
							_form1.dummy_txt = "％";
							break;
						case "Posi":
							DI_OPTION_TextBox[1].Text = _form1.Convert_disit_to_Text(99, _form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output, 2);
							DI_OPTION_Label[17].Text = Properties.Resources.id__Percent;
							_form1.dummy_txt = "％";
							break;
					}
					break;
				case 2:
					switch (_form1.cs08_Analog_Output[1].ComboBox_Text_Kind_Of_Output)
					{
						case "PV":
						case "SV":
							DI_OPTION_TextBox[2].Text = _form1.Convert_disit_to_Text(j, _form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output, 0);
							DI_OPTION_Label[18].Text = _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text;
							break;
						case "CH2_PV":
						case "CH2_SV":
							DI_OPTION_TextBox[2].Text = _form1.Convert_disit_to_Text(j, _form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output, 0);
							DI_OPTION_Label[18].Text = _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text;
							break;
						case "DEV":
						case "CH2_DEV":
						case "OUT1":
						case "OUT2":
							DI_OPTION_TextBox[2].Text = _form1.Convert_disit_to_Text(99, _form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output, 3);
							DI_OPTION_Label[18].Text = Properties.Resources.id__Percent;
							_form1.dummy_txt = "％";
							break;
						case "Posi":
							DI_OPTION_TextBox[2].Text = _form1.Convert_disit_to_Text(99, _form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output, 2);
							DI_OPTION_Label[18].Text = Properties.Resources.id__Percent;
							_form1.dummy_txt = "％";
							break;
					}
					break;
				case 3:
					switch (_form1.cs08_Analog_Output[1].ComboBox_Text_Kind_Of_Output)
					{
						case "PV":
						case "SV":
							DI_OPTION_TextBox[3].Text = _form1.Convert_disit_to_Text(j, _form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output, 0);
							DI_OPTION_Label[19].Text = _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text;
							break;
						case "CH2_PV":
						case "CH2_SV":
							DI_OPTION_TextBox[3].Text = _form1.Convert_disit_to_Text(j, _form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output, 0);
							DI_OPTION_Label[19].Text = _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text;
							break;
						case "DEV":
						case "CH2_DEV":
						case "OUT1":
						case "OUT2":
							DI_OPTION_TextBox[3].Text = _form1.Convert_disit_to_Text(99, _form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output, 3);
							DI_OPTION_Label[19].Text = Properties.Resources.id__Percent;
							_form1.dummy_txt = "％";
							break;
						case "Posi":
							DI_OPTION_TextBox[3].Text = _form1.Convert_disit_to_Text(99, _form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output, 2);
							DI_OPTION_Label[19].Text = Properties.Resources.id__Percent;
							_form1.dummy_txt = "％";
							break;
					}
					break;
				case 4:
					// A stored 0 shows as OFF. Typing OFF fails double.TryParse on LostFocus, so
					// the value stays 0 and OFF is shown again.
					if (_form1.cs08_TextBox_Value_HB_Alarm == 0)
					{
						DI_OPTION_TextBox[4].Text = "OFF";
					}
					else
					{
						DI_OPTION_TextBox[4].Text = _form1.Convert_disit_to_Text(99, _form1.cs08_TextBox_Value_HB_Alarm, 3);
					}
					break;
				case 5:
					if (_form1.cs08_TextBox_Value_HL_Alarm == 0)
					{
						DI_OPTION_TextBox[5].Text = "OFF";
					}
					else
					{
						DI_OPTION_TextBox[5].Text = _form1.Convert_disit_to_Text(99, _form1.cs08_TextBox_Value_HL_Alarm, 3);
					}
					break;
			}
		}
	}
}//NameSpace
