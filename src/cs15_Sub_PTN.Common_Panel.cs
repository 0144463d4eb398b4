//変数
using System;
using System.Windows.Forms;
using System.Drawing;

//コントロール
using System.Windows.Forms.DataVisualization.Charting;

namespace ParameterAssistant
{
	partial class cs15_Sub_PTN
	{
		#region cs15_Sub_PTN	Parameter 関連

		/*********************************************************************/
		//	cs15_Sub_PTN			Parameter 関連
		//	Subroutine Name	:CreatePanel_Sub_PTN_Common_Panel
		//	概説				:
		//	引数				:なし
		//	返値				:なし
		/*********************************************************************/
		public void CreatePanel_Sub_PTN_Common_Panel(int num)
		{
			// Form layout stays suspended while every control is built, and is resumed with
			// ResumeLayout(false) at the very end, so the many Location and Size assignments don't
			// each start a layout pass.
			_form1.SuspendLayout();

			//Common_Group
			Common_Panel = new Panel();
			Common_Panel.Location = new Point(0, 45);
			Common_Panel.Size = new Size(0, 0);
			Common_Panel.BackColor = Color.Gainsboro;

			_Panel.Controls.Add(Common_Panel);

			// Four group boxes are built: boxes 0 and 3 sit directly on Common_Panel, while boxes
			// 1 and 2 are nested inside box 0. Their locations are therefore relative to box 0,
			// not to the panel.
			Common_GroupBox = new MyGroupBox[4];

			for(int i=0;i<4;i++)
			{
				Common_GroupBox[i] = new MyGroupBox();
				switch(i)
				{
					case 0:
						//Pattern_Related
						Common_GroupBox[i].Location = new Point(15, 15);
						Common_GroupBox[i].Size = new Size(485, 215);
						Common_Panel.Controls.Add(Common_GroupBox[i]);
						break;

					case 1:
						//Step_Loop
						Common_GroupBox[i].Location = new Point(15, 100);
						Common_GroupBox[i].Size = new Size(220, 100);
						// Box 1 occupies the lower left of box 0, from y 100 to 200 in box 0's
						// coordinates, which leaves the upper part of box 0 for the pattern
						// fields.
						Common_GroupBox[0].Controls.Add(Common_GroupBox[i]);
						break;

					case 2:
						//Guarantee_Soak
						Common_GroupBox[i].Location = new Point(250, 100);
						Common_GroupBox[i].Size = new Size(220, 100);
						Common_GroupBox[0].Controls.Add(Common_GroupBox[i]);
						break;

					case 3:
						//EV_DO_Operation_Point
						Common_GroupBox[i].Location = new Point(15, 250);
						// Box 3 starts at y 250, below box 0, which ends at 15 + 215 = 230,
						// leaving a 20 px gap.
						Common_GroupBox[i].Size = new Size(485, 170);
						Common_Panel.Controls.Add(Common_GroupBox[i]);
						break;
				}
			}
			// Visible captions come from the resource strings; the dummy_txt assignment on each
			// line only writes that form field.
			Common_GroupBox[0].Text = Properties.Resources.id_cs15_Pattern_Related;	_form1.dummy_txt = "パターン関連";
			Common_GroupBox[1].Text = Properties.Resources.id_cs15_Step_Loop;		 _form1.dummy_txt = "ステップループ";
			Common_GroupBox[2].Text = Properties.Resources.id_cs15_Guarantee_Soak; 	 _form1.dummy_txt = "ギャランティソーク";
			Common_GroupBox[3].Text = Properties.Resources.id_cs15_EV_DO_Operation_Point;_form1.dummy_txt = "EV／DO動作点";


			// Each group box is suspended separately because controls are about to be added to all
			// four; they are resumed together after the last text box is placed.
			Common_GroupBox[0].SuspendLayout();
			Common_GroupBox[1].SuspendLayout();
			Common_GroupBox[2].SuspendLayout();
			Common_GroupBox[3].SuspendLayout();


			// The 27 labels are split across the boxes: labels 0 to 2 and 6 go to box 0, labels 3
			// to 5 to box 1, labels 7 to 10 to box 2, and labels 11 to 26 to box 3.
			Common_Label = new LabelEx[27];
			
			for(int i=0;i<27;i++)
			{
				Common_Label[i] = new LabelEx();
				switch(i)
				{
					case 0:			//ステップ数
					case 1:			//スタートステップ
					case 2:			//パターン実行回数
						// The y position steps by 20 per index, giving rows at 25, 45 and 65.
						// These line up with text boxes 0 to 2 at x 150.
						Common_Label[i].Location = new Point(30, 25+(i*20));
						Common_Label[i].Size = new Size(110, 19);
						Common_Label[i].BorderStyle = BorderStyle.FixedSingle;
						Common_Label[i].TextAlign = ContentAlignment.MiddleLeft;
						Common_Label[i].BackColor = _form1.lbl_Color;
						Common_GroupBox[0].Controls.Add(Common_Label[i]);
						break;
				
					case 3:			//スタートステップ
					case 4:			//エンドステップ
					case 5:			//実行回数
						// These coordinates are inside box 1. Since box 1 sits at (15, 100) in box
						// 0, label 3 appears at (30, 125) of box 0, level with text box 3 at (150,
						// 125).
						Common_Label[i].Location = new Point(15, 25+((i-3)*20));
						Common_Label[i].Size = new Size(110, 19);
						Common_Label[i].BorderStyle = BorderStyle.FixedSingle;
						Common_Label[i].TextAlign = ContentAlignment.MiddleLeft;
						Common_Label[i].BackColor = _form1.lbl_Color;
						Common_GroupBox[1].Controls.Add(Common_Label[i]);
						break;
				
					case 6:		//PV_State
						Common_Label[i].Location = new Point(265, 25);
						Common_Label[i].Size = new Size(110, 20);
						Common_Label[i].BorderStyle = BorderStyle.FixedSingle;
						Common_Label[i].TextAlign = ContentAlignment.MiddleLeft;
						Common_Label[i].BackColor = _form1.lbl_Color;
						Common_GroupBox[0].Controls.Add(Common_Label[i]);
						break;
				
					case 7:	//ゾーン
					case 8:	//時間
						// In box 0's coordinates these labels land at (265, 125) and (265, 145),
						// just left of text box 6 at (335, 125) and the soak time box at (335,
						// 145).
						Common_Label[i].Location = new Point(15, 25+((i-7)*20));
						Common_Label[i].Size = new Size(60, 19);
						Common_Label[i].BorderStyle = BorderStyle.FixedSingle;
						Common_Label[i].TextAlign = ContentAlignment.MiddleLeft;
						Common_Label[i].BackColor = _form1.lbl_Color;
						Common_GroupBox[2].Controls.Add(Common_Label[i]);

						break;
					
					case 9:	//時・分／分・秒
					case 10:	//時・分／分・秒
						// These labels land at x 405 of box 0, to the right of the zone and time
						// boxes. Label 10 receives the time unit text chosen further down.
						Common_Label[i].Location = new Point(155, 25+((i-9)*20));
						Common_Label[i].Size = new Size(50, 19);
						Common_Label[i].BorderStyle = BorderStyle.FixedSingle;
						Common_Label[i].TextAlign = ContentAlignment.MiddleLeft;
						Common_Label[i].BackColor = _form1.lbl_Color;
						Common_GroupBox[2].Controls.Add(Common_Label[i]);

						break;
		
					case 11:
					case 12:
					case 13:
						// The operation-point labels form a grid of three columns 155 px apart, at
						// x 15, 170 and 325. The first row is at y 25 and the later rows are at
						// 55, 75, 95, 115 and 135. Label i sits beside text box i - 4, so label 11
						// pairs with text box 7. Unlike the labels above, these get no BackColor.
						Common_Label[i].Location = new Point(15+((i-11)*155), 25);
						Common_Label[i].Size = new Size(80, 19);
						Common_Label[i].BorderStyle = BorderStyle.FixedSingle;
						Common_Label[i].TextAlign = ContentAlignment.MiddleLeft;
						Common_GroupBox[3].Controls.Add(Common_Label[i]);

						break;

					case 14:
					case 15:
					case 16:
						Common_Label[i].Location = new Point(15+((i-14)*155), 55);
						Common_Label[i].Size = new Size(80, 19);
						Common_Label[i].BorderStyle = BorderStyle.FixedSingle;
						Common_Label[i].TextAlign = ContentAlignment.MiddleLeft;
						Common_GroupBox[3].Controls.Add(Common_Label[i]);

						break;
					
					case 17:
					case 18:
					case 19:
						Common_Label[i].Location = new Point(15+((i-17)*155), 75);
						Common_Label[i].Size = new Size(80, 19);
						Common_Label[i].BorderStyle = BorderStyle.FixedSingle;
						Common_Label[i].TextAlign = ContentAlignment.MiddleLeft;
						Common_GroupBox[3].Controls.Add(Common_Label[i]);

						break;

					case 20:
					case 21:
					case 22:
						Common_Label[i].Location = new Point(15+((i-20)*155), 95);
						Common_Label[i].Size = new Size(80, 19);
						Common_Label[i].BorderStyle = BorderStyle.FixedSingle;
						Common_Label[i].TextAlign = ContentAlignment.MiddleLeft;
						Common_GroupBox[3].Controls.Add(Common_Label[i]);

						break;

					case 23:
					case 24:
					case 25:
						Common_Label[i].Location = new Point(15+((i-23)*155), 115);
						Common_Label[i].Size = new Size(80, 19);
						Common_Label[i].BorderStyle = BorderStyle.FixedSingle;
						Common_Label[i].TextAlign = ContentAlignment.MiddleLeft;
						Common_GroupBox[3].Controls.Add(Common_Label[i]);

						break;

					case 26:
						// (i - 26) * 155 is 0 here, so this sixteenth label sits alone in column 0
						// of the row at y 135.
						Common_Label[i].Location = new Point(15+((i-26)*155), 135);
						Common_Label[i].Size = new Size(80, 19);
						Common_Label[i].BorderStyle = BorderStyle.FixedSingle;
						Common_Label[i].TextAlign = ContentAlignment.MiddleLeft;
						Common_GroupBox[3].Controls.Add(Common_Label[i]);

						break;
				}
			}
			Common_Label[0].Text = Properties.Resources.id_cs15_Number_Of_Step;					_form1.dummy_txt = " ステップ数";
			Common_Label[1].Text = Properties.Resources.id_cs15_Start_Step; 						_form1.dummy_txt = " スタートステップ";
			Common_Label[2].Text = Properties.Resources.id_cs15_Number_Of_Executions_of_PTN;	_form1.dummy_txt = " パターン実行回数";
			Common_Label[3].Text = Properties.Resources.id_cs15_Start_Step; 						_form1.dummy_txt = " スタートステップ";
			Common_Label[4].Text = Properties.Resources.id_cs15_End_Step;							_form1.dummy_txt = " エンドステップ";
			Common_Label[5].Text = Properties.Resources.id_cs15_Number_Of_Executions_of_LOOP;	_form1.dummy_txt = " 実行回数";
			Common_Label[6].Text = Properties.Resources.id_cs15_PV_Start;						_form1.dummy_txt = " PVスタート";
			Common_Label[7].Text = Properties.Resources.id_cs15_Zone;							_form1.dummy_txt = " ゾーン";
			Common_Label[8].Text = Properties.Resources.id_cs15_Time;							_form1.dummy_txt = " 時間";
			// The unit text follows the time-unit setting of the channel this pattern belongs to.
			// Index 0 gives the hour:minute text and index 1 gives the minute:second text; any
			// other value leaves label 10 without text.
			switch(_form1.cs14_Sub_CH[_form1.cs15_Sub_PTN[sub_num].my_CH_Number].ComboBox_SelectIndex_Time_Unit)
			{
				case 0:
					Common_Label[10].Text = Properties.Resources.id_cs15_Hour_Min;			_form1.dummy_txt = "[時:分]";
					break;
				case 1:
					Common_Label[10].Text = Properties.Resources.id_cs15_Min_Sec;			_form1.dummy_txt = "[分:秒]";
					break;
			}

			// The 23 text boxes are created in three pieces: 0 to 5 in the loop below, 6 on its
			// own, then 7 to 22. All of them must exist before the handler loop near the end,
			// which touches every slot.
			Common_TextBox = new TextBoxEx[23];

			for(int i=0;i<6;i++)
			{
				Common_TextBox[i] = new TextBoxEx();
				// The Name is the two-digit index ("00" to "22"). Both event handlers parse the
				// first two characters of Name back into the array index, so this format must be
				// kept.
				Common_TextBox[i].Name = i.ToString("00");
				Common_TextBox[i].AutoSize = false;
				Common_TextBox[i].Size = new Size(71, 19);
				Common_TextBox[i].TextAlign = HorizontalAlignment.Center;
				Common_TextBox[i].BorderStyle = BorderStyle.FixedSingle;
				Common_TextBox[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
				
				switch(i)
				{
					case 0:			//ステップ数
					case 1:			//スタートステップ
					case 2:			//パターン実行回数
						Common_TextBox[i].Location = new Point(150, 25 + (i*20));

						break;

					case 3:			//スタートステップ
					case 4:			//エンドステップ
					case 5:			//ステップループ実行回数
						// Positions are 125, 145 and 165 in box 0's coordinates, which places
						// these boxes over the area covered by nested box 1 beside labels 3 to 5.
						Common_TextBox[i].Location = new Point(150, 125 + ((i-3)*20));

						break;
				}
				Common_GroupBox[0].Controls.Add(Common_TextBox[i]);
				// A control added later goes to the back of the z-order, so without BringToFront
				// boxes 3 to 5 would be hidden behind group boxes 1 and 2, which were added to box
				// 0 earlier.
				Common_TextBox[i].BringToFront();
			}

			PV_Start_ComboBox = new ComboBoxEx();
			PV_Start_ComboBox.Location = new Point(380, 25);
			PV_Start_ComboBox.Size = new Size(70, 19);
			PV_Start_ComboBox.Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
			PV_Start_ComboBox.BorderColor = Color.Gray;
			PV_Start_ComboBox.FlatStyle = FlatStyle.Flat;
			PV_Start_ComboBox.BorderStyle = ButtonBorderStyle.Solid;
			PV_Start_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			PV_Start_ComboBox.Items.Add("OFF");
			PV_Start_ComboBox.Items.Add("ON");
			// The stored index is applied before SelectedIndexChanged is wired up, so this initial
			// assignment does not write back to the pattern. It must be -1, 0 or 1, since the list
			// has only two items.
			PV_Start_ComboBox.SelectedIndex = _form1.cs15_Sub_PTN[sub_num].ComboBox_SelectIndex_PV_Start;
			Common_GroupBox[0].Controls.Add(PV_Start_ComboBox);

			// Box 6 is the guarantee soak zone input. It gets the same "06" name format so the
			// shared handlers can locate it, and it is brought to front because it lies over
			// nested box 2.
			Common_TextBox[6] = new TextBoxEx();
			Common_TextBox[6].Name = "06";
			Common_TextBox[6].AutoSize = false;
			Common_TextBox[6].Location = new Point(335, 125);
			Common_TextBox[6].Size = new Size(65, 19);
			Common_TextBox[6].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
			Common_TextBox[6].BorderStyle = BorderStyle.FixedSingle;
			Common_TextBox[6].TextAlign = HorizontalAlignment.Center;
			Common_GroupBox[0].Controls.Add(Common_TextBox[6]);
			Common_TextBox[6].BringToFront();

			// The soak time box is a masked box kept outside Common_TextBox and has its own
			// handlers. The "00:00" mask makes each of the four positions a required digit.
			Guarantee_Soak_Time_TextBox = new MaskedTextBoxEx();
			Guarantee_Soak_Time_TextBox.AutoSize = false;
			Guarantee_Soak_Time_TextBox.Location = new Point(335, 145);
			Guarantee_Soak_Time_TextBox.Size = new Size(65, 19);
			Guarantee_Soak_Time_TextBox.Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
			Guarantee_Soak_Time_TextBox.BorderStyle = BorderStyle.FixedSingle;
			Guarantee_Soak_Time_TextBox.TextAlign = HorizontalAlignment.Center;
			Guarantee_Soak_Time_TextBox.Mask = "00:00";
			Common_GroupBox[0].Controls.Add(Guarantee_Soak_Time_TextBox);
			Guarantee_Soak_Time_TextBox.BringToFront();

			for(int i=7;i<23;i++)
			{

				Common_TextBox[i] = new TextBoxEx();
				Common_TextBox[i].Name = i.ToString("00");
				Common_TextBox[i].AutoSize = false;
				Common_TextBox[i].Size = new Size(61, 19);
				Common_TextBox[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
				Common_TextBox[i].TextAlign = HorizontalAlignment.Center;
				Common_TextBox[i].BorderStyle = BorderStyle.FixedSingle;
				
				switch(i)
				{
					case 7:
					case 8:
					case 9:
						// Text boxes start at x 94, 249 and 404, just right of the 80 px labels at
						// 15, 170 and 325. Rows repeat the label grid, and box i sits beside label
						// i + 4.
						Common_TextBox[i].Location = new Point(94+((i-7)*155), 25);
						break;

					case 10:
					case 11:
					case 12:
						Common_TextBox[i].Location = new Point(94+((i-10)*155), 55);
						break;

					case 13:
					case 14:
					case 15:
						Common_TextBox[i].Location = new Point(94+((i-13)*155), 75);
						break;

					case 16:
					case 17:
					case 18:
						Common_TextBox[i].Location = new Point(94+((i-16)*155), 95);
						break;

					case 19:
					case 20:
					case 21:
						Common_TextBox[i].Location = new Point(94+((i-19)*155), 115);
						break;

					case 22:
						Common_TextBox[i].Location = new Point(94+((i-22)*155), 135);
						break;
				}
				// These boxes sit in box 3, which has no nested group boxes, so no BringToFront is
				// needed.
				Common_GroupBox[3].Controls.Add(Common_TextBox[i]);
			}

			// ResumeLayout(false) ends the suspension without forcing an immediate layout pass.
			Common_GroupBox[0].ResumeLayout(false);
			Common_GroupBox[1].ResumeLayout(false);
			Common_GroupBox[2].ResumeLayout(false);
			Common_GroupBox[3].ResumeLayout(false);

			// All 23 boxes share one LostFocus handler and one PreviewKeyDown handler; each
			// handler works out which box fired from its Name.
			for(int i=0;i<23;i++)
			{
				Common_TextBox[i].LostFocus += new EventHandler(cs15_Sub_PTN_Common_TextBox_LostFocus);
				Common_TextBox[i].PreviewKeyDown += new PreviewKeyDownEventHandler(cs15_Sub_PTN_Common_TextBox_PreviewKeyDown);
			}
			PV_Start_ComboBox.SelectedIndexChanged += new EventHandler(cs15_PV_Start_ComboBox_SelectedIndexChanged);
			Guarantee_Soak_Time_TextBox.LostFocus += new EventHandler(cs15_Sub_PTN_Guarantee_Soak_Time_TextBox_LostFocus);
			Guarantee_Soak_Time_TextBox.PreviewKeyDown += new PreviewKeyDownEventHandler(cs15_Sub_PTN_Guarantee_Soak_Time_TextBox_PreviewKeyDown);
			// The form's layout is resumed last, after every control and handler is in place.
			_form1.ResumeLayout(false);
		}
		/// <summary>
		/// Validates the text of the box that lost focus and stores it into the pattern only when
		/// it parses and falls in range. Rejected text leaves the stored value as it was.
		/// </summary>
		private void cs15_Sub_PTN_Common_TextBox_LostFocus(object sender, EventArgs e)
		{
			int		iCheckVal;
			double	cCheckVal;
			// Recovers the array index from the two-digit Name given at creation; a box named any
			// other way would break this parse.
			int		index = int.Parse(_form1.Get_SubString(((TextBoxEx)sender).Name, 0, 2));
			double	Work1 = 0;

			// An Escape press sets the flag before forcing focus away, so that loss of focus skips
			// every store.
			if(!Key_Escape_Pushed_flg)
			{
				switch(index)
				{
					/// <summary>
					/// ステップ数
					/// </summary>
					case 0:
						if(int.TryParse(Common_TextBox[index].Text, out iCheckVal))
						{
							// The remaining step capacity is computed fresh on each edit and
							// cached on the form before it serves as the upper limit.
							_form1.cs15_Remaining_Number_of_Step_Value = _form1.Remaining_Number_of_Step_Value(sub_num,sub_num);

							if((iCheckVal >= 0) && (iCheckVal <= _form1.cs15_Remaining_Number_of_Step_Value))
							{
								//最初はステップ数０でスタートを１にしておく。
								if((_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Step == 0)
									&& (int.Parse(Common_TextBox[0].Text) > 0))
								{
									// The test above reads the previous step count, before it is
									// overwritten below. For example, going from 0 steps to 5 sets
									// the start step to 1, going from 5 to 8 leaves it unchanged,
									// and entering 0 resets it to 0.
									_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Start_Step = 1;
								}
								else if(int.Parse(Common_TextBox[0].Text) == 0)
								{
									_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Start_Step = 0;
								}


								_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Step = iCheckVal;

								Show_Common_TextBox(1);

								// Both series are rebuilt from SV values 0 through N, that is N +
								// 1 points. This requires TextBox_Value_SV to hold at least N + 1
								// entries.
								_SeriesLine[0].Points.Clear();
								_SeriesLine[1].Points.Clear();
 								for(int i=0;i<_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Step+1;i++)
								{
									 _SeriesLine[0].Points.Add(new DataPoint(i, _form1.cs15_Sub_PTN[sub_num].TextBox_Value_SV[i]));
									 _SeriesLine[1].Points.Add(new DataPoint(i, _form1.cs15_Sub_PTN[sub_num].TextBox_Value_SV[i]));
								}
								
								//表示範囲が20以上になったら、グラフが伸びるようにする。
								if(_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Step > 20)
									_ChartArea[0].AxisX.Maximum = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Step;
								else
									_ChartArea[0].AxisX.Maximum = 20;

								//表示範囲が20の時は１ステップ毎に線を描画し、それ以外の時は表示範囲/20の余りを切り捨てた値を線の間隔にする。
								_ChartArea[0].AxisX.Interval = Math.Truncate(_ChartArea[0].AxisX.Maximum / 20);

								// With N = 45 the axis maximum becomes 45, the interval trunc(45 /
								// 20) = 2, and the scrollbar maximum 25. With N = 10 the maximum
								// is 20, the interval is 1 and the scrollbar maximum is 0, as it
								// also is for N = 20.
								if(_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Step < 20)
								{
									Chart_HScrollBar.Maximum = 0;
								}
								else
								{
									Chart_HScrollBar.Maximum = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Step - 20;					
								}
								// The scroll position returns to 0 before redrawing, so it can't
								// sit past the new, possibly smaller, maximum.
								Chart_HScrollBar.Value = 0;
								Chart_Table_Redraw();

								// Only product type values 1 and 3 refit the time signals to the
								// graph; all other values do nothing here.
								switch(_form1.cs51_ProductType_Value)
								{
									case 0:	//FP2000
									case 2:
									case 4:
									case 5:
										break;
									
									
									case 1:	//FP2200
									case 3: //FP2300
									
										Fit_Time_Signal_in_Graph();
										break;

									case 6: //FP22S
										break;

									case 7: //FP22R
										break;

								}

								//Rev 1.06 パターン定義を変更するとグラフ表示範囲設定が変更されずの修正
								_form1.cs15_Sub_PTN[sub_num].Time_Chart_xZoom_Start = 0;
								// The stored zoom range is reset to cover the whole pattern, from
								// step 0 to N.
								_form1.cs15_Sub_PTN[sub_num].Time_Chart_xZoom_End = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Step;

							}
						}

						// From here on the code runs even when the typed value was rejected,
						// working from the stored step count.
						Change_Common_PTN_Enable_by_Number_of_Step();

						//Rev 1.05 ステップスタートとエンド
						if(_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Step < 2)
						{
							// With fewer than two steps both loop bounds are forced to 1.
							// Otherwise, out-of-range bounds are pulled back; for example, with N
							// = 5, start 7 and end 9, the start becomes 1 and the end becomes 5.
							_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Step_Loop_Start_step = 1;
							_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Step_Loop_End_step = 1;
						}
						else
						{
							if(_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Step_Loop_Start_step > _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Step)
							{
								_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Step_Loop_Start_step = 1;
							}

							if(_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Step_Loop_End_step > _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Step)
							{
								_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Step_Loop_End_step = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Step;
							}
						}

						// Both loop-bound boxes are refreshed because the clamp above may have
						// changed either of them.
						Show_Common_TextBox(3);
						Show_Common_TextBox(4);

						break;

					/// <summary>
					/// スタートステップ
					/// </summary>
					case 1:
						if(int.TryParse(Common_TextBox[index].Text, out iCheckVal))
						{
							// The start step may be 0 up to the current step count, so it can
							// never point past the last step.
							if((iCheckVal >= 0) && (iCheckVal <= _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Step))
							{
								_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Start_Step = iCheckVal;
							}
						}
						break;

					/// <summary>
					/// パターン実行回数
					/// </summary>
					case 2:
						if(int.TryParse(Common_TextBox[index].Text, out iCheckVal))
						{
							// The execution count is accepted only from 1 to 9999.
							if((iCheckVal >= 1) && (iCheckVal <= 9999))
							{
								_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Pattern_Executions = iCheckVal;
							}
						}
						break;

					/// <summary>
					/// パターンループ開始
					/// </summary>
					case 3:
						if(int.TryParse(Common_TextBox[index].Text, out iCheckVal))
						{
							if((iCheckVal >= 1) && (iCheckVal <= _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Step))
							{
								_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Step_Loop_Start_step = iCheckVal;
								// This keeps start ≤ end by raising the end step. For example,
								// start 4 with end 2 moves the end to 4, and box 4 is refreshed to
								// show it.
								if(_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Step_Loop_Start_step > _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Step_Loop_End_step)
								{
									_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Step_Loop_End_step = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Step_Loop_Start_step;
									Show_Common_TextBox(4);
								}
							}
						}
						break;

					/// <summary>
					/// パターンループ終了
					/// </summary>
					case 4:
						if(int.TryParse(Common_TextBox[index].Text, out iCheckVal))
						{
							if((iCheckVal >= 1) && (iCheckVal <= _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Step))
							{
								_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Step_Loop_End_step = iCheckVal;
								// This is the mirror rule: an end below the start lowers the start
								// step to match, and box 3 is refreshed.
								if(_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Step_Loop_Start_step > _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Step_Loop_End_step)
								{
									_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Step_Loop_Start_step = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Step_Loop_End_step;
									Show_Common_TextBox(3);
								}
							}
						}
						break;

					/// <summary>
					/// パターンループ実行回数
					/// </summary>
					case 5:
						if(int.TryParse(Common_TextBox[index].Text, out iCheckVal))
						{
							if((iCheckVal >= 1) && (iCheckVal <= 9999))
							{
								_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Step_Loop_Number_Of_Executions = iCheckVal;
							}
						}
						break;

					/// <summary>
					/// ギャランティソークゾーン
					/// </summary>
					case 6:
						if(double.TryParse(Common_TextBox[index].Text, out cCheckVal))
						{
							// The typed value is first converted for this pattern's channel with
							// mode 0. The 0 to 9999 range is then checked against the converted
							// value, not the typed one.
							Work1 = _form1.Convert_Input_to_disit_Value(_form1.cs15_Sub_PTN[sub_num].my_CH_Number, cCheckVal, 0);
							if((Work1 >= 0) && (Work1 <= 9999))
							{
								_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Guarantee_Soak_Zone = Work1;
							}
						}
						break;

					/// <summary>
					/// EV／DO動作点
					/// </summary>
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
					case 17:
					case 18:
					case 19:
					case 20:
					case 21:
					case 22:
						if(double.TryParse(Common_TextBox[index].Text, out cCheckVal))
						{
							Work1 = _form1.Convert_Input_to_disit_Value(_form1.cs15_Sub_PTN[sub_num].my_CH_Number, cCheckVal, 0);
							// Box index - 7 gives 0 to 15 and selects both the event/DO entry
							// whose operation mode decides the range and the slot that is stored.
							// A mode string not listed below stores nothing.
							switch(_form1.cs07_Sub_EVENT_DO[index-7].ComboBox_Text_OperationMode)
							{
								case "DEV Hi":
								case "DEV Low":
									// Deviation high and low points may be negative, from -25000
									// to 25000; the out and in modes below allow only 0 to 25000.
									if((Work1 >= -25000) && (Work1 <= 25000))
									{
										_form1.cs15_Sub_PTN[sub_num].TextBox_Value_EV_DO[index-7] = Work1;
									}
									break;
									
								case "DEV Out":
								case "DEV In":
									if((Work1 >= 0) && (Work1 <= 25000))
									{
										_form1.cs15_Sub_PTN[sub_num].TextBox_Value_EV_DO[index-7] = Work1;
									}
									break;

								case "PV Hi":
								case "PV Low":
									// PV modes are bounded by the PV limits of this pattern's
									// channel instead of a fixed range.
									if((Work1 >= _form1.cs03_Sub_UNIT_RANGE[_form1.cs15_Sub_PTN[sub_num].my_CH_Number].PV_Limit_Min)
										&& (Work1 <= _form1.cs03_Sub_UNIT_RANGE[_form1.cs15_Sub_PTN[sub_num].my_CH_Number].PV_Limit_Max))
									{
										_form1.cs15_Sub_PTN[sub_num].TextBox_Value_EV_DO[index-7] = Work1;
									}
									break;

								case "Posi.H":
								case "Posi.L":
									// Position modes take the percent as typed, 0 to 100.
									Work1 = _form1.Convert_Input_to_disit_Value(_form1.cs15_Sub_PTN[sub_num].my_CH_Number, cCheckVal, 2);
									// The range test uses the result of the mode-2 conversion made
									// just above, not the mode-0 value.
									if((Work1 >= 0) && (Work1 <= 100))
									{
										_form1.cs15_Sub_PTN[sub_num].TextBox_Value_EV_DO[index-7] = Work1;
									}
									break;
							}
						}
						break;
				}
			}
			else
			{
				// The Escape path only clears the flag, so the next loss of focus validates
				// normally again.
				Key_Escape_Pushed_flg = false;
			}
			// This runs on both paths, so a rejected or escaped entry hands the box back to
			// Show_Common_TextBox with the stored value unchanged.
			Show_Common_TextBox(index);
		}

		/// <summary>
		/// Handles editing keys and arrow-key navigation between the boxes. Boxes 0 to 6 form a
		/// vertical chain, and boxes 7 to 22 form a three-column grid whose edges wrap around.
		/// </summary>
		private void cs15_Sub_PTN_Common_TextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			int index = int.Parse(_form1.Get_SubString(((TextBoxEx)sender).Name, 0, 2));

			// No key is handled while Shift is held.
			if(!e.Shift)
			{
				switch(e.KeyCode)
				{
					case Keys.F2:
						Common_TextBox[index].SelectionStart = Common_TextBox[index].TextLength;	//テキストボックスにカーソルセットで全選択にならないので入力モードになるように押しなおさせる手
						break;

					case Keys.Escape:
						// The flag is set before focus moves to Base_Panel. The resulting
						// LostFocus therefore discards the edit, and focus then returns to the
						// same box.
						Key_Escape_Pushed_flg = true;
						
						_form1.Base_Panel.Focus();	//このタイミングで戻さないとunit_force_end関数が２回回ってしまう
						Common_TextBox[index].Focus();

						break;

					case Keys.Return:
						// Bouncing focus through Base_Panel fires LostFocus, which commits the
						// value, while the user stays in the same box.
						_form1.Base_Panel.Focus();	//このタイミングで戻さないとunit_force_end関数が２回回ってしまう
						Common_TextBox[index].Focus();

						break;

					case Keys.Down:

						// Down moves 0 to 5 to the next box, 6 to the soak time box, and grid
						// boxes one row down (index + 3).
						switch(index)
						{
							/// <summary>
							/// ステップ数
							/// スタートステップ
							/// パターン実行回数
							/// パターンループ開始
							/// パターンループ終了
							/// パターンループ回数
							/// </summary>
							case 0:
							case 1:
							case 2:
							case 3:
							case 4:
							case 5:

								Common_TextBox[index+1].Focus();
								break;

							/// <summary>
							/// パターンターンエンド時ギャランティソーク
							/// </summary>
							case 6:
								Guarantee_Soak_Time_TextBox.Focus();
								Guarantee_Soak_Time_TextBox.SelectAll();

								break;

							// The bottom row wraps to the top row of its column: box 20 goes to 8,
							// 21 to 9, and 22 (column 0) to 7.
							case 20:
								Common_TextBox[8].Focus();
								break;

							case 21:
								Common_TextBox[9].Focus();
								break;

							case 22:
								Common_TextBox[7].Focus();
								break;

							default:
								// For example, box 10 goes to 13 in the same column; box 19 goes
								// to 22 in the single-box last row.
								Common_TextBox[index+3].Focus();
								break;
						}
						break;
					
					case Keys.Up:

						// Up reverses Down: box 0 goes to the soak time box, boxes 1 to 6 go to
						// the previous box, and the top grid row wraps to the bottom.
						switch(index)
						{
							/// <summary>
							/// ステップ数
							/// </summary>
							case 0:
								// SelectAll is called so typing replaces the whole masked time
								// instead of inserting into it.
								Guarantee_Soak_Time_TextBox.Focus();
								Guarantee_Soak_Time_TextBox.SelectAll();
								break;

							/// <summary>
							/// スタートステップ
							/// パターン実行回数
							/// パターンループ開始
							/// パターンループ終了
							/// パターンループ回数
							/// </summary>
							case 1:
							case 2:
							case 3:
							case 4:
							case 5:
							case 6:

								Common_TextBox[index-1].Focus();

								break;

							case 7:
								Common_TextBox[22].Focus();

								break;

							case 8:
								Common_TextBox[20].Focus();

								break;

							case 9:
								Common_TextBox[21].Focus();

								break;

							default:
								// For example, box 13 goes to 10, and box 22 goes to 19.
								Common_TextBox[index-3].Focus();

								break;
						}

						break;

					case Keys.Right:
						// Right leaves a box only when the caret is at the end or the whole text
						// is selected; an empty box satisfies both tests. This lets the arrow
						// still move inside the text.
						switch(index)
						{
							/// <summary>
							/// ステップ数
							/// </summary>
							case 0:
							/// <summary>
							/// スタートステップ
							/// </summary>
							case 1:
							/// <summary>
							/// パターン実行回数
							/// </summary>
							case 2:
							/// <summary>
							/// パターンループ開始
							/// </summary>
							case 3:
							/// <summary>
							/// パターンループ終了
							/// </summary>
							case 4:
							/// <summary>
							/// パターンループ回数
							/// </summary>
							case 5:
								// Boxes 0 to 5 advance to the next box, while box 6 (the case
								// below) never moves right.
								if(Common_TextBox[index].SelectionStart == Common_TextBox[index].TextLength
									|| Common_TextBox[index].SelectionLength == Common_TextBox[index].TextLength)
								{
									Common_TextBox[index+1].Focus();
								}
								break;

							/// <summary>
							/// パターンターンエンド時ギャランティソーク
							/// </summary>
							case 6:
								break;
							
							case 9:
							case 12:
							case 15:
							case 18:
							case 21:
								if(Common_TextBox[index].SelectionStart == Common_TextBox[index].TextLength
									|| Common_TextBox[index].SelectionLength == Common_TextBox[index].TextLength)
								{
									// The rightmost column wraps to column 0 of the same row; for
									// example, box 12 goes to 10.
									Common_TextBox[index-2].Focus();
								}
								break;
							case 22:
								if(Common_TextBox[index].SelectionStart == Common_TextBox[index].TextLength
									|| Common_TextBox[index].SelectionLength == Common_TextBox[index].TextLength)
								{
									// Box 22 is alone in its row and goes to box 20, the middle
									// box of the row above.
									Common_TextBox[20].Focus();
								}
								break;

							default:
								if(Common_TextBox[index].SelectionStart == Common_TextBox[index].TextLength
									|| Common_TextBox[index].SelectionLength == Common_TextBox[index].TextLength)
								{
									Common_TextBox[index+1].Focus();
								}
								break;

						}
						break;

					case Keys.Left:
						// Left leaves a box only when the caret is at position 0, which is also
						// the case when the whole text is selected.
						switch(index)
						{
							case 0:
								break;

							case 7:
							case 10:
							case 13:
							case 16:
							case 19:

								if(Common_TextBox[index].SelectionStart == 0)
								{
									// Column 0 wraps to the rightmost box of the same row; for
									// example, box 10 goes to 12.
									Common_TextBox[index+2].Focus();
								}
								break;

							case 22:
								if(Common_TextBox[index].SelectionStart == 0)
								{
									Common_TextBox[21].Focus();
								}
								break;

							default:
								// Every other box except 0 steps back one index; for example, box
								// 6 goes to 5 and box 8 goes to 7.
								if(Common_TextBox[index].SelectionStart == 0)
								{
									Common_TextBox[index-1].Focus();
								}
								break;

						}
						break;
				}
			}
		}


		private void cs15_PV_Start_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Copies the chosen index straight into the pattern on every change the user makes
			// after the handler is attached.
			_form1.cs15_Sub_PTN[sub_num].ComboBox_SelectIndex_PV_Start = PV_Start_ComboBox.SelectedIndex;
		}
		#endregion
	}
}
