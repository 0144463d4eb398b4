/*
 * Manages a pattern editor's three panels and a grid of on/off times drawn into a picture box.
 * Sub_PTN_Panel_Switching_Work switches between the common-settings panel, the step chart and the
 * time-signal chart. It does this by resizing panels, recoloring the three switch buttons and
 * moving tab stops to the inputs that can be seen. In the time-signal grid a right click opens one
 * of two floating text boxes over a cell; ver0A_Time_Signal_Decide writes the edited time back
 * into the pattern arrays held by _form1, and Draw_Time_Signal_PictureBox repaints the whole grid
 * from those arrays. pre_Step_X_Value and pre_Step_Y_Value record which cell the open box belongs
 * to, so they are set whenever a box opens and read before it closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;

namespace ParameterAssistant
{
    partial class cs15_Sub_PTN
    {
        /// <summary>
        /// Each grid cell is 60 pixels wide and 36 tall, so dividing the click position gives the
        /// visible column and the row. Adding Chart_HScrollBar.Value turns the column into a step
        /// index. Clicks on columns at or past the pattern's step count are ignored. Example: a
        /// click at (130, 80) with the scroll bar at 5 is column 2, row 2, step 7.
        /// </summary>
        private void cs15_Time_Signal_PictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            int x = e.X / 60;
            int y = e.Y / 36;

            if ((x + Chart_HScrollBar.Value) < _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Step)
            {
                switch (e.Button)
                {
                    case MouseButtons.Right:

                        // The top 18 pixels of a row edit the on time and the lower 18 pixels edit
                        // the off time. Any box that is still open is committed first, while
                        // pre_Step still holds its old cell, so moving to another cell does not
                        // lose the pending edit.
                        if ((e.Y % 36) < 18)
                        {
                            if (ver0A_On_Time_TextBox.Visible) ver0A_Time_Signal_Decide(pre_Step_X_Value, pre_Step_Y_Value, 0);
                            if (ver0A_Off_Time_TextBox.Visible) ver0A_Time_Signal_Decide(pre_Step_X_Value, pre_Step_Y_Value, 1);
                            ver0A_On_Time_TextBox.Location = new Point((x * 60) - 1, (y * 36) - 1);

                            // Only values from 0 to 9959 are shown, as four digits; 9959 is 99:59
                            // in the hours*100+minutes packing. Any other value, such as the 65535
                            // stored for an empty entry, opens the box blank.
                            if (_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Ver0A_On_Time[x + Chart_HScrollBar.Value, y] >= 0 && _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Ver0A_On_Time[x + Chart_HScrollBar.Value, y] <= 9959)
                            {
                                ver0A_On_Time_TextBox.Text = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Ver0A_On_Time[x + Chart_HScrollBar.Value, y].ToString("0000");
                            }
                            else
                            {
                                ver0A_On_Time_TextBox.Text = "";
                            }

                            ver0A_On_Time_TextBox.Visible = true;
                            // Focus moves into the box so that typing and its PreviewKeyDown
                            // handler apply to it. The off-time box is hidden, so only one editor
                            // is open at a time.
                            ver0A_On_Time_TextBox.Focus();
                            ver0A_Off_Time_TextBox.Visible = false;

                            pre_Step_X_Value = x;
                            pre_Step_Y_Value = y;
                        }
                        else
                        {
                            if (ver0A_On_Time_TextBox.Visible) ver0A_Time_Signal_Decide(pre_Step_X_Value, pre_Step_Y_Value, 0);
                            if (ver0A_Off_Time_TextBox.Visible) ver0A_Time_Signal_Decide(pre_Step_X_Value, pre_Step_Y_Value, 1);
                            ver0A_On_Time_TextBox.Visible = false;

                            // The off-time editor goes over the lower half of the same cell, 18
                            // pixels below the on-time position.
                            ver0A_Off_Time_TextBox.Location = new Point((x * 60) - 1, (y * 36) + 17);

                            if (_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Ver0A_Off_Time[x + Chart_HScrollBar.Value, y] >= 0 && _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Ver0A_Off_Time[x + Chart_HScrollBar.Value, y] <= 9959)
                            {
                                ver0A_Off_Time_TextBox.Text = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Ver0A_Off_Time[x + Chart_HScrollBar.Value, y].ToString("0000");
                            }
                            else
                            {
                                ver0A_Off_Time_TextBox.Text = "";
                            }

                            ver0A_Off_Time_TextBox.Visible = true;
                            ver0A_Off_Time_TextBox.Focus();

                            pre_Step_X_Value = x;
                            pre_Step_Y_Value = y;
                        }
                        break;

                    case MouseButtons.Left:
                        // A left click commits whichever box is open and closes both. It then
                        // gives focus back to chart 1, so key presses no longer go to a text box.
                        if (ver0A_On_Time_TextBox.Visible) ver0A_Time_Signal_Decide(pre_Step_X_Value, pre_Step_Y_Value, 0);
                        if (ver0A_Off_Time_TextBox.Visible) ver0A_Time_Signal_Decide(pre_Step_X_Value, pre_Step_Y_Value, 1);
                        ver0A_On_Time_TextBox.Visible = false;
                        ver0A_Off_Time_TextBox.Visible = false;
                        _Chart[1].Focus();
                        break;
                }
            }
        }

        private void cs15_Time_Signal_PictureBox_MouseEnter(object sender, EventArgs e)
        {
            // Entering the grid pulls focus to chart 1 unless one of the two editing boxes is the
            // active control, so an edit in progress keeps the keyboard.
            Control ctl = _form1.ActiveControl;

            if (ctl.Name != "ver0A_On_Time_TextBox" && ctl.Name != "ver0A_Off_Time_TextBox")
            {
                _Chart[1].Focus();
            }
        }

        private void cs15_Time_Signal_PictureBox_MouseLeave(object sender, EventArgs e)
        {
            Control ctl = _form1.ActiveControl;

            // On leaving the grid, an active editing box refocuses itself so the edit stays live.
            if (ctl.Name == "ver0A_On_Time_TextBox" || ctl.Name == "ver0A_Off_Time_TextBox")
            {
                ctl.Focus();
            }
        }

        private void cs15_Sub_PTN_ver0A_On_Time_TextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                // F2 moves the selection start to the end of the text.
                case Keys.F2:
                    ver0A_On_Time_TextBox.SelectionStart = ver0A_On_Time_TextBox.TextLength;
                    break;
                // Escape hides the box without calling ver0A_Time_Signal_Decide, so the stored
                // value stays unchanged. The typed text is replaced from the array the next time
                // the box opens.
                case Keys.Escape:
                    ver0A_On_Time_TextBox.Visible = false;
                    break;
                // Enter commits the edit to the cell saved in pre_Step_X_Value and
                // pre_Step_Y_Value, closes the box and hands focus back to the chart.
                case Keys.Enter:
                    if (ver0A_On_Time_TextBox.Visible) ver0A_Time_Signal_Decide(pre_Step_X_Value, pre_Step_Y_Value, 0);
                    ver0A_On_Time_TextBox.Visible = false;
                    _Chart[1].Focus();
                    break;
            }
        }

        /// <summary>
        /// Mirrors the on-time handler for the off-time box, committing with mode 1.
        /// </summary>
        private void cs15_Sub_PTN_ver0A_Off_Time_TextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                    ver0A_Off_Time_TextBox.SelectionStart = ver0A_Off_Time_TextBox.TextLength;
                    break;
                case Keys.Escape:
                    ver0A_Off_Time_TextBox.Visible = false;
                    break;
                case Keys.Enter:
                    if (ver0A_Off_Time_TextBox.Visible) ver0A_Time_Signal_Decide(pre_Step_X_Value, pre_Step_Y_Value, 1);
                    ver0A_Off_Time_TextBox.Visible = false;
                    _Chart[1].Focus();
                    break;
            }
        }

        /// <summary>
        /// Mode 0 reads the on-time box and mode 1 reads the off-time box. Each writes to the cell
        /// at visible column x plus the scroll offset read at commit time, and row y, in its own
        /// array.
        /// </summary>
        private void ver0A_Time_Signal_Decide(int x, int y, int Mode)
        {
            int data_int_value;
            int hh_data_int_value = 0, mm_data_int_value = 0;

            switch (Mode)
            {
                case 0:
                    // Colons are stripped, so 12:30 and 1230 parse to the same number. Empty or
                    // non-numeric text fails the parse and stores 65535, which the display check
                    // treats as no time.
                    if (int.TryParse(ver0A_On_Time_TextBox.Text.Replace(":", ""), out data_int_value))
                    {
                        // The number is read as hhmm. Example: 1275 gives 12 hours and 75 minutes.
                        hh_data_int_value = data_int_value / 100;
                        mm_data_int_value = data_int_value % 100;

                        // A single carry turns minutes from 60 to 99 into one extra hour: 12 h 75
                        // m becomes 13 h 15 m.
                        if (mm_data_int_value > 59)
                        {
                            hh_data_int_value += 1;
                            mm_data_int_value -= 60;
                        }

                        // Hours of 100 or more are rejected, and the cell keeps its previous
                        // value. For example, 9975 carries to 100 h 15 m and is dropped. Negative
                        // input passes this test, is stored as a negative value and is then shown
                        // blank by the 0 to 9959 display check.
                        if (hh_data_int_value < 100)
                        {
                            // The time is folded into total minutes and split again. After the
                            // carry above this gives back the same pair: 13 h 15 m is 795 minutes,
                            // which splits back to 13 h 15 m.
                            mm_data_int_value = (hh_data_int_value * 60) + mm_data_int_value;
                            hh_data_int_value = 0;

                            while (mm_data_int_value > 59)
                            {
                                hh_data_int_value += 1;
                                mm_data_int_value -= 60;
                            }

                            // Packed back as hours*100+minutes, so 13:15 is stored as 1315.
                            _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Ver0A_On_Time[x + Chart_HScrollBar.Value, y] = hh_data_int_value * 100 + mm_data_int_value;
                        }
                    }
                    else
                    {
                        _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Ver0A_On_Time[x + Chart_HScrollBar.Value, y] = 65535;
                    }
                    break;

                case 1:
                    // Same parsing, carry and range check as mode 0, applied to the off-time box
                    // and the off-time array.
                    if (int.TryParse(ver0A_Off_Time_TextBox.Text.Replace(":", ""), out data_int_value))
                    {
                        hh_data_int_value = data_int_value / 100;
                        mm_data_int_value = data_int_value % 100;

                        if (mm_data_int_value > 59)
                        {
                            hh_data_int_value += 1;
                            mm_data_int_value -= 60;
                        }

                        if (hh_data_int_value < 100)
                        {
                            mm_data_int_value = (hh_data_int_value * 60) + mm_data_int_value;
                            hh_data_int_value = 0;

                            while (mm_data_int_value > 59)
                            {
                                hh_data_int_value += 1;
                                mm_data_int_value -= 60;
                            }

                            _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Ver0A_Off_Time[x + Chart_HScrollBar.Value, y] = hh_data_int_value * 100 + mm_data_int_value;
                        }
                    }
                    else
                    {
                        _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Ver0A_Off_Time[x + Chart_HScrollBar.Value, y] = 65535;
                    }
                    break;
            }

            // The grid is redrawn after every commit, including one where the value was rejected
            // and left unchanged.
            Draw_Time_Signal_PictureBox();
        }

        /// <summary>
        /// Builds a new bitmap the size of the picture box. It draws every stored time across 8
        /// rows, from the first visible step up to the pattern's last step; steps beyond the right
        /// edge land outside the bitmap. On times are drawn red in the upper half of a cell and off
        /// times blue in the lower half, matching the halves the mouse handler edits.
        /// </summary>
        private void Draw_Time_Signal_PictureBox()
        {
            int x, y;
            string hh_Text, mm_Text;
            Bitmap bmp = new Bitmap(Time_Signal_PictureBox.Width, Time_Signal_PictureBox.Height);
            Graphics g = Graphics.FromImage(bmp);
            Font font = new Font(_form1.Label_Font, 9, FontStyle.Regular);

            for (y = 0; y < 8; y++)
            {
                for (x = Chart_HScrollBar.Value; x < _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Step; x++)
                {

                    // Values outside 0 to 9959 are skipped, so cells holding 65535 stay empty. The
                    // four-digit text is split into hour and minute pairs, so 0930 draws as 09:30.
                    if (_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Ver0A_On_Time[x, y] >= 0 && _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Ver0A_On_Time[x, y] <= 9959)
                    {
                        hh_Text = _form1.Get_SubString(_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Ver0A_On_Time[x, y].ToString("0000"), 0, 2);
                        mm_Text = _form1.Get_SubString(_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Ver0A_On_Time[x, y].ToString("0000"), 2, 2);
                        // Text starts 14 pixels into the cell. The on time sits 2 pixels below the
                        // top of row y, at y*36, and the off time 18 pixels lower, in the lower
                        // half.
                        g.DrawString(hh_Text + ":" + mm_Text, font, Brushes.Red, ((x - Chart_HScrollBar.Value) * 60) + 14, (y * 36) + 2);
                    }

                    if (_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Ver0A_Off_Time[x, y] >= 0 && _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Ver0A_Off_Time[x, y] <= 9959)
                    {
                        hh_Text = _form1.Get_SubString(_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Ver0A_Off_Time[x, y].ToString("0000"), 0, 2);
                        mm_Text = _form1.Get_SubString(_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Ver0A_Off_Time[x, y].ToString("0000"), 2, 2);
                        g.DrawString(hh_Text + ":" + mm_Text, font, Brushes.Blue, ((x - Chart_HScrollBar.Value) * 60) + 14, (y * 36) + 18 + 2);
                    }

                }
            }

            // Font and Graphics are released before the bitmap is assigned. The bitmap itself
            // stays in use as the picture box image.
            font.Dispose();
            g.Dispose();

            Time_Signal_PictureBox.Image = bmp;
        }

        /// <summary>
        /// i_num selects the panel: 0 shows the common settings, 1 the step chart and 2 the
        /// time-signal chart. The choice is saved in the pattern's _Panel_Mode. Panels are hidden
        /// by giving them a size of 0 by 0, and the active button is drawn DodgerBlue with white
        /// text. Any other value of i_num changes nothing.
        /// </summary>
        public void Sub_PTN_Panel_Switching_Work(int i_num)
        {
            int x_Count;
            string y_Label_Format = "";

            switch (i_num)
            {
                case 0:
                    SV_Comment_Label.Visible = false;
                    _form1.cs15_Sub_PTN[sub_num]._Panel_Mode = 0;
                    // The common panel takes the form's width less 213 pixels, and the chart panel
                    // is collapsed.
                    Common_Panel.Size = new Size(_form1.Width - 213, 605);
                    Chart_Panel.Size = new Size(0, 0);
                    Panel_Switching_Button[0].BackColor = Color.DodgerBlue;
                    Panel_Switching_Button[1].BackColor = Color.White;
                    Panel_Switching_Button[2].BackColor = Color.White;
                    Panel_Switching_Button[0].ForeColor = Color.White;
                    Panel_Switching_Button[1].ForeColor = Color.Black;
                    Panel_Switching_Button[2].ForeColor = Color.Black;

                    // Tab stops follow the visible inputs: the 23 common boxes, the start combo
                    // and the soak time box gain them, while the 21 step rows and the time-chart
                    // inputs lose them, so Tab does not land on collapsed controls.
                    for (x_Count = 0; x_Count < 23; x_Count++)
                    {
                        Common_TextBox[x_Count].TabStop = true;
                    }
                    PV_Start_ComboBox.TabStop = true;
                    Guarantee_Soak_Time_TextBox.TabStop = true;

                    for (x_Count = 0; x_Count < 21; x_Count++)
                    {
                        SV_TextBox[x_Count].TabStop = false;
                        Time_TextBox[x_Count].TabStop = false;
                        dSV_TextBox[x_Count].TabStop = false;
                        PID_ComboBox[x_Count].TabStop = false;
                    }
                    Time_Chart_Comment_TextBox.TabStop = false;
                    Time_Chart_CheckBox[0].TabStop = false;
                    Time_Chart_CheckBox[1].TabStop = false;
                    Time_Chart_TextBox[0].TabStop = false;
                    Time_Chart_TextBox[1].TabStop = false;

                    // Product types 1 and 3 use the arrays of on/off step and time boxes, and
                    // types 6 and 7 use the picture-box grid with its two editing boxes. The other
                    // listed types need nothing here, and unlisted values fall through the switch
                    // unchanged.
                    switch (_form1.cs51_ProductType_Value)
                    {
                        case 0:
                        case 2:
                        case 4:
                        case 5:
                            break;

                        case 1:
                        case 3:
                            for (x_Count = 0; x_Count < 8; x_Count++)
                            {
                                On_Step_TextBox[x_Count].TabStop = false;
                                On_Time_TextBox[x_Count].TabStop = false;
                                Off_Step_TextBox[x_Count].TabStop = false;
                                Off_Time_TextBox[x_Count].TabStop = false;
                            }
                            break;

                        case 6:
                        case 7:
                            Time_Signal_PictureBox.Visible = false;
                            ver0A_On_Time_TextBox.Visible = false;
                            ver0A_Off_Time_TextBox.Visible = false;
                            break;
                    }

                    // Button 1 is shown and the step/time selector is hidden; mode 1 does the
                    // opposite.
                    Panel_Switching_Button[1].Visible = true;
                    Change_STEP_TIME_ComboBox.Visible = false;
                    break;

                case 1:
                    _form1.cs15_Sub_PTN[sub_num]._Panel_Mode = 1;
                    // The chart is rebuilt before its Y interval is set. The interval is
                    // Div_Value_for_AxisY_Interval, converted to display text for this channel and
                    // parsed back to a double, and both chart areas share it.
                    Initialize_Sub_PTN_Chart();
                    _ChartArea[1].AxisY.Interval = double.Parse(_form1.Convert_disit_to_Text(_form1.cs15_Sub_PTN[sub_num].my_CH_Number, Div_Value_for_AxisY_Interval, 0));
                    _ChartArea[0].AxisY.Interval = _ChartArea[1].AxisY.Interval;
                    Common_Panel.Size = new Size(0, 0);
                    Chart_Panel.Size = new Size(_form1.Width - 213, 559);
                    Panel_Switching_Button[0].BackColor = Color.White;
                    Panel_Switching_Button[1].BackColor = Color.DodgerBlue;
                    Panel_Switching_Button[2].BackColor = Color.White;
                    Panel_Switching_Button[0].ForeColor = Color.Black;
                    Panel_Switching_Button[1].ForeColor = Color.White;
                    Panel_Switching_Button[2].ForeColor = Color.Black;
                    // Show_STEP_Panel also hides the time-signal panel and enables only the step
                    // rows that have a step label.
                    Show_STEP_Panel();

                    for (x_Count = 0; x_Count < 23; x_Count++)
                    {
                        Common_TextBox[x_Count].TabStop = false;
                    }
                    PV_Start_ComboBox.TabStop = false;
                    Guarantee_Soak_Time_TextBox.TabStop = false;

                    // Only the 21 step rows are tab stops in this mode; the on/off boxes of types
                    // 1 and 3 are excluded, and the grid of types 6 and 7 is hidden.
                    for (x_Count = 0; x_Count < 21; x_Count++)
                    {
                        SV_TextBox[x_Count].TabStop = true;
                        Time_TextBox[x_Count].TabStop = true;
                        dSV_TextBox[x_Count].TabStop = true;
                        PID_ComboBox[x_Count].TabStop = true;
                    }
                    Time_Chart_Comment_TextBox.TabStop = false;
                    Time_Chart_CheckBox[0].TabStop = false;
                    Time_Chart_CheckBox[1].TabStop = false;
                    Time_Chart_TextBox[0].TabStop = false;
                    Time_Chart_TextBox[1].TabStop = false;

                    switch (_form1.cs51_ProductType_Value)
                    {
                        case 0:
                        case 2:
                        case 4:
                        case 5:
                            break;

                        case 1:
                        case 3:
                            for (x_Count = 0; x_Count < 8; x_Count++)
                            {
                                On_Step_TextBox[x_Count].TabStop = false;
                                On_Time_TextBox[x_Count].TabStop = false;
                                Off_Step_TextBox[x_Count].TabStop = false;
                                Off_Time_TextBox[x_Count].TabStop = false;
                            }
                            break;

                        case 6:
                        case 7:
                            Time_Signal_PictureBox.Visible = false;
                            ver0A_On_Time_TextBox.Visible = false;
                            ver0A_Off_Time_TextBox.Visible = false;
                            break;
                    }

                    // An empty format restores chart 1's normal numeric Y labels, replacing the
                    // fixed label text that mode 2 sets.
                    _ChartArea[1].AxisY.LabelStyle.Format = "";
                    Panel_Switching_Button[1].Visible = false;
                    Change_STEP_TIME_ComboBox.Visible = true;
                    SV_Comment_Label.Visible = true;
                    // The selector is reset to its first entry and focused, unless the main form's
                    // tree view has focus, so navigating the tree keeps the keyboard there.
                    Change_STEP_TIME_ComboBox.SelectedIndex = 0;

                    if (!_form1.TreeView1.Focused)
                    {
                        Change_STEP_TIME_ComboBox.Focus();
                    }
                    break;

                case 2:
                    SV_Comment_Label.Visible = false;
                    _form1.cs15_Sub_PTN[sub_num]._Panel_Mode = 2;
                    Initialize_Sub_PTN_Chart();
                    Common_Panel.Size = new Size(0, 0);
                    Chart_Panel.Size = new Size(_form1.Width - 213, 559);
                    Panel_Switching_Button[0].BackColor = Color.White;
                    Panel_Switching_Button[1].BackColor = Color.White;
                    Panel_Switching_Button[2].BackColor = Color.DodgerBlue;
                    Panel_Switching_Button[0].ForeColor = Color.Black;
                    Panel_Switching_Button[1].ForeColor = Color.Black;
                    Panel_Switching_Button[2].ForeColor = Color.White;
                    // The time-signal panel is shown after the chart is initialised and before the
                    // tab stops and axis settings change.
                    Show_Time_Signal_Panel();

                    for (x_Count = 0; x_Count < 23; x_Count++)
                    {
                        Common_TextBox[x_Count].TabStop = false;
                    }
                    PV_Start_ComboBox.TabStop = false;
                    Guarantee_Soak_Time_TextBox.TabStop = false;

                    for (x_Count = 0; x_Count < 21; x_Count++)
                    {
                        SV_TextBox[x_Count].TabStop = false;
                        Time_TextBox[x_Count].TabStop = false;
                        dSV_TextBox[x_Count].TabStop = false;
                        PID_ComboBox[x_Count].TabStop = false;
                    }
                    Time_Chart_Comment_TextBox.TabStop = false;
                    Time_Chart_CheckBox[0].TabStop = false;
                    Time_Chart_CheckBox[1].TabStop = false;
                    Time_Chart_TextBox[0].TabStop = false;
                    Time_Chart_TextBox[1].TabStop = false;

                    switch (_form1.cs51_ProductType_Value)
                    {
                        case 0:
                        case 2:
                        case 4:
                        case 5:
                            break;

                        // For types 1 and 3, the 8 rows of on/off step and time boxes become the
                        // tab stops. For types 6 and 7, the grid is shown with both editing boxes
                        // closed.
                        case 1:
                        case 3:
                            for (x_Count = 0; x_Count < 8; x_Count++)
                            {
                                On_Step_TextBox[x_Count].TabStop = true;
                                On_Time_TextBox[x_Count].TabStop = true;
                                Off_Step_TextBox[x_Count].TabStop = true;
                                Off_Time_TextBox[x_Count].TabStop = true;
                            }
                            break;

                        case 6:
                        case 7:
                            Time_Signal_PictureBox.Visible = true;
                            ver0A_On_Time_TextBox.Visible = false;
                            ver0A_Off_Time_TextBox.Visible = false;
                            break;
                    }

                    // Area 0 keeps the converted interval, while area 1 is split into 8 equal
                    // bands, one per grid row. For example, a range of 0 to 400 gives an interval
                    // of 50.
                    _ChartArea[0].AxisY.Interval = double.Parse(_form1.Convert_disit_to_Text(_form1.cs15_Sub_PTN[sub_num].my_CH_Number, Div_Value_for_AxisY_Interval, 0));
                    _ChartArea[1].AxisY.Interval = (_ChartArea[1].AxisY.Maximum - _ChartArea[1].AxisY.Minimum) / 8;

                    // y_Label_Format is a run of '1' characters used as the Y label format. Its length
                    // and the picture box's X offset (39, 53 or 67) follow the label width, so the
                    // grid columns line up with the plot area. Negative minimums and decimal
                    // ranges under 5 get their own widths.
                    if (AxisY_Label_Length == 1
                        && _ChartArea[1].AxisY.Maximum > 0
                        && _ChartArea[1].AxisY.Maximum < 5
                        && _ChartArea[1].AxisY.Minimum >= 0
                        && _form1.cs03_Sub_UNIT_RANGE[_form1.cs15_Sub_PTN[sub_num].my_CH_Number].ComboBox_SelectIndex_DecimalPoint >= 2)
                    {
                        // A one-character label over a small decimal range gets a three-character
                        // run and the 53-pixel offset.
                        y_Label_Format = "111";
                        Time_Signal_PictureBox.Location = new Point(53, 9);
                    }
                    else
                    {
                        // With a negative minimum, the run has one '1' fewer than
                        // AxisY_Label_Length, except at length 4, where it has the full length.
                        // Example: length 3 gives "11" at x 53, and length 4 gives "1111" at x 67.
                        if (_ChartArea[1].AxisY.Minimum < 0)
                        {
                            y_Label_Format = "";
                            for (x_Count = 0; x_Count < AxisY_Label_Length - 1; x_Count++) y_Label_Format += "1";

                            switch (AxisY_Label_Length)
                            {
                                case 2:
                                case 3:
                                    Time_Signal_PictureBox.Location = new Point(53, 9);
                                    break;

                                case 4:
                                    y_Label_Format = "";
                                    for (x_Count = 0; x_Count < AxisY_Label_Length; x_Count++) y_Label_Format += "1";
                                    Time_Signal_PictureBox.Location = new Point(67, 9);
                                    break;

                                case 5:
                                case 6:
                                    Time_Signal_PictureBox.Location = new Point(67, 9);
                                    break;

                                default:
                                    Time_Signal_PictureBox.Location = new Point(67, 9);
                                    break;
                            }
                        }
                        else
                        {
                            // With a non-negative minimum, the run has the full length, except at
                            // lengths 4 and 5, which drop one. Example: length 1 gives "1" at x
                            // 39, and length 5 gives "1111" at x 67.
                            y_Label_Format = "";
                            for (x_Count = 0; x_Count < AxisY_Label_Length; x_Count++) y_Label_Format += "1";

                            switch (AxisY_Label_Length)
                            {
                                case 1:
                                    Time_Signal_PictureBox.Location = new Point(39, 9);
                                    break;

                                case 2:
                                case 3:
                                    Time_Signal_PictureBox.Location = new Point(53, 9);
                                    break;

                                case 4:
                                case 5:
                                    y_Label_Format = "";
                                    for (x_Count = 0; x_Count < AxisY_Label_Length - 1; x_Count++) y_Label_Format += "1";
                                    Time_Signal_PictureBox.Location = new Point(67, 9);
                                    break;

                                default:
                                    Time_Signal_PictureBox.Location = new Point(67, 9);
                                    break;
                            }
                        }
                    }

                    // In .NET custom numeric formats, '1' is copied as a literal rather than
                    // acting as a digit placeholder. So every Y label of area 1 prints this fixed
                    // run, and only its width matters.
                    _ChartArea[1].AxisY.LabelStyle.Format = y_Label_Format;
                    Panel_Switching_Button[1].Visible = true;
                    Change_STEP_TIME_ComboBox.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Prepares the step chart: it hides the time-signal panel and draws series 1 with red
        /// square markers. After Clear_ALL_TS, it enables each of the 21 rows whose step label is
        /// not "--" and disables the rest.
        /// </summary>
        private void Show_STEP_Panel()
        {
            Panel_Switching_Button[0].BackColor = Color.White;
            Panel_Switching_Button[1].BackColor = Color.DodgerBlue;
            Panel_Switching_Button[2].BackColor = Color.White;
            Time_Signal_Panel.Visible = false;
            _SeriesLine[1].MarkerStyle = MarkerStyle.Square;
            _SeriesLine[1].Color = Color.Red;

            Clear_ALL_TS();
            for (int i = 0; i < 21; i++)
            {
                if (Step_Label[i].Text != "--")
                {
                    SV_TextBox[i].Enabled = true;
                    Time_TextBox[i].Enabled = true;
                    dSV_TextBox[i].Enabled = true;
                    PID_ComboBox[i].Enabled = true;
                }
                else
                {
                    SV_TextBox[i].Enabled = false;
                    Time_TextBox[i].Enabled = false;
                    dSV_TextBox[i].Enabled = false;
                    PID_ComboBox[i].Enabled = false;
                }
            }

            // Time unit index 0 labels the time axis as hours:minutes and index 1 as
            // minutes:seconds. Any other index leaves the label text as it was.
            switch (_form1.cs14_Sub_CH[_form1.cs15_Sub_PTN[sub_num].my_CH_Number].ComboBox_SelectIndex_Time_Unit)
            {
                case 0:
                    Chart_Label[2].Text = "Time[h:m]";
                    break;

                case 1:
                    Chart_Label[2].Text = "Time[m:s]";
                    break;
            }
        }

        /// <summary>
        /// Refreshes one common text box from the pattern data. Indexes 0 to 5 are plain integers,
        /// index 6 is the soak zone, and indexes 7 to 22 map to event outputs 0 to 15.
        /// </summary>
        private void Show_Common_TextBox(int i_num)
        {
            switch (i_num)
            {
                case 0:
                    Common_TextBox[i_num].Text = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Step.ToString("0");
                    break;

                case 1:
                    Common_TextBox[i_num].Text = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Start_Step.ToString("0");
                    break;

                case 2:
                    Common_TextBox[i_num].Text = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Number_Of_Pattern_Executions.ToString("0");
                    break;

                case 3:
                    Common_TextBox[i_num].Text = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Step_Loop_Start_step.ToString("0");
                    break;

                case 4:
                    Common_TextBox[i_num].Text = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Step_Loop_End_step.ToString("0");
                    break;

                case 5:
                    Common_TextBox[i_num].Text = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Step_Loop_Number_Of_Executions.ToString("0");
                    break;

                case 6:
                    // A soak zone of 0 is shown as OFF. Any other value is converted to display
                    // text for this pattern's channel.
                    if (_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Guarantee_Soak_Zone == 0)
                    {
                        Common_TextBox[i_num].Text = "OFF";
                    }
                    else
                    {
                        Common_TextBox[i_num].Text = _form1.Convert_disit_to_Text(_form1.cs15_Sub_PTN[sub_num].my_CH_Number, _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Guarantee_Soak_Zone, 0);
                    }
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
                case 17:
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                    // Event i_num-7 owns the value and its label sits at i_num+4, so box 7 pairs
                    // with event 0 and label 11. The event's operation mode text decides how the
                    // value is converted.
                    switch (_form1.cs07_Sub_EVENT_DO[i_num - 7].ComboBox_Text_OperationMode)
                    {
                        case "DEV Hi":
                        case "DEV Low":
                        case "DEV Out":
                        case "DEV In":
                        case "PV Hi":
                        case "PV Low":
                            // DEV and PV modes convert with the event's channel and format 0. The
                            // box and its label are editable only when that channel is this
                            // pattern's channel; otherwise they are greyed out.
                            Common_TextBox[i_num].Text = _form1.Convert_disit_to_Text(_form1.cs07_Sub_EVENT_DO[i_num - 7].ComboBox_SelectIndex_Channel, _form1.cs15_Sub_PTN[sub_num].TextBox_Value_EV_DO[i_num - 7], 0);
                            if (_form1.cs07_Sub_EVENT_DO[i_num - 7].ComboBox_SelectIndex_Channel == _form1.cs15_Sub_PTN[sub_num].my_CH_Number)
                            {
                                Common_Label[i_num + 4].Enabled = true;
                                Common_Label[i_num + 4].BackColor = _form1.lbl_Color;
                                Common_TextBox[i_num].Enabled = true;
                            }
                            else
                            {
                                Common_Label[i_num + 4].Enabled = false;
                                Common_Label[i_num + 4].BackColor = Color.Gainsboro;
                                Common_TextBox[i_num].Enabled = false;
                            }
                            break;

                        case "Posi.H":
                        case "Posi.L":
                            // Posi modes convert with format 2 and follow the same channel rule.
                            Common_TextBox[i_num].Text = _form1.Convert_disit_to_Text(_form1.cs07_Sub_EVENT_DO[i_num - 7].ComboBox_SelectIndex_Channel, _form1.cs15_Sub_PTN[sub_num].TextBox_Value_EV_DO[i_num - 7], 2);
                            if (_form1.cs07_Sub_EVENT_DO[i_num - 7].ComboBox_SelectIndex_Channel == _form1.cs15_Sub_PTN[sub_num].my_CH_Number)
                            {
                                Common_Label[i_num + 4].Enabled = true;
                                Common_Label[i_num + 4].BackColor = _form1.lbl_Color;
                                Common_TextBox[i_num].Enabled = true;
                            }
                            else
                            {
                                Common_Label[i_num + 4].Enabled = false;
                                Common_Label[i_num + 4].BackColor = Color.Gainsboro;
                                Common_TextBox[i_num].Enabled = false;
                            }
                            break;

                        default:
                            // Any other mode converts with channel 99 and disables the box and its
                            // label whatever the channel.
                            Common_TextBox[i_num].Text = _form1.Convert_disit_to_Text(99, _form1.cs15_Sub_PTN[sub_num].TextBox_Value_EV_DO[i_num - 7], 2);
                            Common_Label[i_num + 4].Enabled = false;
                            Common_Label[i_num + 4].BackColor = Color.Gainsboro;
                            Common_TextBox[i_num].Enabled = false;
                            break;
                    }
                    break;
            }
        }

        private void Show_Guarantee_Soak_Time_TextBox()
        {
            // Soak time is shown zero-padded to four digits, so 130 displays as 0130.
            Guarantee_Soak_Time_TextBox.Text = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Guarantee_Soak_Time.ToString("0000");
        }

        /// <summary>
        /// x_Value is a visible row of the step chart, and the int casts drop any fraction. The
        /// method recomputes the slope of the next row and of the row itself, each as its SV minus
        /// the previous step's SV, divided by its step time. Row 0 updates only row 1, row 20
        /// updates only itself, and rows 1 to 19 update both.
        /// </summary>
        public void calc_dSV(double x_Value)
        {
            double x, s0, s1, t0, t1, st;

            if ((int)x_Value >= 0 && (int)x_Value < 20)
            {
                // The next row must have a step label, and its step index, scroll offset included,
                // must not exceed 400.
                if (Step_Label[(int)x_Value + 1].Text != "--" && ((int)x_Value + Chart_HScrollBar.Value + 1) <= 400)
                {
                    // Stored SVs are converted to display text for the channel and parsed back,
                    // giving real values for the current and the next step.
                    s0 = double.Parse(_form1.Convert_disit_to_Text(_form1.cs15_Sub_PTN[sub_num].my_CH_Number, _form1.cs15_Sub_PTN[sub_num].TextBox_Value_SV[(int)x_Value + Chart_HScrollBar.Value], 0));
                    s1 = double.Parse(_form1.Convert_disit_to_Text(_form1.cs15_Sub_PTN[sub_num].my_CH_Number, _form1.cs15_Sub_PTN[sub_num].TextBox_Value_SV[(int)x_Value + Chart_HScrollBar.Value + 1], 0));
                    // The next step's time is packed as two two-digit fields and is turned into a
                    // count of the lower unit. Example: 0130 gives t0 = 1 and t1 = 30, so st is
                    // 90.
                    t0 = Math.Truncate(_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Time[(int)x_Value + Chart_HScrollBar.Value + 1] / 100d);
                    t1 = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Time[(int)x_Value + Chart_HScrollBar.Value + 1] % 100;
                    st = (t0 * 60) + t1;
                    // The slope is (s1 - s0) / st, converted with channel 99 and format 5 for
                    // storage and display. For example, SVs of 100.0 and 160.0 over 90 give about
                    // 0.667 per unit.
                    if (st != 0)
                    {
                        x = _form1.Convert_Input_to_disit_Value(99, (s1 - s0) / st, 5);
                        dSV_TextBox[(int)x_Value + 1].Text = _form1.Convert_disit_to_Text(99, x, 5);
                    }
                    else
                    {
                        // A zero step time has no slope, so 65536 is stored and the box shows
                        // "----".
                        x = 65536;
                        dSV_TextBox[(int)x_Value + 1].Text = "----";
                    }
                    _form1.cs15_Sub_PTN[sub_num].TextBox_Value_dSV[(int)(x_Value + Chart_HScrollBar.Value + 1)] = x;
                }
                else
                {
                    // When the row has no step, only the box text changes, to "--"; the stored dSV
                    // keeps its earlier value.
                    dSV_TextBox[(int)x_Value + 1].Text = "--";
                }

                // Boxes with a real, non-zero slope are tinted Bisque, while "0.000", "----" and
                // "--" stay white. The test is on the displayed text, so it relies on zero being
                // formatted as 0.000.
                if (dSV_TextBox[(int)x_Value + 1].Text != "0.000" && dSV_TextBox[(int)x_Value + 1].Text != "----" && dSV_TextBox[(int)x_Value + 1].Text != "--")
                {
                    dSV_TextBox[(int)x_Value + 1].BackColor = Color.Bisque;
                }
                else
                {
                    dSV_TextBox[(int)x_Value + 1].BackColor = Color.White;
                }
            }

            // Same calculation for the row itself, using the previous step's SV and this step's
            // own time.
            if ((int)x_Value > 0 && (int)x_Value <= 20)
            {
                if (Step_Label[(int)x_Value].Text != "--" && ((int)x_Value + Chart_HScrollBar.Value) <= 400)
                {
                    s0 = double.Parse(_form1.Convert_disit_to_Text(_form1.cs15_Sub_PTN[sub_num].my_CH_Number, _form1.cs15_Sub_PTN[sub_num].TextBox_Value_SV[(int)x_Value + Chart_HScrollBar.Value - 1], 0));
                    s1 = double.Parse(_form1.Convert_disit_to_Text(_form1.cs15_Sub_PTN[sub_num].my_CH_Number, _form1.cs15_Sub_PTN[sub_num].TextBox_Value_SV[(int)x_Value + Chart_HScrollBar.Value], 0));
                    t0 = Math.Truncate(_form1.cs15_Sub_PTN[sub_num].TextBox_Value_Time[(int)x_Value + Chart_HScrollBar.Value] / 100d);
                    t1 = _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Time[(int)x_Value + Chart_HScrollBar.Value] % 100;
                    st = (t0 * 60) + t1;
                    if (st != 0)
                    {
                        x = _form1.Convert_Input_to_disit_Value(99, (s1 - s0) / st, 5);
                        dSV_TextBox[(int)x_Value].Text = _form1.Convert_disit_to_Text(99, x, 5);
                    }
                    else
                    {
                        x = 65536;
                        dSV_TextBox[(int)x_Value].Text = "----";
                    }
                    _form1.cs15_Sub_PTN[sub_num].TextBox_Value_dSV[(int)(x_Value + Chart_HScrollBar.Value)] = x;
                }
                else
                {
                    dSV_TextBox[(int)x_Value].Text = "--";
                }

                if (dSV_TextBox[(int)x_Value].Text != "0.000" && dSV_TextBox[(int)x_Value].Text != "----" && dSV_TextBox[(int)x_Value].Text != "--")
                {
                    dSV_TextBox[(int)x_Value].BackColor = Color.Bisque;
                }
                else
                {
                    dSV_TextBox[(int)x_Value].BackColor = Color.White;
                }
            }
        }
    }
}
