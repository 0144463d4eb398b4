/*
 * Drives the FP23 program screens of the main window: program, channel and pattern. Values are
 * typed into their private controls, found by reflection, and the test then checks the fields of
 * cs13 to cs15 and the charts. A value counts as entered only after TestSupport.Enter or a focus
 * change. Most tests open a tree node, change the screen, and then read form.cs14_Sub_CH or
 * form.cs15_Sub_PTN. In these values, set values are held in tenths of a degree and times as hours
 * times 100 plus minutes. Pattern context-menu actions go through Menu, which right-clicks the
 * node and then clicks the item. This mirrors a user's path through the screen, so the node has to
 * be selected first.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ParameterAssistant;
using Xunit;

namespace ParameterAssistant.Tests
{
    /// <summary>
    /// The program part of the tree on an FP23: the PROGRAM, channel and pattern screens, the
    /// pattern's charts and time signals, and the pattern node's context menu.
    /// </summary>
    public class PatternTests
    {
        [Fact]
        public void Program_screen_sets_a_patterns_step_count()
        {
            Form1 form = TestSupport.StartMainWindow(sr: false, model: 0);
            TestSupport.Open(form, "cs13_01");
            TextBox[] steps = TestSupport.Field<TextBoxEx[]>(TestSupport.Field<object>(form, "_cs13_PROGRAM"), "Step_Number_Text");

            // The text boxes are indexed by pattern, so index 1 is pattern 2.
            TestSupport.Enter(steps[1], "5");

            Assert.Equal(5, form.cs15_Sub_PTN[1].TextBox_Value_Number_Of_Step);
            // The stored start step is checked too, because the Program screen sets it along with
            // the step count.
            Assert.Equal(1, form.cs15_Sub_PTN[1].TextBox_Value_Start_Step);
            TestSupport.Close(form);
        }

        [Fact]
        public void Channel_screen_keeps_its_settings_in_cs14_Sub_CH()
        {
            Form1 form = TestSupport.StartMainWindow(sr: false, model: 0);
            TestSupport.Open(form, "cs14_01");
            object channel = TestSupport.Field<object>(form, "_cs14_Sub_CH");

            // "0175" is read as 01:75. The 75 minutes carry into the hour, which gives 02:15,
            // stored as 215.
            TestSupport.Enter(TestSupport.Field<MaskedTextBoxEx[]>(channel, "Time_TextBox")[0], "0175");
            TestSupport.Enter(TestSupport.Field<TextBoxEx[]>(channel, "Pattern_Link_TextBox")[0], "3");
            // Going to another node and back rebuilds the channel screen from cs14_Sub_CH. This
            // proves the values were stored and are not just still sitting in the text boxes.
            TestSupport.Open(form, "cs15_01");
            TestSupport.Open(form, "cs14_01");

            Assert.Equal(215, form.cs14_Sub_CH[0].TextBox_Value_Delay_Time);
            Assert.Equal(3, form.cs14_Sub_CH[0].TextBox_Value_Pattern[0]);
            Assert.Equal("02:15", TestSupport.Field<MaskedTextBoxEx[]>(channel, "Time_TextBox")[0].Text);
            TestSupport.Close(form);
        }

        [Fact]
        public void Pattern_count_on_the_CH1_screen_moves_the_CH2_patterns_and_their_tree_nodes()
        {
            Form1 form = StartTwoChannels();
            // Index 11 is CH2's second pattern while each channel has ten. The 7 steps let the
            // test follow where it moves.
            form.cs15_Sub_PTN[11].TextBox_Value_Number_Of_Step = 7;
            TestSupport.Open(form, "cs14_01");
            ComboBox count = TestSupport.Field<ComboBoxEx[]>(TestSupport.Field<object>(form, "_cs14_Sub_CH"), "_ComboBox")[0];

            // Focusing before the change and moving focus away after it is what makes the screen
            // take the new count.
            count.Focus();
            count.SelectedIndex = 12;
            form.Base_Panel.Focus();
            Application.DoEvents();

            Assert.Equal(12, form.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern);
            // The two channels share 20 patterns, so giving CH1 12 leaves 8 for CH2.
            Assert.Equal(8, form.cs14_Sub_CH[1].ComboBox_SelectIndex_Number_Of_Pattern);
            TreeNode program = form.TreeView1.Nodes.Find("cs13_01", true)[0];
            Assert.Equal(12, program.Nodes[0].Nodes.Count);
            Assert.Equal(8, program.Nodes[1].Nodes.Count);
            // CH2's second pattern now sits right after CH1's twelve, under CH2's second node.
            Assert.Equal(7, form.cs15_Sub_PTN[13].TextBox_Value_Number_Of_Step);
            // my_CH_Number is zero-based here, so 1 means CH2.
            Assert.Equal(1, form.cs15_Sub_PTN[13].my_CH_Number);
            Assert.Equal("cs15_14", program.Nodes[1].Nodes[1].Name);
            TestSupport.Close(form);
        }

        [Fact]
        public void Steps_set_in_the_table_move_on_the_chart()
        {
            Form1 form = StartStepScreen();
            object ptn = TestSupport.Field<object>(form, "_cs15_Sub_PTN");

            SetSteps(form);

            // Steps 1 to 3 are stored in tenths: 100 becomes 1000, 300 becomes 3000, and 250
            // becomes 2500. Step 0 stays 0.
            Assert.Equal(new double[] { 0, 1000, 3000, 2500 }, form.cs15_Sub_PTN[0].TextBox_Value_SV.Take(4));
            Assert.Equal(130, form.cs15_Sub_PTN[0].TextBox_Value_Time[2]);
            Series line = TestSupport.Field<Series[]>(ptn, "_SeriesLine")[1];
            // The chart plots degrees, not tenths.
            Assert.Equal(new double[] { 0, 100, 300, 250 }, line.Points.Take(4).Select(p => TestSupport.Field<double>(p, "Y")));
            // 200 degrees over 90 minutes.
            Assert.Equal("2.222", TestSupport.Field<TextBoxEx[]>(ptn, "dSV_TextBox")[2].Text);
            TestSupport.Close(form);
        }

        [Fact]
        public void A_click_on_the_chart_sets_the_step_under_it()
        {
            Form1 form = StartStepScreen();
            object ptn = TestSupport.Field<object>(form, "_cs15_Sub_PTN");
            Chart chart = TestSupport.Field<Chart[]>(ptn, "_Chart")[1];
            ChartArea area = TestSupport.Field<ChartArea[]>(ptn, "_ChartArea")[1];
            // Refresh lays out the chart, so the axis pixel mapping used by Pixel is valid.
            chart.Refresh();

            // A left press at step 3 and 500 degrees. Pixel turns the axis values into control
            // pixels.
            TestSupport.Call(chart, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, Pixel(area.AxisX, 3), Pixel(area.AxisY, 500), 0));

            // Rounding to the pixel makes the value land near 5000 tenths, not exactly on it. The
            // neighbouring step 2 must stay at 0.
            Assert.InRange(form.cs15_Sub_PTN[0].TextBox_Value_SV[3], 4950, 5050);
            Assert.Equal(0, form.cs15_Sub_PTN[0].TextBox_Value_SV[2]);
            // The step's text box shows the value in the same format as Convert_disit_to_Text.
            Assert.Equal(form.Convert_disit_to_Text(0, form.cs15_Sub_PTN[0].TextBox_Value_SV[3], 0), TestSupport.Field<TextBoxEx[]>(ptn, "SV_TextBox")[3].Text);
            TestSupport.Close(form);
        }

        [Fact]
        public void Scroll_bar_moves_the_table_through_the_steps()
        {
            Form1 form = StartStepScreen();
            object ptn = TestSupport.Field<object>(form, "_cs15_Sub_PTN");
            HScrollBar scroll = TestSupport.Field<HScrollBar>(ptn, "Chart_HScrollBar");

            // The value is set first and OnScroll is then raised by hand, because setting Value
            // alone raises no Scroll event.
            scroll.Value = 5;
            TestSupport.Call(scroll, "OnScroll", new ScrollEventArgs(ScrollEventType.SmallIncrement, 5));
            TestSupport.Enter(TestSupport.Field<TextBoxEx[]>(ptn, "SV_TextBox")[1], "123");

            // The first column now shows step 5, so text box 1 is step 6, which gets 123.0 as 1230
            // tenths.
            Assert.Equal("5", TestSupport.Field<LabelEx[]>(ptn, "Step_Label")[0].Text);
            Assert.Equal(1230, form.cs15_Sub_PTN[0].TextBox_Value_SV[6]);
            TestSupport.Close(form);
        }

        [Fact]
        public void Table_refuses_set_values_past_the_SV_limit_and_times_past_99_59()
        {
            Form1 form = StartStepScreen();
            object ptn = TestSupport.Field<object>(form, "_cs15_Sub_PTN");

            // 800.1 is over the SV limit, and 99:75 would be past 99:59. Both entries are refused.
            TestSupport.Enter(TestSupport.Field<TextBoxEx[]>(ptn, "SV_TextBox")[1], "800.1");
            TestSupport.Enter(TestSupport.Field<MaskedTextBoxEx[]>(ptn, "Time_TextBox")[1], "9975");

            Assert.Equal(0, form.cs15_Sub_PTN[0].TextBox_Value_SV[1]);
            Assert.Equal(1, form.cs15_Sub_PTN[0].TextBox_Value_Time[1]);
            // The refused time box shows the value it held before, 00:01.
            Assert.Equal("00:01", TestSupport.Field<MaskedTextBoxEx[]>(ptn, "Time_TextBox")[1].Text);
            TestSupport.Close(form);
        }

        [Fact]
        public void Time_signal_panel_sets_a_signal_and_holds_its_time_to_the_run_left()
        {
            Form1 form = StartStepScreen();
            object ptn = TestSupport.Field<object>(form, "_cs15_Sub_PTN");
            // Button 2 switches to the time signal panel.
            TestSupport.Field<Button[]>(ptn, "Panel_Switching_Button")[2].PerformClick();
            Application.DoEvents();
            // Escape in the comment box, then leaving it, cancels no later edit.
            TextBox comment = TestSupport.Field<TextBoxEx>(ptn, "Time_Chart_Comment_TextBox");
            // Escape in the comment box, followed by leaving the box, must not block the signal
            // entries that come after it.
            TestSupport.Call(ptn, "Time_Chart_Comment_TextBox_PreviewKeyDown", comment, new PreviewKeyDownEventArgs(Keys.Escape));
            TestSupport.LostFocus(comment);

            TestSupport.Enter(TestSupport.Field<TextBoxEx[]>(ptn, "On_Step_TextBox")[0], "2");
            TestSupport.Enter(TestSupport.Field<MaskedTextBoxEx[]>(ptn, "On_Time_TextBox")[0], "0010");
            TestSupport.Enter(TestSupport.Field<TextBoxEx[]>(ptn, "Off_Step_TextBox")[0], "3");
            // An off time of 99:00 is asked for, but steps 3 to 20 last 18 minutes in all, so it
            // is held at 00:18.
            TestSupport.Enter(TestSupport.Field<MaskedTextBoxEx[]>(ptn, "Off_Time_TextBox")[0], "9900");

            Assert.Equal(2, form.cs15_Sub_PTN[0].TextBox_Value_On_Step[0]);
            Assert.Equal(10, form.cs15_Sub_PTN[0].TextBox_Value_On_Time[0]);
            Assert.Equal(3, form.cs15_Sub_PTN[0].TextBox_Value_Off_Step[0]);
            // Steps 3 to 20 run 00:01 each, so the off time stops at 00:18.
            Assert.Equal(18, form.cs15_Sub_PTN[0].TextBox_Value_Off_Time[0]);
            Series[] lines = TestSupport.Field<Series[]>(ptn, "_SeriesLine");
            // Series 3 and 19 of the pattern charts each end with two points once the signal is
            // set.
            Assert.Equal(2, lines[3].Points.Count);
            Assert.Equal(2, lines[19].Points.Count);
            TestSupport.Close(form);
        }

        [Fact]
        public void Time_chart_clicks_move_its_zoom_window()
        {
            Form1 form = StartStepScreen();
            object ptn = TestSupport.Field<object>(form, "_cs15_Sub_PTN");
            // Index 1 of this combo box gives the time chart the axis that the click values below
            // are read on.
            TestSupport.Field<ComboBoxEx>(ptn, "Change_STEP_TIME_ComboBox").SelectedIndex = 1;
            Application.DoEvents();
            Chart overview = TestSupport.Field<Chart[]>(ptn, "Time_Chart")[0];
            ChartArea[] areas = TestSupport.Field<ChartArea[]>(ptn, "Time_ChartArea");
            overview.Refresh();

            // A right click at 10.5 and then a left click at 5.5 on the overview chart. Together
            // they leave the zoom window from 5 to 16.
            TestSupport.Call(overview, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, Pixel(areas[0].AxisX, 10.5), 20, 0));
            TestSupport.Call(overview, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, Pixel(areas[0].AxisX, 5.5), 20, 0));

            Assert.Equal(5, form.cs15_Sub_PTN[0].Time_Chart_xZoom_Start);
            Assert.Equal(16, form.cs15_Sub_PTN[0].Time_Chart_xZoom_End);
            // The second time chart takes the zoom window as its X axis limits.
            Assert.Equal(5, areas[1].AxisX.Minimum);
            Assert.Equal(16, areas[1].AxisX.Maximum);
            TestSupport.Close(form);
        }

        [Fact]
        public void Copy_and_paste_through_memory_gives_the_other_pattern_the_same_steps()
        {
            Form1 form = StartStepScreen();
            SetSteps(form);

            Menu(form, "cs15_01", "PTN_Copy_to_Memory");
            // Pasting opens pattern 2's screen, so the "300.0" checked below is read from the
            // pasted pattern.
            Menu(form, "cs15_02", "PTN_Paste_from_Memory");

            AssertSameSteps(form.cs15_Sub_PTN[0], form.cs15_Sub_PTN[1]);
            Assert.Equal("300.0", TestSupport.Field<TextBoxEx[]>(TestSupport.Field<object>(form, "_cs15_Sub_PTN"), "SV_TextBox")[2].Text);
            TestSupport.Close(form);
        }

        [Fact]
        public void Copy_to_a_file_and_paste_from_it_gives_the_other_pattern_the_same_steps()
        {
            Form1 form = StartStepScreen();
            string dir = UseFolder(form);
            SetSteps(form);
            form.cs15_Sub_PTN[0].TextBox_Value_On_Step[0] = 2;
            form.cs15_Sub_PTN[0].TextBox_Value_On_Time[0] = 30;

            // The nested answer clicks Save in the file dialog first. It then clicks OK on the
            // message box that follows it.
            TestSupport.Answer(d =>
            {
                TestSupport.Answer(m => TestSupport.Click(m, "OK"));
                TestSupport.Click(d, "Save");
            });
            Menu(form, "cs15_01", "PTN_Copy_to_File");
            // The written file name ends in the pattern and channel: pattern 1 on CH1 gives
            // "_PTN01_CH1.csv". Exactly one such file must be there.
            string file = Directory.GetFiles(dir, "*_PTN01_CH1.csv").Single();
            string message = null;
            TestSupport.AnswerFileDialog(file, m => message = TestSupport.MessageText(m));
            Menu(form, "cs15_03", "PTN_Paste_from_File");

            Assert.Equal(ParameterAssistant.Properties.Resources.id_form1_Open_Completed_Message, message);
            AssertSameSteps(form.cs15_Sub_PTN[0], form.cs15_Sub_PTN[2]);
            // The time signal set on pattern 1 is carried through the file as well as the steps.
            Assert.Equal(30, form.cs15_Sub_PTN[2].TextBox_Value_On_Time[0]);
            TestSupport.Close(form);
        }

        [Fact]
        public void Initialise_resets_the_pattern()
        {
            Form1 form = StartStepScreen();
            SetSteps(form);
            form.cs15_Sub_PTN[0].TextBox_Value_On_Step[0] = 2;

            Menu(form, "cs15_01", "PTN_Initialization");

            Assert.Equal(0, form.cs15_Sub_PTN[0].TextBox_Value_Number_Of_Step);
            Assert.Equal(0, form.cs15_Sub_PTN[0].TextBox_Value_SV[2]);
            Assert.Equal(1, form.cs15_Sub_PTN[0].TextBox_Value_Time[2]);
            Assert.Equal(0, form.cs15_Sub_PTN[0].TextBox_Value_On_Step[0]);
            // Once the step count is 0, the table shows "--" in place of a step number.
            Assert.Equal("--", TestSupport.Field<LabelEx[]>(TestSupport.Field<object>(form, "_cs15_Sub_PTN"), "Step_Label")[1].Text);
            TestSupport.Close(form);
        }

        [Fact]
        public void Step_count_takes_no_more_than_the_steps_the_other_patterns_leave()
        {
            Form1 form = TestSupport.StartMainWindow(sr: false, model: 0);
            TestSupport.Open(form, "cs15_02");
            TextBox steps = TestSupport.Field<TextBoxEx[]>(TestSupport.Field<object>(form, "_cs15_Sub_PTN"), "Common_TextBox")[0];

            // Twenty patterns share 400 steps and pattern 1 holds 20.
            TestSupport.Enter(steps, "381");
            Assert.Equal(0, form.cs15_Sub_PTN[1].TextBox_Value_Number_Of_Step);
            Assert.Equal("0", steps.Text);
            TestSupport.Enter(steps, "380");
            Assert.Equal(380, form.cs15_Sub_PTN[1].TextBox_Value_Number_Of_Step);
            TestSupport.Close(form);
        }

        [Fact]
        public void Paste_from_memory_is_refused_when_the_steps_left_are_too_few()
        {
            Form1 form = TestSupport.StartMainWindow(sr: false, model: 0);
            // With pattern 2 given 380, patterns 1 and 2 use all 400 steps, and pattern 3 has room
            // for none.
            form.cs15_Sub_PTN[1].TextBox_Value_Number_Of_Step = 380;
            TestSupport.Open(form, "cs15_03");
            Menu(form, "cs15_01", "PTN_Copy_to_Memory");

            // Copying pattern 1 (20 steps) and pasting into pattern 3 must fail with the paste
            // message. Pattern 3 stays empty.
            string message = TestSupport.MessageDuring(() => Menu(form, "cs15_03", "PTN_Paste_from_Memory"));

            Assert.Equal(ParameterAssistant.Properties.Resources.id_form1_PTN_Paste_Error_Message, message);
            Assert.Equal(0, form.cs15_Sub_PTN[2].TextBox_Value_Number_Of_Step);
            TestSupport.Close(form);
        }

        [Fact]
        public void Paste_from_memory_counts_the_target_channels_steps_less_the_pattern_replaced()
        {
            Form1 form = StartTwoChannels();
            // Each channel has 200 steps: CH2 (patterns 11 to 20) uses them all in its first two
            // patterns, CH1 all in its first two.
            form.cs15_Sub_PTN[10].TextBox_Value_Number_Of_Step = 10;
            form.cs15_Sub_PTN[11].TextBox_Value_Number_Of_Step = 190;
            form.cs15_Sub_PTN[1].TextBox_Value_Number_Of_Step = 180;

            // Pattern 11 (10 steps) replaces pattern 12 (190). Giving back the 190 being replaced
            // makes room for the 10, so no message appears.
            Menu(form, "cs15_11", "PTN_Copy_to_Memory");
            string message = TestSupport.MessageDuring(() => Menu(form, "cs15_12", "PTN_Paste_from_Memory"));

            Assert.Null(message);
            Assert.Equal(10, form.cs15_Sub_PTN[11].TextBox_Value_Number_Of_Step);

            // Into CH1, which has no step left, whatever CH2 has.
            message = TestSupport.MessageDuring(() => Menu(form, "cs15_03", "PTN_Paste_from_Memory"));

            Assert.Equal(ParameterAssistant.Properties.Resources.id_form1_PTN_Paste_Error_Message, message);
            Assert.Equal(0, form.cs15_Sub_PTN[2].TextBox_Value_Number_Of_Step);
            TestSupport.Close(form);
        }

        [Fact]
        public void Paste_from_a_file_with_a_bad_line_names_the_line_and_changes_nothing()
        {
            Form1 form = TestSupport.StartMainWindow(sr: false, model: 0);
            string dir = UseFolder(form);
            TestSupport.Open(form, "cs15_02");
            // A pattern file whose time-chart interval is 0: the file's line 32.
            string[] lines = new string[69];
            for (int i = 0; i < lines.Length; i++)
            {
                lines[i] = "x, 0, 0";
            }
            lines[1] = "TextBox_Value_Number_Of_Step, 3";
            lines[3] = lines[4] = lines[5] = lines[6] = "x, 1";
            lines[27] = lines[28] = lines[29] = "x" + string.Concat(Enumerable.Repeat(", 1", 401));
            lines[53] = lines[54] = "x" + string.Concat(Enumerable.Repeat(", 0", 150));
            for (int i = 55; i < 69; i++)
            {
                lines[i] = lines[53];
            }
            File.WriteAllLines(Path.Combine(dir, "bad.csv"), lines);

            string message = null;
            TestSupport.AnswerFileDialog(Path.Combine(dir, "bad.csv"), m => message = TestSupport.MessageText(m));
            Menu(form, "cs15_02", "PTN_Paste_from_File");

            Assert.Equal(ParameterAssistant.Properties.Resources.id_form1_Open_File_Error_Message + " Line : 32", message);
            // The failed paste leaves the pattern's step count at 0, so nothing from the file was
            // taken in.
            Assert.Equal(0, form.cs15_Sub_PTN[1].TextBox_Value_Number_Of_Step);

            // The manual interval of line 33 is checked the same way.
            lines[31] = "x, 1";
            File.WriteAllLines(Path.Combine(dir, "bad.csv"), lines);
            TestSupport.AnswerFileDialog(Path.Combine(dir, "bad.csv"), m => message = TestSupport.MessageText(m));
            Menu(form, "cs15_02", "PTN_Paste_from_File");
            Assert.Equal(ParameterAssistant.Properties.Resources.id_form1_Open_File_Error_Message + " Line : 33", message);
            Assert.Equal(0, form.cs15_Sub_PTN[1].TextBox_Value_Number_Of_Step);
            TestSupport.Close(form);
        }

        /// <summary>Right-clicks the pattern node and picks the context-menu item held in this Form1 field.</summary>
        private static void Menu(Form1 form, string node, string item)
        {
            TestSupport.Open(form, node);
            TreeNode selected = form.TreeView1.SelectedNode;
            // A right-click on the selected node is raised through the tree's handler. This
            // prepares the context menu whose item is then clicked.
            TestSupport.Call(form, "TreeView1_NodeMouseClick", form.TreeView1, new TreeNodeMouseClickEventArgs(selected, MouseButtons.Right, 1, 0, 0));
            // The item is found by its Form1 field name, so a renamed field breaks this helper,
            // not the test that calls it.
            TestSupport.Field<ToolStripMenuItem>(form, item).PerformClick();
            Application.DoEvents();
        }

        /// <summary>FP23 with 20 patterns on CH1; pattern 1 (20 steps) open on its STEP screen.</summary>
        private static Form1 StartStepScreen()
        {
            Form1 form = TestSupport.StartMainWindow(sr: false, model: 0);
            TestSupport.Open(form, "cs15_01");
            // Button 1 switches the pattern screen to its step table.
            TestSupport.Field<Button[]>(TestSupport.Field<object>(form, "_cs15_Sub_PTN"), "Panel_Switching_Button")[1].PerformClick();
            Application.DoEvents();
            return form;
        }

        /// <summary>FP23 of the two-input type in two-loop mode: ten patterns on each channel.</summary>
        private static Form1 StartTwoChannels()
        {
            Form1 form = TestSupport.StartMainWindow(sr: false, model: 0);
            ComboBox basic = TestSupport.Field<ComboBoxEx[]>(TestSupport.Field<object>(form, "_cs01_Product_Name"), "Specification_ComboBox")[0];
            basic.Focus();
            // Picks the first item of the specification combo box whose text starts with "D". The
            // focus change below then commits it.
            basic.SelectedIndex = basic.Items.Cast<object>().Select(i => i.ToString()).ToList().FindIndex(t => t.StartsWith("D"));
            // The confirmation that follows the change is answered with OK before focus moves.
            TestSupport.Answer(d => TestSupport.Click(d, "OK"));
            form.Base_Panel.Focus();
            Application.DoEvents();
            return form;
        }

        /// <summary>Steps 1 to 3 of the open pattern set to 100, 300 and 250 degrees; step 2 takes 1:30.</summary>
        private static void SetSteps(Form1 form)
        {
            object ptn = TestSupport.Field<object>(form, "_cs15_Sub_PTN");
            TextBox[] sv = TestSupport.Field<TextBoxEx[]>(ptn, "SV_TextBox");
            TestSupport.Enter(sv[1], "100");
            TestSupport.Enter(sv[2], "300");
            TestSupport.Enter(sv[3], "250");
            TestSupport.Enter(TestSupport.Field<MaskedTextBoxEx[]>(ptn, "Time_TextBox")[2], "0130");
        }

        private static void AssertSameSteps(Form1.cs15_Sub_PTN_Structure expected, Form1.cs15_Sub_PTN_Structure actual)
        {
            Assert.Equal(expected.TextBox_Value_Number_Of_Step, actual.TextBox_Value_Number_Of_Step);
            Assert.Equal(expected.TextBox_Value_SV, actual.TextBox_Value_SV);
            Assert.Equal(expected.TextBox_Value_Time, actual.TextBox_Value_Time);
            // Compares the step count, set values, times and PID choice. These are what a pasted
            // pattern must match.
            Assert.Equal(expected.ComboBox_SelectedIndex_PID, actual.ComboBox_SelectedIndex_PID);
        }

        /// <summary>Points the program's document folder, where its file dialogs open, at the test's folder.</summary>
        private static string UseFolder(Form1 form)
        {
            string dir = Directory.GetCurrentDirectory();
            // MyDocument_Dratelio_Path is private, so it is set through reflection.
            // SaveAs_File_Work creates this folder if needed and opens its dialog there.
            typeof(Form1).GetField("MyDocument_Dratelio_Path", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, dir);
            return dir;
        }

        /// <summary>The pixel of the chart control at this axis value, from the axis's own mapping.</summary>
        private static int Pixel(Axis axis, double value)
        {
            // The axis's own pixel-to-value mapping is sampled at pixels 0 and 1000, and the
            // mapping between them is treated as linear. For example, if a is 0 and b is 20, then
            // value 3 gives pixel 150.
            double a = axis.PixelPositionToValue(0);
            double b = axis.PixelPositionToValue(1000);
            return (int)Math.Round((value - a) / (b - a) * 1000);
        }
    }
}
