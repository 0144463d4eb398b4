/*
 * Builds the key-lock settings page and keeps its one choice in step with state held on the main
 * form. The constructor only stores the form, so CreatePanel_LOCK must run before any control
 * exists. That method places a bordered panel on the form's base panel, with a bold title label,
 * and a group box holding a caption label and a four-item drop-down. The drop-down's starting
 * index is read from element 0 of the form's cs11_LOCK array, and every later change is written
 * back to that same element.
 */
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace ParameterAssistant
{
    class cs11_LOCK
    {
        private Form1 _form1;
        public Panel _Panel;
        private MyGroupBox _GroupBox;
        private LabelEx[] _Label;
        private ComboBoxEx _ComboBox;

        public cs11_LOCK(Form1 form1)
        {
            _form1 = form1;
        }

        public void CreatePanel_LOCK()
        {
            // Panel
            _Panel = new Panel();
            // Placing the panel at the tree view's width minus 2 puts it just right of the tree
            // view, overlapping its edge by 2 pixels.
            _Panel.Location = new Point(_form1.TreeView1.Size.Width - 2, 67);
            // The panel starts at zero size, and nothing in this method enlarges it.
            _Panel.Size = new Size(0, 0);
            _Panel.BorderStyle = BorderStyle.FixedSingle;
            _Panel.BackColor = Color.Gainsboro;

            _form1.Base_Panel.Controls.Add(_Panel);



            // GroupBox
            _GroupBox = new MyGroupBox();
            _GroupBox.Location = new Point(15, 45);
            _GroupBox.Size = new Size(385, 65);
            _GroupBox.Text = ParameterAssistant.Properties.Resources.id_cs11_Setting_Value;
            _form1.dummy_txt = "設定値";

            // GroupBoxをパネルに追加
            _Panel.Controls.Add(_GroupBox);

             // Label
            _Label = new LabelEx[2];
            // Index 0 becomes the title on the panel itself, above the group box at y 45. Index 1
            // is the caption inside the group box.
            for (int i = 0; i < 2; i++)
            {
                _Label[i] = new LabelEx();

                switch (i)
                {
                    case 0:
                        _Label[i].Location = new Point(15, 10);
                        _Label[i].Size = new Size(385, 25);
                        _Label[i].Font = new Font(_form1.Title_Font, _form1.Title_Font_Size, FontStyle.Bold);
                        _Label[i].BorderStyle = BorderStyle.FixedSingle;
                        _Label[i].TextAlign = ContentAlignment.TopCenter;
                        _Label[i].BackColor = Color.White;

                        _Panel.Controls.Add(_Label[i]);
                        break;

                    case 1:
                        _Label[i].Location = new Point(15, 25);
                        _Label[i].Size = new Size(130, 20);
                        _Label[i].BorderStyle = BorderStyle.FixedSingle;
                        _Label[i].TextAlign = ContentAlignment.MiddleLeft;
                        _Label[i].BackColor = _form1.lbl_Color;

                        _GroupBox.Controls.Add(_Label[i]);
                        break;
                }
            }

            _Label[0].Text = "LOCK";
            _Label[1].Text = ParameterAssistant.Properties.Resources.id_cs11_Key_Lock;
            _form1.dummy_txt = "キーロック";

            // ComboBox
            _ComboBox = new ComboBoxEx();
            _ComboBox.Location = new Point(155, 25);
            _ComboBox.Size = new Size(91, 19);
            _ComboBox.Font = new Font(_form1.Param_Font, _form1.Param_Font_Size, FontStyle.Regular);
            _ComboBox.BorderColor = Color.Gray;
            _ComboBox.FlatStyle = FlatStyle.Flat;
            _ComboBox.BorderStyle = ButtonBorderStyle.Solid;
            _ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;

            // The stored value is this item's position: 0 is OFF, and 1 to 3 are LOCK1 to LOCK3.
            _ComboBox.Items.Add("OFF");
            _ComboBox.Items.Add("LOCK1");
            _ComboBox.Items.Add("LOCK2");
            _ComboBox.Items.Add("LOCK3");

            // The stored index must be -1 to 3, or this assignment throws. The handler is attached
            // only after this line, so this assignment does not write back.
            _ComboBox.SelectedIndex = _form1.cs11_LOCK[0].ComboBox_SelectIndex_Key_Lock;

            // GroupBoxにコントロールを追加
            _GroupBox.Controls.Add(_ComboBox);

            // イベントハンドラ（ComboBox に関するイベント）
            _ComboBox.SelectedIndexChanged += new System.EventHandler(cs11_LOCK_ComboBox_SelectedIndexChanged);
        }

        private void cs11_LOCK_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The shared element 0 is updated, not a field of this instance.
            _form1.cs11_LOCK[0].ComboBox_SelectIndex_Key_Lock = _ComboBox.SelectedIndex;
        }
    }
}
