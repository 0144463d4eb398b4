/*
 * Loads one pattern's stored settings into the pattern editing panel and redraws its chart. The
 * pattern index comes from `_form1.cs15_Sub_PTN` and the channel's range data.
 * `Initialize_Sub_PTN_Common` stores that index in the shared `sub_num` field. It then sets which
 * common controls are enabled, builds the header, EV and DO labels, and fills the common boxes.
 * `Initialize_Sub_PTN_Chart` reads `sub_num` without setting it, so it shows the pattern chosen by
 * the last `Initialize_Sub_PTN_Common` call. It sizes the scroll bar and X axis from the step
 * count and derives a rounded Y scale from the channel's PV limits. It also fills the 21 step
 * columns and rebuilds both chart series and the time signals.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ParameterAssistant.Properties;

namespace ParameterAssistant
{
    internal partial class cs15_Sub_PTN
    {
        #region method
        /// <summary>
        /// Stores the pattern index first because every later read in this method, and all of
        /// `Initialize_Sub_PTN_Common`'s callees, index `_form1.cs15_Sub_PTN` through `sub_num`.
        /// </summary>
        public void Initialize_Sub_PTN_Common(int num)
        {
            sub_num = num;
            // Runs before the boxes are filled, so a pattern with zero steps shows its values in
            // already disabled, grey controls.
            Change_Common_PTN_Enable_by_Number_of_Step();

            // On channel 0 the shown pattern number is `sub_num + 1`. On other channels the value
            // held in `cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern` is subtracted first.
            // For example, with that value 8, `sub_num` 10 and channel number 1, the label reads
            // "PTN03_CH2".
            if (_form1.cs15_Sub_PTN[sub_num].my_CH_Number == 0)
            {
                _Label.Text = "PTN" + (sub_num + 1).ToString("00") + "_CH" + (_form1.cs15_Sub_PTN[sub_num].my_CH_Number + 1);

            }
            else
            {
                _Label.Text = "PTN" + ((sub_num - _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern) + 1).ToString("00") + "_CH" + (_form1.cs15_Sub_PTN[sub_num].my_CH_Number + 1);

            }

            // `Common_Label[9]` carries the engineering unit of the range assigned to this
            // pattern's channel.
            Common_Label[9].Text = _form1.cs03_Sub_UNIT_RANGE[_form1.cs15_Sub_PTN[sub_num].my_CH_Number].Unit_Text;

            

            // Fills common boxes 0 through 22 one by one through `Show_Common_TextBox`.
            for (int j = 0; j < 23; j++)
            {
                Show_Common_TextBox(j);
            }

            // The stored index is applied as is, so it must lie within the combo's item range or
            // `SelectedIndex` throws.
            PV_Start_ComboBox.SelectedIndex = _form1.cs15_Sub_PTN[sub_num].ComboBox_SelectIndex_PV_Start;
            Show_Guarantee_Soak_Time_TextBox();


            // EVENT Signal display judgment
            for (int j = 0; j < 3; j++)
            {
                // "{0, 2}" right-aligns the number in two characters, giving "EV 1" to "EV 3" in
                // labels 11 to 13. This also resets any unit suffix from a previously shown
                // pattern.
                Common_Label[j + 11].Text = "EV" + string.Format("{0, 2}", (j + 1));

                // A unit is added only when the event is assigned to this pattern's channel.
                // Deviation and PV modes get the channel unit, position modes get the percent
                // resource, and any other mode keeps the bare label.
                if (_form1.cs07_Sub_EVENT_DO[j].ComboBox_SelectIndex_Channel == _form1.cs15_Sub_PTN[sub_num].my_CH_Number)
                {
                    switch (_form1.cs07_Sub_EVENT_DO[j].ComboBox_Text_OperationMode)
                    {
                        case "DEV Hi":
                        case "DEV Low":
                        case "DEV Out":
                        case "DEV In":
                        case "PV Hi":
                        case "PV Low":
                            Common_Label[j + 11].Text = Common_Label[j + 11].Text + " [" + _form1.cs03_Sub_UNIT_RANGE[_form1.cs15_Sub_PTN[sub_num].my_CH_Number].Unit_Text + "]";
                            break;
                        case "Posi.H":
                        case "Posi.L":
                            Common_Label[j + 11].Text = Common_Label[j + 11].Text + " [" + Resources.id__Percent + "]";
                            break;
                        default:
                            break;
                    }
                }
            }
            // The DO entries follow the three events, so `cs07_Sub_EVENT_DO[3..15]` feed labels 14
            // to 26 ("DO 1" to "DO13") with the same unit rules.
            for (int j = 0; j < 13; j++)
            {
                Common_Label[j + 14].Text = "DO" + string.Format("{0, 2}", (j + 1));

                if (_form1.cs07_Sub_EVENT_DO[j + 3].ComboBox_SelectIndex_Channel == _form1.cs15_Sub_PTN[sub_num].my_CH_Number)
                {
                    switch (_form1.cs07_Sub_EVENT_DO[j + 3].ComboBox_Text_OperationMode)
                    {
                        case "DEV Hi":
                        case "DEV Low":
                        case "DEV Out":
                        case "DEV In":
                        case "PV Hi":
                        case "PV Low":
                            Common_Label[j + 14].Text = Common_Label[j + 14].Text + " [" + _form1.cs03_Sub_UNIT_RANGE[_form1.cs15_Sub_PTN[sub_num].my_CH_Number].Unit_Text + "]";
                            break;
                        case "Posi.H":
                        case "Posi.L":
                            Common_Label[j + 14].Text = Common_Label[j + 14].Text + " [" + Resources.id__Percent + "]";
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the `sub_num` stored by `Initialize_Sub_PTN_Common` and the channel's unit, PV
        /// limit and SV limit data to lay out and fill the chart.
        /// </summary>
        public void Initialize_Sub_PTN_Chart()
        {
            // Range adjustment
            if (Chart_HScrollBar.Size.Width > 1330)
            {
                // A bar wider than 1330 px shows 20 steps, so the scroll range is the count beyond
                // 20. For example, 25 steps gives Maximum 5, and fewer than 20 steps give 0.
                if (_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Step < 20)
                {
                    Chart_HScrollBar.Maximum = 0;
                }
                else
                {
                    Chart_HScrollBar.Maximum = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Step - 20;
                }
            }
            else
            {
                // A narrower bar shows `(Width - 130) / 60` steps by integer division. For
                // example, width 1030 shows 15 steps, so 18 steps give Maximum 3.
                if (_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Step < (Chart_HScrollBar.Width - 130) / 60)
                {
                    Chart_HScrollBar.Maximum = 0;
                }
                else
                {
                    Chart_HScrollBar.Maximum = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Step - (Chart_HScrollBar.Width - 130) / 60;
                }
            }

            Chart_Label[1].Text = "SV [" + _form1.cs03_Sub_UNIT_RANGE[_form1.cs15_Sub_PTN[sub_num].my_CH_Number].Unit_Text + "]";


            // Column 0 is "Start" and columns 1 to 20 are step numbers. Columns past the step
            // count get "--", which the SV and time loops below use as the unused-column marker.
            for (int i = 0; i < 21; i++)
            {
                if (i <= _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Step)
                {
                    if (i == 0)
                    {
                        Step_Label[i].Text = "Start";
                    }
                    else
                    {
                        Step_Label[i].Text = i.ToString();
                    }
                }
                else
                {
                    Step_Label[i].Text = "--";
                }
            }


            // XScale
            if (_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Step > 20)
            {
                // The X axis never spans fewer than 20 steps, so short patterns keep the same
                // column spacing.
                _ChartArea[0].AxisX.Maximum = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Step;
            }
            else
            {
                _ChartArea[0].AxisX.Maximum = 20;
            }

            // With 20 to 39 steps the grid interval is 1, and with 45 steps it is 2.
            _ChartArea[0].AxisX.Interval = Math.Truncate(_ChartArea[0].AxisX.Maximum / 20);

            // The block below picks a Y grid division from the PV limits. The division is
            // `10^(length - 2) * first`, where first is 1 if the leading digit is 5 or more
            // (length then gains one) and 5 otherwise.
            int num = _form1.cs15_Sub_PTN[sub_num].my_CH_Number;

            // When both limits have the same sign, the length comes from the span and the leading
            // digit from |Min|. For example, Min 200 and Max 1000 give leading digit 2, so first
            // is 5, and length 3 from "800", so the division is 50. Min 600 and Max 1400 give
            // first 1 and length 4, so the division is 100.
            if (_form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Max > 0 && _form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Min > 0)
            {
                tmp_PV_Limit_Abs_1st_Value = int.Parse(_form1.Get_SubString(Math.Abs(_form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Min).ToString(), 0, 1));

                if (tmp_PV_Limit_Abs_1st_Value >= 5)
                {
                    PV_Limit_Abs_1st_Value = 1;
                    PV_Limit_Abs_length = Math.Abs(_form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Max - _form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Min).ToString().Length + 1;
                }
                else
                {
                    PV_Limit_Abs_1st_Value = 5;
                    PV_Limit_Abs_length = Math.Abs(_form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Max - _form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Min).ToString().Length;
                }
            }
            else if (_form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Max < 0 && _form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Min < 0)
            {
                tmp_PV_Limit_Abs_1st_Value = int.Parse(_form1.Get_SubString(Math.Abs(_form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Min).ToString(), 0, 1));

                if (tmp_PV_Limit_Abs_1st_Value >= 5)
                {
                    PV_Limit_Abs_1st_Value = 1;
                    PV_Limit_Abs_length = Math.Abs(_form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Max - _form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Min).ToString().Length + 1;
                }
                else
                {
                    PV_Limit_Abs_1st_Value = 5;
                    PV_Limit_Abs_length = Math.Abs(_form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Max - _form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Min).ToString().Length;
                }
            }
            else
            {
                // When the limits straddle zero or one of them is zero, only the bound with the
                // larger magnitude is measured. For example, Min -200 and Max 1370 give first 5
                // and length 4, so the division is 500.
                if (Math.Abs(_form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Max) > Math.Abs(_form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Min))
                {
                    if (_form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Max != 0)
                    {
                        tmp_PV_Limit_Abs_1st_Value = int.Parse(_form1.Get_SubString(Math.Abs(_form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Max).ToString(), 0, 1));
                        if (tmp_PV_Limit_Abs_1st_Value >= 5)
                        {
                            PV_Limit_Abs_1st_Value = 1;
                            PV_Limit_Abs_length = Math.Abs(_form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Max).ToString().Length + 1;
                        }
                        else
                        {
                            PV_Limit_Abs_1st_Value = 5;
                            PV_Limit_Abs_length = Math.Abs(_form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Max).ToString().Length;
                        }
                    }
                    else
                    {
                        tmp_PV_Limit_Abs_1st_Value = int.Parse(_form1.Get_SubString(Math.Abs(_form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Min).ToString(), 0, 1));
                        if (tmp_PV_Limit_Abs_1st_Value >= 5)
                        {
                            PV_Limit_Abs_1st_Value = 1;
                            PV_Limit_Abs_length = Math.Abs(_form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Min).ToString().Length + 1;
                        }
                        else
                        {
                            PV_Limit_Abs_1st_Value = 5;
                            PV_Limit_Abs_length = Math.Abs(_form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Min).ToString().Length;
                        }
                    }
                }
                else
                {
                    // With equal magnitudes or a larger |Min|, a zero Min means both limits are
                    // zero. "0" then gives first 5 and length 1, which the three-digit rule below
                    // raises.
                    if (_form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Min != 0)
                    {
                        tmp_PV_Limit_Abs_1st_Value = int.Parse(_form1.Get_SubString(Math.Abs(_form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Min).ToString(), 0, 1));
                        if (tmp_PV_Limit_Abs_1st_Value >= 5)
                        {
                            PV_Limit_Abs_1st_Value = 1;
                            PV_Limit_Abs_length = Math.Abs(_form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Min).ToString().Length + 1;
                        }
                        else
                        {
                            PV_Limit_Abs_1st_Value = 5;
                            PV_Limit_Abs_length = Math.Abs(_form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Min).ToString().Length;
                        }
                    }
                    else
                    {
                        tmp_PV_Limit_Abs_1st_Value = int.Parse(_form1.Get_SubString(Math.Abs(_form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Max).ToString(), 0, 1));
                        if (tmp_PV_Limit_Abs_1st_Value >= 5)
                        {
                            PV_Limit_Abs_1st_Value = 1;
                            PV_Limit_Abs_length = Math.Abs(_form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Max).ToString().Length + 1;
                        }
                        else
                        {
                            PV_Limit_Abs_1st_Value = 5;
                            PV_Limit_Abs_length = Math.Abs(_form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Max).ToString().Length;
                        }
                    }
                }
            }


            // At least 3 digits
            if (PV_Limit_Abs_length < 3)
            {
                // Forces a division of at least 10. For example, limits 0 and 40 give length 2 and
                // first 5, but end as length 3 and first 1, so the division is 10.
                PV_Limit_Abs_length = 3;
                PV_Limit_Abs_1st_Value = 1;
            }


            // For example, length 4 and first 5 give 10^2 * 5 = 500.
            Div_Value_for_AxisY_Interval = Math.Pow(10, (PV_Limit_Abs_length - 2)) * PV_Limit_Abs_1st_Value;

            // YScale
            _ChartArea[1].AxisY.Minimum = double.Parse(_form1.Convert_disit_to_Text(_form1.cs15_Sub_PTN[sub_num].my_CH_Number, Math.Floor(_form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Min / Div_Value_for_AxisY_Interval) * Div_Value_for_AxisY_Interval, 0));
            // The minimum above is floored to a multiple of the division. A negative maximum is
            // truncated toward zero, which rounds it up, a positive one is rounded up with
            // Ceiling, and zero stays 0. Each rounded value goes through `Convert_disit_to_Text`
            // for the channel and is parsed back. With -200, 1370 and division 500, the axis runs
            // from -500 to 1500.
            if (_form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Max < 0)
            {
                _ChartArea[1].AxisY.Maximum = double.Parse(_form1.Convert_disit_to_Text(_form1.cs15_Sub_PTN[sub_num].my_CH_Number, Math.Truncate(_form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Max / Div_Value_for_AxisY_Interval) * Div_Value_for_AxisY_Interval, 0));
            }
            else if (_form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Max > 0)
            {
                _ChartArea[1].AxisY.Maximum = double.Parse(_form1.Convert_disit_to_Text(_form1.cs15_Sub_PTN[sub_num].my_CH_Number, Math.Ceiling(_form1.cs03_Sub_UNIT_RANGE[num].PV_Limit_Max / Div_Value_for_AxisY_Interval) * Div_Value_for_AxisY_Interval, 0));
            }
            else
            {
                _ChartArea[1].AxisY.Maximum = 0;
            }

            // The text lengths include any minus sign and decimal point of the axis limits. The
            // longer one decides how far left chart 1 starts and how wide it is.
            AxisY_Max_Label_Length = _ChartArea[1].AxisY.Maximum.ToString().Length;
            AxisY_Min_Label_Length = _ChartArea[1].AxisY.Minimum.ToString().Length;

            if (AxisY_Max_Label_Length > AxisY_Min_Label_Length)
            {
                AxisY_Label_Length = AxisY_Max_Label_Length;
            }
            else
            {
                AxisY_Label_Length = AxisY_Min_Label_Length;
            }


            switch (AxisY_Label_Length)
            {
                // A single-character label normally gets the narrow left margin. A maximum between
                // 0 and 5 with a non-negative minimum and decimal point index 2 or more uses the
                // wider layout instead. A length of 0 or above 7 matches no case and leaves the
                // chart where it was.
                case 1:
                    if (_ChartArea[1].AxisY.Maximum > 0 && _ChartArea[1].AxisY.Maximum < 5
                        && _ChartArea[1].AxisY.Minimum >= 0 && _form1.cs03_Sub_UNIT_RANGE[num].ComboBox_SelectIndex_DecimalPoint >= 2)
                    {
                        _Chart[1].Location = new Point(78, 132);
                        _Chart[1].Size = new Size(1253, 305);
                    }
                    else
                    {
                        _Chart[1].Location = new Point(92, 132);
                        _Chart[1].Size = new Size(1239, 305);
                    }
                    break;
                case 2:
                    _Chart[1].Location = new Point(78, 132);
                    _Chart[1].Size = new Size(1253, 305);
                    break;
                case 3:
                    _Chart[1].Location = new Point(78, 132);
                    _Chart[1].Size = new Size(1253, 305);
                    break;
                case 4:
                    _Chart[1].Location = new Point(78, 132);
                    _Chart[1].Size = new Size(1253, 305);
                    break;
                case 5:
                    _Chart[1].Location = new Point(64, 132);
                    _Chart[1].Size = new Size(1267, 305);
                    break;
                case 6:
                    _Chart[1].Location = new Point(64, 132);
                    _Chart[1].Size = new Size(1267, 305);
                    break;
                case 7:
                    _Chart[1].Location = new Point(30, 132);
                    _Chart[1].Size = new Size(1302, 305);
                    break;
            }

            // The strip line covers the channel's SV limit band, starting at the converted minimum
            // and as wide as max minus min.
            _Strip_Line[1].StripWidth = double.Parse(_form1.Convert_disit_to_Text(_form1.cs15_Sub_PTN[sub_num].my_CH_Number, _form1.cs04_SV_Limit[num].TextBox_Value_Max, 0)) - double.Parse(_form1.Convert_disit_to_Text(_form1.cs15_Sub_PTN[sub_num].my_CH_Number, _form1.cs04_SV_Limit[num].TextBox_Value_Min, 0));
            _Strip_Line[1].IntervalOffset = double.Parse(_form1.Convert_disit_to_Text(_form1.cs15_Sub_PTN[sub_num].my_CH_Number, _form1.cs04_SV_Limit[num].TextBox_Value_Min, 0));

            for (int i = 0; i < 21; i++)
            {
                if (Step_Label[i].Text != "--")
                {
                    // SV values are formatted for this pattern's channel. Unused columns show "--"
                    // instead of stale values.
                    SV_TextBox[i].Text = _form1.Convert_disit_to_Text(_form1.cs15_Sub_PTN[sub_num].my_CH_Number, _form1.cs15_Sub_PTN[sub_num].TextBox_Value_SV[i], 0);
                }
                else
                {
                    SV_TextBox[i].Text = "--";
                }
            }

            for (int i = 0; i < 21; i++)
            {
                if (Step_Label[i].Text != "--")
                {
                    // Times are shown zero-padded to four digits, for example 30 becomes "0030".
                    Time_TextBox[i].Text = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Time[i].ToString("0000");
                }
                else
                {
                    Time_TextBox[i].Text = "--";
                }
            }

            for (int i = 0; i < 21; i++)
            {
                // Runs for all 21 columns, including unused ones, after the SV boxes are filled.
                calc_dSV(i);
            }

            for (int i = 0; i < 20; i++)
            {
                // Column 0 (Start) has no PID choice, so stored PID index k goes to combo k + 1.
                PID_ComboBox[i + 1].SelectedIndex = _form1.cs15_Sub_PTN[sub_num].ComboBox_SelectedIndex_PID[i];
            }


            // The on/off step timing boxes are filled only for product types 1 and 3. Every other
            // type leaves them untouched.
            switch (_form1.cs51_ProductType_Value)
            {
                case 0:
                case 2:
                case 4:
                case 5:
                    break;
                case 1:
                case 3:
                    for (int j = 0; j < 8; j++)
                    {
                        if (_form1.cs15_Sub_PTN[sub_num].TextBox_Value_On_Step[j] == 0)
                        {
                            // A stored step of 0 is shown as "OFF", not as a step number.
                            On_Step_TextBox[j].Text = "OFF";
                        }
                        else
                        {
                            On_Step_TextBox[j].Text = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_On_Step[j].ToString("0");
                        }

                        On_Time_TextBox[j].Text = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_On_Time[j].ToString("0000");

                        if (_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Off_Step[j] == 0)
                        {
                            Off_Step_TextBox[j].Text = "OFF";
                        }
                        else
                        {
                            Off_Step_TextBox[j].Text = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Off_Step[j].ToString("0");
                        }

                        Off_Time_TextBox[j].Text = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Off_Time[j].ToString("0000");
                    }
                    break;
                case 6:
                case 7:
                default:
                    break;
            }

            // Graph initialization
            _SeriesLine[0].Points.Clear();
            _SeriesLine[1].Points.Clear();

            // Both series get one point per step from 0 to the step count, with X equal to the
            // step index and Y equal to the stored SV. Both are cleared first, so a longer
            // previous pattern leaves no points behind.
            for (int i = 0; i < _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Step + 1; i++)
            {
                _SeriesLine[0].Points.Add(new DataPoint(i, _form1.cs15_Sub_PTN[sub_num].TextBox_Value_SV[i]));
                _SeriesLine[1].Points.Add(new DataPoint(i, _form1.cs15_Sub_PTN[sub_num].TextBox_Value_SV[i]));
            }

            // Chart area 0 takes the Y scale just computed for area 1, so both charts line up
            // before `Chart_Table_Redraw` runs.
            _ChartArea[0].AxisY.Maximum = _ChartArea[1].AxisY.Maximum;
            _ChartArea[0].AxisY.Minimum = _ChartArea[1].AxisY.Minimum;
            _ChartArea[0].AxisY.Interval = _ChartArea[1].AxisY.Interval;
            Chart_Table_Redraw();

            // Time signals are drawn only in panel mode 2. Types 1 and 3 redraw 8 rows one by one,
            // and types 6 and 7 draw a single picture box.
            if (_form1.cs15_Sub_PTN[sub_num]._Panel_Mode == 2)
            {
                switch (_form1.cs51_ProductType_Value)
                {
                    case 0:
                    case 2:
                    case 4:
                    case 5:
                        break;
                    case 1:
                    case 3:
                        for (int i = 0; i < 8; i++)
                        {
                            Redraw_Time_Signal(i);
                        }
                        break;
                    case 6:
                    case 7:
                        Draw_Time_Signal_PictureBox();
                        break;
                    default:
                        break;
                }
            }

            // Restores the time chart comment and its two X interval values from the pattern's
            // stored data.
            Time_Chart_Comment_TextBox.Text = _form1.cs15_Sub_PTN[sub_num].Time_Chart_Comment_Text;
            Time_Chart_TextBox[0].Text = _form1.cs15_Sub_PTN[sub_num].Time_Chart_X_Interval_Value[0].ToString();
            Time_Chart_TextBox[1].Text = _form1.cs15_Sub_PTN[sub_num].Time_Chart_X_Interval_Value[1].ToString();
        }
        
        /// <summary>
        /// The loop body doesn't use `i`, so every pass applies the same state. If
        /// `cs14_MAX_Number_of_Pattern_Value` is zero, no control is changed.
        /// </summary>
        private void Change_Common_PTN_Enable_by_Number_of_Step()
        {
            for (int i = 0; i < _form1.cs14_MAX_Number_of_Pattern_Value; i++)
            {
                // With at least one step, groups 1 to 3 and their fields are enabled in normal
                // colours. With zero steps, groups 1 and 2, labels 1, 2 and 6, common boxes 1 to
                // 6, the soak time box and the PV start combo are disabled, and labels 1 to 10
                // turn Gainsboro. Group 3 stays enabled either way, and labels 3 to 5 and 7 to 10
                // only change colour.
                if (_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Step > 0)
                {

                    Common_GroupBox[1].Enabled = true;
                    Common_GroupBox[1].ForeColor = Color.Black;
                    Common_GroupBox[2].Enabled = true;
                    Common_GroupBox[2].ForeColor = Color.Black;
                    Common_GroupBox[3].Enabled = true;
                    Common_GroupBox[3].ForeColor = Color.Black;
                    Common_Label[1].Enabled = true;
                    Common_Label[1].BackColor = _form1.lbl_Color;
                    Common_Label[2].Enabled = true;
                    Common_Label[2].BackColor = _form1.lbl_Color;
                    Common_Label[3].BackColor = _form1.lbl_Color;
                    Common_Label[4].BackColor = _form1.lbl_Color;
                    Common_Label[5].BackColor = _form1.lbl_Color;
                    Common_Label[6].Enabled = true;
                    Common_Label[6].BackColor = _form1.lbl_Color;
                    Common_Label[7].BackColor = _form1.lbl_Color;
                    Common_Label[8].BackColor = _form1.lbl_Color;
                    Common_Label[9].BackColor = _form1.lbl_Color;
                    Common_Label[10].BackColor = _form1.lbl_Color;
                    Common_TextBox[1].Enabled = true;
                    Common_TextBox[2].Enabled = true;
                    Common_TextBox[3].Enabled = true;
                    Common_TextBox[4].Enabled = true;
                    Common_TextBox[5].Enabled = true;
                    Common_TextBox[6].Enabled = true;
                    Guarantee_Soak_Time_TextBox.Enabled = true;
                    PV_Start_ComboBox.Enabled = true;
                }
                else
                {
                    Common_GroupBox[1].Enabled = false;
                    Common_GroupBox[1].ForeColor = Color.Gray;
                    Common_GroupBox[2].Enabled = false;
                    Common_GroupBox[2].ForeColor = Color.Gray;
                    Common_GroupBox[3].Enabled = true;
                    Common_GroupBox[3].ForeColor = Color.Black;
                    Common_Label[1].Enabled = false;
                    Common_Label[1].BackColor = Color.Gainsboro;
                    Common_Label[2].Enabled = false;
                    Common_Label[2].BackColor = Color.Gainsboro;
                    Common_Label[3].BackColor = Color.Gainsboro;
                    Common_Label[4].BackColor = Color.Gainsboro;
                    Common_Label[5].BackColor = Color.Gainsboro;
                    Common_Label[6].Enabled = false;
                    Common_Label[6].BackColor = Color.Gainsboro;
                    Common_Label[7].BackColor = Color.Gainsboro;
                    Common_Label[8].BackColor = Color.Gainsboro;
                    Common_Label[9].BackColor = Color.Gainsboro;
                    Common_Label[10].BackColor = Color.Gainsboro;
                    Common_TextBox[1].Enabled = false;
                    Common_TextBox[2].Enabled = false;
                    Common_TextBox[3].Enabled = false;
                    Common_TextBox[4].Enabled = false;
                    Common_TextBox[5].Enabled = false;
                    Common_TextBox[6].Enabled = false;
                    Guarantee_Soak_Time_TextBox.Enabled = false;
                    PV_Start_ComboBox.Enabled = false;
                }
            }
        }

        #endregion
    }
}
