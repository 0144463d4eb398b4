using System;
using System.Drawing;
using System.Windows.Forms;

namespace ParameterAssistant
{
	/// <summary>
	/// cs03_Sub_UNIT_RANGE の概要説明です。
	/// </summary>
	//  cs03_Sub_UNIT_RANGEクラスを定義
	internal class cs03_Sub_UNIT_RANGE
	{
		//フォーム上の共通変数を呼び出す設定
		Form1 _form1;	//Form1クラスからのオブジェクト_form1の生成

		//コントロール
		public Panel _Panel; //パネル
		/// <summary>
		/// Fixed-size arrays whose indexes keep one meaning everywhere: 4 group boxes, 31 labels, 2
		/// combos, 5 range combos and 28 text boxes, all created in CreatePanel_Sub_UNIT_RANGE.
		/// </summary>
		MyGroupBox[] _GroupBox;	//上記内のグループボックス
		LabelEx[] _Label; //左記内のラベル
		ComboBoxEx[] _ComboBox; //左記内のコンボボックス（小数点ボタンのあるText書式）
		/// <summary>
		/// Range combos: 0 range code, 1 unit, 2 decimal point, 3 decimal type, 4 CJ; the range
		/// combo handlers dispatch on this index.
		/// </summary>
		ComboBoxEx[] Range_ComboBox; //左記のうちコンボボックスRange専用
		/// <summary>
		/// Text boxes: 0–2 PV bias, filter and slope; 3–4 scale min and max; 5 low cut; 6–16
		/// polyline column A and 17–27 column B, mapped to TextBox_Value_Polyline[tb_num-6].
		/// </summary>
		TextBoxEx[] _TextBox; //左記内のテキストボックス

		/// <summary>
		/// Channel shown by this panel, 0 or 1; every read and write goes to
		/// _form1.cs03_Sub_UNIT_RANGE[sub_num], and per-channel blocks of ten use the offset
		/// sub_num*10.
		/// </summary>
		public int sub_num;	//CH番号記録用変数
		/// <summary>
		/// While false, both combo LostFocus handlers ignore the controls, so the refreshes in
		/// Initialize_Sub_UNIT_RANGE can set selections without writing them back to the settings.
		/// </summary>
		bool Create_Panel_Complete_flg = false ; //CreateControl_CS13_2LwSI Form生成完了フラグ
		/// <summary>
		/// Indexed by channel. Refresh_Decimal_Point(3) and Refresh_Decimal_Type(3) record the
		/// value before and after a user change; the decimal type pair decides whether values are
		/// divided or multiplied by ten.
		/// </summary>
		int[] Pre_DecimalPoint = new int[2]; 
		int[] Now_DecimalPoint = new int[2]; 
		int[] Pre_DecimalType = new int[2]; 
		int[] Now_DecimalType = new int[2];
		/// <summary>
		/// Set by ESC; the next text box LostFocus skips parsing, clears the flag and redisplays
		/// the stored value, so the typed text is dropped.
		/// </summary>
		bool Key_Escape_Pushed_flg = false;	// ESCキー押下済みフラグ

		//ｺﾝｽﾄﾗｸﾀ
		public cs03_Sub_UNIT_RANGE(Form1 form1)
		{
			_form1 = form1;

		}
		//各パネルのうち、傾斜リミットﾊﾟﾈﾙ内に作成するｺﾝﾄﾛｰﾙ群のインスタンスを生成するﾒｿｯﾄﾞ  
		//******************************　Ａｇｉｌｉｔｙで作られた関数 ******************************************
		public void CreatePanel_Sub_UNIT_RANGE()
		//---------------------------------------------------------------------
		{	
			//パネル上に表示するラベル等のインスタンス生成
			_Panel = new System.Windows.Forms.Panel();
			_Panel.Location = new System.Drawing.Point(_form1.TreeView1.Size.Width - 2, 67);
			_Panel.Size = new System.Drawing.Size(0, 0);
			_Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			_Panel.BackColor = System.Drawing.Color.Gainsboro;
			_form1.Base_Panel.Controls.Add(_Panel);

			//グループボックスのインスタンス作成
			_GroupBox = new MyGroupBox[4];
			for(int num=0;num<4;num++)
			{
				_GroupBox[num] = new MyGroupBox();
				switch(num)
				{
					case 0: //PV補正設定のグループボックス
						_GroupBox[num].Location = new System.Drawing.Point(15, 50);
						_GroupBox[num].Size = new System.Drawing.Size(300, 100);
						break;
					case 1: //測定レンジ設定のグループボックス
						_GroupBox[num].Location = new System.Drawing.Point(15, 165);
						_GroupBox[num].Size = new System.Drawing.Size(300, 170);
						break;
					case 2: //開平演算設定のグループボックス
						_GroupBox[num].Location = new System.Drawing.Point(15, 350);
						_GroupBox[num].Size = new System.Drawing.Size(300, 80);
						break;
					case 3: //折線近似演算の設定のグループボックス
						_GroupBox[num].Location = new System.Drawing.Point(330, 50);
						_GroupBox[num].Size = new System.Drawing.Size(250, 285);
						break;
				}
				_Panel.Controls.Add(_GroupBox[num]);
			}
			// Group 3's caption depends on the product type and is set in Refresh_Polyline.
			_GroupBox[0].Text = Properties.Resources.id_cs03_PV_Compensastion;	//PV補正設定
            // Each dummy_txt write replaces the previous one; the controls show the resource
            // strings.
            _form1.dummy_txt = "PV補正";
			_GroupBox[1].Text = Properties.Resources.id_cs03_Range;	//測定レンジ設定
            _form1.dummy_txt = "測定レンジ";
			_GroupBox[2].Text = Properties.Resources.id_cs03_SQRT_Settings;	//開平演算
            _form1.dummy_txt = "開平演算";

			//ラベルのインスタンス作成
			_Label = new LabelEx[31];
			// Label indexes: 0 title, 1–3 PV compensation names, 4 and 30 units, 5–7 square root,
			// 8–22 polyline, 23–29 measurement range. Label 0's text is set per channel in
			// Initialize_Sub_UNIT_RANGE.
			for(int num=0;num<31;num++)
			{
				_Label[num] = new LabelEx();
				switch(num)
				{
					case 0: //"UNIT/RANGE＿CH1" or "UNIT/RANGE＿CH2"
						_Label[num].Location = new System.Drawing.Point(15, 10);
						_Label[num].Size = new System.Drawing.Size(565, 25);
						_Label[num].Font = new System.Drawing.Font(_form1.Title_Font,_form1.Title_Font_Size,FontStyle.Bold);
						_Label[num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						_Label[num].TextAlign = System.Drawing.ContentAlignment.TopCenter; //文字を上の中央に
						_Label[num].BackColor = System.Drawing.Color.White;
						_Panel.Controls.Add(_Label[num]); //_Panelのｺﾝﾄﾛｰﾙにﾗﾍﾞﾙを追加
						break;
					case 1: //"PVバイアス"
					case 2: //"PVフィルタ"
					case 3: //"PVスロープ"
						_Label[num].Location = new System.Drawing.Point(15, 25+(num-1)*20);
						_Label[num].Size = new System.Drawing.Size(130, 19);
						_Label[num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						_Label[num].TextAlign = System.Drawing.ContentAlignment.MiddleLeft; //文字を左の中央に
						_GroupBox[0].Controls.Add(_Label[num]); //_GroupBox[0]のｺﾝﾄﾛｰﾙにﾗﾍﾞﾙを追加
						break;
					case 4: //入力値の単位
						_Label[num].Location = new System.Drawing.Point(250, 25);
						_Label[num].Size = new System.Drawing.Size(35, 19);
						_Label[num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						_Label[num].TextAlign = System.Drawing.ContentAlignment.MiddleLeft; //文字を左の中央に
						_Label[num].BackColor = _form1.lbl_Color;
						_GroupBox[0].Controls.Add(_Label[num]); //_GroupBox[0]のｺﾝﾄﾛｰﾙにﾗﾍﾞﾙを追加
						break;
					case 5: //"開平機能"
						_Label[num].Location = new System.Drawing.Point(15, 25);
						_Label[num].Size = new System.Drawing.Size(130, 20);
						_Label[num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						_Label[num].TextAlign = System.Drawing.ContentAlignment.MiddleLeft; //文字を左の中央に
						_Label[num].BackColor = _form1.lbl_Color;
						_GroupBox[2].Controls.Add(_Label[num]); //_GroupBox[2]のｺﾝﾄﾛｰﾙにﾗﾍﾞﾙを追加
						break;
					case 6:	//"ローカット"
						_Label[num].Location = new System.Drawing.Point(15, 46);
						_Label[num].Size = new System.Drawing.Size(130, 19);
						_Label[num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						_Label[num].TextAlign = System.Drawing.ContentAlignment.MiddleLeft; //文字を左の中央に
						_Label[num].BackColor = _form1.lbl_Color;
						_GroupBox[2].Controls.Add(_Label[num]); //_GroupBox[2]のｺﾝﾄﾛｰﾙにﾗﾍﾞﾙを追加
						break;
					case 7: //"　％"
						_Label[num].Location = new System.Drawing.Point(250, 46);
						_Label[num].Size = new System.Drawing.Size(35, 19);
						_Label[num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						_Label[num].TextAlign = System.Drawing.ContentAlignment.MiddleLeft; //文字を左の中央に
						_Label[num].BackColor = _form1.lbl_Color;
						_GroupBox[2].Controls.Add(_Label[num]); //_GroupBox[2]のｺﾝﾄﾛｰﾙにﾗﾍﾞﾙを追加
						break;
					case 8: //データ設定状態を選択するラベル
						_Label[num].Location = new System.Drawing.Point(15, 25);
						_Label[num].Size = new System.Drawing.Size(90, 20);
						_Label[num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						_Label[num].TextAlign = System.Drawing.ContentAlignment.MiddleLeft; //文字を左の中央に
						_GroupBox[3].Controls.Add(_Label[num]); //_GroupBox[3]のｺﾝﾄﾛｰﾙにﾗﾍﾞﾙを追加
						break;
					case 9: //"No."
						_Label[num].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Underline);
						_Label[num].Location = new System.Drawing.Point(20, 50);
						_Label[num].Size = new System.Drawing.Size(45, 19);
						_Label[num].TextAlign = ContentAlignment.MiddleCenter;
						_GroupBox[3].Controls.Add(_Label[num]); //_GroupBox[3]のｺﾝﾄﾛｰﾙにﾗﾍﾞﾙを追加
						break;
					case 10: //Noラベル 1
					case 11: //Noラベル 2
					case 12: //Noラベル 3
					case 13: //Noラベル 4
					case 14: //Noラベル 5
					case 15: //Noラベル 6
					case 16: //Noラベル 7
					case 17: //Noラベル 8
					case 18: //Noラベル 9
					case 19: //Noラベル 10
					case 20: //Noラベル 11
						// Rows are 18 px apart starting at y 70, shared with text boxes 6–16 and
						// 17–27; label 15 sits at 70 + 5*18 = 160, beside boxes 11 and 22.
						_Label[num].Location = new System.Drawing.Point(15, 70 + (num - 10) * 18);
						_Label[num].Size = new System.Drawing.Size(50, 19);
						_Label[num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						_Label[num].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
						_GroupBox[3].Controls.Add(_Label[num]); //_GroupBox[3]のｺﾝﾄﾛｰﾙにﾗﾍﾞﾙを追加
						break;
					case 21: //("A")ラベル
					case 22: //("B")ラベル
						_Label[num].Font = new Font(_form1.Param_Font,  9, FontStyle.Underline);
						// A at x 75 and B at x 155 head the two polyline text box columns.
						_Label[num].Location = new System.Drawing.Point(75 + ( num-21)*80, 50);
						_Label[num].Size = new System.Drawing.Size(81, 19);
						_Label[num].TextAlign = ContentAlignment.MiddleCenter;
						_GroupBox[3].Controls.Add(_Label[num]); //_GroupBox[3]のｺﾝﾄﾛｰﾙにﾗﾍﾞﾙを追加
						break;
					case 23: //"コード(記号）"
					case 24: //"単位"
						// Group 1 rows line up with its inputs: labels 23 and 24 at y 25 and 46,
						// 25 at 67, 26 at 19+3*21+5 = 87, 27 at 113 and 29 at 134, matching the
						// combo and box positions below.
						_Label[num].Location = new System.Drawing.Point(15, 20 + (num-23) * 21 +5);
						_Label[num].Size = new System.Drawing.Size(130, 20);
						_Label[num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						_Label[num].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
						_Label[num].BackColor = _form1.lbl_Color;
						_GroupBox[1].Controls.Add(_Label[num]); //_GroupBox[1]のｺﾝﾄﾛｰﾙにﾗﾍﾞﾙを追加
						break;
					case 25: //"PVスケーリング"
						_Label[num].Location = new System.Drawing.Point(15, 20 + (num-23) * 21 +5);
						_Label[num].Size = new System.Drawing.Size(130, 19);
						_Label[num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						_Label[num].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
						_Label[num].BackColor = _form1.lbl_Color;
						_GroupBox[1].Controls.Add(_Label[num]); //_GroupBox[1]のｺﾝﾄﾛｰﾙにﾗﾍﾞﾙを追加
						break;
					case 26://"小数点位置"
						_Label[num].Location = new System.Drawing.Point(15, 19 + (num-23) * 21+5);
						_Label[num].Size = new System.Drawing.Size(130, 20);
						_Label[num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						_Label[num].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
						_Label[num].BackColor = _form1.lbl_Color;
						_GroupBox[1].Controls.Add(_Label[num]); //_GroupBox[1]のｺﾝﾄﾛｰﾙにﾗﾍﾞﾙを追加
						break;
					case 27: //"小数点表示"
						_Label[num].Location = new System.Drawing.Point(15, 24 + (num-23) * 21+5);
						_Label[num].Size = new System.Drawing.Size(130, 20);
						_Label[num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						_Label[num].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
						_Label[num].BackColor = _form1.lbl_Color;
						_GroupBox[1].Controls.Add(_Label[num]); //_GroupBox[1]のｺﾝﾄﾛｰﾙにﾗﾍﾞﾙを追加
						break;
					case 28: //"～"
						_Label[num].Location = new System.Drawing.Point(212, 66);
						_Label[num].Size = new System.Drawing.Size(20, 19);
						_Label[num].BorderStyle = System.Windows.Forms.BorderStyle.None;
						_Label[num].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
						_GroupBox[1].Controls.Add(_Label[num]); //_GroupBox[1]のｺﾝﾄﾛｰﾙにﾗﾍﾞﾙを追加
						break;
					case 29: //"熱電対基準接点補償"
						// 24 + 5*21 + 5 = 134, the row of Range_ComboBox[4].
						_Label[num].Location = new System.Drawing.Point(15, 24 + ( num-23-1) * 21+5);
						_Label[num].Size = new System.Drawing.Size(130, 20);
						_Label[num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						_Label[num].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
						_Label[num].BackColor = _form1.lbl_Color;
						_GroupBox[1].Controls.Add(_Label[num]); //_GroupBox[1]のｺﾝﾄﾛｰﾙにﾗﾍﾞﾙを追加
						break;
					case 30: //"秒"
						_Label[num].Location = new System.Drawing.Point(250, 45);
						_Label[num].Size = new System.Drawing.Size(35, 19);											
						_Label[num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						_Label[num].TextAlign = System.Drawing.ContentAlignment.MiddleLeft; //文字を左の中央に
						_GroupBox[0].Controls.Add(_Label[num]); //_GroupBox[0]のｺﾝﾄﾛｰﾙにﾗﾍﾞﾙを追加
						break;
				}									
			}
			_Label[1].Text = Properties.Resources.id_cs03_PV_Bias; //PVバイアス
            _form1.dummy_txt = "PVバイアス";
			_Label[2].Text = Properties.Resources.id_cs03_PV_Filter; //PVフィルタ
            _form1.dummy_txt = "PVフィルタ";
			_Label[3].Text = Properties.Resources.id_cs03_PV_Slope; //PVスロープ
            _form1.dummy_txt = "PVスロープ";
			_Label[5].Text = Properties.Resources.id_cs03_SQRT; //開平機能
            _form1.dummy_txt = "開平機能";
			_Label[6].Text = Properties.Resources.id_cs03_Low_Cut; //ローカット
            _form1.dummy_txt = "ローカット";
			_Label[7].Text = Properties.Resources.id__Percent; //パーセント
			_Label[9].Text = "No."; //No.ラベル
			for(int ii=0;ii<11;ii++)
			{
				// Labels 10–20 carry the row numbers 1–11.
				_Label[ii+10].Text = (ii+1).ToString();	
			}
			_Label[21].Text = "A"; //A
			_Label[22].Text = "B"; //B
			_Label[23].Text = Properties.Resources.id_cs03_Range_Code;	//コード(記号)
            _form1.dummy_txt = " コード(記号)";
			_Label[24].Text = Properties.Resources.id_cs03_Unit;	//単位
            _form1.dummy_txt = " 単位";
			_Label[25].Text = Properties.Resources.id_cs03_PV_Scaling; //PVスケーリング
            _form1.dummy_txt = " PVスケーリング";
			_Label[26].Text = Properties.Resources.id_cs03_Decimal_Point; //小数点位置
            _form1.dummy_txt = " 小数点位置";
			_Label[27].Text = Properties.Resources.id_cs03_Decimal_Type; //小数点表示
            _form1.dummy_txt = " 小数点表示";
			_Label[28].Text = Properties.Resources.id__Tilde; //～
			_Label[29].Text = Properties.Resources.id_cs03_CJ; //熱電対基準接点補償
            _form1.dummy_txt = " 熱電対基準接点補償";
            _Label[30].Text = Properties.Resources.id__Sec; //秒
            _form1.dummy_txt = "秒";
	
			
			//テキストボックスのインスタンス作成
			_TextBox = new TextBoxEx[28];	
			Range_ComboBox = new ComboBoxEx[5];
			_ComboBox = new ComboBoxEx[2];

			for (int num=0;num<3;num++)
			{
				_TextBox[num] = new TextBoxEx();
				//イベントの発生順を取得するために、名前を再設定
				_TextBox[num].Name = num.ToString("00");
				_TextBox[num].AutoSize = false;
				_TextBox[num].Font  = new Font(_form1.Param_Font,_form1.Param_Font_Size, FontStyle.Regular);
				switch(num)
				{
					case 0:
					case 1:
					case 2: //PVﾊﾞｲｱｽ, PVﾌｨﾙﾀ, PVｽﾛｰﾌﾟ
						_TextBox[num].Location = new System.Drawing.Point(155, 25+num*20);
						_TextBox[num].Size = new System.Drawing.Size(91, 19);
						_TextBox[num].TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
						_TextBox[num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						_GroupBox[0].Controls.Add(_TextBox[num]); //_GroupBox[0]のｺﾝﾄﾛｰﾙにﾃｷｽﾄﾎﾞｯｸｽを追加
						break;
				}
			}
			for (int num=0;num<2;num++)
			{
				Range_ComboBox[num] = new ComboBoxEx();
				Range_ComboBox[num].Size = new System.Drawing.Size(130, 20);
				Range_ComboBox[num].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
				Range_ComboBox[num].FlatStyle = System.Windows.Forms.FlatStyle.Flat;	// ｺﾝﾎﾞﾎﾞｯｸｽのﾌﾗｯﾄ性を設定
				Range_ComboBox[num].BorderColor = Color.Gray;	// ﾎﾞｰﾀﾞｰ色をｸﾞﾚｰに変更
				Range_ComboBox[num].BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;	// ﾎﾞｰﾀﾞｰ幅を細(Solid)に変更
				Range_ComboBox[num].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;	// ｺﾝﾎﾞﾎﾞｯｸｽのﾀｲﾌﾟを選択する
				// Range combo names are the single digits "0" to "4"; the handlers parse only the
				// first character, so this array cannot pass ten entries without changing the
				// parse.
				Range_ComboBox[num].Name = num.ToString("0"); //イベントの発生順を取得するために、名前を再設定
				_GroupBox[1].Controls.Add(Range_ComboBox[num]); //_GroupBox[1]のｺﾝﾄﾛｰﾙにｺﾝﾎﾞﾎﾞｯｸｽを追加
			}
			//コードは，値を変更しなければdropdownしなくても，イベントメッセージがくる。
			Range_ComboBox[0].Location = new System.Drawing.Point(155, 25);
			Range_ComboBox[1].Location = new System.Drawing.Point(155, 46);
			//ﾄﾞﾛｯﾌﾟﾀﾞｳﾝﾘｽﾄの幅変更
			Range_ComboBox[0].DropDownWidth = 400;
			for (int num=3;num<5;num++)
			{
				_TextBox[num] = new TextBoxEx();
				//イベントの発生順を取得するために、名前を再設定
				_TextBox[num].Name = num.ToString("00");
				_TextBox[num].AutoSize = false;
				switch(num)
				{
					case 3:
					case 4: //A,B
						// Scale min at x 155 and max at x 230 on row y 67, with the "～" label at x
						// 212 between them.
						_TextBox[num].Location = new System.Drawing.Point(155+(num-3)*75, 67);
						_TextBox[num].Size = new System.Drawing.Size(55, 19);
						_TextBox[num].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
						_TextBox[num].TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
						_TextBox[num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						_GroupBox[1].Controls.Add(_TextBox[num]); //_GroupBox[1]のｺﾝﾄﾛｰﾙにﾃｷｽﾄﾎﾞｯｸｽを追加
						_TextBox[num].BringToFront();
						break;
				}
			}
			for (int num=2;num<5;num++)
			{
				Range_ComboBox[num] = new ComboBoxEx();
				Range_ComboBox[num].Size = new System.Drawing.Size(130, 20);
				Range_ComboBox[num].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
				Range_ComboBox[num].FlatStyle = System.Windows.Forms.FlatStyle.Flat;	// ｺﾝﾎﾞﾎﾞｯｸｽのﾌﾗｯﾄ性を設定
				Range_ComboBox[num].BorderColor = Color.Gray;	// ﾎﾞｰﾀﾞｰ色をｸﾞﾚｰに変更
				Range_ComboBox[num].BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;	// ﾎﾞｰﾀﾞｰ幅を細(Solid)に変更
				Range_ComboBox[num].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;	// ｺﾝﾎﾞﾎﾞｯｸｽのﾀｲﾌﾟを選択する
				Range_ComboBox[num].Name = num.ToString("0"); //イベントの発生順を取得するために、名前を再設定
				_GroupBox[1].Controls.Add(Range_ComboBox[num]); //_GroupBox[1]のｺﾝﾄﾛｰﾙにｺﾝﾎﾞﾎﾞｯｸｽを追加
			}
			Range_ComboBox[2].Location = new System.Drawing.Point(155, 87);
			Range_ComboBox[3].Location = new System.Drawing.Point(155, 113);
			Range_ComboBox[4].Location = new System.Drawing.Point(155, 134);

			_ComboBox[0] = new ComboBoxEx();
			_ComboBox[0].Name = "0"; //イベントの発生順を取得するために、名前を再設定
			_ComboBox[0].Location = new System.Drawing.Point(155, 25);
			_ComboBox[0].Size = new System.Drawing.Size(91, 19);
			_ComboBox[0].Font = new Font(_form1.Param_Font,_form1.Param_Font_Size);
			_ComboBox[0].BorderColor = Color.Gray;
			_ComboBox[0].FlatStyle = System.Windows.Forms.FlatStyle.Flat;	// ｺﾝﾎﾞﾎﾞｯｸｽのﾌﾗｯﾄ性を設定
			_ComboBox[0].BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;	// ﾎﾞｰﾀﾞｰ幅を細(Solid)に変更
			_ComboBox[0].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;	// ｺﾝﾎﾞﾎﾞｯｸｽのﾀｲﾌﾟを選択する
			// Index 0 is OFF and 1 is ON; ComboBox_SelectIndex_Kaiping_Function stores this index,
			// and 0 disables the low cut input.
			_ComboBox[0].SelectedIndex = -1;
			_ComboBox[0].Items.Clear();
			_ComboBox[0].Items.Add("OFF");
			_ComboBox[0].Items.Add("ON");
			_GroupBox[2].Controls.Add(_ComboBox[0]);	// _GroupBox[2]のｺﾝﾄﾛｰﾙにｺﾝﾎﾞﾎﾞｯｸｽを追加

			_TextBox[5] = new TextBoxEx();
			//イベントの発生順を取得するために、名前を再設定
			_TextBox[5].Name = "05";
			_TextBox[5].AutoSize = false;
			_TextBox[5].Location = new System.Drawing.Point(155, 46);
			_TextBox[5].Size = new System.Drawing.Size(91, 19);
			_TextBox[5].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
			_TextBox[5].TextAlign = HorizontalAlignment.Center;
			_TextBox[5].BorderStyle = BorderStyle.FixedSingle;
			_GroupBox[2].Controls.Add(_TextBox[5]); //_GroupBox[2]のｺﾝﾄﾛｰﾙにﾃｷｽﾄﾎﾞｯｸｽを追加

		
			//Polylineﾓｰﾄﾞ
			_ComboBox[1] = new ComboBoxEx();
			// Items are filled in Refresh_Polyline_Mode, and the item text, not the index, is
			// stored in ComboBox_Text_Polyline_Mode.
			_ComboBox[1].Name = "1"; //イベントの発生順を取得するために、名前を再設定
			_ComboBox[1].Location = new System.Drawing.Point(115, 25);
			_ComboBox[1].Size = new System.Drawing.Size(121, 19);
			_ComboBox[1].Font = new Font(_form1.Param_Font,_form1.Param_Font_Size);
			_ComboBox[1].BorderColor = Color.Gray;
			_ComboBox[1].FlatStyle = System.Windows.Forms.FlatStyle.Flat;	// ｺﾝﾎﾞﾎﾞｯｸｽのﾌﾗｯﾄ性を設定
			_ComboBox[1].BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;	// ﾎﾞｰﾀﾞｰ幅を細(Solid)に変更
			_ComboBox[1].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;	// ｺﾝﾎﾞﾎﾞｯｸｽのﾀｲﾌﾟを選択する
			_GroupBox[3].Controls.Add(_ComboBox[1]);	// _GroupBox[3]のｺﾝﾄﾛｰﾙにｺﾝﾎﾞﾎﾞｯｸｽを追加

			
			
			for (int num=6;num<28;num++)
			{
				_TextBox[num] = new TextBoxEx();
				//イベントの発生順を取得するために、名前を再設定
				_TextBox[num].Name = num.ToString("00");
				_TextBox[num].AutoSize = false;
				_TextBox[num].TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
				_TextBox[num].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				_TextBox[num].Font  = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
				switch(num)
				{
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
						// Column A boxes 6–16 at x 75 hold polyline entries 0–10; column B boxes
						// 17–27 at x 155 hold entries 11–21, row for row with labels 10–20.
						_TextBox[num].Location = new System.Drawing.Point(75, 70+(num-6)*18);
						_TextBox[num].Size = new System.Drawing.Size(81, 19);
						break;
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
						_TextBox[num].Location = new System.Drawing.Point(155, 70+(num-17)*18);
						_TextBox[num].Size = new System.Drawing.Size(81, 19);
						break;
				}
				_GroupBox[3].Controls.Add(_TextBox[num]);	// _GroupBox[3]のｺﾝﾄﾛｰﾙにﾃｷｽﾄﾎﾞｯｸｽを追加
			}

			//TextBoxでキーが押された時のイベントメソッド
			for (int num=0; num<5; num++)
			{
				// Every range combo shares these handlers, which find the control by its Name.
				Range_ComboBox[num].LostFocus +=new System.EventHandler(this.cs03_Range_ComboBox_LostFocus);
				Range_ComboBox[num].DropDownClosed +=new System.EventHandler(this.cs03_Range_ComboBox_DropDownClosed);
				Range_ComboBox[num].PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cs03_Range_ComboBox_PreviewKeyDown);
				Range_ComboBox[0].MouseWheel +=new MouseEventHandler(cs03_Range_ComboBox_MouseWheel);
			}
			for (int num=0; num<2; num++)
			{
				_ComboBox[num].LostFocus +=new System.EventHandler(this.cs03_ComboBox_LostFocus);
				_ComboBox[num].DropDownClosed +=new System.EventHandler(this.cs03_ComboBox_DropDownClosed);
				_ComboBox[num].PreviewKeyDown += new PreviewKeyDownEventHandler(cs03_ComboBox_PreviewKeyDown);
			}
			// All 28 text boxes share one LostFocus and one key handler, keyed by the two-digit
			// Name.
			for(int num=0;num<28;num++)
			{
				_TextBox[num].LostFocus +=new System.EventHandler(this.cs03_TextBox_LostFocus);
				_TextBox[num].PreviewKeyDown += new PreviewKeyDownEventHandler(cs03_TextBox_PreviewKeyDown);
			}
		}

		//********************************** Range_ComboBoxのイベントメソッド ***********************************
		public void cs03_Range_ComboBox_LostFocus(object sender, System.EventArgs e)
		{
			int my_num;
			// Index of the range combo that lost focus, from the first character of its Name;
			// nothing is applied until Create_Panel_Complete_flg is set.
			int sArray_num = int.Parse(_form1.Get_SubString(((ComboBoxEx) sender).Name, 0,1));		// ｺﾝﾎﾞﾎﾞｯｸｽの名前をｻﾌﾞ番号を取得
			if(Create_Panel_Complete_flg)
			{
				switch(sArray_num)
				{
					case 0: //コード
						// Only a changed selection asks for confirmation; Cancel puts the combo
						// back to the stored range through Refresh_Input_Range(2), leaving every
						// setting untouched.
						if(Range_ComboBox[sArray_num].SelectedIndex != _form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange)
						{
							System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Properties.Resources.id_cs03_Reset_Param_Message, Properties.Resources.id__Message, System.Windows.Forms.MessageBoxButtons.OKCancel,System.Windows.Forms.MessageBoxIcon.Exclamation);	//「レンジ変更するとパラメータがリセットされます。よろしいですか？」OKCancel
							_form1.dummy_txt = "レンジ変更すると，パラメータがリセットされます。";
							if (result == System.Windows.Forms.DialogResult.OK)
							{
                                _form1.Diff_Param_only_Comm_Write_but_All_Write_flg = true;
								// The new range index is stored first because every refresh below
								// looks the range up through ComboBox_SelectIndex_InputRange.
								Refresh_Input_Range(3);
								
								// The unit list is rebuilt for the new range before
								// Refresh_Unit(1) selects from it and stores the unit text.
								Refresh_Unit(0);
								Refresh_Unit(1);

								// Decimal type is reset to Normal before being enabled and shown,
								// and the range's default decimal point is stored before
								// Refresh_Decimal_Point(2) derives Real_DecimalPoint_CH as point
								// minus type.
								Refresh_Decimal_Type(4);
								Refresh_Decimal_Type(1);
								Refresh_Decimal_Type(2);

								Refresh_Decimal_Point(1);
								Refresh_Decimal_Point(2);

								//スケーリングの初期化
								if(int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].range, 0,2))<71)//熱電対と測温体以外は単位変更から影響されない（小数点しかない）
									{Initialize_Scale(2);}
								else
									{Initialize_Scale(1);}

								// Polyline mode goes back to OFF before the parameter reset and
								// before Refresh_Polyline rebuilds its list.
								_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_Text_Polyline_Mode = "OFF";

								_form1.Initialize_Parameter(102, sub_num+1);
							
								//リミット値の変更
								_form1.Refresh_PV_Limit(sub_num);

								//表示できるように再初期化
								_form1.Initialize_PV_Parameter_by_Changed_PV_Limit(sub_num);

								// Runs after Refresh_PV_Limit and the PV re-initialisation so SV
								// parameters are set against the new limits.
								_form1.Initialize_SV_Parameter(sub_num);
								
								// Controls are redisplayed only after all stored settings for the
								// new range are in place.
								Refresh_PV_Compensation(0);
								Refresh_Measurement_Range();
								Refresh_SQ_Root(0);
								Refresh_Polyline();

								// Label 4 shows the unit next to the PV bias box.
								_Label[4].Text = _form1.cs03_Sub_UNIT_RANGE[sub_num].Unit_Text;

								// With cs01_RadioButton_SelectIndex_Input at 1, CH1's range
								// settings are copied to CH2; CH2's measurement group is disabled
								// in that mode, so the copy only flows from CH1.
								if(_form1.cs01_RadioButton_SelectIndex_Input == 1)
								{
									if(sub_num == 0)
									{
										//同一仕様
										_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange = _form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange;
										_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_Text_UnitType = _form1.cs03_Sub_UNIT_RANGE[0].ComboBox_Text_UnitType;
										_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Min = _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Min;
										_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Max = _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Max;
										_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalPoint = _form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalPoint;
										_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalType = _form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalType;
										_form1.Real_DecimalPoint_CH[1] = _form1.Real_DecimalPoint_CH[0];
										_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_CJ= _form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_CJ;
									}
								}
							}
							else
							{
								Refresh_Input_Range(2);
							}
						}
						break;
					case 1: //UNIT
						// Stores the chosen unit text, then re-evaluates whether Short is allowed
						// and reloads the range's default decimal point for that unit.
						Refresh_Unit(3);

						Refresh_Decimal_Type(1);
						Refresh_Decimal_Point(1);
						Refresh_Decimal_Point(2);
						Refresh_Decimal_Point(3);

						//スケーリングの初期化
						if(int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].range, 0,2))<71)//熱電対と測温体以外は単位変更から影響されない（小数点しかない）
						{
							// Only ranges with a code below 71 take their scale from the range
							// table per unit; other ranges keep their scale when the unit changes.
							Initialize_Scale(2);
							
							//リミット値の変更
							_form1.Refresh_PV_Limit(sub_num);

							//表示できるように再初期化
							_form1.Initialize_PV_Parameter_by_Changed_PV_Limit(sub_num);

							_form1.Initialize_SV_Parameter(sub_num);

							// Product types 2, 4, 5, 6 and 7 clear all 22 polyline values; types
							// 0, 1 and 3 keep them.
							switch(_form1.cs51_ProductType_Value)
							{
								case 0: //ET7X
								case 1: //ET7X
								case 3: //ET7X
									break;
								case 2: //Profit5000
								case 4: //Fseries（SR21=22_2 search)
								case 5: //Fseries（SR21=23_2 IO）
								case 6: //ET7X（SR23-FP24)
								case 7: //Fseries（SR23=24_2 search IO）
									Array.Clear(_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Polyline, 0, 22);
									break;
							}

							// The channel's ten zone values, entries 0–9 for CH1 and 10–19 for
							// CH2, are set to the value nearest zero within the PV limits:
							// 100..500 gives 100, -200..-50 gives -50, -100..300 gives 0.
							switch(sub_num)
							{
								case 0:
									for(int ii=0;ii<10;ii++)
									{
										if(_form1.cs03_Sub_UNIT_RANGE[sub_num].PV_Limit_Min >= 0)
											{_form1.cs05_TextBox_Value_Zone[ii] = _form1.cs03_Sub_UNIT_RANGE[sub_num].PV_Limit_Min;}
										else if(_form1.cs03_Sub_UNIT_RANGE[sub_num].PV_Limit_Max <= 0)
											{_form1.cs05_TextBox_Value_Zone[ii] = _form1.cs03_Sub_UNIT_RANGE[sub_num].PV_Limit_Max;}
										else
											{_form1.cs05_TextBox_Value_Zone[ii] = 0;}
									}
									break;
								case 1:
									for(int ii=10;ii<20;ii++)
									{
										if(_form1.cs03_Sub_UNIT_RANGE[sub_num].PV_Limit_Min >= 0)
											{_form1.cs05_TextBox_Value_Zone[ii] = _form1.cs03_Sub_UNIT_RANGE[sub_num].PV_Limit_Min;}
										else if(_form1.cs03_Sub_UNIT_RANGE[sub_num].PV_Limit_Max <= 0)
											{_form1.cs05_TextBox_Value_Zone[ii] = _form1.cs03_Sub_UNIT_RANGE[sub_num].PV_Limit_Max;}
										else
											{_form1.cs05_TextBox_Value_Zone[ii] = 0;}
									}
									break;
							}
						}
								
						_Label[4].Text = _form1.cs03_Sub_UNIT_RANGE[sub_num].Unit_Text;

						if(_form1.cs01_RadioButton_SelectIndex_Input == 1)
						{
							if(sub_num == 0)
							{
								_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_Text_UnitType = _form1.cs03_Sub_UNIT_RANGE[0].ComboBox_Text_UnitType;
							}
						}
						break;
					case 2: //小数点位置
						
						// The combo index is stored as point plus decimal type, then
						// Refresh_Decimal_Point(2) recomputes Real_DecimalPoint_CH; the scale
						// boxes are redrawn because their text depends on the decimal point.
						Refresh_Decimal_Point(3);
						Refresh_Decimal_Point(2);

						Show_TextBox(3);
						Show_TextBox(4);

						if(_form1.cs01_RadioButton_SelectIndex_Input == 1)
						{
							if(sub_num == 0)
							{
								_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalPoint = _form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalPoint;
							}
						}
						break;
					case 3: //小数点表示
						// Records the old and new decimal type before the stored type is replaced.
						Refresh_Decimal_Type(3);
						// The blocks below run only on an actual switch. Normal to Short drops one
						// digit from every value in this channel's digits, dividing by ten and
						// truncating toward zero: 1234 becomes 123, -1237 becomes -123.
						Refresh_Decimal_Point(2);

						//Normal→Shortの場合
						if(Pre_DecimalType[sub_num] == 0 && Now_DecimalType[sub_num] == 1)
						{
							//スケーリング小数点の修正
							_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Min = Math.Truncate(_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Min/10);
							_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Max = Math.Truncate(_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Max/10);
												
							//リミット値の変更
							_form1.Refresh_PV_Limit(sub_num);

							// Redraws after Refresh_PV_Limit has taken the new scale.
							Show_TextBox(3);
							Show_TextBox(4);

							//ﾊﾞｲｱｽ
							_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_PV_Bias = Math.Truncate(_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_PV_Bias/10);//桁数を1ケタ減らして置けば，Normal状態の桁になる
							Show_TextBox(0);

							//ﾏﾙﾁﾊﾞｲｱｽ
							switch(_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_Text_Polyline_Mode)
							{
								// Polyline values are in channel digits only in the multi-bias
								// modes; OFF and Linearizer values are left alone.
								case "PV_MBIAS(PV)":
								case "PV_MBIAS(SV)":
								case "RSV_MBIAS(SV)":
									for(int ii=0;ii<22;ii++)
									{
										_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Polyline[ii] = Math.Truncate(_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Polyline[ii]/10);//桁数を1ケタ減らして置けば，Normal状態の桁になる
									}
									break;
							}
							
							//リミット値
							_form1.cs04_SV_Limit[sub_num].TextBox_Value_Min = Math.Truncate(_form1.cs04_SV_Limit[sub_num].TextBox_Value_Min/10);//桁数を1ケタ減らして置けば，Normal状態の桁になる
							_form1.cs04_SV_Limit[sub_num].TextBox_Value_Max = Math.Truncate(_form1.cs04_SV_Limit[sub_num].TextBox_Value_Max/10);//桁数を1ケタ減らして置けば，Normal状態の桁になる
							// SV values for this channel are entries sub_num*10 to sub_num*10+9.
							for(int ii=0;ii<10;ii++)
							{
								_form1.cs04_TextBox_Value_SV[ii+sub_num*10] = Math.Truncate(_form1.cs04_TextBox_Value_SV[ii+sub_num*10]/10);//桁数を1ケタ減らして置けば，Normal状態の桁になる
							}
							// The cascade option values follow CH2 only.
							if(sub_num==1)
							{
								_form1.cs02_TextBox_Value_Cascade_Option[0] = Math.Truncate(_form1.cs02_TextBox_Value_Cascade_Option[0]/10);//桁数を1ケタ減らして置けば，Normal状態の桁になる
								_form1.cs02_TextBox_Value_Cascade_Option[1] = Math.Truncate(_form1.cs02_TextBox_Value_Cascade_Option[1]/10);//桁数を1ケタ減らして置けば，Normal状態の桁になる
							}

							//上下限値
							_form1.cs04_Control[sub_num].TextBox_Value_Up = Math.Truncate(_form1.cs04_Control[sub_num].TextBox_Value_Up/10);//桁数を1ケタ減らして置けば，Normal状態の桁になる
							_form1.cs04_Control[sub_num].TextBox_Value_Down = Math.Truncate(_form1.cs04_Control[sub_num].TextBox_Value_Down/10);//桁数を1ケタ減らして置けば，Normal状態の桁になる
							
							//下位偏差警報値
							_form1.cs04_TextBox_Value_RemoteSV[1] = Math.Truncate(_form1.cs04_TextBox_Value_RemoteSV[1]/10);//桁数を1ケタ減らして置けば，Normal状態の桁になる
							// Remote SV entries 3 and 4 belong to CH2 when
							// cs04_ComboBox_SelectIndex_RemoteSV[1] is 2 or 3 and to CH1
							// otherwise, so only the owning channel rescales them; entry 1 is
							// rescaled for either channel.
							switch(sub_num)
							{
								case 0:
									if(_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] != 2 && _form1.cs04_ComboBox_SelectIndex_RemoteSV[1] != 3)
									{
										_form1.cs04_TextBox_Value_RemoteSV[3] = Math.Truncate(_form1.cs04_TextBox_Value_RemoteSV[3]/10);//桁数を1ケタ減らして置けば，Normal状態の桁になる
									}
									break;
								case 1:
									if(_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 2 || _form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 3)
									{
										_form1.cs04_TextBox_Value_RemoteSV[3] = Math.Truncate(_form1.cs04_TextBox_Value_RemoteSV[3]/10);//桁数を1ケタ減らして置けば，Normal状態の桁になる
									}
									break;
							}

							//上位偏差警報値
							switch(sub_num)
							{
								case 0:
									if(_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] != 2 && _form1.cs04_ComboBox_SelectIndex_RemoteSV[1] != 3)
									{
										_form1.cs04_TextBox_Value_RemoteSV[4] = Math.Truncate(_form1.cs04_TextBox_Value_RemoteSV[4]/10);//桁数を1ケタ減らして置けば，Normal状態の桁になる
									}
									break;
								case 1:
									if(_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 2 || _form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 3)
									{
										_form1.cs04_TextBox_Value_RemoteSV[4] = Math.Truncate(_form1.cs04_TextBox_Value_RemoteSV[4]/10);//桁数を1ケタ減らして置けば，Normal状態の桁になる
									}
									break;
							}
							
							//ｾﾞｰﾝPID
							_form1.cs05_ZonePID[sub_num].TextBox_Value_HYS = Math.Truncate(_form1.cs05_ZonePID[sub_num].TextBox_Value_HYS/10);//桁数を1ケタ減らして置けば，Normal状態の桁になる
							for(int ii=0;ii<10;ii++)
							{
								_form1.cs05_TextBox_Value_Zone[ii+sub_num*10] = Math.Truncate(_form1.cs05_TextBox_Value_Zone[ii+sub_num*10]/10);//桁数を1ケタ減らして置けば，Normal状態の桁になる
							}
							_form1.cs05_AutoTuning[sub_num].TextBox_Value_AT_Point = Math.Truncate(_form1.cs05_AutoTuning[sub_num].TextBox_Value_AT_Point/10);//桁数を1ケタ減らして置けば，Normal状態の桁になる
							
							//詳細PID
							for(int ii=0;ii<10;ii++)
							{
								// A gap never drops below 1: 9 would truncate to 0 and is set to 1
								// instead. All ten cs06_Sub_PID entries are rescaled for either
								// channel.
								if(Math.Truncate(_form1.cs06_Sub_PID[ii].TextBox_Value_OperatingGap[0]/10) >= 1)
								{
									_form1.cs06_Sub_PID[ii].TextBox_Value_OperatingGap[0] = Math.Truncate(_form1.cs06_Sub_PID[ii].TextBox_Value_OperatingGap[0]/10);
								}
								else
								{
									_form1.cs06_Sub_PID[ii].TextBox_Value_OperatingGap[0] = 1 ;
								}
								if(Math.Truncate(_form1.cs06_Sub_PID[ii].TextBox_Value_OperatingGap[1]/10) >= 1)
								{
									_form1.cs06_Sub_PID[ii].TextBox_Value_OperatingGap[1] = Math.Truncate(_form1.cs06_Sub_PID[ii].TextBox_Value_OperatingGap[1]/10);
								}
								else
								{
									_form1.cs06_Sub_PID[ii].TextBox_Value_OperatingGap[1] = 1 ;
								}
							}
							// Dead band is rescaled only for CH1.
							if(sub_num == 0)
							{
								for(int ii=0;ii<10;ii++)
								{
	 								_form1.cs06_Sub_PID[ii].TextBox_Value_DeadBand = Math.Truncate(_form1.cs06_Sub_PID[ii].TextBox_Value_DeadBand/10);//桁数を1ケタ減らして置けば，Normal状態の桁になる
								}
							}
	
							// Only the 16 event outputs assigned to this channel are rescaled.
							for( my_num=0;my_num<16;my_num++)
							{
								if(_form1.cs07_Sub_EVENT_DO[my_num].ComboBox_SelectIndex_Channel == sub_num)
								{
									_form1.cs07_Sub_EVENT_DO[my_num].TextBox_Value_OperationPoint = Math.Truncate(_form1.cs07_Sub_EVENT_DO[my_num].TextBox_Value_OperationPoint/10);//桁数を1ケタ減らして置けば，Normal状態の桁になる
								}
							}
							for( my_num=0;my_num<16;my_num++)
							{
								if(_form1.cs07_Sub_EVENT_DO[my_num].ComboBox_SelectIndex_Channel == sub_num)
								{
									if(Math.Truncate(_form1.cs07_Sub_EVENT_DO[my_num].TextBox_Value_OperatingGap/10) >= 1)
									{
										_form1.cs07_Sub_EVENT_DO[my_num].TextBox_Value_OperatingGap = Math.Truncate(_form1.cs07_Sub_EVENT_DO[my_num].TextBox_Value_OperatingGap/10);
									}
									else
									{
										_form1.cs07_Sub_EVENT_DO[my_num].TextBox_Value_OperatingGap = 1 ;
									}
								}
							}

																				
							//アナログ出力
							//CH1のみ
							if(sub_num == 0)
							{
								//1ch
								switch(_form1.cs08_Analog_Output[0].ComboBox_Text_Kind_Of_Output)
								{
									// For CH1 an analog output is rescaled only when its kind is
									// PV or SV; for CH2 only when it is CH2_PV or CH2_SV. Both
									// outputs are checked.
									case "PV":
									case "SV":
										_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output = Math.Truncate(_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output/10);//桁数を1ケタ減らして置けば，Normal状態の桁になる
										_form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output = Math.Truncate(_form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output/10);//桁数を1ケタ減らして置けば，Normal状態の桁になる
										break;
								}
								//2ch
								switch(_form1.cs08_Analog_Output[1].ComboBox_Text_Kind_Of_Output)
								{
									case "PV":
									case "SV":
										_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output = Math.Truncate(_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output/10);//桁数を1ケタ減らして置けば，Normal状態の桁になる
										_form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output = Math.Truncate(_form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output/10);//桁数を1ケタ減らして置けば，Normal状態の桁になる
										break;
								}
							}
							else
							{
								//1ch
								switch(_form1.cs08_Analog_Output[0].ComboBox_Text_Kind_Of_Output)
								{
									case "CH2_PV":
									case "CH2_SV":
										_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output = Math.Truncate(_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output/10);//桁数を1ケタ減らして置けば，Normal状態の桁になる
										_form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output = Math.Truncate(_form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output/10);//桁数を1ケタ減らして置けば，Normal状態の桁になる
										break;
								}
								//2ch
								switch(_form1.cs08_Analog_Output[1].ComboBox_Text_Kind_Of_Output)
								{
									case "CH2_PV":
									case "CH2_SV":
										_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output = Math.Truncate(_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output/10);//桁数を1ケタ減らして置けば，Normal状態の桁になる
										_form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output = Math.Truncate(_form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output/10);//桁数を1ケタ減らして置けば，Normal状態の桁になる
										break;
								}
							}
							
							//ﾌｨｯｸｽﾓｰﾄﾞ
							_form1.cs12_Sub_FIX_MODE[sub_num].TextBox_Value_Setting_Value = Math.Truncate(_form1.cs12_Sub_FIX_MODE[sub_num].TextBox_Value_Setting_Value/10);
							// FIX mode EV_DO entries use the same channel filter as the event
							// outputs.
							for(int ii=0;ii<16;ii++)
							{
								if(_form1.cs07_Sub_EVENT_DO[ii].ComboBox_SelectIndex_Channel == sub_num)
								{
									_form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[ii] = Math.Truncate(_form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[ii]/10);
								}
							}

							//プログラムパターン
							//ｶﾞｲｱﾝｽの処理　CH_number
							for(int num=0;num<_form1.cs14_MAX_Number_of_Pattern_Value;num++)
							{
								// Patterns are filtered by their own channel, my_CH_Number.
								if(_form1.cs15_Sub_PTN[num].my_CH_Number == sub_num)
								{
									_form1.cs15_Sub_PTN[num].TextBox_Value_Guarantee_Soak_Zone = Math.Truncate(_form1.cs15_Sub_PTN[num].TextBox_Value_Guarantee_Soak_Zone/10);
								}
							}
																								
							//ｲﾍﾞﾝﾄによるDO動作のオープン値
							for(int num=0;num<_form1.cs14_MAX_Number_of_Pattern_Value;num++)
							{
								for(int jj=0;jj<16;jj++)
								{
									// EV_DO values of every pattern are filtered by the event
									// output's channel, not the pattern's.
									if(_form1.cs07_Sub_EVENT_DO[jj].ComboBox_SelectIndex_Channel == sub_num)
									{
										_form1.cs15_Sub_PTN[num].TextBox_Value_EV_DO[jj] = Math.Truncate(_form1.cs15_Sub_PTN[num].TextBox_Value_EV_DO[jj]/10);
									}
								}
							}
							
							//目標値
							for(int num=0;num<_form1.cs14_MAX_Number_of_Pattern_Value;num++)
							{
								for(int ii=0;ii<_form1.cs15_MAX_Number_of_Step_Value;ii++)
								{
									if(_form1.cs15_Sub_PTN[num].my_CH_Number == sub_num)
									{
										_form1.cs15_Sub_PTN[num].TextBox_Value_SV[ii] = Math.Truncate(_form1.cs15_Sub_PTN[num].TextBox_Value_SV[ii]/10);//桁数を1ケタ減らして置けば，Normal状態の桁になる
									}
								}
							}									

						}
						else if(Pre_DecimalType[sub_num] == 1 && Now_DecimalType[sub_num] == 0)
						{
							//スケーリングの小数点修正
							_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Min = Math.Round(_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Min*10, MidpointRounding.AwayFromZero);
							// Short to Normal: values gain one digit, multiplied by ten and
							// rounded half away from zero, so 123 becomes 1230; several are then
							// clamped.
							_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Max = Math.Round(_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Max*10, MidpointRounding.AwayFromZero);
							
							//リミット値の変更
							_form1.Refresh_PV_Limit(sub_num);

							// Refresh_PV_Limit has already run on the rescaled scale, so the
							// polyline and SV limit clamps below compare against limits in the new
							// digits.
							Show_TextBox(3);
							Show_TextBox(4);

							//ﾊﾞｲｱｽ
							_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_PV_Bias = Math.Round(_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_PV_Bias*10, MidpointRounding.AwayFromZero);//桁数を1ケタ増やして置けば，Short状態の桁になる
							// Bias is capped at 10000, the same upper bound the bias text box
							// accepts.
							if(_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_PV_Bias > 10000)
								{_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_PV_Bias = 10000;}
							Show_TextBox(0);
							
							//ﾏﾙﾁﾊﾞｲｱｽ
							switch(_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_Text_Polyline_Mode)
							{
								case "PV_MBIAS(PV)":
								case "PV_MBIAS(SV)":
								case "RSV_MBIAS(SV)":
									for(int ii=0;ii<22;ii++)
									{
										// A multi-bias point whose rescaled value leaves the PV
										// limits is replaced by the nearer limit: with limits
										// -2000..13720, 1400 becomes 13720 rather than 14000.
										if(Math.Round(_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Polyline[ii]*10, MidpointRounding.AwayFromZero) < _form1.cs03_Sub_UNIT_RANGE[sub_num].PV_Limit_Min)
										{
											_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Polyline[ii] = _form1.cs03_Sub_UNIT_RANGE[sub_num].PV_Limit_Min;
										}
										else if(Math.Round(_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Polyline[ii]*10, MidpointRounding.AwayFromZero) > _form1.cs03_Sub_UNIT_RANGE[sub_num].PV_Limit_Max)
										{
											_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Polyline[ii] = _form1.cs03_Sub_UNIT_RANGE[sub_num].PV_Limit_Max;
										}
										else
										{
											_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Polyline[ii] = Math.Round(_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Polyline[ii]*10, MidpointRounding.AwayFromZero);//桁数を1ケタ増やして置けば，Short状態の桁になる
										}
									}
									break;
							}
							
							//リミット値
							if(Math.Round(_form1.cs04_SV_Limit[sub_num].TextBox_Value_Min*10, MidpointRounding.AwayFromZero) < _form1.cs03_Sub_UNIT_RANGE[sub_num].PV_Limit_Min 
								|| Math.Round(_form1.cs04_SV_Limit[sub_num].TextBox_Value_Min*10, MidpointRounding.AwayFromZero) > _form1.cs03_Sub_UNIT_RANGE[sub_num].PV_Limit_Max)
							{
								_form1.cs04_SV_Limit[sub_num].TextBox_Value_Min = _form1.cs03_Sub_UNIT_RANGE[sub_num].PV_Limit_Min;
							}
							else
							{
								_form1.cs04_SV_Limit[sub_num].TextBox_Value_Min = Math.Round(_form1.cs04_SV_Limit[sub_num].TextBox_Value_Min*10, MidpointRounding.AwayFromZero);//桁数を1ケタ増やして置けば，Short状態の桁になる
							}
							
							if(Math.Round(_form1.cs04_SV_Limit[sub_num].TextBox_Value_Max*10, MidpointRounding.AwayFromZero) < _form1.cs03_Sub_UNIT_RANGE[sub_num].PV_Limit_Min 
								|| Math.Round(_form1.cs04_SV_Limit[sub_num].TextBox_Value_Max*10, MidpointRounding.AwayFromZero) > _form1.cs03_Sub_UNIT_RANGE[sub_num].PV_Limit_Max)
							{
								_form1.cs04_SV_Limit[sub_num].TextBox_Value_Max = _form1.cs03_Sub_UNIT_RANGE[sub_num].PV_Limit_Max;
							}
							else
							{
								_form1.cs04_SV_Limit[sub_num].TextBox_Value_Max = Math.Round(_form1.cs04_SV_Limit[sub_num].TextBox_Value_Max*10, MidpointRounding.AwayFromZero);//桁数を1ケタ増やして置けば，Short状態の桁になる
							}

							for(int ii=0;ii<10;ii++)
							{
								_form1.cs04_TextBox_Value_SV[ii+sub_num*10] = Math.Round(_form1.cs04_TextBox_Value_SV[ii+sub_num*10]*10, MidpointRounding.AwayFromZero);//桁数を1ケタ増やして置けば，Short状態の桁になる
							}
							if(sub_num==1)
							{
								_form1.cs02_TextBox_Value_Cascade_Option[0] = Math.Round(_form1.cs02_TextBox_Value_Cascade_Option[0]*10, MidpointRounding.AwayFromZero);//桁数を1ケタ増やして置けば，Short状態の桁になる
								_form1.cs02_TextBox_Value_Cascade_Option[1] = Math.Round(_form1.cs02_TextBox_Value_Cascade_Option[1]*10, MidpointRounding.AwayFromZero);//桁数を1ケタ増やして置けば，Short状態の桁になる
							}

							_form1.cs04_Control[sub_num].TextBox_Value_Up = Math.Round(_form1.cs04_Control[sub_num].TextBox_Value_Up*10, MidpointRounding.AwayFromZero);//桁数を1ケタ増やして置けば，Short状態の桁になる
							// Upper and lower values are capped at 10000 after rescaling.
							if(_form1.cs04_Control[sub_num].TextBox_Value_Up > 10000)
								{_form1.cs04_Control[sub_num].TextBox_Value_Up = 10000;}
							_form1.cs04_Control[sub_num].TextBox_Value_Down = Math.Round(_form1.cs04_Control[sub_num].TextBox_Value_Down*10, MidpointRounding.AwayFromZero);//桁数を1ケタ増やして置けば，Short状態の桁になる
							if(_form1.cs04_Control[sub_num].TextBox_Value_Down > 10000)
								{_form1.cs04_Control[sub_num].TextBox_Value_Down = 10000;}

							_form1.cs04_TextBox_Value_RemoteSV[1] = Math.Round(_form1.cs04_TextBox_Value_RemoteSV[1]*10, MidpointRounding.AwayFromZero);//桁数を1ケタ増やして置けば，Short状態の桁になる
							if(_form1.cs04_TextBox_Value_RemoteSV[1] > 10000)
								{_form1.cs04_TextBox_Value_RemoteSV[1] = 10000;}
							// True when this channel owns entries 3 and 4: CH2 for remote SV
							// selections 2 and 3, CH1 otherwise.
							if((sub_num == 1) == (_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 2 || _form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 3))
							{
								_form1.cs04_TextBox_Value_RemoteSV[3] = Math.Round(_form1.cs04_TextBox_Value_RemoteSV[3]*10, MidpointRounding.AwayFromZero);//桁数を1ケタ増やして置けば，Short状態の桁になる
							}
							// Remote SV entry 3 is then capped: product types 0, 4 and 5 at the
							// owning channel's Scale_Max, type 2 at its PV_Limit_Max, other types
							// not at all. Entry 4 below follows the same rule.
							switch(_form1.cs51_ProductType_Value)
							{
								case 0:
								case 4: //Fseries（SR21=22_2 search)
								case 5: //Fseries（SR21=23_2 IO）
									if(_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 2 || _form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 3)
									{
										if(_form1.cs04_TextBox_Value_RemoteSV[3] > _form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Max)
										{
											_form1.cs04_TextBox_Value_RemoteSV[3] = _form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Max;
										}
									}
									else
									{
										if(_form1.cs04_TextBox_Value_RemoteSV[3] > _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Max)
										{
											_form1.cs04_TextBox_Value_RemoteSV[3] = _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Max;
										}
									}
									break;
								case 2:
									if(_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 2 || _form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 3)
									{
										if(_form1.cs04_TextBox_Value_RemoteSV[3] > _form1.cs03_Sub_UNIT_RANGE[1].PV_Limit_Max)
										{
											_form1.cs04_TextBox_Value_RemoteSV[3] = _form1.cs03_Sub_UNIT_RANGE[1].PV_Limit_Max;
										}
									}
									else
									{
										if(_form1.cs04_TextBox_Value_RemoteSV[3] > _form1.cs03_Sub_UNIT_RANGE[0].PV_Limit_Max)
										{
											_form1.cs04_TextBox_Value_RemoteSV[3] = _form1.cs03_Sub_UNIT_RANGE[0].PV_Limit_Max;
										}
									}
									break;
							}
	
							if((sub_num == 1) == (_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 2 || _form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 3))
							{
								_form1.cs04_TextBox_Value_RemoteSV[4] = Math.Round(_form1.cs04_TextBox_Value_RemoteSV[4]*10, MidpointRounding.AwayFromZero);//桁数を1ケタ増やして置けば，Short状態の桁になる
							}
							switch(_form1.cs51_ProductType_Value)
							{
								case 0:
								case 4: //Fseries（SR21=22_2 search)
								case 5: //Fseries（SR21=23_2 IO）
									if(_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 2 || _form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 3)
									{
										if(_form1.cs04_TextBox_Value_RemoteSV[4] > _form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Max)
										{
											_form1.cs04_TextBox_Value_RemoteSV[4] = _form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Max;
										}
									}
									else
									{
										if(_form1.cs04_TextBox_Value_RemoteSV[4] > _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Max)
										{
											_form1.cs04_TextBox_Value_RemoteSV[4] = _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Max;
										}
									}
									break;
								case 2:
									if(_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 2 || _form1.cs04_ComboBox_SelectIndex_RemoteSV[1] == 3)
									{
										if(_form1.cs04_TextBox_Value_RemoteSV[4] > _form1.cs03_Sub_UNIT_RANGE[1].PV_Limit_Max)
										{
											_form1.cs04_TextBox_Value_RemoteSV[4] = _form1.cs03_Sub_UNIT_RANGE[1].PV_Limit_Max;
										}
									}
									else
									{
										if(_form1.cs04_TextBox_Value_RemoteSV[4] > _form1.cs03_Sub_UNIT_RANGE[0].PV_Limit_Max)
										{
											_form1.cs04_TextBox_Value_RemoteSV[4] = _form1.cs03_Sub_UNIT_RANGE[0].PV_Limit_Max;
										}
									}
									break;
							}
	
							_form1.cs05_ZonePID[sub_num].TextBox_Value_HYS = Math.Round(_form1.cs05_ZonePID[sub_num].TextBox_Value_HYS*10, MidpointRounding.AwayFromZero);//桁数を1ケタ増やして置けば，Short状態の桁になる
							// HYS and the AT point are capped at 10000.
							if(_form1.cs05_ZonePID[sub_num].TextBox_Value_HYS > 10000)
								{_form1.cs05_ZonePID[sub_num].TextBox_Value_HYS = 10000;}
							for(int ii=0;ii<10;ii++)
							{
								_form1.cs05_TextBox_Value_Zone[ii+sub_num*10] = Math.Round(_form1.cs05_TextBox_Value_Zone[ii+sub_num*10]*10, MidpointRounding.AwayFromZero);//桁数を1ケタ増やして置けば，Short状態の桁になる
							}
							_form1.cs05_AutoTuning[sub_num].TextBox_Value_AT_Point = Math.Round(_form1.cs05_AutoTuning[sub_num].TextBox_Value_AT_Point*10, MidpointRounding.AwayFromZero);//桁数を1ケタ増やして置けば，Short状態の桁になる
							if(_form1.cs05_AutoTuning[sub_num].TextBox_Value_AT_Point > 10000)
								{_form1.cs05_AutoTuning[sub_num].TextBox_Value_AT_Point = 10000;}

							//詳細PID
							for(int ii=0;ii<10;ii++)
							{
								_form1.cs06_Sub_PID[ii].TextBox_Value_OperatingGap[0] = Math.Round(_form1.cs06_Sub_PID[ii].TextBox_Value_OperatingGap[0]*10, MidpointRounding.AwayFromZero);
								// Operating gaps are capped at 9999.
								if(_form1.cs06_Sub_PID[ii].TextBox_Value_OperatingGap[0] > 9999)
								{
									_form1.cs06_Sub_PID[ii].TextBox_Value_OperatingGap[0] = 9999;
								}
								_form1.cs06_Sub_PID[ii].TextBox_Value_OperatingGap[1] = Math.Round(_form1.cs06_Sub_PID[ii].TextBox_Value_OperatingGap[1]*10, MidpointRounding.AwayFromZero);
								if(_form1.cs06_Sub_PID[ii].TextBox_Value_OperatingGap[1] > 9999)
								{
									_form1.cs06_Sub_PID[ii].TextBox_Value_OperatingGap[1] = 9999;
								}
							}
							if(sub_num == 0)
							{
								for(int ii=0;ii<10;ii++)
								{
									_form1.cs06_Sub_PID[ii].TextBox_Value_DeadBand = Math.Round(_form1.cs06_Sub_PID[ii].TextBox_Value_DeadBand*10, MidpointRounding.AwayFromZero);//桁数を1ケタ増やして置けば，Short状態の桁になる
									// Dead band stays within -19999..20000.
									if(_form1.cs06_Sub_PID[ii].TextBox_Value_DeadBand < -19999)
									{
										_form1.cs06_Sub_PID[ii].TextBox_Value_DeadBand = -19999;
									}
									else if(_form1.cs06_Sub_PID[ii].TextBox_Value_DeadBand > 20000)
									{
										_form1.cs06_Sub_PID[ii].TextBox_Value_DeadBand = 20000;
									}
								}
							}

							for( my_num=0;my_num<16;my_num++)
							{						
								if(_form1.cs07_Sub_EVENT_DO[my_num].ComboBox_SelectIndex_Channel == sub_num)
								{
									// Operation points are truncated, not rounded, and passed with
									// the event index to Avoid_Operationg_Point_OverFlow.
									_form1.cs07_Sub_EVENT_DO[my_num].TextBox_Value_OperationPoint = _form1.Avoid_Operationg_Point_OverFlow(Math.Truncate(_form1.cs07_Sub_EVENT_DO[my_num].TextBox_Value_OperationPoint * 10), my_num);
								}
							}
							for( my_num=0;my_num<16;my_num++)
							{						
								if(_form1.cs07_Sub_EVENT_DO[my_num].ComboBox_SelectIndex_Channel == sub_num)
								{
									_form1.cs07_Sub_EVENT_DO[my_num].TextBox_Value_OperatingGap = Math.Round(_form1.cs07_Sub_EVENT_DO[my_num].TextBox_Value_OperatingGap*10, MidpointRounding.AwayFromZero);//桁数を1ケタ増やして置けば，Short状態の桁になる
									// The gap cap depends on the operation mode: 9999 for
									// deviation, PV and SV modes, 50 for Posi.H and Posi.L, none
									// for other modes.
									switch(_form1.cs07_Sub_EVENT_DO[my_num].ComboBox_Text_OperationMode)
									{
										case "DEV Hi":
										case "DEV Low":
										case "DEV Out":
										case "DEV In":
										case "PV Hi":
										case "PV Low":
										case "SV Hi":
										case "SV Low":
											if(_form1.cs07_Sub_EVENT_DO[my_num].TextBox_Value_OperatingGap > 9999)//ﾘﾝｸﾞﾊﾞｯﾌｧ１０桁のうちの２桁のﾊﾟﾗﾒｰﾀは最大９９９９のはず
											{
												_form1.cs07_Sub_EVENT_DO[my_num].TextBox_Value_OperatingGap = 9999;
											}		
											break;
										case "Posi.H":
										case "Posi.L":
											if(_form1.cs07_Sub_EVENT_DO[my_num].TextBox_Value_OperatingGap > 50)//ﾘﾝｸﾞﾊﾞｯﾌｧ１０桁のうちの２桁のﾊﾟﾗﾒｰﾀは最大５０のはず
											{
												_form1.cs07_Sub_EVENT_DO[my_num].TextBox_Value_OperatingGap = 50;
											}		
											break;
									}
								}
							}

							//アナログ出力
							//1ch
							if(sub_num == 0)
							{
								// Same output selection as in the Normal to Short block.
								switch(_form1.cs08_Analog_Output[0].ComboBox_Text_Kind_Of_Output)
								{
									case "PV":
									case "SV":
										_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output = Math.Round(_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output*10, MidpointRounding.AwayFromZero);
										_form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output = Math.Round(_form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output*10, MidpointRounding.AwayFromZero);
										break;
								}
								switch(_form1.cs08_Analog_Output[1].ComboBox_Text_Kind_Of_Output)
								{
									case "PV":
									case "SV":
										_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output = Math.Round(_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output*10, MidpointRounding.AwayFromZero);
										_form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output = Math.Round(_form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output*10, MidpointRounding.AwayFromZero);
										break;
								}
							}
							else
							{
								switch(_form1.cs08_Analog_Output[0].ComboBox_Text_Kind_Of_Output)
								{
									case "CH2_PV":
									case "CH2_SV":
										_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output = Math.Round(_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output*10, MidpointRounding.AwayFromZero);
										_form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output = Math.Round(_form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output*10, MidpointRounding.AwayFromZero);
										break;
								}
								switch(_form1.cs08_Analog_Output[1].ComboBox_Text_Kind_Of_Output)
								{
									case "CH2_PV":
									case "CH2_SV":
										_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output = Math.Round(_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output*10, MidpointRounding.AwayFromZero);
										_form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output = Math.Round(_form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output*10, MidpointRounding.AwayFromZero);
										break;
								}
							}

							//ﾌｨｯｸｽﾓｰﾄﾞ
							_form1.cs12_Sub_FIX_MODE[sub_num].TextBox_Value_Setting_Value = Math.Round(_form1.cs12_Sub_FIX_MODE[sub_num].TextBox_Value_Setting_Value*10, MidpointRounding.AwayFromZero);
							for(int ii=0;ii<16;ii++)
							{
								if(_form1.cs07_Sub_EVENT_DO[ii].ComboBox_SelectIndex_Channel == sub_num)
								{
									// Same truncation and overflow guard as the event operation
									// points.
									_form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[ii] = _form1.Avoid_Operationg_Point_OverFlow(Math.Truncate(_form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[ii] * 10), ii);
								}
							}

							//プログラムパターン
							//ｶﾞｲｱﾝｽの処理　CH_number
							for(int num=0;num<_form1.cs14_MAX_Number_of_Pattern_Value;num++)
							{
								if(_form1.cs15_Sub_PTN[num].my_CH_Number == sub_num)
								{
									_form1.cs15_Sub_PTN[num].TextBox_Value_Guarantee_Soak_Zone =  Math.Round(_form1.cs15_Sub_PTN[num].TextBox_Value_Guarantee_Soak_Zone*10, MidpointRounding.AwayFromZero);
								}
							}

							//ｲﾍﾞﾝﾄによるDO動作のオープン値
							for(int num=0;num<_form1.cs14_MAX_Number_of_Pattern_Value;num++)
							{
								for(int jj=0;jj<16;jj++)
								{
									if(_form1.cs07_Sub_EVENT_DO[jj].ComboBox_SelectIndex_Channel == sub_num)
									{
										_form1.cs15_Sub_PTN[num].TextBox_Value_EV_DO[jj] = _form1.Avoid_Operationg_Point_OverFlow(Math.Truncate(_form1.cs15_Sub_PTN[num].TextBox_Value_EV_DO[jj] * 10), jj);
									}
								}
							}

							//目標値
							for(int num=0;num<_form1.cs14_MAX_Number_of_Pattern_Value;num++)
							{
								for(int ii=0;ii<_form1.cs15_MAX_Number_of_Step_Value;ii++)
								{
									if(_form1.cs15_Sub_PTN[num].my_CH_Number == sub_num)
									{
										_form1.cs15_Sub_PTN[num].TextBox_Value_SV[ii] = Math.Round(_form1.cs15_Sub_PTN[num].TextBox_Value_SV[ii]*10, MidpointRounding.AwayFromZero);//桁数を1ケタ増やして置けば，Short状態の桁になる
									}
								}
							}									

						}
						
						// In the two-channel mode CH1's decimal type, real decimal point and scale
						// are copied to CH2 after either switch.
						if(_form1.cs01_RadioButton_SelectIndex_Input == 1)
						{
							if(sub_num == 0)
							{
								_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalType = _form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalType;
								_form1.Real_DecimalPoint_CH[1] = _form1.Real_DecimalPoint_CH[0];
								_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Min = _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Min;
								_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Max = _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Max;
							}
						}
						break;
					case 4: //熱電対基準接点補償
						// Stores the CJ selection, then redisplays it from the stored value.
						Refresh_CJ(3);
						Refresh_CJ(2);
						if(_form1.cs01_RadioButton_SelectIndex_Input == 1)
						{
							if(sub_num == 0)
							{
								_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_CJ = _form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_CJ;
							}
						}
						break;
				}
				// After any range combo change, the bias box and all 22 polyline boxes are
				// redrawn, since their text follows the decimal point and polyline mode.
				Show_TextBox(0);
				for(int ii=0;ii<22;ii++)
				{
					Show_TextBox(ii+6);
				}
			}
		}		
		void Check_Remote_Mode_Conditions()
		{
			// Uses CH1's range code. For codes below 71, a remote SV selection above 3 falls back
			// to 0 when the channels differ in range, unit, decimal point or decimal type; for
			// other codes only range and decimal point are compared.
			if(int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange].range, 0, 2))<71)
			{
				if(_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange != _form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange
					|| _form1.cs03_Sub_UNIT_RANGE[0].ComboBox_Text_UnitType != _form1.cs03_Sub_UNIT_RANGE[1].ComboBox_Text_UnitType
					|| _form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalPoint != _form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalPoint
					|| _form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalType != _form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalType)
				{
					if(_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] > 3)
					{
						_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] = 0;
					}
				}
			}
			else
			{
				if(_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange != _form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange
					|| _form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalPoint != _form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalPoint
					)
				{
					if(_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] > 3)
					{
						_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] = 0;
					}
				}
			}
		}
		void cs03_Range_ComboBox_DropDownClosed(object sender, System.EventArgs e)
		{
			int sArray_num = int.Parse(_form1.Get_SubString(((ComboBoxEx) sender).Name, 0,1));		// ｺﾝﾎﾞﾎﾞｯｸｽの名前をｻﾌﾞ番号を取得
			// Focus leaves only when this combo's selection differs from the stored range index;
			// losing focus raises LostFocus, so a range change asks for confirmation as soon as
			// the list closes.
			if(Range_ComboBox[sArray_num].SelectedIndex != _form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange)
			{
				_form1.Base_Panel.Focus();
			}
		}

		void cs03_Range_ComboBox_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
		{
			int sArray_num = int.Parse(_form1.Get_SubString(((ComboBoxEx) sender).Name, 0,1));		// ｺﾝﾎﾞﾎﾞｯｸｽの名前をｻﾌﾞ番号を取得
			switch( e.KeyCode )
			{
				case System.Windows.Forms.Keys.Return:	// Enter

					// Bouncing focus through Base_Panel raises LostFocus, which applies the
					// selection, and leaves the combo focused for further input.
					this._form1.Base_Panel.Focus();	// 基板にﾌｫｰｶｽを当てる
					Range_ComboBox[sArray_num].Focus();	// 入力ﾎﾞﾀﾝのｺﾝﾎﾞﾎﾞｯｸｽにﾌｫｰｶｽを再度当てる
					break;
			}
		}

		void cs03_Range_ComboBox_MouseWheel(object sender, MouseEventArgs e)
		{
			// Focusing the combo on wheel input lets a later focus change raise LostFocus for a
			// selection changed by the wheel.
			Range_ComboBox[0].Focus();
		}
		
		void cs03_ComboBox_LostFocus(object sender, System.EventArgs e)
		{
			// Index 0 is the square root combo, 1 the polyline mode combo.
			int sArray_num = int.Parse(_form1.Get_SubString(((System.Windows.Forms.ComboBox) sender).Name, 0,1));		// ｺﾝﾎﾞﾎﾞｯｸｽの名前をｻﾌﾞ番号を取得
			if(Create_Panel_Complete_flg)
			{
				switch(sArray_num)
				{
					case 0: //開平機能
						// The stored index drives Refresh_Kaiping_Function: 0 disables the low cut
						// input.
						_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_Kaiping_Function = _ComboBox[sArray_num].SelectedIndex;
						Refresh_Kaiping_Function();
						break;
					case 1: //Polylineﾓｰﾄﾞ
						// Work is done only when the mode text actually changes.
						if(_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_Text_Polyline_Mode != _ComboBox[1].Text)
						{
							switch(_form1.cs51_ProductType_Value)
							{
								case 0: //ET7X
								case 1: //ET7X
								case 3: //ET7X
									break;
								case 2: //Profit5000
								case 4: //Fseries（SR21=22_2 search)
								case 5: //Fseries（SR21=23_2 IO）
								case 6: //ET7X（SR23-FP24)
								case 7: //Fseries（SR23=24_2 search IO）
									// On types 2, 4, 5, 6 and 7, switching to OFF or Linearizer
									// clears all 22 values; switching from them to a multi-bias
									// mode seeds points 0–10 and clears 11–21; moving between
									// multi-bias modes keeps the values.
									switch(_ComboBox[1].Text)
									{
										case "OFF":
										case "Linearizer":
											//Polylineの数値を0に初期化
										 	Array.Clear(_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Polyline, 0, 22);
											break;
										case "PV_MBIAS(PV)":
										case "PV_MBIAS(SV)":
										case "RSV_MBIAS(SV)":
											switch(_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_Text_Polyline_Mode)
											{
												case "OFF":
												case "Linearizer":
													// Each seed is the value nearest zero inside the
													// scale for types 4, 5 and 6, or inside the PV
													// limits for types 2 and 7: 50..400 gives 50,
													// -300..-20 gives -20, -100..100 gives 0.
													for(int ii=0;ii<11;ii++)
													{
														switch(_form1.cs51_ProductType_Value)
														{
															case 4:
															case 5: //Fseries（SR21=23_2 IO）
															case 6: //ET7X（SR23-FP24)
																if(_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Min > 0)
																	{_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Polyline[ii] = _form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Min;}
																else if(_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Max < 0)
																	{_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Polyline[ii] = _form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Max;}
																else
																	{_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Polyline[ii] = 0;}
																break;
															case 2: //Profit5000
															case 7: //Fseries（SR23=24_2 search IO）
																if(_form1.cs03_Sub_UNIT_RANGE[sub_num].PV_Limit_Min > 0)
																	{_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Polyline[ii] = _form1.cs03_Sub_UNIT_RANGE[sub_num].PV_Limit_Min;}
																else if(_form1.cs03_Sub_UNIT_RANGE[sub_num].PV_Limit_Max < 0)
																	{_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Polyline[ii] = _form1.cs03_Sub_UNIT_RANGE[sub_num].PV_Limit_Max;}
																else
																	{_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Polyline[ii] = 0;}
																break;
														}
													}
													Array.Clear(_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Polyline, 11, 11);
													break;
												case "PV_MBIAS(PV)":
												case "PV_MBIAS(SV)":
												case "RSV_MBIAS(SV)":
													break;
											}
											break;
									}
									break;
							}
							
							//拡張Polylineﾓｰﾄﾞ
							_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_Text_Polyline_Mode = _ComboBox[1].Text;
							Refresh_Polyline_Mode();									

							//ﾃｷｽﾄﾎﾞｯｸｽの初期化
							for(int ii=0;ii<22;ii++)
							{
								Show_TextBox(ii+6);
							}
						}
						break;
				}
			}
		}
		void cs03_ComboBox_DropDownClosed(object sender, System.EventArgs e)
		{
			int sArray_num = int.Parse(_form1.Get_SubString(((System.Windows.Forms.ComboBox) sender).Name, 0,1));		// ｺﾝﾎﾞﾎﾞｯｸｽの名前をｻﾌﾞ番号を取得
			// Always bounces focus so LostFocus applies the selection right after the list closes.
			this._form1.Base_Panel.Focus();	// 基板にﾌｫｰｶｽを当てる
			_ComboBox[sArray_num].Focus();	// 入力ﾎﾞﾀﾝのｺﾝﾎﾞﾎﾞｯｸｽにﾌｫｰｶｽを再度当てる
		}

		void cs03_ComboBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			int sArray_num = int.Parse(_form1.Get_SubString(((System.Windows.Forms.ComboBox) sender).Name, 0,1));		// ｺﾝﾎﾞﾎﾞｯｸｽの名前をｻﾌﾞ番号を取得
			switch( e.KeyCode )
			{
				case System.Windows.Forms.Keys.Return:	// Enter

					// Enter applies the selection by bouncing focus, as in the range combos.
					_form1.Base_Panel.Focus();	// 基板にﾌｫｰｶｽを当てる
					_ComboBox[sArray_num].Focus();	// 入力ﾎﾞﾀﾝのｺﾝﾎﾞﾎﾞｯｸｽにﾌｫｰｶｽを再度当てる
					break;
			}
		}
		void cs03_TextBox_LostFocus(object sender, System.EventArgs e)
		{
			// Box index from the two-digit Name. Text that fails double.TryParse, or whose
			// converted value is out of range, leaves the stored value as it was; Show_TextBox at
			// the end then overwrites the text with the stored value.
			int tb_num = int.Parse(_form1.Get_SubString(((System.Windows.Forms.TextBox) sender).Name, 0,2));		// ﾃｷｽﾄﾎﾞｯｸｽの名前をｻﾌﾞ番号を取得
			double d;
			
			if(!Key_Escape_Pushed_flg)
			{
				if (double.TryParse(_TextBox[tb_num].Text, out d))
				{
					double double_temp = 0;
					switch(tb_num)
					{
						case 0: //PVﾊﾞｲｱｽ
							// Convert_Input_to_disit_Value is given the channel for values in the
							// channel's digits and 99 for the others; the bounds below apply to
							// its result.
							double_temp = _form1.Convert_Input_to_disit_Value(sub_num, d, 0);
							if(double_temp >= -10000 && double_temp <= 10000)
							{
								_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_PV_Bias = double_temp;
							}
							break;
						case 1: //PVﾌｨﾙﾀ
							// Filter 0 is shown as "OFF"; typing "OFF" fails the parse and keeps
							// the stored value.
							double_temp = _form1.Convert_Input_to_disit_Value(99, d, 2);
							if(double_temp >= 0 && double_temp <= 100)
							{
								_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_PV_Filter = double_temp;
							}
							break;
						case 2: //PVｽﾛｰﾌﾟ
							double_temp = _form1.Convert_Input_to_disit_Value(99, d, 5);
							if(double_temp >= 500 && double_temp <= 1500)
							{
								_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_PV_Slope = double_temp;
							}
							break;
						case 3: //スケーリング
							double_temp = _form1.Convert_Input_to_disit_Value(sub_num, d, 0);
							// Min is accepted from -19999 to 29990. Max is then pushed to keep a
							// span of 10 to 30000: min 29990 with max 20000 moves max to 30000,
							// and min 0 with max 35000 moves max to 30000.
							if(double_temp >= -19999 && double_temp <= 29990)
							{
								// Limits and dependent parameters are re-initialised only when the
								// value actually changes.
								if(_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Min != double_temp)
								{
									_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Min = double_temp;
									_TextBox[tb_num].Text = _form1.Convert_disit_to_Text(sub_num, double_temp, 0);
									if(_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Max <= double_temp + 10)
									{
										_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Max = double_temp + 10;
										_TextBox[tb_num+1].Text = _form1.Convert_disit_to_Text(sub_num, double_temp + 10, 0);
									}
									else if(_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Max - double_temp > 30000)
									{
										_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Max = double_temp + 30000;
										_TextBox[tb_num+1].Text = _form1.Convert_disit_to_Text(sub_num, double_temp + 30000, 0);
									}
									
									//リミット値の変更
									_form1.Refresh_PV_Limit(sub_num);

									//表示できるように再初期化
									_form1.Initialize_PV_Parameter_by_Changed_PV_Limit(sub_num);

									_form1.Initialize_SV_Parameter(sub_num);
									for(int ii=0;ii<22;ii++)
									{
										Show_TextBox(ii+6);
									}
								}
							}
							break;	
						case 4: //スケーリング
							double_temp = _form1.Convert_Input_to_disit_Value(sub_num, d, 0);
							// Max must exceed min, lie in -19989..30000 and keep the span within
							// 30000; -19989 is the lowest min, -19999, plus 10.
							if(double_temp > _form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Min && double_temp <= 30000
								&& double_temp >= -19989 && double_temp - _form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Min <= 30000)
							{
								if(_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Max != double_temp)
								{
									_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Max = double_temp;
									_TextBox[tb_num].Text = _form1.Convert_disit_to_Text(sub_num, double_temp, 0);

									//リミット値の変更
									_form1.Refresh_PV_Limit(sub_num);

									//表示できるように再初期化
									_form1.Initialize_PV_Parameter_by_Changed_PV_Limit(sub_num);

									_form1.Initialize_SV_Parameter(sub_num);
									for(int ii=0;ii<22;ii++)
									{
										Show_TextBox(ii+6);
									}
								}
							}
							break;	
						case 5: //ローカット
							double_temp = _form1.Convert_Input_to_disit_Value(99, d, 3);
							// Low cut is accepted from 0 to 50.
							if(double_temp >= 0 && double_temp <= 50)
							{
								_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Low_Cut = double_temp;
							}
							break;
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
							// Polyline input depends on product type and mode: types 0, 1 and 3
							// and Linearizer mode accept -500..10500; in multi-bias modes column A
							// must stay within the scale (types 4, 5, 6) or PV limits (types 2,
							// 7), column B within ±10000. In OFF mode nothing is stored.
							switch(_form1.cs51_ProductType_Value)
							{
								case 0: //ET7X
								case 1: //ET7X
								case 3: //ET7X
									double_temp = _form1.Convert_Input_to_disit_Value(99, d, 4);
									if(double_temp >= -500 && double_temp <= 10500)
									{
										_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Polyline[tb_num-6] = double_temp;
									}
									break;
								case 2: //Profit5000
								case 4: //Fseries（SR21=22_2 search)
								case 5: //Fseries（SR21=23_2 IO）
								case 6: //ET7X（SR23-FP24)
								case 7: //Fseries（SR23=24_2 search IO）
									switch(_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_Text_Polyline_Mode)
									{
										case "Linearizer":
											double_temp = _form1.Convert_Input_to_disit_Value(99, d, 4);
											if(double_temp >=-500 && double_temp <= 10500)
											{
												_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Polyline[tb_num-6] = double_temp;
											}
											break;
										case "PV_MBIAS(PV)":
										case "PV_MBIAS(SV)":
										case "RSV_MBIAS(SV)":
											// Boxes below 17 are column A.
											if(tb_num < 17)
											{
												double_temp = _form1.Convert_Input_to_disit_Value(sub_num, d, 0);
												switch(_form1.cs51_ProductType_Value)
												{
													case 4:
													case 5:
													case 6:
														if(double_temp >= _form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Min 
															&& double_temp <= _form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Max)
														{
															_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Polyline[tb_num-6] = double_temp;
														}
														break;
													case 2: //Profit5000
													case 7: //Fseries（SR23=24_2 search IO）
														if(double_temp >= _form1.cs03_Sub_UNIT_RANGE[sub_num].PV_Limit_Min 
															&& double_temp <= _form1.cs03_Sub_UNIT_RANGE[sub_num].PV_Limit_Max)
														{
															_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Polyline[tb_num-6] = double_temp;
														}
														break;
												}
											}
											else
											{
												double_temp = _form1.Convert_Input_to_disit_Value(sub_num, d, 0);
												if(double_temp >= -10000 && double_temp <= 10000)
												{
													_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Polyline[tb_num-6] = double_temp;
												}
											}
											break;
									}
									break;
							}
							break;
					}
				}
			}
			else
			{
				Key_Escape_Pushed_flg = false;
			}

			Show_TextBox(tb_num);
		}
		
		void cs03_TextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			int tb_num = int.Parse(_form1.Get_SubString(((System.Windows.Forms.TextBox) sender).Name, 0,2));		// ﾃｷｽﾄﾎﾞｯｸｽの名前をｻﾌﾞ番号を取得
			// Keys with Shift held are ignored here.
			if (e.Shift == false)
			{
				switch(e.KeyCode)
				{
					case Keys.F2: //F2
						_TextBox[tb_num].SelectionStart = _TextBox[tb_num].TextLength; //カーソルを文末へ
						break;
					case Keys.Escape:	// ESC 

						// ESCキー押下フラグをON
						Key_Escape_Pushed_flg = true;
										
						// ﾌｫｰｶｽを基板へ移動→ﾌｫｰｶｽを設定値ﾎﾞｯｸｽに当て、設定してないよう見せ
						this._form1.Base_Panel.Focus();	// 基板にﾌｫｰｶｽを当てる
						_TextBox[tb_num].Focus();	// 設定値ﾎﾞｯｸｽにﾌｫｰｶｽを再度当てる
						break;
					case Keys.Return:	// Enter
						// Enter bounces focus so LostFocus applies the typed value while the box
						// keeps focus.
						this._form1.Base_Panel.Focus();	// 基板にﾌｫｰｶｽを当てる
						_TextBox[tb_num].Focus();	// 設定値ﾎﾞｯｸｽにﾌｫｰｶｽを再度当てる
						break;
					case Keys.Down: // ↓キー
						
						// Down moves 0→1→2 and stops; each polyline column wraps to its top, 16 to
						// 6 and 27 to 17. Boxes 3, 4 and 5 do not move.
						switch(tb_num)
						{
							case 0:
								_TextBox[tb_num+1].Focus();
								break;
							case 1:
								_TextBox[tb_num+1].Focus();
								break;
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
								_TextBox[tb_num+1].Focus();
								break;								
							case 16:
								_TextBox[6].Focus();
								break;								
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
								_TextBox[tb_num+1].Focus();
								break;								
							case 27:
								_TextBox[17].Focus();
								break;								
						}
						break;
					
					case Keys.Up: // ↑キー
						
						// Up mirrors Down: 2→1→0, 6 wraps to 16 and 17 to 27.
						switch(tb_num)
						{
							case 1:
								_TextBox[tb_num-1].Focus();
								break;
							case 2:
								_TextBox[tb_num-1].Focus();
								break;
							case 6:
								_TextBox[16].Focus();
								break;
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
								_TextBox[tb_num-1].Focus();
								break;								
							case 17:
								_TextBox[27].Focus();
								break;								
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
								_TextBox[tb_num-1].Focus();
								break;								
						}
						break;
					case Keys.Right: //→キー

						// Right moves only when the caret is at the end or the whole text is
						// selected: 3 to 4, and across the polyline columns by 11, so 8 goes to 19
						// and 19 back to 8.
						switch(tb_num)
						{
							case 3:
								if(_TextBox[tb_num].SelectionStart == _TextBox[tb_num].TextLength
									|| _TextBox[tb_num].SelectionLength == _TextBox[tb_num].TextLength)
								{
									_TextBox[tb_num+1].Focus();
								}
								break;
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
								if(_TextBox[tb_num].SelectionStart == _TextBox[tb_num].TextLength
									|| _TextBox[tb_num].SelectionLength == _TextBox[tb_num].TextLength)
								{
									_TextBox[tb_num+11].Focus();
								}
								break;								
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
								if(_TextBox[tb_num].SelectionStart == _TextBox[tb_num].TextLength
									|| _TextBox[tb_num].SelectionLength == _TextBox[tb_num].TextLength)
								{
									_TextBox[tb_num-11].Focus();
								}
								break;
						}
						break;
						
					case Keys.Left: //←キー
						
						// Left moves only from caret position 0: 4 to 3, and across the polyline
						// columns by 11.
						switch(tb_num)
						{
							case 4:
								if(_TextBox[tb_num].SelectionStart == 0)
								{
									_TextBox[tb_num-1].Focus();
								}
								break;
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
								if(_TextBox[tb_num].SelectionStart == 0)
								{
									_TextBox[tb_num+11].Focus();
								}
								break;								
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
								if(_TextBox[tb_num].SelectionStart == 0)
								{
									_TextBox[tb_num-11].Focus();
								}
								break;								
						}
						break;
				}
			}
		}

		//********テキストボックスに値を表示する専用のメソッド**************
		void Show_TextBox(int i_num)
		{
			// Writes the stored value of box i_num back as text; PV filter 0 shows "OFF". Polyline
			// text uses third argument 2 in OFF mode, 4 in Linearizer mode and on types 0, 1 and
			// 3, and the channel's digits in multi-bias modes.
			switch(i_num)
			{
				case 0: //PV_Bias
					_TextBox[0].Text = _form1.Convert_disit_to_Text(sub_num, _form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_PV_Bias, 0);
					break;
				case 1: //PV_Filter
					if(_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_PV_Filter == 0)
						{_TextBox[1].Text = "OFF";}
					else
						{_TextBox[1].Text = _form1.Convert_disit_to_Text(99, _form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_PV_Filter, 2);}				
					break;
				case 2: //PV_Slope
					_TextBox[2].Text = _form1.Convert_disit_to_Text(99, _form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_PV_Slope, 5);
					break;
				case 3: //Scaling_Min
					_TextBox[i_num].Text = _form1.Convert_disit_to_Text(sub_num, _form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Min, 0);
					break;
				case 4: //Scaling_Max
					_TextBox[i_num].Text = _form1.Convert_disit_to_Text(sub_num, _form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Max, 0);
					break;
				case 5: //ローカット
					_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Low_Cut, 3);
					break;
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
					switch(_form1.cs51_ProductType_Value)
					{
						case 0: //ET7X
						case 1: //ET7X
						case 3: //ET7X
							//値をﾎﾟｲﾝﾄに変換 桁;99 interger Minus
							_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Polyline[i_num-6], 4);
							break;
						case 2: //Profit5000
						case 4: //Fseries（SR21=22_2 search)
						case 5: //Fseries（SR21=23_2 IO）
						case 6: //ET7X（SR23-FP24)
						case 7: //Fseries（SR23=24_2 search IO）
							switch(_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_Text_Polyline_Mode)
							{
								case "OFF":
									//値をﾎﾟｲﾝﾄに変換 桁;99 interger Minus
									_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Polyline[i_num-6], 2);
									break;
								case "Linearizer":
									//値をﾎﾟｲﾝﾄに変換 桁;99 interger Minus
									_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Polyline[i_num-6], 4);
									break;
								case "PV_MBIAS(PV)":
								case "PV_MBIAS(SV)":
								case "RSV_MBIAS(SV)":
									//値をﾎﾟｲﾝﾄに変換
									_TextBox[i_num].Text = _form1.Convert_disit_to_Text(sub_num, _form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Polyline[i_num-6], 0);
									break;
							}
							break;
					}
					break;			
			}
		}		
		
		//***************** CreataPanel_xxxのみで使われたメソッド群 ************************************
		void Refresh_Input_Range(int Mode)
		{
			int Max_num = 0;
			// Mode 0 fills the range list, 1 selects index 5, 2 shows the stored index, 3 stores
			// the combo's index.
			switch(Mode)
			{
				case 0: //Form生成時
					switch(_form1.cs51_ProductType_Value)
					{
						case 0: //ET7X
						case 1: //ET7X
						case 3: //ET7X
						case 4: //Fseries（SR21=22_2 search)
						case 6: //ET7X（SR23-FP24)
						case 7: //Fseries（SR23=24_2 search IO）
							// Product types 2 and 5 list 63 ranges and the others 61, taken from
							// the start of _form1.Input_Range.
							Max_num = 61;
							break;
						case 2: //Profit5000
						case 5: //Fseries（SR21=23_2 IO）
							Max_num = 63;
							break;
					}
					Range_ComboBox[0].SelectedIndex = -1;
					Range_ComboBox[0].Items.Clear();
					for(int ii=0; ii<Max_num; ii++)
					{
						Range_ComboBox[0].Items.Add(_form1.Input_Range[ii].range);	// Ｉ／Ｐレンジ追加
					}
					// Selection is cleared before the items are replaced, then restored from the
					// stored index.
					Range_ComboBox[0].SelectedIndex = _form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange;
					break;
				case 1: //ｺﾝﾌﾟﾘｰﾄ時
					Range_ComboBox[0].SelectedIndex = 5;
					_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange = 5;
					break;
				case 2: //Set
					Range_ComboBox[0].SelectedIndex = _form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange;
					break;
				case 3: //Read
					_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange = Range_ComboBox[0].SelectedIndex;
					break;
			}
		}
		void Refresh_Unit(int Mode)
		{
			// Mode 0 builds the unit list from the selected range's unitType; an unmatched type
			// leaves the previous list in place.
			switch(Mode)
			{
				case 0://Range変更前、使用可能な単位を呼び出す（DropList更新）。Setで表示のみ更新すると，ユーザーの入力した単位と不一致になる。
					switch(_form1.Input_Range[Range_ComboBox[0].SelectedIndex].unitType)
					{
						case "c":
							Range_ComboBox[1].SelectedIndex = -1;
							Range_ComboBox[1].Items.Clear();
							Range_ComboBox[1].Items.Add("deg.C");
							Range_ComboBox[1].Items.Add("deg.F");
							break;
						case "%":
							Range_ComboBox[1].SelectedIndex = -1;
							Range_ComboBox[1].Items.Clear();
							Range_ComboBox[1].Items.Add("deg.C");
							Range_ComboBox[1].Items.Add("deg.F");
							Range_ComboBox[1].Items.Add("%");
							Range_ComboBox[1].Items.Add("None");
							break;
						case "k":
							Range_ComboBox[1].SelectedIndex = -1;
							Range_ComboBox[1].Items.Clear();
							Range_ComboBox[1].Items.Add(" K");
							break;
					}
					break;
					
				case 1: //Create form時と、万が一、ユーザーが,Range変更で運悪く不一致な単位を選ばせないための強制更新
					if(int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].range, 0,2)) < 71)
					{
						// Codes below 71 get the first listed unit; other codes get index 2, which
						// is "%" in the four-unit list.
						Range_ComboBox[1].SelectedIndex = 0;
					}
					else
					{
						Range_ComboBox[1].SelectedIndex = 2;
					}
					// The stored text, not the index, is what the other modes match against.
					_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_Text_UnitType = Range_ComboBox[1].Text;
					_form1.Update_Unit_Text(sub_num);
					break;
				case 2: //ﾌｧｲﾙ読込時
					// FindString matches the stored text as the start of an item; with no match
					// nothing is selected.
					Range_ComboBox[1].SelectedIndex = Range_ComboBox[1].FindString(_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_Text_UnitType);
					break;
				case 3: //ﾕｰｻﾞｰｺﾝﾄﾛｰﾙ時
					_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_Text_UnitType = Range_ComboBox[1].Text;
					_form1.Update_Unit_Text(sub_num);
					break;
			}
		}
		void Initialize_Scale(int Mode)
		{
			// Mode 0 keeps the stored scale, 1 resets it to 0..1000, 2 reloads it from the range
			// table for the stored unit; every mode then redraws boxes 3 and 4.
			switch(Mode)
			{
				case 0: //ﾌｧｲﾙ読み込み時
					//Do nothing更新は不要
					break;
				case 1: //小数点と単位と熱電対が影響しないレンジ→　リセット
					_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Min = 0;
					_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Max = 1000;
					break;
				case 2: //単位が変更したため、データ登録範囲を変更
					// Unit text outside these cases leaves the scale unchanged.
					switch(_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_Text_UnitType)
					{
						//Case "%" onlyできない場合もある。例　ｵﾌﾟｼｮﾝで%変更するとき。現在のRAngeが熱電対か測温？？？それだけ。
						//つまり、ユーザーが操作した時にここに入ってくる。
						case "deg.C":
						case "%":
						case "None":
						case " K":
							if(int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].range, 0,2)) < 71)
							{
								// For codes below 71 a Short decimal type takes a tenth of the
								// table values; deg.F uses the f columns and every other unit the
								// c columns.
								switch(_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_DecimalType)
								{
									case 0: //ﾉｰﾏﾙ
										_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Min = _form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].cScale_1st;
										_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Max = _form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].cScale_2nd;
										break;
									case 1: //ｼｮｰﾄ
										_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Min = _form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].cScale_1st / 10;
										_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Max = _form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].cScale_2nd / 10;
										break;
								}
							
							}
							else
							{
								_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Min = _form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].cScale_1st;
								_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Max = _form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].cScale_2nd;
							}
							break;
						case "deg.F":
							if(int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].range, 0,2)) < 71)
							{
								switch(_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_DecimalType)
								{
									case 0: //ﾉｰﾏﾙ
										_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Min = _form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].fScale_1st;
										_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Max = _form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].fScale_2nd;
										break;
									case 1: //ｼｮｰﾄ
										_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Min = _form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].fScale_1st / 10;
										_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Max = _form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].fScale_2nd / 10;
										break;
								}
							}
							else
							{
								_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Min = _form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].fScale_1st;
								_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Max 


						 = _form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].fScale_2nd;
							}
							break;
					}
					break;
			}

			//ﾃｷｽﾄ表示
			_TextBox[3].Text =  _form1.Convert_disit_to_Text(sub_num, _form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Min, 0);
			_TextBox[4].Text =  _form1.Convert_disit_to_Text(sub_num, _form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Scale_Max, 0);

			//ｺﾝﾄﾛｰﾙのﾕｰｻﾞｰによる可変設定
			if(int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].range, 0,2)) < 71)
			{
				// Scale boxes are editable only for range codes of 71 and above; lower codes take
				// their scale from the table.
				_TextBox[3].Enabled = false;
				_TextBox[4].Enabled = false;
			}
			else
			{
				_TextBox[3].Enabled = true;
				_TextBox[4].Enabled = true;
			}
		}
		public void Refresh_Decimal_Point(int Mode)
		{
			// Mode 0 builds the list, disabled for codes below 71; 1 loads the range's default for
			// the stored unit; 2 shows the stored value; 3 stores the user's choice.
			switch(Mode)
			{
				case 0:
					//DropDownListｺﾝﾗ選択時に使用可能なｺﾝﾎﾞﾎﾞｯｸｽを設定
					Range_ComboBox[2].SelectedIndex = -1;
					Range_ComboBox[2].Items.Clear();
					// List index equals the number of digits after the point, from XXXXX. at 0 to
					// X.XXXX at 4.
					Range_ComboBox[2].Items.Add("XXXXX.");
					Range_ComboBox[2].Items.Add("XXXX.X");
					Range_ComboBox[2].Items.Add("XXX.XX");
					Range_ComboBox[2].Items.Add("XX.XXX");
					Range_ComboBox[2].Items.Add("X.XXXX");

					//ｺﾝﾄﾛｰﾙのﾕｰｻﾞｰによる可変設定
					if(int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].range, 0,2)) < 71)
					{
						//熱電対や測温抵抗体のレンジに合う温度タイプでﾕｰｻﾞｰ設定変更できます
						Range_ComboBox[2].Enabled = false;
					}
					else
					{
						Range_ComboBox[2].Enabled = true;
					}
					break;
				case 1: //InputRange or 温度単位が変更する時
					switch(_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_Text_UnitType)
					{
						case "deg.C":
						case "%":
						case "None":
						case " K":
							Range_ComboBox[2].SelectedIndex = _form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].cDecimalPointType;
							break;
						case "deg.F":
							Range_ComboBox[2].SelectedIndex = _form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].fDecimalPointType;
							break;
					}
					_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_DecimalPoint = Range_ComboBox[2].SelectedIndex;
					break;
				case 2: //ファイル読込時
					// The stored point includes the decimal type, so the list shows point minus
					// type: a stored 2 with Short (1) shows index 1, XXXX.X.
					_form1.Real_DecimalPoint_CH[sub_num] = _form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_DecimalPoint - _form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_DecimalType ;
					Range_ComboBox[2].SelectedIndex = _form1.Real_DecimalPoint_CH[sub_num];	// ｺﾝﾎﾞﾎﾞｯｸｽの値を前回値に
					//ｺﾝﾄﾛｰﾙのﾕｰｻﾞｰによる可変設定
					if(int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].range, 0,2)) < 71)
					{
						//熱電対や測温抵抗体のレンジに合う温度タイプでﾕｰｻﾞｰ設定変更できます
						Range_ComboBox[2].Enabled = false;
					}
					else
					{
						Range_ComboBox[2].Enabled = true;
					}
					break;
				case 3: //ﾕｰｻﾞｰｺﾝﾄﾛｰﾙ時
					Pre_DecimalPoint[sub_num]= _form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_DecimalPoint ;
					// Inverse of mode 2: the list index plus the decimal type is stored, with the
					// values around the change kept in Pre_DecimalPoint and Now_DecimalPoint.
					_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_DecimalPoint = Range_ComboBox[2].SelectedIndex + _form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_DecimalType;
					Now_DecimalPoint[sub_num]= _form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_DecimalPoint ;
					break;
			}
		}
		void Refresh_Decimal_Type(int Mode)
		{
			// Mode 0 builds Normal/Short and enables it only for codes below 71; mode 1 refines
			// the enable; 2 shows, 3 records a user change, 4 resets to Normal.
			switch(Mode)
			{
				case 0: //Formの作成時
					Range_ComboBox[3].SelectedIndex = -1;
					Range_ComboBox[3].Items.Clear();
					Range_ComboBox[3].Items.Add("Normal");
					Range_ComboBox[3].Items.Add("Short");

					if(int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].range, 0,2)) < 71)
					{
						_Label[27].Enabled = true;
						_Label[27].BackColor = _form1.lbl_Color;
						Range_ComboBox[3].Enabled = true;
					}
					else
					{
						_Label[27].Enabled = false;
						_Label[27].BackColor = System.Drawing.Color.Gainsboro;
						Range_ComboBox[3].Enabled = false;
					}
					break;
				case 1: //InputRange or 温度単位が変更する時
					
					//ｺﾝﾄﾛｰﾙのﾕｰｻﾞｰによる可変設定
					if(int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].range, 0,2)) < 71)
					{//対象熱電対または測温体
						//熱電対や測温抵抗体のレンジに合う温度タイプでﾕｰｻﾞｰ設定変更できます						
						if(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].fDecimalPointType == 0 && _form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_Text_UnitType == "deg.F")
						{//対象熱電対または測温体だが、モードしかない場合
							// Short is unavailable in deg.F when the range's f decimal point is
							// already 0, and for CH2 when cs01_RadioButton_SelectIndex_Input is 1
							// or less.
							_Label[27].Enabled = false;
							_Label[27].BackColor = System.Drawing.Color.Gainsboro;
							Range_ComboBox[3].Enabled = false;
						}
						else
						{////対象熱電対または測温体かつ、モードしかない場合以外
							//対象熱電対または測温体、モードしかない場合以外+2チャンネル仕様
							if(_form1.cs01_RadioButton_SelectIndex_Input <= 1 && sub_num == 1)//2チャンネル仕様で2CHの場合
							{
								_Label[27].Enabled = false;
								_Label[27].BackColor = System.Drawing.Color.Gainsboro;
								Range_ComboBox[3].Enabled = false;
							}
							else
							{
								//2ch+CH1の場合
								_Label[27].Enabled = true;
								_Label[27].BackColor = _form1.lbl_Color;
								Range_ComboBox[3].Enabled = true;
							}
						}
					}
					else
					{
						_Label[27].Enabled = false;
						_Label[27].BackColor = System.Drawing.Color.Gainsboro;
						Range_ComboBox[3].Enabled = false;
					}	
					break;
				case 2:
					Range_ComboBox[3].SelectedIndex = _form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_DecimalType;
					break;
				//Normal or Short 選択の時
				case 3:
					// Pre_DecimalType and Now_DecimalType let the range combo handler tell Normal
					// to Short from Short to Normal.
					Pre_DecimalType[sub_num] = _form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_DecimalType;
					_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_DecimalType = Range_ComboBox[3].SelectedIndex;
					Now_DecimalType[sub_num] = _form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_DecimalType;
 					break;
				case 4:
					Range_ComboBox[3].SelectedIndex = 0;
					_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_DecimalType = 0;
					break;
			}
		}
		void Refresh_CJ(int Mode)
		{
			// CJ can be changed only for range codes below 31; mode 1 does nothing.
			switch(Mode)
			{
				case 0: //Formの作成時
					Range_ComboBox[4].SelectedIndex = -1;
					Range_ComboBox[4].Items.Clear();
					Range_ComboBox[4].Items.Add("Internal");
					Range_ComboBox[4].Items.Add("External");
					if(int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].range, 0,2)) < 31)
					{
						_Label[29].Enabled = true;
						_Label[29].BackColor = _form1.lbl_Color;
						Range_ComboBox[4].Enabled = true;
					}
					else
					{
						_Label[29].Enabled = false;
						_Label[29].BackColor = System.Drawing.Color.Gainsboro;
						Range_ComboBox[4].Enabled = false;
					}
					break;				
				case 1: //ﾃﾞｰﾀ設定状態選択時
					break;
				case 2: //ファイル読込時
					Range_ComboBox[4].SelectedIndex = _form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_CJ;
					break;
				case 3: //変更時
					_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_CJ = Range_ComboBox[4].SelectedIndex;
					break;
				case 4: //Initialズ時
					Range_ComboBox[4].SelectedIndex = 0;
					_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_CJ = 0;
					break;
			}
		}
		/// <summary>
		/// Resets bias 0, filter 0, slope 1000 and low cut 10, and sets which controls can be
		/// edited for the stored range.
		/// </summary>
		void Initialize_cs03()
		{
			//ｺﾝﾄﾛｰﾙのﾕｰｻﾞｰによる可変設定
			if(int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].range, 0,2)) < 71)
			{
				//熱電対や測温抵抗体のレンジの場合
				//PVスロープ
				_Label[3].Enabled = false;
				_Label[3].BackColor = System.Drawing.Color.Gainsboro;
				_TextBox[2].Enabled = false;
			}
			else
			{
				// With cs01_RadioButton_SelectIndex_Input at 1 the slope controls keep their
				// current state.
				if(_form1.cs01_RadioButton_SelectIndex_Input == 1) //2chｵﾌﾟｼｮﾝの時は除外
				{
				}
				else
				{
					_Label[3].Enabled = true;
					_Label[3].BackColor = _form1.lbl_Color;
					_TextBox[2].Enabled = true;
				}
			}
			_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_PV_Bias = 0;
			Show_TextBox(0);
			_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_PV_Filter = 0;
			Show_TextBox(1);
			_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_PV_Slope = 1000;//RAM化するとき格納できるように初期化
			Show_TextBox(2);

			if(int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].range, 0,2)) < 71)
			{
				//熱電対や測温抵抗体のレンジの場合
				//小数点設定
				_Label[26].Enabled = false;
				_Label[27].Enabled = true;
			}
			else
			{
				//小数点設定
				_Label[26].Enabled = true;
				_Label[27].Enabled = false;
			}
			_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_Low_Cut = 10;//データ打ち込み時に必要 ER30...AA+80002=“Setting low cut value”
			Show_TextBox(5);
			
			//開平機能
			_Label[6].Enabled = false;
			_Label[6].BackColor = System.Drawing.Color.Gainsboro;
			_Label[7].Enabled = false;
			_Label[7].BackColor = System.Drawing.Color.Gainsboro;
			_TextBox[5].Enabled = false;
			Refresh_Kaiping_Function();

			//Polylineﾓｰﾄﾞ
			if(int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].range, 0,2)) < 71)
			{
				switch(_form1.cs51_ProductType_Value)
				{
					case 0: //ET7X
					case 1: //ET7X
					case 3: //ET7X
						break;
					case 2: //Profit5000
					case 4: //Fseries（SR21=22_2 search)
					case 5: //Fseries（SR21=23_2 IO）
					case 6: //ET7X（SR23-FP24)
					case 7: //Fseries（SR23=24_2 search IO）
						_Label[8].Text = Properties.Resources.id_cs03_MultiBias; //マルチバイアス
						_form1.dummy_txt = "マルチバイアス";
						break;
				}
			}
			else
			{
				switch(_form1.cs51_ProductType_Value)
				{
					case 0: //ET7X
					case 1: //ET7X
					case 3: //ET7X
						break;
					case 2: //Profit5000
					case 4: //Fseries（SR21=22_2 search)
					case 5: //Fseries（SR21=23_2 IO）
					case 6: //ET7X（SR23-FP24)
					case 7: //Fseries（SR23=24_2 search IO）
						_Label[8].Text = Properties.Resources.id_cs03_Mode;	//モード
						_form1.dummy_txt = "モード";
						break;
				}
			}
		}
		/// <summary>
		/// Index 0 (OFF) disables the low cut label, percent label and box.
		/// </summary>
		void Refresh_Kaiping_Function()
		{
			//開平演算の初期化
			if(_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_Kaiping_Function == 0)
			{
				//OFFの時
				_Label[6].Enabled = false;
				_Label[6].BackColor = System.Drawing.Color.Gainsboro;
				//％
				_Label[7].Enabled = false;
				_Label[7].BackColor = System.Drawing.Color.Gainsboro;
				//ローカット設定
				_TextBox[5].Enabled = false;
			}
			else
			{
				//開平演算の時
				_Label[6].Enabled = true;
				_Label[6].BackColor = _form1.lbl_Color;
				//％
				_Label[7].Enabled = true;
				_Label[7].BackColor = _form1.lbl_Color;
				//ローカット設定
				_TextBox[5].Enabled = true;
			}
		}
		/// <summary>
		/// Rebuilds the polyline mode list from product type, range code and remote SV selection,
		/// then reselects the stored mode, falling back to OFF.
		/// </summary>
		void Refresh_Polyline_Mode()
		{
			int ii;
			switch(_form1.cs51_ProductType_Value)
			{
				case 0: //ET7X
				case 1: //ET7X
				case 3: //ET7X
					if(int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].range, 0,2)) < 71)
					{
						// Types 0, 1 and 3 with a code below 71 offer only OFF and disable the
						// whole group.
						_GroupBox[3].Enabled = false;
						_GroupBox[3].ForeColor = System.Drawing.Color.Gray;
						_Label[8].Enabled = false;
						_Label[8].BackColor = System.Drawing.Color.Gainsboro;
						_ComboBox[1].SelectedIndex = -1;
						_ComboBox[1].Items.Clear();
						_ComboBox[1].Items.Add("OFF");
						_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_Text_Polyline_Mode = "OFF";
						_ComboBox[1].SelectedIndex = _ComboBox[1].FindString(_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_Text_Polyline_Mode);
						_ComboBox[1].Enabled = false;
					}
					else
					{
						_GroupBox[3].Enabled = true;
						_GroupBox[3].ForeColor = System.Drawing.Color.Black;
						_Label[8].Enabled = true;
						_Label[8].BackColor = _form1.lbl_Color;
						_ComboBox[1].SelectedIndex = -1;
						_ComboBox[1].Items.Clear();
						_ComboBox[1].Items.Add("OFF");
						_ComboBox[1].Items.Add("ON");
						if(_ComboBox[1].FindString(_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_Text_Polyline_Mode) != -1)
						{
							_ComboBox[1].SelectedIndex = _ComboBox[1].FindString(_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_Text_Polyline_Mode);
						}
						else
						{
							_ComboBox[1].SelectedIndex = 0;
							_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_Text_Polyline_Mode = "OFF";
						}
						_ComboBox[1].Enabled = true;

					}
					break;
				case 2: //Profit5000
				case 4: //Fseries（SR21=22_2 search)
				case 5: //Fseries（SR21=23_2 IO）
				case 6: //ET7X（SR23-FP24)
				case 7: //Fseries（SR23=24_2 search IO）
					_ComboBox[1].SelectedIndex = -1;
					_ComboBox[1].Items.Clear();
					if(int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].range, 0,2)) < 71)
					{
						_ComboBox[1].Items.Add("OFF");
						_ComboBox[1].Items.Add("PV_MBIAS(PV)");
						_ComboBox[1].Items.Add("PV_MBIAS(SV)");
						switch(_form1.cs51_ProductType_Value)
						{
							case 2: //Profit5000
							case 4: //Fseries（SR21=22_2 search)
							case 5: //Fseries（SR21=23_2 IO）
								// RSV_MBIAS(SV) is offered only on types 2, 4 and 5 when element 3
								// of cs01_ComboBox_Text_ProductCode parses below 31: for CH1 with
								// remote SV selection 0 or 1, for CH2 with 2 or 3, for both with 4
								// or 5.
								if(int.Parse(_form1.cs01_ComboBox_Text_ProductCode[3]) <31)
								{
									switch(_form1.cs04_ComboBox_SelectIndex_RemoteSV[1])
									{
										case 0:
										case 1:
											switch(sub_num)
											{
												case 0:
													_ComboBox[1].Items.Add("RSV_MBIAS(SV)");
													break;
												}
											break;
										case 2:
										case 3:
											switch(sub_num)
											{
												case 1:
													_ComboBox[1].Items.Add("RSV_MBIAS(SV)");
													break;
											}
											break;
										case 4:
										case 5:
											_ComboBox[1].Items.Add("RSV_MBIAS(SV)");
											break;
									}
								}
								break;
						}
					}
					else
					{
						// Codes of 71 and above also offer Linearizer, second in the list.
						_ComboBox[1].Items.Add("OFF");
						_ComboBox[1].Items.Add("Linearizer");
						_ComboBox[1].Items.Add("PV_MBIAS(PV)");
						_ComboBox[1].Items.Add("PV_MBIAS(SV)");
						switch(_form1.cs51_ProductType_Value)
						{
							case 2: //Profit5000
							case 4: //Fseries（SR21=22_2 search)
							case 5: //Fseries（SR21=23_2 IO）
								if(int.Parse(_form1.cs01_ComboBox_Text_ProductCode[3]) <31)
								{
									switch(_form1.cs04_ComboBox_SelectIndex_RemoteSV[1])
									{
										case 0:
										case 1:
											switch(sub_num)
											{
												case 0:
													_ComboBox[1].Items.Add("RSV_MBIAS(SV)");
													break;
												}
											break;
										case 2:
										case 3:
											switch(sub_num)
											{
												case 1:
													_ComboBox[1].Items.Add("RSV_MBIAS(SV)");
													break;
											}
											break;
										case 4:
										case 5:
											_ComboBox[1].Items.Add("RSV_MBIAS(SV)");
											break;
									}
								}
								break;
						}
					}
					// A stored mode missing from the new list is replaced by OFF in the settings
					// as well.
					if(_ComboBox[1].FindString(_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_Text_Polyline_Mode) != -1)
					{
						_ComboBox[1].SelectedIndex = _ComboBox[1].FindString(_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_Text_Polyline_Mode);
					}
					else
					{
						_ComboBox[1].SelectedIndex = 0;
						_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_Text_Polyline_Mode = "OFF";
					}
					break;
			}

			// In OFF mode the row labels and all 22 value boxes are disabled.
			if(_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_Text_Polyline_Mode == "OFF")
			{
				for(ii=10;ii<=20;ii++)
				{
					_Label[ii].Enabled = false;
					_Label[ii].BackColor = System.Drawing.Color.Gainsboro;
				}
				for(ii=0;ii<22;ii++)
				{
					_TextBox[ii+6].Enabled = false;
				}
			}
			else
			{
				for(ii=10;ii<=20;ii++)
				{
					_Label[ii].Enabled = true;
					_Label[ii].BackColor = _form1.lbl_Color;
				}
				for(ii=0;ii<22;ii++)
				{
					_TextBox[ii+6].Enabled = true;
				}
			}
		}
		void Refresh_PV_Compensation(int mode)
		{
			// Mode 0 resets bias, filter and slope to 0, 0 and 1000; mode 1 only redisplays the
			// stored values.
			switch(mode)
			{
				case 0:
					//PV補正設定の初期化
						_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_PV_Bias = 0;
						Show_TextBox(0);
						_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_PV_Filter = 0;
						Show_TextBox(1);
						_form1.cs03_Sub_UNIT_RANGE[sub_num].TextBox_Value_PV_Slope = 1000;//RAM化するとき格納できるように初期化
						Show_TextBox(2);
					break;
				case 1:
					//Uploadの設定に対応した表示をする
					Show_TextBox(0);
					Show_TextBox(1);
					Show_TextBox(2);
					break;
			}
			
			// In the two-channel mode the whole group is disabled for both channels.
			if(_form1.cs01_RadioButton_SelectIndex_Input == 1)
			{
				//2チャンネル仕様の場合
				_GroupBox[0].Enabled = false;
				_GroupBox[0].ForeColor = System.Drawing.Color.Gray;
			}
			else
			{
				//2チャンネル仕様以外の場合
				_GroupBox[0].Enabled = true;
				_GroupBox[0].ForeColor = System.Drawing.Color.Black;
				// Slope is editable only for codes of 71 and above.
				if(int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].range, 0,2)) < 71)
				{
					//熱電対や測温抵抗体のレンジの場合
					//PVスロープ
					_Label[3].Enabled = false;
					_TextBox[2].Enabled = false;
				}
				else
				{
					//PVスロープ
					_Label[3].Enabled = true;
					_TextBox[2].Enabled = true;
				}
			}
		}
		void Refresh_Measurement_Range()
		{
			// In the two-channel mode CH2's measurement group is disabled, since CH2 takes CH1's
			// settings.
			if(_form1.cs01_RadioButton_SelectIndex_Input == 1 && sub_num == 1) 
			{
				_GroupBox[1].Enabled = false;
				_GroupBox[1].ForeColor = System.Drawing.Color.Gray;
			}
			else
			{
				_GroupBox[1].Enabled = true;
				_GroupBox[1].ForeColor = System.Drawing.Color.Black;
			}
			
			// The range list and selection come first because Refresh_Unit(0) reads
			// Range_ComboBox[0].SelectedIndex; each list is built before its stored selection is
			// shown.
			Refresh_Input_Range(0);
			Refresh_Unit(0);
			Refresh_Unit(2);
			Refresh_Decimal_Type(0);
			Refresh_Decimal_Type(1);
			Refresh_Decimal_Type(2);
			Refresh_Decimal_Point(0);
			Refresh_Decimal_Point(2);
			// Mode 0 keeps the stored scale and only redraws it.
			Initialize_Scale(0);
			Refresh_CJ(0);
			Refresh_CJ(2);
			
			//ｺﾝﾄﾛｰﾙのﾕｰｻﾞｰによる可変設定
			if(Range_ComboBox[3].Enabled == true)
			{
				_Label[27].Enabled = true;
			}
			else
			{
				_Label[27].Enabled = false;
			}
			// Repeats Refresh_CJ(0)'s test so the label and combo agree.
			if(int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].range, 0,2)) < 31
				&& Range_ComboBox[4].Enabled == true)
			{
				//熱電対のﾕｰｻﾞｰによる熱電対外部基準接点補償可変設定
				_Label[29].Enabled = true;
				Range_ComboBox[4].Enabled = true;
			}
			else
			{
				_Label[29].Enabled = false;
				Range_ComboBox[4].Enabled = false;
			}
		}
		void Refresh_SQ_Root(int mode)
		{
			// Square root is forced OFF and disabled for CH2 in the two-channel mode and for codes
			// below 71; on other ranges only mode 0 resets it.
			if(_form1.cs01_RadioButton_SelectIndex_Input == 1 && sub_num == 1) 
			{
				//2CHも共通：開平演算設定のグループボックス
				_GroupBox[2].Enabled = false;
				_GroupBox[2].ForeColor = System.Drawing.Color.Gray;
				_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_Kaiping_Function = 0;
				_ComboBox[0].SelectedIndex = 0;
				Show_TextBox(5);
			}
			else if(int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].range, 0,2)) < 71)
			{
				//熱電対と測温体
				_GroupBox[2].Enabled = false;
				_GroupBox[2].ForeColor = System.Drawing.Color.Gray;
				_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_Kaiping_Function = 0;
				_ComboBox[0].SelectedIndex = 0;
				Show_TextBox(5);
			}
			else
			{
				_GroupBox[2].Enabled = true;
				_GroupBox[2].ForeColor = System.Drawing.Color.Black;
				switch(mode)
				{
					case 0:
						_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_Kaiping_Function = 0;
						_ComboBox[0].SelectedIndex = 0;
						break;
					case 1:
						_ComboBox[0].SelectedIndex = _form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_Kaiping_Function;
						break;
				}
				//開平演算の初期化
				if(_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_Kaiping_Function == 0)
				{
					//OFFの時
					_Label[6].Enabled = false;
					_Label[7].Enabled = false;
					//ローカット設定
					_TextBox[5].Enabled = false;
				}
				else
				{
					//開平演算の時
					_Label[6].Enabled = true;
					_Label[7].Enabled = true;
					//ローカット設定
					_TextBox[5].Enabled = true;
				}
				Show_TextBox(5);
			}		
		}
		void Refresh_Polyline()
		{
			//Polylineﾓｰﾄﾞ
			if(_form1.cs01_RadioButton_SelectIndex_Input == 1 && sub_num == 1)  //2チャンネル仕様で2チャンネル時は除外
			{
				// CH2 in the two-channel mode shows only OFF; the stored mode text is not changed.
				_GroupBox[3].Enabled = false;
				_ComboBox[1].SelectedIndex = -1;
				_ComboBox[1].Items.Clear();
				_ComboBox[1].Items.Add("OFF");
				_ComboBox[1].SelectedIndex = 0;
			}
			else
			{
				switch(_form1.cs51_ProductType_Value)
				{
					case 0: //ET7X
					case 1: //ET7X
					case 3: //ET7X
						break;
					case 2: //Profit5000
					case 4: //Fseries（SR21=22_2 search)
					case 5: //Fseries（SR21=23_2 IO）
					case 6: //ET7X（SR23-FP24)
					case 7: //Fseries（SR23=24_2 search IO）
						
						// Types 2, 4, 5, 6 and 7 enable the group except for CH2 when
						// cs01_RadioButton_SelectIndex_Input is 1 or less; types 0, 1 and 3 leave
						// that to Refresh_Polyline_Mode.
						if(_form1.cs01_RadioButton_SelectIndex_Input >= 2 || (_form1.cs01_RadioButton_SelectIndex_Input <= 1 && sub_num == 0))
						{
							_GroupBox[3].Enabled = true;
						}
						break;
				}
				Refresh_Polyline_Mode();
				_ComboBox[1].SelectedIndex = _ComboBox[1].FindString(_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_Text_Polyline_Mode);
			}
			switch(_form1.cs51_ProductType_Value)
			{
				case 0: //ET7X
				case 1: //ET7X
				case 3: //ET7X
					_GroupBox[3].Text = Properties.Resources.id_cs03_Polyline_Setting; //折線近似演算
					_form1.dummy_txt = "折線近似演算の設定";
					_Label[8].Text = Properties.Resources.id_cs03_Mode;	//モード
					_form1.dummy_txt = "モード";
					break;
				case 2: //Profit5000
				case 4: //Fseries（SR21=22_2 search)
				case 5: //Fseries（SR21=23_2 IO）
				case 6: //ET7X（SR23-FP24)
				case 7: //Fseries（SR23=24_2 search IO）
					_GroupBox[3].Text = Properties.Resources.id_cs03_Polyline_MultiBias_Setting;//折線近似演算／マルチバイアスの設定
					_form1.dummy_txt = "折線近似演算／マルチバイアスの設定";
					// Label 8 reads multi-bias for codes below 71 and mode otherwise.
					if(int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_num].ComboBox_SelectIndex_InputRange].range, 0,2)) < 71)
						{_Label[8].Text = Properties.Resources.id_cs03_MultiBias; _form1.dummy_txt = "マルチバイアス";}//マルチバイアス
					else
						{_Label[8].Text = Properties.Resources.id_cs03_Mode; _form1.dummy_txt = "モード";} //モード
					break;
			}

			//ﾃｷｽﾄﾎﾞｯｸｽの初期化
			for(int ii=0;ii<22;ii++)
			{
				Show_TextBox(ii+6);
			}
		}
		public void Initialize_Sub_UNIT_RANGE(int num)
		{
			// Switches the panel to channel num (0 or 1) and reloads every control from that
			// channel's stored settings.
			sub_num = num;
			// Lowered so the combo LostFocus handlers ignore selections set during the reload;
			// raised only after Refresh_Polyline.
			Create_Panel_Complete_flg = false;
			_Label[0].Text = "UNIT / RANGE_CH"+(num+1).ToString();
			_Label[4].Text = _form1.cs03_Sub_UNIT_RANGE[sub_num].Unit_Text;
			Refresh_PV_Compensation(1);
			Refresh_Measurement_Range();
			Refresh_SQ_Root(1);
			Refresh_Polyline();
			Create_Panel_Complete_flg = true;
		}
	}
}
