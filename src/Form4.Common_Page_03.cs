/*
 * Prints one page of event and digital-output settings into the page supplied by the print event.
 * The page holds three stacked tables whose origins sit at y = 75, 450 and 775. Each table gets a
 * row of column headings, then a column of row labels at x = 90, then the value cells, one column
 * per entry of _form1.cs07_Sub_EVENT_DO, spaced 95 apart. The product type and the product-code
 * entry at index 6 decide which labels, rows and columns hold real values and which are dashed or
 * left blank. All drawing goes through Draw_Text, positioned by the shared Pos_X and Pos_Y
 * members.
 */
using System.Drawing.Printing;

namespace ParameterAssistant
{
    /// <summary>
    /// 印字プレビュー
    /// </summary>
    public partial class Form4 : System.Windows.Forms.Form
    {
        /// <summary>
        /// 表紙以外のページ印字設定
        /// イベントDO
        /// </summary>
        /// <param name="e"></param>
        private void Common_Page_03(PrintPageEventArgs e)
        {
            // タイトル印字
            Ref_Pos_X = 90;
            // The title and the first table share the origin (90, 75). Ref_Pos_X and Ref_Pos_Y are
            // members of the form, not locals, so each block below sets them again before it uses
            // them.
            Ref_Pos_Y = 75;
            // Pos_X and Pos_Y are the cursor that every Draw_Text call receives. The title is
            // drawn exactly at the origin.
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y;
            // Line 1
            Draw_Text("EVENT / DO", Pos_X, Pos_Y, 0, e, 0);

            // 各欄見出し印字
            // Line 1
            Ref_Pos_X = 90;
            // The origin is set again even though it has not changed, so the heading block does
            // not depend on where the title step left the cursor.
            Ref_Pos_Y = 75;
            // The cursor starts 5 to the right of the origin, at x = 95. The first += 95 in the
            // loop then lands on 190, the same x as value column 0 (Ref_Pos_X + 100 + 0 * 95 =
            // 190).
            Pos_X = Ref_Pos_X + 5;
            Pos_Y = Ref_Pos_Y;
            // Columns 0 to 2, which hold entries 0 to 2 of cs07_Sub_EVENT_DO, are labelled EV1 to
            // EV3.
            for (int i = 0; i < 3; i++)
            {
                // Pos_X keeps accumulating across both loops, so the DO headings continue at x =
                // 475, 570 and 665. Resetting Pos_X between the loops would draw the DO labels
                // over the EV ones.
                Pos_X += 95;
                // The heading row sits 50 below the origin, at y = 125, which is one step above
                // the first value row.
                Pos_Y = Ref_Pos_Y + 50;
                Draw_Text("EV" + (i + 1).ToString(), Pos_X, Pos_Y, 0, e, 1);
            }
            // Entries 3 to 5 are labelled DO1 to DO3, so from here on the printed number is the
            // entry index minus 2. The later tables keep this rule, with entry 6 as DO4 and entry
            // 15 as DO13.
            for (int i = 0; i < 3; i++)
            {
                Pos_X += 95;
                Pos_Y = Ref_Pos_Y + 50;
                Draw_Text("DO" + (i + 1).ToString(), Pos_X, Pos_Y, 0, e, 1);
            }

            // Line 11
            Pos_X = Ref_Pos_X;
            // The first row label sits 75 below the origin (y = 150). Each following label adds 25
            // to Pos_Y, so the order of the label steps must match the fixed offsets the value
            // loops use (+75, +100, … +375). Inserting a label without moving the matching value
            // row would shift every later label.
            Pos_Y = Ref_Pos_Y + 75;
            // Product types 0, 2, 4 and 5 get the SP label. Any other type gets a dashed label,
            // and the SP value loop further down draws nothing for those types.
            switch (_form1.cs51_ProductType_Value)
            {
                case 0:
                case 2:
                case 4:
                case 5:
                    Draw_Text("SP", Pos_X, Pos_Y, 0, e, 1);
                    break;

                default:
                    Draw_Text("----", Pos_X, Pos_Y, 0, e, 1);
                    break;
            }

            // Line 3
            Pos_X = Ref_Pos_X;
            // Pos_Y accumulates, so this label lands at origin + 100 (y = 175), the row where the
            // channel names are printed.
            Pos_Y += 25;
            Draw_Text("CH", Pos_X, Pos_Y, 0, e, 1);

            // Line 4
            Pos_X = Ref_Pos_X;
            // Origin + 125, the row that prints each entry's operation-mode text verbatim.
            Pos_Y += 25;
            Draw_Text("MD", Pos_X, Pos_Y, 0, e, 1);

            // Line 5
            Pos_X = Ref_Pos_X;
            Pos_Y += 25;
            // Origin + 150, the row that prints N.O. or N.C. from the output-characteristics
            // index.
            Draw_Text("ACT", Pos_X, Pos_Y, 0, e, 1);

            // Line 6
            Pos_X = Ref_Pos_X;
            Pos_Y += 25;
            // Origin + 175, the row that prints the operating gap.
            Draw_Text("DF", Pos_X, Pos_Y, 0, e, 1);

            // Line 7
            Pos_X = Ref_Pos_X;
            Pos_Y += 25;
            // Origin + 200, the row that prints the wait-operation setting.
            Draw_Text("IH", Pos_X, Pos_Y, 0, e, 1);

            // Line 8
            Pos_X = Ref_Pos_X;
            Pos_Y += 25;
            // Origin + 225, the row that prints the delay time.
            Draw_Text("DLY", Pos_X, Pos_Y, 0, e, 1);

            // Line 9
            Pos_X = Ref_Pos_X;
            Pos_Y += 25;
            // Origin + 250. This uses the same product-type test as the SP label, because the
            // value row at this offset is also drawn only for types 0, 2, 4 and 5.
            switch (_form1.cs51_ProductType_Value)
            {
                case 0:
                case 2:
                case 4:
                case 5:
                    Draw_Text("STEV", Pos_X, Pos_Y, 0, e, 1);
                    break;

                default:
                    Draw_Text("----", Pos_X, Pos_Y, 0, e, 1);
                    break;
            }

            // Line 10
            Pos_X = Ref_Pos_X;
            Pos_Y += 25;
            // Origin + 275, the row that prints the calculation mode for LOGIC entries.
            Draw_Text("Log MD", Pos_X, Pos_Y, 0, e, 1);

            // Line 11
            Pos_X = Ref_Pos_X;
            Pos_Y += 25;
            // Origin + 300. This row and the three below it apply only to entries whose mode is
            // LOGIC.
            Draw_Text("SRC1", Pos_X, Pos_Y, 0, e, 1);

            // Line 12
            Pos_X = Ref_Pos_X;
            Pos_Y += 25;
            // Origin + 325, the first gate row.
            Draw_Text("GATE1", Pos_X, Pos_Y, 0, e, 1);

            // Line 13
            Pos_X = Ref_Pos_X;
            Pos_Y += 25;
            // Origin + 350, the second source row.
            Draw_Text("SRC2", Pos_X, Pos_Y, 0, e, 1);

            // Line 14
            Pos_X = Ref_Pos_X;
            Pos_Y += 25;
            // Origin + 375, the last row of the first table (y = 450). The second table's origin
            // is placed at exactly this y.
            Draw_Text("GATE2", Pos_X, Pos_Y, 0, e, 1);


            // 各パラメータ印字
            // Line 11
            switch (_form1.cs51_ProductType_Value)
            {
                // The SP values are drawn only for these product types. The switch has no default,
                // so for any other type the row stays blank beside its dashed label.
                case 0:
                case 2:
                case 4:
                case 5:
                    // One column per entry, 0 to 5, matching the six headings EV1 to EV3 and DO1
                    // to DO3.
                    for (int i = 0; i < 6; i++)
                    {
                        // Column x is computed from the index, not accumulated: i = 0 gives 190
                        // and i = 5 gives 665, matching the heading positions.
                        Pos_X = Ref_Pos_X + 100 + i * 95;
                        Pos_Y = Ref_Pos_Y + 75;
                        // The mode text alone picks the formatting. The case labels are exact
                        // string matches, so a mode string that differs in case or spacing falls
                        // through to the dashed default.
                        switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode)
                        {
                            case "DEV Hi":
                            case "DEV Low":
                            case "DEV Out":
                            case "DEV In":
                            case "PV Hi":
                            case "PV Low":
                            case "SV Hi":
                            case "SV Low":
                                // For deviation, PV and SV modes, the channel index is passed to
                                // Convert_disit_to_Text together with the raw operation point. The
                                // same index then selects which cs03_Sub_UNIT_RANGE entry supplies
                                // the unit text appended after it. The channel index must
                                // therefore be a valid index into that array.
                                Draw_Text(_form1.Convert_disit_to_Text(_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel, _form1.cs07_Sub_EVENT_DO[i].TextBox_Value_OperationPoint, 0)
                                          + _form1.cs03_Sub_UNIT_RANGE[_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel].Unit_Text_for_Print, Pos_X, Pos_Y, 90, e, 10);
                                break;

                            case "Posi.H":
                            case "Posi.L":
                                // For the two position modes, the operation point is printed as it
                                // is, without Convert_disit_to_Text, followed by the percent
                                // resource in square brackets.
                                Draw_Text(_form1.cs07_Sub_EVENT_DO[i].TextBox_Value_OperationPoint + "[" + ParameterAssistant.Properties.Resources.id__Percent + "]", Pos_X, Pos_Y, 90, e, 10);
                                break;

                            default:
                                // Every other mode, LOGIC included, gets three dashes in this row.
                                Draw_Text("---", Pos_X, Pos_Y, 90, e, 10);
                                break;
                        }
                    }
                    break;
            }

            // Line 12
            for (int i = 0; i < 6; i++)
            {
                // Channel index 0 prints CH1 and 1 prints CH2. Unlike the SP row, this row is
                // drawn for every product type and every mode.
                switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel)
                {
                    case 0:
                        // tmp_Text is a member shared by every cell on the page. Each case writes
                        // it before the Draw_Text call below reads it.
                        tmp_Text = "CH1";
                        break;

                    case 1:
                        tmp_Text = "CH2";
                        break;
                }
                // y = 75 + 100 = 175, level with the CH label.
                Pos_X = Ref_Pos_X + 100 + i * 95;
                Pos_Y = Ref_Pos_Y + 100;
                Draw_Text(tmp_Text, Pos_X, Pos_Y, 90, e, 10);
            }

            // Line 13
            for (int i = 0; i < 6; i++)
            {
                Pos_X = Ref_Pos_X + 100 + i * 95;
                Pos_Y = Ref_Pos_Y + 125;
                // The mode text is printed exactly as stored, so LOGIC entries show LOGIC here.
                Draw_Text(_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode, Pos_X, Pos_Y, 90, e, 10);
            }

            // Line 14
            for (int i = 0; i < 6; i++)
            {
                // Output-characteristics index 0 prints N.O. and 1 prints N.C.
                switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_OutputCharacteristics)
                {
                    case 0:
                        tmp_Text = "N.O.";
                        break;

                    case 1:
                        tmp_Text = "N.C.";
                        break;
                }
                Pos_X = Ref_Pos_X + 100 + i * 95;
                Pos_Y = Ref_Pos_Y + 150;
                Draw_Text(tmp_Text, Pos_X, Pos_Y, 90, e, 10);
            }

            // Line 15
            for (int i = 0; i < 6; i++)
            {
                Pos_X = Ref_Pos_X + 100 + i * 95;
                Pos_Y = Ref_Pos_Y + 175;
                // This uses the same dispatch as the SP row but prints the operating gap, and it
                // is drawn for every product type. Threshold modes convert through the channel and
                // append that channel's unit. Position modes print the raw gap with the percent
                // suffix.
                switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode)
                {
                    case "DEV Hi":
                    case "DEV Low":
                    case "DEV Out":
                    case "DEV In":
                    case "PV Hi":
                    case "PV Low":
                    case "SV Hi":
                    case "SV Low":
                        Draw_Text(_form1.Convert_disit_to_Text(_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel, _form1.cs07_Sub_EVENT_DO[i].TextBox_Value_OperatingGap, 0)
                                  + _form1.cs03_Sub_UNIT_RANGE[_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel].Unit_Text_for_Print, Pos_X, Pos_Y, 90, e, 10);
                        break;

                    case "Posi.H":
                    case "Posi.L":
                        Draw_Text(_form1.cs07_Sub_EVENT_DO[i].TextBox_Value_OperatingGap + "[" + ParameterAssistant.Properties.Resources.id__Percent + "]", Pos_X, Pos_Y, 90, e, 10);
                        break;

                    default:
                        Draw_Text("---", Pos_X, Pos_Y, 90, e, 10);
                        break;
                }
            }

            // Line 16
            for (int i = 0; i < 6; i++)
            {
                // The wait-operation setting is shown only for the eight threshold modes and the
                // two position modes. Every other mode prints dashes.
                switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode)
                {
                    case "DEV Hi":
                    case "DEV Low":
                    case "DEV Out":
                    case "DEV In":
                    case "PV Hi":
                    case "PV Low":
                    case "SV Hi":
                    case "SV Low":
                    case "Posi.H":
                    case "Posi.L":
                        // Wait-operation index 0 prints OFF, and indices 1 to 3 print as the
                        // digits 1 to 3.
                        switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_WaitOperation)
                        {
                            case 0:
                                tmp_Text = "OFF";
                                break;

                            case 1:
                                tmp_Text = "1";
                                break;

                            case 2:
                                tmp_Text = "2";
                                break;

                            case 3:
                                tmp_Text = "3";
                                break;
                        }
                        // This break leaves the outer mode switch once the inner switch has set
                        // tmp_Text.
                        break;

                    default:
                        tmp_Text = "---";
                        break;
                }
                Pos_X = Ref_Pos_X + 100 + i * 95;
                Pos_Y = Ref_Pos_Y + 200;
                Draw_Text(tmp_Text, Pos_X, Pos_Y, 90, e, 10);
            }

            // Line 17
            for (int i = 0; i < 6; i++)
            {
                switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode)
                {
                    case "DEV Hi":
                    case "DEV Low":
                    case "DEV Out":
                    case "DEV In":
                    case "PV Hi":
                    case "PV Low":
                    case "SV Hi":
                    case "SV Low":
                    case "Posi.H":
                    case "Posi.L":
                        // A delay of exactly 0 prints OFF instead of a number.
                        if (_form1.cs07_Sub_EVENT_DO[i].TextBox_Value_DelayTime == 0)
                        {
                            tmp_Text = "OFF";
                        }
                        else
                        {
                            // A non-zero delay goes through Convert_disit_to_Text with the
                            // arguments 99 and 2 in place of a channel and format. The seconds
                            // resource is then appended in square brackets.
                            tmp_Text = _form1.Convert_disit_to_Text(99, _form1.cs07_Sub_EVENT_DO[i].TextBox_Value_DelayTime, 2) + "[" + ParameterAssistant.Properties.Resources.id__Sec + "]";
                        }
                        break;

                    default:
                        tmp_Text = "---";
                        break;
                }
                Pos_X = Ref_Pos_X + 100 + i * 95;
                Pos_Y = Ref_Pos_Y + 225;
                Draw_Text(tmp_Text, Pos_X, Pos_Y, 90, e, 10);
            }

            // Line 18
            for (int i = 0; i < 6; i++)
            {
                // The product-type test runs inside the loop. For types other than 0, 2, 4 and 5,
                // neither tmp_Text nor any drawing happens, so the whole row stays blank.
                switch (_form1.cs51_ProductType_Value)
                {
                    case 0:
                    case 2:
                    case 4:
                    case 5:
                        switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode)
                        {
                            case "DEV Hi":
                            case "DEV Low":
                            case "DEV Out":
                            case "DEV In":
                            case "PV Hi":
                            case "PV Low":
                            case "SV Hi":
                            case "SV Low":
                            case "Posi.H":
                            case "Posi.L":
                                // Standby-event index 0 prints OFF and 1 prints ON. Non-threshold,
                                // non-position modes print dashes instead.
                                switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Standby_Event)
                                {
                                    case 0:
                                        tmp_Text = "OFF";
                                        break;

                                    case 1:
                                        tmp_Text = "ON";
                                        break;
                                }
                                break;

                            default:
                                tmp_Text = "---";
                                break;
                        }
                        Pos_X = Ref_Pos_X + 100 + i * 95;
                        Pos_Y = Ref_Pos_Y + 250;
                        Draw_Text(tmp_Text, Pos_X, Pos_Y, 90, e, 10);
                        break;
                }
            }

            // Line 20
            for (int i = 0; i < 6; i++)
            {
                // The four logic rows are filled only for entries whose mode text is exactly
                // LOGIC. Calculation-mode index 0 prints AND, 1 prints OR and 2 prints XOR.
                if (_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode == "LOGIC")
                {
                    switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_CalcMode)
                    {
                        case 0:
                            tmp_Text = "AND";
                            break;

                        case 1:
                            tmp_Text = "OR";
                            break;

                        case 2:
                            tmp_Text = "XOR";
                            break;
                    }
                }
                else
                {
                    // Non-LOGIC entries still get a cell, drawn as dashes, so every column of the
                    // row is filled.
                    tmp_Text = "---";
                }
                Pos_X = Ref_Pos_X + 100 + i * 95;
                Pos_Y = Ref_Pos_Y + 275;
                Draw_Text(tmp_Text, Pos_X, Pos_Y, 90, e, 10);
            }

            // Line 21
            for (int i = 0; i < 6; i++)
            {
                Pos_X = Ref_Pos_X + 100 + i * 95;
                Pos_Y = Ref_Pos_Y + 300;
                // The first source text is printed verbatim for LOGIC entries and as dashes
                // otherwise.
                if (_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode == "LOGIC")
                {
                    Draw_Text(_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_SRC1, Pos_X, Pos_Y, 90, e, 10);
                }
                else
                {
                    Draw_Text("---", Pos_X, Pos_Y, 90, e, 10);
                }
            }

            // Line 22
            for (int i = 0; i < 6; i++)
            {
                if (_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode == "LOGIC")
                {
                    // Gate index 0 prints BUF, 1 prints INV and 2 prints FF. The second gate row
                    // below uses the same mapping.
                    switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Gate1)
                    {
                        case 0:
                            tmp_Text = "BUF";
                            break;

                        case 1:
                            tmp_Text = "INV";
                            break;

                        case 2:
                            tmp_Text = "FF";
                            break;
                    }
                }
                else
                {
                    tmp_Text = "---";
                }
                Pos_X = Ref_Pos_X + 100 + i * 95;
                Pos_Y = Ref_Pos_Y + 325;
                Draw_Text(tmp_Text, Pos_X, Pos_Y, 90, e, 10);
            }

            // Line 23
            for (int i = 0; i < 6; i++)
            {
                Pos_X = Ref_Pos_X + 100 + i * 95;
                Pos_Y = Ref_Pos_Y + 350;
                if (_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode == "LOGIC")
                {
                    // The second source text is printed verbatim, in the same way as the first
                    // source row.
                    Draw_Text(_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_SRC2, Pos_X, Pos_Y, 90, e, 10);
                }
                else
                {
                    Draw_Text("---", Pos_X, Pos_Y, 90, e, 10);
                }
            }

            // Line 24
            for (int i = 0; i < 6; i++)
            {
                if (_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode == "LOGIC")
                {
                    switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Gate2)
                    {
                        case 0:
                            tmp_Text = "BUF";
                            break;

                        case 1:
                            tmp_Text = "INV";
                            break;

                        case 2:
                            tmp_Text = "FF";
                            break;
                    }
                }
                else
                {
                    tmp_Text = "---";
                }
                Pos_X = Ref_Pos_X + 100 + i * 95;
                Pos_Y = Ref_Pos_Y + 375;
                // y = 75 + 375 = 450, the last cell of the first table.
                Draw_Text(tmp_Text, Pos_X, Pos_Y, 90, e, 10);
            }


            // 各欄見出し印字
            // Line 1
            Ref_Pos_X = 90;
            // The second table's origin sits on the first table's last row (y = 450), so its
            // heading row falls 50 lower, at y = 500.
            Ref_Pos_Y = 450;
            // The same +5 start means the first += 95 puts DO4 at x = 190.
            Pos_X = Ref_Pos_X + 5;
            Pos_Y = Ref_Pos_Y;
            // Here i is the printed DO number, 4 to 9, not the entry index. These headings label
            // entries 6 to 11 (index = number + 2).
            for (int i = 4; i <= 9; i++)
            {
                Pos_X += 95;
                Pos_Y = Ref_Pos_Y + 50;
                Draw_Text("DO" + i.ToString(), Pos_X, Pos_Y, 0, e, 1);
            }

            // Line 11
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 75;
            // SP label gating is the same as in the first table: types 0, 2, 4 and 5 get SP, other
            // types get dashes.
            switch (_form1.cs51_ProductType_Value)
            {
                case 0:
                case 2:
                case 4:
                case 5:
                    Draw_Text("SP", Pos_X, Pos_Y, 0, e, 1);
                    break;

                default:
                    Draw_Text("----", Pos_X, Pos_Y, 0, e, 1);
                    break;
            }

            // Line 12
            Pos_X = Ref_Pos_X;
            Pos_Y += 25;
            Draw_Text("CH", Pos_X, Pos_Y, 0, e, 1);

            // Line 13
            Pos_X = Ref_Pos_X;
            Pos_Y += 25;
            Draw_Text("MD", Pos_X, Pos_Y, 0, e, 1);

            // Line 14
            Pos_X = Ref_Pos_X;
            Pos_Y += 25;
            Draw_Text("ACT", Pos_X, Pos_Y, 0, e, 1);

            // Line 15
            Pos_X = Ref_Pos_X;
            Pos_Y += 25;
            Draw_Text("DF", Pos_X, Pos_Y, 0, e, 1);

            // Line 16
            Pos_X = Ref_Pos_X;
            Pos_Y += 25;
            Draw_Text("IH", Pos_X, Pos_Y, 0, e, 1);

            // Line 17
            Pos_X = Ref_Pos_X;
            Pos_Y += 25;
            Draw_Text("DLY", Pos_X, Pos_Y, 0, e, 1);

            // Line 18
            Pos_X = Ref_Pos_X;
            Pos_Y += 25;
            // The STEV label uses the same product-type test as the standby value row drawn for
            // this table.
            switch (_form1.cs51_ProductType_Value)
            {
                case 0:
                case 2:
                case 4:
                case 5:
                    Draw_Text("STEV", Pos_X, Pos_Y, 0, e, 1);
                    break;

                default:
                    Draw_Text("----", Pos_X, Pos_Y, 0, e, 1);
                    break;
            }

            // Line 19
            Pos_X = Ref_Pos_X;
            Pos_Y += 25;
            // Origin + 275 (y = 725). For entries 6 and 7 this row prints Timer or Counter rather
            // than a calculation mode.
            Draw_Text("Log MD", Pos_X, Pos_Y, 0, e, 1);

            // Line 20
            Pos_X = Ref_Pos_X;
            Pos_Y += 25;
            // This table has a single source row, printed from ComboBox_Text_SRC for entries 6 and
            // 7.
            Draw_Text("SRC", Pos_X, Pos_Y, 0, e, 1);

            // Line 21
            Pos_X = Ref_Pos_X;
            Pos_Y += 25;
            // Origin + 325 (y = 775), the second table's last row. The third table's origin is
            // placed at this y.
            Draw_Text("Time/Count", Pos_X, Pos_Y, 0, e, 1);


            // 各パラメータ印字
            // Line 11
            switch (_form1.cs51_ProductType_Value)
            {
                case 0:
                case 2:
                case 4:
                case 5:
                    // Entries 6 to 11 map to columns 0 to 5 by i − 6. For example, i = 8 gives x =
                    // 90 + 100 + 2 * 95 = 380.
                    for (int i = 6; i < 12; i++)
                    {
                        Pos_X = Ref_Pos_X + 100 + (i - 6) * 95;
                        Pos_Y = Ref_Pos_Y + 75;
                        // This test reduces to i ≤ 7, or the product-code entry at index 6 not
                        // equal to "0". Entries 6 and 7 are therefore always filled. Entries 8 to
                        // 11 show dashes when that entry is "0". Every row of this table repeats
                        // the test, so cs01_ComboBox_Text_ProductCode needs at least seven
                        // entries.
                        if ((i <= 7) || ((i > 7) && (_form1.cs01_ComboBox_Text_ProductCode[6] != "0")))
                        {
                            switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode)
                            {
                                case "DEV Hi":
                                case "DEV Low":
                                case "DEV Out":
                                case "DEV In":
                                case "PV Hi":
                                case "PV Low":
                                case "SV Hi":
                                case "SV Low":
                                    Draw_Text(_form1.Convert_disit_to_Text(_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel, _form1.cs07_Sub_EVENT_DO[i].TextBox_Value_OperationPoint, 0) + _form1.cs03_Sub_UNIT_RANGE[_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel].Unit_Text_for_Print, Pos_X, Pos_Y, 90, e, 10);
                                    break;

                                case "Posi.H":
                                case "Posi.L":
                                    Draw_Text(_form1.cs07_Sub_EVENT_DO[i].TextBox_Value_OperationPoint + "[" + ParameterAssistant.Properties.Resources.id__Percent + "]", Pos_X, Pos_Y, 90, e, 10);
                                    break;

                                default:
                                    Draw_Text("---", Pos_X, Pos_Y, 90, e, 10);
                                    break;
                            }
                        }
                        else
                        {
                            // An unavailable column is drawn as dashes, not left blank, so the
                            // table keeps its grid even when entries 8 to 11 are dashed out.
                            Draw_Text("---", Pos_X, Pos_Y, 90, e, 10);
                        }
                    }
                    break;
            }

            // Line 12
            for (int i = 6; i < 12; i++)
            {
                // The channel row applies the same availability test. An unavailable entry gets
                // dashes whatever its channel index is.
                if ((i <= 7) || ((i > 7) && (_form1.cs01_ComboBox_Text_ProductCode[6] != "0")))
                {
                    switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel)
                    {
                        case 0:
                            tmp_Text = "CH1";
                            break;

                        case 1:
                            tmp_Text = "CH2";
                            break;
                    }
                }
                else
                {
                    tmp_Text = "---";
                }
                Pos_X = Ref_Pos_X + 100 + (i - 6) * 95;
                Pos_Y = Ref_Pos_Y + 100;
                Draw_Text(tmp_Text, Pos_X, Pos_Y, 90, e, 10);
            }

            // Line 13
            for (int i = 6; i < 12; i++)
            {
                Pos_X = Ref_Pos_X + 100 + (i - 6) * 95;
                Pos_Y = Ref_Pos_Y + 125;
                // The mode text is shown only for available entries. The other columns get dashes.
                if ((i <= 7) || ((i > 7) && (_form1.cs01_ComboBox_Text_ProductCode[6] != "0")))
                {
                    Draw_Text(_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode, Pos_X, Pos_Y, 90, e, 10);
                }
                else
                {
                    Draw_Text("---", Pos_X, Pos_Y, 90, e, 10);
                }
            }

            // Line 14
            for (int i = 6; i < 12; i++)
            {
                // Output characteristics use the same mapping as in the first table (0 gives N.O.,
                // 1 gives N.C.), behind the availability test.
                if ((i <= 7) || ((i > 7) && (_form1.cs01_ComboBox_Text_ProductCode[6] != "0")))
                {
                    switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_OutputCharacteristics)
                    {
                        case 0:
                            tmp_Text = "N.O.";
                            break;

                        case 1:
                            tmp_Text = "N.C.";
                            break;
                    }
                }
                else
                {
                    tmp_Text = "---";
                }
                Pos_X = Ref_Pos_X + 100 + (i - 6) * 95;
                Pos_Y = Ref_Pos_Y + 150;
                Draw_Text(tmp_Text, Pos_X, Pos_Y, 90, e, 10);
            }

            // Line 15
            for (int i = 6; i < 12; i++)
            {
                Pos_X = Ref_Pos_X + 100 + (i - 6) * 95;
                Pos_Y = Ref_Pos_Y + 175;
                // The gap row combines the availability test with the mode-based formatting of the
                // first table. Either failing test leads to dashes.
                if ((i <= 7) || ((i > 7) && (_form1.cs01_ComboBox_Text_ProductCode[6] != "0")))
                {
                    switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode)
                    {
                        case "DEV Hi":
                        case "DEV Low":
                        case "DEV Out":
                        case "DEV In":
                        case "PV Hi":
                        case "PV Low":
                        case "SV Hi":
                        case "SV Low":
                            Draw_Text(_form1.Convert_disit_to_Text(_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel, _form1.cs07_Sub_EVENT_DO[i].TextBox_Value_OperatingGap, 0) + _form1.cs03_Sub_UNIT_RANGE[_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel].Unit_Text_for_Print, Pos_X, Pos_Y, 90, e, 10);
                            break;

                        case "Posi.H":
                        case "Posi.L":
                            Draw_Text(_form1.cs07_Sub_EVENT_DO[i].TextBox_Value_OperatingGap + "[" + ParameterAssistant.Properties.Resources.id__Percent + "]", Pos_X, Pos_Y, 90, e, 10);
                            break;

                        default:
                            Draw_Text("---", Pos_X, Pos_Y, 90, e, 10);
                            break;
                    }
                }
                else
                {
                    Draw_Text("---", Pos_X, Pos_Y, 90, e, 10);
                }
            }

            // Line 16
            for (int i = 6; i < 12; i++)
            {
                // Availability is checked before the mode here, and either failure gives dashes.
                // For available entries, the wait-operation mapping is 0 to OFF and 1 to 3 as
                // digits.
                if ((i <= 7) || ((i > 7) && (_form1.cs01_ComboBox_Text_ProductCode[6] != "0")))
                {
                    switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode)
                    {
                        case "DEV Hi":
                        case "DEV Low":
                        case "DEV Out":
                        case "DEV In":
                        case "PV Hi":
                        case "PV Low":
                        case "SV Hi":
                        case "SV Low":
                        case "Posi.H":
                        case "Posi.L":
                            switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_WaitOperation)
                            {
                                case 0:
                                    tmp_Text = "OFF";
                                    break;

                                case 1:
                                    tmp_Text = "1";
                                    break;

                                case 2:
                                    tmp_Text = "2";
                                    break;

                                case 3:
                                    tmp_Text = "3";
                                    break;
                            }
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
                Pos_X = Ref_Pos_X + 100 + (i - 6) * 95;
                Pos_Y = Ref_Pos_Y + 200;
                Draw_Text(tmp_Text, Pos_X, Pos_Y, 90, e, 10);
            }

            // Line 17
            for (int i = 6; i < 12; i++)
            {
                // The delay row follows the same order: availability, then mode, then a zero delay
                // printed as OFF.
                if ((i <= 7) || ((i > 7) && (_form1.cs01_ComboBox_Text_ProductCode[6] != "0")))
                {
                    switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode)
                    {
                        case "DEV Hi":
                        case "DEV Low":
                        case "DEV Out":
                        case "DEV In":
                        case "PV Hi":
                        case "PV Low":
                        case "SV Hi":
                        case "SV Low":
                        case "Posi.H":
                        case "Posi.L":
                            if (_form1.cs07_Sub_EVENT_DO[i].TextBox_Value_DelayTime == 0)
                            {
                                tmp_Text = "OFF";
                            }
                            else
                            {
                                // A non-zero delay is converted with 99 and 2 and given the
                                // seconds suffix, exactly as in the first table.
                                tmp_Text = _form1.Convert_disit_to_Text(99, _form1.cs07_Sub_EVENT_DO[i].TextBox_Value_DelayTime, 2) + "[" + ParameterAssistant.Properties.Resources.id__Sec + "]";
                            }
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
                Pos_X = Ref_Pos_X + 100 + (i - 6) * 95;
                Pos_Y = Ref_Pos_Y + 225;
                Draw_Text(tmp_Text, Pos_X, Pos_Y, 90, e, 10);
            }

            // Line 18
            for (int i = 6; i < 12; i++)
            {
                // The order of tests in this row is product type, then mode, then availability. A
                // type other than 0, 2, 4 or 5 blanks the row even for available columns. A
                // non-threshold, non-position mode prints dashes before availability is consulted.
                switch (_form1.cs51_ProductType_Value)
                {
                    case 0:
                    case 2:
                    case 4:
                    case 5:
                        switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode)
                        {
                            case "DEV Hi":
                            case "DEV Low":
                            case "DEV Out":
                            case "DEV In":
                            case "PV Hi":
                            case "PV Low":
                            case "SV Hi":
                            case "SV Low":
                            case "Posi.H":
                            case "Posi.L":
                                // Available entries print OFF or ON from the standby-event index.
                                // Unavailable ones print dashes.
                                if ((i <= 7) || ((i > 7) && (_form1.cs01_ComboBox_Text_ProductCode[6] != "0")))
                                {
                                    switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Standby_Event)
                                    {
                                        case 0:
                                            tmp_Text = "OFF";
                                            break;

                                        case 1:
                                            tmp_Text = "ON";
                                            break;
                                    }
                                }
                                else
                                {
                                    tmp_Text = "---";
                                }
                                break;

                            default:
                                tmp_Text = "---";
                                break;
                        }
                        Pos_X = Ref_Pos_X + 100 + (i - 6) * 95;
                        Pos_Y = Ref_Pos_Y + 250;
                        Draw_Text(tmp_Text, Pos_X, Pos_Y, 90, e, 10);
                        break;
                }
            }

            // Line 19
            for (int i = 6; i < 8; i++)
            {
                // Only entries 6 and 7 have logic rows, and these rows do not test the product
                // code. Columns 2 to 5 are not drawn at all in the three rows below. Mode index 0
                // prints Timer and 1 prints Counter.
                if (_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode == "LOGIC")
                {
                    switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Mode)
                    {
                        case 0:
                            tmp_Text = "Timer";
                            break;

                        case 1:
                            tmp_Text = "Counter";
                            break;
                    }
                }
                else
                {
                    tmp_Text = "---";
                }
                Pos_X = Ref_Pos_X + 100 + (i - 6) * 95;
                Pos_Y = Ref_Pos_Y + 275;
                Draw_Text(tmp_Text, Pos_X, Pos_Y, 90, e, 10);
            }
            // Line 20
            for (int i = 6; i < 8; i++)
            {
                // The single source text is printed verbatim for LOGIC entries and as dashes
                // otherwise.
                Pos_X = Ref_Pos_X + 100 + (i - 6) * 95;
                Pos_Y = Ref_Pos_Y + 300;
                if (_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode == "LOGIC")
                {
                    Draw_Text(_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_SRC, Pos_X, Pos_Y, 90, e, 10);
                }
                else
                {
                    Draw_Text("---", Pos_X, Pos_Y, 90, e, 10);
                }
            }

            // Line 21
            for (int i = 6; i < 8; i++)
            {
                if (_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode == "LOGIC")
                {
                    // A timer or counter value of 0 prints OFF. Otherwise the value is converted
                    // with 99 and 2, like the delay, but no unit is appended.
                    if (_form1.cs07_Sub_EVENT_DO[i].TextBox_Value_Timer_or_Counter == 0)
                    {
                        tmp_Text = "OFF";
                    }
                    else
                    {
                        tmp_Text = _form1.Convert_disit_to_Text(99, _form1.cs07_Sub_EVENT_DO[i].TextBox_Value_Timer_or_Counter, 2);
                    }
                }
                else
                {
                    tmp_Text = "---";
                }
                Pos_X = Ref_Pos_X + 100 + (i - 6) * 95;
                Pos_Y = Ref_Pos_Y + 325;
                Draw_Text(tmp_Text, Pos_X, Pos_Y, 90, e, 10);
            }


            // 各欄見出し印字
            // Line 1
            Ref_Pos_X = 90;
            // The third table starts at y = 775, the second table's last row. Its headings fall at
            // y = 825 and its last label at 775 + 250 = 1025.
            Ref_Pos_Y = 775;
            Pos_X = Ref_Pos_X + 5;
            Pos_Y = Ref_Pos_Y;
            // Here i is again the printed number, 10 to 13, labelling entries 12 to 15. The +5
            // start puts DO10 at x = 190.
            for (int i = 10; i <= 13; i++)
            {
                Pos_X += 95;
                Pos_Y = Ref_Pos_Y + 50;
                Draw_Text("DO" + i.ToString(), Pos_X, Pos_Y, 0, e, 1);
            }

            // Line 11
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 75;
            // This table has the same SP gating as the other two.
            switch (_form1.cs51_ProductType_Value)
            {
                case 0:
                case 2:
                case 4:
                case 5:
                    Draw_Text("SP", Pos_X, Pos_Y, 0, e, 1);
                    break;

                default:
                    Draw_Text("----", Pos_X, Pos_Y, 0, e, 1);
                    break;
            }

            // Line 12
            Pos_X = Ref_Pos_X;
            Pos_Y += 25;
            Draw_Text("CH", Pos_X, Pos_Y, 0, e, 1);

            // Line 13
            Pos_X = Ref_Pos_X;
            Pos_Y += 25;
            Draw_Text("MD", Pos_X, Pos_Y, 0, e, 1);

            // Line 14
            Pos_X = Ref_Pos_X;
            Pos_Y += 25;
            Draw_Text("ACT", Pos_X, Pos_Y, 0, e, 1);

            // Line 15
            Pos_X = Ref_Pos_X;
            Pos_Y += 25;
            Draw_Text("DF", Pos_X, Pos_Y, 0, e, 1);

            // Line 16
            Pos_X = Ref_Pos_X;
            Pos_Y += 25;
            Draw_Text("IH", Pos_X, Pos_Y, 0, e, 1);

            // Line 17
            Pos_X = Ref_Pos_X;
            Pos_Y += 25;
            Draw_Text("DLY", Pos_X, Pos_Y, 0, e, 1);

            // Line 18
            Pos_X = Ref_Pos_X;
            Pos_Y += 25;
            // STEV is the last label of this table. It has no logic rows, so nothing is drawn
            // below origin + 250.
            switch (_form1.cs51_ProductType_Value)
            {
                case 0:
                case 2:
                case 4:
                case 5:
                    Draw_Text("STEV", Pos_X, Pos_Y, 0, e, 1);
                    break;

                default:
                    Draw_Text("----", Pos_X, Pos_Y, 0, e, 1);
                    break;
            }

            // 各パラメータ印字
            // Line 11
            switch (_form1.cs51_ProductType_Value)
            {
                case 0:
                case 2:
                case 4:
                case 5:
                    // Entries 12 to 15 map to columns 0 to 3 by i − 12. For example, i = 15 gives
                    // x = 90 + 100 + 3 * 95 = 475.
                    for (int i = 12; i < 16; i++)
                    {
                        Pos_X = Ref_Pos_X + 100 + (i - 12) * 95;
                        Pos_Y = Ref_Pos_Y + 75;
                        // This test is stricter than in the second table: these columns hold
                        // values only when the product-code entry at index 6 is exactly "2". With
                        // "0", entries 8 to 15 are dashed. With "1", entries 0 to 11 are filled
                        // and 12 to 15 are dashed. With "2", all sixteen are filled, so
                        // cs07_Sub_EVENT_DO needs at least sixteen entries.
                        if (_form1.cs01_ComboBox_Text_ProductCode[6] == "2")
                        {
                            switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode)
                            {
                                case "DEV Hi":
                                case "DEV Low":
                                case "DEV Out":
                                case "DEV In":
                                case "PV Hi":
                                case "PV Low":
                                case "SV Hi":
                                case "SV Low":
                                    Draw_Text(_form1.Convert_disit_to_Text(_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel, _form1.cs07_Sub_EVENT_DO[i].TextBox_Value_OperationPoint, 0) + _form1.cs03_Sub_UNIT_RANGE[_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel].Unit_Text_for_Print, Pos_X, Pos_Y, 90, e, 10);
                                    break;

                                case "Posi.H":
                                case "Posi.L":
                                    Draw_Text(_form1.cs07_Sub_EVENT_DO[i].TextBox_Value_OperationPoint + "[" + ParameterAssistant.Properties.Resources.id__Percent + "]", Pos_X, Pos_Y, 90, e, 10);
                                    break;

                                default:
                                    Draw_Text("---", Pos_X, Pos_Y, 90, e, 10);
                                    break;
                            }
                        }
                        else
                        {
                            // When the entry is not "2", the column still gets a dashed cell
                            // rather than a blank.
                            Draw_Text("---", Pos_X, Pos_Y, 90, e, 10);
                        }
                    }
                    break;
            }

            // Line 12
            for (int i = 12; i < 16; i++)
            {
                // The channel row uses the same "2" test, with 0 printing CH1 and 1 printing CH2.
                if (_form1.cs01_ComboBox_Text_ProductCode[6] == "2")
                {
                    switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel)
                    {
                        case 0:
                            tmp_Text = "CH1";
                            break;

                        case 1:
                            tmp_Text = "CH2";
                            break;
                    }
                }
                else
                {
                    tmp_Text = "---";
                }
                Pos_X = Ref_Pos_X + 100 + (i - 12) * 95;
                Pos_Y = Ref_Pos_Y + 100;
                Draw_Text(tmp_Text, Pos_X, Pos_Y, 90, e, 10);
            }

            // Line 13
            for (int i = 12; i < 16; i++)
            {
                Pos_X = Ref_Pos_X + 100 + (i - 12) * 95;
                Pos_Y = Ref_Pos_Y + 125;
                // The mode text is printed verbatim only when the product-code entry is "2".
                if (_form1.cs01_ComboBox_Text_ProductCode[6] == "2")
                {
                    Draw_Text(_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode, Pos_X, Pos_Y, 90, e, 10);
                }
                else
                {
                    Draw_Text("---", Pos_X, Pos_Y, 90, e, 10);
                }
            }

            // Line 14
            for (int i = 12; i < 16; i++)
            {
                // Output characteristics follow the N.O./N.C. mapping behind the "2" test.
                if (_form1.cs01_ComboBox_Text_ProductCode[6] == "2")
                {
                    switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_OutputCharacteristics)
                    {
                        case 0:
                            tmp_Text = "N.O.";
                            break;

                        case 1:
                            tmp_Text = "N.C.";
                            break;
                    }
                }
                else
                {
                    tmp_Text = "---";
                }
                Pos_X = Ref_Pos_X + 100 + (i - 12) * 95;
                Pos_Y = Ref_Pos_Y + 150;
                Draw_Text(tmp_Text, Pos_X, Pos_Y, 90, e, 10);
            }

            // Line 15
            for (int i = 12; i < 16; i++)
            {
                Pos_X = Ref_Pos_X + 100 + (i - 12) * 95;
                Pos_Y = Ref_Pos_Y + 175;
                // The gap row combines the "2" test with the mode-based formatting used in the
                // other two tables.
                if (_form1.cs01_ComboBox_Text_ProductCode[6] == "2")
                {
                    switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode)
                    {
                        case "DEV Hi":
                        case "DEV Low":
                        case "DEV Out":
                        case "DEV In":
                        case "PV Hi":
                        case "PV Low":
                        case "SV Hi":
                        case "SV Low":
                            Draw_Text(_form1.Convert_disit_to_Text(_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel, _form1.cs07_Sub_EVENT_DO[i].TextBox_Value_OperatingGap, 0) + _form1.cs03_Sub_UNIT_RANGE[_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel].Unit_Text_for_Print, Pos_X, Pos_Y, 90, e, 10);
                            break;

                        case "Posi.H":
                        case "Posi.L":
                            Draw_Text(_form1.cs07_Sub_EVENT_DO[i].TextBox_Value_OperatingGap + "[" + ParameterAssistant.Properties.Resources.id__Percent + "]", Pos_X, Pos_Y, 90, e, 10);
                            break;

                        default:
                            Draw_Text("---", Pos_X, Pos_Y, 90, e, 10);
                            break;
                    }
                }
                else
                {
                    Draw_Text("---", Pos_X, Pos_Y, 90, e, 10);
                }
            }

            // Line 16
            for (int i = 12; i < 16; i++)
            {
                // The wait-operation row checks the "2" test first, then the mode, then maps index
                // 0 to OFF and 1 to 3 to digits.
                if (_form1.cs01_ComboBox_Text_ProductCode[6] == "2")
                {
                    switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode)
                    {
                        case "DEV Hi":
                        case "DEV Low":
                        case "DEV Out":
                        case "DEV In":
                        case "PV Hi":
                        case "PV Low":
                        case "SV Hi":
                        case "SV Low":
                        case "Posi.H":
                        case "Posi.L":
                            switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_WaitOperation)
                            {
                                case 0:
                                    tmp_Text = "OFF";
                                    break;

                                case 1:
                                    tmp_Text = "1";
                                    break;

                                case 2:
                                    tmp_Text = "2";
                                    break;

                                case 3:
                                    tmp_Text = "3";
                                    break;
                            }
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
                Pos_X = Ref_Pos_X + 100 + (i - 12) * 95;
                Pos_Y = Ref_Pos_Y + 200;
                Draw_Text(tmp_Text, Pos_X, Pos_Y, 90, e, 10);
            }

            // Line 17
            for (int i = 12; i < 16; i++)
            {
                // The delay row checks the "2" test, then the mode, then prints OFF for a zero
                // delay.
                if (_form1.cs01_ComboBox_Text_ProductCode[6] == "2")
                {
                    switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode)
                    {
                        case "DEV Hi":
                        case "DEV Low":
                        case "DEV Out":
                        case "DEV In":
                        case "PV Hi":
                        case "PV Low":
                        case "SV Hi":
                        case "SV Low":
                        case "Posi.H":
                        case "Posi.L":
                            if (_form1.cs07_Sub_EVENT_DO[i].TextBox_Value_DelayTime == 0)
                            {
                                tmp_Text = "OFF";
                            }
                            else
                            {
                                // A non-zero delay gets the same conversion and seconds suffix as
                                // in the other two tables.
                                tmp_Text = _form1.Convert_disit_to_Text(99, _form1.cs07_Sub_EVENT_DO[i].TextBox_Value_DelayTime, 2) + "[" + ParameterAssistant.Properties.Resources.id__Sec + "]";
                            }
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
                Pos_X = Ref_Pos_X + 100 + (i - 12) * 95;
                Pos_Y = Ref_Pos_Y + 225;
                Draw_Text(tmp_Text, Pos_X, Pos_Y, 90, e, 10);
            }

            // Line 18
            for (int i = 12; i < 16; i++)
            {
                // This row tests in the same order as the second table's standby row: product
                // type, then mode, then the "2" test.
                switch (_form1.cs51_ProductType_Value)
                {
                    case 0:
                    case 2:
                    case 4:
                    case 5:
                        switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode)
                        {
                            case "DEV Hi":
                            case "DEV Low":
                            case "DEV Out":
                            case "DEV In":
                            case "PV Hi":
                            case "PV Low":
                            case "SV Hi":
                            case "SV Low":
                            case "Posi.H":
                            case "Posi.L":
                                if (_form1.cs01_ComboBox_Text_ProductCode[6] == "2")
                                {
                                    switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Standby_Event)
                                    {
                                        case 0:
                                            tmp_Text = "OFF";
                                            break;

                                        case 1:
                                            tmp_Text = "ON";
                                            break;
                                    }
                                }
                                else
                                {
                                    tmp_Text = "---";
                                }
                                break;

                            default:
                                tmp_Text = "---";
                                break;
                        }
                        Pos_X = Ref_Pos_X + 100 + (i - 12) * 95;
                        Pos_Y = Ref_Pos_Y + 250;
                        // y = 775 + 250 = 1025, the last cell drawn on the page.
                        Draw_Text(tmp_Text, Pos_X, Pos_Y, 90, e, 10);
                        break;
                }
            }
        }
    }
}
