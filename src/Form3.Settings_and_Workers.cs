/*
 * Handles Form3's communication-settings controls and drives the read sequence with the connected
 * controller. Combo boxes and check boxes store their choices as text in Comm_Setting_Data_Text
 * slots, chosen by the digit that begins each control's name, and Save_Com_Settings copies slots 0
 * to 9 into the ini Communication section. Worker 0 checks the connection and, on success, starts
 * the timeout timer and worker 1, while worker 2 is started by the I/O-mode wait timer. Workers 1
 * and 2 share one body that issues reads one at a time, spinning on Comm_Next_Message_flg, then
 * parses the replies left in Comm_Check_Message_Array; their progress events restart the timeout
 * timer, which closes the port and the form if it fires.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using System.Globalization;

using Microsoft.Win32;
using ParameterAssistant.Properties;


namespace ParameterAssistant
{
    public partial class Form3 : Form
    {
        private void Form3_Comm_Port_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The first character of the sender's Name must be a digit; it selects both the
            // control array entry and the data slot, so a control named "3..." writes slot 3. A
            // name starting with a non-digit makes int.Parse throw.
            int comm_id = int.Parse(_form1.Get_SubString(((ComboBox)sender).Name, 0, 1));
            Comm_Setting_Data_Text[comm_id] = Comm_Port_ComboBox[comm_id].SelectedIndex.ToString();
        }

        private void Form3_Comm_Setting_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int comm_id = int.Parse(_form1.Get_SubString(((ComboBox)sender).Name, 0, 1));
            // Setting combo boxes are offset by 5, so the control whose name starts with "1"
            // writes slot 6, which Save_Com_Settings stores as "timeout".
            Comm_Setting_Data_Text[comm_id + 5] = Comm_Setting_ComboBox[comm_id].SelectedIndex.ToString();
        }

        private void Form3_Comm_Param_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            int comm_id = int.Parse(_form1.Get_SubString(((CheckBox)sender).Name, 0, 1));

            if (Comm_Param_CheckBox[comm_id].Checked)
            {
                Comm_Param_Label[comm_id].Enabled = true;
                Comm_Param_Label[comm_id].BackColor = _form1.lbl_Color;
                Comm_Param_ComboBox[comm_id].Enabled = true;

                // Check boxes 0 to 3 map to slots 7 to 10 as "1" or "0"; a check box with any
                // other digit only changes the label and combo box state.
                if (comm_id == 0)
                {
                    Comm_Setting_Data_Text[7] = "1";
                }
                else if (comm_id == 1)
                {
                    Comm_Setting_Data_Text[8] = "1";
                }
                else if (comm_id == 2)
                {
                    Comm_Setting_Data_Text[9] = "1";
                }
                else if (comm_id == 3)
                {
                    Comm_Setting_Data_Text[10] = "1";
                }
            }
            else
            {
                Comm_Param_Label[comm_id].Enabled = false;
                Comm_Param_Label[comm_id].BackColor = Color.Gainsboro;
                Comm_Param_ComboBox[comm_id].Enabled = false;

                if (comm_id == 0)
                {
                    Comm_Setting_Data_Text[7] = "0";
                }
                else if (comm_id == 1)
                {
                    Comm_Setting_Data_Text[8] = "0";
                }
                else if (comm_id == 2)
                {
                    Comm_Setting_Data_Text[9] = "0";
                }
                else if (comm_id == 3)
                {
                    Comm_Setting_Data_Text[10] = "0";
                }
            }
        }

        private void Form3_Comm_Param_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int comm_id = int.Parse(_form1.Get_SubString(((ComboBox)sender).Name, 0, 1));

            // Only combo boxes 0, 1 and 2 copy their index to Form1; any other digit is ignored
            // here.
            if (comm_id == 0)
            {
                _form1.Comm_ComboBox_SelectIndex_STBY_CH1 = Comm_Param_ComboBox[comm_id].SelectedIndex;
            }
            else if (comm_id == 1)
            {
                _form1.Comm_ComboBox_SelectIndex_STBY_CH2 = Comm_Param_ComboBox[comm_id].SelectedIndex;
            }
            else if (comm_id == 2)
            {
                _form1.Comm_ComboBox_SelectIndex_COM_Mode = Comm_Param_ComboBox[comm_id].SelectedIndex;
            }
        }

		// ユーザー関数
        private void Waiting_for_Change_IO_Mode_Timer_Tick(object sender, EventArgs e)
        {
            // Runs on the UI thread, so this sleep blocks the form for half a second on every
            // tick.
            Thread.Sleep(500);

            // Until the restart result flag is set, every tick repeats the write of "0001" to
            // address 018C on unit "1"; once it is set, the timer stops, the step counter is reset
            // and worker 2 begins the read sequence.
            if (!Result_of_Restart_Controller_Checked_flg)
            {
                tmp_Address = "018C";
                tmp_Write_Data = "0001";
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
            }
            else
            {
                Waiting_for_Change_IO_Mode_Timer.Enabled = false;
                Comm_Step_Number = 0;
                _BackgroundWorker[2].RunWorkerAsync();
            }
        }
        // 通信タイムアウト発生時実行イベント
        private void _Time_Out_Timer_Tick(object sender, EventArgs e)
        {
            // Disabled first so the tick fires at most once per arming.
            _Time_Out_Timer.Enabled = false;
            // An open port means the device stopped answering, so the port is closed and a timeout
            // is reported; a closed port is treated as a disconnection and flagged on Form1. Both
            // paths then close the form.
            if (_SerialPort.IsOpen)
            {
                _SerialPort.Close();
                _SerialPort.Dispose();
                MessageBox.Show(Resources.id_form3_Comm_Timeout_Message, Resources.id__Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                _form1.dummy_txt = "通信はタイムアウトしました。";
            }
            else
            {
                _form1.USB_Disconnection_Occurred_flg = true;
                MessageBox.Show(Resources.id_form3_Comm_Disconnect_Message, Resources.id__Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                _form1.dummy_txt = "通信が切断されました。\r\n通信ポートを正常化するために\r\nアプリを再起動してください。\r\n必要に応じてデータを保存してください。";
            }
            Close();
        }

        // iniファイル保存用関数
        private void Save_Com_Settings()
        {
            // Slots 0 to 9 are written under fixed key names, so the slot order filled by the
            // event handlers above must match this list.
            ini["Communication", "port"] = Comm_Setting_Data_Text[0];
            ini["Communication", "bps"] = Comm_Setting_Data_Text[1];
            ini["Communication", "data_bit"] = Comm_Setting_Data_Text[2];
            ini["Communication", "parity"] = Comm_Setting_Data_Text[3];
            ini["Communication", "stop_bit"] = Comm_Setting_Data_Text[4];
            ini["Communication", "address"] = Comm_Setting_Data_Text[5];
            ini["Communication", "timeout"] = Comm_Setting_Data_Text[6];
            ini["Communication", "stby1"] = Comm_Setting_Data_Text[7];
            ini["Communication", "stby2"] = Comm_Setting_Data_Text[8];
            ini["Communication", "comm_mode"] = Comm_Setting_Data_Text[9];
        }

        private void _BackgroundWorker_0_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Comm_Counter = 0;
            // Check_Comm_Connection runs on the worker thread; its result is read in the completed
            // handler, where only the value 1 counts as connected.
            Check_Comm_Connection_Value = Check_Comm_Connection();
        }

        private void _BackgroundWorker_0_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
        }

        private void _BackgroundWorker_0_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (Check_Comm_Connection_Value == 1)
            {
                // The timeout timer is armed before worker 1 starts, so a device that never
                // answers ends in _Time_Out_Timer_Tick.
                _Time_Out_Timer.Enabled = true;
                _BackgroundWorker[1].RunWorkerAsync();
            }
            else
            {
                MessageBox.Show(Resources.id_form3_Comm_Connect_Error_Message, Resources.id__Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                _form1.dummy_txt = "通信の接続に失敗しました。";
                // On failure the port is closed and disposed before the form closes.
                _SerialPort.Close();
                _SerialPort.Dispose();
                Close();
            }
        }

        private void _BackgroundWorker_1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The shared body uses BackgroundWorker_Number to decide whether to read the 0104 flags.
            // Only worker 1 reads them.
            BackgroundWorker_Number = 1;
            _BackgroundWorker_DoWork_1_2();
        }

        private void _BackgroundWorker_1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Toggling Enabled restarts a WinForms timer's interval, so each progress report
            // pushes the timeout back; a stopped timer is left stopped.
            if (_Time_Out_Timer.Enabled)
            {
                _Time_Out_Timer.Enabled = false;
                _Time_Out_Timer.Enabled = true;
            }
        }

        private void _BackgroundWorker_1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            _BackgroundWorker_RunWorkerCompleted_1_2();
        }

        private void _BackgroundWorker_2_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Worker 2 sets 2 so the shared body skips the 0104 reads.
            BackgroundWorker_Number = 2;
            _BackgroundWorker_DoWork_1_2();
        }

        private void _BackgroundWorker_2_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (_Time_Out_Timer.Enabled)
            {
                _Time_Out_Timer.Enabled = false;
                _Time_Out_Timer.Enabled = true;
            }
        }

        private void _BackgroundWorker_2_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            _BackgroundWorker_RunWorkerCompleted_1_2();
        }

        private void _BackgroundWorker_DoWork_1_2()
        {
            // The parsing below reads the reply to 0040 from slot 3, 005D to 0060 from slots 4 to
            // 7, 0580 from slot 8 and 0061/0062 from slots 9 and 10, so the counter starts at 3
            // and each read must finish before the next is issued.
            Comm_Read_Message_Counter = 3;
            Array.Clear(Comm_Check_Message_Array, 3, 7);

            Comm_Read_Operation("1", "0040", "5");
            while (!Comm_Next_Message_flg) ;
            Comm_Next_Message_flg = false;

            Comm_Read_Operation("1", "005D", "0");
            while (!Comm_Next_Message_flg) ;
            Comm_Next_Message_flg = false;

            Comm_Read_Operation("1", "005E", "0");
            while (!Comm_Next_Message_flg) ;
            Comm_Next_Message_flg = false;

            Comm_Read_Operation("1", "005F", "0");
            while (!Comm_Next_Message_flg) ;
            Comm_Next_Message_flg = false;

            Comm_Read_Operation("1", "0060", "0");
            while (!Comm_Next_Message_flg) ;
            Comm_Next_Message_flg = false;

            Comm_Read_Operation("1", "0580", "9");
            while (!Comm_Next_Message_flg) ;
            Comm_Next_Message_flg = false;

            // Slot 8 holds the 0580 reply, so the extra reads for some product types land just
            // after it, in slots 9 and 10.
            array_num_DI_Mode = 8;

            tmp_0x0040_Text = _form1.Get_SubString(Comm_Check_Message_Array[3], 0, 20);
            // Characters 20 to 23 of the slot 3 reply form one 4-character field, and
            // tmp_0x0045_half_Text is its first half.
            tmp_0x0045_Text = _form1.Get_SubString(Comm_Check_Message_Array[3], 20, 4);
            tmp_0x0045_half_Text = _form1.Get_SubString(Comm_Check_Message_Array[3], 20, 2);
            tmp_0x005D_Text = _form1.Get_SubString(Comm_Check_Message_Array[4], 0, 4);
            tmp_0x005E_Text = _form1.Get_SubString(Comm_Check_Message_Array[5], 0, 4);
            // Parsed as hex: "4000" gives 16384, which the 2-channel test below uses.
            tmp_0x005F_Value = ushort.Parse(_form1.Get_SubString(Comm_Check_Message_Array[6], 0, 4), NumberStyles.HexNumber);
            tmp_0x0060_Text = _form1.Get_SubString(Comm_Check_Message_Array[7], 0, 4);

            // Product identification only happens in read mode 0; otherwise the product values on
            // Form1 keep whatever they held.
            if (Comm_Mode_Read_or_Write == 0)
            {
                switch (tmp_0x0040_Text)
                {
                    case "53523233000000003022":
                    case "53523233000000003031": _form1.cs51_ProductType_Value = 0; break;
                    case "46503233000000003022":
                    case "46503233000000003031": _form1.cs51_ProductType_Value = 1; break;
                    case "53523233410000003032": _form1.cs51_ProductType_Value = 2; break;
                    case "46503233410000003032":
                        {
                            _form1.cs51_ProductType_Value = 3;
                            int tmp_num;
                            int spec_digit_100 = 0;
                            int spec_digit_10 = 0;
                            int spec_digit_1 = 0;
                            // Each digit comes from a two-character field whose value is 30 to 39,
                            // taken as 0 to 9: fields 31, 32, 35 give 125, while a field outside
                            // that range counts as 0.
                            if (int.TryParse(_form1.Get_SubString(tmp_0x0040_Text, 18, 2), out tmp_num) && tmp_num >= 30 && tmp_num <= 39) spec_digit_100 = tmp_num - 30;
                            if (int.TryParse(tmp_0x0045_half_Text, out tmp_num) && tmp_num >= 30 && tmp_num <= 39) spec_digit_10 = tmp_num - 30;
                            if (int.TryParse(_form1.Get_SubString(tmp_0x0045_Text, 2, 2), out tmp_num) && tmp_num >= 30 && tmp_num <= 39) spec_digit_1 = tmp_num - 30;
                            int spec_number = spec_digit_100 * 100 + spec_digit_10 * 10 + spec_digit_1;
                            // A result of 200 is stored as 0; every other result is stored as is.
                            if (spec_number == 200) _form1.cs51_Spec_Number_Value = 0; else _form1.cs51_Spec_Number_Value = spec_number;
                        }
                        break;
                    case "53523233000000003041":
                        // The same identification text gives type 5 when the half field equals
                        // "32", and type 4 otherwise.
                        if (tmp_0x0045_half_Text != "32") _form1.cs51_ProductType_Value = 4; else _form1.cs51_ProductType_Value = 5; break;
                    case "46503233000000003041": _form1.cs51_ProductType_Value = 6; break;
                    case "46503233410000003042": _form1.cs51_ProductType_Value = 7; break;
                    // Any unmatched text gives 99, which the next switch does not list, so no
                    // extra reads are made.
                    default: _form1.cs51_ProductType_Value = 99; break;
                }
                switch (_form1.cs51_ProductType_Value)
                {
                    case 0:
                    case 1:
                    case 4:
                    case 5:
                    case 6:
                        break;
                    case 2:
                    case 3:
                    case 7:
                        // Types 2, 3 and 7 need two more registers; the other types skip them.
                        Comm_Read_Operation("1", "0061", "0");
                        while (!Comm_Next_Message_flg) ;
                        Comm_Next_Message_flg = false;

                        Comm_Read_Operation("1", "0062", "0");
                        while (!Comm_Next_Message_flg) ;
                        Comm_Next_Message_flg = false;

                        tmp_0x0061_Text = _form1.Get_SubString(Comm_Check_Message_Array[array_num_DI_Mode + 1], 0, 4);
                        tmp_0x0062_Text = _form1.Get_SubString(Comm_Check_Message_Array[array_num_DI_Mode + 2], 0, 4);            
                        break;
                }
            }

            // Bit 14 of the 005F value wins: 16384 shifted right by 14 gives 1, so two channels
            // are disabled. Otherwise 0060 text "0004" or "0005" enables them, "0000" to "0003"
            // disables them, and any other text keeps the flag's previous value.
            if ((tmp_0x005F_Value >> 14) % 2 == 1) Comm_2CH_Enable_flg = false;
            else if (tmp_0x0060_Text == "0005") Comm_2CH_Enable_flg = true;
            else if (tmp_0x0060_Text == "0004") Comm_2CH_Enable_flg = true;
            else if (tmp_0x0060_Text == "0003") Comm_2CH_Enable_flg = false;
            else if (tmp_0x0060_Text == "0002") Comm_2CH_Enable_flg = false;
            else if (tmp_0x0060_Text == "0001") Comm_2CH_Enable_flg = false;
            else if (tmp_0x0060_Text == "0000") Comm_2CH_Enable_flg = false;
            
            if (BackgroundWorker_Number == 1)
            {
                // Restarting the counter at 1 puts the channel 1 reply in slot 1 and the channel 2
                // reply in slot 2.
                Comm_Read_Message_Counter = 1;

                Comm_Read_Operation("1", "0104", "0");
                while (!Comm_Next_Message_flg) ;
                Comm_Next_Message_flg = false;

                if (Comm_2CH_Enable_flg)
                {
                    Comm_Read_Operation("2", "0104", "0");
                    while (!Comm_Next_Message_flg) ;
                    Comm_Next_Message_flg = false;
                }
                else
                {
                    // Without channel 2, slot 2 is blanked and the counter is advanced by hand so
                    // it ends where a second read would have left it.
                    Comm_Check_Message_Array[2] = "";
                    Comm_Read_Message_Counter++;
                }

                // Hex parsing into a short treats values of 8000 and above as negative, so "FFFF"
                // gives -1.
                tmp_EXE_FLG_Value[0] = short.Parse(_form1.Get_SubString(Comm_Check_Message_Array[1], 0, 4), NumberStyles.HexNumber);
                if (Comm_2CH_Enable_flg)
                    tmp_EXE_FLG_Value[1] = short.Parse(_form1.Get_SubString(Comm_Check_Message_Array[2], 0, 4), NumberStyles.HexNumber);
            }
        }
    }
}
