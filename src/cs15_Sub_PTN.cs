/*
 * Builds and switches one pattern's sub-panel inside the main form's Base_Panel: a titled panel
 * with three switching buttons (settings, STEP, time signal) and a STEP/TIME combo box placed over
 * the STEP button. CreatePanel_Sub_PTN_Panel must run first, because every handler here reads the
 * controls it creates. The combo box moves between a step chart panel and a time chart panel by
 * giving one of them full size and the other zero size. It also moves keyboard tab order to the
 * inputs of the visible view. A left click on a switching button changes only this instance's
 * panel, while a right click first writes the chosen mode into every pattern instance held by the
 * form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ParameterAssistant.Properties;
using System.Windows.Forms.DataVisualization.Charting;


namespace ParameterAssistant
{
    partial class cs15_Sub_PTN
    {
        /// <summary>
        /// Owning form, supplied by the constructor; it provides fonts, Base_Panel, the product
        /// type, the pattern count and the list of all pattern instances.
        /// </summary>
        private Form1 _form1;

        public int sub_num = 0;
        
        public Panel _Panel;
        public Panel Common_Panel;
        public Panel Chart_Panel;

        private LabelEx _Label;
        
        private MyGroupBox [] Common_GroupBox;

        /// <summary>
        /// Label and text box arrays for the common settings; the STEP/TIME handler indexes
        /// Common_TextBox from 0 to 22, so it needs at least 23 elements.
        /// </summary>
        private LabelEx[] Common_Label;
        private TextBoxEx[] Common_TextBox;

        private MaskedTextBoxEx Guarantee_Soak_Time_TextBox;
        
        private ComboBoxEx PV_Start_ComboBox;

        private Chart[] _Chart;
        private Series[] _SeriesLine;
        private ChartArea[] _ChartArea;
        private StripLine[] _Strip_Line;
        private LabelEx[] Chart_Label;
        private LabelEx[] Step_Label;
        private Label SV_Comment_Label;

        /// <summary>
        /// Per-row step inputs; the STEP/TIME handler walks indexes 0 to 20 of all four arrays
        /// together, so each one needs at least 21 elements.
        /// </summary>
        private TextBoxEx[] SV_TextBox;
        private MaskedTextBoxEx[] Time_TextBox;
        private TextBoxEx[] dSV_TextBox;
        private ComboBoxEx[] PID_ComboBox;

        public bool Chart_Panel_Pre_Point_checked_flg = false;

        private bool WheelTarget_Enable_flg = false;
        private bool Key_Escape_Pushed_flg = false;

        private int pre_Step_X_Value = 0;
        private int pre_Step_Y_Value = 0;

        public Button[] Panel_Switching_Button;
        private Panel Start_Panel;
        private Panel Time_Signal_Panel;

        private Label[] Time_Signal_Comment_Label;
        private LabelEx[] Time_Signal_Label;

        /// <summary>
        /// Time-signal on/off inputs; for product types 1 and 3 the handler walks indexes 0 to 7 of
        /// all four arrays, so each one needs at least 8 elements.
        /// </summary>
        private TextBoxEx[] On_Step_TextBox;
        private TextBoxEx[] Off_Step_TextBox;
        private MaskedTextBoxEx[] On_Time_TextBox;
        private MaskedTextBoxEx[] Off_Time_TextBox;
        private Label[] On_Time_Label;
        private Label[] Off_Time_Label;
        private PictureBox Time_Signal_PictureBox;
        /// <summary>
        /// These two boxes, with Time_Signal_PictureBox, are hidden whenever the STEP/TIME view
        /// changes while the product type is 6 or 7.
        /// </summary>
        private MaskedTextBoxEx ver0A_On_Time_TextBox;
        private MaskedTextBoxEx ver0A_Off_Time_TextBox;
        
        public HScrollBar Chart_HScrollBar;

        public Panel Time_Chart_Panel;
        /// <summary>
        /// Selector between the step chart (index 0) and the time chart (index 1); it sits at the
        /// same spot as the STEP switching button and covers it.
        /// </summary>
        public ComboBoxEx Change_STEP_TIME_ComboBox;

        private LabelEx[] Time_Chart_Label;
        private TextBoxEx[] Time_Chart_TextBox;
        private TextBoxEx Time_Chart_Comment_TextBox;
        private CheckBox[] Time_Chart_CheckBox;

        public Chart[] Time_Chart;
        private Series[] Time_SeriesLine;
        private ChartArea[] Time_ChartArea;
        private StripLine[] Time_Strip_Line;

        private int Time_Chart_Total_Time_Value = 0;

        private double Div_Value_for_AxisY_Interval = 1.00;
        
        private int PV_Limit_Abs_length = 0;
        private int PV_Limit_Abs_1st_Value = 0;
        private int tmp_PV_Limit_Abs_1st_Value = 0;

        private int AxisY_Max_Label_Length = 0;
        private int AxisY_Min_Label_Length = 0;
        private int AxisY_Label_Length = 0;

        private double tmp_Clicked_AxisX_Value = 0.0;
        private double tmp_Clicked_AxisY_Value = 0.0;

        private double Clicked_AxisX_Value = 0.0;
        private double Clicked_AxisY_Value = 0.0;

        private double tmp_Y_Wheel_value = 0.0;
        private double Y_Wheel_value = 0.0;

        private int Wheel_Key_Mode = 0;
        private double delta_Wheel_value = 0.0;

        public cs15_Sub_PTN(Form1 form1)
        {
            _form1 = form1;
        }

        /// <summary>
        /// Layout is suspended for the whole build and resumed with false, so the controls are
        /// added without a forced layout pass after each Add.
        /// </summary>
        public void CreatePanel_Sub_PTN_Panel(int num)
        {
            _form1.SuspendLayout();
            _Panel = new Panel();
            // The panel starts at 0x0, just right of the tree view and 67 px down; its real size
            // is set elsewhere.
            _Panel.Location = new Point(_form1.TreeView1.Size.Width - 2, 67);
            _Panel.Size = new Size(0, 0);
            _Panel.BorderStyle = BorderStyle.FixedSingle;
            _Panel.BackColor = Color.White;
            _form1.Base_Panel.Controls.Add(_Panel);

            // Each button's Name is its index "0", "1" or "2". The click handlers parse the first
            // character of that name to get the panel number, so the names must stay single
            // digits.
            Panel_Switching_Button = new Button[3];
            for (int i = 0; i < 3; i++)
            {
                Panel_Switching_Button[i] = new Button();
                Panel_Switching_Button[i].Name = i.ToString("0");
                Panel_Switching_Button[i].FlatStyle = FlatStyle.Flat;
                Panel_Switching_Button[i].FlatAppearance.BorderColor = Color.Black;
                Panel_Switching_Button[i].FlatAppearance.MouseOverBackColor = Color.DodgerBlue;

                switch (i)
                {
                    case 0:
                        Panel_Switching_Button[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                        // _Panel.Width is still 0 here, so the buttons land at X = -330, -220 and
                        // -110. With 100 px widths and a Top|Right anchor, they keep right margins
                        // of 230, 120 and 10 px once the panel grows.
                        Panel_Switching_Button[i].Location = new Point(_Panel.Width - (110 * 3), 10);
                        Panel_Switching_Button[i].Size = new Size(100, 23);
                        Panel_Switching_Button[i].Text = ParameterAssistant.Properties.Resources.id_cs15_Setting;
                        _form1.dummy_txt = "設定";
                        Panel_Switching_Button[i].BackColor = Color.DodgerBlue;
                        _Panel.Controls.Add(Panel_Switching_Button[i]);
                        break;
                    case 1:
                        Panel_Switching_Button[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                        Panel_Switching_Button[i].Location = new Point(_Panel.Width - (110 * 2), 10);
                        Panel_Switching_Button[i].Size = new Size(100, 23);
                        Panel_Switching_Button[i].Text = "STEP";
                        Panel_Switching_Button[i].BackColor = Color.White;
                        _Panel.Controls.Add(Panel_Switching_Button[i]);
                        break;
                    case 2:
                        Panel_Switching_Button[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                        Panel_Switching_Button[i].Location = new Point(_Panel.Width - (110 * 1), 10);
                        Panel_Switching_Button[i].Size = new Size(100, 23);
                        Panel_Switching_Button[i].Text = "Time_Signal";
                        Panel_Switching_Button[i].BackColor = Color.White;
                        _Panel.Controls.Add(Panel_Switching_Button[i]);
                        break;
                }

                // FlatStyle is set again after the switch, with the same value given before it.
                Panel_Switching_Button[i].FlatStyle = FlatStyle.Flat;
                Panel_Switching_Button[i].Anchor = (AnchorStyles.Top | AnchorStyles.Right);
                Panel_Switching_Button[i].TabStop = false;
            }


            Change_STEP_TIME_ComboBox = new ComboBoxEx();
            Change_STEP_TIME_ComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            Change_STEP_TIME_ComboBox.Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
            // Same position and size as button 1. BringToFront below puts the combo box above the
            // STEP button so it hides that button.
            Change_STEP_TIME_ComboBox.Location = new Point(_Panel.Width - (110*2), 10);
            Change_STEP_TIME_ComboBox.Size = new Size(100, 23);
            Change_STEP_TIME_ComboBox.ItemHeight = 17;
            Change_STEP_TIME_ComboBox.FlatStyle = FlatStyle.Flat;
            Change_STEP_TIME_ComboBox.BorderColor = Color.Black;
            Change_STEP_TIME_ComboBox.BorderStyle = ButtonBorderStyle.Solid;
            Change_STEP_TIME_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            // The leading spaces in these items indent the text, because the owner-draw handler
            // draws each string from the left edge of its bounds.
            Change_STEP_TIME_ComboBox.Items.Add("     STEP");
            Change_STEP_TIME_ComboBox.Items.Add("     TIME");
            // The initial index is set before SelectedIndexChanged is subscribed further down.
            // Because of this order, the handler does not run while Chart_Panel, Time_Chart_Panel
            // and the input arrays are still unset.
            Change_STEP_TIME_ComboBox.SelectedIndex = 0;
            Change_STEP_TIME_ComboBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            Change_STEP_TIME_ComboBox.TabStop = false;
            _Panel.Controls.Add(Change_STEP_TIME_ComboBox);
            Change_STEP_TIME_ComboBox.BringToFront();


            // Panel title
            {
                _Label = new LabelEx();
                _Label.Location = new Point(10, 10);
                _Label.Size = new Size(250, 25);
                _Label.Font = new Font(_form1.Title_Font, _form1.Title_Font_Size, FontStyle.Bold);
                _Label.BorderStyle = BorderStyle.FixedSingle;
                _Label.TextAlign = ContentAlignment.TopCenter;
                _Panel.Controls.Add(_Label);
            }
            // Every handler is attached only after all the controls exist, so no event can reach a
            // handler while a control is still null.
            Change_STEP_TIME_ComboBox.DrawItem += new DrawItemEventHandler(Change_STEP_TIME_ComboBox_DrawItem);
            Panel_Switching_Button[0].Click += new EventHandler(cs15_Sub_PTN_Panel_Switching_Button_Click);
            Panel_Switching_Button[1].Click += new EventHandler(cs15_Sub_PTN_Panel_Switching_Button_Click);
            Panel_Switching_Button[2].Click += new EventHandler(cs15_Sub_PTN_Panel_Switching_Button_Click);
            Panel_Switching_Button[0].MouseDown += new MouseEventHandler(Panel_Switching_Button_MouseDown);
            Panel_Switching_Button[1].MouseDown += new MouseEventHandler(Panel_Switching_Button_MouseDown);
            Panel_Switching_Button[2].MouseDown += new MouseEventHandler(Panel_Switching_Button_MouseDown);
            Change_STEP_TIME_ComboBox.SelectedIndexChanged += new EventHandler(cs15_Change_STEP_TIME_ComboBox_SelectedIndexChanged);
            Change_STEP_TIME_ComboBox.MouseDown += new MouseEventHandler(Change_STEP_TIME_ComboBox_MouseDown);
            _form1.ResumeLayout(false);
        }

        /// <summary>
        /// Draws each entry itself, as OwnerDrawFixed requires. The text is centred vertically in
        /// the item bounds. For example, bounds 17 px high with text measuring 15 px gives an
        /// offset of (17 - 15) / 2 = 1 px.
        /// </summary>
        private void Change_STEP_TIME_ComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            ComboBox comboBox = (ComboBox)sender;

            //テキストを描く
            string s = (e.Index > -1 ? comboBox.Items[e.Index].ToString() : comboBox.Text);
            Brush b = new SolidBrush(e.ForeColor);
            float h = (e.Bounds.Height - e.Graphics.MeasureString(s, comboBox.Font).Height) / 2;

            e.Graphics.DrawString(s, comboBox.Font, b, e.Bounds.X, e.Bounds.Y + h);
            // The brush is created for each draw call and disposed right after use, so repainting
            // does not leak GDI handles.
            b.Dispose();

            //フォーカス枠を描く
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Left click: turns the button's single-digit name into a panel number and switches only
        /// this instance, leaving the other patterns' _Panel_Mode unchanged.
        /// </summary>
        private void cs15_Sub_PTN_Panel_Switching_Button_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            int panel_number = int.Parse(_form1.Get_SubString(btn.Name, 0, 1));
            Sub_PTN_Panel_Switching_Work(panel_number);
        }

        /// <summary>
        /// Both branches reset the same tab stops but point them at opposite views. Common settings
        /// lose tab stops in both views. The step rows take tab focus only in STEP, and the time
        /// chart inputs only in TIME.
        /// </summary>
        private void cs15_Change_STEP_TIME_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

            switch (Change_STEP_TIME_ComboBox.SelectedIndex)
            {
                case 0:
                    // STEP
                    {
                        // The view being shown gets the form width minus 213 and a height of 559;
                        // the other view is set to 0x0 so that it takes no visible space.
                        Chart_Panel.Size = new Size(_form1.Width - 213, 559);
                        Time_Chart_Panel.Size = new Size(0, 0);

                        for (int i = 0; i < 23; i++)
                        {
                            Common_TextBox[i].TabStop = false;
                        }
                        PV_Start_ComboBox.TabStop = false; ;
                        Guarantee_Soak_Time_TextBox.TabStop = false;

                        for (int i = 0; i < 21; i++)
                        {
                            SV_TextBox[i].TabStop = true;
                            Time_TextBox[i].TabStop = true;
                            dSV_TextBox[i].TabStop = true;
                            PID_ComboBox[i].TabStop = true;
                        }
                        Time_Chart_Comment_TextBox.TabStop = false;
                        Time_Chart_CheckBox[0].TabStop = false;
                        Time_Chart_CheckBox[1].TabStop = false;
                        Time_Chart_TextBox[0].TabStop = false;
                        Time_Chart_TextBox[1].TabStop = false;

                        // Product types 0, 2, 4 and 5, and any other value, change nothing more
                        // here. Types 1 and 3 remove the eight time-signal rows from tab order,
                        // and types 6 and 7 hide the picture box and the two ver0A boxes.
                        switch (_form1.cs51_ProductType_Value)
                        {
                            case 0:
                            case 2:
                                break;
                            case 1:
                            case 3:
                                for (int i = 0; i < 8; i++)
                                {
                                    On_Step_TextBox[i].TabStop = false;
                                    On_Time_TextBox[i].TabStop = false;
                                    Off_Step_TextBox[i].TabStop = false;
                                    Off_Time_TextBox[i].TabStop = false;
                                }
                                break;
                            case 4:
                            case 5:
                                break;
                            case 6:
                            case 7:
                                Time_Signal_PictureBox.Visible = false;
                                ver0A_On_Time_TextBox.Visible = false;
                                ver0A_Off_Time_TextBox.Visible = false;
                                break;
                        }
                        break;
                    }

                case 1:
                    // TIME
                    {
                        Chart_Panel.Size = new Size(0, 0);
                        // Mirror of the STEP case: the time chart panel gets the full size and the
                        // step chart panel collapses to 0x0.
                        Time_Chart_Panel.Size = new Size(_form1.Width - 213, 559);

                        for (int i = 0; i < 23; i++)
                        {
                            Common_TextBox[i].TabStop = false;
                        }
                        PV_Start_ComboBox.TabStop = false; ;
                        Guarantee_Soak_Time_TextBox.TabStop = false;

                        for (int i = 0; i < 21; i++)
                        {
                            SV_TextBox[i].TabStop = false;
                            Time_TextBox[i].TabStop = false;
                            dSV_TextBox[i].TabStop = false;
                            PID_ComboBox[i].TabStop = false;
                        }
                        Time_Chart_Comment_TextBox.TabStop = true;
                        Time_Chart_CheckBox[0].TabStop = true;
                        Time_Chart_CheckBox[1].TabStop = true;
                        Time_Chart_TextBox[0].TabStop = true;
                        Time_Chart_TextBox[1].TabStop = true;

                        switch (_form1.cs51_ProductType_Value)
                        {
                            case 0:
                            case 2:
                                break;
                            case 1:
                            case 3:
                                for (int i = 0; i < 8; i++)
                                {
                                    On_Step_TextBox[i].TabStop = false;
                                    On_Time_TextBox[i].TabStop = false;
                                    Off_Step_TextBox[i].TabStop = false;
                                    Off_Time_TextBox[i].TabStop = false;
                                }
                                break;
                            case 4:
                            case 5:
                                break;
                            case 6:
                            case 7:
                                Time_Signal_PictureBox.Visible = false;
                                ver0A_On_Time_TextBox.Visible = false;
                                ver0A_Off_Time_TextBox.Visible = false;
                                break;
                        }
                        // The chart is drawn only after the panel sizes and tab stops are set, and
                        // the strip lines are refreshed after the chart is shown.
                        Show_Time_Chart();
                        Refresh_Time_Strip_Line();
                        break;
                    }
            }
        }

        /// <summary>
        /// Focus is first moved to Base_Panel and then given back to the combo box, so the combo
        /// box ends up focused again once its list closes.
        /// </summary>
        private void cs15_Change_STEP_TIME_ComboBox_DropDownClosed(object sender, EventArgs e)
        {
            _form1.Base_Panel.Focus();
            Change_STEP_TIME_ComboBox.Focus();
        }

        /// <summary>
        /// This handler acts only on a right press; the left-click path is the Click handler. The
        /// chosen panel number is first stored as _Panel_Mode in each pattern instance from 0 to
        /// cs14_MAX_Number_of_Pattern_Value - 1, so the form's list must hold at least that many
        /// entries. After that, only this instance's panel is switched.
        /// </summary>
        private void Panel_Switching_Button_MouseDown(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
            int panel_number = int.Parse(_form1.Get_SubString(btn.Name, 0, 1));
            if (e.Button == MouseButtons.Right)
            {
                for (int i = 0; i < _form1.cs14_MAX_Number_of_Pattern_Value; i++)
                {
                    _form1.cs15_Sub_PTN[i]._Panel_Mode = panel_number;
                }
                Sub_PTN_Panel_Switching_Work(panel_number);
            }
        }

        /// <summary>
        /// Right-clicking the STEP/TIME combo box sets mode 1 in every pattern instance and then
        /// switches this instance to panel 1. Mode 1 is the panel number that the STEP button
        /// carries.
        /// </summary>
        private void Change_STEP_TIME_ComboBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                for (int i = 0; i < _form1.cs14_MAX_Number_of_Pattern_Value; i++)
                {
                    _form1.cs15_Sub_PTN[i]._Panel_Mode = 1;
                }
                Sub_PTN_Panel_Switching_Work(1);
            }
        }
    }
}
