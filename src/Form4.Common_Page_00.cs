/*
 * Lays out one printed settings page from values held on _form1, drawing every label and value
 * through Draw_Text at a section origin (Ref_Pos_X/Ref_Pos_Y) plus fixed offsets. The page runs
 * top to bottom: product model code and remarks, the comment, a block chosen by
 * cs01_RadioButton_SelectIndex_Input, the CH1/CH2 range table, the polyline mode row, and an
 * 11-row An/Bn table. Ref_Pos_X, Ref_Pos_Y, Pos_X, Pos_Y and tmp_Text are class fields shared by
 * every step, so each section resets its origin before use and each value is put into tmp_Text
 * just before it is drawn. Cells that do not apply to the current input selection, product type or
 * range code print "---".
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using ParameterAssistant.Properties;

namespace ParameterAssistant
{
	public partial class Form4 : Form
	{
		/// <summary>
		/// Draws onto the PrintPageEventArgs it is given and returns nothing; it does not set
		/// e.HasMorePages. Many cells rest on int.Parse of the first two characters of the selected
		/// Input_Range entry, which throws if those characters are not an integer. Indexing
		/// Input_Range and cs03_Sub_UNIT_RANGE by combo indexes throws if an index is out of range.
		/// </summary>
		private void Common_Page_00(PrintPageEventArgs e)
		{
		    //************************************************************//
		    // ********** (0) Pase設定情報
            Ref_Pos_X = 90;
            Ref_Pos_Y = 75;

		    // The title sits at (90, 75). The model code pieces are drawn 50 units lower, from a
		    // second origin whose X is reset to 0.
		    Pos_X = Ref_Pos_X;
		    Pos_Y = Ref_Pos_Y;
		    Draw_Text(Resources.id_form4_Product_Model_Code, Pos_X, Pos_Y, 0, e, 0);
            // dummy_txt receives the Japanese wording of the label just drawn. Nothing in this
            // method reads it back, and it does not change what is printed.
            _form1.dummy_txt = "製品型式コード"; // 確認用

		    // Maps the product type to the model prefix; types 4 and 5 print the same prefix. A
		    // value outside 0–7 matches no case and leaves tmp_Text as it was before this switch.
		    switch (_form1.cs51_ProductType_Value)
		    {
		        case 0:
		            tmp_Text = "SR23-";
		            break;
		        case 2:
		            tmp_Text = "SR23A-";
		            break;
		        case 4:
		            tmp_Text = "SR23_LGT-";
		            break;
                case 5:
                    tmp_Text = "SR23_LGT-";
                    break;
		        case 1:
		            tmp_Text = "FP23-";
		            break;
		        case 3:
		            tmp_Text = "FP23A-";
		            break;
		        case 6:
		            tmp_Text = "FP23_LG-";
		            break;
		        case 7:
		            tmp_Text = "FP23A_G-";
		            break;
		    }

		    Ref_Pos_X = 0;
		    Ref_Pos_Y = 75;
            
            // With the origin X at 0, offsets here are absolute. The prefix sits at (100, 125).
            // The nine code pieces follow on Y 125 at X 200, 240 and 280, then every 35 units from
            // 320 to 495.
            Pos_X = Ref_Pos_X + 100;
		    Pos_Y = Ref_Pos_Y + 50;
		    Draw_Text(tmp_Text, Pos_X, Pos_Y, 90, e, 20);

            // 変換モード(①)
            tmp_Text = _form1.cs01_ComboBox_Text_ProductCode[0];
		    // Indexes 0 through 8 of cs01_ComboBox_Text_ProductCode are read in order, one per
		    // code piece, so the array needs at least nine entries.
		    Pos_X = Ref_Pos_X + 200;
		    Pos_Y = Ref_Pos_Y + 50;
		    Draw_Text(tmp_Text, Pos_X, Pos_Y, 30, e, 10);

            // キーボード(②)
            tmp_Text = _form1.cs01_ComboBox_Text_ProductCode[1];
		    Pos_X = Ref_Pos_X + 240;
		    Pos_Y = Ref_Pos_Y + 50;
		    Draw_Text(tmp_Text, Pos_X, Pos_Y, 30, e, 10);

            // 運転スイッチ(③)
            tmp_Text = _form1.cs01_ComboBox_Text_ProductCode[2];
		    Pos_X = Ref_Pos_X + 280;
		    Pos_Y = Ref_Pos_Y + 50;
		    Draw_Text(tmp_Text, Pos_X, Pos_Y, 30, e, 10);

            // 動作モード(④)
            tmp_Text = _form1.cs01_ComboBox_Text_ProductCode[3];
		    Pos_X = Ref_Pos_X + 320;
		    Pos_Y = Ref_Pos_Y + 50;
		    Draw_Text(tmp_Text, Pos_X, Pos_Y, 25,e, 10);

            // 自動/手動切替開始(⑤)
            tmp_Text = _form1.cs01_ComboBox_Text_ProductCode[4];
		    Pos_X = Ref_Pos_X + 355;
		    Pos_Y = Ref_Pos_Y + 50;
		    Draw_Text(tmp_Text, Pos_X, Pos_Y, 25,e, 10);

            // 電源周波数(⑥)
            tmp_Text = _form1.cs01_ComboBox_Text_ProductCode[5];
		    Pos_X = Ref_Pos_X + 390;
		    Pos_Y = Ref_Pos_Y + 50;
		    Draw_Text(tmp_Text, Pos_X, Pos_Y, 25,e, 10);

            // 供給電源(⑦)
            tmp_Text = _form1.cs01_ComboBox_Text_ProductCode[6];
		    Pos_X = Ref_Pos_X + 425;
		    Pos_Y = Ref_Pos_Y + 50;
		    Draw_Text(tmp_Text, Pos_X, Pos_Y, 25, e, 10);

            // リモートアラーム(⑧)
            tmp_Text = _form1.cs01_ComboBox_Text_ProductCode[7];
            Pos_X = Ref_Pos_X + 460;
		    Pos_Y = Ref_Pos_Y + 50;
		    Draw_Text(tmp_Text, Pos_X, Pos_Y, 25, e, 10);

            // W-RY出力許可(⑨)
            tmp_Text = _form1.cs01_ComboBox_Text_ProductCode[8];
            Pos_X = Ref_Pos_X + 495;
		    Pos_Y = Ref_Pos_Y + 50;
		    Draw_Text(tmp_Text, Pos_X, Pos_Y, 25, e, 10);

            // 特記事項
		    if (_form1.cs01_Label_Text_Remarks != "")
		    {
		        // The remarks heading and text are drawn only when the remarks label is not the
		        // empty string. They go in a column at X 555, to the right of the last code piece,
		        // with the heading on Y 100 and the text on Y 125, level with the code row.
		        Pos_X = Ref_Pos_X + 90 + 465;
		        Pos_Y = Ref_Pos_Y + 25;
		        Draw_Text(Resources.id__Bullet_Mark + Resources.id_cs01_Remarks, Pos_X, Pos_Y, 100, e, 1);
                _form1.dummy_txt = "■特記事項コメント"; // 確認用

		        tmp_Text = _form1.cs01_Label_Text_Remarks;
		        Pos_X = Ref_Pos_X + 90 + 465;
		        Pos_Y = Ref_Pos_Y + 50;
		        Draw_Text(tmp_Text, Pos_X, Pos_Y, 25, e, 1);
		    }

		    //************************************************************//
		    // ********** (1) 共通基本設定

            // **** コメント
            Ref_Pos_X = 90;
		    Ref_Pos_Y = 160;

		    // The comment heading is at (90, 160). The comment text goes at (190, 180) and is
		    // drawn as one string whatever its length.
		    Pos_X = Ref_Pos_X;
		    Pos_Y = Ref_Pos_Y;
		    Draw_Text(Resources.id__Bullet_Mark + Resources.id_cs01_Comment, Pos_X, Pos_Y, 100, e, 1);
            _form1.dummy_txt = "■コメント"; // 確認用

		    Pos_X = Ref_Pos_X + 100;
		    Pos_Y = Ref_Pos_Y + 20;
		    Draw_Text(_form1.cs01_TextBox_Comment_Text, Pos_X, Pos_Y, 100, e, 1);

		    // 入力種類
		    switch (_form1.cs01_RadioButton_SelectIndex_Input)
		    {
		        // Case 1 prints the two-input calculation block at origin (90, 275): heading, PV
		        // mode, scale-over mode, an optional DEV scale row, then an INPUT1/INPUT2 grid of
		        // bias, filter and slope on a second origin. The range table below tests for input
		        // != 1 on its CH1 bias, filter and slope cells, so for this case those values
		        // appear only here.
		        case 1:
		            // ********* (2-1) 二入力演算
		            Ref_Pos_X = 90;
		            Ref_Pos_Y = 275;

		            // The heading is at Y 275, the two-input sub-heading at Y 325, PV_MODE at Y
		            // 350 and SO_MODE at Y 375. Labels are at X 90 and values at X 190.
		            Pos_X = Ref_Pos_X;
		            Pos_Y = Ref_Pos_Y;
		            Draw_Text("UNIT / RANGE", Pos_X, Pos_Y, 100, e, 0);
                    _form1.dummy_txt = "単位測定レンジ"; // 確認用

		            Pos_X = Ref_Pos_X;
		            Pos_Y = Ref_Pos_Y+50;
		            Draw_Text(Resources.id__Bullet_Mark + Resources.id_cs02_2in_Calc, Pos_X, Pos_Y, 100, e, 1);
                    _form1.dummy_txt = "■二入力関連"; // 確認用

		            // PV_MODE
		            Pos_X = Ref_Pos_X;
		            Pos_Y = Ref_Pos_Y + 75;
		            Draw_Text("PV_MODE", Pos_X, Pos_Y, 100, e, 1);

		            // PV mode indexes 0–4 map to MAX, MIN, AVE, DEV and PV in that order. Any
		            // other index leaves tmp_Text holding its previous text.
		            switch (_form1.cs02_Unit_Range[0].ComboBox_SelectIndex_PV_Mode)
		            {
		                case 0:
		                    tmp_Text = "MAX";
		                    break;
		                case 1:
		                    tmp_Text = "MIN";
		                    break;
		                case 2:
		                    tmp_Text = "AVE";
		                    break;
		                case 3:
		                    tmp_Text = "DEV";
		                    break;
		                case 4:
		                    tmp_Text = "PV";
		                    break;
		            }

		            Pos_X = Ref_Pos_X + 100;
		            Pos_Y = Ref_Pos_Y + 75;
		            if (_form1.cs01_RadioButton_SelectIndex_Input == 1)
		            {
		                Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
		            }
		            else
		            {
		                Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
		            }

                    
		            // Scale_Over
		            Pos_X = Ref_Pos_X;
		            Pos_Y = Ref_Pos_Y + 100;
		            Draw_Text("SO_MODE", Pos_X, Pos_Y, 100, e, 1);

		            // Scale-over index 0 or 1 prints as "0" or "1". Other values leave tmp_Text
		            // unchanged from the PV mode text above.
		            switch (_form1.cs02_Unit_Range[0].ComboBox_SelectIndex_Scale_Over)
		            {
		                case 0:
		                    tmp_Text = "0";
		                    break;
		                case 1:
		                    tmp_Text = "1";
		                    break;
		            }

		            Pos_X = Ref_Pos_X + 100;
		            Pos_Y = Ref_Pos_Y + 100;
		            // SO_MODE is shown only for PV modes MAX, MIN and AVE (indexes below 3). DEV,
		            // PV and any higher index print "---".
		            if (_form1.cs02_Unit_Range[0].ComboBox_SelectIndex_PV_Mode < 3)
		            {
		                Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
		            }
		            else
		            {
		                Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
		            }

		            // DEV_SCL
		            if (_form1.cs02_Unit_Range[0].ComboBox_SelectIndex_PV_Mode == 3)
                    {
                        // Only for DEV (PV mode 3) is a DEV Sc_L/H row added at Y 400. It prints
                        // PV_Limit_Min at X 190 and PV_Limit_Max at X 295, each followed by CH1's
                        // print unit. For other modes this row stays empty.
                        Pos_X = Ref_Pos_X;
		                Pos_Y = Ref_Pos_Y + 125;
		                Draw_Text("DEV Sc_L/H", Pos_X, Pos_Y, 100, e, 1);


		                Pos_X = Ref_Pos_X + 100;
		                Pos_Y = Ref_Pos_Y + 125;
		                tmp_Text = _form1.Convert_disit_to_Text(0, _form1.cs03_Sub_UNIT_RANGE[0].PV_Limit_Min, 0) +
		                           _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text_for_Print;
                        if (_form1.cs01_RadioButton_SelectIndex_Input == 1 ) {
                            Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
                            
                        }
		                else
		                {
		                    Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
		                }


		                Pos_X = Ref_Pos_X + 205;
		                Pos_Y = Ref_Pos_Y + 125;
		                tmp_Text = _form1.Convert_disit_to_Text(0, _form1.cs03_Sub_UNIT_RANGE[0].PV_Limit_Max, 0) +
		                           _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text_for_Print;
		                if (_form1.cs01_RadioButton_SelectIndex_Input == 1) {
		                    Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
		                }
		                else
		                {
		                    Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
		                }
                    }
                    
                    // A second origin (445, 175) holds the INPUT1/INPUT2 grid. Column headers sit
                    // at X 545 and 650 on Y 325 and row labels at X 445. The bias, filter and
                    // slope rows are at Y 350, 375 and 400.
                    Ref_Pos_X = 445;
		            Ref_Pos_Y = 175;

		            // INPUT1 INPUT2
		            Pos_X = Ref_Pos_X + 100;
		            Pos_Y = Ref_Pos_Y + 150;
		            Draw_Text("INPUT1", Pos_X, Pos_Y, 0, e, 1);

		            Pos_X = Ref_Pos_X + 205;
		            Pos_Y = Ref_Pos_Y + 150;
		            Draw_Text("INPUT2", Pos_X, Pos_Y, 0, e, 1);


		            // PV_Bias
		            Pos_X = Ref_Pos_X;
		            Pos_Y = Ref_Pos_Y + 175;
		            Draw_Text("PV Bias", Pos_X, Pos_Y, 0, e, 1);
		            
		            // INPUT1 bias comes from cs03_Sub_UNIT_RANGE[0] and INPUT2 bias from
		            // cs02_Unit_Range[0]. Both are suffixed with
		            // cs03_Sub_UNIT_RANGE[0].Unit_Text_for_Print, so the two inputs print with the
		            // same unit text.
		            Pos_X = Ref_Pos_X + 100;
		            Pos_Y = Ref_Pos_Y + 175;
		            if (_form1.cs01_RadioButton_SelectIndex_Input == 1) {
		                Draw_Text(
		                    _form1.Convert_disit_to_Text(0, _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Bias, 0) +
		                    _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text_for_Print, Pos_X, Pos_Y, 100, e, 10);
		            }
		            else
		            {
		                Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
		            }

		            Pos_X = Ref_Pos_X + 205;
		            Pos_Y = Ref_Pos_Y + 175;
		            if (_form1.cs01_RadioButton_SelectIndex_Input == 1)
		            {
		                Draw_Text(
		                    _form1.Convert_disit_to_Text(0, _form1.cs02_Unit_Range[0].TextBox_Value_Input2_PV_Bias, 0) +
		                    _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text_for_Print, Pos_X, Pos_Y, 100, e, 10);
		            }
		            else
		            {
		                Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
		            }
                    
		            // PV_Filter
		            Pos_X = Ref_Pos_X;
		            Pos_Y = Ref_Pos_Y + 200;
		            Draw_Text("PV Filter", Pos_X, Pos_Y, 0, e, 1);

		            // A filter value of 0 prints as "OFF". Any other value prints as its plain
		            // ToString with no unit, unlike the range table below, which appends seconds.
		            if (_form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Filter == 0)
		            {
		                tmp_Text = "OFF";
		            }
		            else
		            {
		                tmp_Text = _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Filter.ToString();
		            }
		            Pos_X = Ref_Pos_X + 100;
		            Pos_Y = Ref_Pos_Y + 200;
		            if (_form1.cs01_RadioButton_SelectIndex_Input == 1)
		            {
		                Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
		            }
		            else
		            {
		                Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
		            }

		            // The INPUT2 filter follows the same 0 → "OFF" rule but reads
		            // cs02_Unit_Range[0] instead.
		            if (_form1.cs02_Unit_Range[0].TextBox_Value_Input2_PV_Filter == 0)
		            {
		                tmp_Text = "OFF";
		            }
		            else
		            {
		                tmp_Text = _form1.cs02_Unit_Range[0].TextBox_Value_Input2_PV_Filter.ToString();
		            }
		            Pos_X = Ref_Pos_X + 205;
		            Pos_Y = Ref_Pos_Y + 200;
		            if (_form1.cs01_RadioButton_SelectIndex_Input == 1)
		            {
		                Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
		            }
		            else
		            {
		                Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
		            }

		            // PV_Slope
		            Pos_X = Ref_Pos_X;
		            Pos_Y = Ref_Pos_Y + 225;
		            Draw_Text("PV Slope", Pos_X, Pos_Y, 0, e, 1);

		            // Slopes are formatted with Convert_disit_to_Text(99, value, 5), the same
		            // first and last arguments the range table uses for slopes.
		            Pos_X = Ref_Pos_X + 100;
		            Pos_Y = Ref_Pos_Y + 225;
		            if (_form1.cs01_RadioButton_SelectIndex_Input == 1)
		            {
		                Draw_Text(_form1.Convert_disit_to_Text(99, _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Slope, 5),
		                    Pos_X, Pos_Y, 100, e, 10);
		            }
		            else
		            {
		                Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
		            }

		            Pos_X = Ref_Pos_X + 205;
		            Pos_Y = Ref_Pos_Y + 225;
		            if (_form1.cs01_RadioButton_SelectIndex_Input == 1)
		            {
		                Draw_Text(
		                    _form1.Convert_disit_to_Text(99, _form1.cs02_Unit_Range[0].TextBox_Value_Input2_PV_Slope, 5),
		                    Pos_X, Pos_Y, 100, e, 10);
		            }
		            else
		            {
		                Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
		            }
                    break;
                // Case 2 prints the cascade block at origin (90, 275): Scale L at Y 350, Scale H
                // at Y 375 and FILTER at Y 400, read from cs02_TextBox_Value_Cascade_Option
                // indexes 0, 1 and 2. The scale values carry cs03_Sub_UNIT_RANGE[1]'s print unit
                // and pass 1 as the first Convert_disit_to_Text argument, the same pairing the
                // range table uses for CH2 values.
                case 2:
                    // ********* (2-2) ｶｽｹｰﾄﾞ
                    Ref_Pos_X = 90;
		            Ref_Pos_Y = 275;

		            Pos_X = Ref_Pos_X;
		            Pos_Y = Ref_Pos_Y;
		            Draw_Text("UNIT / RANGE", Pos_X, Pos_Y, 100, e, 0);
                    _form1.dummy_txt = "単位測定レンジ"; // 確認用

		            Pos_X = Ref_Pos_X;
		            Pos_Y = Ref_Pos_Y+50;
		            Draw_Text(Resources.id__Bullet_Mark + Resources.id_cs04_Cascade, Pos_X, Pos_Y, 100, e, 1);
                    _form1.dummy_txt = "■ｶｽｹｰﾄﾞ"; // 確認用

                    // Scale_L
                    Pos_X = Ref_Pos_X;
		            Pos_Y = Ref_Pos_Y + 75;
		            Draw_Text("Scale L", Pos_X, Pos_Y, 100, e, 1);

		            Pos_X = Ref_Pos_X + 100;
		            Pos_Y = Ref_Pos_Y + 75;
		            tmp_Text = _form1.Convert_disit_to_Text(1, _form1.cs02_TextBox_Value_Cascade_Option[0], 0) +
		                       _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text_for_Print;
		            Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);

                    // Scale_H
                    Pos_X = Ref_Pos_X;
		            Pos_Y = Ref_Pos_Y + 100;
		            Draw_Text("Scale H", Pos_X, Pos_Y, 100, e, 1);

		            Pos_X = Ref_Pos_X + 100;
		            Pos_Y = Ref_Pos_Y + 100;
		            tmp_Text = _form1.Convert_disit_to_Text(1, _form1.cs02_TextBox_Value_Cascade_Option[1], 0) +
		                       _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text_for_Print;
		            Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);

                    // Filter
                    Pos_X = Ref_Pos_X;
		            Pos_Y = Ref_Pos_Y + 125;
		            Draw_Text("FILTER", Pos_X, Pos_Y, 0, e, 1);

		            Pos_X = Ref_Pos_X + 100;
		            Pos_Y = Ref_Pos_Y + 125;
		            // A cascade filter of 0 prints "OFF". Otherwise the number is followed by the
		            // id__Sec resource in square brackets; for example 5 becomes "5[" + id__Sec +
		            // "]".
		            if (_form1.cs02_TextBox_Value_Cascade_Option[2] == 0)
		            {
		                tmp_Text = "OFF";
		            }
		            else
		            {
		                tmp_Text = _form1.cs02_TextBox_Value_Cascade_Option[2] + "[" + Resources.id__Sec + "]";
		            }
		            Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);

                    // Scale_Select
                    // 使用しないことにしたので、印刷しない(2018/09/24)
                    
		            break;
		        // Any other input selection, including 0, prints only the UNIT / RANGE heading. It
		        // is placed at Y 400 instead of 275, just above the range section heading at Y
		        // 450.
		        default:
		            Ref_Pos_X = 90;
		            Ref_Pos_Y = 400;

		            Pos_X = Ref_Pos_X;
		            Pos_Y = Ref_Pos_Y;
		            Draw_Text("UNIT / RANGE", Pos_X, Pos_Y, 100, e, 0);
                    _form1.dummy_txt = "単位測定レンジ"; // 確認用

                    break;
		    }

            //************************************************************//
		    // ********** (2) 測定レンジ
	        Ref_Pos_X = 90;
		    // The range table origin is (90, 175). Left half: labels at X 90, CH1 at X 190, CH2 at
		    // X 295, and rows every 25 from RANGE at Y 500 to CJ at Y 650. Right half: labels at X
		    // 440, CH1 at X 545 and CH2 at X 650, with bias at 500, filter 525, slope 550, SQ.
		    // Root 600 and Low Cut 625. Column headers for both halves are on Y 475.
		    Ref_Pos_Y = 175;

		    Pos_X = Ref_Pos_X;
		    Pos_Y = Ref_Pos_Y + 275;
		    Draw_Text(Resources.id__Bullet_Mark + Resources.id_cs03_Range, Pos_X, Pos_Y, 100, e, 1);
            _form1.dummy_txt = "■測定レンジ"; // 確認用

		    // INPUT1 INPUT2
		    Pos_X = Ref_Pos_X + 100;
		    Pos_Y = Ref_Pos_Y + 300;
		    Draw_Text("CH1", Pos_X, Pos_Y, 0, e, 1);

		    Pos_X = Ref_Pos_X + 205;
		    Pos_Y = Ref_Pos_Y + 300;
		    Draw_Text("CH2", Pos_X, Pos_Y, 0, e, 1);

		    // 測定レンジ
		    Pos_X = Ref_Pos_X;
		    Pos_Y = Ref_Pos_Y + 325;
		    Draw_Text("RANGE", Pos_X, Pos_Y, 0, e, 1);

		    Pos_X = Ref_Pos_X + 100;
		    Pos_Y = Ref_Pos_Y + 325;
		    // The RANGE cell draws the Input_Range entry picked by the channel's
		    // ComboBox_SelectIndex_InputRange, passed through Get_SubString with 0 and 16.
		    Draw_Text(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange].range, 0, 16),
		        Pos_X, Pos_Y, 100, e, 10);

		    Pos_X = Ref_Pos_X + 205;
		    Pos_Y = Ref_Pos_Y + 325;
		    // CH2 range cells print real values only when the input selection is 2 or higher;
		    // selections 0 and 1 print "---".
		    if (_form1.cs01_RadioButton_SelectIndex_Input >= 2)
		    {
		        Draw_Text(
		            _form1.Get_SubString(
		                _form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange].range, 0, 16),
		            Pos_X, Pos_Y, 100, e, 10);
		    }
		    else
		    {
		        Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
		    }

		    // Scale_L ｅ
		    Pos_X = Ref_Pos_X;
		    Pos_Y = Ref_Pos_Y + 350;
		    Draw_Text("Sc_L", Pos_X, Pos_Y, 0, e, 1);

		    Pos_X = Ref_Pos_X + 100;
		    Pos_Y = Ref_Pos_Y + 350;
		    // CH1 scale values pass 0 as the first Convert_disit_to_Text argument and CH2 values
		    // pass 1. Each is followed by that channel's Unit_Text_for_Print.
		    Draw_Text(
		        _form1.Convert_disit_to_Text(0, _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Min, 0) +
		        _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text_for_Print, Pos_X, Pos_Y, 100, e, 10);

		    Pos_X = Ref_Pos_X + 205;
		    Pos_Y = Ref_Pos_Y + 350;
		    if (_form1.cs01_RadioButton_SelectIndex_Input >= 2)
		    {
		        Draw_Text(
		            _form1.Convert_disit_to_Text(1, _form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Min, 0) +
		            _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text_for_Print, Pos_X, Pos_Y, 100, e, 10);
		    }
		    else
		    {
		        Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
		    }

		    // Scale_H
		    Pos_X = Ref_Pos_X;
		    Pos_Y = Ref_Pos_Y + 375;
		    Draw_Text("Sc_H", Pos_X, Pos_Y, 0, e, 1);

		    Pos_X = Ref_Pos_X + 100;
		    Pos_Y = Ref_Pos_Y + 375;
		    Draw_Text(
		        _form1.Convert_disit_to_Text(0, _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Max, 0) +
		        _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text_for_Print, Pos_X, Pos_Y, 100, e, 10);

		    Pos_X = Ref_Pos_X + 205;
		    Pos_Y = Ref_Pos_Y + 375;
		    if (_form1.cs01_RadioButton_SelectIndex_Input >= 2)
		    {
		        Draw_Text(
		            _form1.Convert_disit_to_Text(1, _form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Max, 0) +
		            _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text_for_Print, Pos_X, Pos_Y, 100, e, 10);
		    }
		    else
		    {
		        Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
		    }

		    // UNIT
		    Pos_X = Ref_Pos_X;
		    Pos_Y = Ref_Pos_Y + 400;
		    Draw_Text("UNIT", Pos_X, Pos_Y, 0, e, 1);

		    Pos_X = Ref_Pos_X + 100;
		    Pos_Y = Ref_Pos_Y + 400;
		    // UNIT prints the unit combo's display text directly, not the Unit_Text_for_Print
		    // suffix that follows numeric values.
		    Draw_Text(_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_Text_UnitType, Pos_X, Pos_Y, 100, e, 10);

		    Pos_X = Ref_Pos_X + 205;
		    Pos_Y = Ref_Pos_Y + 400;
		    if (_form1.cs01_RadioButton_SelectIndex_Input >= 2)
		    {
		        Draw_Text(_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_Text_UnitType, Pos_X, Pos_Y, 100, e, 10);
		    }
		    else
		    {
		        Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
		    }

		    // DP
		    Pos_X = Ref_Pos_X;
		    Pos_Y = Ref_Pos_Y + 425;
		    Draw_Text("DP", Pos_X, Pos_Y, 0, e, 1);

		    // Decimal-point indexes 0–4 pick a digit pattern, moving the point one place left per
		    // step; for example index 2 gives "XXX.XX". An index outside 0–4 leaves tmp_Text
		    // unchanged.
		    switch (_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalPoint)
		    {
		        case 0:
		            tmp_Text = "XXXXX.";
		            break;
		        case 1:
		            tmp_Text = "XXXX.X";
		            break;
		        case 2:
		            tmp_Text = "XXX.XX";
		            break;
		        case 3:
		            tmp_Text = "XX.XXX";
		            break;
		        case 4:
		            tmp_Text = "X.XXXX";
		            break;
		    }
            
		    Pos_X = Ref_Pos_X + 100;
		    Pos_Y = Ref_Pos_Y + 425;
		    // The first two characters of the selected range text are parsed as an integer and
		    // compared with 71. For CH1, DP prints "---" when that code is below 71 and the
		    // pattern otherwise. For example, a range text starting "85" gives 85, which is not
		    // below 71, so the pattern is printed.
		    if (int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange].range, 0, 2)) < 71) {
		        Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
            }
		    else
		    {
		        Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
            }


            // CH2's DP goes into tmp_Text first and is drawn in one call afterwards. It is "---"
            // when the input selection is below 2 or the tested range code is below 71, and CH2's
            // pattern otherwise.
            if (_form1.cs01_RadioButton_SelectIndex_Input >= 2)
		    {
		        if (int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange].range, 0, 2)) < 71) {
		            tmp_Text = "---";
                }
		        else
		        {
                    switch (_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalPoint)
		            {
		                case 0:
		                    tmp_Text = "XXXXX.";
		                    break;
		                case 1:
		                    tmp_Text = "XXXX.X";
		                    break;
		                case 2:
		                    tmp_Text = "XXX.XX";
		                    break;
		                case 3:
		                    tmp_Text = "XX.XXX";
		                    break;
		                case 4:
		                    tmp_Text = "X.XXXX";
		                    break;
		            }
                }
		    }
		    else
		    {
		        tmp_Text = "---";
		    }

		    Pos_X = Ref_Pos_X + 205;
		    Pos_Y = Ref_Pos_Y + 425;
		    Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);

            // DP_FIG
            Pos_X = Ref_Pos_X;
		    Pos_Y = Ref_Pos_Y + 450;
		    Draw_Text("Figure", Pos_X, Pos_Y, 0, e, 1);

		    // Figure index 0 gives "Normal" and index 1 gives "Short". The test is the reverse of
		    // DP's: CH1's figure prints when the range code is below 71 and is replaced by "---"
		    // otherwise.
		    switch (_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalType)
		    {
		        case 0:
		            tmp_Text = "Normal";
		            break;
		        case 1:
		            tmp_Text = "Short";
		            break;
		    }
		    Pos_X = Ref_Pos_X + 100;
		    Pos_Y = Ref_Pos_Y + 450;
		    if (int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange].range, 0, 2)) < 71) {
		        Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
            }
		    else
		    {
		        Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
            }

		    // The CH2 figure follows the same below-71 rule, but only when the input selection is
		    // 2 or higher; otherwise it is "---".
		    if (_form1.cs01_RadioButton_SelectIndex_Input >= 2)
		    {
		        if (int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange].range, 0, 2)) < 71)
		        {
		            switch (_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalType)
		            {
		                case 0:
		                    tmp_Text = "Normal";
		                    break;
		                case 1:
		                    tmp_Text = "Short";
		                    break;
		            }
                }
		        else
		        {
		            tmp_Text = "---";
                }
		    }
		    else
		    {
		        tmp_Text = "---";
		    }
		    Pos_X = Ref_Pos_X + 205;
		    Pos_Y = Ref_Pos_Y + 450;
		    Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);

		    // CJ
		    Pos_X = Ref_Pos_X;
		    Pos_Y = Ref_Pos_Y + 475;
		    Draw_Text("CJ", Pos_X, Pos_Y, 0, e, 1);

		    // CJ uses a lower threshold. CH1's Internal/External setting prints only when the
		    // range code is below 31; for example a code of 30 prints it, while 31 prints "---".
		    switch (_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_CJ)
		    {
		        case 0:
		            tmp_Text = "Internal";
		            break;
		        case 1:
		            tmp_Text = "External";
		            break;
		    }
		    Pos_X = Ref_Pos_X + 100;
		    Pos_Y = Ref_Pos_Y + 475;
		    if (int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange].range, 0, 2)) < 31) {
		        Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
            }
		    else
		    {
		        Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
            }


            // The CH2 CJ cell is "---" unless the input selection is 2 or higher and the tested
            // range code is below 31.
            if (_form1.cs01_RadioButton_SelectIndex_Input >= 2)
		    {
		        if (int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange].range, 0, 2)) < 31)
		        {
		            switch (_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_CJ)
		            {
		                case 0:
		                    tmp_Text = "Internal";
		                    break;
		                case 1:
		                    tmp_Text = "External";
		                    break;
		            }
                }
		        else
		        {
                    tmp_Text = "---";
                }
		    }
		    else
		    {
		        tmp_Text = "---";
		    }

		    Pos_X = Ref_Pos_X + 205;
		    Pos_Y = Ref_Pos_Y + 475;
		    Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);

            // INPUT1 INPUT2
            Pos_X = Ref_Pos_X + 455; 
		    Pos_Y = Ref_Pos_Y + 300;
		    Draw_Text("CH1", Pos_X, Pos_Y, 0, e, 1);

		    Pos_X = Ref_Pos_X + 560;
		    Pos_Y = Ref_Pos_Y + 300;
		    Draw_Text("CH2", Pos_X, Pos_Y, 0, e, 1);

		    // PV_Bias
		    Pos_X = Ref_Pos_X + 350;
		    Pos_Y = Ref_Pos_Y + 325;
		    Draw_Text("PV Bias", Pos_X, Pos_Y, 0, e, 1);

		    Pos_X = Ref_Pos_X + 455;
		    Pos_Y = Ref_Pos_Y + 325;
		    // CH1 bias, filter and slope here print for every input selection except 1, whose
		    // values appear in the two-input block above.
		    if (_form1.cs01_RadioButton_SelectIndex_Input != 1)
		    {
		        Draw_Text(
		            _form1.Convert_disit_to_Text(0, _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Bias, 0) +
		            _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text_for_Print, Pos_X, Pos_Y, 100, e, 10);
		    }
		    else
		    {
		        Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
		    }

		    Pos_X = Ref_Pos_X + 560;
		    Pos_Y = Ref_Pos_Y + 325;
		    if (_form1.cs01_RadioButton_SelectIndex_Input >= 2)
		    {
		        Draw_Text(
		            _form1.Convert_disit_to_Text(1, _form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_PV_Bias, 0) +
		            _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text_for_Print, Pos_X, Pos_Y, 100, e, 10);
		    }
		    else
		    {
		        Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
		    }
            
		    // PV_Filter
		    Pos_X = Ref_Pos_X + 350;
		    Pos_Y = Ref_Pos_Y + 350;
		    Draw_Text("PV Filter", Pos_X, Pos_Y, 0, e, 1);

		    // Here a non-zero filter appends the bracketed seconds unit; for example 3 becomes
		    // "3[" + id__Sec + "]". A value of 0 still prints "OFF".
		    if (_form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Filter == 0)
		    {
		        tmp_Text = "OFF";
		    }
		    else
		    {
		        tmp_Text = _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Filter + "[" + Resources.id__Sec + "]";
		    }
		    Pos_X = Ref_Pos_X + 455;
		    Pos_Y = Ref_Pos_Y + 350;
		    if (_form1.cs01_RadioButton_SelectIndex_Input != 1)
		    {
		        Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
		    }
		    else
		    {
		        Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
		    }


		    // The CH2 filter needs input selection 2 or higher. Its text is built first and drawn
		    // in one call below.
		    if (_form1.cs01_RadioButton_SelectIndex_Input >= 2)
		    {
		        if (_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_PV_Filter == 0)
		        {
		            tmp_Text = "OFF";
		        }
		        else
		        {
		            tmp_Text = _form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_PV_Filter + "[" + Resources.id__Sec + "]";
		        }
		    }
		    else
		    {
		        tmp_Text = "---";
		    }
		    Pos_X = Ref_Pos_X + 560;
		    Pos_Y = Ref_Pos_Y + 350;
            Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);

            // PV_Slope
            Pos_X = Ref_Pos_X + 350;
		    Pos_Y = Ref_Pos_Y + 375;
		    Draw_Text("PV Slope", Pos_X, Pos_Y, 0, e, 1);

		    Pos_X = Ref_Pos_X + 455;
		    Pos_Y = Ref_Pos_Y + 375;
            // The CH1 slope needs two conditions: its range code must be 71 or more, and the input
            // selection must not be 1. If either fails, it prints "---".
            if (int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange].range, 0, 2)) < 71)
            {
		        Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
            }
            else {
                if (_form1.cs01_RadioButton_SelectIndex_Input != 1) {
		            Draw_Text(_form1.Convert_disit_to_Text(99, _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Slope, 5),
                            Pos_X, Pos_Y, 100, e, 10);
		        }
		        else {
		            Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                }
            }
            Pos_X = Ref_Pos_X + 560;
		    Pos_Y = Ref_Pos_Y + 375;
		    // The CH2 slope first requires input selection 2 or higher, then tests
		    // cs03_Sub_UNIT_RANGE[1]'s own range code against 71.
		    if (_form1.cs01_RadioButton_SelectIndex_Input >= 2)
		    {
		        if (int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange].range, 0, 2)) < 71)
		        {
		            Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                }
		        else
		        {
		            Draw_Text(_form1.Convert_disit_to_Text(99, _form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_PV_Slope, 5),
                            Pos_X, Pos_Y, 100, e, 10);
                }
		    }
		    else
		    {
		        Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
		    }
            
            // Kaiping_Function
            Pos_X = Ref_Pos_X + 350;
		    Pos_Y = Ref_Pos_Y + 425;
		    Draw_Text("SQ. Root", Pos_X, Pos_Y, 0, e, 1);

		    // Square-root index 0 gives "OFF" and index 1 gives "ON". CH1's value is hidden as
		    // "---" when its range code is below 71.
		    switch (_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_Kaiping_Function)
		    {
		        case 0:
		            tmp_Text = "OFF";
		            break;
		        case 1:
		            tmp_Text = "ON";
		            break;
		    }
		    Pos_X = Ref_Pos_X + 455;
		    Pos_Y = Ref_Pos_Y + 425;
		    if (int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange].range, 0, 2)) < 71) {
		        Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
            }
		    else
		    {
		        Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
            }


            // The CH2 square root prints only with input selection 2 or higher and CH2's range
            // code at 71 or more; otherwise it is "---".
            if (_form1.cs01_RadioButton_SelectIndex_Input >= 2)
            {
                if (int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange].range, 0, 2)) < 71)
                {
                    tmp_Text = "---";
                }
                else
                {
                    switch (_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_Kaiping_Function)
                    {
                        case 0:
                            tmp_Text = "OFF";
                            break;
                        case 1:
                            tmp_Text = "ON";
                            break;
                    }
                }
            }
            else
            {
		        tmp_Text = "---";
		    }

		    Pos_X = Ref_Pos_X + 560;
		    Pos_Y = Ref_Pos_Y + 425;
		    Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);

            // Low_Cut
            Pos_X = Ref_Pos_X + 350;
		    Pos_Y = Ref_Pos_Y + 450;
		    Draw_Text("Low Cut", Pos_X, Pos_Y, 0, e, 1);

		    Pos_X = Ref_Pos_X + 455;
		    Pos_Y = Ref_Pos_Y + 450;
		    // Low cut is shown only when square root is ON (index 1), formatted with (99, value,
		    // 3) and followed by the percent resource. Square root OFF prints "---", and an index
		    // other than 0 or 1 leaves the cell blank.
		    if (int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange].range, 0, 2)) < 71)
		    {
		        Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
            }
		    else
		    {
		        switch (_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_Kaiping_Function)
		        {
		            case 0:
		                Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
		                break;
		            case 1:
		                Draw_Text(
		                    _form1.Convert_disit_to_Text(99, _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Low_Cut, 3) +
		                    Resources.id__Percent, Pos_X, Pos_Y, 100, e, 10);
		                break;
		        }
            }
            Pos_X = Ref_Pos_X + 560;
		    Pos_Y = Ref_Pos_Y + 450;
		    // CH2 follows the same low-cut rule, gated first by input selection 2 or higher and
		    // then by CH2's own range code.
		    if (_form1.cs01_RadioButton_SelectIndex_Input >= 2)
		    {
		        if (int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange].range, 0, 2)) < 71)
		        {
		            Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                }
		        else
		        {
		            switch (_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_Kaiping_Function)
		            {
		                case 0:
		                    Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
		                    break;
		                case 1:
		                    Draw_Text(
		                        _form1.Convert_disit_to_Text(99, _form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Low_Cut, 3) +
		                        Resources.id__Percent, Pos_X, Pos_Y, 100, e, 10);
		                    break;
		            }
                }
		    }
		    else
		    {
		        Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
		    }

		    //************************************************************//
		    // ********** (3) 折線基本設定
            Ref_Pos_X = 90;
		    // The polyline heading sits at (90, 700). The mode row then uses origin (190, 725),
		    // with the CH1 and CH2 headers at X 290 and 545.
		    Ref_Pos_Y = 700;

		    Pos_X = Ref_Pos_X;
		    Pos_Y = Ref_Pos_Y;
		    Draw_Text(Resources.id__Bullet_Mark + Resources.id_cs03_Polyline_Setting, Pos_X, Pos_Y, 100, e, 1);
            _form1.dummy_txt = "■折線近似演算の設定"; // 確認用

		    Ref_Pos_X = 190;
		    Ref_Pos_Y = 725;

		    // Polyline_Mode
		    Pos_X = Ref_Pos_X + 100;
		    Pos_Y = Ref_Pos_Y;
		    Draw_Text("CH1", Pos_X, Pos_Y, 0, e, 1);

		    Pos_X = Ref_Pos_X + 205 + 150;
		    Pos_Y = Ref_Pos_Y;
		    Draw_Text("CH2", Pos_X, Pos_Y, 0, e, 1);

		    Pos_X = Ref_Pos_X;
		    Pos_Y = Ref_Pos_Y + 25;
		    // The CH1 mode row's label depends on product type, at label X 190 and value X 295 on
		    // Y 750. Types 0, 1, 3, 6 and 7 label it "PMD" and print the mode text only when the
		    // range code is 71 or more. Types 2, 4 and 5 label it "MBIAS" for codes below 71 and
		    // "PMD" otherwise, and always print the mode text. Other type values draw neither
		    // label nor value.
		    switch (_form1.cs51_ProductType_Value)
		    {
		        case 0:
		        case 1:
		        case 3:
		        case 6:
		        case 7:
		            Draw_Text("PMD", Pos_X, Pos_Y, 0, e, 1);

		            Pos_X = Ref_Pos_X + 105;
		            Pos_Y = Ref_Pos_Y + 25;

                    if (int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange].range, 0, 2)) < 71) {
		                Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                    }
                    else
		            {
		                Draw_Text(_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_Text_Polyline_Mode, Pos_X, Pos_Y, 100, e, 10);
                    }
                    

		            break;
		        case 2:
		        case 4:
		        case 5:
		            if (int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange].range, 0, 2)) < 71) {
		                Draw_Text("MBIAS", Pos_X, Pos_Y, 0, e, 1);
                    }
		            else
		            {
		                Draw_Text("PMD", Pos_X, Pos_Y, 0, e, 1);
                    }
		            Pos_X = Ref_Pos_X + 105;
		            Pos_Y = Ref_Pos_Y + 25;
		            Draw_Text(_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_Text_Polyline_Mode, Pos_X, Pos_Y, 100, e, 10);
		            break;
		    }

            // The CH2 mode row uses label X 440 and value X 545 with the same product-type split,
            // tested against CH2's range code. The value also requires input selection 2 or
            // higher.
            Pos_X = Ref_Pos_X + 250;
		    Pos_Y = Ref_Pos_Y + 25;
		    switch (_form1.cs51_ProductType_Value)
		    {
		        case 0:
		        case 1:
		        case 3:
		        case 6:
		        case 7:
		            Draw_Text("PMD", Pos_X, Pos_Y, 0, e, 1);

		            Pos_X = Ref_Pos_X + 105 + 250;
		            Pos_Y = Ref_Pos_Y + 25;
                    if (_form1.cs01_RadioButton_SelectIndex_Input >= 2)
		            {
                        if (int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange].range, 0, 2)) < 71) {
		                    Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                        }
                        else
		                {
		                    Draw_Text(_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_Text_Polyline_Mode, Pos_X, Pos_Y, 100, e, 10);
                        }
                    }
		            else
		            {
		                Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
		            }
                    break;
		        case 2:
		        case 4:
		        case 5:
		            if (int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange].range, 0, 2)) < 71)
		            {
		                Draw_Text("MBIAS", Pos_X, Pos_Y, 0, e, 1);
                    }
		            else
		            {
		                Draw_Text("PMD", Pos_X, Pos_Y, 0, e, 1);
                    }
		            Pos_X = Ref_Pos_X + 105 + 250;
		            Pos_Y = Ref_Pos_Y + 25;
		            // For types 2, 4 and 5, the CH2 mode text is printed for any range code once
		            // the input selection is 2 or higher; the range code only changes the label.
		            if (_form1.cs01_RadioButton_SelectIndex_Input >= 2)
		            {
		                Draw_Text(_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_Text_Polyline_Mode, Pos_X, Pos_Y, 100, e, 10);
		            }
		            else
		            {
		                Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
		            }
                    break;
		    }

            //************************************************************//
            // ********** (4) 折線演算
            Ref_Pos_X = 90;
		    // The An/Bn table origin is (90, 775). Headers are on Y 800, CH1 An/Bn at X 190/295
		    // and CH2 An/Bn at X 440/545. The 11 rows start at Y 825 in steps of 25, so row i sits
		    // at Y 825 + 25·i; for example i = 10 lands at Y 1075.
		    Ref_Pos_Y = 775;

		    // An , Bn
		    Pos_X = Ref_Pos_X + 100;
		    Pos_Y = Ref_Pos_Y + 25;
		    Draw_Text("An", Pos_X, Pos_Y, 100, e, 1);

		    Pos_X = Ref_Pos_X + 205;
		    Pos_Y = Ref_Pos_Y + 25;
		    Draw_Text("Bn", Pos_X, Pos_Y,100, e, 1);

		    Pos_X = Ref_Pos_X + 350;
		    Pos_Y = Ref_Pos_Y + 25;
		    Draw_Text("An", Pos_X, Pos_Y, 100, e, 1);

		    Pos_X = Ref_Pos_X + 455;
		    Pos_Y = Ref_Pos_Y + 25;
		    Draw_Text("Bn", Pos_X, Pos_Y, 100, e, 1);
            
		    // Row labels go at X 90, each showing i + 1, so the rows read 1 to 11.
		    for (int i = 0; i < 11; i++)
		    {
		        Pos_X = Ref_Pos_X;
		        Pos_Y = Ref_Pos_Y + 50 + i * 25;
		        Draw_Text((i + 1).ToString(), Pos_X, Pos_Y, 0, e, 1);
		    }

		    // CH1 An values are TextBox_Value_Polyline[0..10]. For product types 0, 1 and 3, any
		    // mode other than "OFF" prints them with (99, value, 4). For types 2, 4, 5, 6 and 7,
		    // "Linearizer" uses (99, value, 4) and the three MBIAS modes use (0, value, 0). A mode
		    // text matching none of these leaves the cell blank.
		    for (int i = 0; i < 11; i++)
		    {
		        Pos_X = Ref_Pos_X + 100;
		        Pos_Y = Ref_Pos_Y + 50 + i * 25;
		        switch (_form1.cs51_ProductType_Value)
		        {
		            case 0:
		            case 1:
		            case 3:
                        switch (_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_Text_Polyline_Mode) {
		                    case "OFF":
		                        Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
		                        break;
		                    default:
		                        Draw_Text(
		                            _form1.Convert_disit_to_Text(99, _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Polyline[i], 4),
		                            Pos_X, Pos_Y, 100, e, 10);
		                        break;
		                }
		                break;
		            case 2:
		            case 4:
                    case 5:
		            case 6:
                    case 7:
                        // Modes are matched on the combo's display text, so the text must equal
                        // these literals exactly, including case, to select a format.
                        switch (_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_Text_Polyline_Mode)
		                {
		                    case "OFF":
		                        Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
		                        break;
		                    case "Linearizer":
		                        Draw_Text(_form1.Convert_disit_to_Text(99, _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Polyline[i], 4), Pos_X, Pos_Y, 100, e, 10);
                                break;
                            case "PV_MBIAS(PV)":
		                    case "PV_MBIAS(SV)":
                            case "RSV_MBIAS(SV)":
                                Draw_Text(_form1.Convert_disit_to_Text(0, _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Polyline[i], 0), Pos_X, Pos_Y, 100, e, 10);
                                break;
                        }
                        break;
		        }
		    }

		    // CH1 Bn values come from the same array offset by 11, so row i reads index i + 11.
		    // For example, row 4 (i = 3) shows An from index 3 and Bn from index 14, which makes
		    // 22 entries per channel.
		    for (int i = 0; i < 11; i++)
		    {
		        Pos_X = Ref_Pos_X + 205;
		        Pos_Y = Ref_Pos_Y + 50 + i * 25;
		        switch (_form1.cs51_ProductType_Value)
		        {
		            case 0:
		            case 1:
		            case 3:
                        switch (_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_Text_Polyline_Mode)
		                {
		                    case "OFF":
		                        Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
		                        break;
		                    default:
		                        Draw_Text(
		                            _form1.Convert_disit_to_Text(99, _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Polyline[i + 11],
		                                4), Pos_X, Pos_Y, 100, e, 10);
		                        break;
		                }
		                break;
                    case 2:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                        switch (_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_Text_Polyline_Mode)
                        {
                            case "OFF":
                                Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                                break;
                            case "Linearizer":
                                Draw_Text(
                                                    _form1.Convert_disit_to_Text(99, _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Polyline[i + 11],
                                                        4), Pos_X, Pos_Y, 100, e, 10);
                                break;
                            case "PV_MBIAS(PV)":
                            case "PV_MBIAS(SV)":
                            case "RSV_MBIAS(SV)":
                                Draw_Text(
                                                    _form1.Convert_disit_to_Text(0, _form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Polyline[i + 11],
                                                        0), Pos_X, Pos_Y, 100, e, 10);
                                break;
                        }
                        break;
                }
            }

		    // Every row of the CH2 An column prints "---" unless the input selection is 2 or
		    // higher. Otherwise the CH1 product-type and mode rules apply to
		    // cs03_Sub_UNIT_RANGE[1], except that MBIAS values pass 1 as the first
		    // Convert_disit_to_Text argument, like the other CH2 values.
		    for (int i = 0; i < 11; i++)
		    {
		        Pos_X = Ref_Pos_X + 350;
		        Pos_Y = Ref_Pos_Y + 50 + i * 25;
		        if (_form1.cs01_RadioButton_SelectIndex_Input >= 2)
		        {
		            switch (_form1.cs51_ProductType_Value)
		            {
		                case 0:
		                case 1:
                        case 3:
                            switch (_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_Text_Polyline_Mode) {
		                        case "OFF":
		                            Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
		                            break;
		                        default:
		                            Draw_Text(
		                                _form1.Convert_disit_to_Text(99, _form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Polyline[i], 4),
		                                Pos_X, Pos_Y, 100, e, 10);
		                            break;
		                    }
                            break;
                        case 2:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                            switch (_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_Text_Polyline_Mode)
                            {
                                case "OFF":
                                    Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                                    break;
                                case "Linearizer":
                                    Draw_Text(
		                                            _form1.Convert_disit_to_Text(99, _form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Polyline[i], 4),
		                                            Pos_X, Pos_Y, 100, e, 10);
                                    break;
                                case "PV_MBIAS(PV)":
                                case "PV_MBIAS(SV)":
                                case "RSV_MBIAS(SV)":
                                    Draw_Text(
		                                            _form1.Convert_disit_to_Text(1, _form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Polyline[i],
		                                                0), Pos_X, Pos_Y, 100, e, 10);
                                    break;
                            }
                            break;
		            }
		        }
		        else
		        {
		            Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
		        }
		    }

		    // The CH2 Bn column reads indexes i + 11 of CH2's array and is gated the same way as
		    // its An column.
		    for (int i = 0; i < 11; i++)
		    {
		        Pos_X = Ref_Pos_X + 455;
		        Pos_Y = Ref_Pos_Y + 50 + i * 25;
		        if (_form1.cs01_RadioButton_SelectIndex_Input >= 2)
		        {
		            switch (_form1.cs51_ProductType_Value)
		            {
		                case 0:
		                case 1:
                        case 3:
                            switch (_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_Text_Polyline_Mode) {
		                        case "OFF":
		                            Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
		                            break;
		                        default:
		                            Draw_Text(
		                                _form1.Convert_disit_to_Text(99, _form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Polyline[i + 11], 4),
		                                Pos_X, Pos_Y, 100, e, 10);
		                            break;
		                    }
		                    break;
                        case 2:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                            switch (_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_Text_Polyline_Mode)
                            {
                                case "OFF":
                                    Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                                    break;
                                case "Linearizer":
                                    Draw_Text(
                                                    _form1.Convert_disit_to_Text(99, _form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Polyline[i + 11],
                                                        4), Pos_X, Pos_Y, 100, e, 10);
                                    break;
                                case "PV_MBIAS(PV)":
                                case "PV_MBIAS(SV)":
                                case "RSV_MBIAS(SV)":
                                    Draw_Text(
                                                    _form1.Convert_disit_to_Text(1, _form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Polyline[i + 11],
                                                        0), Pos_X, Pos_Y, 100, e, 10);
                                    break;
                            }
                            break;
		            }
		        }
		        else
		        {
		            Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
		        }
		    }
        }
	}
}
