using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ParameterAssistant;
using ParameterAssistant.Properties;
using Xunit;

namespace ParameterAssistant.Tests
{
    /// <summary>
    /// Parameter print (Form4) and screen print (Form5 with Form6's settings). The menus need an
    /// installed printer: under Mono that is a CUPS queue, such as cups-pdf's "PDF".
    /// </summary>
    public class PrintTests
    {
        [Fact]
        public void Parameter_print_opens_the_preview_and_draws_the_pages_of_the_set_with_its_values()
        {
            Form1 form = TestSupport.StartMainWindow();
            Form opened = null;
            TestSupport.Answer(d => { opened = d; d.Close(); });
            form.Param_Print_Menu_Click(null, EventArgs.Empty);
            Assert.IsType<Form4>(opened);

            Bitmap[] before = Form4Pages(form);
            form.cs04_TextBox_Value_SV[0] = 1234;
            Bitmap[] after = Form4Pages(form);

            // An SR set prints five pages; the changed set value 1 shows on page 2 (SV) only.
            Assert.Equal(5, after.Length);
            for (int i = 0; i < after.Length; i++)
            {
                // The footer (y 1110) holds the time of each preview, so it is left out.
                Assert.Equal(i == 1, !Pixels(before[i], 1100).SequenceEqual(Pixels(after[i], 1100)));
            }
            TestSupport.Close(form);
        }

        [Fact]
        public void Parameter_print_to_the_PDF_queue_puts_each_page_with_its_footer_on_the_paper()
        {
            Form1 form = TestSupport.StartMainWindow();
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PDF");
            string[] before = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
            TestSupport.Answer(f4 =>
            {
                TestSupport.Answer(dialog => TestSupport.Click(dialog, "OK"));
                TestSupport.Click(f4, Resources.id_form4_Print);
                f4.Close();
            });
            form.Param_Print_Menu_Click(null, EventArgs.Empty);

            string[] pages = PrintedPages(folder, before);
            // Five pages, each with its footer "... P.n" at the foot of the sheet.
            Assert.Equal(5, pages.Length);
            for (int i = 0; i < pages.Length; i++)
            {
                Assert.Contains("] P." + (i + 1), pages[i]);
            }
            TestSupport.Close(form);
        }

        [Fact]
        public void Parameter_print_of_a_later_page_range_draws_the_pattern_steps_of_those_pages()
        {
            // Twenty patterns of 30 steps fill the step listing from page 11 to page 13.
            Form1 form = TestSupport.StartMainWindow(sr: false, model: 0);
            for (int i = 0; i < form.cs14_MAX_Number_of_Pattern_Value; i++)
            {
                form.cs15_Sub_PTN[i].TextBox_Value_Number_Of_Step = 30;
                for (int j = 1; j <= 30; j++)
                {
                    form.cs15_Sub_PTN[i].TextBox_Value_SV[j] = i * 100 + j;
                }
            }
            Bitmap[] all = null, some = null;
            TestSupport.Answer(f4 =>
            {
                f4.Refresh();
                Application.DoEvents();
                all = PrintedRange(f4, null);
                some = PrintedRange(f4, "12");
                f4.Close();
            });
            form.Param_Print_Menu_Click(null, EventArgs.Empty);

            // Page 12 alone shows the same steps as page 12 of all pages (the footer's time left out).
            Assert.Equal(13, all.Length);
            Assert.Single(some);
            int rows = all[11].Height * 7 / 10;
            Assert.True(Pixels(all[11], rows).SequenceEqual(Pixels(some[0], rows)));
            TestSupport.Close(form);
        }

        [Fact]
        public void Screen_print_lays_the_capture_out_with_the_settings_saved_in_Form6()
        {
            Form1 form = TestSupport.StartMainWindow();
            Form shown = null;
            Bitmap page = null;
            bool? redrawnLandscape = null;
            Exception failure = null;
            TestSupport.Answer(f5 =>
            {
                shown = f5;
                try
                {
                    // The preview control draws its document again once the settings are saved.
                    PrintDocument document = TestSupport.All(f5).OfType<PrintPreviewControl>().First(c => c.Visible).Document;
                    bool? landscape = null;
                    document.PrintPage += (s, e) => landscape = e.PageSettings.Landscape;
                    TestSupport.Answer(f6 =>
                    {
                        try
                        {
                            TestSupport.All(f6).OfType<RadioButton>().First(r => r.Text == Resources.id_form6_Portrait).Checked = true;
                            // Ratio, left margin, top margin and footer height, in the order of the boxes' names.
                            string[] values = { "80", "50", "30", "100" };
                            foreach (TextBoxEx box in TestSupport.All(f6).OfType<TextBoxEx>())
                            {
                                box.Text = values[int.Parse(box.Name)];
                                TestSupport.Call(f6, "Form6_TextBox_LostFocus", box, EventArgs.Empty);
                            }
                            TestSupport.Click(f6, Resources.id_form6_Save);
                        }
                        finally
                        {
                            f6.Close();
                        }
                    });
                    TestSupport.Click(f5, Resources.id_form5_Settings);
                    f5.Refresh();
                    Application.DoEvents();
                    redrawnLandscape = landscape;
                    page = Pages(document)[0];
                }
                catch (Exception e)
                {
                    failure = e;
                }
                finally
                {
                    f5.Close();
                }
            });
            form.Screen_Print_Menu_Click(null, EventArgs.Empty);
            for (int i = 0; i < 200 && shown == null; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }

            Assert.Null(failure);
            Assert.IsType<Form5>(shown);
            Assert.Equal(false, redrawnLandscape);
            IniFile ini = new IniFile(form.ini_File_Path);
            Assert.Equal(new[] { "0", "80", "50", "30", "100" },
                new[] { "orientation", "ratio", "left", "up", "height" }.Select(k => ini["screen_print", k]));
            // Portrait: the capture starts at the margins plus 10 and is 750 * 80 % wide; the
            // footer is raised from 1110 by its height.
            Rectangle image = Ink(page, 0, 1000);
            Assert.Equal(new Point(60, 40), image.Location);
            Assert.InRange(image.Width, 599, 601);
            Assert.InRange(Ink(page, 1000, page.Height).Top, 1010, 1025);
            Assert.InRange(Ink(page, 1000, page.Height).Bottom, 1015, 1040);
            TestSupport.Close(form);
        }

        [Fact]
        public void Without_a_reachable_printer_the_print_menu_shows_the_message_and_no_preview()
        {
            // libcups reads CUPS_SERVER once per thread, so a new thread that points it at a
            // socket nobody serves sees no installed printer.
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                string old = Environment.GetEnvironmentVariable("CUPS_SERVER");
                try
                {
                    Environment.SetEnvironmentVariable("CUPS_SERVER", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".sock"));
                    Form1 form = TestSupport.StartMainWindow();
                    Form shown = null;
                    TestSupport.Answer(d => { shown = d; d.Close(); });
                    form.Param_Print_Menu_Click(null, EventArgs.Empty);
                    Assert.IsNotType<Form4>(shown);
                    Assert.Equal(Resources.id__Message, shown.Text);
                    TestSupport.Close(form);
                }
                catch (Exception e)
                {
                    failure = e;
                }
                finally
                {
                    Environment.SetEnvironmentVariable("CUPS_SERVER", old);
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            Assert.Null(failure);
        }

        /// <summary>
        /// The text of each page of the PDF that the cups-pdf queue writes into the folder, by
        /// pdftotext, once a file that was not there before is complete.
        /// </summary>
        private static string[] PrintedPages(string folder, string[] before)
        {
            for (int i = 0; i < 600; i++)
            {
                string pdf = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf").Except(before).FirstOrDefault() : null;
                if (pdf != null)
                {
                    for (long size = -1; new FileInfo(pdf).Length != size; Thread.Sleep(500))
                    {
                        size = new FileInfo(pdf).Length;
                    }
                    Process pdftotext = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
                    string text = pdftotext.StandardOutput.ReadToEnd();
                    pdftotext.WaitForExit();
                    return text.Split('\f').Where(p => p.Trim().Length > 0).ToArray();
                }
                Application.DoEvents();
                Thread.Sleep(50);
            }
            throw new TimeoutException("no PDF in " + folder);
        }

        /// <summary>
        /// The pages Form4's Print button prints, all of them or only this page as chosen in the
        /// print dialog, drawn as images instead of sent to the printer.
        /// </summary>
        private static Bitmap[] PrintedRange(Form f4, string page)
        {
            PreviewPrintController controller = new PreviewPrintController();
            TestSupport.Field<PrintDocument>(f4, "_Print_Document").PrintController = controller;
            TestSupport.Answer(dialog =>
            {
                if (page != null)
                {
                    TestSupport.All(dialog).OfType<RadioButton>().First(r => r.Text == "Pa&ges").Checked = true;
                    foreach (TextBox box in TestSupport.All(dialog).OfType<TextBox>().Where(b => b.GetType() == typeof(TextBox)))
                    {
                        box.Text = page;
                    }
                }
                TestSupport.Click(dialog, "OK");
            });
            TestSupport.Click(f4, Resources.id_form4_Print);
            return controller.GetPreviewPageInfo().Select(p => (Bitmap)p.Image).ToArray();
        }

        /// <summary>The pages Form4's preview document draws, as its Load handler sets it up.</summary>
        private static Bitmap[] Form4Pages(Form1 form)
        {
            using (Form4 f4 = new Form4(form))
            {
                TestSupport.Call(f4, "Form4_Load", f4, EventArgs.Empty);
                return Pages(TestSupport.Field<PrintDocument>(f4, "_Preview_Document"));
            }
        }

        private static Bitmap[] Pages(PrintDocument document)
        {
            PreviewPrintController controller = new PreviewPrintController();
            document.PrintController = controller;
            document.Print();
            return controller.GetPreviewPageInfo().Select(p => (Bitmap)p.Image).ToArray();
        }

        /// <summary>The pixels of the rows above y, one page unit each.</summary>
        private static byte[] Pixels(Bitmap page, int rows)
        {
            BitmapData data = page.LockBits(new Rectangle(0, 0, page.Width, rows), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            byte[] bytes = new byte[data.Stride * rows];
            Marshal.Copy(data.Scan0, bytes, 0, bytes.Length);
            page.UnlockBits(data);
            return bytes;
        }

        /// <summary>The bounds of what is drawn (not white) between rows top and bottom.</summary>
        private static Rectangle Ink(Bitmap page, int top, int bottom)
        {
            byte[] bytes = Pixels(page, bottom);
            int left = int.MaxValue, right = -1, first = int.MaxValue, last = -1;
            for (int y = top; y < bottom; y++)
            {
                for (int x = 0; x < page.Width; x++)
                {
                    int i = (y * page.Width + x) * 4;
                    if (bytes[i] != 255 || bytes[i + 1] != 255 || bytes[i + 2] != 255)
                    {
                        left = Math.Min(left, x);
                        right = Math.Max(right, x);
                        first = Math.Min(first, y);
                        last = Math.Max(last, y);
                    }
                }
            }
            return right < 0 ? Rectangle.Empty : Rectangle.FromLTRB(left, first, right + 1, last + 1);
        }
    }
}
