/*
 * Lays out printed pages of pattern settings from the data held on _form1, using shared fields for
 * the cursor (Pos_X, Pos_Y, tmp_Text) and for where to resume. Program_Pattern_Work draws one
 * pattern's summary in one of five fixed bands. FP23_Page_Step_Work draws step tables for
 * consecutive patterns until the page is full, and records where it stopped.
 * FP23_Page_Step_Leftover_work reads that record to draw the unfinished rows at the top of the
 * next page. All text goes through Draw_Text, whose mode picks the font and box, and the resize
 * handler sizes the preview controls.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ParameterAssistant
{
    public partial class Form4 : Form
    {

        /// <summary>
        /// Draws step tables for patterns from tmp_Start_PTN_Number onward, starting at
        /// tmp_Ref_Pos_Y, and stops once Pos_Y passes 1000. Where it stopped is kept in the class
        /// fields PTN_Number, Draw_Line_Number, End_of_Line_Number, Start_PTN_Number and
        /// Next_Page_Exist_flg, which FP23_Page_Step_Leftover_work reads. If every pattern fits,
        /// Start_PTN_Number and Next_Page_Exist_flg are not written.
        /// </summary>
        private void FP23_Page_Step_Work(System.Drawing.Printing.PrintPageEventArgs e, int tmp_Start_PTN_Number, int tmp_Ref_Pos_Y)
        {
            int j;
            int Start_Pos_Y;

            // The two flags record where the page ran out: before a pattern header, or partway
            // through a pattern's rows.
            bool PTN_Overflow_flg = false;
            bool Step_Overflow_flg = false;

            Ref_Pos_X = 90;
            Ref_Pos_Y = tmp_Ref_Pos_Y;
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y;
            PTN_Number = tmp_Start_PTN_Number;

            for (; PTN_Number < _form1.cs14_MAX_Number_of_Pattern_Value; PTN_Number++)
            {
                // Height is checked only before each header and before each row, so content can
                // run past 1000: a row started at 1000 ends at 1040.
                if (Pos_Y > 1000)
                {
                    PTN_Overflow_flg = true;
                    break;
                }


                // The row count is the step count divided by ten, rounded up. For example, 23
                // steps gives 2 remainder 3, so 3 rows, and the last row shows steps 21 to 30 with
                // 24 to 30 as "---". Zero steps gives no rows.
                End_of_Line_Number = _form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_Number_Of_Step / 10;

                j = _form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_Number_Of_Step % 10;
                if (j > 0) { End_of_Line_Number++; }

                Pos_X = Ref_Pos_X;
                Pos_Y += 15; //PTN Num.
                // CH1 patterns are numbered from the array index. CH2 subtracts
                // cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern, so its numbering restarts
                // at 1; with that value 5, index 5 prints as PTN_No.1(CH2). For any other channel
                // value, tmp_Text keeps the text of the previous draw.
                switch (_form1.cs15_Sub_PTN[PTN_Number].my_CH_Number)
                {
                    case 0:
                        tmp_Text = Properties.Resources.id_cs15_Pattern_Related + " PTN_No." + (PTN_Number + 1).ToString(); //パターン関連 PTN_No.
                        _form1.dummy_txt = "■パターン関連 PTN_No.";
                        tmp_Text += "(CH1)";
                        break;
                    case 1:
                        tmp_Text = Properties.Resources.id_cs15_Pattern_Related + " PTN_No." + (PTN_Number - _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern + 1).ToString(); //パターン関連 PTN_No.
                        _form1.dummy_txt = "■パターン関連 PTN_No.";
                        tmp_Text += "(CH2)";
                        break;
                }
                Draw_Text(tmp_Text, Pos_X, Pos_Y, 0, e, 3);


                // The start SV, TextBox_Value_SV[0], is drawn left of step column 1, in the same
                // bands as the first row's step numbers and SV line, without moving Pos_Y. The
                // steps themselves read SV from index 1 upward.
                if (End_of_Line_Number > 0)
                {
                    //Start SV Name
                    Pos_X = Ref_Pos_X + 30;
                    Start_Pos_Y = Pos_Y + 10;
                    tmp_Text = "Start";
                    Draw_Text(tmp_Text, Pos_X, Start_Pos_Y, 0, e, 3);


                    //Start SV
                    Pos_X = Ref_Pos_X + 30;
                    Start_Pos_Y = Pos_Y + 10 + 10;
                    tmp_Text = _form1.Convert_disit_to_Text(_form1.cs15_Sub_PTN[PTN_Number].my_CH_Number,
                        _form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_SV[0], 0);
                    Draw_Text(tmp_Text, Pos_X, Start_Pos_Y, 50, e, 14);
                }

                // Draw_Line_Number is a class field, so after a break it still holds the index of
                // the first row not drawn; the leftover method resumes there. Each row takes 40
                // units: step-number, SV, Time and PID lines, 10 apart.
                for (Draw_Line_Number = 0; Draw_Line_Number < End_of_Line_Number; Draw_Line_Number++)
                {
                    if (Pos_Y > 1000)
                    {
                        Step_Overflow_flg = true;
                        break;
                    }

                    //Step Num.
                    Pos_Y += 10;
                    for (j = 1; j <= 10; j++)
                    {
                        // Ten value columns sit 55 apart, starting at Ref_Pos_X + 85, while the
                        // line labels sit at Ref_Pos_X.
                        Pos_X = Ref_Pos_X + 30 + (j) * 55;
                        // Step numbers are 1-based, so row 1, column 3 prints 13.
                        tmp_Text = (Draw_Line_Number * 10 + j).ToString();
                        Draw_Text(tmp_Text, Pos_X, Pos_Y, 0, e, 3);
                    }

                    //SV
                    Pos_X = Ref_Pos_X;
                    Pos_Y += 10;
                    Draw_Text("SV", Pos_X, Pos_Y, 0, e, 3);

                    for (j = 1; j <= 10; j++)
                    {
                        // Cells past the pattern's step count print "---", which keeps every row
                        // ten cells wide.
                        if (Draw_Line_Number * 10 + j <= _form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_Number_Of_Step)
                        {
                            tmp_Text = _form1.Convert_disit_to_Text(_form1.cs15_Sub_PTN[PTN_Number].my_CH_Number,
                        _form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_SV[Draw_Line_Number * 10 + j], 0);
                        }
                        else
                        {
                            tmp_Text = "---";
                        }
                        Pos_X = Ref_Pos_X + 30 + j * 55;
                        Draw_Text(tmp_Text, Pos_X, Pos_Y, 50, e, 14);
                    }

                    //Time
                    Pos_X = Ref_Pos_X;
                    Pos_Y += 10;
                    Draw_Text("Time", Pos_X, Pos_Y, 0, e, 3);

                    for (j = 1; j <= 10; j++)
                    {
                        if (Draw_Line_Number * 10 + j <= _form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_Number_Of_Step)
                        {
                            // The time is zero-padded to four digits and split two plus two with a
                            // colon, so 130 becomes "01:30" for values 0 to 9999.
                            tmp_Text = _form1.Get_SubString(_form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_Time[Draw_Line_Number * 10 + j].ToString("0000"), 0, 2);
                            tmp_Text += ":";
                            tmp_Text += _form1.Get_SubString(_form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_Time[Draw_Line_Number * 10 + j].ToString("0000"), 2, 2);
                        }
                        else
                        {
                            tmp_Text = "---";
                        }
                        Pos_X = Ref_Pos_X + 30 + j * 55;
                        Draw_Text(tmp_Text, Pos_X, Pos_Y, 50, e, 14);
                    }

                    //PID
                    Pos_X = Ref_Pos_X;
                    Pos_Y += 10;
                    Draw_Text("PID", Pos_X, Pos_Y, 0, e, 3);

                    for (j = 1; j <= 10; j++)
                    {
                        if (Draw_Line_Number * 10 + j <= _form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_Number_Of_Step)
                        {
                            // The PID cell prints the combo box's selected index as a number.
                            tmp_Text = _form1.cs15_Sub_PTN[PTN_Number].ComboBox_SelectedIndex_PID[Draw_Line_Number * 10 + j].ToString();
                        }
                        else
                        {
                            tmp_Text = "---";
                        }
                        Pos_X = Ref_Pos_X + 30 + j * 55;
                        Draw_Text(tmp_Text, Pos_X, Pos_Y, 50, e, 14);
                    }

                }

                // A break inside the row loop only leaves that loop. This check also leaves the
                // pattern loop, so PTN_Number stays on the unfinished pattern instead of
                // advancing.
                if (Step_Overflow_flg) //STEP内で改ページ判定される時は、すぐにループを抜け出す必要あり
                {
                    break;
                }
            }

            // After a header-level overflow, PTN_Number is stepped back to the last finished
            // pattern, whose row loop ran to the end, so Draw_Line_Number equals
            // End_of_Line_Number. The leftover method then draws no rows and sets Start_PTN_Number
            // to PTN_Number + 1, the same pattern stored here.
            if (PTN_Overflow_flg)
            {
                Start_PTN_Number = PTN_Number; //次ページ1個目のPTNをプログラムの最後のPTNの次にして、次ページにいく。
                PTN_Number--; //iをdecし、PTNの最後に、Stepの最後を描画するようにする
                Next_Page_Exist_flg = true;
            }
            else if (Step_Overflow_flg)
            {
                // In a row-level overflow, PTN_Number stays on the pattern whose rows were cut,
                // and Start_PTN_Number names that same pattern. The leftover method moves it on by
                // one after drawing the rest.
                Start_PTN_Number = PTN_Number;
                Next_Page_Exist_flg = true;
            }

        }
        /// <summary>
        /// Draws rows Draw_Line_Number up to End_of_Line_Number of pattern PTN_Number from y 75,
        /// with no header, using the values left by FP23_Page_Step_Work. It then points
        /// Start_PTN_Number at the following pattern. There is no height check, so every remaining
        /// row goes on this page at 40 units each.
        /// </summary>
        private void FP23_Page_Step_Leftover_work(System.Drawing.Printing.PrintPageEventArgs e)
        {
            Ref_Pos_X = 90;
            Ref_Pos_Y = 75;
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y;

            int j;

            //残りSV描画
            for (int i = Draw_Line_Number; i < End_of_Line_Number; i++)
            {
                //Step Num.
                Pos_Y += 10;
                // Row i covers steps i*10+1 to i*10+10, with the same columns and "---" padding as
                // the main method.
                for (j = 1; j <= 10; j++)
                {
                    Pos_X = Ref_Pos_X + 30 + (j) * 55;
                    tmp_Text = (i * 10 + j).ToString();
                    Draw_Text(tmp_Text, Pos_X, Pos_Y, 0, e, 3);
                }

                //SV
                Pos_X = Ref_Pos_X;
                Pos_Y += 10;
                Draw_Text("SV", Pos_X, Pos_Y, 0, e, 3);

                for (j = 1; j <= 10; j++)
                {
                    if (i * 10 + j <= _form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_Number_Of_Step)
                    {
                        tmp_Text = _form1.Convert_disit_to_Text(_form1.cs15_Sub_PTN[PTN_Number].my_CH_Number,
                    _form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_SV[i * 10 + j], 0);
                    }
                    else
                    {
                        tmp_Text = "---";
                    }
                    Pos_X = Ref_Pos_X + 30 + j * 55;
                    Draw_Text(tmp_Text, Pos_X, Pos_Y, 50, e, 14);
                }

                //Time
                Pos_X = Ref_Pos_X;
                Pos_Y += 10;
                Draw_Text("Time", Pos_X, Pos_Y, 0, e, 3);

                for (j = 1; j <= 10; j++)
                {
                    if (i * 10 + j <= _form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_Number_Of_Step)
                    {
                        tmp_Text = _form1.Get_SubString(_form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_Time[i * 10 + j].ToString("0000"), 0, 2);
                        tmp_Text += ":";
                        tmp_Text += _form1.Get_SubString(_form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_Time[i * 10 + j].ToString("0000"), 2, 2);
                    }
                    else
                    {
                        tmp_Text = "---";
                    }
                    Pos_X = Ref_Pos_X + 30 + j * 55;
                    Draw_Text(tmp_Text, Pos_X, Pos_Y, 50, e, 14);
                }

                //PID
                Pos_X = Ref_Pos_X;
                Pos_Y += 10;
                Draw_Text("PID", Pos_X, Pos_Y, 0, e, 3);

                for (j = 1; j <= 10; j++)
                {
                    if (i * 10 + j <= _form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_Number_Of_Step)
                    {
                        tmp_Text = _form1.cs15_Sub_PTN[PTN_Number].ComboBox_SelectedIndex_PID[i * 10 + j].ToString();
                    }
                    else
                    {
                        tmp_Text = "---";
                    }
                    Pos_X = Ref_Pos_X + 30 + j * 55;
                    Draw_Text(tmp_Text, Pos_X, Pos_Y, 50, e, 14);
                }

            }

            // This runs even when the loop drew nothing, so after a header-level overflow it still
            // moves past the finished pattern.
            Start_PTN_Number = PTN_Number + 1;

        }
        /// <summary>
        /// The page number is appended to Footer_Text by string concatenation and drawn in the
        /// middle font with no box; Mode 1 ignores the width 100.
        /// </summary>
        private void Add_Footer(System.Drawing.Printing.PrintPageEventArgs e,int Page_Number)
        {
            Draw_Text(Footer_Text + Page_Number, Footer_PosX, Footer_PosY, 100, e, 1);
        }

        private void Program_Pattern_Work(int PTN_Number, System.Drawing.Printing.PrintPageEventArgs e)
        {

            int i;

            //見出し　PTN Num.
            Ref_Pos_X = 90;
            // The parameter PTN_Number hides the class field of the same name, so this method
            // neither reads nor changes the page-resume state.
            Ref_Pos_Y = 75 + (PTN_Number % 5) * 210;
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y;
            switch (_form1.cs15_Sub_PTN[PTN_Number].my_CH_Number)
            {
                case 0:
                    tmp_Text = Properties.Resources.id_cs15_Pattern_Related + " PTN_No." + (PTN_Number + 1).ToString(); //パターン関連 PTN_No.
                    _form1.dummy_txt = "パターン関連 PTN_No.";
                    tmp_Text += "(CH1)";
                    break;
                case 1:
                    tmp_Text = Properties.Resources.id_cs15_Pattern_Related + " PTN_No." + (PTN_Number - _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern + 1).ToString(); //パターン関連 PTN_No.
                    _form1.dummy_txt = "パターン関連 PTN_No.";
                    tmp_Text += "(CH2)";
                    break;
            }

            Draw_Text(tmp_Text, Pos_X, Pos_Y, 0, e, 1);

            //見出し　■PTN
            Ref_Pos_X = 90;
            Ref_Pos_Y = 100 + (PTN_Number % 5) * 210;
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y;
            Draw_Text(Properties.Resources.id__Bullet_Mark + "PTN", Pos_X, Pos_Y, 100, e, 3);
            _form1.dummy_txt = "■PTN";

            //Num.of STEP            
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 15;
            Draw_Text("Num.of STEP", Pos_X, Pos_Y, 0, e, 3);
            Pos_X = Ref_Pos_X + 70;
            Pos_Y = Ref_Pos_Y + 15;
            // Values go in Mode 13 boxes 40 wide, 70 right of their labels.
            Draw_Text(_form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_Number_Of_Step.ToString("0"), Pos_X, Pos_Y, 40, e, 13);

            //Start STEP
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 30;
            Draw_Text("Start STEP", Pos_X, Pos_Y, 0, e, 3);
            Pos_X = Ref_Pos_X + 70;
            Pos_Y = Ref_Pos_Y + 30;
            Draw_Text(_form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_Start_Step.ToString("0"), Pos_X, Pos_Y, 40, e, 13);

            //PTN Reps
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 45;
            Draw_Text("PTN Reps", Pos_X, Pos_Y, 0, e, 3);
            Pos_X = Ref_Pos_X + 70;
            Pos_Y = Ref_Pos_Y + 45;
            Draw_Text(_form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_Number_Of_Pattern_Executions.ToString("0"), Pos_X, Pos_Y, 40, e, 13);

            //PV Start
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 60;
            Draw_Text("PV Start", Pos_X, Pos_Y, 0, e, 3);
            Pos_X = Ref_Pos_X + 70;
            Pos_Y = Ref_Pos_Y + 60;
            // Index 0 prints OFF and 1 prints ON. Any other index leaves tmp_Text holding the
            // heading text built above, and that text goes into the box.
            switch (_form1.cs15_Sub_PTN[PTN_Number].ComboBox_SelectIndex_PV_Start)
            {
                case 0:
                    tmp_Text = "OFF";
                    break;
                case 1:
                    tmp_Text = "ON";
                    break;
            }
            Draw_Text(tmp_Text, Pos_X, Pos_Y, 40, e, 13);

            //見出し　ステップループ
            Ref_Pos_X = 220;
            Ref_Pos_Y = 100 + (PTN_Number % 5) * 210;
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y;
            Draw_Text(Properties.Resources.id__Bullet_Mark + Properties.Resources.id_cs15_Step_Loop, Pos_X, Pos_Y, 40, e, 3);
            _form1.dummy_txt = "■ステップループ";

            //ステップループ　Start step            
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 15;
            Draw_Text(" Start", Pos_X, Pos_Y, 0, e, 3);
            Pos_X = Ref_Pos_X + 70;
            Pos_Y = Ref_Pos_Y + 15;
            Draw_Text(_form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_Step_Loop_Start_step.ToString("0"), Pos_X, Pos_Y, 40, e, 13);

            //ステップループ　End step
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 30;
            Draw_Text(" End", Pos_X, Pos_Y, 0, e, 3);
            Pos_X = Ref_Pos_X + 70;
            Pos_Y = Ref_Pos_Y + 30;
            Draw_Text(_form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_Step_Loop_End_step.ToString("0"), Pos_X, Pos_Y, 40, e, 13);            
            
            //ステップループ　Reps
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 45;
            Draw_Text(" Reps", Pos_X, Pos_Y, 0, e, 3);
            Pos_X = Ref_Pos_X + 70;
            Pos_Y = Ref_Pos_Y + 45;
            Draw_Text(_form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_Step_Loop_Number_Of_Executions.ToString("0"), Pos_X, Pos_Y, 40, e, 13);

            //見出し　GUArantee Soak
            Ref_Pos_X = 350;
            Ref_Pos_Y = 100 + (PTN_Number % 5) * 210;
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y;
            Draw_Text(Properties.Resources.id__Bullet_Mark + Properties.Resources.id_cs15_Guarantee_Soak, Pos_X, Pos_Y, 100, e, 3);
            _form1.dummy_txt = "■GUArantee Soak";

            //GUArantee Soak　Zone            
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 15;
            Draw_Text(" Zone", Pos_X, Pos_Y, 0, e, 3);
            // A zone of 0 prints OFF. Otherwise the value is formatted for the pattern's channel
            // and followed by that channel's unit text from cs03_Sub_UNIT_RANGE.
            if (_form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_Guarantee_Soak_Zone==0)
            {
                tmp_Text = "OFF";
            }
            else
            {
                tmp_Text = _form1.Convert_disit_to_Text(_form1.cs15_Sub_PTN[PTN_Number].my_CH_Number,
                _form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_Guarantee_Soak_Zone,0);
                tmp_Text += _form1.cs03_Sub_UNIT_RANGE[_form1.cs15_Sub_PTN[PTN_Number].my_CH_Number].Unit_Text_for_Print;
            }

            Pos_X = Ref_Pos_X + 70;
            Pos_Y = Ref_Pos_Y + 15;
            Draw_Text(tmp_Text, Pos_X, Pos_Y, 40, e, 13);

            //GUArantee Soak　Time
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 30;
            Draw_Text(" Time", Pos_X, Pos_Y, 0, e, 3);
            Pos_X = Ref_Pos_X + 70;
            Pos_Y = Ref_Pos_Y + 30;

            // Uses the same four-digit split as step times, so 45 becomes "00:45".
            tmp_Text = _form1.Get_SubString(_form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_Guarantee_Soak_Time.ToString("0000"), 0, 2);
            tmp_Text += ":";
            tmp_Text += _form1.Get_SubString(_form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_Guarantee_Soak_Time.ToString("0000"), 2, 2);
            Draw_Text(tmp_Text, Pos_X, Pos_Y, 40, e, 13);


            //Time Signal
            switch (_form1.cs51_ProductType_Value)
            {
                // The time signal block is drawn only when cs51_ProductType_Value is 1 or 3; for
                // other values that area stays empty.
                case 1:
                case 3:
                    Ref_Pos_X = 480;
                    Ref_Pos_Y = 100 + (PTN_Number % 5) * 210;
                    Pos_X = Ref_Pos_X;
                    Pos_Y = Ref_Pos_Y;
                    Draw_Text(Properties.Resources.id__Bullet_Mark + "Time Signal", Pos_X, Pos_Y, 100, e, 3);
                    _form1.dummy_txt = "■Time Signal";

                    // Four column headers sit 50 apart from x + 60, matching the value columns at
                    // +60, +110, +160 and +210 below.
                    for (i = 0; i < 4; i++)
                    {
                        Pos_X = Ref_Pos_X + 60 + i * 50;
                        Pos_Y = Ref_Pos_Y + 15;

                        switch (i)
                        {
                            case 0:
                                Draw_Text("ON STEP", Pos_X, Pos_Y, 0, e, 3);
                                break;
                            case 1:
                                Draw_Text("ON TIME", Pos_X, Pos_Y, 0, e, 3);
                                break;
                            case 2:
                                Draw_Text("OFF STEP", Pos_X, Pos_Y, 0, e, 3);
                                break;
                            case 3:
                                Draw_Text("OFF TIME", Pos_X, Pos_Y, 0, e, 3);
                                break;

                        }
                    }

                    // Eight rows, TS1 to TS8, are placed 15 apart starting 30 below the block
                    // heading.
                    for (i = 0; i < 8; i++)
                    {
                        Pos_X = Ref_Pos_X + 20;
                        Pos_Y = Ref_Pos_Y + 30 + i * 15;
                        Draw_Text("TS" + (i + 1).ToString(), Pos_X, Pos_Y, 0, e, 3);
                    }

                    for (i = 0; i < 8; i++)
                    {
                        // A step of 0 prints OFF instead of a step number; the same rule holds for
                        // off steps below.
                        if (_form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_On_Step[i] == 0)
                        {
                            tmp_Text = "OFF";
                        }
                        else
                        {
                            tmp_Text = _form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_On_Step[i].ToString("0");
                        }
                        Pos_X = Ref_Pos_X + 60;
                        Pos_Y = Ref_Pos_Y + 30 + i * 15;
                        Draw_Text(tmp_Text, Pos_X, Pos_Y, 45, e, 13);
                    }

                    for (i = 0; i < 8; i++)
                    {
                        // On and off times use the same two-plus-two colon split as step times,
                        // and they have no OFF case.
                        tmp_Text = _form1.Get_SubString(_form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_On_Time[i].ToString("0000"), 0, 2);
                        tmp_Text += ":";
                        tmp_Text += _form1.Get_SubString(_form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_On_Time[i].ToString("0000"), 2, 2);

                        Pos_X = Ref_Pos_X + 60 + 50;
                        Pos_Y = Ref_Pos_Y + 30 + i * 15;
                        Draw_Text(tmp_Text, Pos_X, Pos_Y, 45, e, 13);

                    }

                    for (i = 0; i < 8; i++)
                    {
                        if (_form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_Off_Step[i] == 0)
                        {
                            tmp_Text = "OFF";
                        }
                        else
                        {
                            tmp_Text = _form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_Off_Step[i].ToString("0");
                        }

                        Pos_X = Ref_Pos_X + 60 + 100;
                        Pos_Y = Ref_Pos_Y + 30 + i * 15;
                        Draw_Text(tmp_Text, Pos_X, Pos_Y, 45, e, 13);
                    }

                    for (i = 0; i < 8; i++)
                    {
                        tmp_Text = _form1.Get_SubString(_form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_Off_Time[i].ToString("0000"), 0, 2);
                        tmp_Text += ":";
                        tmp_Text += _form1.Get_SubString(_form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_Off_Time[i].ToString("0000"), 2, 2);

                        Pos_X = Ref_Pos_X + 60 + 150;
                        Pos_Y = Ref_Pos_Y + 30 + i * 15;
                        Draw_Text(tmp_Text, Pos_X, Pos_Y, 45, e, 13);

                    }

                    break;
            }

            //Set Point
            Ref_Pos_X = 90;
            Ref_Pos_Y = 175 + (PTN_Number % 5) * 210;
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y;
            tmp_Text = Properties.Resources.id__Bullet_Mark + Properties.Resources.id_cs15_EV_DO_Operation_Point;
            _form1.dummy_txt = "■Set Point";
            Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 3);

            // Sixteen outputs: indexes 0 to 2 are labelled EV1 to EV3, and 3 to 15 are labelled
            // DO1 to DO13.
            for (i = 0; i < 16; i++)
            {
                if (i < 3)
                {
                    tmp_Text = "EV" + (i + 1).ToString();
                }
                else
                {
                    tmp_Text = "DO" + (i - 3 + 1).ToString();
                }

                // A unit suffix is added only when the output is assigned to this pattern's
                // channel. Deviation and PV modes get the channel unit, and Posi modes get a
                // bracketed percent sign.
                if (_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel == _form1.cs15_Sub_PTN[PTN_Number].my_CH_Number)
                {
                    switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode)
                    {
                        case "DEV Hi":
                        case "DEV Low":
                        case "DEV Out":
                        case "DEV In":
                        case "PV Hi":
                        case "PV Low":
                            tmp_Text += _form1.cs03_Sub_UNIT_RANGE[_form1.cs15_Sub_PTN[PTN_Number].my_CH_Number].Unit_Text_for_Print;
                            break;
                        case "Posi.H":
                        case "Posi.L":
                            tmp_Text += "[" + Properties.Resources.id__Percent + "]";
                            break;

                    }
                    
                }

                // Positions wrap after eight, since i / 8 is 0 or 1. For example, i = 10 gives x =
                // 90 + 500 - 400 = 190 on the second line, 30 below the first. Labels sit 15 below
                // the heading and values 30 below.
                Pos_X = Ref_Pos_X + i * 50 - (i / 8) * (50 * 8);
                Pos_Y = Ref_Pos_Y + 15 + (i / 8) * 30;
                Draw_Text(tmp_Text, Pos_X, Pos_Y, 0, e, 3);
            }


            for (i = 0; i < 16; i++)
            {

                // Values appear only for outputs on this pattern's channel with one of the listed
                // modes; any other mode or channel prints "---".
                if (_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel == _form1.cs15_Sub_PTN[PTN_Number].my_CH_Number)
                {
                    switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode)
                    {
                        case "DEV Hi":
                        case "DEV Low":
                        case "DEV Out":
                        case "DEV In":
                        case "PV Hi":
                        case "PV Low":
                            tmp_Text = _form1.Convert_disit_to_Text(_form1.cs15_Sub_PTN[PTN_Number].my_CH_Number,
                        _form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_EV_DO[i],0);
                            break;
                        case "Posi.H":
                        case "Posi.L":
                            // Position values are printed as whole percent and not with the
                            // channel's decimal point, so 99 is passed in place of a channel
                            // number.
                            tmp_Text = _form1.Convert_disit_to_Text(99,//2桁小数
                        _form1.cs15_Sub_PTN[PTN_Number].TextBox_Value_EV_DO[i], 2);
                            break;
                        default:
                            tmp_Text = "---";
                            break;

                    }
                    
                }
                else
                {
                    tmp_Text = "---";
                }
                Pos_X = Ref_Pos_X + i * 50 - (i / 8) * (50 * 8);
                Pos_Y = Ref_Pos_Y + 30 + (i / 8) * 30;
                Draw_Text(tmp_Text, Pos_X, Pos_Y, 45, e, 13);
            }

        }

        /// <summary>
        /// Mode picks the font and whether a box is drawn. Modes 0 to 4 draw text only and ignore
        /// txt_Width. Modes 10, 13 and 14 add a box txt_Width + 5 wide, and mode 20 fits the box to
        /// the measured text. Any other mode draws nothing.
        /// </summary>
        private void Draw_Text(string txt, int Pos_X, int Pos_Y, float txt_Width, System.Drawing.Printing.PrintPageEventArgs e, int Mode = 10)
        {
            SizeF size;

            switch (Mode)
            {
                case 0:
                    e.Graphics.DrawString(txt, _font_Large, Brushes.Black, Pos_X, Pos_Y);
                    break;
                case 1:
                    e.Graphics.DrawString(txt, _font_Middle, Brushes.Black, Pos_X, Pos_Y);
                    break;
                case 2:
                    e.Graphics.DrawString(txt, _font_Middle_Minus, Brushes.Black, Pos_X, Pos_Y);
                    break;
                case 3:
                    e.Graphics.DrawString(txt, _font_Small_Minus, Brushes.Black, Pos_X, Pos_Y);
                    break;
                case 4:
                    e.Graphics.DrawString(txt, _font_Very_Small, Brushes.Black, Pos_X, Pos_Y);
                    break;
                // Mode 10 shrinks text that does not fit txt_Width. A middle-font width up to 10%
                // over uses middle-minus, and anything more uses the small font. With width 40,
                // text measuring 43 (ratio 1.075) uses middle-minus, and text measuring 48 (ratio
                // 1.2) uses small. With txt_Width 0, any positive measured width divides to
                // infinity and gets the small font. The box height always comes from the
                // middle-font measurement.
                case 10:
                    //MiddleでサイズがOverならMiddle minusに変更し、それでもOVERならSmallに変更
                    size = e.Graphics.MeasureString(txt, _font_Middle);
                    if (size.Width > txt_Width)
                    {
                        if (size.Width / txt_Width < 1.1)
                        {
                            e.Graphics.DrawString(txt, _font_Middle_Minus, Brushes.Black, Pos_X, Pos_Y);
                        }
                        else
                        {
                            e.Graphics.DrawString(txt, _font_Small, Brushes.Black, Pos_X, Pos_Y);
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString(txt, _font_Middle, Brushes.Black, Pos_X, Pos_Y);
                    }
                    // When Manual_Search_Keyword_Text equals "CHS", each boxed mode draws its box
                    // shorter: 3 units less here, and 1 unit less in modes 13, 14 and 20.
                    if (_form1.Manual_Search_Keyword_Text != "CHS")
                    {
                        e.Graphics.DrawRectangle(new Pen(Color.Black, 1), Pos_X - 3, Pos_Y - 3, txt_Width + 5, size.Height + 3);
                    }
                    else
                    {
                        e.Graphics.DrawRectangle(new Pen(Color.Black, 1), Pos_X - 3, Pos_Y - 3, txt_Width + 5, size.Height + 0);
                    }
                    break;
                case 13:
                    e.Graphics.DrawString(txt, _font_Small_Minus, Brushes.Black, Pos_X, Pos_Y);
                    size = e.Graphics.MeasureString(txt, _font_Small_Minus);
                    if (_form1.Manual_Search_Keyword_Text != "CHS")
                    {
                        e.Graphics.DrawRectangle(new Pen(Color.Black, 1), Pos_X - 3, Pos_Y - 3, txt_Width + 5, size.Height + 4);
                    }
                    else
                    {
                        e.Graphics.DrawRectangle(new Pen(Color.Black, 1), Pos_X - 3, Pos_Y - 3, txt_Width + 5, size.Height + 3);
                    }
                    break;
                // Mode 14 draws in the small-minus font but takes the box height from the
                // very-small font. Its box starts at Pos_Y rather than 3 above it.
                case 14:
                    e.Graphics.DrawString(txt, _font_Small_Minus, Brushes.Black, Pos_X, Pos_Y);
                    size = e.Graphics.MeasureString(txt, _font_Very_Small);
                    if (_form1.Manual_Search_Keyword_Text != "CHS")
                    {
                        e.Graphics.DrawRectangle(new Pen(Color.Black, 1), Pos_X - 3, Pos_Y, txt_Width + 5, size.Height + 2);
                    }
                    else
                    {
                        e.Graphics.DrawRectangle(new Pen(Color.Black, 1), Pos_X - 3, Pos_Y, txt_Width + 5, size.Height + 1);
                    }
                    break;
                // Mode 20 sizes the box to the measured text width and ignores txt_Width.
                case 20:
                    e.Graphics.DrawString(txt, _font_Middle, Brushes.Black, Pos_X, Pos_Y);
                    size = e.Graphics.MeasureString(txt, _font_Middle);
                    if (_form1.Manual_Search_Keyword_Text != "CHS")
                    {
                        e.Graphics.DrawRectangle(new Pen(Color.Black, 1), Pos_X - 3, Pos_Y - 3, size.Width + 5, size.Height + 3);
                    }
                    else
                    {
                        e.Graphics.DrawRectangle(new Pen(Color.Black, 1), Pos_X - 3, Pos_Y - 3, size.Width + 5, size.Height + 2);
                    }
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Does nothing until form4_Loaded_flg is set, or while the client width is 0. Otherwise
        /// the outer panel fills the client area and the preview panel is 30 units shorter.
        /// </summary>
        private void Form4_Resize(object sender, EventArgs e)
        {

            if (form4_Loaded_flg)
            {
                if (ClientSize.Width > 0)
                {
                    _panel.Size = new Size(ClientSize.Width, ClientSize.Height);
                    _Preview_Panel.Size = new Size(_panel.Width, _panel.Height - 30);

                    // Zoom_Mode 0 fits the control to the preview panel with auto zoom. Zoom_Mode
                    // 1 makes the control 17 narrower than the panel and 1.4 times the panel width
                    // in height, with zoom equal to panel width over 900: width 900 gives 1.0 and
                    // 1350 gives 1.5. The double divisor keeps the fraction, where integer
                    // division would give 1 for 1350. Any other Zoom_Mode leaves the control as it
                    // was.
                    switch (Zoom_Mode)
                    {
                        case 0:
                            _Preview_Control.Size = new Size(_Preview_Panel.Width, _Preview_Panel.Height);
                            _Preview_Control.AutoZoom = true;
                            break;
                        case 1:
                            _Preview_Control.Size = new Size(_Preview_Panel.Width - 17, _Preview_Panel.Width * 14 / 10);
                            _Preview_Control.Zoom =( _panel.Width / 900d);
                            break;
                    }

                }
            }
        }


    }
}
