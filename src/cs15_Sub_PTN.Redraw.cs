/*
 * Redraws the pattern editor for the sub-pattern chosen by sub_num, reading every value from the
 * shared pattern data held on _form1. Chart_Table_Redraw fills the step chart and a 21-column
 * table from the horizontal scroll position. Show_Time_Chart plots the same pattern against
 * elapsed time. Redraw_Time_Signal draws each of eight on/off time signals as bars over the step
 * chart. Step times are stored packed as upper*100+lower and become one count as upper*60+lower
 * wherever they are summed. Fit_Time_Signal_in_Graph writes clamped steps and times back into the
 * shared data through the two limit checks, so it changes state that other views read.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ParameterAssistant
{
    internal partial class cs15_Sub_PTN
    {
        /// <summary>
        /// Rebuilds both step series and the visible table columns for the current scroll position,
        /// where column i shows step scroll+i. Every column is refilled from the stored pattern, so
        /// call it after the step count, any step value or the scroll value changes.
        /// </summary>
        public void Chart_Table_Redraw()
        {
            // Series 0 uses the absolute step number as x, so setting the strip's offset to the
            // scroll value marks where the visible window starts on it.
            this._Strip_Line[0].IntervalOffset = this.Chart_HScrollBar.Value;
            this._SeriesLine[0].Points.Clear();
            this._SeriesLine[1].Points.Clear();
            int index = 0;
            // The bound is inclusive: a pattern with N steps gives N+1 points, step 0 (the start
            // value) through step N.
            while (index < this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_Number_Of_Step + 1)
            {
                // Each y value is the stored SV converted to display text for the channel and
                // parsed back into a number, so the chart shows display units rather than raw
                // values.
                this._SeriesLine[0].Points.Add(new DataPoint(index, double.Parse(this._form1.Convert_disit_to_Text(this._form1.cs15_Sub_PTN[this.sub_num].my_CH_Number, this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_SV[index], 0))));
                index++;
            }
            index = 0;
            while (index < 21)
            {
                // Absolute step for this column; for example, scroll 5 and column 3 give step 8.
                // Steps past the last one are labelled "--".
                int step = this.Chart_HScrollBar.Value + index;
                if (step <= this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_Number_Of_Step)
                {
                    if (step == 0)
                    {
                        this.Step_Label[index].Text = "Start";
                    }
                    else
                    {
                        this.Step_Label[index].Text = step.ToString();
                    }
                }
                else
                {
                    this.Step_Label[index].Text = "--";
                }
                // Only existing steps get a series 1 point, filled values and editable controls.
                if (this.Chart_HScrollBar.Value + index <= this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_Number_Of_Step)
                {
                    if (this.Step_Label[index].Text == "Start")
                    {
                        // Start is reached only in column 0 with scroll 0, so this point sits just
                        // right of x = 0 instead of at 0.
                        this._SeriesLine[1].Points.Add(new DataPoint(1E-07, double.Parse(this._form1.Convert_disit_to_Text(this._form1.cs15_Sub_PTN[this.sub_num].my_CH_Number, this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_SV[this.Chart_HScrollBar.Value + index], 0))));
                    }
                    else
                    {
                        this._SeriesLine[1].Points.Add(new DataPoint(index, double.Parse(this._form1.Convert_disit_to_Text(this._form1.cs15_Sub_PTN[this.sub_num].my_CH_Number, this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_SV[this.Chart_HScrollBar.Value + index], 0))));
                    }
                    this.SV_TextBox[index].Text = this._form1.Convert_disit_to_Text(this._form1.cs15_Sub_PTN[this.sub_num].my_CH_Number, this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_SV[this.Chart_HScrollBar.Value + index], 0);
                    // Compares the raw stored SV with the channel's limits, both ends inclusive.
                    // The text shown is the converted value, but the colour comes from this raw
                    // comparison.
                    if (this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_SV[this.Chart_HScrollBar.Value + index] >= this._form1.cs04_SV_Limit[this._form1.cs15_Sub_PTN[this.sub_num].my_CH_Number].TextBox_Value_Min && this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_SV[this.Chart_HScrollBar.Value + index] <= this._form1.cs04_SV_Limit[this._form1.cs15_Sub_PTN[this.sub_num].my_CH_Number].TextBox_Value_Max)
                    {
                        this.SV_TextBox[index].BackColor = Color.White;
                    }
                    else
                    {
                        this.SV_TextBox[index].BackColor = Color.Red;
                    }
                    // Times are stored as an integer and shown with four digits, so 130 becomes
                    // "0130".
                    this.Time_TextBox[index].Text = this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_Time[this.Chart_HScrollBar.Value + index].ToString("0000");
                    if (this.Time_TextBox[index].Text != "00:00" && this.Time_TextBox[index].Text != "00:01")
                    {
                        this.Time_TextBox[index].BackColor = Color.FromArgb(130, 189, 255);
                    }
                    else
                    {
                        this.Time_TextBox[index].BackColor = Color.White;
                    }
                    // A stored dSV equal to 65536.0 is shown as "----" instead of being converted.
                    if (this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_dSV[this.Chart_HScrollBar.Value + index] != 65536.0)
                    {
                        this.dSV_TextBox[index].Text = this._form1.Convert_disit_to_Text(99, this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_dSV[this.Chart_HScrollBar.Value + index], 5);
                    }
                    else
                    {
                        this.dSV_TextBox[index].Text = "----";
                    }
                    // Only the exact texts "0.000", "----" and "--" stay white, so the highlight
                    // depends on the exact text Convert_disit_to_Text returns.
                    if (this.dSV_TextBox[index].Text != "0.000" && this.dSV_TextBox[index].Text != "----" && this.dSV_TextBox[index].Text != "--")
                    {
                        this.dSV_TextBox[index].BackColor = Color.Bisque;
                    }
                    else
                    {
                        this.dSV_TextBox[index].BackColor = Color.White;
                    }
                    this.PID_ComboBox[index].SelectedIndex = this._form1.cs15_Sub_PTN[this.sub_num].ComboBox_SelectedIndex_PID[this.Chart_HScrollBar.Value + index];
                    // Mode 1 makes the column editable and mode 2 locks it. Any other mode leaves
                    // the Enabled state from the previous redraw.
                    switch (this._form1.cs15_Sub_PTN[this.sub_num]._Panel_Mode)
                    {
                        case 1:
                            this.SV_TextBox[index].Enabled = true;
                            this.Time_TextBox[index].Enabled = true;
                            this.dSV_TextBox[index].Enabled = true;
                            this.PID_ComboBox[index].Enabled = true;
                            break;
                        case 2:
                            this.SV_TextBox[index].Enabled = false;
                            this.Time_TextBox[index].Enabled = false;
                            this.dSV_TextBox[index].Enabled = false;
                            this.PID_ComboBox[index].Enabled = false;
                            break;
                    }
                }
                else
                {
                    // Columns past the last step are blanked, disabled and reset to white. Without
                    // this, values from a longer pattern or an earlier scroll position would
                    // remain.
                    this.SV_TextBox[index].Text = "--";
                    this.SV_TextBox[index].Enabled = false;
                    this.Time_TextBox[index].Text = "--";
                    this.Time_TextBox[index].Enabled = false;
                    this.dSV_TextBox[index].Text = "--";
                    this.dSV_TextBox[index].Enabled = false;
                    // -1 clears the selection, so no PID entry is shown for a missing step.
                    this.PID_ComboBox[index].SelectedIndex = -1;
                    this.PID_ComboBox[index].Enabled = false;
                    this.SV_TextBox[index].BackColor = Color.White;
                    this.Time_TextBox[index].BackColor = Color.White;
                    this.dSV_TextBox[index].BackColor = Color.White;
                }
                index++;
            }
            // When the first column holds the start step, the start panel is shown and Tab skips
            // that column's time, dSV and PID controls; its SV box keeps its tab stop. Any other
            // scroll position restores all three tab stops.
            if (this.Step_Label[0].Text == "Start")
            {
                this.Start_Panel.Visible = true;
                this.Time_TextBox[0].TabStop = false;
                this.dSV_TextBox[0].TabStop = false;
                this.PID_ComboBox[0].TabStop = false;
                return;
            }
            this.Start_Panel.Visible = false;
            this.Time_TextBox[0].TabStop = true;
            this.dSV_TextBox[0].TabStop = true;
            this.PID_ComboBox[0].TabStop = true;
        }

        /// <summary>
        /// Plots the whole pattern against elapsed time in two chart areas, and marks the zoom
        /// window and the SV limit band. The Y axis is copied from _ChartArea[1], so that area must
        /// already be scaled before this runs.
        /// </summary>
        private void Show_Time_Chart()
        {
            // Index 0 labels the axis in minutes and index 1 in seconds. Any other value keeps the
            // previous label.
            switch (this._form1.cs14_Sub_CH[this._form1.cs15_Sub_PTN[this.sub_num].my_CH_Number].ComboBox_SelectIndex_Time_Unit)
            {
                case 0:
                    this.Time_Chart_Label[1].Text = "[min.]";
                    break;
                case 1:
                    this.Time_Chart_Label[1].Text = "[sec.]";
                    break;
            }
            this.Time_SeriesLine[0].Points.Clear();
            this.Time_SeriesLine[1].Points.Clear();
            this.Time_SeriesLine[2].Points.Clear();
            this.Time_Chart_Total_Time_Value = 0;
            // The total covers steps 1..N only; step 0 has no duration and is drawn as the
            // starting point.
            int step = 1;
            while (step <= this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_Number_Of_Step)
            {
                // A packed time splits into value/100 and value%100. For example, 0090 gives 0 and
                // 90, which carry to 1 and 30, and either form sums to 90. The lower part is at
                // most 99, so one carry is enough.
                int minutes = this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_Time[step] / 100;
                int seconds = this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_Time[step] % 100;
                if (seconds > 59)
                {
                    minutes++;
                    seconds -= 60;
                }
                this.Time_Chart_Total_Time_Value += minutes * 60 + seconds;
                step++;
            }
            int area = 0;
            // Both areas span the full time and each keeps its own stored X interval.
            // Refresh_Time_Strip_Line later narrows area 1 to the zoom window.
            while (area < 2)
            {
                this.Time_ChartArea[area].AxisX.Minimum = 0.0;
                this.Time_ChartArea[area].AxisX.Maximum = this.Time_Chart_Total_Time_Value;
                this.Time_ChartArea[area].AxisX.Interval = this._form1.cs15_Sub_PTN[this.sub_num].Time_Chart_X_Interval_Value[area];
                area++;
            }
            area = 0;
            while (area < 2)
            {
                // Both time areas share the step chart's SV scale so the two views line up
                // vertically.
                this.Time_ChartArea[area].AxisY.Minimum = this._ChartArea[1].AxisY.Minimum;
                this.Time_ChartArea[area].AxisY.Maximum = this._ChartArea[1].AxisY.Maximum;
                this.Time_ChartArea[area].AxisY.Interval = this._ChartArea[1].AxisY.Interval;
                area++;
            }
            // Start + (end - start) is just end, so the zoom resets to the full range whenever its
            // end lies past the total, for example after steps are shortened.
            if (this._form1.cs15_Sub_PTN[this.sub_num].Time_Chart_xZoom_Start + (this._form1.cs15_Sub_PTN[this.sub_num].Time_Chart_xZoom_End - this._form1.cs15_Sub_PTN[this.sub_num].Time_Chart_xZoom_Start) > this.Time_Chart_Total_Time_Value)
            {
                this._form1.cs15_Sub_PTN[this.sub_num].Time_Chart_xZoom_Start = 0;
                this._form1.cs15_Sub_PTN[this.sub_num].Time_Chart_xZoom_End = this.Time_Chart_Total_Time_Value;
            }
            this.Time_Strip_Line[0].StripWidth = this._form1.cs15_Sub_PTN[this.sub_num].Time_Chart_xZoom_End - this._form1.cs15_Sub_PTN[this.sub_num].Time_Chart_xZoom_Start;
            this.Time_Strip_Line[0].IntervalOffset = this._form1.cs15_Sub_PTN[this.sub_num].Time_Chart_xZoom_Start;
            // Strip 1 shades the band between the channel's SV minimum and maximum, converted to
            // display units like the plotted values.
            this.Time_Strip_Line[1].StripWidth = double.Parse(this._form1.Convert_disit_to_Text(this._form1.cs15_Sub_PTN[this.sub_num].my_CH_Number, this._form1.cs04_SV_Limit[this._form1.cs15_Sub_PTN[this.sub_num].my_CH_Number].TextBox_Value_Max - this._form1.cs04_SV_Limit[this._form1.cs15_Sub_PTN[this.sub_num].my_CH_Number].TextBox_Value_Min, 0));
            this.Time_Strip_Line[1].IntervalOffset = double.Parse(this._form1.Convert_disit_to_Text(this._form1.cs15_Sub_PTN[this.sub_num].my_CH_Number, this._form1.cs04_SV_Limit[this._form1.cs15_Sub_PTN[this.sub_num].my_CH_Number].TextBox_Value_Min, 0));
            int xPosition = 0;
            // Step 0 takes x = 0 and moves x to 1; each later step ends at x + t - 1 and advances
            // x by t. With times 0005 and 0003, the points fall at 0, 5 and 8, so the last point
            // lands on the total of 8 that bounds the axis.
            for (int i = 0; i <= this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_Number_Of_Step; i++)
            {
                if (i == 0)
                {
                    // The start value begins both series 0 and 1 at x = 0, with no label.
                    this.Time_SeriesLine[0].Points.Add(new DataPoint(xPosition, double.Parse(this._form1.Convert_disit_to_Text(this._form1.cs15_Sub_PTN[this.sub_num].my_CH_Number, this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_SV[i], 0))));
                    this.Time_SeriesLine[1].Points.Add(new DataPoint(xPosition, double.Parse(this._form1.Convert_disit_to_Text(this._form1.cs15_Sub_PTN[this.sub_num].my_CH_Number, this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_SV[i], 0))));
                    xPosition++;
                }
                else
                {
                    int minutes = this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_Time[i] / 100;
                    int seconds = this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_Time[i] % 100;
                    if (seconds > 59)
                    {
                        minutes++;
                        seconds -= 60;
                    }
                    int stepTime = minutes * 60 + seconds;
                    // A one-unit step is drawn as a point at x itself. Its STEP label goes half a
                    // unit back, at the average of this SV and the previous one.
                    if (stepTime == 1)
                    {
                        DataPoint dataPoint = new DataPoint(xPosition, double.Parse(this._form1.Convert_disit_to_Text(this._form1.cs15_Sub_PTN[this.sub_num].my_CH_Number, this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_SV[i], 0)));
                        this.Time_SeriesLine[0].Points.Add(dataPoint);
                        this.Time_SeriesLine[1].Points.Add(dataPoint);
                        dataPoint = new DataPoint(xPosition - 0.5, double.Parse(this._form1.Convert_disit_to_Text(this._form1.cs15_Sub_PTN[this.sub_num].my_CH_Number, (this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_SV[i] + this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_SV[i - 1]) / 2.0, 0)));
                        dataPoint.Font = new Font(this._form1.Param_Font, this._form1.Param_Font_Size, FontStyle.Regular);
                        dataPoint.Label = "STEP" + i.ToString();
                        this.Time_SeriesLine[2].Points.Add(dataPoint);
                        xPosition++;
                    }
                    else if (stepTime > 1)
                    {
                        double previousSV = double.Parse(this._form1.Convert_disit_to_Text(this._form1.cs15_Sub_PTN[this.sub_num].my_CH_Number, this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_SV[i - 1], 0));
                        double currentSV = double.Parse(this._form1.Convert_disit_to_Text(this._form1.cs15_Sub_PTN[this.sub_num].my_CH_Number, this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_SV[i], 0));
                        // The y expression reduces to currentSV, so the line reaches this step's
                        // SV at the step's last unit.
                        DataPoint dataPoint = new DataPoint(xPosition + stepTime - 1, previousSV + (currentSV - previousSV) / stepTime * stepTime);
                        this.Time_SeriesLine[0].Points.Add(dataPoint);
                        this.Time_SeriesLine[1].Points.Add(dataPoint);
                        // The label sits about half the step back, using integer division: t = 5
                        // and x = 1 put it at 5 - 2 = 3, at the SV halfway between the previous
                        // and current values.
                        dataPoint = new DataPoint(xPosition + stepTime - 1 - stepTime / 2, previousSV + (currentSV - previousSV) / stepTime * stepTime / 2.0);
                        dataPoint.Label = "STEP" + i.ToString();
                        this.Time_SeriesLine[2].Points.Add(dataPoint);
                        xPosition += stepTime;
                    }
                    else
                    {
                        // A zero-time step adds no point but still moves x by one.
                        xPosition++;
                    }
                }
            }
        }

        /// <summary>
        /// Updates the zoom strip and sets area 1's X range to the same start and end. Call it
        /// after the zoom window changes when a full Show_Time_Chart rebuild is not needed.
        /// </summary>
        private void Refresh_Time_Strip_Line()
        {
            this.Time_Strip_Line[0].StripWidth = this._form1.cs15_Sub_PTN[this.sub_num].Time_Chart_xZoom_End - this._form1.cs15_Sub_PTN[this.sub_num].Time_Chart_xZoom_Start;
            this.Time_Strip_Line[0].IntervalOffset = this._form1.cs15_Sub_PTN[this.sub_num].Time_Chart_xZoom_Start;
            this.Time_ChartArea[1].AxisX.Minimum = this._form1.cs15_Sub_PTN[this.sub_num].Time_Chart_xZoom_Start;
            this.Time_ChartArea[1].AxisX.Maximum = this._form1.cs15_Sub_PTN[this.sub_num].Time_Chart_xZoom_End;
        }

        /// <summary>
        /// Switches the editor to the time-signal panel: button 2 is highlighted and series 1 turns
        /// grey without markers. Every table column is disabled, whatever the mode.
        /// </summary>
        private void Show_Time_Signal_Panel()
        {
            this.Panel_Switching_Button[0].BackColor = Color.White;
            this.Panel_Switching_Button[1].BackColor = Color.White;
            this.Panel_Switching_Button[2].BackColor = Color.DodgerBlue;
            this.Time_Signal_Panel.Visible = true;
            this._SeriesLine[1].MarkerStyle = MarkerStyle.None;
            this._SeriesLine[1].Color = Color.Gray;
            if (this._form1.cs15_Sub_PTN[this.sub_num]._Panel_Mode == 2)
            {
                // Signals are drawn only in mode 2. Product types 1 and 3 draw all eight signals
                // on the step chart, 6 and 7 use the picture-box drawing, and 0, 2, 4 and 5 draw
                // nothing.
                switch (this._form1.cs51_ProductType_Value)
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
                            this.Redraw_Time_Signal(i);
                        }
                        break;
                    case 6:
                    case 7:
                        this.Draw_Time_Signal_PictureBox();
                        break;
                }
            }
            for (int i = 0; i < 21; i++)
            {
                this.SV_TextBox[i].Enabled = false;
                this.Time_TextBox[i].Enabled = false;
                this.dSV_TextBox[i].Enabled = false;
                this.PID_ComboBox[i].Enabled = false;
            }
        }

        /// <summary>
        /// Clamps a requested ON time to the time remaining from the signal's ON step to the end of
        /// the pattern, returning the smaller of the two. tmp_PTN supplies the steps and times, so
        /// any pattern passed in can be checked.
        /// </summary>
        public int Result_of_Limit_Check_On_Time_Value(int ts_num, int OnTime_Value, Form1.cs15_Sub_PTN_Structure tmp_PTN)
        {
            int total = 0;
            // The sum includes the ON step itself. An ON step of 0 also adds step 0's time, and an
            // ON step past the last step gives a total of 0.
            for (int i = tmp_PTN.TextBox_Value_On_Step[ts_num]; i <= tmp_PTN.TextBox_Value_Number_Of_Step; i++)
            {
                int minutes = tmp_PTN.TextBox_Value_Time[i] / 100;
                int seconds = tmp_PTN.TextBox_Value_Time[i] % 100;
                if (seconds > 59)
                {
                    minutes++;
                    seconds -= 60;
                }
                total += minutes * 60 + seconds;
            }
            // For example, steps 3 and 4 of 0100 each give 120 from step 3; asking for 150 returns
            // 120, and asking for 90 returns 90.
            if (OnTime_Value <= total)
            {
                return OnTime_Value;
            }
            return total;
        }

        /// <summary>
        /// Applies the same clamp as the ON check, counted from the signal's OFF step instead.
        /// </summary>
        public int Result_of_Limit_Check_Off_Time_Value(int ts_num, int OffTime_Value, Form1.cs15_Sub_PTN_Structure tmp_PTN)
        {
            int total = 0;
            for (int i = tmp_PTN.TextBox_Value_Off_Step[ts_num]; i <= tmp_PTN.TextBox_Value_Number_Of_Step; i++)
            {
                int minutes = tmp_PTN.TextBox_Value_Time[i] / 100;
                int seconds = tmp_PTN.TextBox_Value_Time[i] % 100;
                if (seconds > 59)
                {
                    minutes++;
                    seconds -= 60;
                }
                total += minutes * 60 + seconds;
            }
            if (OffTime_Value <= total)
            {
                return OffTime_Value;
            }
            return total;
        }

        /// <summary>
        /// Draws time signal ts_num (0-7) over the step chart: an ON bar from its ON step, an OFF
        /// bar from its OFF step, and a link with a TS label. Bar lengths are in step units, so
        /// each end is found by walking the step times until the signal's duration is used up.
        /// </summary>
        private void Redraw_Time_Signal(int ts_num)
        {
            double onStart = 0.0;
            double onEnd = 0.0;
            double onY = 0.0;
            double offStart = 0.0;
            double offEnd = 0.0;
            double onLength = 0.0;
            double rowHeight = 0.0;
            double offY = 0.0;
            double linkY = 0.0;
            int onStep = this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_On_Step[ts_num];
            // Upper and lower parts are not carried here; upper*60 + lower gives the same count
            // either way.
            double minutes = Math.Truncate(this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_On_Time[ts_num] / 100.0);
            double seconds = this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_On_Time[ts_num] % 100;
            double onTotal = minutes * 60.0 + seconds;
            // With no ON step or a zero ON time, onLength stays 0 and no walk happens.
            if (onStep > 0 && onTotal > 0.0)
            {
                int offset = 0;
                double elapsed = 0.0;
                bool found = false;
                // Walks forward from the ON step, one step per offset, adding up time until it
                // reaches the ON time. The loop ends only when the duration is reached, so it
                // relies on the ON time having already been clamped to the remaining pattern time,
                // as Fit_Time_Signal_in_Graph does.
                while (!found)
                {
                    minutes = Math.Truncate(this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_Time[onStep + offset] / 100.0);
                    seconds = this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_Time[onStep + offset] % 100;
                    double stepTime = minutes * 60.0 + seconds;
                    if (stepTime > 1.0)
                    {
                        // Counts this step's time one unit at a time, so the part of the step that
                        // is used becomes a fractional bar width.
                        int count = 0;
                        while (true)
                        {
                            elapsed += 1.0;
                            count++;
                            if (elapsed >= onTotal)
                            {
                                // For example, ON time 0130 (90) from step 2, with steps 2 and 3
                                // of 0100 each: step 2 uses 60 and moves offset to 1, then step 3
                                // reaches 90 after 30, so onLength = 1 + 30/60 = 1.5.
                                onLength = offset + count / stepTime;
                                found = true;
                                break;
                            }
                            if (count >= stepTime)
                            {
                                offset++;
                                break;
                            }
                        }
                    }
                    else if (stepTime == 1.0)
                    {
                        elapsed += 1.0;
                        offset++;
                        if (elapsed >= onTotal)
                        {
                            onLength = offset;
                            found = true;
                        }
                    }
                    else if (stepTime == 0.0)
                    {
                        offset++;
                    }
                }
            }
            // The OFF bar length is found by the same walk, starting at the OFF step.
            double offLength = 0.0;
            int offStep = this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_Off_Step[ts_num];
            minutes = Math.Truncate(this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_Off_Time[ts_num] / 100.0);
            seconds = this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_Off_Time[ts_num] % 100;
            double offTotal = minutes * 60.0 + seconds;
            if (offStep > 0 && offTotal > 0.0)
            {
                int offset = 0;
                double elapsed = 0.0;
                bool found = false;
                while (!found)
                {
                    minutes = Math.Truncate(this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_Time[offStep + offset] / 100.0);
                    seconds = this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_Time[offStep + offset] % 100;
                    double stepTime = minutes * 60.0 + seconds;
                    if (stepTime > 1.0)
                    {
                        int count = 0;
                        while (true)
                        {
                            elapsed += 1.0;
                            count++;
                            if (elapsed >= offTotal)
                            {
                                offLength = offset + count / stepTime;
                                found = true;
                                break;
                            }
                            if (count >= stepTime)
                            {
                                offset++;
                                break;
                            }
                        }
                    }
                    else if (stepTime == 1.0)
                    {
                        elapsed += 1.0;
                        offset++;
                        if (elapsed >= offTotal)
                        {
                            offLength = offset;
                            found = true;
                        }
                    }
                    else if (stepTime == 0.0)
                    {
                        offset++;
                    }
                }
            }
            // The Y range of _ChartArea[1] is split into eight rows, with signal 0 at the top and
            // signal 7 at the bottom.
            double baseline = 0.0;
            switch (ts_num)
            {
                case 0:
                    baseline = this._ChartArea[1].AxisY.Maximum / 8.0 * 7.0;
                    break;
                case 1:
                    baseline = this._ChartArea[1].AxisY.Maximum / 8.0 * 6.0;
                    break;
                case 2:
                    baseline = this._ChartArea[1].AxisY.Maximum / 8.0 * 5.0;
                    break;
                case 3:
                    baseline = this._ChartArea[1].AxisY.Maximum / 8.0 * 4.0;
                    break;
                case 4:
                    baseline = this._ChartArea[1].AxisY.Maximum / 8.0 * 3.0;
                    break;
                case 5:
                    baseline = this._ChartArea[1].AxisY.Maximum / 8.0 * 2.0;
                    break;
                case 6:
                    baseline = this._ChartArea[1].AxisY.Maximum / 8.0 * 1.0;
                    break;
                case 7:
                    baseline = 0.0;
                    break;
            }
            // Within a row, ON bars sit at 80% of the row height, the link at 50% and OFF bars at
            // 20%, which keeps the three lines at separate heights.
            rowHeight = this._ChartArea[1].AxisY.Maximum / 8.0;
            onY = baseline + rowHeight * 0.8;
            linkY = baseline + rowHeight * 0.5;
            offY = baseline + rowHeight * 0.2;
            // Series layout: signal n uses 2n+3 for ON and 2n+4 for OFF (3-18), n+19 for the link
            // (19-26) and n+27 for the label (27-34).
            this._SeriesLine[ts_num * 2 + 3].Points.Clear();
            if (this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_On_Step[ts_num] > 0)
            {
                // x is relative to the scroll position at one unit per step. The bar starts one
                // unit left of the ON step's SV point, where that step's segment begins.
                onStart = this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_On_Step[ts_num] - 1.0 - this.Chart_HScrollBar.Value;
                this._SeriesLine[ts_num * 2 + 3].Points.Add(new DataPoint(onStart, onY));
                onEnd = this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_On_Step[ts_num] - 1.0 + onLength - this.Chart_HScrollBar.Value;
                this._SeriesLine[ts_num * 2 + 3].Points.Add(new DataPoint(onEnd, onY));
            }
            this._SeriesLine[ts_num * 2 + 4].Points.Clear();
            if (this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_Off_Step[ts_num] > 0)
            {
                offStart = this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_Off_Step[ts_num] - 1.0 - this.Chart_HScrollBar.Value;
                this._SeriesLine[ts_num * 2 + 4].Points.Add(new DataPoint(offStart, offY));
                offEnd = this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_Off_Step[ts_num] - 1.0 + offLength - this.Chart_HScrollBar.Value;
                this._SeriesLine[ts_num * 2 + 4].Points.Add(new DataPoint(offEnd, offY));
            }
            this._SeriesLine[ts_num + 19].Points.Clear();
            this._SeriesLine[ts_num + 27].Points.Clear();
            // The link and its TSn label appear only when both steps are set and the ON bar starts
            // and ends no later than the OFF bar. The link runs from the ON bar's end to the OFF
            // bar's end.
            if (onStep > 0 && offStep > 0 && onStart <= offStart && onEnd <= offEnd)
            {
                this._SeriesLine[ts_num + 19].Points.Add(new DataPoint(onEnd, linkY));
                this._SeriesLine[ts_num + 19].Points.Add(new DataPoint(offEnd, linkY));
                this._SeriesLine[ts_num + 27].Points.Add(new DataPoint(onEnd, linkY));
                this._SeriesLine[ts_num + 27].Label = "TS" + (ts_num + 1).ToString();
            }
        }

        /// <summary>
        /// Clears series 3 to 34, which are every ON, OFF, link and label series of all eight
        /// signals, and leaves lower-numbered series untouched.
        /// </summary>
        private void Clear_ALL_TS()
        {
            this._SeriesLine[3].Points.Clear();
            this._SeriesLine[4].Points.Clear();
            this._SeriesLine[5].Points.Clear();
            this._SeriesLine[6].Points.Clear();
            this._SeriesLine[7].Points.Clear();
            this._SeriesLine[8].Points.Clear();
            this._SeriesLine[9].Points.Clear();
            this._SeriesLine[10].Points.Clear();
            this._SeriesLine[11].Points.Clear();
            this._SeriesLine[12].Points.Clear();
            this._SeriesLine[13].Points.Clear();
            this._SeriesLine[14].Points.Clear();
            this._SeriesLine[15].Points.Clear();
            this._SeriesLine[16].Points.Clear();
            this._SeriesLine[17].Points.Clear();
            this._SeriesLine[18].Points.Clear();
            this._SeriesLine[19].Points.Clear();
            this._SeriesLine[20].Points.Clear();
            this._SeriesLine[21].Points.Clear();
            this._SeriesLine[22].Points.Clear();
            this._SeriesLine[23].Points.Clear();
            this._SeriesLine[24].Points.Clear();
            this._SeriesLine[25].Points.Clear();
            this._SeriesLine[26].Points.Clear();
            this._SeriesLine[27].Points.Clear();
            this._SeriesLine[28].Points.Clear();
            this._SeriesLine[29].Points.Clear();
            this._SeriesLine[30].Points.Clear();
            this._SeriesLine[31].Points.Clear();
            this._SeriesLine[32].Points.Clear();
            this._SeriesLine[33].Points.Clear();
            this._SeriesLine[34].Points.Clear();
        }

        /// <summary>
        /// Brings all eight signals back inside the current pattern after its steps change. ON or
        /// OFF steps past the last step become 0 and show OFF. Each ON and OFF time is then clamped
        /// to the time left from its step and written back to the shared pattern and its text box.
        /// In mode 2, each signal is redrawn with the new values.
        /// </summary>
        private void Fit_Time_Signal_in_Graph()
        {
            int offMinutes = 0;
            int offSeconds = 0;
            int ts = 0;
            while (ts < 8)
            {
                // Steps are reset before the times are clamped, because the limit checks sum from
                // the stored step. A reset step of 0 then counts from the start of the pattern.
                if (this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_On_Step[ts] > this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_Number_Of_Step)
                {
                    this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_On_Step[ts] = 0;
                    this.On_Step_TextBox[ts].Text = "OFF";
                }
                if (this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_Off_Step[ts] > this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_Number_Of_Step)
                {
                    this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_Off_Step[ts] = 0;
                    this.Off_Step_TextBox[ts].Text = "OFF";
                }
                ts++;
            }
            ts = 0;
            while (ts < 8)
            {
                int onMinutes = this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_On_Time[ts] / 100;
                int onSeconds = this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_On_Time[ts] % 100;
                if (onSeconds > 59)
                {
                    onMinutes++;
                    onSeconds -= 60;
                }
                // The ON step is read from the shared pattern, which the first loop has already
                // corrected.
                int onLimited = this.Result_of_Limit_Check_On_Time_Value(ts, onMinutes * 60 + onSeconds, this._form1.cs15_Sub_PTN[this.sub_num]);
                while (onSeconds > 59)
                {
                    onMinutes++;
                    onSeconds -= 60;
                }
                // Re-packs the clamped count as upper*100+lower; for example, 150 gives 2 and 30,
                // which is stored as 230 and shown as "0230".
                onMinutes = 0;
                for (onSeconds = onLimited; onSeconds > 59; onSeconds -= 60)
                {
                    onMinutes++;
                }
                this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_On_Time[ts] = onMinutes * 100 + onSeconds;
                this.On_Time_TextBox[ts].Text = this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_On_Time[ts].ToString("0000");
                offMinutes = this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_Off_Time[ts] / 100;
                offSeconds = this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_Off_Time[ts] % 100;
                if (offSeconds > 59)
                {
                    offMinutes++;
                    offSeconds -= 60;
                }
                // The OFF time goes through the same decode, clamp and re-pack as the ON time.
                int offLimited = this.Result_of_Limit_Check_Off_Time_Value(ts, offMinutes * 60 + offSeconds, this._form1.cs15_Sub_PTN[this.sub_num]);
                while (offSeconds > 59)
                {
                    offMinutes++;
                    offSeconds -= 60;
                }
                offMinutes = 0;
                for (offSeconds = offLimited; offSeconds > 59; offSeconds -= 60)
                {
                    offMinutes++;
                }
                this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_Off_Time[ts] = offMinutes * 100 + offSeconds;
                this.Off_Time_TextBox[ts].Text = this._form1.cs15_Sub_PTN[this.sub_num].TextBox_Value_Off_Time[ts].ToString("0000");
                // Only mode 2 redraws. In other modes the stored values change but the chart is
                // left as it is.
                if (this._form1.cs15_Sub_PTN[this.sub_num]._Panel_Mode == 2)
                {
                    this.Redraw_Time_Signal(ts);
                }
                ts++;
            }
        }
    }
}
