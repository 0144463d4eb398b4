/*
 * Builds, in one call, the whole step-pattern editing surface of one cs15_Sub_PTN: a step table
 * panel (Chart_Panel) and a time-graph panel (Time_Chart_Panel), both added to _Panel. Chart_Panel
 * gets 21 columns of step cells beneath two charts, a horizontal scroll bar, a hidden warning
 * label and a hidden time-signal panel whose contents depend on _form1.cs51_ProductType_Value.
 * Time_Chart_Panel gets two more charts with their axis labels, interval boxes, a comment box and
 * two show/hide check boxes. Every control, series, chart area and strip line is created and
 * configured first, and event handlers are attached only at the end, so the starting values set
 * here raise none of them. Each array and control is stored in a field of the class, replacing
 * what that field held before.
 */
using System;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ParameterAssistant
{
    partial class cs15_Sub_PTN
    {
        /// <summary>
        /// パネルの関数
        /// </summary>
        public void CreatePanel_Sub_PTN_Chart_Panel(int num)
        {

            //Main_Panel Sub_PTN Chart_Panel 生成
            Chart_Panel = new Panel();
            // Starts at zero size, so nothing inside it is visible until its size is changed; its
            // SizeChanged handler is attached near the end of this method.
            Chart_Panel.Location = new Point(0, 45);
            Chart_Panel.Size = new Size(0, 0);
            Chart_Panel.BackColor = Color.White;
            _Panel.Controls.Add(Chart_Panel);

            // Time_Chart_Panel 生成
            Time_Chart_Panel = new Panel();
            // Uses the same location and zero size as Chart_Panel, so the two panels occupy the
            // same spot on _Panel.
            Time_Chart_Panel.Location = new Point(0, 45);
            Time_Chart_Panel.Size = new Size(0, 0);
            Time_Chart_Panel.BackColor = Color.White;
            _Panel.Controls.Add(Time_Chart_Panel);

            //Chart_HScrollBar 生成
            Chart_HScrollBar = new HScrollBar();
            // y 540 is just below the last step row, whose PID combo boxes end at 519 + 19 = 538.
            // The width is _form1.Width - 215, 5 pixels narrower than _Chart[0] below.
            Chart_HScrollBar.Location = new Point(0, 540);
            Chart_HScrollBar.Size = new Size(_form1.Width - 215, 17);
            Chart_HScrollBar.Minimum = 0;
            // In WinForms the highest value a user can scroll to is Maximum - LargeChange + 1, so
            // a LargeChange of 1 lets the thumb reach Maximum itself. Maximum is not set here and
            // keeps the control's default until it is assigned.
            Chart_HScrollBar.LargeChange = 1;
            Chart_Panel.Controls.Add(Chart_HScrollBar);
            // BringToFront raises it to the top of Chart_Panel's z-order at this moment; controls
            // that call BringToFront later, such as Start_Panel, go above it.
            Chart_HScrollBar.BringToFront();

            //SV_Comment 生成
            SV_Comment_Label = new Label();
            // Placed inside Chart_Panel at (130, 110), 500 pixels wide and drawn in red.
            SV_Comment_Label.Location = new Point(130, 110);
            SV_Comment_Label.Size = new Size(500, 20);
            SV_Comment_Label.TextAlign = ContentAlignment.MiddleLeft;
            SV_Comment_Label.ForeColor = Color.Red;
            // The visible text comes from the resource string, not from the literal stored in
            // dummy_txt on the next line.
            SV_Comment_Label.Text = Properties.Resources.id_cs15_Comm_Write_Attention_Message;
            // This assignment only stores a literal in _form1.dummy_txt and does not change the
            // label. The same pattern recurs below for the axis and check-box texts, and each
            // assignment overwrites the previous one.
            _form1.dummy_txt = @"SVﾘﾐｯﾄ範囲外のSV値は「通信WRITE」されません";
            // Created hidden; nothing in this method makes it visible.
            SV_Comment_Label.Visible = false;
            Chart_Panel.Controls.Add(SV_Comment_Label);
            SV_Comment_Label.BringToFront();


            //Sub_PTN Step_Label SV_TextBox Time_TextBox の 生成
            Step_Label = new LabelEx[21];
            SV_TextBox = new TextBoxEx[21];
            Time_TextBox = new MaskedTextBoxEx[21];
            dSV_TextBox = new TextBoxEx[21];
            PID_ComboBox = new ComboBoxEx[21];
            for (int i = 0; i < 21; i++)
            {
                Step_Label[i] = new LabelEx();
                // Each SuspendLayout in this loop is matched by a ResumeLayout(false) in the loop
                // that follows, after all 21 columns exist.
                Step_Label[i].SuspendLayout();
                // Columns sit 60 pixels apart but are 61 wide, so the borders of neighbouring
                // cells overlap by one pixel. For example, column 0 spans x 70 to 131, column 1
                // starts at 130, and column 20 starts at 70 + 20 * 60 = 1270 and ends at 1331. The
                // rows stack at y 446 (step), 465 (SV), 483 (time), 501 (dSV) and 519 (PID).
                Step_Label[i].Location = new Point(70 + i * 60, 446);
                Step_Label[i].Size = new Size(61, 20);
                Step_Label[i].BorderStyle = BorderStyle.FixedSingle;
                Step_Label[i].TextAlign = ContentAlignment.MiddleCenter;
                Step_Label[i].BackColor = Color.LightGray;
                Chart_Panel.Controls.Add(Step_Label[i]);
                Step_Label[i].BringToFront();
                SV_TextBox[i] = new TextBoxEx();
                SV_TextBox[i].SuspendLayout();
                // With AutoSize off, the 19-pixel height below is kept instead of being derived
                // from the font, so all rows line up on the 18-pixel pitch.
                SV_TextBox[i].AutoSize = false;
                SV_TextBox[i].Location = new Point(70 + i * 60, 465);
                SV_TextBox[i].Size = new Size(61, 19);
                SV_TextBox[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                SV_TextBox[i].TextAlign = HorizontalAlignment.Center;
                SV_TextBox[i].BorderStyle = BorderStyle.FixedSingle;
                // Names are three-digit column indexes, for example column 7 becomes "007". The
                // same handler is attached to all 21 boxes of a row, so the sender is the only
                // thing that tells the columns apart.
                SV_TextBox[i].Name = i.ToString("000");
                Chart_Panel.Controls.Add(SV_TextBox[i]);
                Time_TextBox[i] = new MaskedTextBoxEx();
                Time_TextBox[i].SuspendLayout();
                Time_TextBox[i].AutoSize = false;
                Time_TextBox[i].Location = new Point(70 + i * 60, 483);
                Time_TextBox[i].Size = new Size(61, 19);
                Time_TextBox[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                Time_TextBox[i].TextAlign = HorizontalAlignment.Center;
                Time_TextBox[i].BorderStyle = BorderStyle.FixedSingle;
                // In the mask "00:00" each 0 demands a digit and the colon is literal, so a
                // complete entry is exactly four digits, such as 0130 shown as 01:30. Whether that
                // reads as hours:minutes or minutes:seconds follows the time-unit choice shown in
                // Chart_Label[2].
                Time_TextBox[i].Mask = "00:00";
                Time_TextBox[i].Name = i.ToString("000");
                Chart_Panel.Controls.Add(Time_TextBox[i]);
                dSV_TextBox[i] = new TextBoxEx();
                dSV_TextBox[i].SuspendLayout();
                dSV_TextBox[i].AutoSize = false;
                dSV_TextBox[i].Location = new Point(70 + i * 60, 501);
                dSV_TextBox[i].Size = new Size(61, 19);
                dSV_TextBox[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                dSV_TextBox[i].TextAlign = HorizontalAlignment.Center;
                dSV_TextBox[i].BorderStyle = BorderStyle.FixedSingle;
                dSV_TextBox[i].Name = i.ToString("000");
                Chart_Panel.Controls.Add(dSV_TextBox[i]);

                //Step_PID_ComboBox作成
                PID_ComboBox[i] = new ComboBoxEx();
                PID_ComboBox[i].SuspendLayout();
                PID_ComboBox[i].Location = new Point(70 + i * 60, 519);
                PID_ComboBox[i].Size = new Size(61, 19);
                PID_ComboBox[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                PID_ComboBox[i].BorderColor = Color.Gray;
                PID_ComboBox[i].FlatStyle = FlatStyle.Flat;
                PID_ComboBox[i].BorderStyle = ButtonBorderStyle.Solid;
                // DropDownList lets the user only pick one of the listed items, not type free
                // text.
                PID_ComboBox[i].DropDownStyle = ComboBoxStyle.DropDownList;
                PID_ComboBox[i].Name = i.ToString("000");
                Chart_Panel.Controls.Add( PID_ComboBox[i]);
                // BeginUpdate/EndUpdate wrap the item loop so the list is not repainted once per
                // added item.
                PID_ComboBox[i].BeginUpdate();
                // Adds eleven items, "0" through "10", so each item's index equals the number it
                // shows.
                for( int j = 0; j < 11; j ++ )
                {
                    PID_ComboBox[i].Items.Add( j.ToString() );
                }
                PID_ComboBox[i].EndUpdate();
            }
            // Resumes layout on all 105 controls (21 columns of 5). Passing false resumes without
            // forcing an immediate layout pass.
            for (int i = 0; i < 21; i++)
            {
                Step_Label[i].ResumeLayout(false);
                SV_TextBox[i].ResumeLayout(false);
                Time_TextBox[i].ResumeLayout(false);
                dSV_TextBox[i].ResumeLayout(false);
                PID_ComboBox[i].ResumeLayout(false);
            }


            //Anode_Chart[2]生成
            //Chart SpecCheck用生成 Chart[0]

            _Chart = new Chart[2];
            // Chart 0 is the narrow strip at the top of Chart_Panel, and chart 1 is the main step
            // chart above the step table.
            for (int i = 0; i < 2; i++)
            {
                _Chart[i] = new Chart();
                switch (i)
                {
                    case 0:
                        _Chart[i].Location = new Point(0, 0);
                        // Full panel width minus 210 pixels and 110 pixels tall, matching
                        // Time_Chart[0] created later.
                        _Chart[i].Size = new Size(_form1.Width - 210, 110);
                        _Chart[i].BackColor = Color.Transparent;
                        Chart_Panel.Controls.Add(_Chart[i]);
                        break;
                    case 1:
                        // Spans x 78 to 1331 and y 132 to 437, so it ends just above the
                        // step-label row at 446. Its right edge meets the right edge of column 20
                        // (1270 + 61 = 1331).
                        _Chart[i].Location = new Point(78, 132);
                        _Chart[i].Size = new Size(1253, 305);
                        _Chart[i].BackColor = Color.Transparent;
                        Chart_Panel.Controls.Add(_Chart[i]);
                        break;
                }
                // TabStop is false so tabbing through the step cells skips the charts.
                _Chart[i].TabStop = false;
                // Empties the Series, ChartAreas and Titles lists, so each chart holds only what
                // this method adds. The later ChartAreas[0] lookups depend on that.
                _Chart[i].Series.Clear();
                _Chart[i].ChartAreas.Clear();
                _Chart[i].Titles.Clear();
            }


            //SpecCheck用数チャートSeries[35] 設定
            _SeriesLine = new Series[35];
            for (int i = 0; i < 35; i++)
            {
                _SeriesLine[i] = new Series();
                switch (i)
                {
                    case 0://ライン
                        _SeriesLine[i].ChartType = SeriesChartType.Line;
                        _SeriesLine[i].BorderWidth = 3;
                        _SeriesLine[i].Color = Color.Red;
                        break;
                    // Same red width-3 line as series 0, with 10-pixel square markers added, on
                    // the main chart.
                    case 1://デバイスライン
                        _SeriesLine[i].ChartType = SeriesChartType.Line;
                        _SeriesLine[i].BorderWidth = 3;
                        _SeriesLine[i].MarkerStyle = MarkerStyle.Square;
                        _SeriesLine[i].MarkerSize = 10;
                        _SeriesLine[i].Color = Color.Red;
                        _SeriesLine[i].MarkerBorderColor = Color.Red;
                        _SeriesLine[i].MarkerBorderWidth = 1;
                        break;
                    // A point series, so it draws markers only and no connecting line. Its marker
                    // style and size keep their defaults.
                    case 2://カーソル
                        _SeriesLine[i].ChartType = SeriesChartType.Point;
                        _SeriesLine[i].Color = Color.Black;
                        _SeriesLine[i].MarkerBorderColor = Color.Black;
                        _SeriesLine[i].MarkerBorderWidth = 1;
                        break;
                    // The eight odd indexes share one style: thin red lines with 6-pixel red
                    // circle markers. Each is followed directly by a blue series of the same shape
                    // at the next even index.
                    case 3:
                    case 5:
                    case 7:
                    case 9:
                    case 11:
                    case 13:
                    case 15:
                    case 17:
                        _SeriesLine[i].ChartType = SeriesChartType.Line;
                        _SeriesLine[i].Color = Color.Red;

                        _SeriesLine[i].BorderWidth = 1;
                        _SeriesLine[i].MarkerStyle = MarkerStyle.Circle;
                        _SeriesLine[i].MarkerColor = Color.Red;
                        _SeriesLine[i].MarkerBorderColor = Color.Red;
                        _SeriesLine[i].MarkerBorderWidth = 1;
                        _SeriesLine[i].MarkerSize = 6;
                        break;
                    // The eight even indexes mirror the odd group in blue.
                    case 4:
                    case 6:
                    case 8:
                    case 10:
                    case 12:
                    case 14:
                    case 16:
                    case 18:
                        _SeriesLine[i].ChartType = SeriesChartType.Line;
                        _SeriesLine[i].Color = Color.Blue;
                        _SeriesLine[i].BorderWidth = 1;
                        _SeriesLine[i].MarkerStyle = MarkerStyle.Circle;
                        _SeriesLine[i].MarkerColor = Color.Blue;
                        _SeriesLine[i].MarkerBorderColor = Color.Blue;
                        _SeriesLine[i].MarkerBorderWidth = 1;
                        _SeriesLine[i].MarkerSize = 6;
                        break;
                    // Eight thick (width 8) green lines whose 10-pixel circle markers are filled
                    // WhiteSmoke.
                    case 19:
                    case 20:
                    case 21:
                    case 22:
                    case 23:
                    case 24:
                    case 25:
                    case 26:
                        _SeriesLine[i].ChartType = SeriesChartType.Line;
                        _SeriesLine[i].Color = Color.Green;

                        _SeriesLine[i].BorderWidth = 8;
                        _SeriesLine[i].BorderColor = Color.Green;
                        _SeriesLine[i].MarkerStyle = MarkerStyle.Circle;
                        _SeriesLine[i].MarkerColor = Color.WhiteSmoke;
                        _SeriesLine[i].MarkerBorderWidth = 1;
                        _SeriesLine[i].MarkerSize = 10;
                        break;
                    // Eight yellow-green lines with BorderWidth 0 and no marker settings.
                    case 27:
                    case 28:
                    case 29:
                    case 30:
                    case 31:
                    case 32:
                    case 33:
                    case 34:
                        _SeriesLine[i].ChartType = SeriesChartType.Line;
                        _SeriesLine[i].Color = Color.GreenYellow;
                        _SeriesLine[i].BorderWidth = 0;
                        _SeriesLine[i].BorderColor = Color.Black;
                        break;
                }
            }
            // The top strip gets only series 0, and the main chart gets series 1 to 34 in index
            // order. As a result _Chart[1].Series[k] is _SeriesLine[k + 1]: Series[0] is the
            // square-marker line, Series[1] the cursor, and Series[33] is _SeriesLine[34].
            _Chart[0].Series.Add(_SeriesLine[0]);
            _Chart[1].Series.Add(_SeriesLine[1]);
            _Chart[1].Series.Add(_SeriesLine[2]);
            _Chart[1].Series.Add(_SeriesLine[3]);
            _Chart[1].Series.Add(_SeriesLine[4]);
            _Chart[1].Series.Add(_SeriesLine[5]);
            _Chart[1].Series.Add(_SeriesLine[6]);
            _Chart[1].Series.Add(_SeriesLine[7]);
            _Chart[1].Series.Add(_SeriesLine[8]);
            _Chart[1].Series.Add(_SeriesLine[9]);
            _Chart[1].Series.Add(_SeriesLine[10]);
            _Chart[1].Series.Add(_SeriesLine[11]);
            _Chart[1].Series.Add(_SeriesLine[12]);
            _Chart[1].Series.Add(_SeriesLine[13]);
            _Chart[1].Series.Add(_SeriesLine[14]);
            _Chart[1].Series.Add(_SeriesLine[15]);
            _Chart[1].Series.Add(_SeriesLine[16]);
            _Chart[1].Series.Add(_SeriesLine[17]);
            _Chart[1].Series.Add(_SeriesLine[18]);
            _Chart[1].Series.Add(_SeriesLine[19]);
            _Chart[1].Series.Add(_SeriesLine[20]);
            _Chart[1].Series.Add(_SeriesLine[21]);
            _Chart[1].Series.Add(_SeriesLine[22]);
            _Chart[1].Series.Add(_SeriesLine[23]);
            _Chart[1].Series.Add(_SeriesLine[24]);
            _Chart[1].Series.Add(_SeriesLine[25]);
            _Chart[1].Series.Add(_SeriesLine[26]);
            _Chart[1].Series.Add(_SeriesLine[27]);
            _Chart[1].Series.Add(_SeriesLine[28]);
            _Chart[1].Series.Add(_SeriesLine[29]);
            _Chart[1].Series.Add(_SeriesLine[30]);
            _Chart[1].Series.Add(_SeriesLine[31]);
            _Chart[1].Series.Add(_SeriesLine[32]);
            _Chart[1].Series.Add(_SeriesLine[33]);
            _Chart[1].Series.Add(_SeriesLine[34]);


            //SpecCheck用 数ChartArea生成
            _ChartArea = new ChartArea[2];
            for (int i = 0; i < 2; i++)
            {
                _ChartArea[i] = new ChartArea();
                _Chart[i].ChartAreas.Add(_ChartArea[i]);
            }

            //SpecCheck用 数Anode_ChartArea[0]
            _ChartArea[0].AxisX.Minimum = 0;
            // The top strip's X range is at least 0 to 20 and grows with the step count read from
            // cs15_Sub_PTN[num]. For example, 35 steps give a maximum of 35, while 12 steps give
            // 20. Both branches set the label style the same way; only Maximum differs.
            if( _form1.cs15_Sub_PTN[ num ].TextBox_Value_Number_Of_Step >= 20 ) {
                _ChartArea[0].AxisX.Maximum = _form1.cs15_Sub_PTN[num].TextBox_Value_Number_Of_Step;
                _ChartArea[0].AxisX.LabelStyle.Enabled = true;
                _ChartArea[0].AxisX.LabelAutoFitStyle = LabelAutoFitStyles.None;
            } else {
                _ChartArea[0].AxisX.Maximum = 20;
                _ChartArea[0].AxisX.LabelStyle.Enabled = true;
                _ChartArea[0].AxisX.LabelAutoFitStyle = LabelAutoFitStyles.None;
            }
            // The top strip shows X labels but hides its Y labels.
            _ChartArea[0].AxisY.LabelStyle.Enabled = false;
            _ChartArea[0].BackColor = Color.Gainsboro;
            _ChartArea[0].AxisX.MajorGrid.LineColor = Color.DarkGray;
            _ChartArea[0].AxisY.MajorGrid.LineColor = Color.DarkGray;

            //SpecCheck用 数ChartArea[1] 設定
            _ChartArea[1].AxisX.Minimum = 0;
            // Range 0 to 20 with an interval of 1 gives 21 gridline positions, the same count as
            // the 21 step columns under the chart.
            _ChartArea[1].AxisX.Maximum = 20;
            _ChartArea[1].AxisX.Interval = 1;

            // Unlike the top strip, the main chart hides its X labels.
            _ChartArea[1].AxisX.LabelStyle.Enabled = false;
            _ChartArea[1].BackColor = Color.Gainsboro;
            _ChartArea[1].AxisX.MajorGrid.LineColor = Color.DarkGray;
            _ChartArea[1].AxisY.MajorGrid.LineColor = Color.DarkGray;
            _ChartArea[1].AxisY.LabelAutoFitStyle = LabelAutoFitStyles.DecreaseFont;
            // With IsLabelAutoFit false, Y labels are not auto-fitted, so the DecreaseFont style
            // set on the line before is not applied unless auto-fit is turned back on.
            _ChartArea[1].AxisY.IsLabelAutoFit = false;



            // Manual positioning is needed for the fixed position to apply. ElementPosition is in
            // percent of the chart control, so (0, 0, 100, 100) makes the area fill the whole 1253
            // x 305 chart.
            _ChartArea[1].Position.Auto = false;
            _ChartArea[1].Position = new ElementPosition(0, 0, 100, 100);


            // Stepライン CreateStepLine
            _Strip_Line = new StripLine[2];
            // With Interval left at 0, a StripLine is drawn once. Width 20 from offset 0 shades X
            // 0 to 20 of the top strip in WhiteSmoke, which covers the whole default 0-to-20
            // range.
            _Strip_Line[0] = new StripLine();
            _Strip_Line[0].BackColor = Color.WhiteSmoke;
            _Strip_Line[0].StripWidth = 20;
            _Strip_Line[0].IntervalOffset = 0;
            _Chart[0].ChartAreas[0].AxisX.StripLines.Add(_Strip_Line[0]);
            // The main chart's strip line sits on the Y axis instead of the X axis. Its offset and
            // width keep their defaults here.
            _Strip_Line[1] = new StripLine();
            _Strip_Line[1].BackColor = Color.WhiteSmoke;
            _Chart[1].ChartAreas[0].AxisY.StripLines.Add(_Strip_Line[1]);



            //Main_Panel Sub_PTN Time_Chart_Panel の 生成
            // Time_Chart_Label 生成
            Time_Chart_Label = new LabelEx[4];
            // Four axis captions for Time_Chart_Panel: left Y unit, right time unit, and two
            // identical X-interval captions.
            for (int i = 0; i < 4; i++)
            {
                Time_Chart_Label[i] = new LabelEx();

                switch (i)
                {
                    case 0://左の y軸文字ラベル設定
                        Time_Chart_Label[i].Location = new Point(10, 180);
                        Time_Chart_Label[i].Size = new Size(50, 20);
                        Time_Chart_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        // The Y unit comes from the unit/range entry of the channel owning pattern
                        // sub_num (cs15_Sub_PTN[sub_num].my_CH_Number), wrapped in brackets. This
                        // lookup uses sub_num, while the step count above came from num.
                        Time_Chart_Label[i].Text = "[" + _form1.cs03_Sub_UNIT_RANGE[_form1.cs15_Sub_PTN[ sub_num ].my_CH_Number].Unit_Text + "]";
                        Time_Chart_Panel.Controls.Add(Time_Chart_Label[i]);
                        break;
                    case 1://右の y軸文字ラベル設定
                        // The x position follows the form width, 100 pixels from the right edge,
                        // at y 520.
                        Time_Chart_Label[i].Location = new Point(_form1.Width - 100, 520);
                        Time_Chart_Label[i].Size = new Size(50, 20);
                        Time_Chart_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        Time_Chart_Panel.Controls.Add(Time_Chart_Label[i]);
                        Time_Chart_Label[i].BringToFront();
                        // Time unit index 0 gives "[min.]" and 1 gives "[sec.]". Any other value
                        // leaves the label empty.
                        switch (_form1.cs14_Sub_CH[_form1.cs15_Sub_PTN[sub_num].my_CH_Number].ComboBox_SelectIndex_Time_Unit)
                        {
                            case 0:
                                Time_Chart_Label[i].Text = "[min.]";
                                break;
                            case 1:
                                Time_Chart_Label[i].Text = "[sec.]";
                                break;
                        }

                        break;
                    case 2://下の x軸文字ラベル設定
                        // Captions 2 and 3 get the same text and size. No Location is set for
                        // either, so both sit at the panel origin until they are moved.
                        Time_Chart_Label[i].Size = new Size(150, 20);
                        Time_Chart_Label[i].TextAlign = ContentAlignment.MiddleRight;
                        Time_Chart_Label[i].Text = Properties.Resources.id_cs15_Axis_X_Interval;
                        _form1.dummy_txt = @"横軸の間隔";
                        Time_Chart_Panel.Controls.Add(Time_Chart_Label[i]);
                        break;
                    case 3://下の x軸文字ラベル設定
                        Time_Chart_Label[i].Size = new Size(150, 20);
                        Time_Chart_Label[i].TextAlign = ContentAlignment.MiddleRight;
                        Time_Chart_Label[i].Text = Properties.Resources.id_cs15_Axis_X_Interval;
                        _form1.dummy_txt = @"横軸の間隔";
                        Time_Chart_Panel.Controls.Add(Time_Chart_Label[i]);
                        break;
                }

            }
            //Time_Chart_TextBox を生成
            Time_Chart_TextBox = new TextBoxEx[2];
            // Two 60 x 19 boxes named "x0" and "x1". Like captions 2 and 3, they are given no
            // location or text here.
            for (int i = 0; i < 2; i++)
            {
                Time_Chart_TextBox[i] = new TextBoxEx();
                Time_Chart_TextBox[i].AutoSize = false;
                Time_Chart_TextBox[i].Size = new Size(60, 19);
                Time_Chart_TextBox[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                Time_Chart_TextBox[i].TextAlign = HorizontalAlignment.Center;
                Time_Chart_TextBox[i].BorderStyle = BorderStyle.FixedSingle;
                Time_Chart_TextBox[i].Name = "x" + i.ToString();
                Time_Chart_Panel.Controls.Add(Time_Chart_TextBox[i]);
            }
            // The comment box uses the title font at size 12 rather than the parameter font, on a
            // LemonChiffon background at (10, 7). No size is set for it here.
            Time_Chart_Comment_TextBox = new TextBoxEx();
            Time_Chart_Comment_TextBox.AutoSize = false;
            Time_Chart_Comment_TextBox.Font = new Font(_form1.Title_Font, 12, FontStyle.Regular);
            Time_Chart_Comment_TextBox.Location = new Point(10, 7);
            Time_Chart_Comment_TextBox.TextAlign = HorizontalAlignment.Left;
            Time_Chart_Comment_TextBox.BorderStyle = BorderStyle.FixedSingle;
            Time_Chart_Comment_TextBox.BackColor = Color.LemonChiffon;
            Time_Chart_Comment_TextBox.Name = "Time_Chart_Comment";
            Time_Chart_Panel.Controls.Add(Time_Chart_Comment_TextBox);

            //Time_Chart_button を生成
            Time_Chart_CheckBox = new CheckBox[2];

            // Two check boxes side by side at x 10 and 10 + 140 = 150, named "0" and "1". Both
            // share one CheckedChanged handler.
            for (int i = 0; i < 2; i++)
            {
                Time_Chart_CheckBox[i] = new CheckBox();
                Time_Chart_CheckBox[i].Name = i.ToString();
                // Checked is set before CheckedChanged is attached at the end of the method, so
                // this starting state does not run Time_Chart_CheckBox_CheckedChanged.
                Time_Chart_CheckBox[i].Checked = true;
                Time_Chart_Panel.Controls.Add(Time_Chart_CheckBox[i]);

                switch (i)
                {
                    case 0:
                        Time_Chart_CheckBox[i].Location = new Point(10 + i * 140, 45);
                        Time_Chart_CheckBox[i].Size = new Size(140, 20);
                        Time_Chart_CheckBox[i].Text = Properties.Resources.id_cs15_Full_Graph;
                        _form1.dummy_txt = @"全体グラフの表示";
                        break;
                    case 1:
                        Time_Chart_CheckBox[i].Location = new Point(10 + i * 140, 45);
                        Time_Chart_CheckBox[i].Size = new Size(160, 20);
                        Time_Chart_CheckBox[i].Text = Properties.Resources.id_cs15_Enlarged_Graph;
                        _form1.dummy_txt = @"拡大グラフの表示";
                        break;
                }
            }


            //SpecCheck用 数字チャートArea生成
            Time_Chart = new Chart[2];
            // Both time charts get a transparent background and no tab stop, like the step charts.
            for (int i = 0; i < 2; i++ )
            {
                Time_Chart[i] = new Chart();
                Time_Chart[i].BackColor = Color.Transparent;
                Time_Chart[i].TabStop = false;
                Time_Chart_Panel.Controls.Add(Time_Chart[i]);
            }
            // The small chart covers y 70 to 180 and the large one y 190 to 534, both as wide as
            // _Chart[0].
            Time_Chart[0].Location = new Point(0, 70);
            Time_Chart[0].Size = new Size(_form1.Width - 210, 110);
            Time_Chart[1].Location = new Point(0, 190);
            Time_Chart[1].Size = new Size(_form1.Width - 210, 344);

            //Time_Chart SV, dSV用 数Series[3] 設定
            Time_SeriesLine = new Series[3];
            // Series 0 and 1 are styled the same (red width-3 line with WhiteSmoke-filled square
            // markers), one for each time chart.
            Time_SeriesLine[0] = new Series();
            Time_SeriesLine[0].ChartType = SeriesChartType.Line;
            Time_SeriesLine[0].BorderWidth = 3;
            Time_SeriesLine[0].MarkerStyle = MarkerStyle.Square;
            Time_SeriesLine[0].MarkerSize = 9;
            Time_SeriesLine[0].Color = Color.Red;
            Time_SeriesLine[0].MarkerBorderWidth = 1;
            Time_SeriesLine[0].MarkerColor = Color.WhiteSmoke;
            Time_SeriesLine[0].MarkerBorderColor = Color.Red;
            Time_Chart[0].Series.Add(Time_SeriesLine[0]);

            Time_SeriesLine[1] = new Series();
            Time_SeriesLine[1].ChartType = SeriesChartType.Line;
            Time_SeriesLine[1].BorderWidth = 3;
            Time_SeriesLine[1].MarkerStyle = MarkerStyle.Square;
            Time_SeriesLine[1].MarkerSize = 9;
            Time_SeriesLine[1].Color = Color.Red;
            Time_SeriesLine[1].MarkerBorderWidth = 1;
            Time_SeriesLine[1].MarkerColor = Color.WhiteSmoke;
            Time_SeriesLine[1].MarkerBorderColor = Color.Red;
            Time_Chart[1].Series.Add(Time_SeriesLine[1]);
            // A blue point series on the large time chart with MarkerSize 0, so its points draw no
            // visible marker.
            Time_SeriesLine[2] = new Series();
            Time_SeriesLine[2].ChartType = SeriesChartType.Point;
            Time_SeriesLine[2].MarkerSize = 0;
            Time_SeriesLine[2].Color = Color.Blue;
            Time_Chart[1].Series.Add(Time_SeriesLine[2]);

            //Time_Chart SV, dSV用 数ChartArea[2] へ Series[3]の登録
            Time_ChartArea = new ChartArea[2];
            // Both time-chart areas share background, grid colour and X-label settings.
            // IsEndLabelVisible keeps the label at the axis ends.
            for (int i = 0; i < 2; i++)
            {
                Time_ChartArea[i] = new ChartArea();
                Time_ChartArea[i].BackColor = Color.Gainsboro;
                Time_ChartArea[i].AxisX.MajorGrid.LineColor = Color.DarkGray;
                Time_ChartArea[i].AxisY.MajorGrid.LineColor = Color.DarkGray;
                Time_ChartArea[i].AxisX.LabelStyle.Enabled = true;
                Time_ChartArea[i].AxisX.LabelAutoFitStyle = LabelAutoFitStyles.None;
                Time_ChartArea[i].AxisX.LabelStyle.IsEndLabelVisible = true;
                Time_Chart[i].ChartAreas.Add(Time_ChartArea[i]);
            }
            // The small chart hides its Y labels and fixes X to start at 0, the same split as the
            // top strip of the step charts.
            Time_ChartArea[0].AxisY.LabelStyle.Enabled = false;
            Time_ChartArea[0].AxisX.Minimum = 0;
            Time_ChartArea[1].AxisY.LabelAutoFitStyle = LabelAutoFitStyles.DecreaseFont;

            // Stepライン生成        
            Time_Strip_Line = new StripLine[2];
            // Same pattern as _Strip_Line: X-axis strip on the small chart, Y-axis strip on the
            // large one. No width or offset is set for either.
            Time_Strip_Line[0] = new StripLine();
            Time_Strip_Line[0].BackColor = Color.WhiteSmoke;
            Time_ChartArea[0].AxisX.StripLines.Add(Time_Strip_Line[0]);
            Time_Strip_Line[1] = new StripLine();
            Time_Strip_Line[1].BackColor = Color.WhiteSmoke;
            Time_ChartArea[1].AxisY.StripLines.Add(Time_Strip_Line[1]);



            // Spans x 0 to 131 and y 108 to 438 of Chart_Panel and starts hidden. Its right edge,
            // 131, is where Time_Signal_PictureBox begins: the chart's x 78 plus the picture box's
            // offset of 53.
            Time_Signal_Panel = new Panel();
            Time_Signal_Panel.Location = new Point(0, 108);
            Time_Signal_Panel.Size = new Size(131, 330);
            Time_Signal_Panel.BorderStyle = BorderStyle.None;
            Time_Signal_Panel.BackColor = Color.White;
            Time_Signal_Panel.Visible = false;
            Chart_Panel.Controls.Add(Time_Signal_Panel);
            Time_Signal_Panel.BringToFront();





            // The arrays are allocated for every product type, but their elements are created only
            // in the cases below. For types 0, 2, 4 and 5, and for any value not listed, every
            // element stays null.
            Time_Signal_Comment_Label = new Label[7];
            Time_Signal_Label = new LabelEx[8];
            On_Step_TextBox = new TextBoxEx[8];
            On_Time_TextBox = new MaskedTextBoxEx[8];
            Off_Step_TextBox = new TextBoxEx[8];
            Off_Time_TextBox = new MaskedTextBoxEx[8];
            On_Time_Label = new Label[8];
            Off_Time_Label = new Label[8];
            switch (_form1.cs51_ProductType_Value)
            {
                case 0://P.Xp0401C0NNNNシリーズ
                case 2://P.ZrUp0401C0NNNNシリーズ
                case 4://P.Xp1601C0NNNNシリーズ
                case 5://P.ZrUp1601C0NNNNシリーズ
                    //何もしない
                    break;

                // Types 1 and 3 get editable time signals: seven header labels plus, for each of
                // eight signals, a TS label and ON/OFF step and time boxes. On_Time_Label and
                // Off_Time_Label stay null for these types.
                case 1://P.Xp0401MNNNNシリーズ
                case 3://P.ZrUp0401MNNNNシリーズ
                    //Signal_TS_Comment_TextBox_Panel SV_TS[1-8] へ On_Time_TextBox, Off_Time_TextBox をはめ込む
                    for (int i = 0; i < 7; i++)
                    {
                        Time_Signal_Comment_Label[i] = new Label();
                        Time_Signal_Comment_Label[i].SuspendLayout();
                        switch (i)
                        {
                            // The header is a 2 x 3 grid: "ON" and "OFF" in the first column, then
                            // STEP and TIME captions coloured red for the ON row and blue for the
                            // OFF row.
                            case 0:
                                Time_Signal_Comment_Label[i].Location = new Point(-1, 1);
                                Time_Signal_Comment_Label[i].Size = new Size(54, 16);
                                Time_Signal_Comment_Label[i].TextAlign = ContentAlignment.MiddleCenter;
                                Time_Signal_Comment_Label[i].Text = "ON";
                                Time_Signal_Panel.Controls.Add(Time_Signal_Comment_Label[i]);
                                break;
                            case 1:
                                Time_Signal_Comment_Label[i].Location = new Point(-1, 16);
                                Time_Signal_Comment_Label[i].Size = new Size(54, 17);
                                Time_Signal_Comment_Label[i].TextAlign = ContentAlignment.MiddleCenter;
                                Time_Signal_Comment_Label[i].Text = "OFF";
                                Time_Signal_Panel.Controls.Add(Time_Signal_Comment_Label[i]);
                                break;
                            case 2:
                                Time_Signal_Comment_Label[i].Location = new Point(52, 1);
                                Time_Signal_Comment_Label[i].Size = new Size(40, 16);
                                Time_Signal_Comment_Label[i].TextAlign = ContentAlignment.MiddleRight;
                                Time_Signal_Comment_Label[i].Text = "STEP";
                                Time_Signal_Comment_Label[i].ForeColor = Color.Red;
                                Time_Signal_Panel.Controls.Add(Time_Signal_Comment_Label[i]);
                                break;
                            case 3:
                                Time_Signal_Comment_Label[i].Location = new Point(91, 1);
                                Time_Signal_Comment_Label[i].Size = new Size(39, 16);
                                Time_Signal_Comment_Label[i].TextAlign = ContentAlignment.MiddleCenter;
                                Time_Signal_Comment_Label[i].Text = "TIME";
                                Time_Signal_Comment_Label[i].ForeColor = Color.Red;
                                Time_Signal_Panel.Controls.Add(Time_Signal_Comment_Label[i]);
                                break;
                            case 4:
                                Time_Signal_Comment_Label[i].Location = new Point(52, 16);
                                Time_Signal_Comment_Label[i].Size = new Size(40, 17);
                                Time_Signal_Comment_Label[i].TextAlign = ContentAlignment.MiddleRight;
                                Time_Signal_Comment_Label[i].Text = "STEP";
                                Time_Signal_Comment_Label[i].ForeColor = Color.Blue;
                                Time_Signal_Panel.Controls.Add(Time_Signal_Comment_Label[i]);
                                break;
                            case 5:
                                Time_Signal_Comment_Label[i].Location = new Point(91, 16);
                                Time_Signal_Comment_Label[i].Size = new Size(39, 17);
                                Time_Signal_Comment_Label[i].TextAlign = ContentAlignment.MiddleCenter;
                                Time_Signal_Comment_Label[i].Text = "TIME";
                                Time_Signal_Comment_Label[i].ForeColor = Color.Blue;
                                Time_Signal_Panel.Controls.Add(Time_Signal_Comment_Label[i]);
                                break;
                            case 6:
                                // The seventh label has no text and a transparent background. At
                                // 132 x 34 with a single border, it frames the whole two-row
                                // header.
                                Time_Signal_Comment_Label[i].Location = new Point(-1, 0);
                                Time_Signal_Comment_Label[i].Size = new Size(132, 34);
                                Time_Signal_Comment_Label[i].BorderStyle = BorderStyle.FixedSingle;
                                Time_Signal_Comment_Label[i].TextAlign = ContentAlignment.MiddleCenter;
                                Time_Signal_Comment_Label[i].Text = "";
                                Time_Signal_Comment_Label[i].BackColor = Color.Transparent;
                                Time_Signal_Panel.Controls.Add(Time_Signal_Comment_Label[i]);
                                break;
                        }
                    }

                    //Signal_TS_Panel
                    //Signal_TS_Comment
                    //Signal_On_Time_Off_Time
                    //パネル生成
                    //Signal_TS Panel並べ
                    for (int i = 0; i < 8; i++)
                    {
                        // Each signal block is 36 pixels tall, starting at y 32 just below the
                        // header. For example, TS3 (i = 2) starts at y 104 with its ON boxes, and
                        // its OFF boxes sit at 122. The last block, TS8, ends at 284 + 37 = 321,
                        // inside the panel's 330-pixel height.
                        Time_Signal_Label[i] = new LabelEx();
                        Time_Signal_Label[i].SuspendLayout();
                        // Only this case sets the parameter font on the TS labels; the type 6 and
                        // 7 case leaves them with the default font.
                        Time_Signal_Label[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                        Time_Signal_Label[i].Location = new Point(-1, 32 + i * 36);
                        Time_Signal_Label[i].Size = new Size(54, 37);
                        Time_Signal_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        Time_Signal_Label[i].TextAlign = ContentAlignment.TopCenter;
                        Time_Signal_Label[i].BackColor = Color.LightGray;
                        Time_Signal_Label[i].Text = "TS" + (i + 1).ToString();
                        Time_Signal_Panel.Controls.Add(Time_Signal_Label[i]);
                        Time_Signal_Label[i].BringToFront();

                        //ON TextBox
                        On_Step_TextBox[i] = new TextBoxEx();
                        On_Step_TextBox[i].SuspendLayout();
                        On_Step_TextBox[i].AutoSize = false;
                        // ON step boxes sit in the red column at x 52 and ON time boxes at x 91.
                        // Both are 40 wide, so they overlap by one pixel, like the step table
                        // cells.
                        On_Step_TextBox[i].Location = new Point(52, 32 + i * 36);
                        On_Step_TextBox[i].Size = new Size(40, 19);
                        On_Step_TextBox[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                        On_Step_TextBox[i].BorderStyle = BorderStyle.FixedSingle;
                        On_Step_TextBox[i].TextAlign = HorizontalAlignment.Center;
                        On_Step_TextBox[i].ForeColor = Color.Red;
                        // As in the step table, Name carries the three-digit signal index ("000"
                        // to "007"), because each handler below is shared by all eight boxes of
                        // its kind.
                        On_Step_TextBox[i].Name = i.ToString("000");
                        Time_Signal_Panel.Controls.Add(On_Step_TextBox[i]);
                        On_Step_TextBox[i].BringToFront();
                        On_Time_TextBox[i] = new MaskedTextBoxEx();
                        On_Time_TextBox[i].SuspendLayout();
                        On_Time_TextBox[i].AutoSize = false;
                        On_Time_TextBox[i].Location = new Point(91, 32 + i * 36);
                        On_Time_TextBox[i].Size = new Size(40, 19);
                        On_Time_TextBox[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                        On_Time_TextBox[i].BorderStyle = BorderStyle.FixedSingle;
                        On_Time_TextBox[i].TextAlign = HorizontalAlignment.Center;
                        On_Time_TextBox[i].ForeColor = Color.Red;
                        // Same four-digit "00:00" mask as the step time boxes.
                        On_Time_TextBox[i].Mask = "00:00";
                        On_Time_TextBox[i].Name = i.ToString("000");
                        Time_Signal_Panel.Controls.Add(On_Time_TextBox[i]);
                        On_Time_TextBox[i].BringToFront();

                        //OFF TextBox
                        Off_Step_TextBox[i] = new TextBoxEx();
                        Off_Step_TextBox[i].SuspendLayout();
                        Off_Step_TextBox[i].AutoSize = false;
                        // OFF boxes sit 18 pixels below the ON boxes of the same signal and are
                        // coloured blue to match the OFF header.
                        Off_Step_TextBox[i].Location = new Point(52, 50 + i * 36);
                        Off_Step_TextBox[i].Size = new Size(40, 19);
                        Off_Step_TextBox[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                        Off_Step_TextBox[i].BorderStyle = BorderStyle.FixedSingle;
                        Off_Step_TextBox[i].TextAlign = HorizontalAlignment.Center;
                        Off_Step_TextBox[i].ForeColor = Color.Blue;
                        Off_Step_TextBox[i].Name = i.ToString("000");
                        Time_Signal_Panel.Controls.Add(Off_Step_TextBox[i]);
                        Off_Step_TextBox[i].BringToFront();
                        Off_Time_TextBox[i] = new MaskedTextBoxEx();
                        Off_Time_TextBox[i].SuspendLayout();
                        Off_Time_TextBox[i].AutoSize = false;
                        Off_Time_TextBox[i].Location = new Point(91, 50 + i * 36);
                        Off_Time_TextBox[i].Size = new Size(40, 19);
                        Off_Time_TextBox[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                        Off_Time_TextBox[i].BorderStyle = BorderStyle.FixedSingle;
                        Off_Time_TextBox[i].TextAlign = HorizontalAlignment.Center;
                        Off_Time_TextBox[i].ForeColor = Color.Blue;
                        Off_Time_TextBox[i].Mask = "00:00";
                        Off_Time_TextBox[i].Name = i.ToString("000");
                        Time_Signal_Panel.Controls.Add(Off_Time_TextBox[i]);
                        Off_Time_TextBox[i].BringToFront();
                    }
                    // Resumes layout for every control suspended in this case, again without
                    // forcing an immediate layout pass.
                    for (int i = 0; i < 7; i++)
                    {
                        Time_Signal_Comment_Label[i].ResumeLayout(false);
                    }
                    for (int i = 0; i < 8; i++)
                    {
                        Time_Signal_Label[i].ResumeLayout(false);
                        On_Step_TextBox[i].ResumeLayout(false);
                        On_Time_TextBox[i].ResumeLayout(false);
                        Off_Step_TextBox[i].ResumeLayout(false);
                        Off_Time_TextBox[i].ResumeLayout(false);
                    }
                    break;

                // Types 6 and 7 get read-only displays instead of edit boxes: one TS label plus an
                // ON and an OFF label per signal. The On/Off step and time box arrays and the
                // header labels stay null for these types.
                case 6://P.Xp1604MNNNN0シリーズ
                case 7://P.ZrUp1604MNNNN0シリーズ
                    for (int i = 0; i < 8; i++)
                    {
                        Time_Signal_Label[i] = new LabelEx();
                        Time_Signal_Label[i].SuspendLayout();
                        Time_Signal_Label[i].Location = new Point(-1, 32 + i * 36);
                        Time_Signal_Label[i].Size = new Size(54, 37);
                        Time_Signal_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        Time_Signal_Label[i].TextAlign = ContentAlignment.TopCenter;
                        Time_Signal_Label[i].BackColor = Color.LightGray;
                        Time_Signal_Label[i].Text = "TS" + (i + 1).ToString();
                        Time_Signal_Panel.Controls.Add(Time_Signal_Label[i]);
                        Time_Signal_Label[i].BringToFront();

                        // At 79 wide from x 52, each label spans the area that the separate step
                        // and time boxes take in types 1 and 3 (52 to 131).
                        On_Time_Label[i] = new Label();
                        On_Time_Label[i].SuspendLayout();
                        On_Time_Label[i].Location = new Point(52, 32 + i * 36);
                        On_Time_Label[i].Size = new Size(79, 19);
                        On_Time_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        On_Time_Label[i].TextAlign = ContentAlignment.MiddleCenter;
                        On_Time_Label[i].ForeColor = Color.Red;
                        On_Time_Label[i].BackColor = Color.White;
                        // "On_Time" and "Off_Time" are fixed starting texts set here.
                        On_Time_Label[i].Text = "On_Time";
                        Time_Signal_Panel.Controls.Add(On_Time_Label[i]);
                        On_Time_Label[i].BringToFront();

                        Off_Time_Label[i] = new Label();
                        Off_Time_Label[i].SuspendLayout();
                        Off_Time_Label[i].Location = new Point(52, 50 + i * 36);
                        Off_Time_Label[i].Size = new Size(79, 19);
                        Off_Time_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        Off_Time_Label[i].TextAlign = ContentAlignment.MiddleCenter;
                        Off_Time_Label[i].ForeColor = Color.Blue;
                        Off_Time_Label[i].BackColor = Color.White;
                        Off_Time_Label[i].Text = "Off_Time";
                        Time_Signal_Panel.Controls.Add(Off_Time_Label[i]);
                        Off_Time_Label[i].BringToFront();
                    }

                    // Matches each SuspendLayout of this case.
                    for (int i = 0; i < 8; i++)
                    {
                        Time_Signal_Label[i].ResumeLayout(false);
                        On_Time_Label[i].ResumeLayout(false);
                        Off_Time_Label[i].ResumeLayout(false);
                    }
                    break;
            }

            //Signal_TS パネル作成 & 並べ とSignal_TS_Comment_TextBox_Panel POINT When using EVENT SIGNAL FROM パネル作成 & 並
            //前面に1枚出す Time_Signal_PictureBox
            Time_Signal_PictureBox = new PictureBox();
            // A child of _Chart[1], so (53, 9) is relative to the main chart. Its 1200 x 287 area
            // lies over the chart's interior, and it starts hidden.
            Time_Signal_PictureBox.Location = new Point(53, 9);
            Time_Signal_PictureBox.Size = new Size(1200, 287);
            Time_Signal_PictureBox.BackColor = Color.Transparent;
            Time_Signal_PictureBox.Visible = false;
            _Chart[1].Controls.Add(Time_Signal_PictureBox);
            Time_Signal_PictureBox.BringToFront();

            //Graph: On_Time_TextBox
            //Graph: Off_Time_TextBox
            ver0A_On_Time_TextBox = new MaskedTextBoxEx();
            ver0A_On_Time_TextBox.SuspendLayout();
            ver0A_On_Time_TextBox.AutoSize = false;
            // Both graph edit boxes start hidden at the picture box origin, with the same "00:00"
            // mask and red/blue colours as the panel's ON/OFF boxes. Nothing in this method shows
            // or moves them.
            ver0A_On_Time_TextBox.Location = new Point(0, 0);
            ver0A_On_Time_TextBox.Size = new Size(61, 19);
            ver0A_On_Time_TextBox.BorderStyle = BorderStyle.FixedSingle;
            ver0A_On_Time_TextBox.TextAlign = HorizontalAlignment.Center;
            ver0A_On_Time_TextBox.ForeColor = Color.Red;
            ver0A_On_Time_TextBox.Mask = "00:00";
            ver0A_On_Time_TextBox.Name = "ver0A_On_Time_TextBox";
            ver0A_On_Time_TextBox.Visible = false;
            Time_Signal_PictureBox.Controls.Add(ver0A_On_Time_TextBox);
            ver0A_On_Time_TextBox.BringToFront();

            ver0A_Off_Time_TextBox = new MaskedTextBoxEx();
            ver0A_Off_Time_TextBox.SuspendLayout();
            ver0A_Off_Time_TextBox.AutoSize = false;
            ver0A_Off_Time_TextBox.Location = new Point(0, 0);
            ver0A_Off_Time_TextBox.Size = new Size(61, 19);
            ver0A_Off_Time_TextBox.BorderStyle = BorderStyle.FixedSingle;
            ver0A_Off_Time_TextBox.TextAlign = HorizontalAlignment.Center;
            ver0A_Off_Time_TextBox.ForeColor = Color.Blue;
            ver0A_Off_Time_TextBox.Mask = "00:00";
            ver0A_Off_Time_TextBox.Name = "ver0A_Off_Time_TextBox";
            ver0A_Off_Time_TextBox.Visible = false;
            Time_Signal_PictureBox.Controls.Add(ver0A_Off_Time_TextBox);
            ver0A_Off_Time_TextBox.BringToFront();

            //Signal_StepStart パネル との チャートラベル
            //Set Signal StepStart CH SubCH
            Start_Panel = new Panel();
            // Placed at x 70, y 483 and 55 pixels tall, it covers the time, dSV and PID cells of
            // column 0 (y 483 to 538). It is brought to the front after those cells were added, so
            // it sits above them.
            Start_Panel.Location = new Point(70, 483);
            Start_Panel.Size = new Size(61, 55);
            Start_Panel.BorderStyle = BorderStyle.None;
            Start_Panel.BackColor = Color.BlanchedAlmond;
            Chart_Panel.Controls.Add(Start_Panel);
            Start_Panel.BringToFront();

            //Chart_Label を生成
            Chart_Label = new LabelEx[8];
            // Eight row captions. Index 0 heads the step row, indexes 1 to 4 label the rows to the
            // left of column 0, and indexes 5 to 7 sit inside Start_Panel.
            for (int i = 0; i < 8; i++)
            {
                Chart_Label[i] = new LabelEx();

                switch (i)
                {
                    case 0:
                        // At x -1 and 72 wide, the captions end at x 71, overlapping column 0
                        // (which starts at 70) by one pixel.
                        Chart_Label[i].Location = new Point(-1, 446);
                        Chart_Label[i].Size = new Size(72, 20);
                        Chart_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        Chart_Label[i].TextAlign = ContentAlignment.MiddleRight;
                        Chart_Label[i].BackColor = Color.LightGray;
                        Chart_Panel.Controls.Add(Chart_Label[i]);
                        Chart_Label[i].BringToFront();
                        break;
                    case 1://CH1.x軸単位
                    case 2://CH2.x軸単位
                    case 3://CH3.x軸単位
                        // y = 464 + (i - 1) * 18 + 1 gives 465, 483 and 501 for i = 1, 2 and 3:
                        // the SV, time and dSV rows.
                        Chart_Label[i].Location = new Point(-1, 464 + ( i - 1 ) * 18 + 1 );
                        Chart_Label[i].Size = new Size(72, 19);
                        Chart_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        Chart_Label[i].TextAlign = ContentAlignment.MiddleRight;
                        Chart_Label[i].BackColor = Color.LightGray;
                        Chart_Panel.Controls.Add(Chart_Label[i]);
                        Chart_Label[i].BringToFront();
                        break;
                    case 4://CH4.x軸単位 dSV/dt
                        // y = 500 + (4 - 3) * 19 = 519, the PID row.
                        Chart_Label[i].Location = new Point(-1, 500 + (i - 3) * 19);
                        Chart_Label[i].Size = new Size(72, 20);
                        Chart_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        Chart_Label[i].TextAlign = ContentAlignment.MiddleRight;
                        Chart_Label[i].BackColor = Color.LightGray;
                        Chart_Panel.Controls.Add(Chart_Label[i]);
                        Chart_Label[i].BringToFront();
                        break;
                    case 5://CH5.x軸単位
                    case 6://CH6.x軸単位
                        // Inside Start_Panel, y = (i - 5) * 18 gives 0 and 18. Label 7 below goes
                        // at 36, so the three stack over the covered cells of column 0.
                        Chart_Label[i].Location = new Point(0, (i - 5) * 18);
                        Chart_Label[i].Size = new Size(61, 19);
                        Chart_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        Chart_Label[i].TextAlign = ContentAlignment.MiddleCenter;
                        Chart_Label[i].BackColor = Color.LightGray;
                        Start_Panel.Controls.Add(Chart_Label[i]);
                        Chart_Label[i].BringToFront();
                        break;
                    case 7://CH7.x軸単位
                        Chart_Label[i].Location = new Point(0, 36);
                        Chart_Label[i].Size = new Size(61, 20);
                        Chart_Label[i].BorderStyle = BorderStyle.FixedSingle;
                        Chart_Label[i].TextAlign = ContentAlignment.MiddleCenter;
                        Chart_Label[i].BackColor = Color.LightGray;
                        Start_Panel.Controls.Add(Chart_Label[i]);
                        Chart_Label[i].BringToFront();
                        break;
                }
            }

            // Chart_Label[1], beside the SV row, gets no text in this method.
            Chart_Label[0].Text = "STEP";
            // The time row caption follows the same time-unit index as Time_Chart_Label[1]. Index
            // 0 gives "Time[h:m]" (where the chart shows "[min.]") and 1 gives "Time[m:s]" (chart
            // "[sec.]"); any other value leaves it empty.
            switch (_form1.cs14_Sub_CH[_form1.cs15_Sub_PTN[sub_num].my_CH_Number].ComboBox_SelectIndex_Time_Unit)
            {
                case 0:
                    Chart_Label[2].Text = "Time[h:m]";
                    break;
                case 1:
                    Chart_Label[2].Text = "Time[m:s]";
                    break;
            }
            Chart_Label[3].Text = "dSV/dt";
            Chart_Label[4].Text = "PID";
            // The three labels over column 0's covered cells show "---".
            Chart_Label[5].Text = "---";
            Chart_Label[6].Text = "---";
            Chart_Label[7].Text = "---";

            //イベント設定--------------------

            for (int i = 0; i < 21; i++)
            {
                // Each row shares one LostFocus and one PreviewKeyDown handler across its 21
                // boxes, so a handler identifies the column only through its sender.
                SV_TextBox[i].LostFocus += new EventHandler(SV_TextBox_LostFocus);
                SV_TextBox[i].PreviewKeyDown += new PreviewKeyDownEventHandler(SV_TextBox_PreviewKeyDown);
                Time_TextBox[i].LostFocus += new EventHandler(Time_TextBox_LostFocus);
                Time_TextBox[i].PreviewKeyDown += new PreviewKeyDownEventHandler(Time_TextBox_PreviewKeyDown);
                dSV_TextBox[i].LostFocus += new EventHandler(dSV_TextBox_LostFocus);
                dSV_TextBox[i].PreviewKeyDown += new PreviewKeyDownEventHandler(dSV_TextBox_PreviewKeyDown);
            }
            for (int i = 0; i < 21; i++)
            {
                // PID combo boxes get only a LostFocus handler, no key handler.
                PID_ComboBox[i].LostFocus += new EventHandler(PID_ComboBox_LostFocus);
            }
            Chart_Panel.Click += new EventHandler(_Chart_Panel_Click);
            Chart_Panel.SizeChanged += new EventHandler(_Chart_Panel_SizeChanged);
            Chart_HScrollBar.Scroll += new ScrollEventHandler(Chart_HScrollBar_Scroll);
            // Two MouseDown handlers are attached to _Chart[0]; they run in subscription order,
            // _Chart_1_Focalize first. _Chart_0_MouseDownMove handles both press and move.
            _Chart[0].MouseDown += new MouseEventHandler(_Chart_1_Focalize);
            _Chart[0].MouseDown += new MouseEventHandler(_Chart_0_MouseDownMove);
            _Chart[0].MouseMove += new MouseEventHandler(_Chart_0_MouseDownMove);
            // On the main chart, a press runs _Chart_1_MouseDown and then _Chart_1_MouseMove, so
            // the move logic also runs for the click position.
            _Chart[1].MouseDown += new MouseEventHandler(_Chart_1_MouseDown);
            _Chart[1].MouseDown += new MouseEventHandler(_Chart_1_MouseMove);
            _Chart[1].MouseMove += new MouseEventHandler(_Chart_1_MouseMove);
            // Key handling on the main chart uses PreviewKeyDown, KeyDown and KeyUp together.
            // Enter, leave and wheel handlers are attached to the same chart.
            _Chart[1].KeyDown += new KeyEventHandler(_Chart_1_KeyDown);
            _Chart[1].KeyUp += new KeyEventHandler(_Chart_1_KeyUp);
            _Chart[1].PreviewKeyDown += new PreviewKeyDownEventHandler(_Chart_1_PreviewKeyDown);
            _Chart[1].MouseEnter += new EventHandler(_Chart_1_MouseEnter);
            _Chart[1].MouseLeave += new EventHandler(_Chart_1_MouseLeave);
            _Chart[1].MouseWheel += new MouseEventHandler(_Chart_1_MouseWheel);

            Time_Chart_Panel.Click += new EventHandler(Time_Chart_Panel_Click);
            Time_Chart_Panel.SizeChanged += new EventHandler(Time_Chart_Panel_SizeChanged);
            Time_Chart_Comment_TextBox.LostFocus += new EventHandler(Time_Chart_Comment_TextBox_LostFocus);
            Time_Chart_Comment_TextBox.PreviewKeyDown += new PreviewKeyDownEventHandler(Time_Chart_Comment_TextBox_PreviewKeyDown);
            // Both check boxes share one handler; their Names "0" and "1" tell them apart.
            Time_Chart_CheckBox[0].CheckedChanged += new EventHandler(Time_Chart_CheckBox_CheckedChanged);
            Time_Chart_CheckBox[1].CheckedChanged += new EventHandler(Time_Chart_CheckBox_CheckedChanged);
            // The two interval boxes also share LostFocus and PreviewKeyDown handlers.
            Time_Chart_TextBox[0].LostFocus += new EventHandler(Time_Chart_TextBox_LostFocus);
            Time_Chart_TextBox[1].LostFocus += new EventHandler(Time_Chart_TextBox_LostFocus);
            Time_Chart_TextBox[0].PreviewKeyDown += new PreviewKeyDownEventHandler(Time_Chart_TextBox_PreviewKeyDown);
            Time_Chart_TextBox[1].PreviewKeyDown += new PreviewKeyDownEventHandler(Time_Chart_TextBox_PreviewKeyDown);
            // Both time charts share MouseDown and MouseEnter handlers. The small chart also runs
            // Time_Chart_0_MouseMoveDown on press and move, and only the large chart gets a wheel
            // handler.
            Time_Chart[0].MouseDown += new MouseEventHandler(Time_Chart_MouseDown);
            Time_Chart[1].MouseDown += new MouseEventHandler(Time_Chart_MouseDown);
            Time_Chart[0].MouseEnter += new EventHandler(Time_Chart_MouseEnter);
            Time_Chart[1].MouseEnter += new EventHandler(Time_Chart_MouseEnter);
            Time_Chart[0].MouseDown += new MouseEventHandler(Time_Chart_0_MouseMoveDown);
            Time_Chart[0].MouseMove += new MouseEventHandler(Time_Chart_0_MouseMoveDown);
            Time_Chart[1].MouseWheel += new MouseEventHandler(Time_Chart_1_MouseWheel);

            // This switch must keep the same case groups as the creation switch above: it attaches
            // handlers only to elements created there, and a type wired here but not created there
            // would reach null entries.
            switch (_form1.cs51_ProductType_Value)
            {
                case 0://P.Xp0401C0NNNNシリーズ
                case 2://P.ZrUp0401C0NNNNシリーズ
                case 4://P.Xp1601C0NNNNシリーズ
                case 5://P.Zrup1601C0NNNNシリーズ
                    //何もしない
                    break;

                case 1://P.Xp0401MNNNNシリーズ
                case 3://P.ZrUp0401MNNNNシリーズ
                    // Types 1 and 3 wire all four boxes of each of the eight signals, which exist
                    // only for these types.
                    for (int i = 0; i < 8; i++)
                    {
                        On_Step_TextBox[i].LostFocus += new EventHandler(cs15_Sub_PTN_On_Step_TextBox_LostFocus);
                        On_Time_TextBox[i].LostFocus += new EventHandler(cs15_Sub_PTN_On_Time_TextBox_LostFocus);
                        Off_Step_TextBox[i].LostFocus += new EventHandler(cs15_Sub_PTN_Off_Step_TextBox_LostFocus);
                        Off_Time_TextBox[i].LostFocus += new EventHandler(cs15_Sub_PTN_Off_Time_TextBox_LostFocus);
                        On_Step_TextBox[i].PreviewKeyDown += new PreviewKeyDownEventHandler(cs15_Sub_PTN_On_Step_PreviewKeyDown);
                        On_Time_TextBox[i].PreviewKeyDown += new PreviewKeyDownEventHandler(cs15_Sub_PTN_On_Time_PreviewKeyDown);
                        Off_Step_TextBox[i].PreviewKeyDown += new PreviewKeyDownEventHandler(cs15_Sub_PTN_Off_Step_PreviewKeyDown);
                        Off_Time_TextBox[i].PreviewKeyDown += new PreviewKeyDownEventHandler(cs15_Sub_PTN_Off_Time_PreviewKeyDown);
                    }
                    break;
                case 6://P.Xp1604MNNNN0シリーズ
                case 7://P.ZrUp1604MNNNN0シリーズ
                    //For ver0A
                    ver0A_On_Time_TextBox.PreviewKeyDown += new PreviewKeyDownEventHandler(cs15_Sub_PTN_ver0A_On_Time_TextBox_PreviewKeyDown);
                    ver0A_Off_Time_TextBox.PreviewKeyDown += new PreviewKeyDownEventHandler(cs15_Sub_PTN_ver0A_Off_Time_TextBox_PreviewKeyDown);
                    break;
            }
            // The picture box handlers are attached for every product type, although the picture
            // box starts hidden.
            Time_Signal_PictureBox.MouseDown += new MouseEventHandler(cs15_Time_Signal_PictureBox_MouseDown);
            Time_Signal_PictureBox.MouseEnter += new EventHandler(cs15_Time_Signal_PictureBox_MouseEnter);
            Time_Signal_PictureBox.MouseLeave += new EventHandler(cs15_Time_Signal_PictureBox_MouseLeave);
        }
    }
}
