/*
 * Builds and runs a WinForms editor panel for one EV/DO entry of _form1.cs07_Sub_EVENT_DO, chosen
 * by sub_num. CreatePanel_Sub_EVENT_DO must run first. It only creates the controls and wires
 * their events. Initialize_Sub_EVENT_DO then binds the panel to an entry: it rebuilds every combo
 * list from the product settings on _form1, selects the stored values and formats the text boxes.
 * Edits flow back on LostFocus. Combo handlers copy the selection into the entry and cascade
 * refreshes, and text box handlers parse, convert and range-check numbers before storing them.
 * Every path ends by showing the stored value again.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ParameterAssistant
{
	/// <summary>
	/// Keeps no parameter values of its own. Everything shown is read from and written to _form1
	/// (the cs07 entry, the cs12 fix-mode array and the cs15 pattern arrays), so edits made here
	/// are what any other code reading those arrays sees.
	/// </summary>
	class cs07_Sub_EVENT_DO
	{
		//------------------------------
		//フォームの宣言
		private ParameterAssistant.Form1 _form1;
		//パネルの宣言
		public		Panel				Sub_EVENT_DO_Panel;
		//グループボックスの宣言
		private		MyGroupBox[]		Sub_EVENT_DO_GroupBox = new MyGroupBox[3];
		//ラベルの宣言
		private		LabelEx[]		Sub_EVENT_DO_Label = new LabelEx[20];
		//テキストボックスの宣言
		private		TextBoxEx[]		Sub_EVENT_DO_TextBox;
		//コンボボックスの宣言
		private		ComboBoxEx[]		Sub_EVENT_DO_ComboBox;

		/// <summary>
		/// Index into _form1.cs07_Sub_EVENT_DO of the entry being edited. It also sets the title
		/// (below 3 gives EV, otherwise DO), whether LOGIC (below 8) or Direct (8 and above) is
		/// offered, and which group box LOGIC enables (0–5 the logic box, 6–7 the timer box).
		/// </summary>
		public		int				sub_num;
		/// <summary>
		/// Number of DI items added to each source list. Set from product code field 6; if that
		/// field is not "0", "1" or "2" it keeps its previous value, which is 0 on first use, so no
		/// DI items appear.
		/// </summary>
		private		int				MAX_DI_Number;
		/// <summary>
		/// Pre_CH and Now_CH hold the channel index before and after a channel change, so the
		/// decimal types of the two channels can be compared when scaling stored values.
		/// </summary>
		private		int				Pre_CH = new int();
		private		int 				Now_CH = new int();

		/// <summary>
		/// False while Initialize_Sub_EVENT_DO clears and refills the combos. The combo LostFocus
		/// handler ignores events until it becomes true, so a focus change during rebuilding cannot
		/// copy a cleared or partial selection into the entry.
		/// </summary>
		private		bool				Create_Panel_Complete_flg = false;
		/// <summary>
		/// Set by PreviewKeyDown on Escape and cleared by the next text box LostFocus. While it is
		/// set, that handler discards the typed text instead of storing it.
		/// </summary>
		private		bool				Key_Escape_Pushed_flg = false;

		//------------------------------
		public cs07_Sub_EVENT_DO(Form1 form1){
			// Only keeps the form reference; no controls exist until CreatePanel_Sub_EVENT_DO is
			// called.
			_form1 = form1;
		}
		/// <summary>
		/// Creates every control once, lays it out and attaches handlers, but fills no lists and
		/// shows no values; Initialize_Sub_EVENT_DO must follow before use. Each call adds a new
		/// Panel to _form1.Base_Panel and replaces the arrays, so calling it twice leaves the first
		/// panel in place.
		/// </summary>
		public void CreatePanel_Sub_EVENT_DO(int num){
			//------------------------------
			Sub_EVENT_DO_Panel = new Panel();
			// Placed two pixels left of TreeView1's right edge and 67 pixels down. The panel
			// starts at zero size, and this class never resizes it.
			Sub_EVENT_DO_Panel.Location = new System.Drawing.Point(_form1.TreeView1.Size.Width -2, 67);
			Sub_EVENT_DO_Panel.Size = new System.Drawing.Size(0,0);
			Sub_EVENT_DO_Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			Sub_EVENT_DO_Panel.BackColor = System.Drawing.Color.Gainsboro;
			_form1.Base_Panel.Controls.Add(Sub_EVENT_DO_Panel);
			//------------------------------
			//グループボックス
			for(int i=0 ; i < 3 ; i++){
				Sub_EVENT_DO_GroupBox[i] = new MyGroupBox();
				Sub_EVENT_DO_Panel.Controls.Add(Sub_EVENT_DO_GroupBox[i]);
				//------------------------------
			}
			// Captions come from the resource strings. Each interleaved dummy_txt assignment
			// overwrites the same form field and does not touch the controls.
			Sub_EVENT_DO_GroupBox[0].Text = ParameterAssistant.Properties.Resources.id_cs07_Operation;
				_form1.dummy_txt = "動作";
			Sub_EVENT_DO_GroupBox[1].Text = ParameterAssistant.Properties.Resources.id_cs07_Logical;
				_form1.dummy_txt = "論理演算 (EV1, EV2, EV3, DO1, DO2, DO3)";
			Sub_EVENT_DO_GroupBox[2].Text = ParameterAssistant.Properties.Resources.id_cs07_Timer_Counter;
				_form1.dummy_txt = "タイマ／カウンタ (DO4, DO5)";
			//------------------------------
			Sub_EVENT_DO_GroupBox[0].Location = new System.Drawing.Point(15,50);
			Sub_EVENT_DO_GroupBox[1].Location = new System.Drawing.Point(15,188);
			Sub_EVENT_DO_GroupBox[2].Location = new System.Drawing.Point(15,313);

			Sub_EVENT_DO_GroupBox[0].Size = new System.Drawing.Size(610,119);
			Sub_EVENT_DO_GroupBox[1].Size = new System.Drawing.Size(610,105);
			Sub_EVENT_DO_GroupBox[2].Size = new System.Drawing.Size(610, 83);
			//------------------------------

			//------------------------------
			Sub_EVENT_DO_Label[0] = new LabelEx();
			// The title uses the form's title font in bold and spans the full 610-pixel width
			// above the three boxes.
			Sub_EVENT_DO_Label[0].Font = new System.Drawing.Font(_form1.Title_Font, _form1.Title_Font_Size, FontStyle.Bold);
			Sub_EVENT_DO_Label[0].Location = new System.Drawing.Point(15,10);
			Sub_EVENT_DO_Label[0].Size = new System.Drawing.Size(610, 25);
			Sub_EVENT_DO_Label[0].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			Sub_EVENT_DO_Label[0].TextAlign = System.Drawing.ContentAlignment.TopCenter;
			Sub_EVENT_DO_Label[0].BackColor = System.Drawing.Color.White;
			Sub_EVENT_DO_Panel.Controls.Add(Sub_EVENT_DO_Label[0]);

			// Labels 1–19 are created and placed by index. For example, label 3 gets y =
			// 21+(3-1)*20 = 61, the same row as text box 1 at 41+1*20 = 61, so captions line up
			// with their inputs.
			for(int i=1 ; i < 20 ; i++){
				Sub_EVENT_DO_Label[i] = new LabelEx();
				switch(i){
					case 1:
						// Label 1 sits at y 20, the row of combo 0.
						Sub_EVENT_DO_Label[i].Location = new System.Drawing.Point(15, 20+(i-1)*21);
						Sub_EVENT_DO_Label[i].Size = new System.Drawing.Size(90, 20);
						Sub_EVENT_DO_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						Sub_EVENT_DO_Label[i].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
						Sub_EVENT_DO_Label[i].BackColor = _form1.lbl_Color;
						Sub_EVENT_DO_GroupBox[0].Controls.Add(Sub_EVENT_DO_Label[i]);
						break;
					case 2:case 3:case 4:
						Sub_EVENT_DO_Label[i].Location = new System.Drawing.Point(15, 21+(i-1)*20);
						Sub_EVENT_DO_Label[i].Size = new System.Drawing.Size(90, 19);
						Sub_EVENT_DO_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						Sub_EVENT_DO_Label[i].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
						Sub_EVENT_DO_Label[i].BackColor = _form1.lbl_Color;
						// The operating point caption (label 2) is hidden for product types 1, 3,
						// 6 and 7, matching text box 0. Any other type value matches no case and
						// keeps the default visibility.
						if(i == 2){
							switch(_form1.cs51_ProductType_Value){
								case 0:	case 2:
								case 4:	case 5:
										Sub_EVENT_DO_Label[i].Visible = true;
										break;
								case 1:	case 3:
								case 6:	case 7:
										Sub_EVENT_DO_Label[i].Visible = false;
										break;
							} 
						}
						Sub_EVENT_DO_GroupBox[0].Controls.Add(Sub_EVENT_DO_Label[i]);
						break;
					case 5:case 6:case 7:
						// Labels 5–7 sit at x 210, y 41, 61 and 81, beside text boxes 0–2. Label 5
						// is hidden for the same product types as label 2.
						Sub_EVENT_DO_Label[i].Location = new System.Drawing.Point(210,41+(i-5)*20);
						Sub_EVENT_DO_Label[i].Size = new System.Drawing.Size(35, 19);
						Sub_EVENT_DO_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						Sub_EVENT_DO_Label[i].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
						Sub_EVENT_DO_Label[i].BackColor = _form1.lbl_Color;
						if(i == 5){
							switch(_form1.cs51_ProductType_Value){
								case 0:	case 2:
								case 4:	case 5:
										Sub_EVENT_DO_Label[i].Visible = true;
										break;
								case 1:	case 3:
								case 6:	case 7:
										Sub_EVENT_DO_Label[i].Visible = false;
										break;
							} 
						}
						Sub_EVENT_DO_GroupBox[0].Controls.Add(Sub_EVENT_DO_Label[i]);
						break;
					case 8:case 9:case 10:
						// Labels 8–10 form the right column at y 20, 41 and 62, in the rows of
						// combos 1–3 at x 410.
						Sub_EVENT_DO_Label[i].Location = new System.Drawing.Point(260,20+(i-8)*21);
						Sub_EVENT_DO_Label[i].Size = new System.Drawing.Size(140, 20);
						Sub_EVENT_DO_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						Sub_EVENT_DO_Label[i].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
						Sub_EVENT_DO_Label[i].BackColor = _form1.lbl_Color;
						Sub_EVENT_DO_GroupBox[0].Controls.Add(Sub_EVENT_DO_Label[i]);
						break;
					case 11:
						// Label 11 is only placed and added for product types 0, 2, 4 and 5. For
						// the other types it is created but never put in any container, so later
						// property changes on it are never shown.
						switch(_form1.cs51_ProductType_Value){
							case 0:	case 2:
							case 4:	case 5:
									Sub_EVENT_DO_Label[i].Location = new System.Drawing.Point(260,20+(i-8)*21);
									Sub_EVENT_DO_Label[i].Size = new System.Drawing.Size(140, 20);
									Sub_EVENT_DO_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
									Sub_EVENT_DO_Label[i].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
									Sub_EVENT_DO_Label[i].BackColor = _form1.lbl_Color;
									Sub_EVENT_DO_GroupBox[0].Controls.Add(Sub_EVENT_DO_Label[i]);
									break;
							case 1:	case 3:
							case 6:	case 7:
									break;
						} 
						break;
					case 12:case 13:case 14:
						// Labels 12–14 sit at y 25, 46 and 67 in the rows of combos 5–7. Labels
						// 15–16 sit at y 45 and 66 in the rows of combos 8–9.
						Sub_EVENT_DO_Label[i].Location = new System.Drawing.Point(15, 25+(i-12)*21);
						Sub_EVENT_DO_Label[i].Size = new System.Drawing.Size(130, 20);
						Sub_EVENT_DO_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						Sub_EVENT_DO_Label[i].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
						Sub_EVENT_DO_GroupBox[1].Controls.Add(Sub_EVENT_DO_Label[i]);
						break;
					case 15:case 16:
						Sub_EVENT_DO_Label[i].Location = new System.Drawing.Point(260,45+(i-15)*21);
						Sub_EVENT_DO_Label[i].Size = new System.Drawing.Size(140, 20);
						Sub_EVENT_DO_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						Sub_EVENT_DO_Label[i].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
						Sub_EVENT_DO_GroupBox[1].Controls.Add(Sub_EVENT_DO_Label[i]);
						break;
					case 17:
						// For labels 17 and 18 the (i-17) and (i-18) terms are zero, so both sit
						// at x 15 (y 25 and 46). Label 19 gets 15+1*245 = 260 at y 46, in the same
						// row as text box 3 at x 410.
						Sub_EVENT_DO_Label[i].Location = new System.Drawing.Point(15+(i-17)*190,25);
						Sub_EVENT_DO_Label[i].Size = new System.Drawing.Size(130, 20);
						Sub_EVENT_DO_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						Sub_EVENT_DO_Label[i].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
						Sub_EVENT_DO_GroupBox[2].Controls.Add(Sub_EVENT_DO_Label[i]);
						break;
					case 18:
						Sub_EVENT_DO_Label[i].Location = new System.Drawing.Point(15+(i-18)*245,46);
						Sub_EVENT_DO_Label[i].Size = new System.Drawing.Size(130, 20);
						Sub_EVENT_DO_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						Sub_EVENT_DO_Label[i].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
						Sub_EVENT_DO_GroupBox[2].Controls.Add(Sub_EVENT_DO_Label[i]);
						break;
					case 19:
						Sub_EVENT_DO_Label[i].Location = new System.Drawing.Point(15+(i-18)*245,46);
						Sub_EVENT_DO_Label[i].Size = new System.Drawing.Size(140, 19);
						Sub_EVENT_DO_Label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						Sub_EVENT_DO_Label[i].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
						Sub_EVENT_DO_GroupBox[2].Controls.Add(Sub_EVENT_DO_Label[i]);
						break;
				}
			}
			//------------------------------
			Sub_EVENT_DO_Label[1].Text = ParameterAssistant.Properties.Resources.id_cs07_Operation_Mode;
				_form1.dummy_txt = "動作モード";
			Sub_EVENT_DO_Label[2].Text = ParameterAssistant.Properties.Resources.id_cs07_Operating_Point;
				_form1.dummy_txt = "動作点";
			Sub_EVENT_DO_Label[3].Text = ParameterAssistant.Properties.Resources.id_cs07_Operating_Gap;
				_form1.dummy_txt = "動作隙間";
			Sub_EVENT_DO_Label[4].Text = ParameterAssistant.Properties.Resources.id_cs07_Delay_Time;
				_form1.dummy_txt = "遅延時間";
			Sub_EVENT_DO_Label[7].Text = ParameterAssistant.Properties.Resources.id__Sec;
				_form1.dummy_txt = "秒";

			Sub_EVENT_DO_Label[8].Text = ParameterAssistant.Properties.Resources.id_cs07_Output_Characteristics;
				_form1.dummy_txt = "出力特性";
			Sub_EVENT_DO_Label[9].Text = ParameterAssistant.Properties.Resources.id_cs07_CH;
				_form1.dummy_txt = "チャンネル";
			Sub_EVENT_DO_Label[10].Text = ParameterAssistant.Properties.Resources.id_cs07_Inhibit_Action;
				_form1.dummy_txt = "待機動作";
			// Label 11 gets text only for the product types under which it was added to box 0.
			switch(_form1.cs51_ProductType_Value){
				case 0:	case 2:
				case 4:	case 5:
						Sub_EVENT_DO_Label[11].Text = ParameterAssistant.Properties.Resources.id_cs07_STBY_Event;
							_form1.dummy_txt = "STBY時イベント動作";
						break;
				case 1:	case 3:
				case 6:	case 7:
						break;
			} 
			Sub_EVENT_DO_Label[12].Text = ParameterAssistant.Properties.Resources.id_cs07_Calc_Mode;
				_form1.dummy_txt = "演算モード";
			Sub_EVENT_DO_Label[13].Text = ParameterAssistant.Properties.Resources.id_cs07_SRC1;
				_form1.dummy_txt = "入力の割付け(SRC1)";
			Sub_EVENT_DO_Label[14].Text = ParameterAssistant.Properties.Resources.id_cs07_SRC2;
				_form1.dummy_txt = "入力の割付け(SRC2)";
			Sub_EVENT_DO_Label[15].Text = ParameterAssistant.Properties.Resources.id_cs07_Gate1;
				_form1.dummy_txt = "入力論理(Gate1)";
			Sub_EVENT_DO_Label[16].Text = ParameterAssistant.Properties.Resources.id_cs07_Gate2;
				_form1.dummy_txt = "入力論理(Gate2)";
			Sub_EVENT_DO_Label[17].Text = ParameterAssistant.Properties.Resources.id_cs07_Timer_SRC;
				_form1.dummy_txt = "入力の割付け";
			Sub_EVENT_DO_Label[18].Text = ParameterAssistant.Properties.Resources.id_cs07_Timer_Mode;
				_form1.dummy_txt = "モード";
			Sub_EVENT_DO_Label[19].Text = ParameterAssistant.Properties.Resources.id_cs07_Timer_Sec;
				_form1.dummy_txt = "タイマー[秒]";
			//------------------------------

			//------------------------------
			//コンボボックス
			Sub_EVENT_DO_ComboBox = new ComboBoxEx[12];

			// Combo 0 holds the operation mode. DropDownList style means only listed items can be
			// chosen, so the stored mode text always comes from the list built in
			// Initialize_Sub_EVENT_DO.
			Sub_EVENT_DO_ComboBox[0] = new ComboBoxEx();
			Sub_EVENT_DO_ComboBox[0].Name = "00";
			Sub_EVENT_DO_ComboBox[0].Location = new System.Drawing.Point(115,20);
			Sub_EVENT_DO_ComboBox[0].Size = new System.Drawing.Size(91, 19);
			Sub_EVENT_DO_ComboBox[0].Font = new System.Drawing.Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
			Sub_EVENT_DO_ComboBox[0].FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			Sub_EVENT_DO_ComboBox[0].BorderColor = Color.Gray;
			Sub_EVENT_DO_ComboBox[0].BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
			Sub_EVENT_DO_ComboBox[0].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			Sub_EVENT_DO_GroupBox[0].Controls.Add(Sub_EVENT_DO_ComboBox[0]);

			//------------------------------
			//テキストボックス
			Sub_EVENT_DO_TextBox = new TextBoxEx[4];

			// Builds text boxes 0–2. Every loop index hits the inner case, giving rows at y 41, 61
			// and 81 beside labels 2–4. AutoSize is off so the 19-pixel height holds.
			for(int i=0 ; i<3 ; i++){
				Sub_EVENT_DO_TextBox[i] = new TextBoxEx();
				Sub_EVENT_DO_TextBox[i].Name = i.ToString("0");
				Sub_EVENT_DO_TextBox[i].AutoSize = false;
				Sub_EVENT_DO_TextBox[i].TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
				Sub_EVENT_DO_TextBox[i].BorderStyle = BorderStyle.FixedSingle;
				Sub_EVENT_DO_TextBox[i].Font = new System.Drawing.Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
				switch(i){
					case 0:case 1:case 2:
						Sub_EVENT_DO_TextBox[i].Location = new System.Drawing.Point(115,41+i*20);
						Sub_EVENT_DO_TextBox[i].Size = new System.Drawing.Size(91, 19);
						// Text box 0 is hidden for product types 1, 3, 6 and 7, matching label 2.
						if(i == 0){
							switch(_form1.cs51_ProductType_Value){
								case 0:	case 2:
								case 4:	case 5:
										Sub_EVENT_DO_TextBox[i].Visible = true;
										break;
								case 1:	case 3:
								case 6:	case 7:
										Sub_EVENT_DO_TextBox[i].Visible = false;
										break;
							} 
						}
						Sub_EVENT_DO_GroupBox[0].Controls.Add(Sub_EVENT_DO_TextBox[i]);
						break;
				}
			}

			// Combos 1–4 form the right column at x 410, y 20, 41, 62 and 83. ToString("00") gives
			// the names "01" to "04" that the handler parses.
			for(int i=1 ; i<5 ; i++){
				Sub_EVENT_DO_ComboBox[i] = new ComboBoxEx();
				Sub_EVENT_DO_ComboBox[i].Name = i.ToString("00");
				Sub_EVENT_DO_ComboBox[i].Font = new System.Drawing.Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
				switch(i){
					case 1:case 2:case 3:
						Sub_EVENT_DO_ComboBox[i].Location = new System.Drawing.Point(410,20+(i-1)*21);
						Sub_EVENT_DO_ComboBox[i].Size = new System.Drawing.Size(91, 19);
						Sub_EVENT_DO_ComboBox[i].FlatStyle = System.Windows.Forms.FlatStyle.Flat;
						Sub_EVENT_DO_ComboBox[i].BorderColor = Color.Gray;
						Sub_EVENT_DO_ComboBox[i].BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
						Sub_EVENT_DO_ComboBox[i].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
						Sub_EVENT_DO_GroupBox[0].Controls.Add(Sub_EVENT_DO_ComboBox[i]);
						break;
			        	case 4:
						// Combo 4 is placed only for product types 0, 2, 4 and 5. Otherwise it
						// exists with no container, gets no items in Initialize_Sub_EVENT_DO, and
						// Refresh_ComboBox(4) leaves it alone.
						switch(_form1.cs51_ProductType_Value){
							case 0:	case 2:
							case 4:	case 5:
									Sub_EVENT_DO_ComboBox[i].Location = new System.Drawing.Point(410,20+(i-1)*21);
									Sub_EVENT_DO_ComboBox[i].Size = new System.Drawing.Size(91, 19);
									Sub_EVENT_DO_ComboBox[i].FlatStyle = System.Windows.Forms.FlatStyle.Flat;
									Sub_EVENT_DO_ComboBox[i].BorderColor = Color.Gray;
									Sub_EVENT_DO_ComboBox[i].BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
									Sub_EVENT_DO_ComboBox[i].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
									Sub_EVENT_DO_GroupBox[0].Controls.Add(Sub_EVENT_DO_ComboBox[i]);
									break;
							case 1:	case 3:
							case 6:	case 7:
									break;
						} 
						break;
				}
			}

			//-------------

			for(int i=5 ; i<12 ; i++){
				Sub_EVENT_DO_ComboBox[i] = new ComboBoxEx();
				Sub_EVENT_DO_ComboBox[i].Name = i.ToString("00");
				Sub_EVENT_DO_ComboBox[i].Font = new System.Drawing.Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
				switch(i){
					case 5:case 6:case 7:
						Sub_EVENT_DO_ComboBox[i].Location = new System.Drawing.Point(155,25+(i-5)*21);
						Sub_EVENT_DO_ComboBox[i].Size = new System.Drawing.Size(91, 19);
						Sub_EVENT_DO_ComboBox[i].FlatStyle = System.Windows.Forms.FlatStyle.Flat;
						Sub_EVENT_DO_ComboBox[i].BorderColor = Color.Gray;
						Sub_EVENT_DO_ComboBox[i].BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
						Sub_EVENT_DO_ComboBox[i].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
						Sub_EVENT_DO_GroupBox[1].Controls.Add(Sub_EVENT_DO_ComboBox[i]);
						break;
					case 8:case 9:
						Sub_EVENT_DO_ComboBox[i].Location = new System.Drawing.Point(410,45+(i-8)*21);
						Sub_EVENT_DO_ComboBox[i].Size = new System.Drawing.Size(91, 19);
						Sub_EVENT_DO_ComboBox[i].FlatStyle = System.Windows.Forms.FlatStyle.Flat;
						Sub_EVENT_DO_ComboBox[i].BorderColor = Color.Gray;
						Sub_EVENT_DO_ComboBox[i].BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
						Sub_EVENT_DO_ComboBox[i].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
						Sub_EVENT_DO_GroupBox[1].Controls.Add(Sub_EVENT_DO_ComboBox[i]);
						break;
					case 10:case 11:
						Sub_EVENT_DO_ComboBox[i].Location = new System.Drawing.Point(155,25+(i-10)*21);
						Sub_EVENT_DO_ComboBox[i].Size = new System.Drawing.Size(91, 19);
						Sub_EVENT_DO_ComboBox[i].FlatStyle = System.Windows.Forms.FlatStyle.Flat;
						Sub_EVENT_DO_ComboBox[i].BorderColor = Color.Gray;
						Sub_EVENT_DO_ComboBox[i].BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
						Sub_EVENT_DO_ComboBox[i].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
						Sub_EVENT_DO_GroupBox[2].Controls.Add(Sub_EVENT_DO_ComboBox[i]);
						break;
				}
			}
			//------------------------------
			Sub_EVENT_DO_TextBox[3] = new TextBoxEx();
			Sub_EVENT_DO_TextBox[3].Name = "3";
			Sub_EVENT_DO_TextBox[3].AutoSize = false;
			Sub_EVENT_DO_TextBox[3].Location = new System.Drawing.Point(410,46);
			Sub_EVENT_DO_TextBox[3].Size = new System.Drawing.Size(91, 19);
			Sub_EVENT_DO_TextBox[3].Font = new System.Drawing.Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);

			Sub_EVENT_DO_TextBox[3].TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			Sub_EVENT_DO_TextBox[3].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			Sub_EVENT_DO_GroupBox[2].Controls.Add(Sub_EVENT_DO_TextBox[3]);

			//------------------------------
			for(int i=0 ; i<12 ; i++){
				Sub_EVENT_DO_ComboBox[i].LostFocus += new System.EventHandler(this.cs07_Sub_EVENT_DO_ComboBox_LostFocus);
				Sub_EVENT_DO_ComboBox[i].DropDownClosed += new System.EventHandler(this.cs07_Sub_EVENT_DO_ComboBox_DropDownClosed);
			}
			for(int i=0 ; i<4 ; i++){
				Sub_EVENT_DO_TextBox[i].LostFocus += new System.EventHandler(this.cs07_Sub_EVENT_DO_TextBox_LostFocus);
				Sub_EVENT_DO_TextBox[i].PreviewKeyDown += new PreviewKeyDownEventHandler(this.cs07_Sub_EVENT_DO_TextBox_PreviewKeyDown);
			}

		}
		//------------------------------
		private void cs07_Sub_EVENT_DO_ComboBox_LostFocus(object sender, System.EventArgs e){
			// Parses the two-character control name into the combo index. Nothing is written until
			// initialisation has finished. Each case copies the selection into the entry, and
			// cases 0, 2, 6, 7 and 11 also update dependent controls.
			int i = int.Parse(_form1.Get_SubString(((ComboBox)sender).Name, 0,2));
			if(Create_Panel_Complete_flg == true){
				switch(i){
					case 0:
						// The mode text is stored first because Refresh_GroupBox, Refresh_ComboBox
						// and Initialize_TextBox all read it. Mode 1 resets the entry's operating
						// point and also the fix-mode value and all 20 pattern values for this
						// sub_num to the new mode's default.
						_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_OperationMode = Sub_EVENT_DO_ComboBox[i].Text;
						Refresh_GroupBox();
						for(int j=0 ; j<12 ; j++){
							Refresh_ComboBox(j);
						}
						Initialize_TextBox(0,1);
						Initialize_TextBox(1,1);
						Initialize_TextBox(2,1);
						Initialize_TextBox(3,1);

						//---
						switch(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_OperationMode){
							case "DEV Hi":	case "DEV Low":
							case "DEV Out":	case "DEV In":
							case "PV Hi":	case "PV Low":
							case "SV Hi":	case "SV Low":
									Sub_EVENT_DO_Label[5].Enabled = true;
									Sub_EVENT_DO_Label[5].Text = _form1.cs03_Sub_UNIT_RANGE[_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel].Unit_Text;
									break;
							case "Posi.H":
							case "Posi.L":
									Sub_EVENT_DO_Label[5].Enabled = true;
									Sub_EVENT_DO_Label[5].Text = ParameterAssistant.Properties.Resources.id__Percent;
										_form1.dummy_txt = "％";
									break;
							default:
									Sub_EVENT_DO_Label[5].Enabled = true;
									Sub_EVENT_DO_Label[5].Text = _form1.cs03_Sub_UNIT_RANGE[_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel].Unit_Text;
									break;
						}
						switch(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_OperationMode){
							case "DEV Hi":	case "DEV Low":
							case "DEV Out":	case "DEV In":
							case "PV Hi":	case "PV Low":
							case "SV Hi":	case "SV Low":
									Sub_EVENT_DO_Label[6].Enabled = true;
									Sub_EVENT_DO_Label[6].Text = _form1.cs03_Sub_UNIT_RANGE[_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel].Unit_Text;
									break;
							case "Posi.H":	case "Posi.L":
									Sub_EVENT_DO_Label[6].Enabled = true;
									Sub_EVENT_DO_Label[6].Text = ParameterAssistant.Properties.Resources.id__Percent;
										_form1.dummy_txt = "％";
									break;
							default:
									Sub_EVENT_DO_Label[6].Enabled = true;
									Sub_EVENT_DO_Label[6].Text = _form1.cs03_Sub_UNIT_RANGE[_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel].Unit_Text;
									break;
						}
						//---
						switch(_form1.cs51_ProductType_Value){
							case 0:	case 2:
							case 4:	case 5:
									Show_TextBox(0);
									break;
							case 1:	case 3:
							case 6:	case 7:
									Sub_EVENT_DO_TextBox[0].Enabled = false;
									break;
						}
						Show_TextBox(1);
						Show_TextBox(2);
						break;
					case 1:
						// Cases 1, 3, 4 and 5 copy SelectedIndex straight into the entry, so -1 is
						// stored when nothing is selected.
						_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_OutputCharacteristics = Sub_EVENT_DO_ComboBox[i].SelectedIndex;
						break;
					case 2:
						// Pre_CH must be read before the new index is stored, because the scaling
						// below compares both channels. Initialize_TextBox(0,0) first resets only
						// this entry's operating point to the mode default (and, for modes outside
						// the threshold list, the delay too). The scaling then applies to that
						// default and to the existing fix-mode and pattern values.
						Pre_CH = _form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel;
						_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel = Sub_EVENT_DO_ComboBox[i].SelectedIndex;
						Now_CH = _form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel;
						Refresh_ComboBox(1);	//出力特性
						Refresh_GroupBox();
						for(int j=2 ; j<11 ; j++){
							Refresh_ComboBox(j);
						}
						Initialize_TextBox(0,0);
						//---------
						//状態の整理
							if(_form1.cs03_Sub_UNIT_RANGE[Pre_CH].ComboBox_SelectIndex_DecimalType==0 && _form1.cs03_Sub_UNIT_RANGE[Now_CH].ComboBox_SelectIndex_DecimalType==1){
								_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint = Math.Truncate(_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint / 10.0);
								_form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[sub_num] = Math.Truncate(_form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[sub_num] / 10.0);
								for(int j=0 ; j<20 ; j++){
									_form1.cs15_Sub_PTN[j].TextBox_Value_EV_DO[sub_num] = Math.Truncate(_form1.cs15_Sub_PTN[j].TextBox_Value_EV_DO[sub_num] / 10.0);
								}
								if(Math.Truncate(_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperatingGap / 10.0) >= 1){
									_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperatingGap = Math.Truncate(_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperatingGap / 10.0);
								} else {
									_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperatingGap = 1.0;
								}
							} else if(_form1.cs03_Sub_UNIT_RANGE[Pre_CH].ComboBox_SelectIndex_DecimalType==1 && _form1.cs03_Sub_UNIT_RANGE[Now_CH].ComboBox_SelectIndex_DecimalType==0){
								// From decimal type 1 to 0, values are multiplied by 10, truncated
								// and passed through Avoid_Operationg_Point_OverFlow with sub_num.
								// A gap of 123 becomes 1230, while a gap of 1200 would give 12000,
								// which is above 9999, so it is set to 9999.
								_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint = _form1.Avoid_Operationg_Point_OverFlow(Math.Truncate(_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint * 10.0), sub_num);
								_form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[sub_num] = _form1.Avoid_Operationg_Point_OverFlow(Math.Truncate(_form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[sub_num] * 10.0), sub_num);
								for(int j=0 ; j<20 ; j++){
									_form1.cs15_Sub_PTN[j].TextBox_Value_EV_DO[sub_num] = _form1.Avoid_Operationg_Point_OverFlow(Math.Truncate(_form1.cs15_Sub_PTN[j].TextBox_Value_EV_DO[sub_num] * 10.0), sub_num);
								}
								if(Math.Truncate(_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperatingGap * 10.0) > 9999){
									_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperatingGap = 9999.0;
								} else {
									_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperatingGap = Math.Truncate(_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperatingGap * 10.0);
								}
							} else {
								// For the same decimal type, or any other pair of type values,
								// there is no scaling. Values are only truncated, and the gap is
								// clamped to 1..9999: 10000.5 becomes 9999 and 0.4 becomes 1.
								_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint = _form1.Avoid_Operationg_Point_OverFlow(Math.Truncate(_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint), sub_num);
								_form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[sub_num] = _form1.Avoid_Operationg_Point_OverFlow(Math.Truncate(_form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[sub_num]), sub_num);
								for(int j=0 ; j<20 ; j++){
									_form1.cs15_Sub_PTN[j].TextBox_Value_EV_DO[sub_num] = _form1.Avoid_Operationg_Point_OverFlow(Math.Truncate(_form1.cs15_Sub_PTN[j].TextBox_Value_EV_DO[sub_num]), sub_num);
								}
								if(Math.Truncate(_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperatingGap) > 9999){
									_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperatingGap = 9999.0;
								} else if(Math.Truncate(_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperatingGap) < 1){
									_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperatingGap = 1.0;
								} else {
									_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperatingGap = Math.Truncate(_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperatingGap);
								}
							}

						// Text boxes are redrawn after the values are rescaled so they show the
						// converted numbers.
						switch(_form1.cs51_ProductType_Value){
							case 0:	case 2:
							case 4:	case 5:
									Show_TextBox(0);
									break;
							case 1:	case 3:
							case 6:	case 7:
									Sub_EVENT_DO_TextBox[0].Enabled = false;
									break;
						}
						Show_TextBox(1);
						Show_TextBox(2);
						//---------
						break;
					case 3:
						_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_WaitOperation = Sub_EVENT_DO_ComboBox[i].SelectedIndex;
						break;
					case 4:
						_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Standby_Event = Sub_EVENT_DO_ComboBox[i].SelectedIndex;
						break;
					case 5:
						_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_CalcMode = Sub_EVENT_DO_ComboBox[i].SelectedIndex;
						break;
					//-----
					case 6:
					{
						// Compares the first two characters of the old and new SRC1 text to detect
						// a move into or out of a "TS" source. Moving in rebuilds gate 1 with only
						// BUF and INV, and a stored Gate1 of 2 (the third item, FF) is reset to 0
						// because that index no longer exists. Moving out restores FF.
						// SelectedIndex is cleared before Items.Clear, and Refresh_ComboBox(8)
						// then reselects the stored gate. For example, "DI3" to "TS2" rebuilds the
						// list.
						string	SRC1_pre, SRC1_Now;
						SRC1_pre = _form1.Get_SubString(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_SRC1,0,2);
						SRC1_Now = _form1.Get_SubString(Sub_EVENT_DO_ComboBox[i].Text,0,2);
						_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_SRC1 = Sub_EVENT_DO_ComboBox[i].Text;
						if(SRC1_pre != "TS" && SRC1_Now == "TS"){
							Sub_EVENT_DO_ComboBox[8].SelectedIndex = -1;
							Sub_EVENT_DO_ComboBox[8].Items.Clear();
							Sub_EVENT_DO_ComboBox[8].Items.Add("BUF");
							Sub_EVENT_DO_ComboBox[8].Items.Add("INV");
							if(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Gate1 == 2){
								_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Gate1 = 0;
							}
						} else if(SRC1_pre == "TS" && SRC1_Now != "TS"){
							Sub_EVENT_DO_ComboBox[8].SelectedIndex = -1;
							Sub_EVENT_DO_ComboBox[8].Items.Clear();
							Sub_EVENT_DO_ComboBox[8].Items.Add("BUF");
							Sub_EVENT_DO_ComboBox[8].Items.Add("INV");
							Sub_EVENT_DO_ComboBox[8].Items.Add("FF");
						}
						Refresh_ComboBox(8);
					} break;
					//-----
					case 7:
					{
						// Same as the SRC1 case, but for SRC2, combo 9 and Gate2.
						string	SRC2_pre, SRC2_Now;
						SRC2_pre = _form1.Get_SubString(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_SRC2,0,2);
						SRC2_Now = _form1.Get_SubString(Sub_EVENT_DO_ComboBox[i].Text,0,2);
						_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_SRC2 = Sub_EVENT_DO_ComboBox[i].Text;
						if(SRC2_pre != "TS" && SRC2_Now == "TS"){
							Sub_EVENT_DO_ComboBox[9].SelectedIndex = -1;
							Sub_EVENT_DO_ComboBox[9].Items.Clear();
							Sub_EVENT_DO_ComboBox[9].Items.Add("BUF");
							Sub_EVENT_DO_ComboBox[9].Items.Add("INV");
							if(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Gate2 == 2){
								_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Gate2 = 0;
							}
						} else if(SRC2_pre == "TS" && SRC2_Now != "TS"){
							Sub_EVENT_DO_ComboBox[9].SelectedIndex = -1;
							Sub_EVENT_DO_ComboBox[9].Items.Clear();
							Sub_EVENT_DO_ComboBox[9].Items.Add("BUF");
							Sub_EVENT_DO_ComboBox[9].Items.Add("INV");
							Sub_EVENT_DO_ComboBox[9].Items.Add("FF");
						}
						Refresh_ComboBox(9);
					} break;
					//-----
					case 8:
						// Cases 8 and 9 store the gate index as-is. Its valid range depends on
						// whether FF is currently in the list.
						_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Gate1 = Sub_EVENT_DO_ComboBox[i].SelectedIndex;
						break;
					case 9:
						_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Gate2 = Sub_EVENT_DO_ComboBox[i].SelectedIndex;
						break;
					case 10:
						// The source is stored as text, not as an index, so Refresh_ComboBox(10)
						// can find it again by text even when the list is rebuilt in another
						// order.
						_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_SRC = Sub_EVENT_DO_ComboBox[i].Text;
						break;
					case 11:
						// Index 0 captions label 19 as a timer and index 1 as a count. Any other
						// value leaves the caption unchanged, and the stored timer or counter
						// value is not changed.
						_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Mode = Sub_EVENT_DO_ComboBox[i].SelectedIndex;
						switch(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Mode){
							case 0:
								Sub_EVENT_DO_Label[19].Text = ParameterAssistant.Properties.Resources.id_cs07_Timer_Sec;
										_form1.dummy_txt = "タイマ時間";
								break;
							case 1:
								Sub_EVENT_DO_Label[19].Text = ParameterAssistant.Properties.Resources.id_cs07_Num_of_Count;
										_form1.dummy_txt = "カウント数";
								break;
						}
						break;
				}
			}
		}
		private void cs07_Sub_EVENT_DO_ComboBox_DropDownClosed(object sender, System.EventArgs e){
			// Only the first character of the name is used, so combos "00"–"09" move focus to text
			// box 0 and "10"–"11" to text box 1. Focusing the panel first takes focus off the
			// combo, which raises its LostFocus and commits the selection before focus moves on.
			int i = int.Parse(_form1.Get_SubString(((ComboBox)sender).Name, 0,1));
			Sub_EVENT_DO_Panel.Focus();
			Sub_EVENT_DO_TextBox[i].Focus();
		}
		//------------------------------
		private void cs07_Sub_EVENT_DO_TextBox_LostFocus(object sender, System.EventArgs e){
			// Reads the index from the box name "0" to "3". After Escape, nothing is parsed and
			// the flag is cleared. Text that is not a number, or a number out of range, stores
			// nothing. In every case Show_TextBox(i) rewrites the box from the stored value, so
			// rejected input simply reverts. For example, typing into a box showing "OFF" and then
			// leaving it blank restores "OFF".
			double	Text_to_Value = 0;
			int 		i = int.Parse(_form1.Get_SubString(((TextBox)sender).Name,0,1));
			if(Key_Escape_Pushed_flg == false){
				if(double.TryParse(Sub_EVENT_DO_TextBox[i].Text,out Text_to_Value)){
					switch(i){
						case 0:
							// For DEV, PV and SV modes, the typed number is converted with the
							// stored channel before the range check, so limits are compared in
							// stored units. Posi values are checked as typed. Other modes match no
							// case and store nothing.
							switch(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_OperationMode){
								case "DEV Hi":	case "DEV Low":
								case "DEV Out":	case "DEV In":
								case "PV Hi":	case "PV Low":
								case "SV Hi":	case "SV Low":
										Text_to_Value = _form1.Convert_Input_to_disit_Value(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel,Text_to_Value,0);
										break;
								case "Posi.H":	case "Posi.L":
										break;
							}
							switch(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_OperationMode){
								case "DEV Hi":
									// The ranges are inclusive. DEV Hi and DEV Low accept
									// -25000..25000, DEV Out and DEV In accept 0..25000, PV modes
									// use the channel's PV_Limit_Min/Max, SV modes use
									// cs04_SV_Limit Min/Max for the channel, and Posi modes accept
									// 0..100.
									if(-25000 <= Text_to_Value && Text_to_Value <= 25000){
										_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint = Text_to_Value;
									}
									break;
								case "DEV Low":
									if(-25000 <= Text_to_Value && Text_to_Value <= 25000){
										_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint = Text_to_Value;
									}
									break;
								case "DEV Out":
									if(0 <= Text_to_Value && Text_to_Value <= 25000){
										_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint = Text_to_Value;
									}
									break;
								case "DEV In":
									if(0 <= Text_to_Value && Text_to_Value <= 25000){
										_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint = Text_to_Value;
									}
									break;
								case "PV Hi":
									if(_form1.cs03_Sub_UNIT_RANGE[_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel].PV_Limit_Min <= Text_to_Value
										&& Text_to_Value <= _form1.cs03_Sub_UNIT_RANGE[_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel].PV_Limit_Max){
										_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint = Text_to_Value;
									}
									break;
								case "PV Low":
									if(_form1.cs03_Sub_UNIT_RANGE[_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel].PV_Limit_Min <= Text_to_Value
										&& Text_to_Value <= _form1.cs03_Sub_UNIT_RANGE[_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel].PV_Limit_Max){
										_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint = Text_to_Value;
									}
									break;
								case "SV Hi":
									if(_form1.cs04_SV_Limit[_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel].TextBox_Value_Min <= Text_to_Value
										&& Text_to_Value <= _form1.cs04_SV_Limit[_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel].TextBox_Value_Max){
										_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint = Text_to_Value;
									}
									break;
								case "SV Low":
									if(_form1.cs04_SV_Limit[_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel].TextBox_Value_Min <= Text_to_Value
										&& Text_to_Value <= _form1.cs04_SV_Limit[_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel].TextBox_Value_Max){
										_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint = Text_to_Value;
									}
									break;
								case "Posi.H":
									if(0 <= Text_to_Value && Text_to_Value <= 100){
										_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint = Text_to_Value;
									}
									break;
								case "Posi.L":
									if(0 <= Text_to_Value && Text_to_Value <= 100){
										_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint = Text_to_Value;
									}
									break;
							}
							break;
						case 1:
							// For DEV, PV and SV modes, the gap is converted with the channel and
							// accepted in 1..9999. For Posi modes it is converted with 99 and 2
							// and accepted in 1..50. Other modes store nothing.
							switch(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_OperationMode){
								case "DEV Hi":	case "DEV Low":
								case "DEV Out":	case "DEV In":
								case "PV Hi":	case "PV Low":
								case "SV Hi":	case "SV Low":
										Text_to_Value = _form1.Convert_Input_to_disit_Value(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel,Text_to_Value,0);
										if(1 <= Text_to_Value && Text_to_Value <= 9999){
											_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperatingGap = Text_to_Value;
										}
										break;
								case "Posi.H":	case "Posi.L":
										Text_to_Value = _form1.Convert_Input_to_disit_Value(99,Text_to_Value,2);
										if(1 <= Text_to_Value && Text_to_Value <= 50){
											_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperatingGap = Text_to_Value;
										}
										break;
							}
							break;
						case 2:
							// The delay is converted with 99 and 2 and accepted in 0..9999. A
							// stored 0 is later shown as "OFF".
							Text_to_Value = _form1.Convert_Input_to_disit_Value(99,Text_to_Value,2);
							if(0 <= Text_to_Value && Text_to_Value <= 9999){
								_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_DelayTime = Text_to_Value;
							}
							break;
						case 3:
							// The timer or counter value is converted the same way and accepted in
							// 0..5000.
							Text_to_Value = _form1.Convert_Input_to_disit_Value(99,Text_to_Value,2);
							if(0 <= Text_to_Value && Text_to_Value <= 5000){
								_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_Timer_or_Counter = Text_to_Value;
							}
							break;
					}
				}
			} else {
				Key_Escape_Pushed_flg = false;
			}
			Show_TextBox(i);
		}
		//------------------------------
		private void cs07_Sub_EVENT_DO_TextBox_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e){
			// Ignored while Shift is held. Escape sets the flag and then moves focus to Base_Panel
			// and back, which fires LostFocus; that handler sees the flag and reverts the text.
			// Return does the same focus bounce without the flag, so the value is committed and
			// shown formatted while the box keeps focus.
			int i = int.Parse(_form1.Get_SubString(((TextBoxEx)sender).Name,0,1));
			if(e.Shift == false){
				switch(e.KeyCode){
					case System.Windows.Forms.Keys.Escape:
						Key_Escape_Pushed_flg = true;
						_form1.Base_Panel.Focus();
						Sub_EVENT_DO_TextBox[i].Focus();
						break;
					case System.Windows.Forms.Keys.Return:
						_form1.Base_Panel.Focus();
						Sub_EVENT_DO_TextBox[i].Focus();
						break;
					case System.Windows.Forms.Keys.F2:
						// F2 moves the caret to the end of the text.
						Sub_EVENT_DO_TextBox[i].SelectionStart = Sub_EVENT_DO_TextBox[i].TextLength;
						break;
					case System.Windows.Forms.Keys.Down:
						// Down cycles 0→1→2→0, and Up cycles 0→2, 1→0, 2→1. Box 3 stays put. Right
						// and any unlisted keys get no special handling here.
						switch(i){
							case 0:	case 1:
									Sub_EVENT_DO_TextBox[i+1].Focus();
									break;
							case 2: Sub_EVENT_DO_TextBox[0].Focus();
									break;
							case 3: break;
						}
						break;
					case System.Windows.Forms.Keys.Up:
						switch(i){
							case 0: Sub_EVENT_DO_TextBox[2].Focus();
									break;
							case 1:	case 2:
									Sub_EVENT_DO_TextBox[i-1].Focus();
									break;
							case 3: break;
						}
						break;
					case System.Windows.Forms.Keys.Right:
						break;
				}
			}
		}
		//------------------------------
		private void Refresh_GroupBox(){
			// Only LOGIC enables a group: sub_num 0–5 enable the logic box and 6–7 the timer box.
			// LOGIC with sub_num 8 or above matches neither branch, so both boxes keep their
			// earlier state. Disabled captions get the Gainsboro panel colour and gray text.
			if(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_OperationMode == "LOGIC"){
				if(sub_num < 6){
					Sub_EVENT_DO_GroupBox[1].Enabled = true;
					Sub_EVENT_DO_GroupBox[2].Enabled = false;
					Sub_EVENT_DO_GroupBox[1].ForeColor = Color.Black;
					Sub_EVENT_DO_GroupBox[2].ForeColor = Color.Gray;
					Sub_EVENT_DO_Label[12].BackColor = _form1.lbl_Color;
					Sub_EVENT_DO_Label[13].BackColor = _form1.lbl_Color;
					Sub_EVENT_DO_Label[14].BackColor = _form1.lbl_Color;
					Sub_EVENT_DO_Label[15].BackColor = _form1.lbl_Color;
					Sub_EVENT_DO_Label[16].BackColor = _form1.lbl_Color;
					Sub_EVENT_DO_Label[17].BackColor = System.Drawing.Color.Gainsboro;
					Sub_EVENT_DO_Label[18].BackColor = System.Drawing.Color.Gainsboro;
					Sub_EVENT_DO_Label[19].BackColor = System.Drawing.Color.Gainsboro;
				} else if(6 <= sub_num && sub_num < 8){
					Sub_EVENT_DO_GroupBox[1].Enabled = false;
					Sub_EVENT_DO_GroupBox[2].Enabled = true;
					Sub_EVENT_DO_GroupBox[1].ForeColor = Color.Gray;
					Sub_EVENT_DO_GroupBox[2].ForeColor = Color.Black;
					Sub_EVENT_DO_Label[12].BackColor = System.Drawing.Color.Gainsboro;
					Sub_EVENT_DO_Label[13].BackColor = System.Drawing.Color.Gainsboro;
					Sub_EVENT_DO_Label[14].BackColor = System.Drawing.Color.Gainsboro;
					Sub_EVENT_DO_Label[15].BackColor = System.Drawing.Color.Gainsboro;
					Sub_EVENT_DO_Label[16].BackColor = System.Drawing.Color.Gainsboro;
					Sub_EVENT_DO_Label[17].BackColor = _form1.lbl_Color;
					Sub_EVENT_DO_Label[18].BackColor = _form1.lbl_Color;
					Sub_EVENT_DO_Label[19].BackColor = _form1.lbl_Color;
				}
			} else {
				// Any mode other than LOGIC disables both lower boxes.
				Sub_EVENT_DO_GroupBox[1].Enabled = false;
				Sub_EVENT_DO_GroupBox[2].Enabled = false;
				Sub_EVENT_DO_GroupBox[1].ForeColor = Color.Gray;
				Sub_EVENT_DO_GroupBox[2].ForeColor = Color.Gray;
				Sub_EVENT_DO_Label[12].BackColor = System.Drawing.Color.Gainsboro;
				Sub_EVENT_DO_Label[13].BackColor = System.Drawing.Color.Gainsboro;
				Sub_EVENT_DO_Label[14].BackColor = System.Drawing.Color.Gainsboro;
				Sub_EVENT_DO_Label[15].BackColor = System.Drawing.Color.Gainsboro;
				Sub_EVENT_DO_Label[16].BackColor = System.Drawing.Color.Gainsboro;
				Sub_EVENT_DO_Label[17].BackColor = System.Drawing.Color.Gainsboro;
				Sub_EVENT_DO_Label[18].BackColor = System.Drawing.Color.Gainsboro;
				Sub_EVENT_DO_Label[19].BackColor = System.Drawing.Color.Gainsboro;
			}
		}
		//------------------------------
		private void Refresh_ComboBox(int i_num){
			// Pushes one stored value into its combo. Combos 0, 6, 7 and 10 are stored as text and
			// found with FindString, which selects the first item beginning with that text. If
			// none matches, the entry itself is rewritten to "None" and item 0 is selected. The
			// other combos set SelectedIndex directly, and an index outside -1..Items.Count-1
			// makes that setter throw.
			switch(i_num){
				case 0:
					Sub_EVENT_DO_ComboBox[0].SelectedIndex = Sub_EVENT_DO_ComboBox[0].FindString(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_OperationMode);
					if(Sub_EVENT_DO_ComboBox[0].SelectedIndex == -1){
						_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_OperationMode = "None";
						Sub_EVENT_DO_ComboBox[0].SelectedIndex = 0;
					}
					break;
				case 1:
					Sub_EVENT_DO_ComboBox[1].SelectedIndex = _form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_OutputCharacteristics;
					break;
				case 2:
					Sub_EVENT_DO_ComboBox[2].SelectedIndex = _form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel;
					// The channel combo and its caption are disabled when
					// cs01_RadioButton_SelectIndex_Input is below 2, or when the mode is REM, REM
					// SO, LOGIC, Direct, HBA or HLA. In all other cases they are enabled.
					if(_form1.cs01_RadioButton_SelectIndex_Input < 2){
						Sub_EVENT_DO_ComboBox[2].Enabled = false;
						Sub_EVENT_DO_Label[9].Enabled = false;
						Sub_EVENT_DO_Label[9].BackColor = System.Drawing.Color.Gainsboro;
					} else {
						switch(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_OperationMode){
							case "REM":		case "REM SO":
							case "LOGIC":	case "Direct":
							case "HBA":		case "HLA":
									Sub_EVENT_DO_ComboBox[2].Enabled = false;
									Sub_EVENT_DO_Label[9].Enabled = false;
									Sub_EVENT_DO_Label[9].BackColor = System.Drawing.Color.Gainsboro;
									break;
							default:
									Sub_EVENT_DO_ComboBox[2].Enabled = true;
									Sub_EVENT_DO_Label[9].Enabled = true;
									Sub_EVENT_DO_Label[9].BackColor = _form1.lbl_Color;
									break;
						}
					}
					break;
				case 3:
					Sub_EVENT_DO_ComboBox[3].SelectedIndex = _form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_WaitOperation;
					// The wait-operation setting is only enabled for threshold modes (DEV, PV, SV
					// and Posi).
					switch(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_OperationMode){
						case "DEV Hi":	case "DEV Low":
						case "DEV Out":	case "DEV In":
						case "PV Hi":	case "PV Low":
						case "SV Hi":	case "SV Low":
						case "Posi.H":	case "Posi.L":
								Sub_EVENT_DO_ComboBox[3].Enabled = true;
								Sub_EVENT_DO_Label[10].Enabled = true;
								Sub_EVENT_DO_Label[10].BackColor = _form1.lbl_Color;
								break;
						default:
								Sub_EVENT_DO_ComboBox[3].Enabled = false;
								Sub_EVENT_DO_Label[10].Enabled = false;
								Sub_EVENT_DO_Label[10].BackColor = System.Drawing.Color.Gainsboro;
								break;
					}
					break;
				case 4:
					// Combo 4 only has items for product types 0, 2, 4 and 5, so it is only
					// touched for those. Its enabling follows the same threshold-mode rule as
					// combo 3.
					switch(_form1.cs51_ProductType_Value){
						case 0:	case 2:
						case 4:	case 5:
								Sub_EVENT_DO_ComboBox[4].SelectedIndex = _form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Standby_Event;
								switch(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_OperationMode){
									case "DEV Hi":	case "DEV Low":
									case "DEV Out":	case "DEV In":
									case "PV Hi":	case "PV Low":
									case "SV Hi":	case "SV Low":
									case "Posi.H":	case "Posi.L":	
											Sub_EVENT_DO_ComboBox[4].Enabled = true;
											Sub_EVENT_DO_Label[11].Enabled = true;
											Sub_EVENT_DO_Label[11].BackColor = _form1.lbl_Color;
											break;
									default:
											Sub_EVENT_DO_ComboBox[4].Enabled = false;
											Sub_EVENT_DO_Label[11].Enabled = false;
											Sub_EVENT_DO_Label[11].BackColor = System.Drawing.Color.Gainsboro;
											break;
								}
								break;
						case 1:	case 3:
						case 6:	case 7:
								break;
					} 
					break;
				case 5:
					Sub_EVENT_DO_ComboBox[5].SelectedIndex = _form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_CalcMode;
					break;
				case 6:
					Sub_EVENT_DO_ComboBox[6].SelectedIndex = Sub_EVENT_DO_ComboBox[6].FindString(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_SRC1);
					if(Sub_EVENT_DO_ComboBox[6].SelectedIndex == -1){
						_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_SRC1 = "None";
						Sub_EVENT_DO_ComboBox[6].SelectedIndex = 0;
					}
					break;
				case 7:
					Sub_EVENT_DO_ComboBox[7].SelectedIndex = Sub_EVENT_DO_ComboBox[7].FindString(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_SRC2);
					if(Sub_EVENT_DO_ComboBox[7].SelectedIndex == -1){
						_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_SRC2 = "None";
						Sub_EVENT_DO_ComboBox[7].SelectedIndex = 0;
					}
					break;
				case 8:
					Sub_EVENT_DO_ComboBox[8].SelectedIndex = _form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Gate1;
					break;
				case 9:
					Sub_EVENT_DO_ComboBox[9].SelectedIndex = _form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Gate2;
					break;
				case 10:
					Sub_EVENT_DO_ComboBox[10].SelectedIndex = Sub_EVENT_DO_ComboBox[10].FindString(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_SRC);
					if(Sub_EVENT_DO_ComboBox[10].SelectedIndex == -1){
						_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_SRC = "None";
						Sub_EVENT_DO_ComboBox[10].SelectedIndex = 0;
					}
					break;
				case 11:
					Sub_EVENT_DO_ComboBox[11].SelectedIndex = _form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Mode;
					break;
			}
		}
		//------------------------------
		private void Initialize_TextBox(int i_num,int Mode){
			//初期化：
			switch(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_OperationMode){
				case "DEV Hi":	case "DEV Low":
				case "DEV Out":	case "DEV In":
				case "PV Hi":	case "PV Low":
				case "SV Hi":	case "SV Low":
				case "Posi.H":	case "Posi.L":
					switch(i_num){
						case 0: {
							switch(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_OperationMode){
								case "DEV Hi":	case "DEV Out":	case "DEV In":
									_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint = 25000;
									if(Mode == 1){
										_form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[sub_num] = 25000;
										for(int j=0 ; j<20 ; j++){
											_form1.cs15_Sub_PTN[j].TextBox_Value_EV_DO[sub_num] = 25000;
										}
									}
									break;
								case "DEV Low":
									_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint = -25000;
									if(Mode == 1){
										_form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[sub_num] = -25000;
										for(int j=0 ; j<20 ; j++){
											_form1.cs15_Sub_PTN[j].TextBox_Value_EV_DO[sub_num] = -25000;
										}
									}
									break;
								case "PV Hi":
									_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint = _form1.cs03_Sub_UNIT_RANGE[_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel].PV_Limit_Max;
									if(Mode == 1){
										_form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[sub_num] = _form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint;
										for(int j=0 ; j<20 ; j++){
											_form1.cs15_Sub_PTN[j].TextBox_Value_EV_DO[sub_num] = _form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint;
										}
									}
									break;
								case "PV Low":
									_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint = _form1.cs03_Sub_UNIT_RANGE[_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel].PV_Limit_Min;
									if(Mode == 1){
										_form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[sub_num] = _form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint;
										for(int j=0 ; j<20 ; j++){
											_form1.cs15_Sub_PTN[j].TextBox_Value_EV_DO[sub_num] = _form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint;
										}
									}
									break;
								case "SV Hi":
									_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint = _form1.cs04_SV_Limit[_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel].TextBox_Value_Max;
									if(Mode == 1){
										_form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[sub_num] = _form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint;
										for(int j=0 ; j<20 ; j++){
											_form1.cs15_Sub_PTN[j].TextBox_Value_EV_DO[sub_num] = _form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint;
										}
									}
									break;
								case "SV Low":
									_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint = _form1.cs04_SV_Limit[_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel].TextBox_Value_Min;
									if(Mode == 1){
										_form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[sub_num] = _form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint;
										for(int j=0 ; j<20 ; j++){
											_form1.cs15_Sub_PTN[j].TextBox_Value_EV_DO[sub_num] = _form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint;
										}
									}
									break;
								case "Posi.H":
									_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint = 100;
									if(Mode == 1){
										_form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[sub_num] = 100;
										for(int j=0 ; j<20 ; j++){
											_form1.cs15_Sub_PTN[j].TextBox_Value_EV_DO[sub_num] = 100;
										}
									}
									break;
								case "Posi.L":
									_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint = 0;
									if(Mode == 1){
										_form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[sub_num] = 0;
										for(int j=0 ; j<20 ; j++){
											_form1.cs15_Sub_PTN[j].TextBox_Value_EV_DO[sub_num] = 0;
										}
									}
									break;
							}
							Sub_EVENT_DO_Label[2].Enabled = true;
							Sub_EVENT_DO_Label[2].BackColor = _form1.lbl_Color;
						}break;
						case 1: {
							// The default gap is 20 unless product code field 0 is "MS". With
							// "MS", DEV, PV and SV modes get 20 and Posi modes get 1.
							if(_form1.cs01_ComboBox_Text_ProductCode[0] != "MS"){
								_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperatingGap = 20;
							} else {
								switch(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_OperationMode){
									case "DEV Hi":	case "DEV Low":
									case "DEV Out":	case "DEV In":
									case "PV Hi":	case "PV Low":
									case "SV Hi":	case "SV Low":
										_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperatingGap = 20;
										break;
									case "Posi.H":	case "Posi.L":
										_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperatingGap = 1;
										break;
								}
							}
							Sub_EVENT_DO_Label[3].Enabled = true;
							Sub_EVENT_DO_Label[3].BackColor = _form1.lbl_Color;
						}break;
						case 2: {
							_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_DelayTime = 0;
							Sub_EVENT_DO_Label[4].Enabled = true;
							Sub_EVENT_DO_Label[4].BackColor = _form1.lbl_Color;
						}break;
					}
					break;
				default:
						_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint = 0;
						_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_DelayTime = 0;
						if(Mode == 1){
							_form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[sub_num] = 0;
							for(int j=0 ; j<20 ; j++){
								_form1.cs15_Sub_PTN[j].TextBox_Value_EV_DO[sub_num] = 0;
							}
						}
						Sub_EVENT_DO_Label[2].Enabled = false;
						Sub_EVENT_DO_Label[3].Enabled = false;
						Sub_EVENT_DO_Label[4].Enabled = false;
						Sub_EVENT_DO_Label[2].BackColor = System.Drawing.Color.Gainsboro;
						Sub_EVENT_DO_Label[3].BackColor = System.Drawing.Color.Gainsboro;
						Sub_EVENT_DO_Label[4].BackColor = System.Drawing.Color.Gainsboro;
					break;
			}
			// Index 3 clears the timer or counter value under any mode. The mode switch above has
			// no case for it.
			if(i_num == 3){
				_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_Timer_or_Counter = 0;
			}
		}
		//------------------------------
		private void Show_TextBox(int i_num){
			// Formats one stored value into its box. DEV, PV and SV modes convert with the stored
			// channel, Posi modes convert with 99 and 2, and a delay of exactly 0.0 shows "OFF".
			// For other modes, boxes 0–2 are all disabled: box 1 shows the gap and box 2 always
			// shows "OFF".
			switch(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_OperationMode){
				case "DEV Hi":	case "DEV Low":
				case "DEV Out":	case "DEV In":
				case "PV Hi":	case "PV Low":
				case "SV Hi":	case "SV Low":
					switch(i_num){
						case 0:
								switch(_form1.cs51_ProductType_Value){
									case 0:	case 2:
									case 4:	case 5:
											Sub_EVENT_DO_TextBox[0].Enabled = true;
											Sub_EVENT_DO_TextBox[0].Text = _form1.Convert_disit_to_Text(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel,_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint,0);
											break;
									case 1:	case 3:
									case 6:	case 7:
											Sub_EVENT_DO_TextBox[0].Enabled = false;
											Sub_EVENT_DO_TextBox[0].Text ="";
											break;
								} 
							break;
						case 1:
							Sub_EVENT_DO_TextBox[1].Enabled = true;
								Sub_EVENT_DO_TextBox[1].Text = _form1.Convert_disit_to_Text(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel,_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperatingGap,0);
							break;
						case 2:
							Sub_EVENT_DO_TextBox[2].Enabled = true;
							if(_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_DelayTime == 0.0){
								Sub_EVENT_DO_TextBox[2].Text = "OFF";
							} else {
								Sub_EVENT_DO_TextBox[2].Text = _form1.Convert_disit_to_Text(99,_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_DelayTime,2);
							}
							break;
					}
					break;
				case "Posi.H":
				case "Posi.L":
					switch(i_num){
						case 0:
								switch(_form1.cs51_ProductType_Value){
									case 0:	case 2:
									case 4:	case 5:
											Sub_EVENT_DO_TextBox[0].Enabled = true;
											Sub_EVENT_DO_TextBox[0].Text = _form1.Convert_disit_to_Text(99,_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint,2);
											break;
									case 1:	case 3:
									case 6:	case 7:
											Sub_EVENT_DO_TextBox[0].Enabled = false;
											Sub_EVENT_DO_TextBox[0].Text = "";
											break;
								} 
							break;
						case 1:
							Sub_EVENT_DO_TextBox[1].Enabled = true;
								Sub_EVENT_DO_TextBox[1].Text = _form1.Convert_disit_to_Text(99,_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperatingGap,2);
							break;
						case 2:
							Sub_EVENT_DO_TextBox[2].Enabled = true;
							if(_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_DelayTime == 0.0){
								Sub_EVENT_DO_TextBox[2].Text = "OFF";
							} else {
								Sub_EVENT_DO_TextBox[2].Text = _form1.Convert_disit_to_Text(99,_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_DelayTime,2);
							}
							break;
					}
					break;
				default:
					Sub_EVENT_DO_TextBox[0].Enabled = false;
					// Box 0 keeps showing the stored operating point while disabled, except for
					// product types 1, 3, 6 and 7, where it is blank.
					switch(_form1.cs51_ProductType_Value){
						case 0:
						case 2:
						case 4:
						case 5:
								Sub_EVENT_DO_TextBox[0].Text = _form1.Convert_disit_to_Text(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel,_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperationPoint,0);
								break;
						case 1:
						case 3:
						case 6:
						case 7:
								Sub_EVENT_DO_TextBox[0].Text = "";
								break;
					}
					Sub_EVENT_DO_TextBox[1].Enabled = false;
					Sub_EVENT_DO_TextBox[1].Text = _form1.Convert_disit_to_Text(99,_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_OperatingGap,2);
					Sub_EVENT_DO_TextBox[2].Enabled = false;
					Sub_EVENT_DO_TextBox[2].Text = "OFF";
					break;
			}

			// Runs on every call, whatever i_num is. Box 3 shows a value only for sub_num 6 or 7
			// in LOGIC mode, and shows "OFF" otherwise or when the value is 0, even though the
			// stored value is kept.
			if(6 <= sub_num && sub_num < 8 && _form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_OperationMode == "LOGIC"){
				if(_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_Timer_or_Counter == 0.0){
					Sub_EVENT_DO_TextBox[3].Text = "OFF";
				} else {
					Sub_EVENT_DO_TextBox[3].Text = _form1.Convert_disit_to_Text(99,_form1.cs07_Sub_EVENT_DO[sub_num].TextBox_Value_Timer_or_Counter,2);
				}
			} else {
				Sub_EVENT_DO_TextBox[3].Text = "OFF";
			}
		}
		//------------------------------
		private void Show_EV_DO_Label(){
			// Enables or disables captions to match the mode; it does not change their back
			// colours. Label 9 is enabled only when the input selection equals 3, while
			// Refresh_ComboBox(2) disables it for values below 2. Initialize_Sub_EVENT_DO calls
			// this method last, so its rule decides there.
			Sub_EVENT_DO_Label[1].Enabled = true;
			Sub_EVENT_DO_Label[8].Enabled = true;
			if(_form1.cs01_RadioButton_SelectIndex_Input == 3){
				Sub_EVENT_DO_Label[9].Enabled = true;
			} else {
				Sub_EVENT_DO_Label[9].Enabled = false;
			}
			switch(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_OperationMode){
				case "DEV Hi":	case "DEV Low":
				case "DEV Out":	case "DEV In":
				case "PV Hi":	case "PV Low":
				case "SV Hi":	case "SV Low":
				case "Posi.H":	case "Posi.L":
						Sub_EVENT_DO_Label[3].Enabled = true;
						Sub_EVENT_DO_Label[4].Enabled = true;
						Sub_EVENT_DO_Label[7].Enabled = true;
						Sub_EVENT_DO_Label[10].Enabled = true;
						// Labels 2 and 11 and the unit caption 5 are only updated for product
						// types 0, 2, 4 and 5, the types under which they are shown.
						switch(_form1.cs51_ProductType_Value){
							case 0:	case 2:
							case 4:	case 5:
									Sub_EVENT_DO_Label[2].Enabled = true;
									Sub_EVENT_DO_Label[11].Enabled = true;
									switch(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_OperationMode){
										case "DEV Hi":	case "DEV Low":
										case "DEV Out":	case "DEV In":
										case "PV Hi":	case "PV Low":
										case "SV Hi":	case "SV Low":
												Sub_EVENT_DO_Label[5].Enabled = true;
												Sub_EVENT_DO_Label[5].Text = _form1.cs03_Sub_UNIT_RANGE[_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel].Unit_Text;
												break;
										case "Posi.H":
										case "Posi.L":
												Sub_EVENT_DO_Label[5].Enabled = true;
												Sub_EVENT_DO_Label[5].Text = ParameterAssistant.Properties.Resources.id__Percent;
														_form1.dummy_txt = "％";
												break;
									}
									break;
							case 1:	case 3:
							case 6:	case 7:
									break;
						} 
						switch(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_OperationMode){
							case "DEV Hi":	case "DEV Low":
							case "DEV Out":	case "DEV In":
							case "PV Hi":	case "PV Low":
							case "SV Hi":	case "SV Low":
									Sub_EVENT_DO_Label[6].Enabled = true;
									Sub_EVENT_DO_Label[6].Text = _form1.cs03_Sub_UNIT_RANGE[_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel].Unit_Text;
									break;
							case "Posi.H":
							case "Posi.L":
									Sub_EVENT_DO_Label[6].Enabled = true;
									Sub_EVENT_DO_Label[6].Text = ParameterAssistant.Properties.Resources.id__Percent;
										_form1.dummy_txt = "％";
									break;
						} 
						break;
				default:
						// Outside the threshold modes, the operating-gap, delay, seconds and
						// wait-operation captions are disabled.
						Sub_EVENT_DO_Label[3].Enabled = false;
						Sub_EVENT_DO_Label[4].Enabled = false;
						Sub_EVENT_DO_Label[7].Enabled = false;
						Sub_EVENT_DO_Label[10].Enabled = false;
						switch(_form1.cs51_ProductType_Value){
							case 0:
							case 2:
							case 4:
							case 5:
									Sub_EVENT_DO_Label[2].Enabled = false;
									Sub_EVENT_DO_Label[11].Enabled = false;
									switch(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_OperationMode){
										case "DEV Hi":	case "DEV Low":
										case "DEV Out":	case "DEV In":
										case "PV Hi":	case "PV Low":
										case "SV Hi":	case "SV Low":
												Sub_EVENT_DO_Label[5].Enabled = false;
												Sub_EVENT_DO_Label[5].Text = "-";
												break;
										case "Posi.H":
										case "Posi.L":
												Sub_EVENT_DO_Label[5].Enabled = false;
												Sub_EVENT_DO_Label[5].Text = ParameterAssistant.Properties.Resources.id__Percent;
														_form1.dummy_txt = "％";
												break;
									}
									break;
							case 1:
							case 3:
							case 6:
							case 7:
									break;
						}
						switch(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_OperationMode){
							case "DEV Hi":	case "DEV Low":
							case "DEV Out":	case "DEV In":
							case "PV Hi":	case "PV Low":
							case "SV Hi":	case "SV Low":
										Sub_EVENT_DO_Label[6].Enabled = false;
										Sub_EVENT_DO_Label[6].Text = "-";
										break;
							case "Posi.H":
							case "Posi.L":
										Sub_EVENT_DO_Label[6].Enabled = false;
										Sub_EVENT_DO_Label[6].Text = ParameterAssistant.Properties.Resources.id__Percent;
												_form1.dummy_txt = "％";
										break;
						} 
						break;
			}
		}
		//------------------------------
		public void Initialize_Sub_EVENT_DO(int num){
			// sub_num is set first because every helper below reads the entry through it. The flag
			// stays false until the end so that no combo handler commits while the lists are
			// rebuilt.
			sub_num = num;
			Create_Panel_Complete_flg = false;
			//------------------------------
			switch(_form1.cs01_ComboBox_Text_ProductCode[6]){
				// Product code field 6 set to "0" gives 4 DI inputs, and "1" or "2" gives 10.
				case "0":
					MAX_DI_Number = 4;
					break;
				case "1": case "2":
					MAX_DI_Number = 10;
					break;
			}
			//------------------------------
			if(num<3){
				// The title is numbered from sub_num: 0 gives "EV1", 2 gives "EV3", 3 gives "DO1"
				// and 7 gives "DO5".
				Sub_EVENT_DO_Label[0].Text = "EV" + (num+1).ToString();
			} else {
				Sub_EVENT_DO_Label[0].Text = "DO" + (num-2).ToString();
			}

			// Runs before the lists are rebuilt, using the mode text already stored in the entry.
			Refresh_GroupBox();

			//---------

			Sub_EVENT_DO_ComboBox[0].SelectedIndex = -1;
			Sub_EVENT_DO_ComboBox[0].Items.Clear();
			Sub_EVENT_DO_ComboBox[0].Items.Add("None");
			Sub_EVENT_DO_ComboBox[0].Items.Add("DEV Hi");
			Sub_EVENT_DO_ComboBox[0].Items.Add("DEV Low");
			Sub_EVENT_DO_ComboBox[0].Items.Add("DEV Out");
			Sub_EVENT_DO_ComboBox[0].Items.Add("DEV In");
			Sub_EVENT_DO_ComboBox[0].Items.Add("PV Hi");
			Sub_EVENT_DO_ComboBox[0].Items.Add("PV Low");
			switch(_form1.cs51_ProductType_Value){
				case 0:	case 2:
				case 4:	case 5:
						Sub_EVENT_DO_ComboBox[0].Items.Add("SV Hi");
						Sub_EVENT_DO_ComboBox[0].Items.Add("SV Low");
						Sub_EVENT_DO_ComboBox[0].Items.Add("AT");
						Sub_EVENT_DO_ComboBox[0].Items.Add("MAN");
						// REM and REM SO are left out when product code field 3 is "31" or "32". A
						// stored REM mode then fails to match and becomes "None" when refreshed.
						if(_form1.cs01_ComboBox_Text_ProductCode[3] != "31" && _form1.cs01_ComboBox_Text_ProductCode[3] != "32"){
							Sub_EVENT_DO_ComboBox[0].Items.Add("REM");
						}
						Sub_EVENT_DO_ComboBox[0].Items.Add("RMP");
						Sub_EVENT_DO_ComboBox[0].Items.Add("STBY");
						Sub_EVENT_DO_ComboBox[0].Items.Add("SO");
						Sub_EVENT_DO_ComboBox[0].Items.Add("PV SO");
						if(_form1.cs01_ComboBox_Text_ProductCode[3] != "31" && _form1.cs01_ComboBox_Text_ProductCode[3] != "32"){
							Sub_EVENT_DO_ComboBox[0].Items.Add("REM SO");
						}
						break;
				case 1:	case 3:
				case 6:	case 7:
						Sub_EVENT_DO_ComboBox[0].Items.Add("SO");
						Sub_EVENT_DO_ComboBox[0].Items.Add("FIX");
						Sub_EVENT_DO_ComboBox[0].Items.Add("AT");
						Sub_EVENT_DO_ComboBox[0].Items.Add("MAN");
						break;
			}
			//-----
			if(sub_num < 8){
				// LOGIC is offered for sub_num below 8. Direct is offered for 8 and above, but
				// only when product code field 7 is not "0".
				Sub_EVENT_DO_ComboBox[0].Items.Add("LOGIC");
			} else if(sub_num >= 8 && _form1.cs01_ComboBox_Text_ProductCode[7] != "0"){
				Sub_EVENT_DO_ComboBox[0].Items.Add("Direct");
			}
			switch(_form1.cs51_ProductType_Value){
				case 1:	case 3:
				case 6:	case 7:
						Sub_EVENT_DO_ComboBox[0].Items.Add("RUN");
						Sub_EVENT_DO_ComboBox[0].Items.Add("HLD");
						Sub_EVENT_DO_ComboBox[0].Items.Add("GUA");
						Sub_EVENT_DO_ComboBox[0].Items.Add("STEP");
						Sub_EVENT_DO_ComboBox[0].Items.Add("PRG.END");
						Sub_EVENT_DO_ComboBox[0].Items.Add("TS1");
						Sub_EVENT_DO_ComboBox[0].Items.Add("TS2");
						Sub_EVENT_DO_ComboBox[0].Items.Add("TS3");
						Sub_EVENT_DO_ComboBox[0].Items.Add("TS4");
						Sub_EVENT_DO_ComboBox[0].Items.Add("TS5");
						Sub_EVENT_DO_ComboBox[0].Items.Add("TS6");
						Sub_EVENT_DO_ComboBox[0].Items.Add("TS7");
						Sub_EVENT_DO_ComboBox[0].Items.Add("TS8");
						break;
			}
			//-----
			switch(_form1.cs01_ComboBox_Text_ProductCode[0]){
				case "MS":
						// With product code "MS", the Posi and POT.ER modes are added only when
						// the servo feedback selection is 1. For other codes, field 3 is parsed as
						// an integer, which throws if it is not numeric, and 31 or above adds HBA
						// and HLA.
						if(_form1.cs09_ComboBox_SelectIndex_Servo_FB_POT == 1){
							Sub_EVENT_DO_ComboBox[0].Items.Add("Posi.H");
							Sub_EVENT_DO_ComboBox[0].Items.Add("Posi.L");
							Sub_EVENT_DO_ComboBox[0].Items.Add("POT.ER");
						}
						break;
				default:
						if(Int32.Parse(_form1.cs01_ComboBox_Text_ProductCode[3]) >= 31){
							Sub_EVENT_DO_ComboBox[0].Items.Add("HBA");
							Sub_EVENT_DO_ComboBox[0].Items.Add("HLA");
						}
						break;
			}
			//-----
			Sub_EVENT_DO_ComboBox[1].SelectedIndex = -1;
			Sub_EVENT_DO_ComboBox[1].Items.Clear();
			Sub_EVENT_DO_ComboBox[1].Items.Add("N.O.");
			Sub_EVENT_DO_ComboBox[1].Items.Add("N.C.");

			//---------

			Sub_EVENT_DO_ComboBox[2].SelectedIndex = -1;
			// Only CH1 and CH2 exist, so the stored channel index must be -1, 0 or 1 for
			// Refresh_ComboBox(2) to succeed.
			Sub_EVENT_DO_ComboBox[2].Items.Clear();
			Sub_EVENT_DO_ComboBox[2].Items.Add("CH1");
			Sub_EVENT_DO_ComboBox[2].Items.Add("CH2");

			//---------
			Sub_EVENT_DO_ComboBox[3].SelectedIndex = -1;
			Sub_EVENT_DO_ComboBox[3].Items.Clear();
			Sub_EVENT_DO_ComboBox[3].Items.Add("OFF");
			Sub_EVENT_DO_ComboBox[3].Items.Add("1");
			Sub_EVENT_DO_ComboBox[3].Items.Add("2");
			Sub_EVENT_DO_ComboBox[3].Items.Add("3");
			//---------
			switch(_form1.cs51_ProductType_Value){
				case 0:	case 2:
				case 4:	case 5:
						Sub_EVENT_DO_ComboBox[4].SelectedIndex = -1;
						Sub_EVENT_DO_ComboBox[4].Items.Clear();
						Sub_EVENT_DO_ComboBox[4].Items.Add("OFF");
						Sub_EVENT_DO_ComboBox[4].Items.Add("ON");
						break;
				case 1:	case 3:
				case 6:	case 7:
						break;
			} 

			//---------

			Sub_EVENT_DO_ComboBox[5].SelectedIndex = -1;
			Sub_EVENT_DO_ComboBox[5].Items.Clear();
			Sub_EVENT_DO_ComboBox[5].Items.Add("AND");
			Sub_EVENT_DO_ComboBox[5].Items.Add("OR");
			Sub_EVENT_DO_ComboBox[5].Items.Add("XOR");
			//---------

			Sub_EVENT_DO_ComboBox[6].SelectedIndex = -1;
			// Each source list starts with "None". Product types 0, 2, 4 and 5 add
			// DI1..DI(MAX_DI_Number). The other types first add TS1–TS8, then TS1-C2..TS8-C2 when
			// the input selection is 3, and then the DIs. For example, with 4 DIs and input 3 the
			// list has 1+8+8+4 = 21 items.
			Sub_EVENT_DO_ComboBox[6].Items.Clear();
			Sub_EVENT_DO_ComboBox[6].Items.Add("None");
			switch(_form1.cs51_ProductType_Value){
				case 0:	case 2:
				case 4:	case 5:
						for(int i=0 ; i<MAX_DI_Number ; i++){
							Sub_EVENT_DO_ComboBox[6].Items.Add("DI" + (i+1).ToString());
						}
						break;
				case 1:	case 3:
				case 6:	case 7:
						for(int i=0 ; i<8 ; i++){
							Sub_EVENT_DO_ComboBox[6].Items.Add("TS" + (i+1).ToString());
						}
						if(_form1.cs01_RadioButton_SelectIndex_Input == 3){
							for(int i=0 ; i<8 ; i++){
								Sub_EVENT_DO_ComboBox[6].Items.Add("TS" + (i+1).ToString() + "-C2");
							}
						}
						for(int i=0 ; i<MAX_DI_Number ; i++){
							Sub_EVENT_DO_ComboBox[6].Items.Add("DI" + (i+1).ToString());
						}
						break;
			}
			//---------

			Sub_EVENT_DO_ComboBox[7].SelectedIndex = -1;
			Sub_EVENT_DO_ComboBox[7].Items.Clear();
			Sub_EVENT_DO_ComboBox[7].Items.Add("None");
			switch(_form1.cs51_ProductType_Value){
				case 0:	case 2:
				case 4:	case 5:
						for(int i=0 ; i<MAX_DI_Number ; i++){
							Sub_EVENT_DO_ComboBox[7].Items.Add("DI" + (i+1).ToString());
						}
						break;
				case 1:	case 3:
				case 6:	case 7:
						for(int i=0 ; i<8 ; i++){
							Sub_EVENT_DO_ComboBox[7].Items.Add("TS" + (i+1).ToString());
						}
						if(_form1.cs01_RadioButton_SelectIndex_Input == 3){
							for(int i=0 ; i<8 ; i++){
								Sub_EVENT_DO_ComboBox[7].Items.Add("TS" + (i+1).ToString() + "-C2");
							}
						}
						for(int i=0 ; i<MAX_DI_Number ; i++){
							Sub_EVENT_DO_ComboBox[7].Items.Add("DI" + (i+1).ToString());
						}
						break;
			}

			//---------
			Sub_EVENT_DO_ComboBox[8].SelectedIndex = -1;
			Sub_EVENT_DO_ComboBox[8].Items.Clear();
			Sub_EVENT_DO_ComboBox[8].Items.Add("BUF");
			Sub_EVENT_DO_ComboBox[8].Items.Add("INV");
			// FF is left out of gate 1 when the stored SRC1 begins with "TS", the same rule the
			// SRC1 handler applies when the source changes.
			if(_form1.Get_SubString(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_SRC1,0,2) != "TS"){
				Sub_EVENT_DO_ComboBox[8].Items.Add("FF");
			}

			//---------
			Sub_EVENT_DO_ComboBox[9].SelectedIndex = -1;
			Sub_EVENT_DO_ComboBox[9].Items.Clear();
			Sub_EVENT_DO_ComboBox[9].Items.Add("BUF");
			Sub_EVENT_DO_ComboBox[9].Items.Add("INV");
			if(_form1.Get_SubString(_form1.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_SRC2,0,2) != "TS"){
				Sub_EVENT_DO_ComboBox[9].Items.Add("FF");
			}

			//---------

			Sub_EVENT_DO_ComboBox[10].SelectedIndex = -1;
			Sub_EVENT_DO_ComboBox[10].Items.Clear();
			Sub_EVENT_DO_ComboBox[10].Items.Add("None");
			switch(_form1.cs51_ProductType_Value){
				case 0:	case 2:
				case 4:	case 5:
						for(int i=0 ; i<MAX_DI_Number ; i++){
							Sub_EVENT_DO_ComboBox[10].Items.Add("DI" + (i+1).ToString());
						}
						break;
				case 1:	case 3:
				case 6:	case 7:
						for(int i=0 ; i<8 ; i++){
							Sub_EVENT_DO_ComboBox[10].Items.Add("TS" + (i+1).ToString());
						}
						if(_form1.cs01_RadioButton_SelectIndex_Input == 3){
							for(int i=0 ; i<8 ; i++){
								Sub_EVENT_DO_ComboBox[10].Items.Add("TS" + (i+1).ToString() + "-C2");
							}
						}
						for(int i=0 ; i<MAX_DI_Number ; i++){
							Sub_EVENT_DO_ComboBox[10].Items.Add("DI" + (i+1).ToString());
						}
						break;
			}
			//---------
			Sub_EVENT_DO_ComboBox[11].SelectedIndex = -1;
			Sub_EVENT_DO_ComboBox[11].Items.Clear();
			Sub_EVENT_DO_ComboBox[11].Items.Add("Timer");
			Sub_EVENT_DO_ComboBox[11].Items.Add("Counter");

			//---------
			for(int i=0 ; i<12 ; i++){
					Refresh_ComboBox(i);
			}

			//---------
			//各アイテムの変更
			switch(_form1.cs51_ProductType_Value){
				// Text boxes and captions are drawn from the now-consistent entry. Only then is
				// the flag set, so later focus changes commit edits.
				case 0:	case 2:
				case 4:	case 5:
						Show_TextBox(0);
						break;
				case 1:	case 3:
				case 6:	case 7:
						Sub_EVENT_DO_TextBox[0].Enabled = false;
						break;
			}
			Show_TextBox(1);
			Show_TextBox(2);
			Show_TextBox(3);
			Show_EV_DO_Label();
			Create_Panel_Complete_flg = true;
		}
	}
}
