using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ParameterAssistant;
using Xunit;
using Res = ParameterAssistant.Properties.Resources;

namespace ParameterAssistant.Tests
{
    /// <summary>
    /// The Tool menu's communication jobs, through Form3 as Form1's menu handlers open it, against
    /// the controller stand-in (stubs/controller) on a pseudo-terminal that socat links to COM1 in
    /// the test's folder. The process must run with the pty shim preloaded (tests/run).
    /// </summary>
    public class CommunicationTests
    {
        [Fact]
        public void Settings_are_kept_in_the_ini_and_shown_at_the_next_opening()
        {
            Form1 form = TestSupport.StartMainWindow();

            TestSupport.Answer(f3 =>
            {
                // Combo picks the first combo whose current text matches, so these lookups rely on
                // the texts the first opening shows. The indexes chosen here are what the ini is
                // expected to keep.
                Combo(f3, "COM1").SelectedIndex = 2;
                Combo(f3, "9600").SelectedIndex = 3;
                Combo(f3, "01").SelectedIndex = 4;
                Combo(f3, "2000").SelectedIndex = 0;
                // The message-box answer is queued before Save is clicked, so the message that
                // saving raises is dismissed with OK.
                TestSupport.Answer(box => TestSupport.Click(box, "OK"));
                TestSupport.Click(f3, Res.id_form3_Save_Settings);
            });
            form.Comm_Setting_Menu_Click(null, EventArgs.Empty);

            // The ini keeps each combo's index, not its text: port 2, bps 3, address 4, timeout 0.
            IniFile ini = new IniFile(form.ini_File_Path);
            Assert.Equal("2", ini["Communication", "port"]);
            Assert.Equal("3", ini["Communication", "bps"]);
            Assert.Equal("4", ini["Communication", "address"]);
            Assert.Equal("0", ini["Communication", "timeout"]);

            string[] shown = null;
            // The second opening only collects the visible combos' texts, then cancels, so nothing
            // is saved again.
            TestSupport.Answer(f3 =>
            {
                shown = TestSupport.All(f3).OfType<ComboBox>().Where(c => c.Visible).Select(c => c.Text).ToArray();
                TestSupport.Click(f3, Res.id_form3_Comm_Cancel);
            });
            form.Comm_Setting_Menu_Click(null, EventArgs.Empty);

            // The stored indexes come back as texts. Port 2 is COM3, bps 3 is 19200, address 4 is
            // 05 (index i shows i + 1 in two digits), and timeout 0 is 1000.
            Assert.Contains("COM3", shown);
            Assert.Contains("19200", shown);
            Assert.Contains("05", shown);
            Assert.Contains("1000", shown);
            TestSupport.Close(form);
        }

        [Fact]
        public void Write_switches_the_controller_io_mode_then_sends_the_parameter_set()
        {
            Form1 form = TestSupport.StartMainWindow();
            using (Controller controller = new Controller())
            {
                // Two inputs, one loop: I/O mode 0002, while the controller runs in 0000.
                form.cs01_RadioButton_SelectIndex_Input = 1;
                // 1234 goes out as 04D2. The P value -200 goes out as FF38, its 16-bit two's
                // complement (65536 - 200 = 65336 = 0xFF38).
                form.cs04_TextBox_Value_SV[0] = 1234;
                form.cs06_Sub_PID[0].TextBox_Value_P[0] = -200;

                Run_Job(form, form.Comm_Write_Menu_Click, Res.id_form3_Comm_Write);

                Assert.Equal("書込みが完了しました", form.dummy_txt);
                Assert.Contains("W 1 0400 FF38", controller.Writes);
                // The parameters follow the mode change and the controller's restart in it.
                int mode = controller.Writes.IndexOf("W 1 070D 0002");
                Assert.InRange(mode, 0, controller.Writes.IndexOf("W 1 0300 04D2"));
                Assert.Empty(controller.Rejected);
            }
            TestSupport.Close(form);
        }

        [Fact]
        public void Write_to_a_controller_without_output_2_stops_and_names_the_input_mode()
        {
            Form1 form = TestSupport.StartMainWindow();
            using (Controller controller = new Controller())
            {
                // Heat/cool on one input needs output 2, which this controller (005F bit 15 off) lacks.
                form.cs01_RadioButton_SelectIndex_Output = 1;
                string message = Run_Job(form, form.Comm_Write_Menu_Click, Res.id_form3_Comm_Write);

                Assert.Equal(Res.id_form3_Input_Code_Error_Message + Environment.NewLine, message);
                // No write to 0300 shows the job stopped before sending any parameters.
                Assert.DoesNotContain(controller.Writes, w => w.StartsWith("W 1 0300"));
            }
            TestSupport.Close(form);
        }

        [Fact]
        public void Read_brings_the_controller_values_into_the_program()
        {
            Form1 form = TestSupport.StartMainWindow();
            // Each extra line is channel, register and word in hex. They are appended after the
            // default file, and Load assigns lines in turn, so these override any default for the
            // same register.
            using (Controller controller = new Controller("1 0300 04D2", "1 0400 FF38", "1 0705 0003", "1 0704 0001", "1 0500 0001"))
            {
                form.cs04_TextBox_Value_SV[0] = 1;
                TreeView screens = form.TreeView1;

                Run_Job(form, form.Comm_Read_Menu_Click, Res.id_form3_Comm_Read);

                // The screens are built again from the values read.
                Assert.NotSame(screens, form.TreeView1);

                // The words 04D2 and FF38 come back as 1234 and -200, so signed values survive the
                // round trip.
                Assert.Equal(1234, form.cs04_TextBox_Value_SV[0]);
                Assert.Equal(-200, form.cs06_Sub_PID[0].TextBox_Value_P[0]);
                Assert.Equal(2, form.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange);
                Assert.Equal(Res.id__Fahrenheit, form.cs03_Sub_UNIT_RANGE[0].Unit_Text);
                Assert.Equal("DEV Hi", form.cs07_Sub_EVENT_DO[0].ComboBox_Text_OperationMode);
                // The model code comes from the controller's identity (005F bit 13: wide range).
                Assert.Equal("D*", form.cs01_ComboBox_Text_ProductCode[0]);
            }
            TestSupport.Close(form);
        }

        [Fact]
        public void Patterns_and_steps_of_a_program_type_go_out_and_come_back()
        {
            Form1 form = TestSupport.StartMainWindow(false, 0);
            using (Controller controller = new Controller("1 0040 4650", "1 005F 20A2"))
            {
                form.cs15_Sub_PTN[0].TextBox_Value_Number_Of_Step = 2;
                form.cs15_Sub_PTN[0].TextBox_Value_SV[1] = 500;
                form.cs15_Sub_PTN[0].TextBox_Value_Time[1] = 130;
                form.cs15_Sub_PTN[1].TextBox_Value_Number_Of_Step = 1;
                form.cs15_Sub_PTN[1].TextBox_Value_SV[1] = 600;
                // With ten DIs (005F bit 1), the fifth (slot 4) is one of the two that can show
                // PTN2bit.
                form.cs01_ComboBox_Text_ProductCode[6] = "1";
                form.cs08_ComboBox_Text_DI_Mode[4] = "PTN2bit";
                Run_Job(form, form.Comm_Write_Menu_Click, Res.id_form3_Comm_Write);
                Assert.Equal("書込みが完了しました", form.dummy_txt);

                form.cs15_Sub_PTN[0].TextBox_Value_SV[1] = 1;
                form.cs15_Sub_PTN[0].TextBox_Value_Time[1] = 1;
                form.cs15_Sub_PTN[1].TextBox_Value_SV[1] = 1;
                form.cs08_ComboBox_Text_DI_Mode[4] = "None";
                Run_Job(form, form.Comm_Read_Menu_Click, Res.id_form3_Comm_Read);

                Assert.Equal(1, form.cs51_ProductType_Value);
                Assert.Equal(2, form.cs15_Sub_PTN[0].TextBox_Value_Number_Of_Step);
                Assert.Equal(500, form.cs15_Sub_PTN[0].TextBox_Value_SV[1]);
                Assert.Equal(130, form.cs15_Sub_PTN[0].TextBox_Value_Time[1]);
                Assert.Equal(600, form.cs15_Sub_PTN[1].TextBox_Value_SV[1]);
                Assert.Equal("PTN2bit", form.cs08_ComboBox_Text_DI_Mode[4]);
            }
            TestSupport.Close(form);
        }

        [Fact]
        public void Write_of_changed_values_sends_only_what_differs_from_the_controller()
        {
            Form1 form = TestSupport.StartMainWindow(false, 0);
            using (Controller controller = new Controller("1 0040 4650"))
            {
                // A FIX DI on CH1: every write ends with the reset / RUN / FIX commands.
                form.cs08_ComboBox_Text_DI_Mode[1] = "FIX";
                form.cs08_ComboBox_Text_CH[1] = "CH1";
                Run_Job(form, form.Comm_Write_Menu_Click, Res.id_form3_Comm_Write);
                // Counts the full write's frames to 03xx and 04xx registers, to show below that
                // the full write sent more than 100 of them.
                int full = controller.Writes.Count(w => w.StartsWith("W 1 03") || w.StartsWith("W 1 04"));

                // Cleared so only the differential write's frames remain to be checked.
                controller.Writes.Clear();
                form.cs06_Sub_PID[0].TextBox_Value_P[0] = 55;
                Run_Job(form, form.Comm_Defferential_Value_Write_Menu_Click, Res.id_form3_Comm_Write);

                Assert.Equal("書込みが完了しました", form.dummy_txt);
                Assert.Contains("W 1 0400 0037", controller.Writes);
                Assert.True(full > 100);
                // Of all 03xx and 04xx registers, only the changed P value is sent: 55 = 0x0037.
                Assert.Equal(new[] { "W 1 0400 0037" }, controller.Writes.Where(w => w.StartsWith("W 1 03") || w.StartsWith("W 1 04")).ToArray());
                // The reset / RUN / FIX commands go every time, whatever the controller holds.
                string[] commands = controller.Writes.Where(w => w.StartsWith("W 1 0190") || w.StartsWith("W 1 0800")).ToArray();
                // Only the last three command writes are compared, in order, so earlier writes to
                // the same registers do not matter.
                Assert.Equal(new[] { "W 1 0800 0001", "W 1 0190 0001", "W 1 0800 0000" }, commands.Skip(commands.Length - 3));
            }
            TestSupport.Close(form);
        }

        [Fact]
        public void A_port_where_no_controller_answers_ends_with_the_connect_error()
        {
            Form1 form = TestSupport.StartMainWindow();
            using (Controller controller = new Controller())
            {
                // Address 02: the controller on the line answers to 01 only.
                new IniFile(form.ini_File_Path)["Communication", "address"] = "1";
                Stopwatch watch = Stopwatch.StartNew();

                Run_Job(form, form.Comm_Read_Menu_Click, Res.id_form3_Comm_Read);

                Assert.Equal("通信の接続に失敗しました。", form.dummy_txt);
                // The job must give up within 10 s rather than wait without end.
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(10));
            }
            TestSupport.Close(form);
        }

        [Fact]
        public void A_rejected_frame_is_recorded_as_an_error_with_its_code()
        {
            Form1 form = TestSupport.StartMainWindow();
            using (Controller controller = new Controller())
            {
                form.Comm_Setting_Mode = 1;
                // Form3 is built and shown directly instead of through the menu, so a hand-made
                // frame can be sent by reflection.
                Form3 f3 = new Form3(form);
                f3.Show();
                Application.DoEvents();
                TestSupport.Call(f3, "Comm_Setting");
                SafeSerialPort port = TestSupport.Field<SafeSerialPort>(f3, "_SerialPort");
                port.Open();

                // A read frame with a wrong checksum: the controller rejects it, and the reply
                // handler records the error code instead of data.
                TestSupport.Call(f3, "Send_Command", "\u0002011R00400\u000300\r");
                Wait_Reply(f3);
                Assert.True(TestSupport.Field<bool>(f3, "Comm_Error_Check_flg"));
                Assert.Equal("02", TestSupport.Field<string>(f3, "tmp_Error_Code_Text"));

                port.Close();
                f3.Close();
                f3.Dispose();
            }
            TestSupport.Close(form);
        }

        /// <summary>
        /// Opens Form3 through the menu handler, presses the job's button and answers the message
        /// the job ends with; returns that message's text when Form3 has closed.
        /// </summary>
        private static string Run_Job(Form1 form, EventHandler menu_Handler, string button_Text)
        {
            // Stays null if the job ends without a message box.
            string message = null;
            TestSupport.Answer(f3 =>
            {
                // The box's answer is queued before the button is clicked, so it is ready when the
                // job's final message appears.
                TestSupport.Answer(box => { message = TestSupport.MessageText(box); TestSupport.Click(box, "OK"); });
                TestSupport.Click(f3, button_Text);
            });
            menu_Handler(null, EventArgs.Empty);
            return message;
        }

        private static ComboBox Combo(Form f3, string text)
        {
            // First throws InvalidOperationException when no combo shows that text.
            return TestSupport.All(f3).OfType<ComboBox>().First(c => c.Text == text);
        }

        private static void Wait_Reply(Form3 f3)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Polls every 10 ms and fails the test after 5 s without a reply.
            while (!TestSupport.Field<bool>(f3, "Comm_Next_Message_flg"))
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(5), "no reply");
                Thread.Sleep(10);
            }
            // The flag is reset so a later wait cannot pass on this reply.
            typeof(Form3).GetField("Comm_Next_Message_flg", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(f3, false);
        }

        /// <summary>
        /// socat and the controller stand-in, started in the current (test) folder: COM1 there
        /// is the program's end of the line. Extra lines are added to the stand-in's data file.
        /// </summary>
        private sealed class Controller : IDisposable
        {
            private readonly Process socat;
            private readonly Process stand_In;
            private readonly ManualResetEventSlim ready = new ManualResetEventSlim();

            public readonly List<string> Writes = new List<string>();
            public readonly List<string> Rejected = new List<string>();

            public Controller(params string[] registers)
            {
                // The pty links, the data file and both processes use the current folder, which is
                // where the program opens COM1.
                string folder = Directory.GetCurrentDirectory();
                string exe = Path.Combine(Path.GetDirectoryName(typeof(CommunicationTests).Assembly.Location), "Controller.exe");
                string data = Path.Combine(folder, "controller.txt");
                File.WriteAllLines(data, File.ReadAllLines(Path.Combine(Path.GetDirectoryName(exe), "controller.txt")).Concat(registers));

                this.socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=COM1 pty,raw,echo=0,link=controller")
                {
                    UseShellExecute = false,
                    WorkingDirectory = folder,
                });
                Stopwatch watch = Stopwatch.StartNew();
                // socat creates the links after it starts, so this waits up to 5 s for both to
                // exist.
                while (!(File.Exists(Path.Combine(folder, "COM1")) && File.Exists(Path.Combine(folder, "controller"))))
                {
                    Assert.True(watch.Elapsed < TimeSpan.FromSeconds(5), "socat made no pty pair");
                    Thread.Sleep(20);
                }

                this.stand_In = new Process
                {
                    StartInfo = new ProcessStartInfo("mono", "\"" + exe + "\" controller \"" + data + "\"")
                    {
                        UseShellExecute = false,
                        RedirectStandardOutput = true,
                        WorkingDirectory = folder,
                    },
                };
                this.stand_In.OutputDataReceived += (s, e) =>
                {
                    if (e.Data == null)
                    {
                        return;
                    }
                    // The handler runs on another thread, and the lock on Writes guards both
                    // lists.
                    lock (this.Writes)
                    {
                        if (e.Data.StartsWith("ready"))
                        {
                            this.ready.Set();
                        }
                        else if (e.Data.StartsWith("W "))
                        {
                            this.Writes.Add(e.Data);
                        }
                        else
                        {
                            this.Rejected.Add(e.Data);
                        }
                    }
                };
                this.stand_In.Start();
                this.stand_In.BeginOutputReadLine();
                Assert.True(this.ready.Wait(TimeSpan.FromSeconds(10)), "the controller stand-in did not start");
            }

            public void Dispose()
            {
                foreach (Process process in new[] { this.stand_In, this.socat })
                {
                    if (!process.HasExited)
                    {
                        process.Kill();
                        process.WaitForExit(2000);
                    }
                    process.Dispose();
                }
            }
        }
    }
}
