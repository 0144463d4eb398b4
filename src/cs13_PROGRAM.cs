/*
 * Builds and drives a WinForms panel on Form1 where the user edits two things per pattern: its
 * number of steps and a time-chart comment. The panel is a grid with one row per pattern number
 * and a CH1 and a CH2 column. CreatePanel_PROGRAM must run first: it creates the panel, 28 labels,
 * 40 step boxes and one comment box per pattern slot up to cs14_MAX_Number_of_Pattern_Value, loads
 * comment text from Form1's pattern records and wires every handler. Initialize_PROGRAM then
 * fills, colours and enables the step boxes. All shared state lives in Form1, and patterns are
 * stored contiguously, CH1's first and CH2's after them, so the handlers convert between a box's
 * row and column and a pattern index. LostFocus handlers write edits back, and PreviewKeyDown
 * handlers move focus around the grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ParameterAssistant
{
    /// <summary>
    /// Owns no data of its own beyond the controls it creates; every value shown or edited is read
    /// from or written to the Form1 instance passed in.
    /// </summary>
    class cs13_PROGRAM
    {
        /// <summary>
        /// Form whose fields supply fonts, colours, pattern counts, the input mode and the pattern
        /// records this panel edits.
        /// </summary>
        private Form1 _form1;

        /// <summary>
        /// Container for all controls of this screen. It is added to Form1.Base_Panel with zero
        /// size, so the resize handler lays out the width-dependent controls whenever something
        /// else sizes it.
        /// </summary>
        public Panel _Panel;

        /// <summary>
        /// Twenty-eight labels by fixed index: 0 title, 1 step-count header, 2 pattern-number
        /// header, 3 to 22 row numbers, 23 and 24 CH1/CH2 step headers, 25 comment header, 26 and
        /// 27 CH1/CH2 comment headers.
        /// </summary>
        private LabelEx[] _Label;

        /// <summary>
        /// Forty step-count boxes: indices 0 to 19 form the CH1 column and 20 to 39 the CH2 column,
        /// one per row. Each box's Name is its index as two digits, which the handlers parse back
        /// into the index.
        /// </summary>
        private TextBoxEx[] Step_Number_Text;

        /// <summary>
        /// One comment box per pattern slot, indexed directly by pattern index. Boxes below the CH1
        /// pattern count sit in the left comment column, and the rest sit in the right one.
        /// </summary>
        private TextBoxEx[] Time_Chart_Comment_Text;

        /// <summary>
        /// Only stores the form. No controls exist until CreatePanel_PROGRAM is called, so neither
        /// the handlers nor Initialize_PROGRAM may run before that.
        /// </summary>
        public cs13_PROGRAM(Form1 form1)
        {
            _form1 = form1;
        }

        /// <summary>
        /// Creates every control of this screen in one pass. Positions follow an 18-pixel row pitch
        /// starting at y = 93, so label row i + 3, step boxes i and i + 20, and the comment box for
        /// that row line up horizontally. Event handlers are attached only after all three arrays
        /// are filled, because the handlers index into all of them.
        /// </summary>
        public void CreatePanel_PROGRAM()
        {

            _Panel = new System.Windows.Forms.Panel();
            // Places the panel just right of Form1's tree view, overlapping it by 2 pixels, at a
            // fixed top of 67.
            _Panel.Location = new System.Drawing.Point(_form1.TreeView1.Size.Width - 2, 67);
            // Starts at zero size; the width-dependent layout in the SizeChanged handler runs once
            // the panel is given a real size.
            _Panel.Size = new System.Drawing.Size(0, 0);
            _Panel.BorderStyle = BorderStyle.FixedSingle;
            _Panel.BackColor = Color.Gainsboro;
            _form1.Base_Panel.Controls.Add(_Panel);

            // The switch below gives each of the 28 indices its own geometry and style; the index
            // meanings are listed on the field.
            _Label = new LabelEx[28];

            for (int i = 0; i < 28; i++)
            {
                _Label[i] = new LabelEx();

                switch (i)
                {
                    // PROGRAM
                    case (0):
                        _Label[i].Location = new Point(15, 10);
                        _Label[i].Size = new Size(321, 25);
                        // Title label is the only label using Form1's title font; its width is
                        // recomputed from the panel width on every resize.
                        _Label[i].Font = new Font(_form1.Title_Font, _form1.Title_Font_Size, FontStyle.Bold);
                        _Label[i].BorderStyle = BorderStyle.FixedSingle;
                        _Label[i].TextAlign = ContentAlignment.TopCenter;
                        _Label[i].BackColor = Color.White;
                        _Panel.Controls.Add(_Label[i]);
                        break;

                    // ステップ数表示
                    case (1):
                        _Label[i].Location = new Point(15, 45);
                        _Label[i].Size = new Size(199, 19);
                        _Label[i].BorderStyle = BorderStyle.FixedSingle;
                        _Label[i].TextAlign = ContentAlignment.MiddleCenter;
                        _Label[i].BackColor = _form1.lbl_Color;
                        _Panel.Controls.Add(_Label[i]);
                        break;

                    // パターン番号
                    case (2):
                        // Column headers are drawn without a border and underlined, unlike the
                        // boxed row-number labels.
                        _Label[i].Font = new Font(_form1.Param_Font, 9, FontStyle.Underline);
                        _Label[i].Location = new Point(15, 72);
                        _Label[i].Size = new Size(91, 19);
                        _Label[i].TextAlign = ContentAlignment.MiddleCenter;
                        _Panel.Controls.Add(_Label[i]);
                        break;

                    // パターン番号(1～20)
                    case (3):
                    case (4):
                    case (5):
                    case (6):
                    case (7):
                    case (8):
                    case (9):
                    case (10):
                    case (11):
                    case (12):
                    case (13):
                    case (14):
                    case (15):
                    case (16):
                    case (17):
                    case (18):
                    case (19):
                    case (20):
                    case (21):
                    case (22):
                        // Row-number labels start one row below the header. Example: i = 3 gives y
                        // = 75 + 1 * 18 = 93, the same y as step box 0, and i = 22 gives 75 + 20 *
                        // 18 = 435, the same y as step box 19.
                        _Label[i].Location = new Point(15, 75 + ((i - 2) * 18));
                        _Label[i].Size = new Size(91, 19);
                        _Label[i].TextAlign = ContentAlignment.MiddleCenter;
                        _Label[i].BorderStyle = BorderStyle.FixedSingle;
                        _Label[i].BackColor = _form1.lbl_Color;
                        _Panel.Controls.Add(_Label[i]);
                        break;

                    // CH1
                    case (23):
                        _Label[i].Font = new Font(_form1.Param_Font, 9, FontStyle.Underline);
                        _Label[i].Location = new Point(115, 72);
                        _Label[i].Size = new Size(50, 19);
                        _Label[i].TextAlign = ContentAlignment.MiddleCenter;
                        _Panel.Controls.Add(_Label[i]);
                        break;

                    // CH2
                    case (24):
                        _Label[i].Font = new Font(_form1.Param_Font, 9, FontStyle.Underline);
                        _Label[i].Location = new Point(164, 72);
                        _Label[i].Size = new Size(50, 19);
                        _Label[i].TextAlign = ContentAlignment.MiddleCenter;
                        _Panel.Controls.Add(_Label[i]);
                        // The CH2 headers are enabled only in input mode 3, the only mode in which
                        // the right-hand arrow keys and the CH2 index mapping in the handlers are
                        // used.
                        if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
                        {
                            _Label[i].Enabled = true;
                        }
                        else
                        {
                            _Label[i].Enabled = false;
                        }
                        break;

                    // Time画面コメント
                    case (25):
                        // Comment header starts at x = 235, the left edge of the comment columns;
                        // its width is set later from the panel width.
                        _Label[i].Location = new Point(235, 45);
                        _Label[i].Size = new Size(91, 19);
                        _Label[i].BorderStyle = BorderStyle.FixedSingle;
                        _Label[i].TextAlign = ContentAlignment.MiddleCenter;
                        _Panel.Controls.Add(_Label[i]);
                        break;

                    // CH1
                    case (26):
                        _Label[i].Font = new Font(_form1.Param_Font, 9, FontStyle.Underline);
                        _Label[i].Location = new Point(235, 72);
                        _Label[i].Size = new Size(91, 19);
                        _Label[i].TextAlign = ContentAlignment.MiddleCenter;
                        _Panel.Controls.Add(_Label[i]);
                        break;

                    // CH2
                    case (27):
                        _Label[i].Font = new Font(_form1.Param_Font, 9, FontStyle.Underline);
                        _Label[i].Location = new Point(326, 72);
                        _Label[i].Size = new Size(91, 19);
                        _Label[i].TextAlign = ContentAlignment.MiddleCenter;
                        _Panel.Controls.Add(_Label[i]);
                        // Same enable rule as the CH2 step header: only input mode 3 enables it.
                        if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
                        {
                            _Label[i].Enabled = true;
                        }
                        else
                        {
                            _Label[i].Enabled = false;
                        }
                        break;

                }
            }

            // Each of these lines also writes a string to Form1.dummy_txt, so after these three
            // lines that field holds the last one assigned.
            _Label[1].Text = Properties.Resources.id_cs13_Show_Step_Number; _form1.dummy_txt = "ステップ数表示";
            _Label[2].Text = Properties.Resources.id_cs13_Pattern_Number; _form1.dummy_txt = "パターン番号";
            _Label[23].Text = "CH1";
            _Label[24].Text = "CH2";
            _Label[25].Text = Properties.Resources.id_cs13_Time_Chart_Comment; _form1.dummy_txt = "Time画面コメント";
            _Label[26].Text = "CH1";
            _Label[27].Text = "CH2";
            // Numbers the row labels 1, 2, 3 and so on, starting at label 3. Only the first
            // cs14_MAX_Number_of_Pattern_Value rows get a number; any later row label keeps empty
            // text.
            for (int i = 0; i < _form1.cs14_MAX_Number_of_Pattern_Value; i++)
            {
                _Label[i + 3].Text = (i + 1).ToString();
            }

            // Both loops below fill this array: the first builds the CH1 column and the second the
            // CH2 column, so every one of the 40 slots exists before handlers are attached to all
            // 40.
            Step_Number_Text = new TextBoxEx[40];

            for (int i = 0; i < 20; i++)
            {
                Step_Number_Text[i] = new TextBoxEx();
                // The two-digit name ("00" to "19" here) is the only link from a box back to its
                // array index in the LostFocus and PreviewKeyDown handlers.
                Step_Number_Text[i].Name = i.ToString("00");
                Step_Number_Text[i].AutoSize = false;
                Step_Number_Text[i].TextAlign = HorizontalAlignment.Center;
                Step_Number_Text[i].BorderStyle = BorderStyle.FixedSingle;
                // CH1 step column at x = 115, row i at y = 93 + 18i.
                Step_Number_Text[i].Location = new Point(115, 93 + (i * 18));
                Step_Number_Text[i].Size = new Size(50, 19);
                Step_Number_Text[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                _Panel.Controls.Add(Step_Number_Text[i]);
            }

            for (int i = 20; i < 40; i++)
            {
                Step_Number_Text[i] = new TextBoxEx();
                Step_Number_Text[i].Name = i.ToString("00");
                Step_Number_Text[i].AutoSize = false;
                Step_Number_Text[i].TextAlign = HorizontalAlignment.Center;
                Step_Number_Text[i].BorderStyle = BorderStyle.FixedSingle;
                // CH2 step column at x = 164, directly right of the 50-pixel CH1 column with a
                // 1-pixel overlap; box 20 lands on the same row as box 0.
                Step_Number_Text[i].Location = new Point(164, 93 + ((i - 20) * 18));
                Step_Number_Text[i].Size = new Size(50, 19);
                Step_Number_Text[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                _Panel.Controls.Add(Step_Number_Text[i]);
            }

            // Sized to the maximum pattern count, so comment box indices and pattern indices
            // coincide; the two loops below together cover indices 0 up to that maximum.
            Time_Chart_Comment_Text = new TextBoxEx[_form1.cs14_MAX_Number_of_Pattern_Value];

            // Comment boxes for CH1 patterns, 0 to the CH1 pattern count minus 1, go in the left
            // comment column, one per row. No size is set here; the resize handler sets their
            // width.
            for (int i = 0; i < _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern; i++)
            {
                Time_Chart_Comment_Text[i] = new TextBoxEx();
                Time_Chart_Comment_Text[i].Name = i.ToString("00");
                Time_Chart_Comment_Text[i].AutoSize = false;
                Time_Chart_Comment_Text[i].Location = new Point(235, 93 + (i * 18));
                Time_Chart_Comment_Text[i].Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
                Time_Chart_Comment_Text[i].TextAlign = HorizontalAlignment.Center;
                Time_Chart_Comment_Text[i].BorderStyle = BorderStyle.FixedSingle;
                Time_Chart_Comment_Text[i].BackColor = Color.LemonChiffon;
                // Loads the stored comment so the box starts showing the pattern's current text.
                Time_Chart_Comment_Text[i].Text = _form1.cs15_Sub_PTN[i].Time_Chart_Comment_Text;
                _Panel.Controls.Add(Time_Chart_Comment_Text[i]);
            }

            // Comment boxes for CH2 patterns restart at the top row. Example: with 5 CH1 patterns,
            // pattern 5 is placed at y = 93 + (5 - 5) * 18 = 93, beside CH1 pattern 0.
            for (int i = _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern; i < _form1.cs14_MAX_Number_of_Pattern_Value; i++)
            {
                Time_Chart_Comment_Text[i] = new TextBoxEx();
                Time_Chart_Comment_Text[i].Name = i.ToString("00");
                Time_Chart_Comment_Text[i].AutoSize = false;
                // The x of 495 and width of 250 are only starting values; the resize handler moves
                // these boxes to sit right of comment box 0.
                Time_Chart_Comment_Text[i].Location = new Point(495, 93 + ((i - _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern) * 18));
                Time_Chart_Comment_Text[i].Size = new Size(250, 19);
                Time_Chart_Comment_Text[i].TextAlign = HorizontalAlignment.Center;
                Time_Chart_Comment_Text[i].BorderStyle = BorderStyle.FixedSingle;
                Time_Chart_Comment_Text[i].BackColor = Color.LemonChiffon;
                Time_Chart_Comment_Text[i].Text = _form1.cs15_Sub_PTN[i].Time_Chart_Comment_Text;
                _Panel.Controls.Add(Time_Chart_Comment_Text[i]);
            }

            // Subscribed after all controls exist, since the handler resizes labels and comment
            // boxes by index.
            _Panel.SizeChanged += new EventHandler(cs13_PROGRAM_Panel_SizeChanged);

            // All 40 step boxes share one handler pair; the handler tells them apart only by each
            // box's Name.
            for (int i = 0; i < 40; i++) { Step_Number_Text[i].LostFocus += new EventHandler(cs13_PROGRAM_Step_Number_Text_LostFocus); }
            for (int i = 0; i < 40; i++) { Step_Number_Text[i].PreviewKeyDown += new PreviewKeyDownEventHandler(cs13_PROGRAM_Step_Number_Text_PreviewKeyDown); }

            // Attaches both comment handlers to every comment slot, so every slot below the
            // maximum pattern count must have been created by the two loops above.
            for (int i = 0; i < _form1.cs14_MAX_Number_of_Pattern_Value; i++)
            {
                Time_Chart_Comment_Text[i].LostFocus += new EventHandler(cs13_PROGRAM_Time_Chart_Comment_Text_LostFocus);
            }
            for (int i = 0; i < _form1.cs14_MAX_Number_of_Pattern_Value; i++) { Time_Chart_Comment_Text[i].PreviewKeyDown += new PreviewKeyDownEventHandler(cs13_PROGRAM_Time_Chart_Comment_Text_PreviewKeyDown); }
        }

        /// <summary>
        /// Splits the width right of x = 235 into two equal comment columns and lays out the
        /// comment headers and boxes to match. The split between CH1 and CH2 boxes uses the current
        /// CH1 pattern count each time the panel is resized.
        /// </summary>
        private void cs13_PROGRAM_Panel_SizeChanged(object sender, EventArgs e)
        {
            // The title keeps an 18-pixel margin on each side of its x = 15 position.
            _Label[0].Size = new Size(_Panel.Width - 36, 25);
            _Label[25].Size = new Size(_Panel.Width - 235 - 21, 19);
            // Each comment column is half the width right of x = 235, minus 10. Example: panel
            // width 600 gives (600 - 235) / 2 - 10 = 172.
            _Label[26].Size = new Size((_Panel.Width - 235) / 2 - 10, _Label[26].Size.Height);
            // The CH2 comment header starts where the CH1 header ends, minus 1 so their borders
            // overlap. With the example above that is 235 + 172 - 1 = 406.
            _Label[27].Location = new Point(_Label[26].Location.X + _Label[26].Size.Width - 1, _Label[27].Location.Y);
            _Label[27].Size = new Size((_Panel.Width - 235) / 2 - 10, _Label[27].Size.Height);
            
            // Only widths change for CH1 comment boxes; their x stays at 235 from creation.
            for (int i = 0; i < _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern; i++)
            {
                Time_Chart_Comment_Text[i].Size = new Size((_Panel.Width - 235) / 2 - 10, 19);
            }
            for (int i = _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern; i < _form1.cs14_MAX_Number_of_Pattern_Value; i++)
            {
                // Each CH2 comment box is placed right of comment box 0, so the right column
                // follows the new left-column width. Rows restart at the top for the first CH2
                // pattern, as at creation.
                Time_Chart_Comment_Text[i].Location = new Point(Time_Chart_Comment_Text[0].Location.X + Time_Chart_Comment_Text[0].Width - 1, 93 + ((i - _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern) * 18));
                Time_Chart_Comment_Text[i].Size = new Size((_Panel.Width - 235) / 2 - 10, 19);
            }

        }

        /// <summary>
        /// Commits a typed step count to the pattern behind the box, adjusts that pattern's start
        /// and loop steps to stay consistent, then rewrites the box from the stored value. The
        /// rewrite means non-numeric or out-of-range input is replaced by the previous count.
        /// </summary>
        private void cs13_PROGRAM_Step_Number_Text_LostFocus(object sender, EventArgs e)
        {
            int Num_step;
            int n;

            // Below input mode 3 the box index is used as the pattern index unchanged.
            if ( _form1.cs01_RadioButton_SelectIndex_Input < 3 )
            {
                n = int.Parse(((TextBoxEx)sender).Name);
            }
            else
            {
                // In mode 3, CH1 boxes map one-to-one to patterns, while CH2 box 20 + j maps to
                // pattern (CH1 count) + j.
                if (int.Parse(((TextBoxEx)sender).Name) < _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern)
                {
                    n = int.Parse(((TextBoxEx)sender).Name);
                }
                else
                {
                    // Example: with 5 CH1 patterns, box 22 gives 22 - (20 - 5) = 7, which is CH2's
                    // third pattern, index 5 + 2.
                    n = int.Parse(((TextBoxEx)sender).Name) - (20 - _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern);
                }
            }

            // Parsing is done on the box found by its own name, not by the mapped index n, so the
            // text read is always the edited box's.
            if (int.TryParse(Step_Number_Text[int.Parse(((TextBoxEx)sender).Name)].Text, out Num_step))
            {
                // The value returned for pattern n is kept on Form1 and used as the inclusive
                // upper limit for the new count.
                _form1.cs15_Remaining_Number_of_Step_Value = _form1.Remaining_Number_of_Step_Value(n, n);
                // Counts outside 0 to that limit are ignored, leaving the stored record unchanged.
                if (Num_step >= 0 && Num_step <= _form1.cs15_Remaining_Number_of_Step_Value)
                {
                    // A pattern going from zero steps to some steps gets start step 1, and a
                    // pattern set to zero steps gets start step 0; otherwise the start step is
                    // kept.
                    if (_form1.cs15_Sub_PTN[n].TextBox_Value_Number_Of_Step == 0 && Num_step > 0)
                    {
                        _form1.cs15_Sub_PTN[n].TextBox_Value_Start_Step = 1;
                    }
                    else if (Num_step == 0)
                    {
                        _form1.cs15_Sub_PTN[n].TextBox_Value_Start_Step = 0;
                    }
                    _form1.cs15_Sub_PTN[n].TextBox_Value_Number_Of_Step = Num_step;
                    // With fewer than two steps the loop range collapses to step 1 to 1.
                    if (_form1.cs15_Sub_PTN[n].TextBox_Value_Number_Of_Step < 2)
                    {
                        _form1.cs15_Sub_PTN[n].TextBox_Value_Step_Loop_Start_step = 1;
                        _form1.cs15_Sub_PTN[n].TextBox_Value_Step_Loop_End_step = 1;
                    }
                    else
                    {
                        // Otherwise each loop bound is pulled back inside the new count: a start
                        // past the end resets to 1, and an end past the end drops to the count.
                        // Example: count 4 with loop 6 to 9 becomes loop 1 to 4.
                        if (_form1.cs15_Sub_PTN[n].TextBox_Value_Step_Loop_Start_step > _form1.cs15_Sub_PTN[n].TextBox_Value_Number_Of_Step)
                        {
                            _form1.cs15_Sub_PTN[n].TextBox_Value_Step_Loop_Start_step = 1;
                        }
                        if (_form1.cs15_Sub_PTN[n].TextBox_Value_Step_Loop_End_step > _form1.cs15_Sub_PTN[n].TextBox_Value_Number_Of_Step)
                        {
                            _form1.cs15_Sub_PTN[n].TextBox_Value_Step_Loop_End_step = _form1.cs15_Sub_PTN[n].TextBox_Value_Number_Of_Step;
                        }
                    }
                }
            }
            // Shows the stored count back in the box; this runs even when parsing or the range
            // check failed.
            if (_form1.cs01_RadioButton_SelectIndex_Input < 3)
            {
                if (n < _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern)
                {
                    Step_Number_Text[n].Text = _form1.cs15_Sub_PTN[n].TextBox_Value_Number_Of_Step.ToString();
                }
            }
            else
            {
                if (n < _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern)
                {
                    Step_Number_Text[n].Text = _form1.cs15_Sub_PTN[n].TextBox_Value_Number_Of_Step.ToString();
                }
                else
                {
                    // Inverse of the mapping above: pattern n is shown in box n + (20 - CH1
                    // count). Example: with 5 CH1 patterns, pattern 7 maps to box 22.
                    Step_Number_Text[(n + (20 - _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern))].Text = _form1.cs15_Sub_PTN[n].TextBox_Value_Number_Of_Step.ToString();
                }
            }

        }

        /// <summary>
        /// Keyboard handling for step boxes, skipped entirely while Shift is held. Up and Down move
        /// within the grid, and Left and Right move between CH1 and CH2 only in input mode 3.
        /// </summary>
        private void cs13_PROGRAM_Step_Number_Text_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            int i;
            // The box index comes from the first two characters of the box's name.
            i = int.Parse(_form1.Get_SubString(((TextBoxEx)sender).Name, 0, 2));

            if (e.Shift == false)
            {
                switch (e.KeyCode)
                {
                    // F2
                    case (Keys.F2):

                        // F2 puts the caret after the last character.
                        Step_Number_Text[i].SelectionStart = Step_Number_Text[i].TextLength;

                        break;


                    case (Keys.Escape):
                        break;

                    // Moves focus off the box and back so that its LostFocus handler runs and
                    // commits the typed value while the user stays in the same box.
                    case (Keys.Return):
                        _form1.Base_Panel.Focus();
                        Step_Number_Text[i].Focus();
                        break;

                    // Down
                    case (Keys.Down):
                        switch (i)
                        {
                            case (0):
                            case (1):
                            case (2):
                            case (3):
                            case (4):
                            case (5):
                            case (6):
                            case (7):
                            case (8):
                            case (9):
                            case (10):
                            case (11):
                            case (12):
                            case (13):
                            case (14):
                            case (15):
                            case (16):
                            case (17):
                            case (18):
                            case (19):
                            case (20):
                            case (21):
                            case (22):
                            case (23):
                            case (24):
                            case (25):
                            case (26):
                            case (27):
                            case (28):
                            case (29):
                            case (30):
                            case (31):
                            case (32):
                            case (33):
                            case (34):
                            case (35):
                            case (36):
                            case (37):
                            case (38):
                            case (39):
                                // Down stops at the last CH1 row in use; otherwise focus moves to
                                // the next box index.
                                if (i == (_form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern - 1))
                                {
                                }
                                else
                                {
                                    if (_form1.cs01_RadioButton_SelectIndex_Input < 3)
                                    {
                                        Step_Number_Text[i + 1].Focus();
                                    }
                                    else
                                    {
                                        // In mode 3 the current box is mapped to its pattern
                                        // index, and the move happens only if that is not the last
                                        // pattern. Example: with 5 CH1 patterns and 8 in total,
                                        // box 22 maps to 7, so Down does nothing there.
                                        if (i - (20 - _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern) < _form1.cs14_MAX_Number_of_Pattern_Value - 1)
                                        {
                                            Step_Number_Text[i + 1].Focus();
                                        }
                                    }
                                }

                                break;
                        }
                        break;

                    // Up
                    case (Keys.Up):
                        // Box 0 has no case here, so Up does nothing on the top CH1 row.
                        switch (i)
                        {
                            case (1):
                            case (2):
                            case (3):
                            case (4):
                            case (5):
                            case (6):
                            case (7):
                            case (8):
                            case (9):
                            case (10):
                            case (11):
                            case (12):
                            case (13):
                            case (14):
                            case (15):
                            case (16):
                            case (17):
                            case (18):
                            case (19):
                            case (20):
                            case (21):
                            case (22):
                            case (23):
                            case (24):
                            case (25):
                            case (26):
                            case (27):
                            case (28):
                            case (29):
                            case (30):
                            case (31):
                            case (32):
                            case (33):
                            case (34):
                            case (35):
                            case (36):
                            case (37):
                            case (38):
                            case (39):
                            case (40):
                                if (_form1.cs01_RadioButton_SelectIndex_Input < 3)
                                {
                                    Step_Number_Text[i - 1].Focus();
                                }
                                else
                                {
                                    // The expression reduces to i == 20, so in mode 3 Up stops at
                                    // the top CH2 row instead of jumping into the CH1 column.
                                    if (i == (_form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern + (20 - _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern)))
                                    {
                                    }
                                    else
                                    {
                                        Step_Number_Text[i - 1].Focus();
                                    }
                                }
                                break;
                        }
                        break;

                    // Right
                    case (Keys.Right):
                        // Right is active only in input mode 3 and only from a CH1 row.
                        if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
                        {
                            if (i < _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern)
                            {
                                // Moves only if a CH2 pattern exists on this row. Example: with 5
                                // CH1 patterns and 8 in total, row 2 maps to pattern 7 and moves
                                // to box 22, while row 3 would be pattern 8 and stays.
                                if (_form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern + i < _form1.cs14_MAX_Number_of_Pattern_Value)
                                {
                                    Step_Number_Text[i + 20].Focus();
                                }
                            }
                        }
                        break;

                    // Left
                    case (Keys.Left):
                        if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
                        {
                            // Left jumps from a CH2 box to the CH1 box on the same row, i - 20,
                            // provided that row is below the CH1 pattern count.
                            if (i > _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern && (i - 20) < _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern)
                            {
                                Step_Number_Text[i - 20].Focus();
                            }
                        }
                        break;

                }
            }
        }

        /// <summary>
        /// Stores the box's text into the pattern record of the same index. Comment box indices
        /// equal pattern indices, so no channel mapping is needed here.
        /// </summary>
        private void cs13_PROGRAM_Time_Chart_Comment_Text_LostFocus(object sender, EventArgs e)
        {
            int n;
            n = int.Parse(((TextBoxEx)sender).Name);
            _form1.cs15_Sub_PTN[n].Time_Chart_Comment_Text = Time_Chart_Comment_Text[n].Text;
        }

        /// <summary>
        /// Keyboard handling for comment boxes, skipped while Shift is held. Up and Down are
        /// limited by product type and stay within one channel's comment column, while Left and
        /// Right cross columns in input mode 3.
        /// </summary>
        private void cs13_PROGRAM_Time_Chart_Comment_Text_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            int i;
            // The box index, which is also the pattern index, comes from the first two characters
            // of the name.
            i = int.Parse(_form1.Get_SubString(((TextBoxEx)sender).Name, 0, 2));

            if (e.Shift == false)
            {
                switch (e.KeyCode)
                {
                    // F2
                    case (Keys.F2):

                        Time_Chart_Comment_Text[i].SelectionStart = Time_Chart_Comment_Text[i].TextLength;

                        break;


                    case (Keys.Escape):
                        break;

                    // Same focus bounce as for step boxes, so the comment is committed; the text
                    // is then selected for overtyping.
                    case (Keys.Return):
                        _form1.Base_Panel.Focus();
                        Time_Chart_Comment_Text[i].Focus();
                        Time_Chart_Comment_Text[i].SelectAll();
                        break;

                    // Down
                    case (Keys.Down):
                        // How far Down may go depends on the product type: types 1 and 3 allow
                        // moves from rows 0 to 18, and types 6 and 7 from rows 0 to 8. Any other
                        // type ignores Down.
                        switch (_form1.cs51_ProductType_Value)
                        {
                            // SRTアナログ系
                            case (1):
                            case (3):
                                switch (i)
                                {
                                    case (0):
                                    case (1):
                                    case (2):
                                    case (3):
                                    case (4):
                                    case (5):
                                    case (6):
                                    case (7):
                                    case (8):
                                    case (9):
                                    case (10):
                                    case (11):
                                    case (12):
                                    case (13):
                                    case (14):
                                    case (15):
                                    case (16):
                                    case (17):
                                    case (18):
                                        // The last CH1 pattern never moves down, so Down does not
                                        // cross into the CH2 comment boxes.
                                        if (i == (_form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern - 1))
                                        {
                                        }
                                        else
                                        {
                                            Time_Chart_Comment_Text[i + 1].Focus();
                                            Time_Chart_Comment_Text[i + 1].SelectAll();
                                        }
                                        break;
                                }
                                break;
                            // SRTサーボ系
                            case (6):
                            case (7):
                                switch (i)
                                {
                                    case (0):
                                    case (1):
                                    case (2):
                                    case (3):
                                    case (4):
                                    case (5):
                                    case (6):
                                    case (7):
                                    case (8):
                                        if (i == (_form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern - 1))
                                        {
                                        }
                                        else
                                        {
                                            Time_Chart_Comment_Text[i + 1].Focus();
                                            Time_Chart_Comment_Text[i + 1].SelectAll();
                                        }
                                        break;
                                }
                                break;
                        }
                        break;

                    // Up
                    case (Keys.Up):
                        // Mirror of Down: types 1 and 3 allow Up from boxes 1 to 19, types 6 and 7
                        // from 1 to 9, and other types ignore Up.
                        switch (_form1.cs51_ProductType_Value)
                        {
                            // SRTアナログ系
                            case (1):
                            case (3):
                                switch (i)
                                {
                                    case (1):
                                    case (2):
                                    case (3):
                                    case (4):
                                    case (5):
                                    case (6):
                                    case (7):
                                    case (8):
                                    case (9):
                                    case (10):
                                    case (11):
                                    case (12):
                                    case (13):
                                    case (14):
                                    case (15):
                                    case (16):
                                    case (17):
                                    case (18):
                                    case (19):
                                        // The first CH2 comment box, index equal to the CH1 count,
                                        // does not move up into the CH1 column.
                                        if (i == (_form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern))
                                        {
                                        }
                                        else
                                        {
                                            Time_Chart_Comment_Text[i - 1].Focus();
                                            Time_Chart_Comment_Text[i - 1].SelectAll();
                                        }
                                        break;
                                }
                                break;
                            // SRTサーボ系
                            case (6):
                            case (7):
                                switch (i)
                                {
                                    case (1):
                                    case (2):
                                    case (3):
                                    case (4):
                                    case (5):
                                    case (6):
                                    case (7):
                                    case (8):
                                    case (9):
                                        if (i == (_form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern))
                                        {
                                        }
                                        else
                                        {
                                            Time_Chart_Comment_Text[i - 1].Focus();
                                            Time_Chart_Comment_Text[i - 1].SelectAll();
                                        }
                                        break;
                                }
                                break;
                        }
                        break;

                    // Right
                    case (Keys.Right):
                        if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
                        {
                            if (i < _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern)
                            {
                                // Jumps to the CH2 comment box on the same row, index (CH1 count)
                                // + i, if that pattern exists. Example: with 5 CH1 and 8 total
                                // patterns, box 1 goes to box 6.
                                if (_form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern + i < _form1.cs14_MAX_Number_of_Pattern_Value)
                                {
                                    Time_Chart_Comment_Text[_form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern + i].Focus();
                                    Time_Chart_Comment_Text[_form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern + i].SelectAll();
                                }
                            }
                        }
                        break;

                    // Left
                    case (Keys.Left):
                        if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
                        {
                            // Applies only to CH2 boxes whose row, i minus the CH1 count, has a
                            // CH1 box. Example: with 5 CH1 patterns, box 7 is row 2 and jumps to
                            // box 2.
                            if (i > _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern - 1 && (i - _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern) >= 0 && ((i - _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern) < _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern))
                            {
                                Time_Chart_Comment_Text[i - _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern].Focus();
                                Time_Chart_Comment_Text[i - _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern].SelectAll();
                            }
                        }
                        break;

                }
            }

        }

        /// <summary>
        /// Fills the step boxes from Form1's pattern records and greys out and disables rows
        /// without a pattern. It must run after CreatePanel_PROGRAM, since it indexes
        /// Step_Number_Text directly. It only ever disables boxes, never re-enables them.
        /// </summary>
        public void Initialize_PROGRAM()
        {
            int i;
            _Label[0].Text = "PROGRAM";
            for (i = 0; i < _form1.cs14_MAX_Number_of_Pattern_Value; i++)
            {
                Step_Number_Text[i].Text = "a";
                Step_Number_Text[i + 20].Text = "b";
            }
            // CH1 column: rows below the CH1 pattern count show that pattern's step count on
            // white; the rest are blanked, greyed and disabled.
            for (i = 0; i < _form1.cs14_MAX_Number_of_Pattern_Value; i++)
            {
                if ( i < _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern)
                {
                    Step_Number_Text[i].Text = _form1.cs15_Sub_PTN[i].TextBox_Value_Number_Of_Step.ToString();
                    Step_Number_Text[i].BackColor = Color.White;
                }
                else
                {
                    Step_Number_Text[i].Text = "";
                    Step_Number_Text[i].BackColor = Color.Gainsboro;
                    Step_Number_Text[i].Enabled = false;
                }
            }
            // CH2 column: rows below the CH2 pattern count show the pattern at index (CH1 count) +
            // row, matching the box-to-pattern mapping used in the LostFocus handler.
            for (i = 0; i < _form1.cs14_MAX_Number_of_Pattern_Value; i++)
            {
                if ( i < _form1.cs14_Sub_CH[1].ComboBox_SelectIndex_Number_Of_Pattern)
                {
                    Step_Number_Text[i + 20].Text = _form1.cs15_Sub_PTN[i + _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern].TextBox_Value_Number_Of_Step.ToString();
                    Step_Number_Text[i + 20].BackColor = Color.White;
                }
                else
                {
                    Step_Number_Text[i + 20].Text = "";
                    if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
                    {
                        Step_Number_Text[i + 20].BackColor = Color.Gainsboro;
                    }
                    else
                    {
                        Step_Number_Text[i + 20].BackColor = Color.Gainsboro;
                    }
                    Step_Number_Text[i + 20].Enabled = false;
                }
            }
            // Rows from the maximum pattern count up to 19 are not touched by the loops above. For
            // product types 6 and 7 they are greyed and disabled in both columns, while other
            // types leave them as created.
            switch (_form1.cs51_ProductType_Value)
            {
                // SRTサーボ系
                case (6):
                case (7):
                    for (i = _form1.cs14_MAX_Number_of_Pattern_Value; i < 20; i++)
                    {
                        Step_Number_Text[i].BackColor = Color.Gainsboro;
                        Step_Number_Text[i + 20].BackColor = Color.Gainsboro;
                        Step_Number_Text[i].Enabled = false;
                        Step_Number_Text[i + 20].Enabled = false;

                    }
                    break;
            }

        }

    }
}
