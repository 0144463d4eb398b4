using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ParameterAssistant;

namespace ParameterAssistant.Tests
{
    /// <summary>
    /// Starts the program as Program.Main does, in a folder of its own, and answers its dialogs.
    /// </summary>
    internal static class TestSupport
    {
        /// <summary>Makes a new empty folder the current one, as a start from a new folder sees it.</summary>
        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "pa-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
            return dir;
        }

        /// <summary>Shows Form1 with its series selection window.</summary>
        public static Form1 Start()
        {
            NewFolder();
            Form1 form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Starts, chooses the series (SR or FP) and model, and presses OK: the main window.</summary>
        public static Form1 StartMainWindow(bool sr = true, int model = 0)
        {
            Form1 form = Start();
            PickSeries(form, sr, model);
            return form;
        }

        /// <summary>Chooses the series (SR or FP) and model in the series selection and presses OK.</summary>
        public static void PickSeries(Form1 form, bool sr, int model)
        {
            cs51_Select_Product select = Field<cs51_Select_Product>(form, "_Select_Product");
            (sr ? select.cs51_SR_RadioButton : select.cs51_FP_RadioButton).Checked = true;
            select.cs51_23_Model_Code_ComboBox.SelectedIndex = model;
            Click(select.Select_Product_Panel, "OK");
        }

        /// <summary>Selects the tree node of this name, as a click does: the tree's AfterSelect opens its screen.</summary>
        public static void Open(Form1 form, string node)
        {
            form.TreeView1.SelectedNode = form.TreeView1.Nodes.Find(node, true)[0];
            Application.DoEvents();
        }

        /// <summary>Types a value and leaves the box, which is when the screens store it.</summary>
        public static void Enter(Control box, string text)
        {
            box.Text = text;
            LostFocus(box);
        }

        public static void LostFocus(object control)
        {
            control.GetType().GetMethod("OnLostFocus", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(EventArgs) }, null)
                .Invoke(control, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>
        /// Answers the next file dialog (Mono's dialog form) with this path, then hands the message
        /// box that follows to read and presses its OK.
        /// </summary>
        public static void AnswerFileDialog(string path, Action<Form> read)
        {
            Answer(d =>
            {
                Answer(m => { read(m); Click(m, "OK"); });
                All(d).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ((Button)d.AcceptButton).PerformClick();
            });
        }

        /// <summary>Presses the button with this text among the control's children.</summary>
        public static void Click(Control parent, string text)
        {
            Button button = All(parent).OfType<Button>().First(b => b.Text == text);
            button.PerformClick();
            Application.DoEvents();
        }

        public static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c))
                {
                    yield return d;
                }
            }
        }

        /// <summary>Closes the main window without its save prompt.</summary>
        public static void Close(Form1 form)
        {
            Answer(d => Click(d, ParameterAssistant.Properties.Resources.id_form2_not_Save_and_Quit));
            form.Close();
            form.Dispose();
        }

        /// <summary>
        /// When the next modal dialog or message box opens, hands it to answer, which must close it.
        /// </summary>
        public static void Answer(Action<Form> answer)
        {
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f) && f.Visible && f.Modal);
                if (dialog != null)
                {
                    timer.Stop();
                    timer.Dispose();
                    answer(dialog);
                }
            };
            timer.Start();
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>
        /// Runs the action and answers a message box it may open with OK: its text, or null when
        /// none opened. Any other dialog is closed and its title returned.
        /// </summary>
        public static string MessageDuring(Action action)
        {
            string text = null;
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f) && f.Visible && f.Modal);
                    if (box != null)
                    {
                        timer.Stop();
                        if (box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic) != null)
                        {
                            text = MessageText(box);
                            Click(box, "OK");
                        }
                        else
                        {
                            text = box.Text;
                            box.Close();
                        }
                    }
                };
                timer.Start();
                action();
            }
            return text;
        }

        /// <summary>The text of a message box (Mono's message box form keeps it in this field).</summary>
        public static string MessageText(Form box)
        {
            return Field<string>(box, "msgbox_text");
        }
    }
}
