/*
 * Drives the main window the way a user would and checks where each value ends up.
 * TestSupport.StartMainWindow builds a Form1, Open selects a tree node, and Enter, Pick and
 * LostFocus type or choose a value and leave the control. The test then reads Form1's public
 * parameter arrays, and reaches the screen controls by reflection through Field. Reopen moves to
 * another node and back, and the test checks that the screen shows the stored values again. Each
 * test makes its own window and closes it once its assertions pass; the DI option test does this
 * twice.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ParameterAssistant;
using Xunit;

namespace ParameterAssistant.Tests
{
    /// <summary>
    /// Each parameter screen opened from its tree node: a change typed or chosen reaches Form1's
    /// parameter arrays and is shown again when the node is reopened, a value outside the limits is
    /// refused, and a change others depend on resets them. Values are stored as digits: with one
    /// decimal, 100.0 is 1000.
    /// </summary>
    public class ScreenTests
    {
        [Fact]
        public void Product_code_screen_keeps_the_comment_and_a_code_segment()
        {
            Form1 form = TestSupport.StartMainWindow();
            TestSupport.Open(form, "cs01_01");
            TextBoxEx comment = Control<TextBoxEx>(form, "_cs01_Product_Name", "Comment_TextBox");
            // The two-line text is kept. The five-line text set next is expected to be refused, so
            // both the stored comment and the box still hold the two-line text.
            comment.Text = "line1\r\nline2";
            comment.Text = "a\r\nb\r\nc\r\nd\r\ne";
            Assert.Equal("line1\r\nline2", form.cs01_TextBox_Comment_Text);
            Assert.Equal("line1\r\nline2", comment.Text);

            // Box 7 of the segment array holds the communication code. FindString picks the first
            // item whose text starts with "7", and only "7" is expected in ProductCode[7].
            ComboBoxEx communication = Controls<ComboBoxEx>(form, "_cs01_Product_Name", "Specification_ComboBox")[7];
            Pick(communication, communication.FindString("7"));
            Assert.Equal("7", form.cs01_ComboBox_Text_ProductCode[7]);

            Reopen(form, "cs01_01");
            // After the screen is rebuilt, the box's text only has to start with the stored code,
            // not equal it.
            Assert.StartsWith("7", Controls<ComboBoxEx>(form, "_cs01_Product_Name", "Specification_ComboBox")[7].Text);
            Assert.Equal("line1\r\nline2", Control<TextBoxEx>(form, "_cs01_Product_Name", "Comment_TextBox").Text);
            TestSupport.Close(form);
        }

        [Fact]
        public void Cascade_screen_stores_the_slave_scale_and_filter_as_it_shows_them()
        {
            Form1 form = StartDCode(true, 2);
            TestSupport.Open(form, "cs02_01");
            // With this start the node cs02_01 shows its own panel. In the unit range test the
            // same node under the default start shows cs03_01.
            Assert.Equal("cs02_01", form.SelectedPanelName);
            TextBoxEx[] boxes = Controls<TextBoxEx>(form, "_cs02_UNIT_RANGE", "_TextBox");
            // This box takes whole numbers. Typing "2.6" is expected to store 3 and show "3", with
            // no decimal scaling.
            TestSupport.Enter(boxes[2], "2.6");
            Assert.Equal(3, form.cs02_TextBox_Value_Cascade_Option[2]);
            Assert.Equal("3", boxes[2].Text);
            // 900 is out of range for box 0, so the stored value stays 0 and the box goes back to
            // "0.0". The later "100" is then stored with one decimal as 1000.
            TestSupport.Enter(boxes[0], "900");
            Assert.Equal(0, form.cs02_TextBox_Value_Cascade_Option[0]);
            Assert.Equal("0.0", boxes[0].Text);
            TestSupport.Enter(boxes[0], "100");
            Assert.Equal(1000, form.cs02_TextBox_Value_Cascade_Option[0]);

            Reopen(form, "cs02_01");
            Assert.Equal("100.0", Controls<TextBoxEx>(form, "_cs02_UNIT_RANGE", "_TextBox")[0].Text);
            TestSupport.Close(form);
        }

        [Fact]
        public void Unit_range_node_opens_channel_1_and_keeps_the_pv_bias()
        {
            Form1 form = TestSupport.StartMainWindow();
            TestSupport.Open(form, "cs02_01");
            // Under the default start the unit range node opens the channel 1 panel, cs03_01.
            Assert.Equal("cs03_01", form.SelectedPanelName);
            TextBoxEx bias = Controls<TextBoxEx>(form, "_cs03_Sub_UNIT_RANGE", "_TextBox")[0];
            // "1.5" is stored as 15. The later "1500" is refused, and the stored 15 does not
            // change.
            TestSupport.Enter(bias, "1.5");
            Assert.Equal(15, form.cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Bias);
            TestSupport.Enter(bias, "1500");
            Assert.Equal(15, form.cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Bias);

            Reopen(form, "cs03_01");
            Assert.Equal("1.5", Controls<TextBoxEx>(form, "_cs03_Sub_UNIT_RANGE", "_TextBox")[0].Text);
            TestSupport.Close(form);
        }

        [Fact]
        public void Sv_screen_keeps_a_set_value_inside_the_sv_limit()
        {
            Form1 form = TestSupport.StartMainWindow();
            TestSupport.Open(form, "cs04_01");
            TextBoxEx[] boxes = Controls<TextBoxEx>(form, "_cs04_SV", "SV_TextBox");
            // "100" is stored as 1000. "900" is above the SV limit, so the stored value stays 1000
            // and the box is rewritten to "100.0".
            TestSupport.Enter(boxes[0], "100");
            Assert.Equal(1000, form.cs04_TextBox_Value_SV[0]);
            TestSupport.Enter(boxes[0], "900");
            Assert.Equal(1000, form.cs04_TextBox_Value_SV[0]);
            Assert.Equal("100.0", boxes[0].Text);

            // A lower SV limit pulls the set values down to it.
            TestSupport.Enter(boxes[31], "50");
            // Box 31 is the SV limit maximum. Typing 50 stores 500, and set value 1 is pulled down
            // from 1000 to 500.
            Assert.Equal(500, form.cs04_SV_Limit[0].TextBox_Value_Max);
            Assert.Equal(500, form.cs04_TextBox_Value_SV[0]);

            Reopen(form, "cs04_01");
            Assert.Equal("50.0", Controls<TextBoxEx>(form, "_cs04_SV", "SV_TextBox")[0].Text);
            TestSupport.Close(form);
        }

        [Fact]
        public void Pid_screen_keeps_zones_rising_and_inside_the_pv_limits()
        {
            Form1 form = TestSupport.StartMainWindow();
            TestSupport.Open(form, "cs05_01");
            // The PID selection is picked first, and index 1 is expected back in
            // ComboBox_SelectIndex_PID.
            Pick(Controls<ComboBoxEx>(form, "_cs05_PID", "PID_ComboBox")[0], 1);
            Assert.Equal(1, form.cs05_ZonePID[0].ComboBox_SelectIndex_PID);
            TextBoxEx[] boxes = Controls<TextBoxEx>(form, "_cs05_PID", "PID_TextBox");
            // Entering 100 in box 2 is expected to give each of the first ten zones 1000.
            TestSupport.Enter(boxes[2], "100");
            Assert.All(form.cs05_TextBox_Value_Zone.Take(10), zone => Assert.Equal(1000, zone));
            // Box 3 holds the next zone. 50 (500) would lie below the 1000 just set, so zone 1
            // keeps 1000.
            TestSupport.Enter(boxes[3], "50");
            Assert.Equal(1000, form.cs05_TextBox_Value_Zone[1]);
            // 900 lies beyond the PV limit, so zone 0 stays at 1000.
            TestSupport.Enter(boxes[2], "900");
            Assert.Equal(1000, form.cs05_TextBox_Value_Zone[0]);

            Reopen(form, "cs05_01");
            Assert.Equal("100.0", Controls<TextBoxEx>(form, "_cs05_PID", "PID_TextBox")[11].Text);
            TestSupport.Close(form);
        }

        [Fact]
        public void Pid_number_screen_keeps_its_own_proportional_band()
        {
            Form1 form = TestSupport.StartMainWindow();
            // The node cs06_03 edits the third PID set, cs06_Sub_PID[2]. The first set's band of
            // 30 is checked to show it is left alone.
            TestSupport.Open(form, "cs06_03");
            TextBoxEx band = Controls<TextBoxEx>(form, "_cs06_Sub_PID", "Sub_PID_TextBox")[0];
            TestSupport.Enter(band, "5.5");
            Assert.Equal(55, form.cs06_Sub_PID[2].TextBox_Value_P[0]);
            Assert.Equal(30, form.cs06_Sub_PID[0].TextBox_Value_P[0]);
            // 1000 is out of range, so the band keeps the 55 stored from "5.5".
            TestSupport.Enter(band, "1000");
            Assert.Equal(55, form.cs06_Sub_PID[2].TextBox_Value_P[0]);

            Reopen(form, "cs06_03");
            Assert.Equal("5.5", Controls<TextBoxEx>(form, "_cs06_Sub_PID", "Sub_PID_TextBox")[0].Text);
            TestSupport.Close(form);
        }

        [Fact]
        public void Out2_differential_gap_of_a_dual_output_loop_uses_the_loop_decimals()
        {
            // SD: one input, two outputs on one loop. CH1 shows no decimal (Short), CH2 one.
            Form1 form = TestSupport.StartMainWindow();
            TestSupport.Open(form, "cs01_01");
            // Product code index 1 is picked inside MessageDuring, as StartDCode does for its
            // reset.
            TestSupport.MessageDuring(() => Pick(Controls<ComboBoxEx>(form, "_cs01_Product_Name", "Specification_ComboBox")[0], 1));
            Controls<RadioButton>(form, "_cs01_Product_Name", "OperationMode_Output_RadioButton")[1].Checked = true;
            TestSupport.Open(form, "cs03_01");
            // Box 3 of the range boxes is the decimal type (see the decimalType test below). Index
            // 1 leaves channel 1 with no decimal point, so Real_DecimalPoint_CH[0] is 0.
            Pick(Controls<ComboBoxEx>(form, "_cs03_Sub_UNIT_RANGE", "Range_ComboBox")[3], 1);
            Assert.Equal(0, form.Real_DecimalPoint_CH[0]);

            TestSupport.Open(form, "cs06_01");
            TextBoxEx[] boxes = Controls<TextBoxEx>(form, "_cs06_Sub_PID", "Sub_PID_TextBox");
            // Box 8 is set to 0 before the output 2 gap is typed into box 11. The gap "5" is then
            // stored as 5 and shown as "5", with no ×10 scaling.
            TestSupport.Enter(boxes[8], "0");
            TestSupport.Enter(boxes[11], "5");
            Assert.Equal(5, form.cs06_Sub_PID[0].TextBox_Value_OperatingGap[1]);
            Assert.Equal("5", boxes[11].Text);
            TestSupport.Close(form);
        }

        [Fact]
        public void Event_screen_sets_the_operating_point_by_its_action_mode()
        {
            Form1 form = TestSupport.StartMainWindow();
            // The event group node dd07_00 opens the first event's panel, cs07_01.
            TestSupport.Open(form, "dd07_00");
            Assert.Equal("cs07_01", form.SelectedPanelName);
            ComboBoxEx mode = Controls<ComboBoxEx>(form, "_cs07_Sub_EVENT_DO", "Sub_EVENT_DO_ComboBox")[0];
            // Choosing "PV Hi" sets the operating point to 8000 (800.0). The same 8000 also goes
            // to the event's FIX-mode value cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[0].
            Pick(mode, mode.FindStringExact("PV Hi"));
            Assert.Equal("PV Hi", form.cs07_Sub_EVENT_DO[0].ComboBox_Text_OperationMode);
            Assert.Equal(8000, form.cs07_Sub_EVENT_DO[0].TextBox_Value_OperationPoint);
            Assert.Equal(8000, form.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[0]);
            TextBoxEx point = Controls<TextBoxEx>(form, "_cs07_Sub_EVENT_DO", "Sub_EVENT_DO_TextBox")[0];
            // 900 is refused and the point stays 8000. 700 is then accepted and stored as 7000.
            TestSupport.Enter(point, "900");
            Assert.Equal(8000, form.cs07_Sub_EVENT_DO[0].TextBox_Value_OperationPoint);
            TestSupport.Enter(point, "700");
            Assert.Equal(7000, form.cs07_Sub_EVENT_DO[0].TextBox_Value_OperationPoint);

            Reopen(form, "cs07_01");
            Assert.Equal("700.0", Controls<TextBoxEx>(form, "_cs07_Sub_EVENT_DO", "Sub_EVENT_DO_TextBox")[0].Text);
            TestSupport.Close(form);
        }

        [Fact]
        public void Di_option_screen_keeps_a_di_mode_and_an_analog_output_limit()
        {
            Form1 form = TestSupport.StartMainWindow();
            TestSupport.Open(form, "cs01_01");
            ComboBoxEx analog = Controls<ComboBoxEx>(form, "_cs01_Product_Name", "Specification_ComboBox")[4];
            // The analog output segment, box 4, gets the first item starting with "3". The analog
            // output limits checked below depend on that choice.
            Pick(analog, analog.FindString("3"));
            TestSupport.Open(form, "cs08_01");
            ComboBoxEx di1 = Controls<ComboBoxEx>(form, "_cs08_DI_OPTION", "DI_OPTION_ComboBox")[0];
            Pick(di1, di1.FindStringExact("MAN"));
            Assert.Equal("MAN", form.cs08_ComboBox_Text_DI_Mode[0]);
            TextBoxEx low = Controls<TextBoxEx>(form, "_cs08_DI_OPTION", "DI_OPTION_TextBox")[0];
            // 900 is refused, leaving the lower output limit at 0. 10 is stored as 100.
            TestSupport.Enter(low, "900");
            Assert.Equal(0, form.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output);
            TestSupport.Enter(low, "10");
            Assert.Equal(100, form.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output);

            // Leaving code segment 6 unchanged keeps the DI modes it resets when it changes.
            TestSupport.Open(form, "cs01_01");
            // Only focus leaves segment 6; its value is not changed.
            TestSupport.LostFocus(Controls<ComboBoxEx>(form, "_cs01_Product_Name", "Specification_ComboBox")[6]);
            Assert.Equal("MAN", form.cs08_ComboBox_Text_DI_Mode[0]);

            Reopen(form, "cs08_01");
            Assert.Equal("MAN", Controls<ComboBoxEx>(form, "_cs08_DI_OPTION", "DI_OPTION_ComboBox")[0].Text);
            Assert.Equal("10.0", Controls<TextBoxEx>(form, "_cs08_DI_OPTION", "DI_OPTION_TextBox")[0].Text);
            TestSupport.Close(form);

            // DI5 of CH1 is offered the pattern modes only while DI8's pattern is on another channel.
            form = TestSupport.StartMainWindow(sr: false, model: 1);
            // The DI arrays are filled before the screen opens, so it builds its lists from them.
            // DI8 is index 7, and DI5's box is index 4.
            form.cs08_ComboBox_Text_DI_Mode[7] = "PTN2bit";
            form.cs08_ComboBox_Text_CH[7] = "CH1+2";
            TestSupport.Open(form, "cs08_01");
            Assert.DoesNotContain("PTN2bit", Controls<ComboBoxEx>(form, "_cs08_DI_OPTION", "DI_OPTION_ComboBox")[4].Items.Cast<object>());
            form.cs08_ComboBox_Text_CH[7] = "CH2";
            // With DI8's pattern moved to CH2, the rebuilt list of DI5 offers PTN2bit again.
            Reopen(form, "cs08_01");
            Assert.Contains("PTN2bit", Controls<ComboBoxEx>(form, "_cs08_DI_OPTION", "DI_OPTION_ComboBox")[4].Items.Cast<object>());
            TestSupport.Close(form);
        }

        [Fact]
        public void Servo_screen_of_an_ms_code_keeps_dead_band_and_preset()
        {
            Form1 form = TestSupport.StartMainWindow();
            TestSupport.Open(form, "cs01_01");
            // Index 3 of segment 0 gives the code "MS". The servo node then opens its own panel,
            // cs09_01, instead of cs10_01.
            TestSupport.MessageDuring(() => Pick(Controls<ComboBoxEx>(form, "_cs01_Product_Name", "Specification_ComboBox")[0], 3));
            Assert.Equal("MS", form.cs01_ComboBox_Text_ProductCode[0]);
            TestSupport.Open(form, "cs09_01");
            Assert.Equal("cs09_01", form.SelectedPanelName);
            TextBoxEx[] boxes = Controls<TextBoxEx>(form, "_cs09_CTRL_OUTPUT", "CTRL_OUTPUT_TextBox");
            // "3.5" is stored as 35. "20" is out of range and leaves 35 in place.
            TestSupport.Enter(boxes[0], "3.5");
            Assert.Equal(35, form.cs09_TextBox_Value_Servo_Dead_Band);
            TestSupport.Enter(boxes[0], "20");
            Assert.Equal(35, form.cs09_TextBox_Value_Servo_Dead_Band);
            // The preset takes whole numbers, so "50" is stored as 50. "150" is then refused, and
            // the stored 50 stays.
            TestSupport.Enter(boxes[2], "50");
            TestSupport.Enter(boxes[2], "150");
            Assert.Equal(50, form.cs09_TextBox_Value_Servo_Preset_Value[0]);

            Reopen(form, "cs09_01");
            Assert.Equal("3.5", Controls<TextBoxEx>(form, "_cs09_CTRL_OUTPUT", "CTRL_OUTPUT_TextBox")[0].Text);
            TestSupport.Close(form);
        }

        [Fact]
        public void Control_output_node_opens_out1_and_keeps_its_cycle_time()
        {
            Form1 form = TestSupport.StartMainWindow();
            // Without an MS code the same node opens the output 1 panel, cs10_01.
            TestSupport.Open(form, "cs09_01");
            Assert.Equal("cs10_01", form.SelectedPanelName);
            Pick(Controls<ComboBoxEx>(form, "_cs10_Sub_CTRL_OUTPUT", "Sub_CTRL_OUTPUT_ComboBox")[0], 1);
            Assert.Equal(1, form.cs10_CTRL_OUTPUT[0].ComboBox_SelectIndex_Output_Characteristics);
            TextBoxEx cycle = Controls<TextBoxEx>(form, "_cs10_Sub_CTRL_OUTPUT", "Sub_CTRL_OUTPUT_TextBox")[2];
            // 45 is accepted, and 0 is out of range, so the cycle time stays 45 and shows "45"
            // after reopening.
            TestSupport.Enter(cycle, "45");
            TestSupport.Enter(cycle, "0");
            Assert.Equal(45, form.cs10_CTRL_OUTPUT[0].TextBox_Value_Proportional_Cycle_Time_Y);

            Reopen(form, "cs10_01");
            Assert.Equal("45", Controls<TextBoxEx>(form, "_cs10_Sub_CTRL_OUTPUT", "Sub_CTRL_OUTPUT_TextBox")[2].Text);
            TestSupport.Close(form);
        }

        [Fact]
        public void Lock_screen_key_lock_stays_when_the_wheel_turns_over_its_closed_list()
        {
            Form1 form = TestSupport.StartMainWindow();
            TestSupport.Open(form, "cs11_01");
            ComboBoxEx keyLock = Control<ComboBoxEx>(form, "_cs11_LOCK", "_ComboBox");
            // Index 2 is "LOCK2", as the later assertions show.
            Pick(keyLock, 2);

            // One notch down, with the plain MouseEventArgs Mono hands on.
            TestSupport.Call(keyLock, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
            // Leaving the box after the wheel notch is expected to keep index 2, both in the box
            // and in cs11_LOCK[0].
            TestSupport.LostFocus(keyLock);

            Assert.Equal("LOCK2", keyLock.Text);
            Assert.Equal(2, form.cs11_LOCK[0].ComboBox_SelectIndex_Key_Lock);
            TestSupport.Close(form);
        }

        [Fact]
        public void Fix_mode_node_opens_channel_1_and_keeps_a_fix_sv_inside_the_sv_limit()
        {
            // With sr false, the FIX mode group node dd12_00 opens the channel 1 panel, cs12_01.
            Form1 form = TestSupport.StartMainWindow(sr: false);
            TestSupport.Open(form, "dd12_00");
            Assert.Equal("cs12_01", form.SelectedPanelName);
            TextBoxEx fixSv = Controls<TextBoxEx>(form, "_cs12_Sub_FIX_MODE", "Sub_FIX_MODE_TextBox")[0];
            // "100" gives 1000. "900" lies above the SV limit, so 1000 stays.
            TestSupport.Enter(fixSv, "100");
            TestSupport.Enter(fixSv, "900");
            Assert.Equal(1000, form.cs12_Sub_FIX_MODE[0].TextBox_Value_Setting_Value);
            // Box 2 of the FIX mode boxes is the mode transition, and index 1 is stored as it is.
            Pick(Controls<ComboBoxEx>(form, "_cs12_Sub_FIX_MODE", "Sub_FIX_MODE_ComboBox")[2], 1);
            Assert.Equal(1, form.cs12_Sub_FIX_MODE[0].ComboBox_SelectIndex_Mode_Transition);

            Reopen(form, "cs12_01");
            Assert.Equal("100.0", Controls<TextBoxEx>(form, "_cs12_Sub_FIX_MODE", "Sub_FIX_MODE_TextBox")[0].Text);
            TestSupport.Close(form);
        }

        [Fact]
        public void New_range_resets_pv_limits_sv_limits_and_set_values()
        {
            Form1 form = TestSupport.StartMainWindow();
            TestSupport.Open(form, "cs04_01");
            // A set value of 1000 and a PV bias of 15 are stored first, so the reset caused by the
            // new range can be seen.
            TestSupport.Enter(Controls<TextBoxEx>(form, "_cs04_SV", "SV_TextBox")[0], "100");
            TestSupport.Open(form, "cs03_01");
            TestSupport.Enter(Controls<TextBoxEx>(form, "_cs03_Sub_UNIT_RANGE", "_TextBox")[0], "1.5");

            // 07 K4: 0.0 to 1370.0 C.
            TestSupport.MessageDuring(() => Pick(Controls<ComboBoxEx>(form, "_cs03_Sub_UNIT_RANGE", "Range_ComboBox")[0], 6));
            // Range index 6 has a PV maximum of 13700. The SV limit maximum follows it to 13700,
            // while set value 1 and the PV bias are reset to 0.
            Assert.Equal(6, form.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange);
            Assert.Equal(13700, form.cs03_Sub_UNIT_RANGE[0].PV_Limit_Max);
            Assert.Equal(13700, form.cs04_SV_Limit[0].TextBox_Value_Max);
            Assert.Equal(0, form.cs04_TextBox_Value_SV[0]);
            Assert.Equal(0, form.cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Bias);
            TestSupport.Close(form);
        }

        [Fact]
        public void New_unit_pulls_set_values_into_the_new_sv_limit()
        {
            Form1 form = TestSupport.StartMainWindow();
            TestSupport.Open(form, "cs03_01");
            // Box 1 is the unit. Index 1 raises the SV limit maximum to 15000 (1500.0).
            Pick(Controls<ComboBoxEx>(form, "_cs03_Sub_UNIT_RANGE", "Range_ComboBox")[1], 1);
            Assert.Equal(15000, form.cs04_SV_Limit[0].TextBox_Value_Max);
            TestSupport.Open(form, "cs04_01");
            // 1200 fits under the 1500.0 limit and is stored as 12000.
            TestSupport.Enter(Controls<TextBoxEx>(form, "_cs04_SV", "SV_TextBox")[0], "1200");
            Assert.Equal(12000, form.cs04_TextBox_Value_SV[0]);

            TestSupport.Open(form, "cs03_01");
            // Unit index 0 lowers the limit to 8000. Set value 1 is pulled from 12000 down to 8000
            // rather than reset.
            Pick(Controls<ComboBoxEx>(form, "_cs03_Sub_UNIT_RANGE", "Range_ComboBox")[1], 0);
            Assert.Equal(8000, form.cs04_SV_Limit[0].TextBox_Value_Max);
            Assert.Equal(8000, form.cs04_TextBox_Value_SV[0]);
            TestSupport.Close(form);
        }

        [Fact]
        public void Channel_2_unit_leaves_the_fix_value_of_a_channel_1_event()
        {
            // Program controller with two loops: EV1 watches the PV of CH1.
            Form1 form = StartDCode(false, 3);
            TestSupport.Open(form, "cs07_01");
            ComboBoxEx mode = Controls<ComboBoxEx>(form, "_cs07_Sub_EVENT_DO", "Sub_EVENT_DO_ComboBox")[0];
            Pick(mode, mode.FindStringExact("PV Hi"));
            // PV Hi on event 1 puts channel 1's 8000 into the FIX value of event 1.
            Assert.Equal(8000, form.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[0]);

            // deg.F on CH2: 0.0 to 1500.0.
            TestSupport.Open(form, "cs03_02");
            // The channel 2 unit raises channel 2's PV maximum to 15000. Event 1's FIX value,
            // taken from channel 1, stays 8000.
            Pick(Controls<ComboBoxEx>(form, "_cs03_Sub_UNIT_RANGE", "Range_ComboBox")[1], 1);
            Assert.Equal(15000, form.cs03_Sub_UNIT_RANGE[1].PV_Limit_Max);
            Assert.Equal(8000, form.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[0]);

            // EV1 moved to CH2: its operating point takes CH2's default, its FIX value stays.
            TestSupport.Open(form, "cs07_01");
            // Box 2 of the event boxes is the channel, and index 1 is channel 2. The operating
            // point becomes channel 2's 15000, while the FIX value keeps 8000.
            Pick(Controls<ComboBoxEx>(form, "_cs07_Sub_EVENT_DO", "Sub_EVENT_DO_ComboBox")[2], 1);
            Assert.Equal(1, form.cs07_Sub_EVENT_DO[0].ComboBox_SelectIndex_Channel);
            Assert.Equal(15000, form.cs07_Sub_EVENT_DO[0].TextBox_Value_OperationPoint);
            Assert.Equal(8000, form.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[0]);
            TestSupport.Close(form);
        }

        [Fact]
        public void Channel_1_decimal_type_short_and_back_leaves_the_values_of_channel_2()
        {
            Form1 form = StartDCode(true, 2);
            // The remote deviation alarms belong to CH2, and so does analog output 2.
            form.cs04_ComboBox_SelectIndex_RemoteSV[1] = 2;
            form.cs04_TextBox_Value_RemoteSV[3] = 500;
            form.cs08_Analog_Output[0].ComboBox_Text_Kind_Of_Output = "PV";
            form.cs08_Analog_Output[1].ComboBox_Text_Kind_Of_Output = "CH2_PV";
            form.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output = 700;
            TestSupport.Open(form, "cs03_01");
            ComboBoxEx decimalType = Controls<ComboBoxEx>(form, "_cs03_Sub_UNIT_RANGE", "Range_ComboBox")[3];

            // Both picks go through LostFocus. Short and back to index 0 must leave channel 2's
            // 500 and 700 unchanged.
            Pick(decimalType, 1);
            Pick(decimalType, 0);

            Assert.Equal(0, form.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalType);
            Assert.Equal(500, form.cs04_TextBox_Value_RemoteSV[3]);
            Assert.Equal(700, form.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output);
            TestSupport.Close(form);
        }

        [Fact]
        public void Toolbar_size_boxes_resize_the_window_within_its_limits()
        {
            Form1 form = TestSupport.StartMainWindow();
            // The size boxes are fields of the toolbar object, read by reflection. A width above 0
            // shows they were laid out.
            object toolStrip = TestSupport.Field<object>(form, "_cs92_ToolStrip");
            ToolStripTextBox width = TestSupport.Field<ToolStripTextBox>(toolStrip, "Form1_Width_TextBox");
            ToolStripTextBox height = TestSupport.Field<ToolStripTextBox>(toolStrip, "Form1_Height_TextBox");
            Assert.True(width.Width > 0 && height.Width > 0);
            // The boxes give the client width. The window width adds a frame border on each side,
            // so 1000 with a border of 4 gives 1008.
            int border = SystemInformation.FrameBorderSize.Width;

            width.Text = "1000";
            TestSupport.LostFocus(width);
            Assert.Equal(1000 + border * 2, form.Width);
            Assert.Equal("1000", width.Text);

            // 100 is below the minimum, so the window takes MinimumSize.Width. The box is
            // rewritten to that width less the two borders.
            width.Text = "100";
            TestSupport.LostFocus(width);
            Assert.Equal(form.MinimumSize.Width, form.Width);
            Assert.Equal((form.MinimumSize.Width - border * 2).ToString(), width.Text);

            // An oversized height is cut to the screen's working area height, and the box shows
            // that value.
            height.Text = "99999";
            TestSupport.LostFocus(height);
            Assert.Equal(Screen.GetWorkingArea(form).Height.ToString(), height.Text);
            TestSupport.Close(form);
        }

        /// <summary>Starts with a two-input D code and the given input mode, confirming the reset.</summary>
        private static Form1 StartDCode(bool sr, int input)
        {
            // Product code index 2 is picked inside MessageDuring, then the input mode radio
            // button is checked.
            Form1 form = TestSupport.StartMainWindow(sr);
            TestSupport.Open(form, "cs01_01");
            TestSupport.MessageDuring(() => Pick(Controls<ComboBoxEx>(form, "_cs01_Product_Name", "Specification_ComboBox")[0], 2));
            Controls<RadioButton>(form, "_cs01_Product_Name", "OperationMode_Input_RadioButton")[input].Checked = true;
            // Application.DoEvents runs the queued messages before the stored input mode is
            // checked against the radio button's index.
            Application.DoEvents();
            Assert.Equal(input, form.cs01_RadioButton_SelectIndex_Input);
            return form;
        }

        private static void Reopen(Form1 form, string node)
        {
            // Another node is opened first, cs11_01 or, when the target is cs11_01 itself,
            // cs04_01. The second Open then changes the selection instead of selecting the same
            // node again.
            TestSupport.Open(form, node == "cs11_01" ? "cs04_01" : "cs11_01");
            TestSupport.Open(form, node);
        }

        private static T Control<T>(Form1 form, string screen, string name)
        {
            // The screen is a private field of Form1, and the control is a field of that screen.
            // Both are read by name through TestSupport.Field.
            return TestSupport.Field<T>(TestSupport.Field<object>(form, screen), name);
        }

        private static T[] Controls<T>(Form1 form, string screen, string name)
        {
            // The same lookup for fields that hold arrays of controls, indexed as on the screen.
            return Control<T[]>(form, screen, name);
        }

        private static void Pick(ComboBox box, int index)
        {
            // Setting SelectedIndex is followed by LostFocus, as leaving the box would do, so any
            // handler bound to focus loss also runs.
            box.SelectedIndex = index;
            TestSupport.LostFocus(box);
        }
    }
}
