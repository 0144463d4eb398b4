/*
 * Drives the real main window through its File and Help menu handlers and checks what each one
 * leaves behind. Each test starts its own window and closes it at the end. Dialogs and message
 * boxes are answered or captured ahead of the call that opens them, so a test reads the message a
 * menu action showed. Files go to the current directory. The Save paths follow Save_File_Work and
 * SaveAs_File_Work: a stored name saves directly, an empty one goes through the Save as dialog,
 * and a failed Save as puts the previous name back.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ParameterAssistant;
using ParameterAssistant.Properties;
using Xunit;

namespace ParameterAssistant.Tests
{
    /// <summary>
    /// The File menu (New, Open, Save, Save as, Exit) and the Help menu (Manual, Version).
    /// </summary>
    public class FileTests
    {
        [Fact]
        public void Save_as_then_save_writes_the_set_and_open_shows_it_again()
        {
            Form1 form = TestSupport.StartMainWindow();
            string path = Path.Combine(Directory.GetCurrentDirectory(), "set.23p");
            form.cs01_TextBox_Comment_Text = "first line\r\nsecond line";
            form.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Max = 123.4;
            string message = null;
            TestSupport.AnswerFileDialog(path, m => message = TestSupport.MessageText(m));
            // No name is stored yet on a fresh window, so Save goes through SaveAs_File_Work. On
            // success it puts the chosen path in the title, as the next assert checks.
            form.Save_Menu_Click(null, EventArgs.Empty);
            Assert.Equal(Resources.id_form1_Save_Completed_Message, message);
            Assert.Equal(path, form.Text);

            // Save now writes to the same name without a dialog.
            form.cs04_TextBox_Value_SV[0] = 56.5;
            form.cs05_ComboBox_SelectIndex_DF_Mode[1] = 1;
            Assert.Equal(Resources.id_form1_Save_Completed_Message, TestSupport.MessageDuring(() => form.Save_Menu_Click(null, EventArgs.Empty)));
            // A full set is 50126 lines in Shift JIS. Open is checked against the older 50123-line
            // layout further down.
            Assert.Equal(50126, File.ReadAllLines(path, Encoding.GetEncoding("shift_jis")).Length);

            // A Save as that cannot write shows the error and keeps the last name for Save; a
            // kept name that can no longer be written fails the same way, and not as saved.
            string missing = Path.Combine(Directory.GetCurrentDirectory(), "missing", "set.23p");
            TestSupport.AnswerFileDialog(missing, m => message = TestSupport.MessageText(m));
            // The folder "missing" does not exist, so Save_File throws. The catch in
            // SaveAs_File_Work restores Save_File_Name_Path and File_Name_for_Print to their
            // values from before the dialog.
            form.SaveAs_Menu_Click(null, EventArgs.Empty);
            Assert.Equal(Resources.id_form1_Save_File_Error_Message, message);
            Assert.Equal("set.23p", form.File_Name_for_Print);
            // Save works here only because the restored name is still "set.23p" in the current
            // directory.
            Assert.Equal(Resources.id_form1_Save_Completed_Message, TestSupport.MessageDuring(() => form.Save_Menu_Click(null, EventArgs.Empty)));
            form.Save_File_Name_Path = missing;
            // Starts at 1, so the assert below shows that Save_File_Work returned 0 from its catch
            // and did not simply leave the value alone.
            int saved = 1;
            Assert.Equal(Resources.id_form1_Save_File_Error_Message, TestSupport.MessageDuring(() => saved = form.Save_File_Work()));
            Assert.Equal(0, saved);
            TestSupport.Close(form);

            // A second window, started on the other series, shows that opening the file sets the
            // series and every value from the file rather than keeping the window's own.
            form = TestSupport.StartMainWindow(sr: false);
            Assert.Equal(Resources.id_form1_Open_Completed_Message, OpenAnswered(form, path));
            Assert.Equal(path, form.Text);
            Assert.Equal(0, form.cs51_ProductType_Value);
            Assert.Equal("first line\r\nsecond line", form.cs01_TextBox_Comment_Text);
            Assert.Equal(123.4, form.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Max);
            Assert.Equal(56.5, form.cs04_TextBox_Value_SV[0]);
            Assert.Equal(1, form.cs05_ComboBox_SelectIndex_DF_Mode[1]);
            // The screens are built again from the opened set.
            Assert.StartsWith("SR23", form.TreeView1.Nodes[0].Text);
            // The two-line comment must come back as two lines in a text box of the rebuilt
            // screen, not just in the stored field.
            Assert.Contains(TestSupport.All(form.Base_Panel).OfType<TextBox>(), t => t.Lines.SequenceEqual(new[] { "first line", "second line" }));
            TestSupport.Close(form);
        }

        [Fact]
        public void New_without_saving_resets_the_set_to_the_defaults_of_the_chosen_series()
        {
            Form1 form = TestSupport.StartMainWindow();
            double sv = form.cs04_TextBox_Value_SV[0];
            form.cs04_TextBox_Value_SV[0] = sv + 77;
            form.cs01_TextBox_Comment_Text = "changed";
            form.cs03_Sub_UNIT_RANGE[0].PV_Limit_Max = 500;
            // The prompt that New shows is answered with the button that discards the changes.
            TestSupport.Answer(d => TestSupport.Click(d, Resources.id_form2_not_Save_and_New));
            form.New_Menu_Click(null, EventArgs.Empty);

            TestSupport.PickSeries(form, true, 0);

            Assert.Equal(0, form.cs51_ProductType_Value);
            Assert.Equal(sv, form.cs04_TextBox_Value_SV[0]);
            Assert.Equal("", form.cs01_TextBox_Comment_Text);
            // The cascade options take the reset PV limits, not those of the set before.
            Assert.Equal(form.cs03_Sub_UNIT_RANGE[0].PV_Limit_Max, form.cs02_TextBox_Value_Cascade_Option[1]);
            // After New the stored name is empty, so the next Save asks for a file name again.
            Assert.Equal("", form.Save_File_Name_Path);
            // The prompt is centred on the main window, which the new one then follows.
            Assert.True(form.Left >= 0 && form.Top >= 0, form.Location.ToString());
            TestSupport.Close(form);
        }

        [Fact]
        public void A_file_that_is_not_a_parameter_file_is_refused_with_the_message()
        {
            Form1 form = TestSupport.StartMainWindow();
            string title = form.Text;
            // Lines without any comma: the reader must stop at each line's end.
            string path = Path.Combine(Directory.GetCurrentDirectory(), "notes.23p");
            File.WriteAllText(path, "just some text\r\nno commas here\r\n");
            // Reading fails on the first line, and the message names it. The window title stays as
            // it was, because no file was taken in.
            Assert.Equal(Resources.id_form1_Open_File_Error_Message + " Line : 1", OpenAnswered(form, path));
            Assert.Equal(title, form.Text);
            TestSupport.Close(form);
        }

        [Fact]
        public void Open_clamps_out_of_range_indexes_and_reads_the_older_layout()
        {
            Form1 form = TestSupport.StartMainWindow();
            string path = Path.Combine(Directory.GetCurrentDirectory(), "set.23p");
            // With a name already stored, Save writes straight to this path without a dialog.
            form.Save_File_Name_Path = path;
            TestSupport.MessageDuring(() => form.Save_Menu_Click(null, EventArgs.Empty));
            string[] lines = File.ReadAllLines(path, Encoding.GetEncoding("shift_jis"));

            // Line 14 is the PV mode index (0 to 4): out of its range it reads as 0. A file of the
            // older 50123-line layout has no spec number or DF modes, which read as 0.
            lines[13] = "9, cs02_Unit_Range[0].ComboBox_SelectIndex_PV_Mode";
            // Set to 1 before the open, so reading 0 afterwards shows the value came from the
            // shortened file and was not left over.
            form.cs05_ComboBox_SelectIndex_DF_Mode[0] = 1;
            // Keeping only the first 50123 lines also drops the spec number and the DF modes that
            // the full layout holds after them.
            File.WriteAllLines(path, lines.Take(50123), Encoding.GetEncoding("shift_jis"));
            Assert.Equal(Resources.id_form1_Open_Completed_Message, OpenAnswered(form, path));
            Assert.Equal(0, form.cs02_Unit_Range[0].ComboBox_SelectIndex_PV_Mode);
            Assert.Equal(0, form.cs05_ComboBox_SelectIndex_DF_Mode[0]);
            TestSupport.Close(form);
        }

        [Fact]
        public void Manual_opens_the_first_PDF_under_work_with_the_language_keyword_or_says_none_was_found()
        {
            Form1 form = TestSupport.StartMainWindow();
            string work = Path.Combine(Directory.GetCurrentDirectory(), "_work");
            string other = form.Manual_Search_Keyword_Text == "JPN" ? "ENG" : "JPN";
            // A PDF with the other language's keyword must not count as the manual, so Manual
            // reports that none was found.
            File.WriteAllText(Path.Combine(work, "Manual_" + other + ".PDF"), "%PDF-1.4");
            Assert.Equal(Resources.id_form1_Manual_Error_Message, TestSupport.MessageDuring(() => form.Manual_Menu_Click(null, EventArgs.Empty)));

            // Found: the program hands the file to xdg-open (here a script that notes its argument)
            // and shows no message.
            string manual = Path.Combine(work, "doc", "Manual_" + form.Manual_Search_Keyword_Text + ".PDF");
            Directory.CreateDirectory(Path.GetDirectoryName(manual));
            File.WriteAllText(manual, "%PDF-1.4");
            string bin = Directory.GetCurrentDirectory();
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > opened\n");
            Process.Start("chmod", "+x xdg-open").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // The working directory goes first in PATH, so this script is found before any
            // installed xdg-open.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                Assert.Null(TestSupport.MessageDuring(() => form.Manual_Menu_Click(null, EventArgs.Empty)));
            }
            finally
            {
                // PATH is put back even if the assert fails, so later tests do not start the
                // script.
                Environment.SetEnvironmentVariable("PATH", path);
            }
            Stopwatch watch = Stopwatch.StartNew();
            // The opener runs as a separate process, so its output file is polled for up to five
            // seconds.
            while (!File.Exists("opened") && watch.Elapsed < TimeSpan.FromSeconds(5))
            {
                Thread.Sleep(20);
            }
            // The manual sits in a subfolder of _work, so the search has to look below the top
            // folder.
            Assert.Equal(manual, File.ReadAllText("opened").Trim());
            TestSupport.Close(form);
        }

        [Fact]
        public void Version_shows_the_version_of_the_program_assembly()
        {
            Form1 form = TestSupport.StartMainWindow();
            Version version = typeof(Form1).Assembly.GetName().Version;
            string text = TestSupport.MessageDuring(() => form.Version_Menu_Click(null, EventArgs.Empty));
            Assert.Contains("Version " + version.Major + "." + version.Minor + "." + version.Build + " , Build " + version.Revision, text);
            TestSupport.Close(form);
        }

        [Fact]
        public void Exit_prompt_back_keeps_the_window_open_and_quit_unsaved_closes_it()
        {
            Form1 form = TestSupport.StartMainWindow();
            TestSupport.Answer(d => TestSupport.Click(d, Resources.id_form2_Back));
            form.Exit_Menu_Click(null, EventArgs.Empty);
            Assert.False(form.IsDisposed);
            Assert.True(form.Visible);

            TestSupport.Answer(d => TestSupport.Click(d, Resources.id_form2_not_Save_and_Quit));
            form.Exit_Menu_Click(null, EventArgs.Empty);
            // Quitting without saving disposes the form, so no Close is needed here.
            Assert.True(form.IsDisposed);
        }

        /// <summary>Opens this file through the Open menu and returns the message that follows.</summary>
        private static string OpenAnswered(Form1 form, string path)
        {
            string message = null;
            TestSupport.AnswerFileDialog(path, m => message = TestSupport.MessageText(m));
            form.Open_Menu_Click(null, EventArgs.Empty);
            return message;
        }
    }
}
