/*
 * Handles editing of a stepped setpoint pattern through a 21-row table and two charts, and writes
 * every change into the shared cs15_Sub_PTN[sub_num] arrays owned by _form1. Each row control's
 * table row is read from the start of its Name, and row plus Chart_HScrollBar.Value gives the
 * stored step, so the scroll bar slides a window of rows over the stored steps. Key handlers move
 * focus between the SV, Time and dSV columns and between rows. Bouncing focus through Base_Panel
 * makes the LostFocus handlers store the edit, or drop it when Key_Escape_Pushed_flg was raised by
 * Escape. On the charts, clicking chart 0 sets the scroll position, left-dragging on chart 1 draws
 * SV values, and a right click on chart 1 toggles a single-step target that the arrow keys raise
 * or lower.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ParameterAssistant
{
    partial class cs15_Sub_PTN
    {
        //---- TextBox系のイベント ----
        private void SV_TextBox_LostFocus(object sender, EventArgs e)
        {
            // Visible row of the edited box (0 to 20) is parsed from the Name prefix taken with
            // Get_SubString(Name, 0, 3); int.Parse throws if that prefix is not a number.
            int Name_index = int.Parse(this._form1.Get_SubString(((TextBoxEx)sender).Name, 0, 3));
            double SV_double_Value;
            double disit_value = 0;
            // Rows labelled "--" are unused, so nothing is stored, redrawn or recalculated when
            // focus leaves them.
            if (Step_Label[Name_index].Text != "--")
            {
                // SV_TextBox_PreviewKeyDown raises Key_Escape_Pushed_flg on Escape just before it
                // bounces focus away, so this LostFocus call sees the flag and skips the store.
                if (!Key_Escape_Pushed_flg)
                {
                    // Text that does not parse as a number is ignored, and the stored SV keeps its
                    // old value.
                    if (double.TryParse(SV_TextBox[Name_index].Text, out SV_double_Value))
                    {
                        // The typed value is converted from display units into this channel's
                        // stored scale, so the limit check and TextBox_Value_SV both work in that
                        // scale.
                        disit_value = this._form1.Convert_Input_to_disit_Value(_form1.cs15_Sub_PTN[sub_num].my_CH_Number, SV_double_Value, 0);
                        // Only values inside the channel's SV limits are stored; an out-of-range
                        // entry is dropped without a message, and the background colour is left as
                        // it was.
                        if ((disit_value >= this._form1.cs04_SV_Limit[_form1.cs15_Sub_PTN[sub_num].my_CH_Number].TextBox_Value_Min)
                            &&
                            (disit_value <= this._form1.cs04_SV_Limit[_form1.cs15_Sub_PTN[sub_num].my_CH_Number].TextBox_Value_Max))
                        {
                            // The visible row is offset by the scroll position to reach the stored
                            // step: row 3 with the scroll bar at 10 writes step 13.
                            this._form1.cs15_Sub_PTN[sub_num].TextBox_Value_SV[Name_index + Chart_HScrollBar.Value] = disit_value;
                            // A white background marks a value that has just been stored.
                            SV_TextBox[Name_index].BackColor = Color.White;
                        };
                    }
                }
                else
                {
                    // Clearing the flag here makes it one-shot, so the next LostFocus stores input
                    // normally.
                    Key_Escape_Pushed_flg = false;
                }
                // The redraw and calc_dSV run in all three cases: stored, rejected and cancelled.
                this.Chart_Table_Redraw();
                calc_dSV(Name_index);
            }
        }

        private void SV_TextBox_PreviewKeyDown(System.Object sender, PreviewKeyDownEventArgs e)
        {
            int Name_index;
            int orgStep;
            // Row of the SV box that received the key, read from its name as in the LostFocus
            // handler.
            int Name_Row = int.Parse(this._form1.Get_SubString(((TextBoxEx)sender).Name, 0, 3));
            // Keys pressed with Shift get no special handling here and keep the box's own
            // behaviour.
            if (!e.Shift)
            {
                switch (e.KeyCode)
                {
                    case Keys.F2:
                        // F2 puts the caret after the last character.
                        SV_TextBox[Name_Row].SelectionStart = SV_TextBox[Name_Row].TextLength;
                        break;
                    case Keys.Escape:
                        // The flag must be set before the focus bounce below, because that bounce
                        // is what fires LostFocus.
                        Key_Escape_Pushed_flg = true;
                        // Moving focus to Base_Panel and straight back fires this box's LostFocus,
                        // which discards the edit while focus stays in the same box.
                        this._form1.Base_Panel.Focus();
                        SV_TextBox[Name_Row].Focus();
                        break;
                    case Keys.Enter:
                        // The same focus bounce, without the Escape flag, makes LostFocus validate
                        // and store the typed value without leaving the box.
                        this._form1.Base_Panel.Focus();
                        SV_TextBox[Name_Row].Focus();
                        break;
                    case Keys.Right: // 次パネルに移動
                        // orgStep is the step number shown on this row; the "Start" row counts as
                        // step 0, and any other label must parse as an integer.
                        if (Step_Label[Name_Row].Text == "Start") // Start時の値を取得
                        {
                            orgStep = 0;
                        }
                        else
                        {
                            orgStep = int.Parse(Step_Label[Name_Row].Text);
                        }
                        // The box is left only when the caret is at the end or all text is
                        // selected, so Right still moves the caret inside partly typed text; the
                        // non-short-circuit | evaluates both tests.
                        if (SV_TextBox[Name_Row].SelectionStart == SV_TextBox[Name_Row].TextLength | SV_TextBox[Name_Row].SelectionLength == SV_TextBox[Name_Row].TextLength) // 末尾にカーソルがあるとき
                        {
                            // TextBox_Value_Number_Of_Step is the step count: below it Right moves
                            // to the next row, and at or beyond it focus wraps to row 0.
                            if (orgStep < this._form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Step) // ステップ末尾でない場合、次のステップへ
                            {
                                // Row 20 is the last visible row, so from there focus wraps to row
                                // 0 instead of going past the table.
                                if (Name_Row < 20)
                                {
                                    SV_TextBox[Name_Row + 1].Focus();
                                }
                                else
                                {
                                    SV_TextBox[0].Focus();
                                }

                            }
                            else //　ステップ末尾の場合、Step startの位置へ移動
                            {
                                SV_TextBox[0].Focus();
                            }
                        }
                        break;
                    case Keys.Left: // 前パネルへ移動
                        // Left leaves the box only from caret position 0.
                        if (SV_TextBox[Name_Row].SelectionStart == 0) // 先頭にカーソルがあるとき
                        {
                            // Any row after the first moves to the row above.
                            if (Name_Row > 0) // Step0以外
                            {
                                SV_TextBox[Name_Row - 1].Focus();
                            }
                            else // Step0はStart時の末端へ
                            {
                                // From row 0, focus wraps to the last visible row whose label is
                                // not "--", scanning upward from row 20; if every row is "--" the
                                // loop ends at -1 and focus stays where it is.
                                Name_index = 20;
                                while (Name_index >= 0)
                                {
                                    if (Step_Label[Name_index].Text != "--")
                                    {
                                        SV_TextBox[Name_index].Focus();
                                        break;
                                    }
                                    Name_index--;
                                }
                            }
                        }
                        break;
                    case Keys.Down: // Timeへ移動
                        if (Step_Label[Name_Row].Text == "Start") // Start時の値を取得
                        {
                            orgStep = 0;
                        }
                        else
                        {
                            orgStep = int.Parse(Step_Label[Name_Row].Text);
                        }
                        // The Start row uses the Time box of the next row, and any other row uses
                        // its own Time box; SelectAll lets new typing replace the old time.
                        if (orgStep == 0) // 先頭にカーソルがあるとき
                        {
                            Time_TextBox[Name_Row + 1].Focus();
                            Time_TextBox[Name_Row + 1].SelectAll();
                        }
                        else
                        {
                            Time_TextBox[Name_Row].Focus();
                            Time_TextBox[Name_Row].SelectAll();
                        }
                        break;
                }
            }
        }// func

        private void Time_TextBox_LostFocus(object sender, EventArgs e)
        {
            int time_int;
            // Times are entered in a MaskedTextBox, while the SV and dSV columns use TextBoxEx.
            int Name_index = int.Parse(this._form1.Get_SubString(((MaskedTextBox)sender).Name, 0, 3));
            // Hours and minutes start at zero, so text that does not parse after the colon is
            // removed passes the range check below as 0 h 0 min and stores 0000.
            int time_h = 0;
            int time_m = 0;
            if (Step_Label[Name_index].Text != "--")
            {
                if (!Key_Escape_Pushed_flg)
                {
                    // The masked text without its colon is read as an hhmm integer, so "01:75"
                    // becomes 175.
                    if (int.TryParse(Time_TextBox[Name_index].Text.Replace(":", ""), out time_int))
                    {
                        // The two low digits are minutes and the rest are hours: 175 gives 1 h and
                        // 75.
                        time_h = time_int / 100;
                        time_m = time_int % 100;
                        // Minutes from 60 to 99 carry one hour, so 1 h 75 becomes 2 h 15 and is
                        // stored as 215; one carry is enough because two digits cannot go above
                        // 99.
                        if (time_m > 59) //　1時間以上
                        {
                            time_h++; //hourを追加
                            time_m = time_m - 60; //mを減少
                        }
                    }
                    // Hours must stay below 100 to fit four hhmm digits; "99:75" carries to 100 h
                    // and is rejected, leaving the stored time unchanged.
                    if (time_h < 100 & time_m >= 0)
                    {
                        // Stored in hhmm form in TextBox_Value_Time at the scrolled step index.
                        this._form1.cs15_Sub_PTN[sub_num].TextBox_Value_Time[Name_index + Chart_HScrollBar.Value] = time_h * 100 + time_m;
                        // Only product types 1 and 3 refit the time-signal display after a time
                        // change; the other types do nothing here.
                        switch (_form1.cs51_ProductType_Value)
                        {
                            case 0:
                                break;
                            case 1:
                                Fit_Time_Signal_in_Graph();
                                break;
                            case 2: break;
                            case 3:
                                Fit_Time_Signal_in_Graph();
                                break;
                            case 4:
                                break;
                            case 5: break;
                            case 6:
                                break;
                            case 7:
                                break;
                        }
                    }
                }
                else
                {
                    // One-shot reset, as in the SV handler.
                    Key_Escape_Pushed_flg = false;
                }
                // The box is rewritten from the stored value in every case, so a rejected or
                // Escape-cancelled entry shows the last stored time again; "0000" pads with
                // leading zeros, so 215 becomes "0215".
                Time_TextBox[Name_index].Text = this._form1.cs15_Sub_PTN[sub_num].TextBox_Value_Time[Name_index + Chart_HScrollBar.Value].ToString("0000");
                // Times other than 00:00 and 00:01 are highlighted light blue; those two stay
                // white.
                if (Time_TextBox[Name_index].Text != "00:00" && Time_TextBox[Name_index].Text != "00:01")
                {
                    Time_TextBox[Name_index].BackColor = Color.FromArgb(130, 189, 255);
                }
                else
                {
                    Time_TextBox[Name_index].BackColor = Color.White;
                }
                // Time and dSV are linked (dSV_TextBox_LostFocus derives time as SV change divided
                // by dSV), so calc_dSV is run again for this row.
                calc_dSV(Name_index);
            }
        }// func

        private void Time_TextBox_PreviewKeyDown(System.Object sender, PreviewKeyDownEventArgs e)
        {
            int Name_index;
            int orgStep;
            // Row of the Time box, parsed from its name like the other columns.
            int Name_Row = int.Parse(this._form1.Get_SubString(((MaskedTextBox)sender).Name, 0, 3));
            if (!e.Shift)
            {
                switch (e.KeyCode)
                {
                    case Keys.F2:
                        Time_TextBox[Name_Row].SelectionStart = Time_TextBox[Name_Row].TextLength;
                        break;
                    case Keys.Escape:
                        Key_Escape_Pushed_flg = true;
                        this._form1.Base_Panel.Focus();
                        Time_TextBox[Name_Row].Focus();
                        break;
                    case Keys.Enter:
                        this._form1.Base_Panel.Focus();
                        Time_TextBox[Name_Row].Focus();
                        // Unlike the SV column, Enter here also selects all, so the next typing
                        // replaces the stored time.
                        Time_TextBox[Name_Row].SelectAll();
                        break;
                    case Keys.Right: // 次パネルに移動
                        if (Step_Label[Name_Row].Text == "Start") // Start時の値を取得
                        {
                            orgStep = 0;
                        }
                        else
                        {
                            orgStep = int.Parse(Step_Label[Name_Row].Text);
                        }
                        // The same end-of-text test as the SV column decides whether Right leaves
                        // the box.
                        if (Time_TextBox[Name_Row].SelectionStart == Time_TextBox[Name_Row].TextLength | Time_TextBox[Name_Row].SelectionLength == Time_TextBox[Name_Row].TextLength) // 末尾にカーソルがあるとき
                        {
                            if (orgStep < this._form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Step) // ステップ末尾でない場合、次のステップへ
                            {
                                if (Name_Row < 20)
                                {
                                    Time_TextBox[Name_Row + 1].Focus();
                                    Time_TextBox[Name_Row + 1].SelectAll();
                                }
                                else
                                {
                                    // When row 0 is the Start row, the wrap lands on row 1. This
                                    // matches Down from the SV column, which also skips the Start
                                    // row's Time box.
                                    if (Step_Label[0].Text == "Start")
                                    {
                                        Time_TextBox[1].Focus();
                                        Time_TextBox[1].SelectAll();
                                    }
                                    else
                                    {
                                        Time_TextBox[0].Focus();
                                        Time_TextBox[0].SelectAll();
                                    }
                                }

                            }
                            else //　ステップ末尾の場合、Step startの位置へ移動
                            {
                                // At or past the last step, focus wraps to the first editable time
                                // using the same Start-row rule.
                                if (Step_Label[0].Text == "Start")
                                {
                                    Time_TextBox[1].Focus();
                                    Time_TextBox[1].SelectAll();
                                }
                                else
                                {
                                    Time_TextBox[0].Focus();
                                    Time_TextBox[0].SelectAll();
                                }
                            }
                        }
                        break;
                    case Keys.Left: // 前パネルへ移動
                        if (Step_Label[Name_Row].Text == "Start") // Start時の値を取得
                        {
                            orgStep = 0;
                        }
                        else
                        {
                            orgStep = int.Parse(Step_Label[Name_Row].Text);
                        }
                        if (Time_TextBox[Name_Row].SelectionStart == 0) // 先頭にカーソルがあるとき
                        {
                            // Moving back needs a row above and a step number above 1, so Left
                            // from step 1 or from the Start row wraps to the last used row instead
                            // of entering the Start row.
                            if ((Name_Row > 0) & orgStep > 1) // Step0以外,Step1でない
                            {
                                Time_TextBox[Name_Row - 1].Focus();
                                Time_TextBox[Name_Row - 1].SelectAll();
                            }
                            else // Step1はStart時の末端へ
                            {
                                // Scans upward from row 20 for the last row not labelled "--", as
                                // in the SV column.
                                Name_index = 20;
                                while (Name_index >= 0)
                                {
                                    if (Step_Label[Name_index].Text != "--")
                                    {
                                        Time_TextBox[Name_index].Focus();
                                        Time_TextBox[Name_index].SelectAll();
                                        break;
                                    }
                                    Name_index--;
                                }
                            }
                        }
                        break;
                    // Up and Down switch column within the same row: Up goes to SV, Down to dSV.
                    case Keys.Up: // SVに移動
                        SV_TextBox[Name_Row].Focus();
                        SV_TextBox[Name_Row].SelectAll();
                        break;
                    case Keys.Down: // dSVに移動
                        dSV_TextBox[Name_Row].Focus();
                        dSV_TextBox[Name_Row].SelectAll();
                        break;
                }
            }
        }

        private void dSV_TextBox_LostFocus(object sender, EventArgs e)
        {
            // Row of the dSV box, parsed from its name.
            int Name_index = int.Parse(this._form1.Get_SubString(((TextBoxEx)sender).Name, 0, 3));
            double dSV_double_Value = 0;
            double tmp_SV_Now_value;
            double tmp_SV_Prev_value;
            int tmp_Time_value;
            int time_h = 0;
            // Unused "--" rows are skipped entirely.
            if (Step_Label[Name_index].Text != "--")
            {
                if (!Key_Escape_Pushed_flg)
                {
                    // A typed dSV is not stored as such; it is turned into a time for this step,
                    // and the dSV box is then refreshed through calc_dSV.
                    if (double.TryParse(dSV_TextBox[Name_index].Text, out dSV_double_Value))
                    {
                        // The first stored step has no previous step to measure a change from, so
                        // no time is derived for it.
                        if (Name_index + Chart_HScrollBar.Value > 0)
                        {
                            // The current and previous SVs are converted to display text and
                            // parsed back, so the rate is applied in the same units the user typed
                            // dSV in.
                            tmp_SV_Now_value = double.Parse(this._form1.Convert_disit_to_Text(_form1.cs15_Sub_PTN[sub_num].my_CH_Number, _form1.cs15_Sub_PTN[sub_num].TextBox_Value_SV[Name_index + Chart_HScrollBar.Value], 0));
                            tmp_SV_Prev_value = double.Parse(this._form1.Convert_disit_to_Text(_form1.cs15_Sub_PTN[sub_num].my_CH_Number, _form1.cs15_Sub_PTN[sub_num].TextBox_Value_SV[Name_index + Chart_HScrollBar.Value - 1], 0));
                            // The time in minutes is the SV change divided by the rate, rounded:
                            // going from 40 to 100 at dSV 0.5 gives 120.
                            tmp_Time_value = ((int)Math.Round((tmp_SV_Now_value - tmp_SV_Prev_value) / dSV_double_Value));
                            // A zero or negative result, such as a falling SV with a positive dSV,
                            // leaves the stored time unchanged.
                            if (tmp_Time_value > 0)
                            {
                                // Whole hours are taken out of the minute count: 120 becomes 2 h 0
                                // min, stored as 200, and 125 becomes 2 h 5 min, stored as 205.
                                while (tmp_Time_value > 59)
                                {
                                    time_h++;
                                    tmp_Time_value = tmp_Time_value - 60;
                                }
                                // Results that reach 100 hours or more in hhmm form are capped at
                                // 9959, which is 99 h 59 min.
                                if ((time_h * 100 + tmp_Time_value) < 9960)
                                {
                                    _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Time[Name_index + Chart_HScrollBar.Value] = time_h * 100 + tmp_Time_value;
                                }
                                else
                                {
                                    _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Time[Name_index + Chart_HScrollBar.Value] = 9959;
                                }
                            }
                        }
                    }
                }
                else
                {
                    Key_Escape_Pushed_flg = false;
                }
                // As in Time_TextBox_LostFocus, the Time box is rewritten from stored data and
                // recoloured, and calc_dSV is run again for the row.
                Time_TextBox[Name_index].Text = this._form1.cs15_Sub_PTN[sub_num].TextBox_Value_Time[Name_index + Chart_HScrollBar.Value].ToString("0000");
                if (Time_TextBox[Name_index].Text != "00:00" && Time_TextBox[Name_index].Text != "00:01")
                {
                    Time_TextBox[Name_index].BackColor = Color.FromArgb(130, 189, 255);
                }
                else
                {
                    Time_TextBox[Name_index].BackColor = Color.White;
                }
                calc_dSV(Name_index);
            }
        }// func

        private void dSV_TextBox_PreviewKeyDown(System.Object sender, PreviewKeyDownEventArgs e)
        {
            int Name_index;
            int orgStep;
            // Row of the dSV box that received the key.
            int Name_Row = int.Parse(this._form1.Get_SubString(((TextBoxEx)sender).Name, 0, 3));
            if (!e.Shift)
            {
                switch (e.KeyCode)
                {
                    case Keys.F2:
                        dSV_TextBox[Name_Row].SelectionStart = dSV_TextBox[Name_Row].TextLength;
                        break;
                    case Keys.Escape:
                        // Escape and Enter use the same focus bounce through Base_Panel as the SV
                        // column, to cancel or store the edit.
                        Key_Escape_Pushed_flg = true;
                        this._form1.Base_Panel.Focus();
                        dSV_TextBox[Name_Row].Focus();
                        break;
                    case Keys.Enter:
                        this._form1.Base_Panel.Focus();
                        dSV_TextBox[Name_Row].Focus();
                        break;
                    case Keys.Right: // 次パネルに移動
                        if (Step_Label[Name_Row].Text == "Start") // Start時の値を取得
                        {
                            orgStep = 0;
                        }
                        else
                        {
                            orgStep = int.Parse(Step_Label[Name_Row].Text);
                        }
                        // Right leaves the box only from the end of the text or when all text is
                        // selected.
                        if (dSV_TextBox[Name_Row].SelectionStart == dSV_TextBox[Name_Row].TextLength | dSV_TextBox[Name_Row].SelectionLength == dSV_TextBox[Name_Row].TextLength) // 末尾にカーソルがあるとき
                        {
                            if (orgStep < this._form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Step) // ステップ末尾でない場合、次のステップへ
                            {
                                if (Name_Row < 20)
                                {
                                    dSV_TextBox[Name_Row + 1].Focus();
                                }
                                else
                                {
                                    // The wrap from the last row skips a Start row at row 0, as in
                                    // the Time column.
                                    if (Step_Label[0].Text == "Start")
                                    {
                                        dSV_TextBox[1].Focus();
                                    }
                                    else
                                    {
                                        dSV_TextBox[0].Focus();
                                    }
                                }

                            }
                            else //　ステップ末尾の場合、Step startの位置へ移動
                            {
                                if (Step_Label[0].Text == "Start")
                                {
                                    dSV_TextBox[1].Focus();
                                }
                                else
                                {
                                    dSV_TextBox[0].Focus();
                                }
                            }
                        }
                        break;
                    case Keys.Left: // 前パネルへ移動
                        if (Step_Label[Name_Row].Text == "Start") // Start時の値を取得
                        {
                            orgStep = 0;
                        }
                        else
                        {
                            orgStep = int.Parse(Step_Label[Name_Row].Text);
                        }
                        if (dSV_TextBox[Name_Row].SelectionStart == 0) // 先頭にカーソルがあるとき
                        {
                            // As in the Time column, Left from step 1 wraps to the last used row
                            // rather than entering row 0.
                            if (Name_Row > 0 && orgStep > 1) // Step0以外
                            {
                                dSV_TextBox[Name_Row - 1].Focus();
                            }
                            else // Step0はStart時の末端へ
                            {
                                // Upward scan from row 20 for the last row not labelled "--"; if
                                // none is found, focus does not move.
                                Name_index = 20;
                                while (Name_index >= 0)
                                {
                                    if (Step_Label[Name_index].Text != "--")
                                    {
                                        dSV_TextBox[Name_index].Focus();
                                        break;
                                    }
                                    Name_index--;
                                }
                            }
                        }
                        break;
                    case Keys.Up: // Timeに移動
                        if (Step_Label[Name_Row].Text == "Start") // Start時の値を取得
                        {
                            orgStep = 0;
                        }
                        else
                        {
                            orgStep = int.Parse(Step_Label[Name_Row].Text);
                        }
                        // Up goes back to the Time column, using the next row when this is the
                        // Start row, like Down from the SV column.
                        if (orgStep == 0) // 先頭にカーソルがあるとき
                        {
                            Time_TextBox[Name_Row + 1].Focus();
                            Time_TextBox[Name_Row + 1].SelectAll();
                        }
                        else
                        {
                            Time_TextBox[Name_Row].Focus();
                            Time_TextBox[Name_Row].SelectAll();
                        }
                        break;
                }
            }
        }
        private void PID_ComboBox_LostFocus(object sender, EventArgs e)
        {
            // The PID choice is stored as soon as focus leaves the combo box, with no Escape
            // handling and no range check on the index.
            int Name_index = int.Parse(this._form1.Get_SubString(((System.Windows.Forms.ComboBox)sender).Name, 0, 3));
            if (Step_Label[Name_index].Text != "--")
            {
                // Stored at the scrolled step index, like the other columns.
                this._form1.cs15_Sub_PTN[sub_num].ComboBox_SelectedIndex_PID[Name_index + Chart_HScrollBar.Value] = PID_ComboBox[Name_index].SelectedIndex;
            }
        }

        //---- Chartイベント ----
        #region Chart panel [1] Chart_Panel_Click
        private void _Chart_Panel_Click(object sender, EventArgs e)
        {
            // Clicking the chart panel gives chart 1 keyboard focus, so its key handlers receive
            // the arrow keys.
            if (!_Chart[1].Focused)
            {
                _Chart[1].Focus();
            }
        }
        #endregion

        #region -- Chart SizeChanged --
        private void _Chart_Panel_SizeChanged(object sender, EventArgs e)
        {
            // Resizing is skipped while _form1 reports a restart command.
            if (!_form1.Restart_Command_Occurred_flg)
            {
                // Chart 0's width follows the form width minus 210 pixels, and the scroll bar is 5
                // pixels narrower; a form too narrow for that, or a chart with no height, leaves
                // the layout as it is, and only a full resize rebuilds the chart through
                // Initialize_Sub_PTN_Chart.
                if (_form1.Width - 210 > 0)
                {
                    if (_Chart[0].Size.Height > 0)
                    {
                        //--1 chart横幅リサイズ
                        _Chart[0].Size = new System.Drawing.Size(_form1.Width - 210, _Chart[0].Size.Height);
                        //--2 Scroll bar
                        Chart_HScrollBar.Size = new System.Drawing.Size(_form1.Width - 215, 17);
                        //--3 Chart strip line
                        Initialize_Sub_PTN_Chart();
                    }
                }
            }
        }
        #endregion


        #region HScrollBarイベント
        private void Chart_HScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // The redraw comes first so the table and charts show the new scroll offset before the
            // time-signal graphics are updated.
            Chart_Table_Redraw(); //再描画(数値変更するものはここ)
            // Time-signal graphics are updated only in panel mode 2. Product types 1 and 3 redraw
            // eight signal rows, types 6 and 7 hide the two ver0A time boxes and redraw the
            // picture box, and the other types need nothing.
            if (_form1.cs15_Sub_PTN[sub_num]._Panel_Mode == 2)
            {
                switch (_form1.cs51_ProductType_Value)
                {
                    case 0: break;
                    case 1:
                        for (int i = 0; i < 8; i++)
                        {
                            Redraw_Time_Signal(i);
                        }
                        break;
                    case 2: break;
                    case 3:
                        for (int i = 0; i < 8; i++)
                        {
                            Redraw_Time_Signal(i);
                        }
                        break;
                    case 4: break;
                    case 5: break;
                    case 6:
                        ver0A_On_Time_TextBox.Visible = false;
                        ver0A_Off_Time_TextBox.Visible = false;

                        Draw_Time_Signal_PictureBox();
                        break;
                    case 7:
                        ver0A_On_Time_TextBox.Visible = false;
                        ver0A_Off_Time_TextBox.Visible = false;

                        Draw_Time_Signal_PictureBox();
                        break;
                }

            }
            _form1.Base_Panel.Focus();
        }
        #endregion
        #region Chart panel [0] MouseDown
        private void _Chart_1_Focalize(object sender, MouseEventArgs e)
        {
            // Mouse handler that only moves keyboard focus to chart 1.
            _Chart[1].Focus();
        }
        private void _Chart_0_MouseDownMove(object sender, MouseEventArgs e)
        {
            int tmp; //Chart領域内
            int tmp_Value; // クリックしたX領域に対応する値
            // Only the left button scrolls the table.
            if (e.Button != MouseButtons.Left) return;
            // Points on or outside chart 0's left and right edges are ignored.
            if (e.X <= 0)
            {
                return;
            }
            if (e.X >= _Chart[0].Size.Width)
            {
                return;
            }
            // The clicked X pixel is converted to a step value on chart 0's X axis and truncated,
            // so a click at 37.8 selects step 37, which becomes the step shown in row 0.
            tmp_Value = (int)Math.Truncate(_ChartArea[0].AxisX.PixelPositionToValue(e.X)); //クリックしたX座標
            // The value is clamped to the scroll bar's range, because setting Value outside
            // Minimum..Maximum throws.
            if (tmp_Value < Chart_HScrollBar.Minimum)
            {
                Chart_HScrollBar.Value = Chart_HScrollBar.Minimum;
            }
            else if (tmp_Value > Chart_HScrollBar.Maximum)
            {
                Chart_HScrollBar.Value = Chart_HScrollBar.Maximum;
            }
            else
            {
                Chart_HScrollBar.Value = tmp_Value;
            }
            //---- Redraw ----
            Chart_Table_Redraw(); //再描画(数値変更するものはここ)
            // Setting Chart_HScrollBar.Value in code does not raise its Scroll event, so this
            // handler repeats the redraw and time-signal updates of Chart_HScrollBar_Scroll
            // itself.
            if (_form1.cs15_Sub_PTN[sub_num]._Panel_Mode == 2)
            {
                //---- TimeSignal drowed PictureBox Redraw ----
                switch (_form1.cs51_ProductType_Value)
                {
                    case 0: break;
                    case 1:
                        for (tmp = 0; tmp < 8; tmp++)
                        {
                            Redraw_Time_Signal(tmp);
                        }
                        break;
                    case 2: break;
                    case 3:
                        for (tmp = 0; tmp < 8; tmp++)
                        {
                            Redraw_Time_Signal(tmp);
                        }
                        break;
                    case 4: break;
                    case 5: break;
                    case 6:
                        ver0A_On_Time_TextBox.Visible = false;
                        ver0A_Off_Time_TextBox.Visible = false;

                        Draw_Time_Signal_PictureBox();
                        break;
                    case 7:
                        ver0A_On_Time_TextBox.Visible = false;
                        ver0A_Off_Time_TextBox.Visible = false;

                        Draw_Time_Signal_PictureBox();
                        break;
                }
            }
            _form1.Base_Panel.Focus();
        }
        #endregion

        #region for タブレットモード Chart[1]にwHeel値をプロット
        private void _Chart_1_MouseDown(object sender, MouseEventArgs e)
        {
            // Focus is taken first, so later arrow keys reach chart 1 even when the click is
            // ignored.
            _Chart[1].Focus();
            if (e.X <= 0)
            {
                return;
            }
            if (e.X >= _Chart[1].Size.Width)
            {
                return;
            }
            // Only the right button continues; every other button returns here.
            switch (e.Button)
            {
                case MouseButtons.Right:
                    break;
                default:
                    return;
            }
            // Only panel mode 1 uses the click; each accepted right click toggles between normal
            // editing and wheel-target mode.
            switch (_form1.cs15_Sub_PTN[sub_num]._Panel_Mode)
            {
                case 1:
                    if (!WheelTarget_Enable_flg)
                    {
                        #region マウスの右クリックで指定した値をプロットする
                        // The X pixel is rounded to the nearest visible row, with halves going
                        // away from zero, so 4.5 selects row 5.
                        tmp_Clicked_AxisX_Value = Math.Round(_ChartArea[1].AxisX.PixelPositionToValue(e.X), MidpointRounding.AwayFromZero);
                        // Row 0 is kept as a tiny positive value instead of exactly 0, and
                        // anything at or past 20 becomes 20; both (int) and Math.Round still map
                        // 0.0000001 to row 0.
                        if (tmp_Clicked_AxisX_Value > 0 && tmp_Clicked_AxisX_Value < 20)
                        {
                            Clicked_AxisX_Value = tmp_Clicked_AxisX_Value;
                        }
                        else if (tmp_Clicked_AxisX_Value <= 0)
                        {
                            Clicked_AxisX_Value = 0.0000001; //0で「x->0」させない
                        }
                        else
                        {
                            Clicked_AxisX_Value = 20;
                        }
                        // Wheel mode starts only on a row that is in use.
                        if (Step_Label[(int)Math.Round(Clicked_AxisX_Value)].Text != "--")
                        {
                            // Entering wheel mode hides the stop, save and communication buttons,
                            // the step/time selector and the scroll bar, and disables the tree
                            // view and chart 0, so the step window cannot move while a target is
                            // held.
                            WheelTarget_Enable_flg = true;
                            Panel_Switching_Button[0].Visible = false; // 停止Btn
                            Panel_Switching_Button[1].Visible = false; // 保存Btn
                            Panel_Switching_Button[2].Visible = false; // 通信Btn
                            Change_STEP_TIME_ComboBox.Visible = false;
                            Chart_HScrollBar.Visible = false;
                            _form1.TreeView1.Enabled = false;
                            _Chart[0].Enabled = false;
                            // Series 1 markers are hidden and series 2 gets one square marker at
                            // the target step, at its SV in display units; _Chart_1_PreviewKeyDown
                            // later moves it by replacing Points[0].
                            _SeriesLine[1].MarkerStyle = MarkerStyle.None;
                            double tmp_d = double.Parse(_form1.Convert_disit_to_Text(_form1.cs15_Sub_PTN[sub_num].my_CH_Number, _form1.cs15_Sub_PTN[sub_num].TextBox_Value_SV[(int)Clicked_AxisX_Value + Chart_HScrollBar.Value], 0));
                            _SeriesLine[2].Points.Add(new System.Windows.Forms.DataVisualization.Charting.DataPoint(Clicked_AxisX_Value, tmp_d));
                            _SeriesLine[2].MarkerStyle = MarkerStyle.Square; //プロット値
                            _SeriesLine[2].MarkerSize = 10;
                        }
                        // All 21 rows of table controls are disabled, so the target value changes
                        // only through chart keys.
                        for (int i = 0; i < 21; i++)
                        {
                            this.SV_TextBox[i].Enabled = false;
                            this.Time_TextBox[i].Enabled = false;
                            this.dSV_TextBox[i].Enabled = false;
                            this.PID_ComboBox[i].Enabled = false;
                        }
                        #endregion
                    }
                    else
                    {
                        #region ホイール固定
                        // A second right click leaves wheel mode. It restores every button and
                        // control hidden or disabled on entry, puts back series 1 markers and
                        // removes the target marker.
                        WheelTarget_Enable_flg = false;
                        Panel_Switching_Button[0].Visible = true; // 停止Btn
                        Panel_Switching_Button[1].Visible = true; // 保存Btn
                        Panel_Switching_Button[2].Visible = true; // 通信Btn
                        Change_STEP_TIME_ComboBox.Visible = true;
                        Chart_HScrollBar.Visible = true;
                        _form1.TreeView1.Enabled = true;
                        _Chart[0].Enabled = true;
                        _SeriesLine[1].MarkerStyle = MarkerStyle.Square;
                        _SeriesLine[2].Points.Clear();
                        for (int i = 0; i < 21; i++)
                        {
                            this.SV_TextBox[i].Enabled = true;
                            this.Time_TextBox[i].Enabled = true;
                            this.dSV_TextBox[i].Enabled = true;
                            this.PID_ComboBox[i].Enabled = true;
                        }

                        #endregion
                    }
                    break;
                case 2:
                    break;
            }

        }

        private void _Chart_1_MouseMove(object sender, MouseEventArgs e)
        {
            // Drawing works only in panel mode 1 while no wheel target is held, and only while the
            // left button is down.
            if (_form1.cs15_Sub_PTN[sub_num]._Panel_Mode == 1 && !WheelTarget_Enable_flg)
            {
                if (e.Button == MouseButtons.Left)
                {
                    #region マウスで指定した範囲に対しての値入力および値のプロット
                    if (e.X <= 0)
                    {
                        return;
                    }
                    if (e.X >= _Chart[1].Size.Width)
                    {
                        return;
                    }
                    // X is rounded and clamped to a row exactly as in _Chart_1_MouseDown.
                    tmp_Clicked_AxisX_Value = Math.Round(_ChartArea[1].AxisX.PixelPositionToValue(e.X), MidpointRounding.AwayFromZero);
                    if (tmp_Clicked_AxisX_Value > 0 && tmp_Clicked_AxisX_Value < 20)
                    {
                        Clicked_AxisX_Value = tmp_Clicked_AxisX_Value;
                    }
                    else if (tmp_Clicked_AxisX_Value <= 0)
                    {
                        Clicked_AxisX_Value = 0.0000001; //0で「x->0」させない
                    }
                    else
                    {
                        Clicked_AxisX_Value = 20;
                    }
                    if (Step_Label[(int)Math.Round(Clicked_AxisX_Value)].Text != "--")
                    {
                        // Y must lie strictly inside the chart's height.
                        if (e.Y <= 0)
                        {
                            return;
                        }
                        if (e.Y >= _Chart[1].Size.Height)
                        {
                            return;
                        }
                        // The Y pixel is read as a display value on chart 1's axis, converted to
                        // the stored scale and clamped to the channel's SV limits, so a point
                        // beyond the axis range stores the nearest limit.
                        tmp_Clicked_AxisY_Value = _form1.Convert_Input_to_disit_Value(_form1.cs15_Sub_PTN[sub_num].my_CH_Number, _ChartArea[1].AxisY.PixelPositionToValue(e.Y), 0);
                        if (tmp_Clicked_AxisY_Value >= this._form1.cs04_SV_Limit[_form1.cs15_Sub_PTN[sub_num].my_CH_Number].TextBox_Value_Min && tmp_Clicked_AxisY_Value <= _form1.cs04_SV_Limit[_form1.cs15_Sub_PTN[sub_num].my_CH_Number].TextBox_Value_Max)
                        {
                            Clicked_AxisY_Value = tmp_Clicked_AxisY_Value;
                        }
                        else if (tmp_Clicked_AxisY_Value < this._form1.cs04_SV_Limit[_form1.cs15_Sub_PTN[sub_num].my_CH_Number].TextBox_Value_Min)
                        {
                            Clicked_AxisY_Value = this._form1.cs04_SV_Limit[_form1.cs15_Sub_PTN[sub_num].my_CH_Number].TextBox_Value_Min;
                        }
                        else
                        {
                            Clicked_AxisY_Value = _form1.cs04_SV_Limit[_form1.cs15_Sub_PTN[sub_num].my_CH_Number].TextBox_Value_Max;
                        }
                        // Stored at the scrolled step; the box text is then rebuilt from the
                        // stored value, so it shows the clamped, round-tripped number.
                        this._form1.cs15_Sub_PTN[sub_num].TextBox_Value_SV[(int)(Clicked_AxisX_Value + Chart_HScrollBar.Value)] = Clicked_AxisY_Value;
                        SV_TextBox[(int)Clicked_AxisX_Value].BackColor = Color.White;
                        SV_TextBox[(int)Clicked_AxisX_Value].Text = this._form1.Convert_disit_to_Text(_form1.cs15_Sub_PTN[sub_num].my_CH_Number, _form1.cs15_Sub_PTN[sub_num].TextBox_Value_SV[(int)(Clicked_AxisX_Value + Chart_HScrollBar.Value)], 0);
                        // Series 0 holds every step and is indexed by absolute step, while series
                        // 1 holds only the visible window and is indexed by row; both take the
                        // value parsed back from the box text.
                        _SeriesLine[0].Points[(int)Clicked_AxisX_Value + Chart_HScrollBar.Value] = new System.Windows.Forms.DataVisualization.Charting.DataPoint((Clicked_AxisX_Value + Chart_HScrollBar.Value), double.Parse(SV_TextBox[(int)Clicked_AxisX_Value].Text));
                        _SeriesLine[1].Points[(int)Clicked_AxisX_Value] = new System.Windows.Forms.DataVisualization.Charting.DataPoint(Clicked_AxisX_Value, double.Parse(SV_TextBox[(int)Clicked_AxisX_Value].Text));
                        // The row's SV changed, so its dSV is calculated again.
                        calc_dSV(Clicked_AxisX_Value);
                    }
                    #endregion
                }
            }
        } //MouseMove

        //---- Wheel ----
        private void _Chart_1_KeyDown(object sender, KeyEventArgs e)
        {
            // Holding Ctrl picks the coarse step and Shift the fine step for later arrow presses,
            // and Ctrl wins when both are held. The modifier's own KeyDown sets the mode before
            // the arrow key arrives in PreviewKeyDown.
            if ((e.Modifiers & Keys.Control) == Keys.Control)
            {
                Wheel_Key_Mode = 1;
            }
            else if ((e.Modifiers & Keys.Shift) == Keys.Shift)
            {
                Wheel_Key_Mode = 2;
            }
        }//func
        private void _Chart_1_KeyUp(object sender, KeyEventArgs e)
        {
            // The default step returns only when neither Ctrl nor Shift is still held.
            if ((e.Modifiers & Keys.Control) != Keys.Control && (e.Modifiers & Keys.Shift) != Keys.Shift)
            {
                Wheel_Key_Mode = 0;
            }
        }
        private void _Chart_1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Marking every key as an input key stops arrow keys from moving focus to another
            // control, so they reach this handler.
            e.IsInputKey = true;

            // The stored SV of the target step is the base for the change; for a step index past
            // cs15_MAX_Number_of_Step_Value, the base from the previous call is kept.
            if (Clicked_AxisX_Value + Chart_HScrollBar.Value <= _form1.cs15_MAX_Number_of_Step_Value)
            {
                tmp_Y_Wheel_value = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_SV[(int)(Clicked_AxisX_Value + Chart_HScrollBar.Value)];
            }
            // Step sizes are in the stored scale: 10 by default, 100 with Ctrl and 1 with Shift.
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
            switch (e.KeyCode)
            {
                // Up adds the step and Down subtracts it, clamped to the channel limits: a stored
                // 500 with Ctrl+Up and a maximum of 550 gives 550, not 600.
                case Keys.Up:
                    if (tmp_Y_Wheel_value + delta_Wheel_value <= this._form1.cs04_SV_Limit[_form1.cs15_Sub_PTN[sub_num].my_CH_Number].TextBox_Value_Max)
                    {
                        Y_Wheel_value = tmp_Y_Wheel_value + delta_Wheel_value;
                    }
                    else
                    {
                        Y_Wheel_value = this._form1.cs04_SV_Limit[_form1.cs15_Sub_PTN[sub_num].my_CH_Number].TextBox_Value_Max;
                    }
                    break;
                case Keys.Down:
                    if (tmp_Y_Wheel_value - delta_Wheel_value >= this._form1.cs04_SV_Limit[_form1.cs15_Sub_PTN[sub_num].my_CH_Number].TextBox_Value_Min)
                    {
                        Y_Wheel_value = tmp_Y_Wheel_value - delta_Wheel_value;
                    }
                    else
                    {
                        Y_Wheel_value = this._form1.cs04_SV_Limit[_form1.cs15_Sub_PTN[sub_num].my_CH_Number].TextBox_Value_Min;
                    }
                    break;
            }
            // A value is written only in wheel mode and only for Up or Down; other keys, or any
            // key outside wheel mode, leave the data unchanged.
            if (WheelTarget_Enable_flg && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
            {
                #region 値入力および値のプロット
                // The stored SV, the target marker, both series and the box text are all set from
                // Y_Wheel_value, so the chart and table show the same number.
                this._form1.cs15_Sub_PTN[sub_num].TextBox_Value_SV[(int)Clicked_AxisX_Value + Chart_HScrollBar.Value] = Y_Wheel_value;
                SV_TextBox[(int)Clicked_AxisX_Value].BackColor = Color.White;
                _SeriesLine[2].Points[0] = new System.Windows.Forms.DataVisualization.Charting.DataPoint(Clicked_AxisX_Value, double.Parse(this._form1.Convert_disit_to_Text(_form1.cs15_Sub_PTN[sub_num].my_CH_Number, Y_Wheel_value, 0)));
                _SeriesLine[0].Points[(int)Clicked_AxisX_Value + Chart_HScrollBar.Value] = new System.Windows.Forms.DataVisualization.Charting.DataPoint((Clicked_AxisX_Value + Chart_HScrollBar.Value), double.Parse(this._form1.Convert_disit_to_Text(_form1.cs15_Sub_PTN[sub_num].my_CH_Number, Y_Wheel_value, 0)));
                _SeriesLine[1].Points[(int)Clicked_AxisX_Value] = new System.Windows.Forms.DataVisualization.Charting.DataPoint(Clicked_AxisX_Value, double.Parse(this._form1.Convert_disit_to_Text(_form1.cs15_Sub_PTN[sub_num].my_CH_Number, Y_Wheel_value, 0)));
                SV_TextBox[(int)Clicked_AxisX_Value].Text = this._form1.Convert_disit_to_Text(_form1.cs15_Sub_PTN[sub_num].my_CH_Number, Y_Wheel_value, 0);
                calc_dSV(Clicked_AxisX_Value);
                #endregion
            }
            // Focus is taken again so repeated arrow presses keep arriving here.
            _Chart[1].Focus();
        }
        #endregion

        private void _Chart_1_MouseEnter(object sender, EventArgs e)
        {
            // Hovering over chart 1 takes focus for its key handling, unless the active control's
            // name is three characters long or it is one of the two ver0A time boxes, so focus is
            // not pulled away from those.
            Control _tmp_Activefield = _form1.ActiveControl;
            if(_tmp_Activefield.Name.Length != 3
                && _tmp_Activefield.Name != "ver0A_On_Time_TextBox"
                && _tmp_Activefield.Name != "ver0A_Off_Time_TextBox"
                )
            {
                _Chart[1].Focus();
            }
        }
        private void _Chart_1_MouseLeave(object sender, EventArgs e)
        {
            Control _tmp_Activefield = _form1.ActiveControl;
            // On leaving the chart, focus is set again on the active control when it is one of
            // those same controls.
            if (_tmp_Activefield.Name.Length == 3
                || _tmp_Activefield.Name == "ver0A_On_Time_TextBox"
                || _tmp_Activefield.Name == "ver0A_Off_Time_TextBox"
                )
            {
                _tmp_Activefield.Focus();
            }
        }
    }
}
