/*
 * Handles the pattern context menu on the tree view. A right click on an already selected pattern
 * node attaches the menu and stores the click arguments in Selected_TreeNode, and the paste and
 * initialize handlers use that node to pick the target entry of cs15_Sub_PTN. Paste reads a CSV
 * file row by row into Tmp_PTN_Params, checks values against fixed ranges, the product type and
 * the current event modes, and records the one-based line number of a failing row. Only when every
 * check passes are the staged values copied into the pattern and _cs15_Sub_PTN refreshed; any
 * exception shows a generic error instead. Initialization writes fixed defaults straight into the
 * pattern chosen from the node name, and both handlers end by setting the STEP/TIME combo box back
 * to index 0.
 */
using System;
using System.Windows.Forms;
using System.IO;		// Copy for PTN information.

namespace ParameterAssistant
{
    // All Form.
    public partial class Form1 : Form
    {
        /// <summary>
        /// Pastes one pattern from a CSV file into the selected pattern node. Values go first into
        /// Tmp_PTN_Params and reach cs15_Sub_PTN only after every row has passed, so a rejected
        /// file leaves the pattern's own values as they were. Validation_Result stays 0 while all
        /// is well. Otherwise it holds the one-based file line that failed: row index plus one, so
        /// row 27 reports 28.
        /// </summary>
        private void PTN_Paste_from_File_Click(object sender, EventArgs e)
        {
            // wk_TS_No Use by ON Time Setting Check.
            int x_cnt, y_cnt, Validation_Result = 0, ReadCSV_Value, TS_No, wk_TS_No;

            // Save internal array for split method.
            string[] readfile_save = new string[402];

            // Create Doument folder for default folder.
            if (!Directory.Exists(MyDocument_Dratelio_Path))
                Directory.CreateDirectory(MyDocument_Dratelio_Path);


            // Read csv file.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            // The dialog opens in the same documents folder that the lines above create when it is
            // missing, so the initial directory always exists.
            openFileDialog1.InitialDirectory = MyDocument_Dratelio_Path;
            openFileDialog1.Filter = "csvファイル(*.csv)|*.csv";
            openFileDialog1.Title = global::ParameterAssistant.Properties.Resources.id_form1_Open_File_Message;
            // dummy_txt receives a fixed text alongside each dialog and message box; the user only
            // sees the resource strings.
            dummy_txt = "開くファイルを選択してください";
            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // so browsing elsewhere does not change relative paths for the rest of the program.
            openFileDialog1.RestoreDirectory = true;

            // Cancelling the dialog skips everything below, including the STEP/TIME reset at the
            // end.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {

                // Validation csv file(Read now panel information of Copied_PT No information).
                try
                {
                    // Read all csv file.
                    Read_File_All = System.IO.File.ReadAllLines(openFileDialog1.FileName, enc);

                    // Review read File_Copied_PP_No.
                    if (Selected_TreeNode.Node.Parent.Index == 0)
                        y_cnt = Selected_TreeNode.Node.Index;
                    else
                        y_cnt = Selected_TreeNode.Node.Index + this.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern;


                    // Rows 1 to 25 each carry one value in column 1; row 0 is never read. Cases
                    // are checked in row order, and later checks depend on it: start step and loop
                    // steps compare against the step count stored by row 1. A row without a comma
                    // makes Split(',')[1] throw, which lands in the catch and shows the message
                    // without a line number.
                    for (x_cnt = 1; x_cnt <= 25; x_cnt++)
                    {
                        // Once a row has failed, the next pass takes the else branch and leaves
                        // the loop, so only the first failing row among 1 to 25 is reported.
                        if (Validation_Result == 0)
                        {
                            // A value that is not an integer fails at once with its line number. A
                            // blank field fails in the same way, because TryParse rejects empty
                            // text.
                            if (int.TryParse(Read_File_All[x_cnt].Split(',')[1], out ReadCSV_Value))
                            {
                                // The switch checks the value against the limits for this row.
                                // Rows 10 to 25 share one case and are checked against the
                                // operation mode of the matching event.
                                switch (x_cnt)
                                {
                                    case 1:				// PTN Number.
                                        // The accepted step count depends on the product type. A
                                        // product type that matches none of these cases stores no
                                        // step count and raises no error, so Tmp_PTN_Params keeps
                                        // whatever step count it already held.
                                        switch (cs51_ProductType_Value)
                                        {
                                            // For these two product types a step count from 0 to
                                            // 400 is accepted, but only if it fits into what
                                            // Remaining_Number_of_Step_Value reports for this
                                            // pattern index.
                                            case (int)Const_Values.SR23_FP23_RKC:
                                            case (int)Const_Values.SR23_FP23_SR23_Rs485_Mul:
                                                    if (0 <= ReadCSV_Value && ReadCSV_Value <= 400)
                                                    {
                                                        // Unused part is 400 in ALL verion.
                                                        if (ReadCSV_Value <= Remaining_Number_of_Step_Value(y_cnt, y_cnt))
                                                        {
                                                            // y_cnt is passed as both arguments, so the
                                                            // allowance is measured for this pattern alone. A
                                                            // value outside 0 to 400 fails without the extra
                                                            // message.
                                                            Tmp_PTN_Params.TextBox_Value_Number_Of_Step = ReadCSV_Value;
                                                        }
                                                        else
                                                        {
                                                            // The step-limit message box appears right away. The
                                                            // generic file error with "Line : 2" follows after
                                                            // the remaining checks are skipped.
                                                            MessageBox.Show(global::ParameterAssistant.Properties.Resources.id_form1_PTN_Paste_Error_Message, global::ParameterAssistant.Properties.Resources.id__Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                            dummy_txt = "総ステップ数が上限を超えました";
                                                            // x_cnt is 1 here, so the reported line is 2.
                                                            Validation_Result = x_cnt + 1;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        Validation_Result = x_cnt + 1;
                                                    }
                                                // Leaves the product-type switch only; the outer
                                                // break below then leaves the row switch.
                                                break;
                                            // For these two product types the limit is 150 steps
                                            // instead of 400. A larger value is clamped to 150
                                            // instead of failing.
                                            case (int)Const_Values.FP23C_FP23_FP23C_Rs485_Mul:
                                            case (int)Const_Values.FP23C_SR23_FP23C_Rs485_Mul:	// FP23C Verion.
                                                    // A value from 0 to 150 is checked against the
                                                    // remaining allowance exactly as in the 400 branch.
                                                    if (0 <= ReadCSV_Value && ReadCSV_Value <= 150)
                                                    {
                                                        // Unused part is 150 in FP23C Verion.
                                                        if (ReadCSV_Value <= Remaining_Number_of_Step_Value(y_cnt, y_cnt))
                                                        {
                                                            // Accepted only when it also fits the allowance from
                                                            // Remaining_Number_of_Step_Value.
                                                            Tmp_PTN_Params.TextBox_Value_Number_Of_Step = ReadCSV_Value;
                                                        }
                                                        else
                                                        {
                                                            // Same step-limit message and failure as in the 400
                                                            // branch.
                                                            MessageBox.Show(global::ParameterAssistant.Properties.Resources.id_form1_PTN_Paste_Error_Message, global::ParameterAssistant.Properties.Resources.id__Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                            dummy_txt = "総ステップ数が上限を超えました";
                                                            Validation_Result = x_cnt + 1;
                                                        }
                                                    }
                                                    else if (150 < ReadCSV_Value)
                                                    {
                                                        // For example, 200 is stored as 150. This branch
                                                        // skips the Remaining_Number_of_Step_Value check, so
                                                        // a clamped count is not compared with the
                                                        // allowance.
                                                        Tmp_PTN_Params.TextBox_Value_Number_Of_Step = 150;
                                                        // This break leaves the product-type switch, like
                                                        // the one after it. It does not leave the row loop.
                                                        break;

                                                    }
                                                    else
                                                    {
                                                        // Only negative values reach this branch, because
                                                        // values above 150 were clamped above.
                                                        Validation_Result = x_cnt + 1;
                                                    }
                                                // Ends the branch for the 150-step product types.
                                                break;
                                        }
                                        // Leaves the row switch; the loop then moves on to row 2.
                                        break;

                                    // The start step may be 0 up to the step count just read. With
                                    // a step count of 0, only 0 is accepted.
                                    case 2:				// PTN Start Step.
                                        if (0 <= ReadCSV_Value && ReadCSV_Value <= Tmp_PTN_Params.TextBox_Value_Number_Of_Step)
                                            Tmp_PTN_Params.TextBox_Value_Start_Step = ReadCSV_Value;
                                        else
                                            Validation_Result = x_cnt + 1;
                                        // Ends the start step case.
                                        break;

                                    // Pattern executions must be between 1 and 9999; 0 is
                                    // rejected.
                                    case 3:				// PTN Number of Pattern Executions
                                        if(1 <= ReadCSV_Value && ReadCSV_Value <= 9999)
                                            Tmp_PTN_Params.TextBox_Value_Number_Of_Pattern_Executions = ReadCSV_Value;
                                        else
                                            Validation_Result = x_cnt + 1;
                                        // Ends the pattern executions case.
                                        break;

                                    // With no steps, the loop start step is stored without any
                                    // range check. Otherwise it must be from 1 up to the step
                                    // count.
                                    case 4:				// Step Loop Start Step.
                                        if (Tmp_PTN_Params.TextBox_Value_Number_Of_Step == 0)  // case to Confirm step at some time.
                                            Tmp_PTN_Params.TextBox_Value_Step_Loop_Start_step = ReadCSV_Value;
                                        else
                                        {
                                            if (1 <= ReadCSV_Value && ReadCSV_Value <= Tmp_PTN_Params.TextBox_Value_Number_Of_Step)
                                                Tmp_PTN_Params.TextBox_Value_Step_Loop_Start_step = ReadCSV_Value;
                                            else
                                                Validation_Result = x_cnt + 1;
                                        }
                                        // Ends the loop start case.
                                        break;

                                    // Follows the same rule as the loop start. The code does not
                                    // check the loop end against the loop start.
                                    case 5:				// Step Loop End Step.
                                        if (Tmp_PTN_Params.TextBox_Value_Number_Of_Step == 0)  // case to Confirm step at some time.
                                            Tmp_PTN_Params.TextBox_Value_Step_Loop_End_step = ReadCSV_Value;
                                        else
                                        {
                                            // Valid values run from 1 up to the step count, and
                                            // the loop start is not consulted.
                                            if (1 <= ReadCSV_Value && ReadCSV_Value <= Tmp_PTN_Params.TextBox_Value_Number_Of_Step)
                                                Tmp_PTN_Params.TextBox_Value_Step_Loop_End_step = ReadCSV_Value;
                                            else
                                                Validation_Result = x_cnt + 1;
                                        }
                                        // Ends the loop end case.
                                        break;

                                    // Step loop executions must be between 1 and 9999.
                                    case 6:				// Step Loop Number of Executions.
                                        if (1 <= ReadCSV_Value && ReadCSV_Value <= 9999)
                                            Tmp_PTN_Params.TextBox_Value_Step_Loop_Number_Of_Executions = ReadCSV_Value;
                                        else
                                            Validation_Result = x_cnt + 1;
                                        // Ends the loop executions case.
                                        break;

                                    // PV start is stored as a combo box index, so only 0 and 1 are
                                    // accepted.
                                    case 7:				// PV Start.
                                        if (0 <= ReadCSV_Value && ReadCSV_Value <= 1)
                                            Tmp_PTN_Params.ComboBox_SelectIndex_PV_Start = ReadCSV_Value;
                                        else
                                            Validation_Result = x_cnt + 1;
                                        // Ends the PV start case.
                                        break;

                                    // The soak zone may be any value from 0 to 9999.
                                    case 8:				// PV Guarantee Soak Zone.
                                        if (0 <= ReadCSV_Value && ReadCSV_Value <= 9999)
                                            Tmp_PTN_Params.TextBox_Value_Guarantee_Soak_Zone = ReadCSV_Value;
                                        else
                                            Validation_Result = x_cnt + 1;
                                        // Ends the soak zone case.
                                        break;

                                    // The literal 09959 is the decimal number 9959; C# has no
                                    // octal literals. The same bound is used for every time value
                                    // in this file.
                                    case 9:				// PV Guarantee Soak Time.
                                        if (0 <= ReadCSV_Value && ReadCSV_Value <= 09959)
                                            Tmp_PTN_Params.TextBox_Value_Guarantee_Soak_Time = ReadCSV_Value;
                                        else
                                            Validation_Result = x_cnt + 1;
                                        // Ends the soak time case.
                                        break;
                                    
                                    // Check EV_DO value, PV value.
                                    case 10:
                                    // Rows 10 to 25 map to events 0 to 15 through x_cnt - 10.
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
                                        // The allowed range follows the event's current operation
                                        // mode, read from cs07_Sub_EVENT_DO, not from the file. If
                                        // the mode matches none of the cases, nothing is stored
                                        // and nothing fails, so that slot of
                                        // Tmp_PTN_Params.TextBox_Value_EV_DO keeps its earlier
                                        // value.
                                        switch (this.cs07_Sub_EVENT_DO[x_cnt - 10].ComboBox_Text_OperationMode)
                                        {
                                            // Deviation high and low modes accept signed values
                                            // from -25000 to 25000.
                                            case "DEV Hi":
                                            case "DEV Low":
                                                // The bound covers both signs because both the high
                                                // and the low mode are deviations.
                                                if (-25000 <= ReadCSV_Value && ReadCSV_Value <= 25000)
                                                    Tmp_PTN_Params.TextBox_Value_EV_DO[x_cnt - 10] = ReadCSV_Value;
                                                else
                                                {
                                                    // Records the event row's one-based line, for
                                                    // example 11 for row 10.
                                                    Validation_Result = x_cnt + 1;
                                                    // Leaves only the mode switch, just as the break
                                                    // after the else does.
                                                    break;
                                                }
                                                // Ends the deviation high/low case.
                                                break;

                                            // The deviation out and in modes accept only
                                            // non-negative values up to 25000.
                                            case "DEV Out":
                                            case "DEV In":
                                                // Range is 0 to 25000; a negative band fails.
                                                if (0 <= ReadCSV_Value && ReadCSV_Value <= 25000)
                                                    Tmp_PTN_Params.TextBox_Value_EV_DO[x_cnt - 10] = ReadCSV_Value;
                                                else
                                                {
                                                    // Reports the event row's one-based line.
                                                    Validation_Result = x_cnt + 1;
                                                    // Leaves only the mode switch.
                                                    break;
                                                }
                                                // Ends the deviation out/in case.
                                                break;

                                            // PV modes take their limits from the unit range of
                                            // the channel stored in the target pattern's
                                            // my_CH_Number. That is the channel the pattern
                                            // already holds before the paste, since it is set
                                            // again only when the values are committed.
                                            case "PV Hi":
                                            case "PV Low":
                                                // For example, with PV_Limit_Min -200 and
                                                // PV_Limit_Max 1372, 1500 fails and 500 is stored.
                                                if (this.cs03_Sub_UNIT_RANGE[this.cs15_Sub_PTN[y_cnt].my_CH_Number].PV_Limit_Min <= ReadCSV_Value && ReadCSV_Value <= this.cs03_Sub_UNIT_RANGE[this.cs15_Sub_PTN[y_cnt].my_CH_Number].PV_Limit_Max)
                                                    Tmp_PTN_Params.TextBox_Value_EV_DO[x_cnt - 10] = ReadCSV_Value;
                                                else
                                                    Validation_Result = x_cnt + 1;
                                                // Ends the PV high/low case.
                                                break;
                                        }
                                        // Ends the shared event case.
                                        break;
                                }
                            }
                            else
                            {
                                // A non-integer value reports its own line and leaves the loop at
                                // once.
                                Validation_Result = x_cnt + 1;
                                // Leaves the row loop directly.
                                break;
                            }
                        }
                        else
                        {
                            // Reached on the pass after a row failed inside the switch; it stops
                            // the loop without reading further rows.
                            break;
                        }
                    }


                    // SV value.
                    if (Validation_Result == 0)
                    {
                        // readfile_save has 402 slots: the label in column 0 plus 401 values.
                        // Clearing it first means a short row leaves null slots instead of
                        // leftovers from the previous row, and TryParse rejects those nulls. A row
                        // with more than 402 fields makes Array.Copy throw, which is handled by
                        // the catch.
                        Array.Clear(readfile_save, 0, readfile_save.Length);		// Confirm array element count.
                        // SV information copy process.
                        Array.Copy(Read_File_All[27].Split(','), readfile_save, Read_File_All[27].Split(',').Length);
                        // The 401 SV values are read from columns 1 to 401 of row 27. They are
                        // parsed without any range check.
                        for (x_cnt = 0; x_cnt <= 400; x_cnt++)
                        {
                            // x_cnt + 1 skips the label in column 0.
                            if (int.TryParse(readfile_save[x_cnt+1], out ReadCSV_Value))
                            {
                                // Each value goes into the SV slot that has the same step index.
                                Tmp_PTN_Params.TextBox_Value_SV[x_cnt] = ReadCSV_Value;
                            }
                            else
                            {
                                // The row index is 27, so the reported line is 28.
                                Validation_Result = 28;
                                // Leaves the SV loop on the first bad value.
                                break;
                            }
                        }
                    }


                    // ON/OFF Time Value.
                    if (Validation_Result == 0)
                    {
                        // Clears the buffer so values left from row 27 cannot fill a shorter row
                        // 28.
                        Array.Clear(readfile_save, 0, readfile_save.Length);		// Confirm array element count.
                        // ON Time Value.
                        Array.Copy(Read_File_All[28].Split(','), readfile_save, Read_File_All[28].Split(',').Length);
                        // Row 28 holds 401 step times, each from 0 to 9959.
                        for (x_cnt = 0; x_cnt <= 400; x_cnt++)
                        {
                            // A missing column is a null slot, which TryParse rejects.
                            if (int.TryParse(readfile_save[x_cnt + 1], out ReadCSV_Value))
                            {
                                // The range is the same as for the soak time.
                                if (0 <= ReadCSV_Value && ReadCSV_Value <= 09959)
                                    Tmp_PTN_Params.TextBox_Value_Time[x_cnt] = ReadCSV_Value;
                                else
                                {
                                    Validation_Result = 29;
                                    // Leaves the time loop.
                                    break;
                                }
                            }
                            else
                            {
                                Validation_Result = 29;
                                // Leaves the time loop on the first bad column.
                                break;
                            }
                        }
                    }



                    // ON/OFF Auto Selector.
                    if (Validation_Result == 0)
                    {
                        // Clears the buffer before the row 29 values are copied in.
                        Array.Clear(readfile_save, 0, readfile_save.Length);		// Confirm array element count.
                        // Row 29 holds 401 PID selector indexes.
                        Array.Copy(Read_File_All[29].Split(','), readfile_save, Read_File_All[29].Split(',').Length);
                        // Each index must be from 0 to 10 and is stored as a combo box selection.
                        for (x_cnt = 0; x_cnt <= 400; x_cnt++)
                        {
                            if (int.TryParse(readfile_save[x_cnt + 1], out ReadCSV_Value))
                            {
                                if (0 <= ReadCSV_Value && ReadCSV_Value <= 10)
                                {
                                    // Stored per step at the same index as the SV and time arrays.
                                    Tmp_PTN_Params.ComboBox_SelectedIndex_PID[x_cnt] = ReadCSV_Value;
                                }
                                else
                                {
                                    Validation_Result = 30;
                                    // Leaves the selector loop.
                                    break;
                                }
                            }
                            else
                            {
                                Validation_Result = 30;
                                // Leaves the selector loop on the first bad column.
                                break;
                            }
                        }
                    }


                    // Operation comment Text.
                    Tmp_PTN_Params.Time_Chart_Comment_Text = Read_File_All[30].Split(',')[1];


                    // Time chart X interval auto save value.
                    if (Validation_Result == 0)
                    {
                        // Row 31 holds the automatic X interval. Because the upper bound is
                        // int.MaxValue, the only real check is that it is at least 1.
                        if (int.TryParse(Read_File_All[31].Split(',')[1], out ReadCSV_Value))
                        {
                            // The int.MaxValue bound can never fail, so 0 and negative values are
                            // the only rejects.
                            if (1 <= ReadCSV_Value && ReadCSV_Value <= int.MaxValue)
                                Tmp_PTN_Params.Time_Chart_X_Interval_Value[0] = ReadCSV_Value;
                            else
                                Validation_Result = 32;
                        }
                        else
                            Validation_Result = 32;
                    }

                    // Time chart X interval manual save value.
                    if (Validation_Result == 0)
                    {
                        if (int.TryParse(Read_File_All[32].Split(',')[1], out ReadCSV_Value))
                        {
                            // As above, only values below 1 fail.
                            if (1 <= ReadCSV_Value && ReadCSV_Value <= int.MaxValue)
                                Tmp_PTN_Params.Time_Chart_X_Interval_Value[1] = ReadCSV_Value;
                            else
                                Validation_Result = 33;
                        }
                        else
                            Validation_Result = 33;
                    }

                    // Time chart X Zoom Start.
                    if (Validation_Result == 0)
                    {
                        if (int.TryParse(Read_File_All[33].Split(',')[1], out ReadCSV_Value))
                            Tmp_PTN_Params.Time_Chart_xZoom_Start = ReadCSV_Value;
                        else
                            Validation_Result = 34;
                    }

                    // Time chart X Zoom End.
                    if (Validation_Result == 0)
                    {
                        // Zoom end accepts any integer from row 34, with no check against the zoom
                        // start.
                        if (int.TryParse(Read_File_All[34].Split(',')[1], out ReadCSV_Value))
                            Tmp_PTN_Params.Time_Chart_xZoom_End = ReadCSV_Value;
                        else
                            Validation_Result = 35;
                    }

                    // EV Setting value.
                    if (Validation_Result == 0)
                    {
                        // Rows 36 to 51 hold eight event settings, two rows each: ON at 36 + 2n
                        // and OFF at 37 + 2n. Column 1 is a step and column 2 is a time. Any
                        // failure reports that row's line and leaves the whole loop.
                        for (wk_TS_No = 0; wk_TS_No < 8; wk_TS_No++)
                        {
                            // Check EV No ON Step value.
                            if (int.TryParse(Read_File_All[36 + (wk_TS_No * 2)].Split(',')[1], out ReadCSV_Value))
                            {
                                // ON steps from 0 up to the step count stored earlier are
                                // accepted.
                                if (0 <= ReadCSV_Value && ReadCSV_Value <= Tmp_PTN_Params.TextBox_Value_Number_Of_Step)
                                    Tmp_PTN_Params.TextBox_Value_On_Step[wk_TS_No] = ReadCSV_Value;
                                else
                                {
                                    // For example, when n is 2 the row is 40 and the reported line
                                    // is 41.
                                    Validation_Result = 36 + (wk_TS_No * 2) + 1;
                                    // Leaves the whole event-setting loop.
                                    break;
                                }
                            }
                            else
                            {
                                // A non-integer ON step reports the same line and stops.
                                Validation_Result = 36 + (wk_TS_No * 2) + 1;
                                break;
                            }

                            // Check EN No ON time value(For Limit check=>ON Time Setting Check).
                            if (int.TryParse(Read_File_All[36 + (wk_TS_No * 2)].Split(',')[2], out ReadCSV_Value))
                            {
                                // The file time is read as minutes times 100 plus seconds. It is
                                // converted to seconds, adjusted by the limit check, and converted
                                // back.
                                int min_val = 0, sec_val = ReadCSV_Value;

                                // It is the limit check of the on time whether it is the following.
                                min_val = ReadCSV_Value / 100;
                                // Seconds of 60 or more carry into minutes. For example, 175 gives
                                // 1 minute 75 seconds, then 2 minutes 15 seconds, so 135 seconds
                                // are passed to the check.
                                sec_val = ReadCSV_Value % 100;
                                // Takes away 60 seconds per pass, so any remainder from 0 to 99
                                // ends below 60.
                                while (60 <= sec_val)
                                {
                                    min_val = min_val + 1;
                                    sec_val = sec_val - 60;
                                }
                                // The limit check receives Tmp_PTN_Params, so it works against the
                                // staged values, not the pattern being replaced. Its result is
                                // treated as seconds, and whatever it returns is stored without
                                // any rejection here.
                                sec_val = _cs15_Sub_PTN.Result_of_Limit_Check_On_Time_Value(wk_TS_No, (min_val * 60) + sec_val, Tmp_PTN_Params);
                                // Minutes start again from zero because the check returns a plain
                                // seconds total.
                                min_val = 0;
                                // Converts seconds back to minutes and seconds. For example, 135
                                // gives 2 minutes 15 seconds.
                                while (60 <= sec_val)
                                {
                                    min_val = min_val + 1;
                                    sec_val = sec_val - 60;
                                }
                                // Stores the time in the same minutes-times-100 form, so 2 minutes
                                // 15 seconds becomes 215.
                                Tmp_PTN_Params.TextBox_Value_On_Time[wk_TS_No] = (min_val * 100) + sec_val;
                            }
                            else
                            {
                                // A non-integer ON time fails on the ON row's line.
                                Validation_Result = 36 + (wk_TS_No * 2) + 1;
                                break;
                            }

                            // Check EV No OFF Step value.
                            if (int.TryParse(Read_File_All[37 + (wk_TS_No * 2)].Split(',')[1], out ReadCSV_Value))
                            {
                                // OFF steps follow the same 0-to-step-count rule as ON steps.
                                if (0 <= ReadCSV_Value && ReadCSV_Value <= Tmp_PTN_Params.TextBox_Value_Number_Of_Step)
                                    Tmp_PTN_Params.TextBox_Value_Off_Step[wk_TS_No] = ReadCSV_Value;
                                else
                                {
                                    // The OFF row is 37 + 2n, so for n = 0 the reported line is
                                    // 38.
                                    Validation_Result = 37 + (wk_TS_No * 2) + 1;
                                    // Leaves the event-setting loop.
                                    break;
                                }
                            }
                            else
                            {
                                // A non-integer OFF step reports the OFF row's line.
                                Validation_Result = 37 + (wk_TS_No * 2) + 1;
                                // Leaves the event-setting loop.
                                break;
                            }

                            // Check EN No OFF time value(For Limit check=>OFF Time Setting Check).
                            if (int.TryParse(Read_File_All[37 + (wk_TS_No * 2)].Split(',')[2], out ReadCSV_Value))
                            {
                                // The OFF time goes through the same minutes-and-seconds round
                                // trip, this time using the OFF limit check.
                                int min_val = 0, sec_val = ReadCSV_Value;

                                // It is the limit check of the on time whether it is the following.
                                min_val = ReadCSV_Value / 100;
                                // For example, 90 gives 0 minutes 90 seconds, which carries to 1
                                // minute 30 seconds, so 90 seconds are checked.
                                sec_val = ReadCSV_Value % 100;
                                // Carries any seconds of 60 or more into minutes.
                                while (60 <= sec_val)
                                {
                                    min_val = min_val + 1;
                                    sec_val = sec_val - 60;
                                }
                                // Result_of_Limit_Check_Off_Time_Value also receives the staged
                                // parameters, and its seconds result is stored as returned.
                                sec_val = _cs15_Sub_PTN.Result_of_Limit_Check_Off_Time_Value(wk_TS_No, (min_val * 60) + sec_val, Tmp_PTN_Params);
                                // Minutes start again at zero before the seconds result is
                                // converted back.
                                min_val = 0;
                                // Splits the returned seconds into minutes and seconds again.
                                while (60 <= sec_val)
                                {
                                    min_val = min_val + 1;
                                    sec_val = sec_val - 60;
                                }
                                // Stored in the same minutes-times-100 form as the ON time.
                                Tmp_PTN_Params.TextBox_Value_Off_Time[wk_TS_No] = (min_val * 100) + sec_val;
                            }
                            else
                            {
                                // A non-integer OFF time reports the OFF row's line.
                                Validation_Result = 37 + (wk_TS_No * 2) + 1;
                                // Leaves the event-setting loop.
                                break;
                            }
                        }
                    }


                    // MULTI EV ON Time Setting Check.
                    if (Validation_Result == 0)
                    {
                        // Rows 53 to 68 hold per-event multi-timing tables, ON at 53 + 2n and OFF
                        // at 54 + 2n, with 150 values each in columns 1 to 150. A break here
                        // leaves only the inner loop. The remaining rows are still checked, so
                        // with several bad rows the reported line is that of the last one checked.
                        for (TS_No = 0; TS_No < 8; TS_No++)			// Check CSV EV Number LOOP.
                        {
                            // Clears the buffer so each row is read only from its own columns.
                            Array.Clear(readfile_save, 0, readfile_save.Length);		// Confirm array element count.

                            // A row needs at least 151 fields, the label plus 150 values. Missing
                            // fields stay null and fail.
                            Array.Copy(Read_File_All[53 + (TS_No * 2)].Split(','), readfile_save, Read_File_All[53 + (TS_No * 2)].Split(',').Length);
                            // Reads the 150 ON times of this event, one per column.
                            for (x_cnt = 0; x_cnt <= 149; x_cnt++)						// Check TXT EV No value.
                            {
                                // A missing column is a null slot that TryParse rejects.
                                if (int.TryParse(readfile_save[x_cnt + 1], out ReadCSV_Value))
                                {
                                    // Accepts times from 0 to 9959, or 65535. Initialization
                                    // writes 65535 into every slot, so a freshly initialized
                                    // pattern passes these checks.
                                    if ((0 <= ReadCSV_Value && ReadCSV_Value <= 09959) || (ReadCSV_Value == 65535))
                                        Tmp_PTN_Params.TextBox_Value_Ver0A_On_Time[x_cnt, TS_No] = ReadCSV_Value;
                                    else
                                    {
                                        // For n = 0 the row is 53, so the reported line is 54.
                                        Validation_Result = 53 + (TS_No * 2) + 1;
                                        // Leaves only this row's column loop; the OFF row is still
                                        // read.
                                        break;
                                    }
                                }
                                else
                                {
                                    // A non-integer ON column reports the same row line.
                                    Validation_Result = 53 + (TS_No * 2) + 1;
                                    // Leaves only the ON column loop.
                                    break;
                                }
                            }



                            // Clears the buffer again before the OFF row is copied in.
                            Array.Clear(readfile_save, 0, readfile_save.Length);		// Confirm array element count.

                            // Copies the OFF row for this event into the buffer.
                            Array.Copy(Read_File_All[54 + (TS_No * 2)].Split(','), readfile_save, Read_File_All[54 + (TS_No * 2)].Split(',').Length);
                            // OFF Time Value.
                            for (x_cnt = 0; x_cnt <= 149; x_cnt++)						// Check TXT EV No value.
                            {
                                // The OFF table follows the same rules as the ON table.
                                if (int.TryParse(readfile_save[x_cnt + 1], out ReadCSV_Value))
                                {
                                    // The same 0-to-9959 range or 65535 applies.
                                    if ((0 <= ReadCSV_Value && ReadCSV_Value <= 09959) || (ReadCSV_Value == 65535))
                                        Tmp_PTN_Params.TextBox_Value_Ver0A_Off_Time[x_cnt, TS_No] = ReadCSV_Value;
                                    else
                                    {
                                        // For n = 0 the OFF row is 54 and the reported line is 55.
                                        Validation_Result = 54 + (TS_No * 2) + 1;
                                        // Leaves only the OFF column loop; the next event is still
                                        // checked.
                                        break;
                                    }
                                }
                                else
                                {
                                    // A non-integer OFF column reports this row's line.
                                    Validation_Result = 54 + (TS_No * 2) + 1;
                                    // Leaves only the OFF column loop.
                                    break;
                                }
                            }

                        }
                    }

                    // Clears the buffer whether validation passed or failed.
                    Array.Clear(readfile_save, 0, readfile_save.Length);		// Confirm array element count.

                    // All OK,Paste.
                    if (Validation_Result == 0)
                    {

                        // Review read File_Copied_PP_No.
                        if (Selected_TreeNode.Node.Parent.Index == 0)
                            y_cnt = Selected_TreeNode.Node.Index;
                        else
                            y_cnt = Selected_TreeNode.Node.Index + this.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern;

                        // Return Tmp_PTN_Params values to this(cs15_Sub_PTN).
                        this.cs15_Sub_PTN[y_cnt].TextBox_Value_Number_Of_Step = Tmp_PTN_Params.TextBox_Value_Number_Of_Step;
                        // Scalar settings are assigned directly, while arrays are copied element
                        // by element with Array.Copy into the pattern's existing arrays. Each copy
                        // uses the length of the source array in Tmp_PTN_Params.
                        this.cs15_Sub_PTN[y_cnt].TextBox_Value_Start_Step = Tmp_PTN_Params.TextBox_Value_Start_Step;
                        // Pattern executions checked in row 3.
                        this.cs15_Sub_PTN[y_cnt].TextBox_Value_Number_Of_Pattern_Executions = Tmp_PTN_Params.TextBox_Value_Number_Of_Pattern_Executions;
                        // Loop start checked in row 4.
                        this.cs15_Sub_PTN[y_cnt].TextBox_Value_Step_Loop_Start_step = Tmp_PTN_Params.TextBox_Value_Step_Loop_Start_step;
                        // Loop end checked in row 5.
                        this.cs15_Sub_PTN[y_cnt].TextBox_Value_Step_Loop_End_step = Tmp_PTN_Params.TextBox_Value_Step_Loop_End_step;
                        // Loop execution count checked in row 6.
                        this.cs15_Sub_PTN[y_cnt].TextBox_Value_Step_Loop_Number_Of_Executions = Tmp_PTN_Params.TextBox_Value_Step_Loop_Number_Of_Executions;
                        // PV start index checked in row 7.
                        this.cs15_Sub_PTN[y_cnt].ComboBox_SelectIndex_PV_Start = Tmp_PTN_Params.ComboBox_SelectIndex_PV_Start;
                        // Soak zone checked in row 8.
                        this.cs15_Sub_PTN[y_cnt].TextBox_Value_Guarantee_Soak_Zone = Tmp_PTN_Params.TextBox_Value_Guarantee_Soak_Zone;
                        // Soak time checked in row 9.
                        this.cs15_Sub_PTN[y_cnt].TextBox_Value_Guarantee_Soak_Time = Tmp_PTN_Params.TextBox_Value_Guarantee_Soak_Time;
                        // Copies all 16 event values, including slots whose mode matched no case
                        // and so kept older Tmp_PTN_Params values.
                        Array.Copy(Tmp_PTN_Params.TextBox_Value_EV_DO, this.cs15_Sub_PTN[y_cnt].TextBox_Value_EV_DO, Tmp_PTN_Params.TextBox_Value_EV_DO.Length);
                        // Copies the 401 SV values from row 27.
                        Array.Copy(Tmp_PTN_Params.TextBox_Value_SV, this.cs15_Sub_PTN[y_cnt].TextBox_Value_SV, Tmp_PTN_Params.TextBox_Value_SV.Length);
                        // Copies the step times from row 28.
                        Array.Copy(Tmp_PTN_Params.TextBox_Value_Time, this.cs15_Sub_PTN[y_cnt].TextBox_Value_Time, Tmp_PTN_Params.TextBox_Value_Time.Length);
                        // dSV is never read from the file, so this copies whatever Tmp_PTN_Params
                        // already holds.
                        Array.Copy(Tmp_PTN_Params.TextBox_Value_dSV, this.cs15_Sub_PTN[y_cnt].TextBox_Value_dSV, Tmp_PTN_Params.TextBox_Value_dSV.Length);
                        // Copies the PID selector indexes from row 29.
                        Array.Copy(Tmp_PTN_Params.ComboBox_SelectedIndex_PID, this.cs15_Sub_PTN[y_cnt].ComboBox_SelectedIndex_PID, Tmp_PTN_Params.ComboBox_SelectedIndex_PID.Length);
                        // Copies the comment text taken from row 30.
                        this.cs15_Sub_PTN[y_cnt].Time_Chart_Comment_Text = Tmp_PTN_Params.Time_Chart_Comment_Text;
                        // Copies both X intervals, automatic and manual.
                        Array.Copy(Tmp_PTN_Params.Time_Chart_X_Interval_Value, this.cs15_Sub_PTN[y_cnt].Time_Chart_X_Interval_Value, Tmp_PTN_Params.Time_Chart_X_Interval_Value.Length);
                        // Zoom start from row 33.
                        this.cs15_Sub_PTN[y_cnt].Time_Chart_xZoom_Start = Tmp_PTN_Params.Time_Chart_xZoom_Start;
                        // Zoom end from row 34.
                        this.cs15_Sub_PTN[y_cnt].Time_Chart_xZoom_End = Tmp_PTN_Params.Time_Chart_xZoom_End;
                        // Copies the eight ON steps.
                        Array.Copy(Tmp_PTN_Params.TextBox_Value_On_Step, this.cs15_Sub_PTN[y_cnt].TextBox_Value_On_Step, Tmp_PTN_Params.TextBox_Value_On_Step.Length);
                        // Copies the eight ON times in the minutes-times-100 form produced above.
                        Array.Copy(Tmp_PTN_Params.TextBox_Value_On_Time, this.cs15_Sub_PTN[y_cnt].TextBox_Value_On_Time, Tmp_PTN_Params.TextBox_Value_On_Time.Length);
                        // Copies the eight OFF steps.
                        Array.Copy(Tmp_PTN_Params.TextBox_Value_Off_Step, this.cs15_Sub_PTN[y_cnt].TextBox_Value_Off_Step, Tmp_PTN_Params.TextBox_Value_Off_Step.Length);
                        // Copies the eight OFF times.
                        Array.Copy(Tmp_PTN_Params.TextBox_Value_Off_Time, this.cs15_Sub_PTN[y_cnt].TextBox_Value_Off_Time, Tmp_PTN_Params.TextBox_Value_Off_Time.Length);
                        // For a two-dimensional array, Array.Copy uses the total element count, so
                        // all 150 × 8 ON entries are copied in row-major order.
                        Array.Copy(Tmp_PTN_Params.TextBox_Value_Ver0A_On_Time, this.cs15_Sub_PTN[y_cnt].TextBox_Value_Ver0A_On_Time, Tmp_PTN_Params.TextBox_Value_Ver0A_On_Time.Length);
                        // The same full copy is made for the OFF table.
                        Array.Copy(Tmp_PTN_Params.TextBox_Value_Ver0A_Off_Time, this.cs15_Sub_PTN[y_cnt].TextBox_Value_Ver0A_Off_Time, Tmp_PTN_Params.TextBox_Value_Ver0A_Off_Time.Length);
                        // The channel is taken from the parent node's index. This runs after the
                        // values are copied, so the PV checks above used the channel the pattern
                        // had before the paste.
                        this.cs15_Sub_PTN[y_cnt].my_CH_Number = Selected_TreeNode.Node.Parent.Index;

                        // Value get=>Selecter_Edit_tem.PTN_Number.
                        _cs15_Sub_PTN.Initialize_Sub_PTN_Common(y_cnt);
                        // Both refresh calls run only after every field of cs15_Sub_PTN[y_cnt] has
                        // been assigned.
                        _cs15_Sub_PTN.Initialize_Sub_PTN_Chart();
                        // The success message shows only on this branch.
                        MessageBox.Show(global::ParameterAssistant.Properties.Resources.id_form1_Open_Completed_Message, global::ParameterAssistant.Properties.Resources.id__Message, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // dummy_txt gets the completion text after the success box.
                        dummy_txt = "ファイルの読み込みが完了しました";

                    }
                    else
                    {
                        // The failing line number is added to the end of the error text. For
                        // example, a bad value in row 3 shows "Line : 4".
                        MessageBox.Show(global::ParameterAssistant.Properties.Resources.id_form1_Open_File_Error_Message + " Line : " + Validation_Result, global::ParameterAssistant.Properties.Resources.id__Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        dummy_txt = "ファイルの読み込みに失敗しました";
                    }
                }
                catch
                {
                    // The catch handles every exception from reading, splitting and copying,
                    // including a file with too few rows or columns. No line number is available
                    // here.
                    MessageBox.Show(global::ParameterAssistant.Properties.Resources.id_form1_Open_File_Error_Message, global::ParameterAssistant.Properties.Resources.id__Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // dummy_txt gets the failure text in the catch as well.
                    dummy_txt = "ファイルの読み込みに失敗しました";
                }


                // STEP/TIME change.
                if (_cs15_Sub_PTN.Change_STEP_TIME_ComboBox.SelectedIndex != 0)
                {
                    // Runs after success, validation failure or exception, as long as a file was
                    // chosen.
                    _cs15_Sub_PTN.Change_STEP_TIME_ComboBox.SelectedIndex = 0;
                }
            }
        }



        /// <summary>
        /// Resets the selected pattern to fixed defaults, with no file and no confirmation. The
        /// pattern index is worked out from the node name, not from the tree position used by
        /// paste: the text that Get_SubString returns for 5 and 2 is parsed as a one-based number,
        /// so "01" gives index 0. int.Parse throws here if that text is not numeric, and this
        /// handler has no catch.
        /// </summary>
        private void PTN_Initialization_Click(object sender, EventArgs e)
        {
            // x_cnt indexes steps and events; wk_TS_No indexes the eight timed event settings.
            int x_cnt, wk_TS_No;

            // Preset =>PTN Initialize(Value not using TreeView label or TextBox).
            this.cs15_Sub_PTN[int.Parse(Get_SubString(Selected_TreeNode.Node.Name, 5, 2)) - 1].TextBox_Value_Number_Of_Step = 0;	// THE NUMBER OF PROGRAM STEPS
            // Start step is reset to 0.
            this.cs15_Sub_PTN[int.Parse(Get_SubString(Selected_TreeNode.Node.Name, 5, 2)) - 1].TextBox_Value_Start_Step = 0;	// PROGRAM START STEP
            // Pattern executions are reset to 1, the lowest value paste accepts.
            this.cs15_Sub_PTN[int.Parse(Get_SubString(Selected_TreeNode.Node.Name, 5, 2)) - 1].TextBox_Value_Number_Of_Pattern_Executions = 1;	// NUMBER OF PROGRAM EXECUTIONS
            // Loop start and end are set to 1 even though the step count is 0.
            this.cs15_Sub_PTN[int.Parse(Get_SubString(Selected_TreeNode.Node.Name, 5, 2)) - 1].TextBox_Value_Step_Loop_Start_step = 1;	// STEP LOOP START STEP
            // Loop end is reset to 1.
            this.cs15_Sub_PTN[int.Parse(Get_SubString(Selected_TreeNode.Node.Name, 5, 2)) - 1].TextBox_Value_Step_Loop_End_step = 1;		// STEP LOOP END STEP
            // Loop execution count is reset to 1.
            this.cs15_Sub_PTN[int.Parse(Get_SubString(Selected_TreeNode.Node.Name, 5, 2)) - 1].TextBox_Value_Step_Loop_Number_Of_Executions = 1;	// STEP LOOP NUMBER OF EXECUTIONS
            // PV start index is reset to 0.
            this.cs15_Sub_PTN[int.Parse(Get_SubString(Selected_TreeNode.Node.Name, 5, 2)) - 1].ComboBox_SelectIndex_PV_Start = 0;	// PV START
            // Soak zone is reset to 0.
            this.cs15_Sub_PTN[int.Parse(Get_SubString(Selected_TreeNode.Node.Name, 5, 2)) - 1].TextBox_Value_Guarantee_Soak_Zone = 0;	// PV MONITOR TRIM
            // Soak time is reset to 0.
            this.cs15_Sub_PTN[int.Parse(Get_SubString(Selected_TreeNode.Node.Name, 5, 2)) - 1].TextBox_Value_Guarantee_Soak_Time = 0;	// PV MONITOR TRIM

            // Special treatment for EVENT DO.
            for (x_cnt = 0; x_cnt <= 15; x_cnt++)				           // Loop Count EVENT DO.
            {
                // Each of the 16 events gets a default that depends on its current operation mode.
                // Modes not listed keep their old value.
                switch (this.cs07_Sub_EVENT_DO[x_cnt].ComboBox_Text_OperationMode)
                {
                    // Deviation high starts at the top of the range that paste accepts.
                    case "DEV Hi":
                        // Stored at 25000.
                        this.cs15_Sub_PTN[int.Parse(Get_SubString(Selected_TreeNode.Node.Name, 5, 2)) - 1].TextBox_Value_EV_DO[x_cnt] = 25000;
                        break;

                    // Deviation low starts at the bottom of the signed range that paste accepts.
                    case "DEV Low":
                        // Stored at -25000.
                        this.cs15_Sub_PTN[int.Parse(Get_SubString(Selected_TreeNode.Node.Name, 5, 2)) - 1].TextBox_Value_EV_DO[x_cnt] = -25000;
                        break;

                    // Deviation out and in both start at 25000, the top of their 0-to-25000 range.
                    case "DEV Out":
                    case "DEV In":
                        // Shared default for the deviation out and in modes.
                        this.cs15_Sub_PTN[int.Parse(Get_SubString(Selected_TreeNode.Node.Name, 5, 2)) - 1].TextBox_Value_EV_DO[x_cnt] = 25000;
                        break;

                    // PV defaults come from cs04_SV_Limit of the pattern's current channel, not
                    // from the unit range that paste uses for its check.
                    case "PV Hi":
                        // PV high is set to that channel's SV limit maximum.
                        this.cs15_Sub_PTN[int.Parse(Get_SubString(Selected_TreeNode.Node.Name, 5, 2)) - 1].TextBox_Value_EV_DO[x_cnt] = cs04_SV_Limit[this.cs15_Sub_PTN[int.Parse(Get_SubString(Selected_TreeNode.Node.Name, 5, 2)) - 1].my_CH_Number].TextBox_Value_Max;
                        break;

                    // PV low starts at the channel's SV limit minimum.
                    case "PV Low":
                        // Set to that channel's minimum.
                        this.cs15_Sub_PTN[int.Parse(Get_SubString(Selected_TreeNode.Node.Name, 5, 2)) - 1].TextBox_Value_EV_DO[x_cnt] = cs04_SV_Limit[this.cs15_Sub_PTN[int.Parse(Get_SubString(Selected_TreeNode.Node.Name, 5, 2)) - 1].my_CH_Number].TextBox_Value_Min;
                        break;
                }
            }


            // SV(temporay Variable) Initialize.
            for (x_cnt = 0; x_cnt <= 400; x_cnt++)
            {
                // All 401 SV slots, indexes 0 to 400, are set to 0.
                this.cs15_Sub_PTN[int.Parse(Get_SubString(Selected_TreeNode.Node.Name, 5, 2)) - 1].TextBox_Value_SV[x_cnt] = 0;
            }

            // ON Time temporay Variable Initialize.
            for (x_cnt = 0; x_cnt <= 400; x_cnt++)
                this.cs15_Sub_PTN[int.Parse(Get_SubString(Selected_TreeNode.Node.Name, 5, 2)) - 1].TextBox_Value_Time[x_cnt] = 1;
            // Every step time is set to 1; dSV and the PID indexes are cleared to 0 over the same
            // 401 slots.
            for (x_cnt = 0; x_cnt <= 400; x_cnt++)
                this.cs15_Sub_PTN[int.Parse(Get_SubString(Selected_TreeNode.Node.Name, 5, 2)) - 1].TextBox_Value_dSV[x_cnt] = 0;
            // PID selector indexes are reset to 0.
            for (x_cnt = 0; x_cnt <= 400; x_cnt++)
                this.cs15_Sub_PTN[int.Parse(Get_SubString(Selected_TreeNode.Node.Name, 5, 2)) - 1].ComboBox_SelectedIndex_PID[x_cnt] = 0;

            // Operation comment Text.
            this.cs15_Sub_PTN[int.Parse(Get_SubString(Selected_TreeNode.Node.Name, 5, 2)) - 1].Time_Chart_Comment_Text = "";

            // Chart interval Initialize.
            this.cs15_Sub_PTN[int.Parse(Get_SubString(Selected_TreeNode.Node.Name, 5, 2)) - 1].Time_Chart_X_Interval_Value[0] = 1;
            // Both chart intervals are set to 1, the lowest value that paste accepts for rows 31
            // and 32.
            this.cs15_Sub_PTN[int.Parse(Get_SubString(Selected_TreeNode.Node.Name, 5, 2)) - 1].Time_Chart_X_Interval_Value[1] = 1;


            // EV Setting Tab=> (01-08) ON Setting Step.
            for (wk_TS_No = 0; wk_TS_No < 8; wk_TS_No++)
                this.cs15_Sub_PTN[int.Parse(Get_SubString(Selected_TreeNode.Node.Name, 5, 2)) - 1].TextBox_Value_On_Step[wk_TS_No] = 0;

            // EV Setting Tab=> (01-08) ON Setting Time.
            for (wk_TS_No = 0; wk_TS_No < 8; wk_TS_No++)
                this.cs15_Sub_PTN[int.Parse(Get_SubString(Selected_TreeNode.Node.Name, 5, 2)) - 1].TextBox_Value_On_Time[wk_TS_No] = 0;

            // EV Setting Tab=> (01-08) OFF Setting Step.
            for (wk_TS_No = 0; wk_TS_No < 8; wk_TS_No++)
                this.cs15_Sub_PTN[int.Parse(Get_SubString(Selected_TreeNode.Node.Name, 5, 2)) - 1].TextBox_Value_Off_Step[wk_TS_No] = 0;

            // EV Setting Tab=> (01-08) OFF Setting Time.
            for (wk_TS_No = 0; wk_TS_No < 8; wk_TS_No++)
                this.cs15_Sub_PTN[int.Parse(Get_SubString(Selected_TreeNode.Node.Name, 5, 2)) - 1].TextBox_Value_Off_Time[wk_TS_No] = 0;

            // EV Setting Tab=> MULTI ON Setting Time.
            for (wk_TS_No = 0; wk_TS_No < 8; wk_TS_No++)
            {
                // All 150 multi-timing ON slots of each of the 8 events are set to 65535, which
                // paste also accepts.
                for (x_cnt = 0; x_cnt < 150; x_cnt++)		// All Line.
                {
                    // 65535 is written into each of the 150 × 8 ON entries.
                    this.cs15_Sub_PTN[int.Parse(Get_SubString(Selected_TreeNode.Node.Name, 5, 2)) - 1].TextBox_Value_Ver0A_On_Time[x_cnt, wk_TS_No] = 65535;
                }
            }

            // EV Setting Tab=> MULTI OFF Setting Time.
            for (wk_TS_No = 0; wk_TS_No < 8; wk_TS_No++)
            {
                // The OFF table gets the same 65535 fill.
                for (x_cnt = 0; x_cnt < 150; x_cnt++)		// All Line.
                {
                    // 65535 is written into each of the 150 × 8 OFF entries.
                    this.cs15_Sub_PTN[int.Parse(Get_SubString(Selected_TreeNode.Node.Name, 5, 2)) - 1].TextBox_Value_Ver0A_Off_Time[x_cnt, wk_TS_No] = 65535;
                }
            }

            // Refreshes using the same name-derived index that the resets above used. Zoom values
            // and my_CH_Number are left unchanged by this handler.
            _cs15_Sub_PTN.Initialize_Sub_PTN_Common(int.Parse(Get_SubString(Selected_TreeNode.Node.Name, 5, 2)) - 1);
            // The chart refresh follows the common refresh, as it does in paste.
            _cs15_Sub_PTN.Initialize_Sub_PTN_Chart();

            // STEP/TIME change.
            if (_cs15_Sub_PTN.Change_STEP_TIME_ComboBox.SelectedIndex != 0)
            {
                // Forces the STEP/TIME selector back to index 0, as paste does.
                _cs15_Sub_PTN.Change_STEP_TIME_ComboBox.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// Decides which node carries the context menu. Only a right click on a node that is
        /// already selected and whose text contains "PTN" attaches TreeView_Menu. Any other click
        /// only removes the menu from the previously stored node.
        /// </summary>
        private void TreeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The IsSelected test means the user must select a pattern node before the right click
            // will show the menu.
            if (e.Button == MouseButtons.Right && e.Node.IsSelected == true && e.Node.Text.Contains("PTN"))
            {
                // Previous Node Clear.
                if (Selected_TreeNode != null) Selected_TreeNode.Node.ContextMenuStrip = null;

                // Setting paste from Memory for me Invisible(Reason: during Program creation).
                if (Copied_PTN_Number == 99)
                    this.PTN_Paste_from_Memory.Enabled = false;
                else
                    this.PTN_Paste_from_Memory.Enabled = true;

                // Enabled or Disable.
                e.Node.ContextMenuStrip = this.TreeView_Menu;

                // Information updata in Selected_TreeNode.
                Selected_TreeNode = e;
            }
            else
            {
                // Previous Node Clear.
                if (Selected_TreeNode != null) Selected_TreeNode.Node.ContextMenuStrip = null;
            }
        }
    }
}
