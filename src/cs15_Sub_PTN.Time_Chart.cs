/*
 * Event handlers for a sub-pattern editing panel, working on the record
 * _form1.cs15_Sub_PTN[sub_num]. A wheel over _Chart[1] either changes the SV of the clicked step,
 * kept inside the channel's min/max, and updates the graph series and text box, or scrolls the
 * step view by one column and redraws. The time chart handlers size and show the two charts, keep
 * the X interval, and move a zoom window (Time_Chart_xZoom_Start/End) before calling
 * Refresh_Time_Strip_Line. For eight time signals (rows 0 to 7), on/off step and time boxes commit
 * on LostFocus, and arrow keys move between them. Escape sets Key_Escape_Pushed_flg and moves
 * focus away and back, so the LostFocus handler skips the commit and clears the flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

#pragma warning disable 109		//スコープ外への委譲がキーワードで参照していません警告の抑制(マーカー指定子 "new" を参照してください)


namespace ParameterAssistant
{
    // cs15=ファイル Sub_PTN の略称
    internal partial class cs15_Sub_PTN
    {
        /// <summary>
        /// Wheel over the SV chart: when WheelTarget_Enable_flg is set it edits one step value,
        /// otherwise it scrolls the view by one step.
        /// </summary>
        private void _Chart_1_MouseWheel(object sender, MouseEventArgs e)
        {
            // Takes focus so that later wheel events keep coming to this chart.
            _Chart[1].Focus();


            // Clicked_AxisX_Value is a visible column and the scrollbar value is the first shown
            // step, so their sum is the absolute step, e.g. column 3 with scroll 10 is step 13.
            // When that passes the maximum step count, tmp_Y_Wheel_value keeps whatever value it
            // held before.
            if (Clicked_AxisX_Value + Chart_HScrollBar.Value <= _form1.cs15_MAX_Number_of_Step_Value)
            {
                tmp_Y_Wheel_value = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_SV[(int)(Clicked_AxisX_Value + Chart_HScrollBar.Value)];
            }


            if (WheelTarget_Enable_flg)
            {
                // Picks the step size: mode 0 gives 10, mode 1 gives 100, mode 2 gives 1. Any
                // other mode leaves delta_Wheel_value as it was.
                switch (Wheel_Key_Mode)
                {
                    case 0:
                        delta_Wheel_value = 10.0;
                        break;
                    case 1:
                        delta_Wheel_value = 100.0;
                        break;
                    case 2:
                        delta_Wheel_value = 1.0;
                        break;
                }

                // A positive Delta (wheel away from the user) raises the value and stops at the
                // channel's TextBox_Value_Max. For example, 995 + 10 with a max of 1000 gives
                // 1000, not 1005.
                if (e.Delta > 0)
                {
                    if (tmp_Y_Wheel_value + delta_Wheel_value <= _form1.cs04_SV_Limit[_form1.cs15_Sub_PTN[sub_num].my_CH_Number].TextBox_Value_Max)
                    {
                        Y_Wheel_value = tmp_Y_Wheel_value + delta_Wheel_value;
                    }
                    else
                    {
                        Y_Wheel_value = _form1.cs04_SV_Limit[_form1.cs15_Sub_PTN[sub_num].my_CH_Number].TextBox_Value_Max;
                    }
                }
                else
                {
                    // A wheel toward the user lowers the value and stops at TextBox_Value_Min in
                    // the same way.
                    if (tmp_Y_Wheel_value - delta_Wheel_value >= _form1.cs04_SV_Limit[_form1.cs15_Sub_PTN[sub_num].my_CH_Number].TextBox_Value_Min)
                    {
                        Y_Wheel_value = tmp_Y_Wheel_value - delta_Wheel_value;
                    }
                    else
                    {
                        Y_Wheel_value = _form1.cs04_SV_Limit[_form1.cs15_Sub_PTN[sub_num].my_CH_Number].TextBox_Value_Min;
                    }
                }


                // Writes the new value back to the stored SV array at the absolute step. The graph
                // and text box below are updated from the same Y_Wheel_value.
                _form1.cs15_Sub_PTN[sub_num].TextBox_Value_SV[(int)Clicked_AxisX_Value + Chart_HScrollBar.Value] = Y_Wheel_value;


                // Resets the edited text box's background colour to white.
                SV_TextBox[(int)Clicked_AxisX_Value].BackColor = Color.White;


                //Value→SeriesLineのGlaph(double:0桁)に変換
                _SeriesLine[2].Points[0] = new DataPoint(Clicked_AxisX_Value, double.Parse(_form1.Convert_disit_to_Text(_form1.cs15_Sub_PTN[sub_num].my_CH_Number, Y_Wheel_value, 0)));

                //Value→Glaphについては、0桁行うことで超過分を削除
                _SeriesLine[0].Points[(int)Clicked_AxisX_Value + Chart_HScrollBar.Value] = new DataPoint(Clicked_AxisX_Value + Chart_HScrollBar.Value, double.Parse(_form1.Convert_disit_to_Text(_form1.cs15_Sub_PTN[sub_num].my_CH_Number, Y_Wheel_value, 0)));



                // Series 0 is indexed by absolute step, while series 1 and the text box are
                // indexed by visible column. Each point gets the value rounded to 0 digits by
                // Convert_disit_to_Text and then parsed back to double.
                _SeriesLine[1].Points[(int)Clicked_AxisX_Value] = new DataPoint(Clicked_AxisX_Value, double.Parse(_form1.Convert_disit_to_Text(_form1.cs15_Sub_PTN[sub_num].my_CH_Number, Y_Wheel_value, 0)));


                //Value→TextBoxのText(0桁)に変換
                SV_TextBox[(int)Clicked_AxisX_Value].Text = _form1.Convert_disit_to_Text(_form1.cs15_Sub_PTN[sub_num].my_CH_Number, Y_Wheel_value, 0);


                // Passes the visible column, not the absolute step.
                calc_dSV(Clicked_AxisX_Value);
            }
            else
            {
                // Scrolling branch: wheel up moves the view one step toward the start and wheel
                // down one step toward the end. The scrollbar's Minimum and Maximum bound the
                // move.
                if (e.Delta > 0)
                {
                    if (Chart_HScrollBar.Value > Chart_HScrollBar.Minimum)
                    {
                        Chart_HScrollBar.Value = Chart_HScrollBar.Value - 1;
                    }
                }
                else
                {
                    if (Chart_HScrollBar.Value < Chart_HScrollBar.Maximum)
                    {
                        Chart_HScrollBar.Value = Chart_HScrollBar.Value + 1;
                    }
                }
                // Redraws the chart and table for the new scroll position before the time signals
                // below are refreshed.
                Chart_Table_Redraw();



                // 再描画
                if (_form1.cs15_Sub_PTN[sub_num]._Panel_Mode == 2)
                {
                    // Only in panel mode 2 does the product type choose the extra redraw. Types 1
                    // and 3 redraw all eight signal rows. Types 6 and 7 hide the ver0A on/off
                    // boxes and redraw the picture box. Types 0, 2, 4 and 5 do nothing more.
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
                            ver0A_On_Time_TextBox.Visible = false;
                            ver0A_Off_Time_TextBox.Visible = false;
                            Draw_Time_Signal_PictureBox();
                            break;
                    }
                }
            }
        }


        /// <summary>
        /// Clicking the panel gives focus to Time_Chart[1], so wheel events go to it.
        /// </summary>
        private void Time_Chart_Panel_Click(object sender, System.EventArgs e)
        {
            Time_Chart[1].Focus();
        }


        /// <summary>
        /// Keeps the charts 210 px narrower than the form and centres the interval labels and
        /// boxes. For a form 1210 wide: charts 1000, Label[1] at x 940, Labels 2/3 at 500 - 100 -
        /// 60 + 30 = 370, text boxes at 530. Y is fixed at 175 for chart 0 and 520 for chart 1.
        /// Nothing moves while the form is too narrow or _Chart[0] has zero height.
        /// </summary>
        private void Time_Chart_Panel_SizeChanged(object sender, System.EventArgs e)
        {
            if (_form1.Width - 210 > 0)
            {
                if (_Chart[0].Size.Height > 0)
                {
                    Time_Chart[0].Size = new System.Drawing.Size(_form1.Width - 210, Time_Chart[0].Size.Height);
                    Time_Chart[1].Size = new System.Drawing.Size(_form1.Width - 210, Time_Chart[1].Size.Height);

                    Time_Chart_Comment_TextBox.Size = new System.Drawing.Size(_form1.Width - 235, 25);

                    Time_Chart_Label[1].Location = new System.Drawing.Point(Time_Chart[1].Size.Width - 60, Time_Chart_Label[1].Location.Y);

                    Time_Chart_Label[2].Location = new System.Drawing.Point((int)(Time_Chart[1].Size.Width / 2.0) - 100 - 60 + 30, 175);
                    Time_Chart_Label[3].Location = new System.Drawing.Point((int)(Time_Chart[1].Size.Width / 2.0) - 100 - 60 + 30, 520);
                    Time_Chart_TextBox[0].Location = new System.Drawing.Point((int)(Time_Chart[1].Size.Width / 2.0) + 30, 175);
                    Time_Chart_TextBox[1].Location = new System.Drawing.Point((int)(Time_Chart[1].Size.Width / 2.0) + 30, 520);
                }
            }
        }


        /// <summary>
        /// Saves the comment text whenever the box loses focus, whether or not Escape was pressed.
        /// The flag is only cleared here.
        /// </summary>
        private void Time_Chart_Comment_TextBox_LostFocus(object sender, System.EventArgs e)
        {
            _form1.cs15_Sub_PTN[sub_num].Time_Chart_Comment_Text = Time_Chart_Comment_TextBox.Text;
            Key_Escape_Pushed_flg = false;
        }


        /// <summary>
        /// With Shift held, no key is handled. F2 puts the caret at the end. Escape and Enter move
        /// focus to Base_Panel and back, which runs the LostFocus handler above.
        /// </summary>
        private void Time_Chart_Comment_TextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (!e.Shift)
            {
                switch (e.KeyCode)
                {
                    case Keys.F2:
                        Time_Chart_Comment_TextBox.SelectionStart = Time_Chart_Comment_TextBox.TextLength;
                        break;
                    case Keys.Escape: // ESCキー押下
                        Key_Escape_Pushed_flg = true;
                        _form1.Base_Panel.Focus();
                        Time_Chart_Comment_TextBox.Focus();
                        break;
                    case Keys.Enter: // ENTERキー押下
                        _form1.Base_Panel.Focus();
                        Time_Chart_Comment_TextBox.Focus();
                        break;
                }
            }
        }


        /// <summary>
        /// The check box's Name must parse as an int, which here is 0 or 1. Box 0 shows or hides
        /// chart 0 with Label[2] and TextBox[0]. Box 1 shows or hides chart 1 with Labels 0, 1 and
        /// 3 and TextBox[1].
        /// </summary>
        private void Time_Chart_CheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            int Time_Chart_CheckBox_No;
            Time_Chart_CheckBox_No = int.Parse(((CheckBox)sender).Name);

            switch (Time_Chart_CheckBox_No)
            {
                case 0:
                    if (Time_Chart_CheckBox[Time_Chart_CheckBox_No].Checked)
                    {
                        Time_Chart[0].Visible = true;
                        Time_Chart_Label[2].Visible = true;
                        Time_Chart_TextBox[0].Visible = true;
                    }
                    else
                    {
                        Time_Chart[0].Visible = false;
                        Time_Chart_Label[2].Visible = false;
                        Time_Chart_TextBox[0].Visible = false;
                    }
                    break;
                case 1:
                    if (Time_Chart_CheckBox[Time_Chart_CheckBox_No].Checked)
                    {
                        Time_Chart[1].Visible = true;
                        Time_Chart_Label[0].Visible = true;
                        Time_Chart_Label[1].Visible = true;
                        Time_Chart_Label[3].Visible = true;
                        Time_Chart_TextBox[1].Visible = true;
                    }
                    else
                    {
                        Time_Chart[1].Visible = false;
                        Time_Chart_Label[0].Visible = false;
                        Time_Chart_Label[1].Visible = false;
                        Time_Chart_Label[3].Visible = false;
                        Time_Chart_TextBox[1].Visible = false;
                    }
                    break;
            }
        }


        /// <summary>
        /// The box index comes from the name through Get_SubString(Name, 1, 1), which fits the
        /// names x0 and x1 tested in Time_Chart_MouseEnter.
        /// </summary>
        private void Time_Chart_TextBox_LostFocus(object sender, System.EventArgs e)
        {
            int Time_Chart_TextBox_No;
            Time_Chart_TextBox_No = int.Parse(_form1.Get_SubString(((TextBoxEx)sender).Name, 1, 1));


            int tmp_Int;
            // Only a whole number of at least 1 is stored and applied as the chart area's X-axis
            // interval. Anything else leaves the stored interval as it was.
            if (int.TryParse(Time_Chart_TextBox[Time_Chart_TextBox_No].Text, out tmp_Int))
            {
                if (tmp_Int >= 1 && tmp_Int <= int.MaxValue)
                {
                    _form1.cs15_Sub_PTN[sub_num].Time_Chart_X_Interval_Value[Time_Chart_TextBox_No] = tmp_Int;
                    Time_ChartArea[Time_Chart_TextBox_No].AxisX.Interval = _form1.cs15_Sub_PTN[sub_num].Time_Chart_X_Interval_Value[Time_Chart_TextBox_No];
                }
            }

            // Always rewrites the box from the stored interval, so rejected input is replaced by
            // the last valid value.
            Time_Chart_TextBox[Time_Chart_TextBox_No].Text = _form1.cs15_Sub_PTN[sub_num].Time_Chart_X_Interval_Value[Time_Chart_TextBox_No].ToString();
        }


        /// <summary>
        /// F2 puts the caret at the end. Enter moves focus to Base_Panel and back so LostFocus
        /// commits the interval, then selects the text for the next entry.
        /// </summary>
        private void Time_Chart_TextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            int Time_Chart_TextBox_No;
            Time_Chart_TextBox_No = int.Parse(_form1.Get_SubString(((TextBoxEx)sender).Name, 1, 1));


            if (!e.Shift)
            {
                switch (e.KeyCode)
                {
                    case Keys.F2:
                        Time_Chart_TextBox[Time_Chart_TextBox_No].SelectionStart = Time_Chart_TextBox[Time_Chart_TextBox_No].TextLength;
                        break;
                    case Keys.Enter: // ENTERキー押下
                        _form1.Base_Panel.Focus();
                        Time_Chart_TextBox[Time_Chart_TextBox_No].Focus();
                        Time_Chart_TextBox[Time_Chart_TextBox_No].SelectAll();
                        break;
                }
            }
        }


        /// <summary>
        /// Any mouse press on a time chart moves focus to Time_Chart[1].
        /// </summary>
        private void Time_Chart_MouseDown(object sender, MouseEventArgs e)
        {
            Time_Chart[1].Focus();
        }


        /// <summary>
        /// On the overview chart (Time_Chart[0]), a left press places the zoom window, which is
        /// StripWidth wide, at the clicked time, clamped to [0, Time_Chart_Total_Time_Value]. A
        /// right press sets only the window's end.
        /// </summary>
        private void Time_Chart_0_MouseMoveDown(object sender, MouseEventArgs e)
        {
            int i;

            switch (e.Button)
            {
                case MouseButtons.Left:
                    if (e.X > 0 && e.X < Time_Chart[0].Size.Width)
                    {
                        // Converts the pixel to an axis value and truncates toward zero. For
                        // example, 550.7 becomes 550.
                        i = (int)Math.Truncate(Time_ChartArea[0].AxisX.PixelPositionToValue(e.X));
                        // A negative time pins the window to the start: [0, StripWidth].
                        if (i < 0)
                        {
                            _form1.cs15_Sub_PTN[sub_num].Time_Chart_xZoom_Start = 0;
                            _form1.cs15_Sub_PTN[sub_num].Time_Chart_xZoom_End = (int)Time_Strip_Line[0].StripWidth;
                        }
                        else if (!(i + (int)Time_Strip_Line[0].StripWidth > Time_Chart_Total_Time_Value))
                        {
                            _form1.cs15_Sub_PTN[sub_num].Time_Chart_xZoom_Start = i;
                            _form1.cs15_Sub_PTN[sub_num].Time_Chart_xZoom_End = i + (int)Time_Strip_Line[0].StripWidth;
                            Refresh_Time_Strip_Line();
                        }
                        else
                        {
                            // The window would pass the total time, so it is pinned to the end.
                            // With total 600, width 100 and i 550: 650 > 600, so the window
                            // becomes [500, 600].
                            _form1.cs15_Sub_PTN[sub_num].Time_Chart_xZoom_Start = Time_Chart_Total_Time_Value - (int)Time_Strip_Line[0].StripWidth;
                            _form1.cs15_Sub_PTN[sub_num].Time_Chart_xZoom_End = Time_Chart_Total_Time_Value;
                        }
                    }
                    else
                    {
                        // Pointer outside the chart: at or left of x 0 pins the window to the
                        // start, and past the right edge pins it to the end.
                        if (!(e.X > 0))
                        {
                            _form1.cs15_Sub_PTN[sub_num].Time_Chart_xZoom_Start = 0;
                            _form1.cs15_Sub_PTN[sub_num].Time_Chart_xZoom_End = (int)Time_Strip_Line[0].StripWidth;
                        }
                        else
                        {
                            _form1.cs15_Sub_PTN[sub_num].Time_Chart_xZoom_Start = Time_Chart_Total_Time_Value - (int)Time_Strip_Line[0].StripWidth;
                            _form1.cs15_Sub_PTN[sub_num].Time_Chart_xZoom_End = Time_Chart_Total_Time_Value;
                        }
                    }
                    Refresh_Time_Strip_Line();
                    break;
                case MouseButtons.Right:
                    if (e.X > 0 && e.X < Time_Chart[0].Size.Width)
                    {
                        // The end is the truncated time plus 1, capped at the total. For example,
                        // 120.3 gives 121.
                        if ((int)Math.Truncate(Time_ChartArea[0].AxisX.PixelPositionToValue(e.X)) + 1 < Time_Chart_Total_Time_Value)
                        {
                            i = (int)Math.Truncate(Time_ChartArea[0].AxisX.PixelPositionToValue(e.X)) + 1;
                        }
                        else
                        {
                            i = Time_Chart_Total_Time_Value;
                        }
                        if (i >= 0 && i <= Time_Chart_Total_Time_Value)
                        {
                            // The end is moved only if it stays after the current start, so the
                            // window never ends up empty or reversed. With start 100 and i 121,
                            // the window becomes [100, 121].
                            if (i > _form1.cs15_Sub_PTN[sub_num].Time_Chart_xZoom_Start)
                            {
                                _form1.cs15_Sub_PTN[sub_num].Time_Chart_xZoom_End = i;
                                Refresh_Time_Strip_Line();
                            }
                        }
                    }
                    break;
            }
        }


        /// <summary>
        /// Entering the charts takes focus for wheel use unless the active control is x0, x1 or
        /// Time_Chart_Comment, so typing in those boxes is not interrupted.
        /// </summary>
        private void Time_Chart_MouseEnter(object sender, EventArgs e)
        {
            Control tmp_Control;
            tmp_Control = _form1.ActiveControl;

            if (tmp_Control.Name != "x0" && tmp_Control.Name != "x1" && tmp_Control.Name != "Time_Chart_Comment")
            {
                Time_Chart[1].Focus();
            }
        }


        /// <summary>
        /// The wheel slides the zoom window one unit and keeps its width: up moves it earlier while
        /// the start is above 0, down moves it later while the end is below the total.
        /// </summary>
        private void Time_Chart_1_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                if (_form1.cs15_Sub_PTN[sub_num].Time_Chart_xZoom_Start > 0)
                {
                    _form1.cs15_Sub_PTN[sub_num].Time_Chart_xZoom_Start--;
                    _form1.cs15_Sub_PTN[sub_num].Time_Chart_xZoom_End--;
                }
            }
            else
            {
                if (_form1.cs15_Sub_PTN[sub_num].Time_Chart_xZoom_End < Time_Chart_Total_Time_Value)
                {
                    _form1.cs15_Sub_PTN[sub_num].Time_Chart_xZoom_Start++;
                    _form1.cs15_Sub_PTN[sub_num].Time_Chart_xZoom_End++;
                }
            }


            Refresh_Time_Strip_Line();
        }


        /// <summary>
        /// Commits an on-step box. The row number comes from Get_SubString(Name, 0, 3), which must
        /// parse as an int.
        /// </summary>
        private void cs15_Sub_PTN_On_Step_TextBox_LostFocus(object sender, EventArgs e)
        {
            int ts_num;
            ts_num = int.Parse(_form1.Get_SubString(((TextBoxEx)sender).Name, 0, 3));

            int Minute = 0;
            int Second = 0;

            // The flag set by Escape skips the commit. Only the display refresh at the end runs,
            // which restores the stored value.
            if (!Key_Escape_Pushed_flg)
            {
                //オンSTEP値には必ず数値を入力する前提なのでエラー処理は行わない
                if (On_Step_TextBox[ts_num].Text == "OFF")
                {
                    _form1.cs15_Sub_PTN[sub_num].TextBox_Value_On_Step[ts_num] = 0;
                }
                else
                {
                    // A number is kept only in 0..TextBox_Value_Number_Of_Step. Out-of-range or
                    // non-numeric text leaves the stored step unchanged.
                    if (int.TryParse(On_Step_TextBox[ts_num].Text, out int tmp_On_Step))
                    {
                        if (tmp_On_Step >= 0 && tmp_On_Step <= _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Step)
                        {
                            _form1.cs15_Sub_PTN[sub_num].TextBox_Value_On_Step[ts_num] = tmp_On_Step;
                        }
                    }
                }


                //On_Timeの最大値チェック(秒単位)
                Minute = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_On_Time[ts_num] / 100;                //[100の位]分 → 秒に変換する
                // On_Time is stored as MMSS (minutes × 100 + seconds). Because the step may have
                // changed, it is turned into seconds and checked again: 1230 is 12 × 60 + 30 = 750
                // s.
                Second = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_On_Time[ts_num] % 100 + Minute * 60;  //[10の位][1の位] + 上記 正規の時刻没チェック用
                int tmp_Ret = Result_of_Limit_Check_On_Time_Value(ts_num, Second, _form1.cs15_Sub_PTN[sub_num]);

                //ret＝秒単位
                Minute = 0;
                // Turns the checked seconds back into MMSS. For example, 750 s gives 12 minutes
                // and 30 s, which is stored as 1230 and shown as "1230".
                Second = tmp_Ret;
                while (Second > 59)
                {
                    Minute++;
                    Second = Second - 60;
                }
                _form1.cs15_Sub_PTN[sub_num].TextBox_Value_On_Time[ts_num] = Minute * 100 + Second;

                //On_Timeを再描画する
                On_Time_TextBox[ts_num].Text = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_On_Time[ts_num].ToString("0000");

                // Redraws this row's signal only when the value was committed.
                Redraw_Time_Signal(ts_num);
            }
            else
            {
                Key_Escape_Pushed_flg = false;
            }




            // Step 0 is shown as "OFF", the same word accepted as input at the top of this
            // handler.
            if (_form1.cs15_Sub_PTN[sub_num].TextBox_Value_On_Step[ts_num] == 0)
            {
                On_Step_TextBox[ts_num].Text = "OFF";
            }
            else
            {
                On_Step_TextBox[ts_num].Text = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_On_Step[ts_num].ToString("0");
            }
        }


        /// <summary>
        /// Commits an on-time box. Colons are removed and the digits are read as MMSS.
        /// </summary>
        private void cs15_Sub_PTN_On_Time_TextBox_LostFocus(object sender, EventArgs e)
        {
            int ts_num;
            ts_num = int.Parse(_form1.Get_SubString(((MaskedTextBox)sender).Name, 0, 3));

            int Minute = 0;         // [100の位]
            int Second = 0;          // [10の位][1の位]


            if (!Key_Escape_Pushed_flg)
            {
                //On_Time値には必ず数値を入力する前提なのでエラー処理は行わない
                if (int.TryParse(On_Time_TextBox[ts_num].Text.Replace(":", ""), out int tmp_On_Time))
                {
                    Minute = tmp_On_Time / 100;      //分
                    Second = tmp_On_Time % 100;     //秒

                    // Carries seconds over 59 into the minutes once. Since Second is at most 99,
                    // one carry is enough: 0175 is 1 min 75 s, which becomes 2 min 15 s. If
                    // parsing fails, Minute and Second stay 0.
                    if (Second > 59)
                    {
                        Minute++;
                        Second = Second - 60;
                    }
                }

                // Values that reach 100 minutes after the carry are not stored. For example, 9960
                // becomes 100 min 0 s and the old value is kept.
                if (Minute < 100)
                {



                    //On_Timeの最大値チェック(秒単位)
                    Second = Minute * 60 + Second;         //[100の位]分 → 秒に変換する
                    // Checks the seconds against the limit. The result, in seconds, is turned back
                    // into MMSS below.
                    int tmp_Ret = Result_of_Limit_Check_On_Time_Value(ts_num, Second, _form1.cs15_Sub_PTN[sub_num]);

                    //ret＝秒単位
                    Minute = 0;
                    Second = tmp_Ret;
                    while (Second > 59)
                    {
                        Minute++;
                        Second = Second - 60;
                    }
                    _form1.cs15_Sub_PTN[sub_num].TextBox_Value_On_Time[ts_num] = Minute * 100 + Second;
                }
            }
            else
            {
                Key_Escape_Pushed_flg = false;
            }




            //時刻データの再描画処理
            Redraw_Time_Signal(ts_num);


            //On_Timeを再描画する
            On_Time_TextBox[ts_num].Text = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_On_Time[ts_num].ToString("0000");
        }


        /// <summary>
        /// Commits an off-step box, with the same rules as the on-step handler, using the off
        /// arrays and the off-time limit check.
        /// </summary>
        private void cs15_Sub_PTN_Off_Step_TextBox_LostFocus(object sender, EventArgs e)
        {
            int ts_num;
            ts_num = int.Parse(_form1.Get_SubString(((TextBoxEx)sender).Name, 0, 3));

            int Minute = 0;
            int Second = 0;

            if (!Key_Escape_Pushed_flg)
            {
                //オフSTEP値には必ず数値を入力する前提なのでエラー処理は行わない
                if (Off_Step_TextBox[ts_num].Text == "OFF")
                {
                    _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Off_Step[ts_num] = 0;
                }
                else
                {
                    if (int.TryParse(Off_Step_TextBox[ts_num].Text, out int tmp_Off_Step))
                    {
                        if (tmp_Off_Step >= 0 && tmp_Off_Step <= _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Step)
                        {
                            _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Off_Step[ts_num] = tmp_Off_Step;
                        }
                    }
                }

                //Off_Timeの最大値チェック(秒単位)
                Minute = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Off_Time[ts_num] / 100;                //[100の位]分 → 秒に変換する
                Second = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Off_Time[ts_num] % 100 + Minute * 60;  //[10の位][1の位] + 上記 正規の時刻没チェック用
                // Checks the stored Off_Time again, in seconds, because the off step may have
                // changed the limit.
                int tmp_Ret = Result_of_Limit_Check_Off_Time_Value(ts_num, Second, _form1.cs15_Sub_PTN[sub_num]);

                //ret＝秒単位
                Minute = 0;
                Second = tmp_Ret;
                while (Second > 59)
                {
                    Minute++;
                    Second = Second - 60;
                }
                _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Off_Time[ts_num] = Minute * 100 + Second;

                //Off_Timeを再描画する
                Off_Time_TextBox[ts_num].Text = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Off_Time[ts_num].ToString("0000");
            }
            else
            {
                Key_Escape_Pushed_flg = false;
            }


            //時刻データの再描画処理
            Redraw_Time_Signal(ts_num);


            if (_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Off_Step[ts_num] == 0)
            {
                Off_Step_TextBox[ts_num].Text = "OFF";
            }
            else
            {
                Off_Step_TextBox[ts_num].Text = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Off_Step[ts_num].ToString("0");
            }
        }


        /// <summary>
        /// Commits an off-time box in the same way as the on-time handler, but with the off-time
        /// limit check.
        /// </summary>
        private void cs15_Sub_PTN_Off_Time_TextBox_LostFocus(object sender, EventArgs e)
        {
            int ts_num;
            ts_num = int.Parse(_form1.Get_SubString(((MaskedTextBox)sender).Name, 0, 3));

            int Minute = 0;         // [100の位]
            int Second = 0;          // [10の位][1の位]


            if (!Key_Escape_Pushed_flg)
            {
                //Off_Time値には必ず数値を入力する前提なのでエラー処理は行わない
                if (int.TryParse(Off_Time_TextBox[ts_num].Text.Replace(":", ""), out int tmp_Off_Time))
                {
                    Minute = tmp_Off_Time / 100;      //分
                    Second = tmp_Off_Time % 100;     //秒

                    // One carry turns seconds over 59 into a minute, as with On_Time.
                    if (Second > 59)
                    {
                        Minute++;
                        Second = Second - 60;
                    }
                }

                // Stores nothing when the carried minutes reach 100. The box is then redrawn from
                // the old stored value.
                if (Minute < 100)
                {



                    //Off_Timeの最大値チェック(秒単位)
                    Second = Minute * 60 + Second;     //[100の位]分 → 秒に変換する
                    int tmp_Ret = Result_of_Limit_Check_Off_Time_Value(ts_num, Second, _form1.cs15_Sub_PTN[sub_num]);


                    //ret＝秒単位
                    Minute = 0;
                    Second = tmp_Ret;
                    while (Second > 59)
                    {
                        Minute++;
                        Second = Second - 60;
                    }
                    _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Off_Time[ts_num] = Minute * 100 + Second;
                }
            }
            else
            {
                Key_Escape_Pushed_flg = false;
            }



            //時刻データの再描画処理
            Redraw_Time_Signal(ts_num);
            // The box is rewritten from storage in every case, so rejected or escaped input is
            // replaced.
            Off_Time_TextBox[ts_num].Text = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Off_Time[ts_num].ToString("0000");
        }


        /// <summary>
        /// Key navigation on the on-step box. The boxes form a column of On_Step[n], Off_Step[n],
        /// On_Step[n+1], and so on, and wraps between rows 0 and 7. Left and Right switch between
        /// the step and time boxes of the same row.
        /// </summary>
        private void cs15_Sub_PTN_On_Step_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            int ts_num;
            ts_num = int.Parse(_form1.Get_SubString(((TextBoxEx)sender).Name, 0, 3));

            if (!e.Shift)
            {
                switch (e.KeyCode)
                {
                    case Keys.F2:
                        On_Step_TextBox[ts_num].SelectionStart = On_Step_TextBox[ts_num].TextLength;
                        break;
                    // Escape marks the edit as cancelled, then moves focus to Base_Panel and back
                    // so that LostFocus restores the box.
                    case Keys.Escape: // ESCキー押下
                        Key_Escape_Pushed_flg = true;
                        _form1.Base_Panel.Focus();
                        On_Step_TextBox[ts_num].Focus();
                        break;
                    case Keys.Enter: // ENTERキー押下
                        _form1.Base_Panel.Focus();
                        On_Step_TextBox[ts_num].Focus();
                        break;
                    case Keys.Down:
                        Off_Step_TextBox[ts_num].Focus();
                        break;
                    // Up from row 0 wraps to the last off-step box (row 7).
                    case Keys.Up:
                        if (ts_num > 0)
                        {
                            Off_Step_TextBox[ts_num - 1].Focus();
                        }
                        else
                        {
                            Off_Step_TextBox[7].Focus();
                        }
                        break;
                    case Keys.Right:
                        // Right leaves the box only when the caret is at the end or all of the
                        // text is selected, so the arrow still moves the caret inside the text.
                        if (On_Step_TextBox[ts_num].SelectionStart == On_Step_TextBox[ts_num].TextLength || On_Step_TextBox[ts_num].SelectionLength == On_Step_TextBox[ts_num].TextLength)
                        {
                            On_Time_TextBox[ts_num].Focus();
                            On_Time_TextBox[ts_num].SelectAll();
                        }
                        break;
                    case Keys.Left:
                        // Left leaves the box only when the caret is at position 0.
                        if (On_Step_TextBox[ts_num].SelectionStart == 0)
                        {
                            On_Time_TextBox[ts_num].Focus();
                            On_Time_TextBox[ts_num].SelectAll();
                        }
                        break;
                }
            }
        }


        /// <summary>
        /// Same navigation for on-time boxes. Each move selects all of the target's text so that
        /// typing replaces it.
        /// </summary>
        private void cs15_Sub_PTN_On_Time_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            int ts_num;
            ts_num = int.Parse(_form1.Get_SubString(((MaskedTextBox)sender).Name, 0, 3));

            if (!e.Shift)
            {
                switch (e.KeyCode)
                {
                    case Keys.F2:
                        On_Time_TextBox[ts_num].SelectionStart = On_Time_TextBox[ts_num].TextLength;
                        break;
                    case Keys.Escape: // ESCキー押下
                        Key_Escape_Pushed_flg = true;
                        _form1.Base_Panel.Focus();
                        On_Time_TextBox[ts_num].Focus();
                        break;
                    // Enter commits through LostFocus, then selects the text again for the next
                    // entry.
                    case Keys.Enter: // ENTERキー押下
                        _form1.Base_Panel.Focus();
                        On_Time_TextBox[ts_num].Focus();
                        On_Time_TextBox[ts_num].SelectAll();
                        break;
                    case Keys.Down:
                        Off_Time_TextBox[ts_num].Focus();
                        Off_Time_TextBox[ts_num].SelectAll();
                        break;
                    case Keys.Up:
                        if (ts_num > 0)
                        {
                            Off_Time_TextBox[ts_num - 1].Focus();
                            Off_Time_TextBox[ts_num - 1].SelectAll();
                        }
                        else
                        {
                            Off_Time_TextBox[7].Focus();
                            Off_Time_TextBox[7].SelectAll();
                        }
                        break;
                    case Keys.Right:
                        if (On_Time_TextBox[ts_num].SelectionStart == On_Time_TextBox[ts_num].TextLength || On_Time_TextBox[ts_num].SelectionLength == On_Time_TextBox[ts_num].TextLength)
                        {
                            On_Step_TextBox[ts_num].Focus();
                            On_Step_TextBox[ts_num].SelectAll();
                        }
                        break;
                    case Keys.Left:
                        if (On_Time_TextBox[ts_num].SelectionStart == 0)
                        {
                            On_Step_TextBox[ts_num].Focus();
                            On_Step_TextBox[ts_num].SelectAll();
                        }
                        break;
                }
            }
        }


        /// <summary>
        /// Off-step navigation, the mirror of the on-step handler: Up goes to the on-step box of
        /// the same row, and Down goes to the next row's on-step box.
        /// </summary>
        private void cs15_Sub_PTN_Off_Step_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            int ts_num;
            ts_num = int.Parse(_form1.Get_SubString(((TextBoxEx)sender).Name, 0, 3));

            if (!e.Shift)
            {
                switch (e.KeyCode)
                {
                    case Keys.F2:
                        Off_Step_TextBox[ts_num].SelectionStart = Off_Step_TextBox[ts_num].TextLength;
                        break;
                    case Keys.Escape: // ESCキー押下
                        Key_Escape_Pushed_flg = true;
                        _form1.Base_Panel.Focus();
                        Off_Step_TextBox[ts_num].Focus();
                        break;
                    case Keys.Enter: // ENTERキー押下
                        _form1.Base_Panel.Focus();
                        Off_Step_TextBox[ts_num].Focus();
                        break;
                    case Keys.Down:
                        // Down from row 7 wraps to row 0, which closes the loop started by Up at
                        // row 0 on the on-step boxes.
                        if (ts_num < 7)
                        {
                            On_Step_TextBox[ts_num + 1].Focus();
                        }
                        else
                        {
                            On_Step_TextBox[0].Focus();
                        }
                        break;
                    case Keys.Up:
                        On_Step_TextBox[ts_num].Focus();
                        break;
                    case Keys.Right:
                        if (Off_Step_TextBox[ts_num].SelectionStart == Off_Step_TextBox[ts_num].TextLength || Off_Step_TextBox[ts_num].SelectionLength == Off_Step_TextBox[ts_num].TextLength)
                        {
                            Off_Time_TextBox[ts_num].Focus();
                            Off_Time_TextBox[ts_num].SelectAll();
                        }
                        break;
                    case Keys.Left:
                        if (Off_Step_TextBox[ts_num].SelectionStart == 0)
                        {
                            Off_Time_TextBox[ts_num].Focus();
                            Off_Time_TextBox[ts_num].SelectAll();
                        }
                        break;
                }
            }
        }


        /// <summary>
        /// Off-time navigation, the mirror of the on-time handler, with text selected on each
        /// target.
        /// </summary>
        private void cs15_Sub_PTN_Off_Time_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            int ts_num;
            ts_num = int.Parse(_form1.Get_SubString(((MaskedTextBox)sender).Name, 0, 3));

            if (!e.Shift)
            {
                switch (e.KeyCode)
                {
                    case Keys.F2:
                        Off_Time_TextBox[ts_num].SelectionStart = Off_Time_TextBox[ts_num].TextLength;
                        break;
                    case Keys.Escape: // ESCキー押下
                        Key_Escape_Pushed_flg = true;
                        _form1.Base_Panel.Focus();
                        Off_Time_TextBox[ts_num].Focus();
                        break;
                    case Keys.Enter: // ENTERキー押下
                        _form1.Base_Panel.Focus();
                        Off_Time_TextBox[ts_num].Focus();
                        Off_Time_TextBox[ts_num].SelectAll();
                        break;
                    case Keys.Down:
                        // Down goes to the next row's on-time box and wraps from row 7 to row 0.
                        if (ts_num < 7)
                        {
                            On_Time_TextBox[ts_num + 1].Focus();
                            On_Time_TextBox[ts_num + 1].SelectAll();
                        }
                        else
                        {
                            On_Time_TextBox[0].Focus();
                            On_Time_TextBox[0].SelectAll();
                        }
                        break;
                    case Keys.Up:
                        On_Time_TextBox[ts_num].Focus();
                        On_Time_TextBox[ts_num].SelectAll();
                        break;
                    case Keys.Right:
                        if (Off_Time_TextBox[ts_num].SelectionStart == Off_Time_TextBox[ts_num].TextLength || Off_Time_TextBox[ts_num].SelectionLength == Off_Time_TextBox[ts_num].TextLength)
                        {
                            Off_Step_TextBox[ts_num].Focus();
                            Off_Step_TextBox[ts_num].SelectAll();
                        }
                        break;
                    case Keys.Left:
                        if (Off_Time_TextBox[ts_num].SelectionStart == 0)
                        {
                            Off_Step_TextBox[ts_num].Focus();
                            Off_Step_TextBox[ts_num].SelectAll();
                        }
                        break;
                }
            }
        }
    }
}
