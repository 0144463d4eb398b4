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
            string ini = Path.Combine(Directory.GetCurrentDirectory(), "_work", "ParameterAssistant_SR23_FP23.ini");
            Assert.True(File.Exists(ini));
            Assert.Equal("2", new IniFile(ini).GetValue("Communication", "bps", ""));
            Assert.Equal(ParameterAssistant.Properties.Resources.id_form1_Series_selection, form.Text);

            cs51_Select_Product select = TestSupport.Field<cs51_Select_Product>(form, "_Select_Product");
            select.cs51_FP_RadioButton.Checked = true;
            select.cs51_23_Model_Code_ComboBox.SelectedIndex = 0;
            TestSupport.Click(select.Select_Product_Panel, "OK");

            Assert.Equal(1, form.cs51_ProductType_Value);
            Assert.StartsWith("FP23", form.TreeView1.Nodes[0].Text);
            Assert.Contains(form.TreeView1.Nodes[0].Nodes.Cast<TreeNode>(), n => n.Name == "cs13_01");
            Assert.True(form.Base_Panel.Controls.Count > 0);
            TestSupport.Close(form);
        }

        [Fact]
        public void Ini_keeps_sections_and_keys_and_a_null_value_deletes_the_key()
        {
            string path = Path.Combine(TestSupport.NewFolder(), "t.ini");
            IniFile ini = new IniFile(path);
            ini["Communication", "port"] = "3";
            ini["screen_print", "ratio"] = "80";
            ini["Communication", "port"] = "4";
            Assert.Equal("4", ini["communication", "PORT"]);
            Assert.Equal("80", ini["screen_print", "ratio"]);
            Assert.Equal("none", ini.GetValue("screen_print", "left", "none"));
            ini["Communication", "port"] = null;
            Assert.Equal("", ini["Communication", "port"]);
            Assert.Equal("80", ini["screen_print", "ratio"]);
        }
    }
}
