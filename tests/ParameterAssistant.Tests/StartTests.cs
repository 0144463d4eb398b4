/*
 * Starts the program in a new folder, checks that it writes its ini with bps 2 and shows series
 * selection, then picks FP and the first model and checks the main window.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ParameterAssistant;
using Xunit;

namespace ParameterAssistant.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_writes_the_ini_then_series_selection_opens_the_main_window()
        {
            Form1 form = TestSupport.Start();
            // Start made the current folder new, so the ini must have been written by this start.
            string ini = Path.Combine(Directory.GetCurrentDirectory(), "_work", "ParameterAssistant_SR23_FP23.ini");
            Assert.True(File.Exists(ini));
            Assert.Equal("2", new IniFile(ini).GetValue("Communication", "bps", ""));
            Assert.Equal(ParameterAssistant.Properties.Resources.id_form1_Series_selection, form.Text);

            // false selects FP, not SR.
            TestSupport.PickSeries(form, false, 0);

            Assert.Equal(1, form.cs51_ProductType_Value);
            Assert.StartsWith("FP23", form.TreeView1.Nodes[0].Text);
            Assert.Contains(form.TreeView1.Nodes[0].Nodes.Cast<TreeNode>(), n => n.Name == "cs13_01");
            Assert.True(form.Base_Panel.Controls.Count > 0);
            // Close answers the save prompt with not-save-and-quit, so the test doesn't block.
            TestSupport.Close(form);
        }
    }
}
