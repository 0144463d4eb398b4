/*
 * Builds the whole serial-communication settings screen of Form3 in code. Three group boxes on the
 * main panel hold the port settings, the protocol settings and optional COM parameters, with a row
 * of action buttons below them; a status label, a command label, picture boxes and a progress bar
 * go on the process panel. Initial selections come from the string array Comm_Setting_Data_Text
 * and from index fields on _form1. Visibility, enabled state and colours depend on
 * _form1.Comm_Setting_Mode, _form1.cs51_ProductType_Value and the checkbox states. After that it
 * creates the serial port, five background workers and two timers, and attaches every event
 * handler only at the very end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO.Ports;

namespace ParameterAssistant
{
    partial class Form3
    {
        /// <summary>
        /// Requires _form1, the Main and Process entries of _Panel, and Comm_Setting_Data_Text with
        /// at least ten entries (indices 0 to 9) to be set before it runs. Each call creates new
        /// controls and adds them to the panels, so a second call would leave the first set of
        /// controls on the panels beside the new ones. Later code in the class reads the arrays
        /// assigned here (_GroupBox, Comm_Port_ComboBox, _Button and the rest), so it has to run
        /// first.
        /// </summary>
        private void Create_com_Setting_Panel()
        {
            // Index 0 is the port group, 1 the communication settings group and 2 the COM
            // parameter group, as the titles assigned below show.
            this._GroupBox = new MyGroupBox[3];

            //===============================================================
            //GroupBox
            //===============================================================
            for (int i = 0; i < 3; i++)
            {
                this._GroupBox[i] = new MyGroupBox();

                // Two columns 230 px apart (x = 10 and x = 240). The second row starts at y = 160,
                // which leaves a 10 px gap below the 140 px high first row (10 + 140 = 150).
                switch (i)
                {
                    case 0:
                        this._GroupBox[i].Location = new Point(10, 10);
                        this._GroupBox[i].Size = new Size(220, 140);
                        break;
                    case 1:
                        this._GroupBox[i].Location = new Point(240, 10);
                        this._GroupBox[i].Size = new Size(220, 140);
                        break;
                    case 2:
                        this._GroupBox[i].Location = new Point(10, 160);
                        this._GroupBox[i].Size = new Size(220, 140);
                        break;
                }

                //Main Panel に GroupBoxを登録
                this._Panel[(int)FormWindows.Main].Controls.Add(this._GroupBox[i]);

            }

            //---------------------------------------------------------------
            //GroupBoxのタイトル（文字）
            //---------------------------------------------------------------
            this._GroupBox[0].Text = Properties.Resources.id_form3_Port_Settings;
            // Each _form1.dummy_txt assignment holds the Japanese wording of the caption set just
            // before it and overwrites the previous value; the control text itself comes only from
            // the resource.
            _form1.dummy_txt = "ポート設定";

            this._GroupBox[1].Text = Properties.Resources.id_form3_Comm_Settings;
            _form1.dummy_txt = "通信設定";

            this._GroupBox[2].Text = Properties.Resources.id_form3_Comm_Parameters;
            _form1.dummy_txt = "通信パラメータ";

            // Group 2 is shown only in Device_COM_Setting mode. The other two named modes hide it,
            // and any other mode value leaves it at the default Visible state.
            switch (_form1.Comm_Setting_Mode)
            {
                //---------------------------------------------------------------
                //デフォルト設定
                //---------------------------------------------------------------
                case (int)Comm_Setting_Mode_Value.Default:
                    this._GroupBox[2].Visible = false;
                    break;
                //---------------------------------------------------------------
                //機器のCOM設定_初期値
                //---------------------------------------------------------------
                case (int)Comm_Setting_Mode_Value.Device_COM_Setting_Default:
                    this._GroupBox[2].Visible = false;
                    break;
                //---------------------------------------------------------------
                //機器のCOM設定_機器値
                //---------------------------------------------------------------
                case (int)Comm_Setting_Mode_Value.Device_COM_Setting:
                    this._GroupBox[2].Visible = true;
                    break;
            	default:
                	break;
            }
            //---------------------------------------------------------------
            //GroupBox内 Item_Name
            //---------------------------------------------------------------
            this.Comm_Port_Label = new Label[5];

            // Five rows at y = 25 + 21 * i, that is 25, 46, 67, 88 and 109. Each row is 20 px
            // high, so rows are 1 px apart and the last one ends at 129, inside the 140 px group
            // box.
            for (int i = 0; i < 5; i++)
            {
                this.Comm_Port_Label[i] = new Label();
                this.Comm_Port_Label[i].Location = new Point(10, 25 + (i * 21));
                this.Comm_Port_Label[i].Size = new Size(100, 20);
                this.Comm_Port_Label[i].BorderStyle = BorderStyle.FixedSingle;
                this.Comm_Port_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                this.Comm_Port_Label[i].BackColor = _form1.lbl_Color;

                this._GroupBox[0].Controls.Add(this.Comm_Port_Label[i]);
            }

            // The resource strings supply the visible captions; the dummy_txt lines that follow
            // only overwrite one another.
            Comm_Port_Label[0].Text = Properties.Resources.id_form3_Port_Number;
            _form1.dummy_txt = "ポート番号";
            this.Comm_Port_Label[1].Text = Properties.Resources.id_form3_bps;
            _form1.dummy_txt = "通信速度[bps]";
            this.Comm_Port_Label[2].Text = Properties.Resources.id_form3_Data_Length;
            _form1.dummy_txt = "データ長[bit]";
            this.Comm_Port_Label[3].Text = Properties.Resources.id_form3_Parity;
            _form1.dummy_txt = "パリティ";
            this.Comm_Port_Label[4].Text = Properties.Resources.id_form3_Stop_Bit;
            _form1.dummy_txt = "ストップビット[bit]";
            
            //---------------------------------------------------------------
            //GroupBox内 Comb1-1
            //---------------------------------------------------------------
            this.Comm_Port_ComboBox = new ComboBoxEx[5];

            // Combo boxes sit at x = 115, 5 px right of the 100 px wide labels that start at x =
            // 10, on the same rows as their labels.
            for (int i = 0; i < 5; i++)
            {
                this.Comm_Port_ComboBox[i] = new ComboBoxEx();
                // Name carries the array index as text ("0" to "4"). All five boxes later share
                // one SelectedIndexChanged handler, so the sender's Name is available there to
                // tell them apart.
                this.Comm_Port_ComboBox[i].Name = i.ToString("0");
                this.Comm_Port_ComboBox[i].Font = new Font(_form1.Param_Font, 9, FontStyle.Regular);
                this.Comm_Port_ComboBox[i].FlatStyle = FlatStyle.Flat;
                this.Comm_Port_ComboBox[i].BorderColor = Color.Gray;
                this.Comm_Port_ComboBox[i].BorderStyle = ButtonBorderStyle.Solid;
                // DropDownList lets the user pick only listed items, so the selection is always
                // one of these items or none, and the stored setting is the item index.
                this.Comm_Port_ComboBox[i].DropDownStyle = ComboBoxStyle.DropDownList;

                this.Comm_Port_ComboBox[i].Location = new Point(115, 25 + (i * 21));
                this.Comm_Port_ComboBox[i].Size = new Size(95, 20);

                this._GroupBox[0].Controls.Add(this.Comm_Port_ComboBox[i]);

                switch (i)
                {
                    case 0:

                        // Adds COM1 to COM10, so index 0 is COM1 and index n is COM(n + 1).
                        for (int j = 1; j <= 10; j++)
                        {
                            Comm_Port_ComboBox[0].Items.Add("COM" + j.ToString());
                        }

                        // Parses the stored index as text, for example "3" selects COM4. Text that
                        // is not an integer throws FormatException, and a value outside 0 to 9
                        // throws ArgumentOutOfRangeException from SelectedIndex.
                        this.Comm_Port_ComboBox[i].SelectedIndex = int.Parse(this.Comm_Setting_Data_Text[i]);

                        break;

                    case 1:
                        this.Comm_Port_ComboBox[1].Items.Add("2400");
                        this.Comm_Port_ComboBox[1].Items.Add("4800");
                        this.Comm_Port_ComboBox[1].Items.Add("9600");
                        this.Comm_Port_ComboBox[1].Items.Add("19200");

                        // Index into 2400, 4800, 9600, 19200; for example "2" selects 9600. Values
                        // above 3 throw.
                        this.Comm_Port_ComboBox[i].SelectedIndex = int.Parse(this.Comm_Setting_Data_Text[i]);

                        break;

                    case 2:
                        this.Comm_Port_ComboBox[2].Items.Add("7");
                        this.Comm_Port_ComboBox[2].Items.Add("8");

                        // "0" selects 7 bit and "1" selects 8 bit.
                        this.Comm_Port_ComboBox[i].SelectedIndex = int.Parse(this.Comm_Setting_Data_Text[i]);

                        break;

                    case 3:
                        this.Comm_Port_ComboBox[3].Items.Add("EVEN");
                        this.Comm_Port_ComboBox[3].Items.Add("ODD");
                        this.Comm_Port_ComboBox[3].Items.Add("NONE");

                        // Items are in the order EVEN, ODD, NONE, so "2" selects NONE.
                        this.Comm_Port_ComboBox[i].SelectedIndex = int.Parse(this.Comm_Setting_Data_Text[i]);

                        break;

                    case 4:
                        this.Comm_Port_ComboBox[4].Items.Add("1");
                        this.Comm_Port_ComboBox[4].Items.Add("2");

                        // "0" selects 1 stop bit and "1" selects 2.
                        this.Comm_Port_ComboBox[i].SelectedIndex = int.Parse(this.Comm_Setting_Data_Text[i]);

                        break;
                }
            }

            //---------------------------------------------------------------
            //GroupBox内 Item_Name
            //---------------------------------------------------------------
            this.Comm_Setting_Label = new Label[8];

            // Labels 0 to 4 are the item names in the left column. Labels 5 to 7 are fixed value
            // boxes in the right column for rows that have no combo box.
            for (int i = 0; i < 8; i++)
            {
                this.Comm_Setting_Label[i] = new Label();

                //GruopBox内で、左側にメニュー文字を表示
                if (i < 5)
                {
                    this.Comm_Setting_Label[i].Location = new Point(10, 25 + (i * 21));
                    this.Comm_Setting_Label[i].Size = new Size(100, 20);
                    this.Comm_Setting_Label[i].BorderStyle = BorderStyle.FixedSingle;
                    this.Comm_Setting_Label[i].TextAlign = ContentAlignment.MiddleLeft;

                    // Rows 1 and 4 (address and timeout) are the only rows with an editable combo
                    // box, so only their name labels get lbl_Color; the fixed rows stay Gainsboro.
                    if (i == 1 || i == 4)
                    {
                        this.Comm_Setting_Label[i].BackColor = _form1.lbl_Color;
                    }
                    else
                    {
                        this.Comm_Setting_Label[i].BackColor = Color.Gainsboro;
                    }

                    this._GroupBox[1].Controls.Add(this.Comm_Setting_Label[i]);
                }
                //GruopBox内で、右側に選択する文字を表示
                else if (i == 5)
                {
                    // y = 25 is row 0, beside the protocol label.
                    this.Comm_Setting_Label[i].Location = new Point(115, 25);
                    this.Comm_Setting_Label[i].Size = new Size(95, 20);
                    this.Comm_Setting_Label[i].BorderStyle = BorderStyle.FixedSingle;
                    this.Comm_Setting_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                    this.Comm_Setting_Label[i].BackColor = Color.Gainsboro;

                    this._GroupBox[1].Controls.Add(this.Comm_Setting_Label[i]);
                }
                else if (i == 6)
                {
                    // y = 88 is row 3 (25 + 3 * 21), beside the BCC method label with index 3.
                    // Index 6 is therefore placed below index 7.
                    this.Comm_Setting_Label[i].Location = new Point(115, 88);
                    this.Comm_Setting_Label[i].Size = new Size(95, 20);
                    this.Comm_Setting_Label[i].BorderStyle = BorderStyle.FixedSingle;
                    this.Comm_Setting_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                    this.Comm_Setting_Label[i].BackColor = Color.Gainsboro;

                    this._GroupBox[1].Controls.Add(this.Comm_Setting_Label[i]);
                }
                else if (i == 7)
                {
                    // y = 67 is row 2 (25 + 2 * 21), beside the control code label.
                    this.Comm_Setting_Label[i].Location = new Point(115, 67);
                    this.Comm_Setting_Label[i].Size = new Size(95, 20);
                    this.Comm_Setting_Label[i].BorderStyle = BorderStyle.FixedSingle;
                    this.Comm_Setting_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                    this.Comm_Setting_Label[i].BackColor = Color.Gainsboro;

                    this._GroupBox[1].Controls.Add(this.Comm_Setting_Label[i]);
                }
            }

            this.Comm_Setting_Label[0].Text = Properties.Resources.id_form3_Protocol;
            _form1.dummy_txt = "プロトコル";
            this.Comm_Setting_Label[1].Text = Properties.Resources.id_form3_Address;
            _form1.dummy_txt = "アドレス";
            this.Comm_Setting_Label[2].Text = Properties.Resources.id_form3_Control_Code;
            _form1.dummy_txt = "コントロールコード";
            this.Comm_Setting_Label[3].Text = Properties.Resources.id_form3_BCC_Method;
            _form1.dummy_txt = "BCC演算方法";
            this.Comm_Setting_Label[4].Text = Properties.Resources.id_form3_Time_Out;
            _form1.dummy_txt = "タイムアウト[ms]";
            // These three value texts are fixed literals, not resource strings, so they stay the
            // same in every language.
            this.Comm_Setting_Label[5].Text = "DRATELIO";
            this.Comm_Setting_Label[6].Text = "ADD";
            this.Comm_Setting_Label[7].Text = "STX_EXT_CR";
            
            //---------------------------------------------------------------
            //GroupBox内 Item_Name選択項目 ComboBox
            //---------------------------------------------------------------
            this.Comm_Setting_ComboBox = new ComboBoxEx[2];

            // Only the two editable rows of group 1 get combo boxes: index 0 for the address and
            // index 1 for the timeout.
            for (int i = 0; i < 2; i++)
            {
                this.Comm_Setting_ComboBox[i] = new ComboBoxEx();
                this.Comm_Setting_ComboBox[i].Name = i.ToString("0");
                this.Comm_Setting_ComboBox[i].Font = new Font(_form1.Param_Font, 9, FontStyle.Regular);
                this.Comm_Setting_ComboBox[i].FlatStyle = FlatStyle.Flat;
                this.Comm_Setting_ComboBox[i].BorderColor = Color.Gray;
                this.Comm_Setting_ComboBox[i].BorderStyle = ButtonBorderStyle.Solid;
                this.Comm_Setting_ComboBox[i].DropDownStyle = ComboBoxStyle.DropDownList;

                switch (i)
                {
                    //アドレス
                    case 0:
                        // With i = 0 this gives y = 46, which is row 1, the address row.
                        this.Comm_Setting_ComboBox[i].Location = new Point(115, 46 + (i * 21));
                        this.Comm_Setting_ComboBox[i].Size = new Size(95, 20);

                        // Adds "01" to "98", 98 items, so the selected index is the address minus
                        // one.
                        for (int j = 1; j <= 98; j++)
                        {
                            this.Comm_Setting_ComboBox[i].Items.Add(j.ToString("00"));
                        }

                        // The address index is read from Comm_Setting_Data_Text[5]: "0" selects
                        // "01" and "97" selects "98". Values outside 0 to 97, or text that is not
                        // an integer, throw.
                        this.Comm_Setting_ComboBox[i].SelectedIndex = int.Parse(this.Comm_Setting_Data_Text[5]);
                        this._GroupBox[1].Controls.Add(this.Comm_Setting_ComboBox[i]);
                        break;
                    //タイムアウト
                    case 1:
                        // With i = 1 this gives 46 + 3 * 21 = 109, which is row 4, the timeout
                        // row.
                        this.Comm_Setting_ComboBox[i].Location = new Point(115, 46 + ((i + 2) * 21));
                        this.Comm_Setting_ComboBox[i].Size = new Size(95, 20);

                        this.Comm_Setting_ComboBox[i].Items.Add("1000");
                        this.Comm_Setting_ComboBox[i].Items.Add("2000");

                        // The timeout index comes from Comm_Setting_Data_Text[6]: "0" selects 1000
                        // and "1" selects 2000.
                        this.Comm_Setting_ComboBox[i].SelectedIndex = int.Parse(this.Comm_Setting_Data_Text[6]);
                        this._GroupBox[1].Controls.Add(this.Comm_Setting_ComboBox[i]);
                        break;
                }
            }

            //---------------------------------------------------------------
            //GroupBox内 Item_Name
            //---------------------------------------------------------------
            this.Comm_Param_CheckBox = new CheckBox[3];

            //GroupBox内の Item_Name 選択項目 ComboBoxと Checkboxの設定をします。
            for (int i = 0; i < 3; i++)
            {
                // x = 200 puts each checkbox just right of the 80 px wide parameter combo box that
                // starts at x = 115 and ends at 195.
                this.Comm_Param_CheckBox[i] = new CheckBox();
                this.Comm_Param_CheckBox[i].Name = i.ToString("0");
                this.Comm_Param_CheckBox[i].Location = new Point(200, 25 + (i * 21));
                this.Comm_Param_CheckBox[i].Size = new Size(15, 20);
                // Tab key navigation skips the checkboxes, so they can be toggled only by mouse or
                // by code.
                this.Comm_Param_CheckBox[i].TabStop = false;

                this._GroupBox[2].Controls.Add(this.Comm_Param_CheckBox[i]);

                //GroupBox内の Item_Name 選択項目 ComboBoxと Checkboxの初期値設定をします。
                if (this.Comm_Setting_Data_Text[i + 7] == "1")
                {
                    this.Comm_Param_CheckBox[i].Checked = true;
                }
                else
                {
                    this.Comm_Param_CheckBox[i].Checked = false;
                }
            }

            // Sets checkbox visibility by product type. The single channel types fall into the
            // first group, the 2CH types into the second, and a product value that is not listed
            // leaves every checkbox at its default visibility.
            switch (_form1.cs51_ProductType_Value)
            {
                //---------------------------------------------------------------
                //製品選択 = SR23,FP23,GP23, GP2J
                //---------------------------------------------------------------
                //製品コード(6桁目)が"A"の場合（SR23,FP23,GP23,GP2J）
                case (int)cs51_ProductType.SR2_FP2_GP2:
                //製品コード(6桁目)が"C"の場合（A1000）
                case (int)cs51_ProductType.A1000:
                case (int)cs51_ProductType.SA1000:
                //製品コード(6桁目)が"S"の場合（GP2J）
                case (int)cs51_ProductType.GP2J:

                    
                    // Only Device_COM_Setting mode changes the checkboxes here. In the other modes
                    // group 2 itself is hidden.
                    switch (_form1.Comm_Setting_Mode)
                    {
                        //---------------------------------------------------------------
                        //デフォルト
                        //---------------------------------------------------------------
                        case (int)Comm_Setting_Mode_Value.Default:
                            break;
                        //---------------------------------------------------------------
                        //機器のCOM設定_初期値
                        //---------------------------------------------------------------
                        case (int)Comm_Setting_Mode_Value.Device_COM_Setting_Default:
                            break;
                        //---------------------------------------------------------------
                        //機器のCOM設定_機器値
                        //---------------------------------------------------------------
                        case (int)Comm_Setting_Mode_Value.Device_COM_Setting:
                            this.Comm_Param_CheckBox[0].Visible = true;
                            // The STBY(CH2) checkbox is shown only when
                            // cs01_RadioButton_SelectIndex_Input is above 1: a value of 2 shows
                            // it, while 0 or 1 hides it.
                            if (_form1.cs01_RadioButton_SelectIndex_Input > 1)
                            {
                                this.Comm_Param_CheckBox[1].Visible = true;
                            }
                            else
                            {
                                this.Comm_Param_CheckBox[1].Visible = false;
                            }
                            this.Comm_Param_CheckBox[2].Visible = true;
                            break;
                    	default:
                        break;
                    }

                    break;
                //---------------------------------------------------------------
                //製品選択 = FP23
                //---------------------------------------------------------------
                //製品コード(6桁目)が"B"の場合（FP23）
                case (int)cs51_ProductType.FP2_2CH:
                case (int)cs51_ProductType.A1000_2CH:
                //製品コード(6桁目)が"B"の場合（SA1000）
                case (int)cs51_ProductType.SA1000_2CH:
                //製品コード(6桁目)が"T"の場合（GP2J_2CH）
                case (int)cs51_ProductType.GP2J_2CH:

                    // For the 2CH product types only the communication mode checkbox (index 2) is
                    // shown in Device_COM_Setting mode, and both STBY checkboxes are hidden.
                    switch (_form1.Comm_Setting_Mode)
                    {
                        //---------------------------------------------------------------
                        //デフォルト
                        //---------------------------------------------------------------
                        case (int)Comm_Setting_Mode_Value.Default:
                            break;
                        //---------------------------------------------------------------
                        //機器のCOM設定_初期値
                        //---------------------------------------------------------------
                        case (int)Comm_Setting_Mode_Value.Device_COM_Setting_Default:
                            break;
                        //---------------------------------------------------------------
                        //機器のCOM設定_機器値
                        //---------------------------------------------------------------
                        case (int)Comm_Setting_Mode_Value.Device_COM_Setting:
                            this.Comm_Param_CheckBox[0].Visible = false;
                            this.Comm_Param_CheckBox[1].Visible = false;
                            this.Comm_Param_CheckBox[2].Visible = true;
                            break;
                    	default:
                        break;
                    }
                    
                    break;
            }

            //---------------------------------------------------------------
            //GroupBox内 COM Parameters 設定
            //---------------------------------------------------------------
            this.Comm_Param_Label = new LabelEx[3];

            // LabelEx name labels for group 2, laid out on the same 21 px rows as the other
            // groups.
            for (int i = 0; i < 3; i++)
            {
                this.Comm_Param_Label[i] = new LabelEx();
                this.Comm_Param_Label[i].Location = new Point(10, 25 + (i * 21));
                this.Comm_Param_Label[i].Size = new Size(100, 20);
                this.Comm_Param_Label[i].BorderStyle = BorderStyle.FixedSingle;
                this.Comm_Param_Label[i].TextAlign = ContentAlignment.MiddleLeft;
                this.Comm_Param_Label[i].BackColor = _form1.lbl_Color;

                this._GroupBox[2].Controls.Add(this.Comm_Param_Label[i]);
            }
            // The two STBY captions are fixed literals, and only the communication mode caption
            // comes from resources.
            this.Comm_Param_Label[0].Text = "STBY(CH1)";
            this.Comm_Param_Label[1].Text = "STBY(CH2)";
            this.Comm_Param_Label[2].Text = Properties.Resources.id_form3_Comm_Mode;
            _form1.dummy_txt = "通信モード";

            

            // A label's enabled state and colour follow its checkbox. Unchecked gives a disabled
            // Gainsboro label, checked gives an enabled lbl_Color label. This runs before
            // CheckedChanged is attached, so it sets the initial look directly.
            for (int i = 0; i < 3; i++)
            {
                if (!this.Comm_Param_CheckBox[i].Checked)
                {
                    this.Comm_Param_Label[i].Enabled = false;
                    this.Comm_Param_Label[i].BackColor = Color.Gainsboro;
                }
                else
                {
                    this.Comm_Param_Label[i].Enabled = true;
                    this.Comm_Param_Label[i].BackColor = _form1.lbl_Color;
                }
            }
            
            // Label visibility follows the same product type and mode rules as the checkboxes, so
            // each name label is shown or hidden together with its checkbox.
            switch (_form1.cs51_ProductType_Value)
            {
                case (int)cs51_ProductType.SR2_FP2_GP2:
                case (int)cs51_ProductType.A1000:
                case (int)cs51_ProductType.SA1000:
                case (int)cs51_ProductType.GP2J:
                    switch (_form1.Comm_Setting_Mode)
                    {
                        case (int)Comm_Setting_Mode_Value.Default:
                            break;
                        case (int)Comm_Setting_Mode_Value.Device_COM_Setting_Default:
                            break;
                        case (int)Comm_Setting_Mode_Value.Device_COM_Setting:
                            this.Comm_Param_Label[0].Visible = true;
                            if (_form1.cs01_RadioButton_SelectIndex_Input > 1)
                            {
                                this.Comm_Param_Label[1].Visible = true;
                            }
                            else
                            {
                                this.Comm_Param_Label[1].Visible = false;
                            }
                            this.Comm_Param_Label[2].Visible = true;
                            break;
                        default:
                            break;
                    }
                    break;

                case (int)cs51_ProductType.FP2_2CH:
                case (int)cs51_ProductType.A1000_2CH:
                case (int)cs51_ProductType.SA1000_2CH:
                case (int)cs51_ProductType.GP2J_2CH:

                    switch (_form1.Comm_Setting_Mode)
                    {
                        case (int)Comm_Setting_Mode_Value.Default:
                            break;
                        case (int)Comm_Setting_Mode_Value.Device_COM_Setting_Default:
                            break;
                        case (int)Comm_Setting_Mode_Value.Device_COM_Setting:
                            this.Comm_Param_Label[0].Visible = false;
                            this.Comm_Param_Label[1].Visible = false;
                            this.Comm_Param_Label[2].Visible = true;
                            break;
                        default:
                            break;
                    }
                    
                    break;
            }
            //---------------------------------------------------------------
            //GroupBox内 ComboBox とCheckBoを設定
            //---------------------------------------------------------------
            this.Comm_Param_ComboBox = new ComboBoxEx[3];

            // One parameter combo box per checkbox row, index for index.
            for (int i = 0; i < 3; i++)
            {
                this.Comm_Param_ComboBox[i] = new ComboBoxEx();
                this.Comm_Param_ComboBox[i].Name = i.ToString("0");
                this.Comm_Param_ComboBox[i].Location = new Point(115, 25 + (i * 21));
                // At 80 px wide, unlike the 95 px boxes in the other groups, each box ends at x =
                // 195, which leaves room for the checkbox at x = 200.
                this.Comm_Param_ComboBox[i].Size = new Size(80, 20);
                this.Comm_Param_ComboBox[i].FlatStyle = FlatStyle.Flat;
                this.Comm_Param_ComboBox[i].BorderColor = Color.Gray;
                this.Comm_Param_ComboBox[i].BorderStyle = ButtonBorderStyle.Solid;
                this.Comm_Param_ComboBox[i].DropDownStyle = ComboBoxStyle.DropDownList;

                this._GroupBox[2].Controls.Add(this.Comm_Param_ComboBox[i]);

                this.Comm_Param_ComboBox[i].SelectedIndex = -1;
                this.Comm_Param_ComboBox[i].Items.Clear();

                switch (i)
                {
                    //Comm_Param_Item[0]に対する設定項目
                    case 0:
                        this.Comm_Param_ComboBox[i].Items.Add("OFF");
                        this.Comm_Param_ComboBox[i].Items.Add("ON");
                        // Index from _form1: 0 selects OFF and 1 selects ON, while -1 leaves the
                        // box empty. Any other value throws ArgumentOutOfRangeException.
                        this.Comm_Param_ComboBox[i].SelectedIndex = _form1.Comm_ComboBox_SelectIndex_STBY_CH1;
                        break;

                    //Comm_Param_Item[1]に対する設定項目
                    case 1:
                        this.Comm_Param_ComboBox[i].Items.Add("OFF");
                        this.Comm_Param_ComboBox[i].Items.Add("ON");
                        // Same OFF/ON mapping as channel 1, taken from the CH2 field on _form1.
                        this.Comm_Param_ComboBox[i].SelectedIndex = _form1.Comm_ComboBox_SelectIndex_STBY_CH2;
                        break;

                    //Comm_Param_Item[2]に対する設定項目
                    case 2:
                        this.Comm_Param_ComboBox[i].Items.Add("LOCAL");
                        this.Comm_Param_ComboBox[i].Items.Add("COM");
                        // 0 selects LOCAL and 1 selects COM.
                        this.Comm_Param_ComboBox[i].SelectedIndex = _form1.Comm_ComboBox_SelectIndex_COM_Mode;
                        break;
                }

                //項目のチェックボックスがチェックされているかどうかで、
                //チェックされていない場合は、その項目を設定不可にする。
                if (i < 3)
                {
                    // A combo box can be changed only while its row's checkbox is checked, which
                    // matches the enabled state already given to the name label.
                    if (!this.Comm_Param_CheckBox[i].Checked)
                    {
                        this.Comm_Param_ComboBox[i].Enabled = false;
                    }
                    else
                    {
                        this.Comm_Param_ComboBox[i].Enabled = true;
                    }
                }
            }

            // Combo box visibility uses the same product groups as before. Here
            // Device_COM_Setting_Default mode also sets visibility: it hides both STBY boxes and
            // shows only the communication mode box.
            switch (_form1.cs51_ProductType_Value)
            {
                //製品コード(6桁目)が"A"の場合（ID-SR23,FP23,GP2,GP2J）
                case (int)cs51_ProductType.SR2_FP2_GP2:
                //製品コード(6桁目)が"C"の場合（A1000）
                //製品コード(6桁目)が"S"の場合（GP2J）
                case (int)cs51_ProductType.A1000:
                case (int)cs51_ProductType.SA1000:
                case (int)cs51_ProductType.GP2J:

                    switch (_form1.Comm_Setting_Mode)
                    {
                        //デフォルト
                        case (int)Comm_Setting_Mode_Value.Default:
                            break;
                        //機器のCOM設定_初期値
                        case (int)Comm_Setting_Mode_Value.Device_COM_Setting_Default:
                            this.Comm_Param_ComboBox[0].Visible = false;
                            this.Comm_Param_ComboBox[1].Visible = false;
                            this.Comm_Param_ComboBox[2].Visible = true;
                            break;
                        //機器のCOM設定_機器値
                        case (int)Comm_Setting_Mode_Value.Device_COM_Setting:
                            this.Comm_Param_ComboBox[0].Visible = true;
                            // As with the checkbox and label of this row, the CH2 box is shown
                            // only when cs01_RadioButton_SelectIndex_Input is above 1.
                            if (_form1.cs01_RadioButton_SelectIndex_Input > 1)
                            {
                                this.Comm_Param_ComboBox[1].Visible = true;
                            }
                            else
                            {
                                this.Comm_Param_ComboBox[1].Visible = false;
                            }
                            this.Comm_Param_ComboBox[2].Visible = true;
                            break;
                        default:
                            break;
                    }

                    break;
                //製品コード(6桁目)が"B"の場合（ID-FP23）製品
                //製品コード(6桁目)が"S"の場合（GP2J_2CH）
                case (int)cs51_ProductType.FP2_2CH:
                case (int)cs51_ProductType.A1000_2CH:
                case (int)cs51_ProductType.SA1000_2CH:
                case (int)cs51_ProductType.GP2J_2CH:

                    switch (_form1.Comm_Setting_Mode)
                    {
                        //デフォルト
                        case (int)Comm_Setting_Mode_Value.Default:
                            break;
                        //機器のCOM設定_初期値
                        case (int)Comm_Setting_Mode_Value.Device_COM_Setting_Default:
                            this.Comm_Param_ComboBox[0].Visible = false;
                            this.Comm_Param_ComboBox[1].Visible = false;
                            this.Comm_Param_ComboBox[2].Visible = true;
                            break;
                        //機器のCOM設定_機器値
                        case (int)Comm_Setting_Mode_Value.Device_COM_Setting:
                            this.Comm_Param_ComboBox[0].Visible = false;
                            this.Comm_Param_ComboBox[1].Visible = false;
                            this.Comm_Param_ComboBox[2].Visible = true;
                            break;
                        default:
                            break;
                    }
                    
                    break;
            }
            //---------------------------------------------------------------
            //GroupBox 下部 説明文欄
            //---------------------------------------------------------------
            this.Comm_Comment_Label = new Label();
            // The status text line sits on the process panel at y = 50 and takes its width from
            // the Main panel. Its text is centred.
            this.Comm_Comment_Label.Location = new Point(0, 50);
            this.Comm_Comment_Label.Size = new Size(_Panel[(int)FormWindows.Main].Width, 20);
            this.Comm_Comment_Label.TextAlign = ContentAlignment.MiddleCenter;

            this._Panel[(int)FormWindows.Process].Controls.Add(Comm_Comment_Label);
            // Moves the label to the front of the controls already on the process panel.
            Comm_Comment_Label.BringToFront();

            this.Comm_Command_Label = new Label();
            // Placed on the bottom 20 px of the panel: with a Main panel height of 350 the label
            // starts at y = 329. It is 3 px narrower than the panel, which keeps the right aligned
            // text off the edge.
            this.Comm_Command_Label.Location = new Point(0, (this._Panel[(int)FormWindows.Main].Height) - 21);
            this.Comm_Command_Label.Size = new Size(_Panel[(int)FormWindows.Main].Width - 3, 20);
            this.Comm_Command_Label.TextAlign = ContentAlignment.MiddleRight;

            this._Panel[(int)FormWindows.Process].Controls.Add(Comm_Command_Label);
            Comm_Command_Label.BringToFront();

            // The command line label is shown only when _form1.option_Show_Comm_Command_flg is
            // set.
            if (_form1.option_Show_Comm_Command_flg)
            {
                Comm_Command_Label.Visible = true;
            }
            else
            {
                Comm_Command_Label.Visible = false;
            }


            //---------------------------------------------------------------
            //Button
            //---------------------------------------------------------------
            this._Button = new Button[5];

            // Buttons 0 and 4 (initialisation and cancel) are always visible. Buttons 1 to 3 share
            // the same position and size, and the mode switch below shows at most one of them.
            for (int i = 0; i < 5; i++)
            {
                this._Button[i] = new Button();
                // All five buttons share one Click handler, so the index text in Name ("0" to "4")
                // is available there to tell them apart.
                this._Button[i].Name = i.ToString("0");

                switch (i)
                {
                    case 0:
                        this._Button[i].Text = Properties.Resources.id_form3_Initialization;
                        _form1.dummy_txt = "初期化";
                        this._Button[i].Location = new Point(60, 310);
                        this._Button[i].Size = new Size(80, 30);
                        break;
                    case 1:
                        this._Button[i].Text = Properties.Resources.id_form3_Save_Settings;
                        _form1.dummy_txt = "設定の保存";
                        // Starts hidden; the mode switch after this loop decides whether it
                        // becomes visible.
                        this._Button[i].Visible = false;
                        this._Button[i].Location = new Point(150, 310);
                        this._Button[i].Size = new Size(170, 30);
                        break;
                    case 2:
                        this._Button[i].Text = Properties.Resources.id_form3_Comm_Read;
                        _form1.dummy_txt = "読込む";
                        this._Button[i].Visible = false;
                        this._Button[i].Location = new Point(150, 310);
                        this._Button[i].Size = new Size(170, 30);
                        break;
                    case 3:
                        this._Button[i].Text = Properties.Resources.id_form3_Comm_Write;
                        _form1.dummy_txt = "書込む";
                        this._Button[i].Visible = false;
                        this._Button[i].Location = new Point(150, 310);
                        this._Button[i].Size = new Size(170, 30);
                        break;
                    case 4:
                        this._Button[i].Text = Properties.Resources.id_form3_Comm_Cancel;
                        _form1.dummy_txt = "キャンセル";
                        this._Button[i].Location = new Point(330, 310);
                        this._Button[i].Size = new Size(80, 30);
                        break;
                }

                this._Button[i].FlatStyle = FlatStyle.Flat;
                // Top and right anchoring keeps the buttons at a fixed distance from the panel's
                // right edge if the panel is resized.
                this._Button[i].Anchor = AnchorStyles.Top | AnchorStyles.Right;

                this._Button[i].BackColor = Color.White;

                this._Panel[(int)FormWindows.Main].Controls.Add(this._Button[i]);

                // Moves each button to the front of the Main panel's z-order.
                _Button[i].BringToFront();

            }
            
            //---------------------------------------------------------------
            //Form3 のBackcolorの設定
            //---------------------------------------------------------------
            switch (_form1.Comm_Setting_Mode)
            {
                // Default mode uses a Gainsboro background and shows the save button.
                case (int)Comm_Setting_Mode_Value.Default:

                    this.BackColor = Color.Gainsboro;
                    this._Button[1].Visible = true;
                    this._Button[2].Visible = false;
                    this._Button[3].Visible = false;
                    break;
                // Device_COM_Setting_Default mode uses an orange background and shows the read
                // button.
                case (int)Comm_Setting_Mode_Value.Device_COM_Setting_Default:

                    this.BackColor = Color.Orange;
                    this._Button[1].Visible = false;
                    this._Button[2].Visible = true;
                    this._Button[3].Visible = false;
                    break;
                // Device_COM_Setting mode shows the write button, with a background colour taken
                // from the Diff_Param_only_Comm_Write_Mode switch below.
                case (int)Comm_Setting_Mode_Value.Device_COM_Setting:

                    // Off gives DodgerBlue and On gives Chartreuse. Any other value leaves the
                    // form's background colour unchanged.
                    switch (_form1.Diff_Param_only_Comm_Write_Mode)
                    {
                        case (int)Diff_Param_only_Comm_Write_Mode_Value.Off:

                            this.BackColor = Color.DodgerBlue;
                            break;

                        case (int)Diff_Param_only_Comm_Write_Mode_Value.On:

                            this.BackColor = Color.Chartreuse;
                            break;
                    }

                    // For a mode value outside the three cases, buttons 1 to 3 all stay hidden
                    // because of the Visible = false set in the loop.
                    this._Button[1].Visible = false;
                    this._Button[2].Visible = false;
                    this._Button[3].Visible = true;
                    break;
            }


            //===============================================================
            //_SerialPort
            //===============================================================
            this._SerialPort = new SafeSerialPort();
            
            // The port object is only created and given its receive handler here. No port name or
            // line settings are assigned and the port is not opened in this method.
            this._SerialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this._SerialPort_DataReceived);

            //===============================================================
            //Background Worker
            //===============================================================
            this._BackgroundWorker = new BackgroundWorker[5];

            // All five workers report progress, so ReportProgress can be called from each of them
            // and reaches its ProgressChanged handler.
            for (int i = 0; i < 5; i++)
            {
                this._BackgroundWorker[i] = new BackgroundWorker();
                this._BackgroundWorker[i].WorkerReportsProgress = true;
            }

            // Only worker 4 accepts cancellation. Calling CancelAsync on workers 0 to 3 throws
            // InvalidOperationException.
            this._BackgroundWorker[4].WorkerSupportsCancellation = true;

            //===============================================================
            //Create process Panel
            //===============================================================
            //---------------------------------------------------------------
            //定周期通信読込み中
            //---------------------------------------------------------------
            //PictureBox
            this._PictureBox = new PictureBox[10];

            // All ten boxes are stacked in the same 48x48 spot and start hidden, so showing one at
            // a time gives a frame of an animation. x centres the box: with a ClientSize width of
            // 486 it is (474 / 2) - 24 = 213.
            for (int i = 0; i < 10; i++)
            {
                this._PictureBox[i] = new PictureBox();
                this._PictureBox[i].Location = new Point((this.ClientSize.Width - 12) / 2 - (48 / 2), 150);
                this._PictureBox[i].Size = new Size(48, 48);
                this._PictureBox[i].BackColor = Color.White;
                this._PictureBox[i].Visible = false;

                this._Panel[(int)FormWindows.Process].Controls.Add(this._PictureBox[i]);
            }

            //--------------------------------------
            Bitmap bmp_00 = new Bitmap(48, 48);
            // Each icon is drawn onto its own 48x48 bitmap at a fixed offset, so every box shows
            // an image of the same size. An image 32 px wide drawn at x = 8 spans 8 to 40 and is
            // centred.
            Graphics g_03 = Graphics.FromImage(bmp_00);

            Image img_00 = Properties.Resources._dummy_32x32;
            g_03.DrawImage(img_00, 8, 8, img_00.Width, img_00.Height);

            // The source image and the Graphics object can be disposed once drawing is done,
            // because the pixels are now in bmp_00. The bitmap itself stays in use by the picture
            // box.
            img_00.Dispose();
            g_03.Dispose();

            // Box 0 holds the _dummy_32x32 image.
            this._PictureBox[0].Image = bmp_00;

            //--------------------------------------
            Bitmap Bmp_4 = new Bitmap(48, 48);
            Graphics g4 = Graphics.FromImage(Bmp_4);

            Image Img4 = Properties.Resources._read_01;
            // The read icons are drawn 12 px from the left, the write icons further down 5 px from
            // the left.
            g4.DrawImage(Img4, 12, 8, Img4.Width, Img4.Height);

            Img4.Dispose();
            g4.Dispose();

            // Boxes 1 to 3 hold _read_01 to _read_03 in order.
            this._PictureBox[1].Image = Bmp_4;
            //--------------------------------------
            Bitmap Bmp_5 = new Bitmap(48, 48);
            Graphics g5 = Graphics.FromImage(Bmp_5);

            Image Img5 = Properties.Resources._read_02;
            g5.DrawImage(Img5, 12, 8, Img5.Width, Img5.Height);

            Img5.Dispose();
            g5.Dispose();

            this._PictureBox[2].Image = Bmp_5;
            //--------------------------------------
            Bitmap Bmp_6 = new Bitmap(48, 48);
            Graphics g6 = Graphics.FromImage(Bmp_6);

            Image Img6 = Properties.Resources._read_03;
            g6.DrawImage(Img6, 12, 8, Img6.Width, Img6.Height);

            Img6.Dispose();
            g6.Dispose();

            this._PictureBox[3].Image = Bmp_6;
            //--------------------------------------
            Bitmap Bmp_7 = new Bitmap(48, 48);
            Graphics g7 = Graphics.FromImage(Bmp_7);

            Image Img7 = Properties.Resources._write_01;
            g7.DrawImage(Img7, 5, 8, Img7.Width, Img7.Height);

            Img7.Dispose();
            g7.Dispose();

            // Boxes 4 to 6 hold _write_01 to _write_03 in order.
            this._PictureBox[4].Image = Bmp_7;
            //--------------------------------------
            Bitmap Bmp_8 = new Bitmap(48, 48);
            Graphics g8 = Graphics.FromImage(Bmp_8);

            Image Img8 = Properties.Resources._write_02;
            g8.DrawImage(Img8, 5, 8, Img8.Width, Img8.Height);

            Img8.Dispose();
            g8.Dispose();

            this._PictureBox[5].Image = Bmp_8;

            //--------------------------------------
            Bitmap Bmp_9 = new Bitmap(48, 48);
            Graphics g9 = Graphics.FromImage(Bmp_9);

            Image Img9 = Properties.Resources._write_03;
            g9.DrawImage(Img9, 5, 8, Img9.Width, Img9.Height);

            Img9.Dispose();
            g9.Dispose();

            this._PictureBox[6].Image = Bmp_9;

            //--------------------------------------
            Bitmap Bmp_0 = new Bitmap(48, 48);
            Graphics g0 = Graphics.FromImage(Bmp_0);

            Image Img0 = Properties.Resources._d_write_01;
            g0.DrawImage(Img0, 5, 8, Img0.Width, Img0.Height);

            Img0.Dispose();
            g0.Dispose();

            // Boxes 7 to 9 hold _d_write_01 to _d_write_03 in order.
            this._PictureBox[7].Image = Bmp_0;
            //--------------------------------------
            Bitmap Bmp_A = new Bitmap(48, 48);
            Graphics gA = Graphics.FromImage(Bmp_A);

            Image ImgA = Properties.Resources._d_write_02;
            gA.DrawImage(ImgA, 5, 8, ImgA.Width, ImgA.Height);

            ImgA.Dispose();
            gA.Dispose();

            this._PictureBox[8].Image = Bmp_A;

            //--------------------------------------
            Bitmap Bmp_B = new Bitmap(48, 48);
            Graphics gB = Graphics.FromImage(Bmp_B);

            Image ImgB = Properties.Resources._d_write_03;
            gB.DrawImage(ImgB, 5, 8, ImgB.Width, ImgB.Height);

            ImgB.Dispose();
            gB.Dispose();

            this._PictureBox[9].Image = Bmp_B;

            //ProgressBar
            this._ProgressBar = new ProgressBar();
            // The bar spans x = 15 to 458 below the picture boxes, which end at y = 198 (150 +
            // 48).
            this._ProgressBar.Location = new Point(15, 250);
            this._ProgressBar.Size = new Size(443, 23);
            // Maximum is not set here, so it stays at the ProgressBar default of 100 unless other
            // code changes it.
            this._ProgressBar.Minimum = 0;
            this._ProgressBar.Value = 0;

            this._Panel[(int)FormWindows.Process].Controls.Add(this._ProgressBar);

            //Timer
            this.Waiting_for_Change_IO_Mode_Timer = new Timer();
            // A Windows Forms timer: once it is enabled, Tick fires on the UI thread every 1000
            // ms.
            this.Waiting_for_Change_IO_Mode_Timer.Interval = 1000;
            this.Waiting_for_Change_IO_Mode_Timer.Enabled = false;

            this._Time_Out_Timer = new Timer();
            // Its Interval is not set here, so it keeps the Timer default until other code assigns
            // one before enabling it.
            this._Time_Out_Timer.Enabled = false;
            
            //===============================================================
            //フォームコントロールのイベントハンドラー
            //===============================================================
            for (int i = 0; i < 5; i++)
            {
                // Handlers are attached only now, after every initial SelectedIndex and Checked
                // value has been set, so building the screen does not raise them. Each control
                // group shares one handler.
                this.Comm_Port_ComboBox[i].SelectedIndexChanged += new System.EventHandler(this.Form3_Comm_Port_ComboBox_SelectedIndexChanged);
            }

            for (int i = 0; i < 2; i++)
            {
                this.Comm_Setting_ComboBox[i].SelectedIndexChanged += new System.EventHandler(this.Form3_Comm_Setting_ComboBox_SelectedIndexChanged);
            }

            for (int i = 0; i < 3; i++)
            {
                // One CheckedChanged handler serves all three parameter checkboxes; the index text
                // in Name identifies the sender.
                this.Comm_Param_CheckBox[i].CheckedChanged += new System.EventHandler(this.Form3_Comm_Param_CheckBox_CheckedChanged);
            }

            for (int i = 0; i < 3; i++)
            {
                // One SelectedIndexChanged handler serves all three parameter combo boxes,
                // distinguished by Name as with the checkboxes.
                this.Comm_Param_ComboBox[i].SelectedIndexChanged += new System.EventHandler(this.Form3_Comm_Param_ComboBox_SelectedIndexChanged);
            }

            for (int i = 0; i < 5; i++)
            {
                // All five buttons route to Form3_Button_Click.
                this._Button[i].Click += new System.EventHandler(this.Form3_Button_Click);
            }

            // Each worker index has its own DoWork, ProgressChanged and RunWorkerCompleted
            // handlers, so the work run depends on which worker is started.
            this._BackgroundWorker[0].DoWork += new System.ComponentModel.DoWorkEventHandler(this._BackgroundWorker_0_DoWork);
            this._BackgroundWorker[0].ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this._BackgroundWorker_0_ProgressChanged);
            this._BackgroundWorker[0].RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._BackgroundWorker_0_RunWorkerCompleted);

            this._BackgroundWorker[1].DoWork += new System.ComponentModel.DoWorkEventHandler(this._BackgroundWorker_1_DoWork);
            this._BackgroundWorker[1].ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this._BackgroundWorker_1_ProgressChanged);
            this._BackgroundWorker[1].RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._BackgroundWorker_1_RunWorkerCompleted);

            this._BackgroundWorker[2].DoWork += new System.ComponentModel.DoWorkEventHandler(this._BackgroundWorker_2_DoWork);
            this._BackgroundWorker[2].ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this._BackgroundWorker_2_ProgressChanged);
            this._BackgroundWorker[2].RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._BackgroundWorker_2_RunWorkerCompleted);

            this._BackgroundWorker[3].DoWork += new System.ComponentModel.DoWorkEventHandler(this._BackgroundWorker_3_DoWork);
            this._BackgroundWorker[3].ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this._BackgroundWorker_3_ProgressChanged);
            this._BackgroundWorker[3].RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._BackgroundWorker_3_RunWorkerCompleted);

            this._BackgroundWorker[4].DoWork += new System.ComponentModel.DoWorkEventHandler(this._BackgroundWorker_4_DoWork);
            this._BackgroundWorker[4].ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this._BackgroundWorker_4_ProgressChanged);
            this._BackgroundWorker[4].RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._BackgroundWorker_4_RunWorkerCompleted);

            // The two timers stay disabled until other code enables them, so their Tick handlers
            // do not run during setup.
            this.Waiting_for_Change_IO_Mode_Timer.Tick += new System.EventHandler(this.Waiting_for_Change_IO_Mode_Timer_Tick);

            this._Time_Out_Timer.Tick += new System.EventHandler(this._Time_Out_Timer_Tick);
            
        }
    }

}
