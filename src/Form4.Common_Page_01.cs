/*
 * Prints one page of SV-related settings by reading values held on _form1 and drawing them as text
 * through Draw_Text onto the PrintPageEventArgs it is given. Common_Page_01 runs in a fixed order:
 * a page heading, then six blocks for target set values over ten steps, the SV limiter, remote SV
 * setting, remote SV compensation, REM PID and square-root settings, and ramp values. Each block
 * resets the Form4 fields Ref_Pos_X and Ref_Pos_Y to its anchor and places every cell as an offset
 * from it through Pos_X and Pos_Y, so a block moves as a whole when its anchor changes. Outside
 * the limiter block, the product type decides whether a value cell shows the stored value or
 * "---". An input selection index below 2 turns every CH2 cell into "---". The field tmp_Text
 * carries a combo box's display text from its mapping switch to the drawing switch that follows
 * it.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace ParameterAssistant
{
    public partial class Form4 : Form
    {
        #region Print()   <<<<<<<<<< 印刷 >>>>>>>>>>>>>>>>

        /// <summary>
        /// Each call redraws the whole page from the current _form1 values. Afterwards Pos_X,
        /// Pos_Y, Ref_Pos_X, Ref_Pos_Y, Extra_X and tmp_Text still hold the values of the last ramp
        /// cell, so any later drawing must set its own positions first.
        /// </summary>
        private void Common_Page_01(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // X方向
            Ref_Pos_X = 90;
            // Y方向
            Ref_Pos_Y = 75;

            // The heading is drawn at the anchor itself, (90, 75); every later block replaces both
            // anchors before it draws.
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y;

            // タイトル文字列位置特殊調整値
            Extra_X = 10;
            //「印刷処理の文字列は「//_form1.dummy_txt = 」を合わせておく」

            //==============================
            // 「SV」
            Draw_Text("SV", Pos_X, Pos_Y, 0, e, 0);
            // dummy_txt is written after each heading with a literal copy of the printed title;
            // nothing in this method reads it back, so changing it does not change the printed
            // page.
            _form1.dummy_txt = "SV";

            //==============================
            // 「■目標設定値」
            Ref_Pos_X = 90;
            Ref_Pos_Y = 125;
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y;

            // Headings join the bullet resource and a title resource, so the printed text comes
            // from resources, not from the literal stored in dummy_txt.
            Draw_Text(Properties.Resources.id__Bullet_Mark + Properties.Resources.id_cs04_SV, Pos_X, Pos_Y, 100, e, 1);
            _form1.dummy_txt = "■目標設定値";


            // 「CH1（CH2）」
            Pos_X = Ref_Pos_X + 100 + Extra_X;
            // Column headers sit one 25-unit row below the title; with Extra_X = 10 the CH1 column
            // lands at x 90 + 100 + 10 = 200 and CH2 at x 305, matching the value cells drawn
            // below.
            Pos_Y = Ref_Pos_Y + 25;
            Draw_Text("CH1", Pos_X, Pos_Y, 100, e, 1);

            Pos_X = Ref_Pos_X + 205 + Extra_X;
            Pos_Y = Ref_Pos_Y + 25;
            Draw_Text("CH2", Pos_X, Pos_Y, 100, e, 1);

            // 各Stepの目標設定値
            for (int i = 0; i < 10; i++)
            {
                // x方向は固定
                Pos_X = Ref_Pos_X;
                // y方向は行毎に調整
                Pos_Y = Ref_Pos_Y + 50 + i * 25;
                // Step numbers print 1-based, so i = 0 prints "1" and i = 9 prints "10" at y 125 +
                // 50 + 225 = 400. They do not add Extra_X, so they stay at x 90.
                Draw_Text((i + 1).ToString(), Pos_X, Pos_Y, 0, e, 1);
            }

            for (int i = 0; i < 10; i++)
            {
                Pos_X = Ref_Pos_X + 100 + Extra_X;
                Pos_Y = Ref_Pos_Y + 50 + i * 25;

                // Product types 0, 2, 4 and 5 print the stored value, and 1, 3, 6 and 7 print
                // "---". A type outside these eight draws nothing, leaving the cell blank. The
                // same split repeats for every gated cell below.
                switch(_form1.cs51_ProductType_Value)
                {
                    case 0:
                    case 2:
                    case 4:
                    case 5:
                        // The first argument to Convert_disit_to_Text is 0 for CH1 cells and 1 for
                        // CH2 cells in the SV, limiter and ramp blocks, and unit text is taken
                        // from cs03_Sub_UNIT_RANGE at the same channel index.
                        Draw_Text(_form1.Convert_disit_to_Text(0, _form1.cs04_TextBox_Value_SV[i], 0), Pos_X, Pos_Y, 100, e, 10);
                        break;
                    case 1:
                    case 3:
                    case 6:
                    case 7:
                        Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                        break;
                }
            }

            for (int i = 0; i < 10; i++)
            {
                // CH2 reads cs04_TextBox_Value_SV[i + 10], so the array holds CH1 steps at indexes
                // 0–9 and CH2 steps at 10–19. For step 3 (i = 2), CH1 reads index 2 and CH2 reads
                // index 12.
                Pos_X = Ref_Pos_X + 205 + Extra_X;
                Pos_Y = Ref_Pos_Y + 50 + i * 25;

                // 1ch構成ならハイフンに
                if (_form1.cs01_RadioButton_SelectIndex_Input >= 2)
                {
                    // The channel test runs before the product test, so a selection index of 0 or
                    // 1 prints "---" whatever the product type.
                    switch (_form1.cs51_ProductType_Value)
                    {
                        case 0:
                        case 2:
                        case 4:
                        case 5:
                            Draw_Text(_form1.Convert_disit_to_Text(1, _form1.cs04_TextBox_Value_SV[i + 10], 0), Pos_X, Pos_Y, 100, e, 10);
                            break;
                        case 1:
                        case 3:
                        case 6:
                        case 7:
                            Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                            break;
                    }
                }
                else
                {
                    Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                }
            }

            //==============================
            // 「■SV値リミッタ」
            Ref_Pos_X = 440;
            Ref_Pos_Y = 125;
            // The limiter block opens the right-hand column at x 440 on the same baseline, y 125,
            // as the target block. Its cells add no Extra_X, so CH1 sits at x 540 and CH2 at x
            // 645.
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y;
            Draw_Text(Properties.Resources.id__Bullet_Mark + Properties.Resources.id_cs04_SV_Limit, Pos_X, Pos_Y, 100, e, 1);
            _form1.dummy_txt = "■SV値リミッタ";


            // 「CH1（CH2）」
            Pos_X = Ref_Pos_X + 100;
            Pos_Y = Ref_Pos_Y + 25;
            Draw_Text("CH1", Pos_X, Pos_Y, 100, e, 1);

            Pos_X = Ref_Pos_X + 205;
            Pos_Y = Ref_Pos_Y + 25;
            Draw_Text("CH2", Pos_X, Pos_Y, 100, e, 1);

            // 設定項目（左欄）
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 50;
            // The block has only two rows: the low limit at y 175 and the high limit at y 200,
            // under the column headers at y 150.
            Draw_Text("SV_Limit_L", Pos_X, Pos_Y, 100, e, 1);

            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 75;
            Draw_Text("SV_Limit_H", Pos_X, Pos_Y, 100, e, 1);

            // 設定値 CH1
            Pos_X = Ref_Pos_X + 100;
            Pos_Y = Ref_Pos_Y + 50;
            // Limiter values are not filtered by product type, so CH1 prints for any product. Each
            // value is followed directly by its channel's unit text, with no space between them.
            Draw_Text(_form1.Convert_disit_to_Text(0, _form1.cs04_SV_Limit[0].TextBox_Value_Min, 0) + _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text_for_Print, Pos_X, Pos_Y, 100, e, 10);

            Pos_X = Ref_Pos_X + 100;
            Pos_Y = Ref_Pos_Y + 75;
            Draw_Text(_form1.Convert_disit_to_Text(0, _form1.cs04_SV_Limit[0].TextBox_Value_Max, 0) + _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text_for_Print, Pos_X, Pos_Y, 100, e, 10);

            // 設定値 CH2
            Pos_X = Ref_Pos_X + 205;
            Pos_Y = Ref_Pos_Y + 50;
            // CH2 limits depend only on the channel selection: an index of 2 or more prints
            // cs04_SV_Limit[1] with the CH2 unit, otherwise "---".
            if (_form1.cs01_RadioButton_SelectIndex_Input >= 2)
            {
                Draw_Text(_form1.Convert_disit_to_Text(1, _form1.cs04_SV_Limit[1].TextBox_Value_Min, 0) + _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text_for_Print, Pos_X, Pos_Y, 100, e, 10);
            }
            else
            {
                Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
            }

            Pos_X = Ref_Pos_X + 205;
            Pos_Y = Ref_Pos_Y + 75;
            if (_form1.cs01_RadioButton_SelectIndex_Input >= 2)
            {
                Draw_Text(_form1.Convert_disit_to_Text(1, _form1.cs04_SV_Limit[1].TextBox_Value_Max, 0) + _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text_for_Print, Pos_X, Pos_Y, 100, e, 10);
            }
            else
            {
                Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
            }

            //==============================
            // 「■リモートSV値の設定」
            // X方向
            Ref_Pos_X = 90;
            // Y方向
            Ref_Pos_Y = 450;

            // The left-column blocks below restart at x 90 and step down the page: remote setting
            // at y 450, compensation at y 575, and PID at y 775.
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y;

            // タイトル文字列位置特殊調整値
            Extra_X = 10;
            Draw_Text(Properties.Resources.id__Bullet_Mark + Properties.Resources.id_cs04_Remote_Setting, Pos_X, Pos_Y, 100, e, 1);
            _form1.dummy_txt = "■リモートSV値の設定";

            // 設定項目左欄
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 50;
            // These single-column blocks have no CH header row, so the first item sits 50 units
            // under the title and the +25 row stays empty.
            Draw_Text("REM Track", Pos_X, Pos_Y, 0, e, 1);

            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 75;
            Draw_Text("REM Mode", Pos_X, Pos_Y, 0, e, 1);

            // 設定欄１：リモートトラック
            switch (_form1.cs04_ComboBox_SelectIndex_RemoteSV[0])
            {
                // The mapping switches have no default case. An index outside the listed cases
                // leaves tmp_Text with whatever an earlier assignment put there, from a previous
                // section or a previous call.
                case 0:
                    tmp_Text = "NO";
                    break;
                case 1:
                    tmp_Text = "YES";
                    break;
            }
            Pos_X = Ref_Pos_X + 100 + Extra_X;
            Pos_Y = Ref_Pos_Y + 50;
            // The remote track value prints at x 200, y 500, gated by product type like the target
            // values.
            switch(_form1.cs51_ProductType_Value)
            {
                case 0:
                case 2:
                case 4:
                case 5:
                    Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
                    break;
                case 1:
                case 3:
                case 6:
                case 7:
                    Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                    break;
            }
            
            // 設定欄２：リモートモード
            switch (_form1.cs04_ComboBox_SelectIndex_RemoteSV[1])
            {
                // Even mode indexes 0, 2 and 4 map to RSV forms and odd indexes 1, 3 and 5 map to
                // RT forms; the compensation ratio below tests this parity.
                case 0:
                    tmp_Text = "RSV";
                    break;
                case 1:
                    tmp_Text = "RT";
                    break;
                case 2:
                    tmp_Text = "RSV:CH2";
                    break;
                case 3:
                    tmp_Text = "RT:CH2";
                    break;
                case 4:
                    tmp_Text = "RSV:CH1+2";
                    break;
                case 5:
                    tmp_Text = "RT:CH1+2";
                    break;
            }
            Pos_X = Ref_Pos_X + 100 + Extra_X;
            Pos_Y = Ref_Pos_Y + 75;
            switch(_form1.cs51_ProductType_Value)
            {
                case 0:
                case 2:
                case 4:
                case 5:
                    Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
                    break;
                case 1:
                case 3:
                case 6:
                case 7:
                    Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                    break;
            }
            

            //==============================
            // 「■リモートSV補正値の設定」
            // X方向
            Ref_Pos_X = 90;
            // Y方向
            Ref_Pos_Y = 575;

            // The compensation block lists five rows, from y 625 to y 725, in 25-unit steps.
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y;

            // タイトル文字列位置特殊調整値
            Extra_X = 10;
            Draw_Text(Properties.Resources.id__Bullet_Mark + Properties.Resources.id_cs04_REM_Compensation, Pos_X, Pos_Y, 100, e, 1);
            _form1.dummy_txt = "■リモートSV補正値の設定";

            // 設定項目左欄
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 50;
            Draw_Text("REM Ratio", Pos_X, Pos_Y, 100, e, 1);

            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 75;
            Draw_Text("REM Bias", Pos_X, Pos_Y, 100, e, 1);

            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 100;
            Draw_Text("REM Filter", Pos_X, Pos_Y, 100, e, 1);

            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 125;
            Draw_Text("REM Sc_L", Pos_X, Pos_Y, 100, e, 1);

            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 150;
            Draw_Text("REM Sc_H", Pos_X, Pos_Y, 100, e, 1);

            // 設定欄１：補正係数
            Pos_X = Ref_Pos_X + 100 + Extra_X;
            Pos_Y = Ref_Pos_Y + 50;
            switch (_form1.cs51_ProductType_Value)
            {
                case 0:
                case 2:
                case 4:
                case 5:
                    // The ratio is shown only for an odd remote-mode index. Index 3 ("RT:CH2")
                    // gives 3 % 2 = 1 and prints the value; index 2 ("RSV:CH2") gives 0 and prints
                    // "---".
                    if ((_form1.cs04_ComboBox_SelectIndex_RemoteSV[1] % 2) == 0)
                    {
                        Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                    }
                    else
                    {
                        // Ratio, filter and low cut pass 99 as the first argument and set the
                        // third argument explicitly (5, 2 and 3). The values printed with a unit
                        // pass 0 or 1 first and 0 third.
                        Draw_Text(_form1.Convert_disit_to_Text(99, _form1.cs04_TextBox_Value_RemoteSV[0], 5), Pos_X, Pos_Y, 100, e, 10);
                    }
                    break;
                case 1:
                case 3:
                case 6:
                case 7:
                    Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                    break;
            }

            // 設定欄２：補正バイアス
            Pos_X = Ref_Pos_X + 100 + Extra_X;
            Pos_Y = Ref_Pos_Y + 75;
            switch (_form1.cs51_ProductType_Value)
            {
                case 0:
                case 2:
                case 4:
                case 5:
                    // Bias and both scaling limits take CH1's unit text, cs03_Sub_UNIT_RANGE[0],
                    // because this block has no CH2 column.
                    Draw_Text(_form1.Convert_disit_to_Text(0, _form1.cs04_TextBox_Value_RemoteSV[1], 0) + _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text_for_Print, Pos_X, Pos_Y, 100, e, 10);
                    break;
                case 1:
                case 3:
                case 6:
                case 7:
                    Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                    break;
            }

            // 設定欄３：補正ＦＩＬＴＥＲ
            Pos_X = Ref_Pos_X + 100 + Extra_X;
            Pos_Y = Ref_Pos_Y + 100;
            switch (_form1.cs51_ProductType_Value)
            {
                case 0:
                case 2:
                case 4:
                case 5:
                    // A filter value of exactly 0 prints "OFF". Any other value, negative
                    // included, goes through the formatter and gets the seconds resource in square
                    // brackets.
                    if(_form1.cs04_TextBox_Value_RemoteSV[2] == 0)
                    {
                        Draw_Text("OFF", Pos_X, Pos_Y, 100, e, 10);
                    }
                    else
                    {
                        Draw_Text(_form1.Convert_disit_to_Text(99, _form1.cs04_TextBox_Value_RemoteSV[2], 2) + "[" + Properties.Resources.id__Sec + "]", Pos_X, Pos_Y, 100, e, 10);
                    }
                    break;
                case 1:
                case 3:
                case 6:
                case 7:
                    Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                    break;
            }

            // 設定欄４：スケーリング下限
            Pos_X = Ref_Pos_X + 100 + Extra_X;
            Pos_Y = Ref_Pos_Y + 125;
            switch (_form1.cs51_ProductType_Value)
            {
                case 0:
                case 2:
                case 4:
                case 5:
                    Draw_Text(_form1.Convert_disit_to_Text(0, _form1.cs04_TextBox_Value_RemoteSV[3], 0) + _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text_for_Print, Pos_X, Pos_Y, 100, e, 10);
                    break;
                case 1:
                case 3:
                case 6:
                case 7:
                    Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                    break;
            }

            // 設定欄５：スケーリング上限
            Pos_X = Ref_Pos_X + 100 + Extra_X;
            Pos_Y = Ref_Pos_Y + 150;
            switch (_form1.cs51_ProductType_Value)
            {
                case 0:
                case 2:
                case 4:
                case 5:
                    Draw_Text(_form1.Convert_disit_to_Text(0, _form1.cs04_TextBox_Value_RemoteSV[4], 0) + _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text_for_Print, Pos_X, Pos_Y, 100, e, 10);
                    break;
                case 1:
                case 3:
                case 6:
                case 7:
                    Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                    break;
            }
            


            //==============================
            // 「■REM PID / 開平演算 の設定」
            // X方向
            Ref_Pos_X = 90;
            // Y方向
            Ref_Pos_Y = 775;

            // The PID block sits at y 775, with its rows at 825, 850 and 875.
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y;

            // タイトル文字列位置特殊調整値
            Extra_X = 10;
            Draw_Text(Properties.Resources.id__Bullet_Mark + Properties.Resources.id_cs04_REM_PID_SQRoot, Pos_X, Pos_Y, 100, e, 1);
            _form1.dummy_txt = "■REM PID / 開平演算 の設定";

            // 設定項目左欄
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 50;
            Draw_Text("REM PID", Pos_X, Pos_Y, 0, e, 1);

            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 75;
            Draw_Text("REM SQ.Root", Pos_X, Pos_Y, 0, e, 1);

            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 100;
            Draw_Text("REM Low Cut", Pos_X, Pos_Y, 100, e, 1);

            // 設定欄１：リモートＰＩＤ選定
            Pos_X = Ref_Pos_X + 100 + Extra_X;
            Pos_Y = Ref_Pos_Y + 50;
            switch (_form1.cs51_ProductType_Value)
            {
                case 0:
                case 2:
                case 4:
                case 5:
                    // The PID selection prints 1-based: combo index 0 prints "1" and index 2
                    // prints "3".
                    Draw_Text((_form1.cs04_ComboBox_SelectIndex_RemoteSV[2] + 1).ToString(), Pos_X, Pos_Y, 100, e, 10);
                    break;
                case 1:
                case 3:
                case 6:
                case 7:
                    Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                    break;
            }
            

            // 設定欄２：開平演算
            switch (_form1.cs04_ComboBox_SelectIndex_RemoteSV[3])
            {
                // Index 0 maps to "OFF" and 1 to "ON". The low-cut cell below tests this same
                // combo index directly rather than reading tmp_Text.
                case 0:
                    tmp_Text = "OFF";
                    break;
                case 1:
                    tmp_Text = "ON";
                    break;
            }
            Pos_X = Ref_Pos_X + 100 + Extra_X;
            Pos_Y = Ref_Pos_Y + 75;
            switch(_form1.cs51_ProductType_Value)
            {
                case 0:
                case 2:
                case 4:
                case 5:
                    Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
                    break;
                case 1:
                case 3:
                case 6:
                case 7:
                    Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                    break;
            }
            

            // 設定欄３：ローカット
            Pos_X = Ref_Pos_X + 100 + Extra_X;
            Pos_Y = Ref_Pos_Y + 100;
            switch (_form1.cs51_ProductType_Value)
            {
                case 0:
                case 2:
                case 4:
                case 5:
                    // Low cut is shown only when the square-root index is not 0; then it prints
                    // cs04_TextBox_Value_RemoteSV[5], and otherwise "---".
                    if (_form1.cs04_ComboBox_SelectIndex_RemoteSV[3] == 0)
                    {
                        Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                    }
                    else
                    {
                        Draw_Text(_form1.Convert_disit_to_Text(99, _form1.cs04_TextBox_Value_RemoteSV[5], 3), Pos_X, Pos_Y, 100, e, 10);
                    }
                    break;
                case 1:
                case 3:
                case 6:
                case 7:
                    Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                    break;
            }

            // 勾配値 CH1 CH2

            Ref_Pos_X = 440;
            // The ramp block returns to the right column at x 440, y 450, level with the remote
            // setting block. Its cells add no Extra_X even though Extra_X is set to 10 below.
            Ref_Pos_Y = 450;

            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y;

            // タイトル文字列位置特殊調整値
            Extra_X = 10;
            // The CH1 ramp title resource is reused with "(CH1)" removed, so one heading covers
            // both channel columns. If the resource does not contain exactly "(CH1)", it prints
            // unchanged.
            Draw_Text(Properties.Resources.id__Bullet_Mark + Properties.Resources.id_cs04_RAMP_CH1.Replace("(CH1)", ""), Pos_X, Pos_Y, 100, e, 1);
            _form1.dummy_txt = "■勾配値";

            Pos_X = Ref_Pos_X + 100;
            Pos_Y = Ref_Pos_Y + 25;
            Draw_Text("CH1", Pos_X, Pos_Y, 100, e, 1);

            Pos_X = Ref_Pos_X + 205;
            Pos_Y = Ref_Pos_Y + 25;
            Draw_Text("CH2", Pos_X, Pos_Y, 100, e, 1);


            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 50;
            Draw_Text("RAMP UP", Pos_X, Pos_Y, 100, e, 1);

            // The RAMP UP row is at y 500; CH1 at x 540 reads cs04_Control[0], and CH2 at x 645
            // reads cs04_Control[1].
            Pos_X = Ref_Pos_X + 100;
            Pos_Y = Ref_Pos_Y + 50;
            switch (_form1.cs51_ProductType_Value)
            {
                case 0:
                case 2:
                case 4:
                case 5:
                    Draw_Text(_form1.Convert_disit_to_Text(0, _form1.cs04_Control[0].TextBox_Value_Up, 0) + _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text_for_Print, Pos_X, Pos_Y, 100, e, 10);
                    break;
                case 1:
                case 3:
                case 6:
                case 7:
                    Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                    break;
            }

            Pos_X = Ref_Pos_X + 205;
            Pos_Y = Ref_Pos_Y + 50;
            // CH2 ramp cells test the channel selection first and the product type second, in the
            // same order as the CH2 target values.
            if (_form1.cs01_RadioButton_SelectIndex_Input >= 2)
            {
                switch (_form1.cs51_ProductType_Value)
                {
                    case 0:
                    case 2:
                    case 4:
                    case 5:
                        Draw_Text(_form1.Convert_disit_to_Text(1, _form1.cs04_Control[1].TextBox_Value_Up, 0) + _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text_for_Print, Pos_X, Pos_Y, 100, e, 10);
                        break;
                    case 1:
                    case 3:
                    case 6:
                    case 7:
                        Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                        break;
                }
            }
            else
            {
                Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
            }

            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 75;
            Draw_Text("RAMP Down", Pos_X, Pos_Y, 100, e, 1);

            Pos_X = Ref_Pos_X + 100;
            Pos_Y = Ref_Pos_Y + 75;
            switch (_form1.cs51_ProductType_Value)
            {
                case 0:
                case 2:
                case 4:
                case 5:
                    Draw_Text(_form1.Convert_disit_to_Text(0, _form1.cs04_Control[0].TextBox_Value_Down, 0) + _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text_for_Print, Pos_X, Pos_Y, 100, e, 10);                   
                    break;
                case 1:
                case 3:
                case 6:
                case 7:
                    Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                    break;
            }

            Pos_X = Ref_Pos_X + 205;
            Pos_Y = Ref_Pos_Y + 75;
            if (_form1.cs01_RadioButton_SelectIndex_Input >= 2)
            {
                switch (_form1.cs51_ProductType_Value)
                {
                    case 0:
                    case 2:
                    case 4:
                    case 5:
                        Draw_Text(_form1.Convert_disit_to_Text(1, _form1.cs04_Control[1].TextBox_Value_Down, 0) + _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text_for_Print, Pos_X, Pos_Y, 100, e, 10);
                        break;
                    case 1:
                    case 3:
                    case 6:
                    case 7:
                        Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                        break;
                }
            }
            else
            {
                Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
            }

            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 100;
            Draw_Text("RAMP Unit", Pos_X, Pos_Y, 100, e, 1);

            // Unit index 0 maps to "/Sec." and 1 to "/Min."; no cs03_Sub_UNIT_RANGE text is
            // appended in this row.
            switch (_form1.cs04_Control[0].ComboBox_SelectIndex_Unit)
            {
                case 0:
                    tmp_Text = "/Sec.";
                    break;
                case 1:
                    tmp_Text = "/Min.";
                    break;
            }
            Pos_X = Ref_Pos_X + 100;
            Pos_Y = Ref_Pos_Y + 100;
            switch(_form1.cs51_ProductType_Value)
            {
                case 0:
                case 2:
                case 4:
                case 5:
                    Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
                    break;
                case 1:
                case 3:
                case 6:
                case 7:
                    Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                    break;
            }

            // For CH2 the channel test sets tmp_Text to "---" before the product switch. A
            // single-channel setup therefore prints "---" for every product type in the two gated
            // groups, and a type outside them still leaves the cell blank.
            if (_form1.cs01_RadioButton_SelectIndex_Input >= 2)
            {
                switch (_form1.cs04_Control[1].ComboBox_SelectIndex_Unit)
                {
                    case 0:
                        tmp_Text = "/Sec.";
                        break;
                    case 1:
                        tmp_Text = "/Min.";
                        break;
                }
            }
            else
            {
                tmp_Text = "---";
            }            
            Pos_X = Ref_Pos_X + 205;
            Pos_Y = Ref_Pos_Y + 100;
            switch(_form1.cs51_ProductType_Value)
            {
                case 0:
                case 2:
                case 4:
                case 5:
                    Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
                    break;
                case 1:
                case 3:
                case 6:
                case 7:
                    Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                    break;
            }
            
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 125;
            Draw_Text("RAMP Ratio", Pos_X, Pos_Y, 100, e, 1);

            // Ratio index 0 maps to "/1" and 1 to "/10". It is drawn at y 575, the last row of the
            // ramp block.
            switch (_form1.cs04_Control[0].ComboBox_SelectIndex_Ratio)
            {
                case 0:
                    tmp_Text = "/1";
                    break;
                case 1:
                    tmp_Text = "/10";
                    break;
            }
            Pos_X = Ref_Pos_X + 100;
            Pos_Y = Ref_Pos_Y + 125;
            switch(_form1.cs51_ProductType_Value)
            {
                case 0:
                case 2:
                case 4:
                case 5:
                    Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
                    break;
                case 1:
                case 3:
                case 6:
                case 7:
                    Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                    break;
            }

            if(_form1.cs01_RadioButton_SelectIndex_Input >= 2)
            {
                switch (_form1.cs04_Control[1].ComboBox_SelectIndex_Ratio)
                {
                    case 0:
                        tmp_Text = "/1";
                        break;
                    case 1:
                        tmp_Text = "/10";
                        break;
                }
            }
            else
            {
                tmp_Text = "---";
            }
            Pos_X = Ref_Pos_X + 205;
            Pos_Y = Ref_Pos_Y + 125;
            switch(_form1.cs51_ProductType_Value)
            {
                case 0:
                case 2:
                case 4:
                case 5:
                    Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
                    break;
                case 1:
                case 3:
                case 6:
                case 7:
                    Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                    break;
            }
        }




        #endregion
    }
}
