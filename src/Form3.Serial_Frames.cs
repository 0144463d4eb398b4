using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace ParameterAssistant
{
    /// <summary>
    /// The two panels Form3_Load creates: the settings panel (_Panel[0], full size at start) and
    /// the progress panel (_Panel[1], zero size until a read or write starts).
    /// </summary>
    public enum FormWindows
    {
        Main = 0,
        Process = 1,
    }

    /// <summary>
    /// Form1.Comm_Setting_Mode: 0 from the settings menu (save button), 1 from the read menu
    /// (read button), 2 from both write menus (write button).
    /// </summary>
    public enum Comm_Setting_Mode_Value
    {
        Default = 0,
        Device_COM_Setting_Default = 1,
        Device_COM_Setting = 2,
    }

    /// <summary>
    /// Form1.Diff_Param_only_Comm_Write_Mode: 0 writes every parameter, 1 writes only the
    /// changed ones.
    /// </summary>
    public enum Diff_Param_only_Comm_Write_Mode_Value
    {
        Off = 0,
        On = 1,
    }

    /// <summary>
    /// Form1.cs51_ProductType_Value (the model constants of Program). The first four are the
    /// SR models, whose DI modes include STBY, so Form3 shows the STBY rows for them; the last
    /// four are the FP models, for which only the communication mode row is shown.
    /// </summary>
    public enum cs51_ProductType
    {
        SR2_FP2_GP2 = Program.SR_01,
        A1000 = Program.SRA02,
        SA1000 = Program.SR_0A,
        GP2J = Program.SR_0A2,
        FP2_2CH = Program.FP_01,
        A1000_2CH = Program.FPA02,
        SA1000_2CH = Program.FP_0A,
        GP2J_2CH = Program.FPA0B,
    }

    public partial class Form3 : Form
    {
        //-----------------------------------
        // 受信途中の文字列（CRまでを1電文とする）
        //-----------------------------------
        private string Comm_Receive_Buffer = "";

        //-----------------------------------
        // エラー応答のあった要求のデータアドレス
        //-----------------------------------
        private string Comm_Error_Address_Text = "";

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // Form3
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Name = "Form3";
            this.Text = "Form3";
            this.Load += new System.EventHandler(this.Form3_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Writes one register: STX, controller address, channel ("1" or "2"), "W", the four-digit
        /// data address, the four characters of data, ETX, the checksum and CR. The caller waits
        /// for Comm_Next_Message_flg, which the reply handler sets. In the changed-only write the
        /// register is not sent when the controller already holds the same data (as last read or
        /// written); the flag is then set here at once.
        /// </summary>
        private void Comm_Write_Operation(string ch_Address, string Data_Address, string Write_Data)
        {
            // The request's channel, address and data are recorded before the frame is sent.
            this.Comm_Write_Diff_Check_CH = ch_Address;
            this.Comm_Write_Diff_Check_Address = Data_Address;
            this.Comm_Write_Diff_Check_Data = Write_Data;

            // Shown by the write progress report.
            this.CH_Address_Buffer = ch_Address;
            this.Data_Address_Buffer = Data_Address;
            this.Write_Data_Buffer = Write_Data;

            // 0900 and 0901 choose the pattern and the step the following writes go to, and 0190
            // and 0800 are the reset / RUN / FIX commands, so they are always sent. After a
            // product or range change every register is sent.
            this.Comm_Write_Differential_Value_Forced_flg = (Data_Address == "0900") || (Data_Address == "0901") ||
                                                            (Data_Address == "0190") || (Data_Address == "0800") ||
                                                            this._form1.Diff_Param_only_Comm_Write_but_All_Write_flg;
            this.Comm_Write_Differential_Value_flg = this.Comm_Write_Differential_Value_Forced_flg ||
                                                     (this.Comm_Tmp_Param_Access(ch_Address, Data_Address, null) != Write_Data);

            // Only the parameter writes of worker 4 (step 1 of a write) are left out; the writes
            // of the model check and of the read always go.
            if ((this.Comm_Mode_Read_or_Write == 1) && (this.Comm_Step_Number == 1) &&
                (this._form1.Diff_Param_only_Comm_Write_Mode == (int)Diff_Param_only_Comm_Write_Mode_Value.On) &&
                !this.Comm_Write_Differential_Value_flg)
            {
                this._BackgroundWorker[4].ReportProgress(0);
                this.Comm_Next_Message_flg = true;
                return;
            }

            // 1 marks the command as a write.
            this.Comm_Command_Type = 1;

            // Kept so that a "0D" reply can send the same write again.
            this.CH_Address_Buffer_for_0D = ch_Address;
            this.Data_Address_Buffer_for_0D = Data_Address;
            this.Write_Data_Buffer_for_0D = Write_Data;

            this.Send_Write_Command();

            // Step 0 writes run on the UI thread after worker 1 or 2 has finished (or from the
            // restart timer), where ReportProgress would throw; only step 1 reports, to the
            // worker that runs the job.
            switch (this.Comm_Step_Number)
            {
                case 1:
                    switch (this.Comm_Mode_Read_or_Write)
                    {
                        case 0:
                            this._BackgroundWorker[3].ReportProgress(0);
                            break;
                        case 1:
                            this._BackgroundWorker[4].ReportProgress(0);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Sends the write kept in the "_for_0D" buffers, with the checksum rule of
        /// Comm_Read_Operation.
        /// </summary>
        private void Send_Write_Command()
        {
            int checksum = 0;

            string tmp_Send_data_prefix = "\u0002" + this.Controller_Address_Number + this.CH_Address_Buffer_for_0D + "W" +
                                          this.Data_Address_Buffer_for_0D + this.Write_Data_Buffer_for_0D + "\u0003";

            for (int i = 0; i < tmp_Send_data_prefix.Length; i++)
            {
                checksum += tmp_Send_data_prefix[i];
            }

            string checksum_High = (checksum % 256 / 16).ToString("X1");
            string checksum_Low = (checksum % 16).ToString("X1");
            this.Send_Command(tmp_Send_data_prefix + checksum_High + checksum_Low + "\r");
        }

        /// <summary>
        /// Puts one request frame on the line.
        /// </summary>
        private void Send_Command(string Command_Text)
        {
            this._SerialPort.Write(Command_Text);
        }

        /// <summary>
        /// Reply parser, called from the port's watcher thread while bytes wait. A reply is STX,
        /// controller address (2), channel (1), "R" or "W", response code (2), for a read the
        /// data (four characters a register), ETX, checksum (2) and CR. Code "00" is success and
        /// "0D" asks for the same write again; any other code is an error.
        /// </summary>
        private void _SerialPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            int address;

            this.Comm_Receive_Buffer = this.Comm_Receive_Buffer + this._SerialPort.ReadExisting();

            int cr_Index = this.Comm_Receive_Buffer.IndexOf('\r');
            while (cr_Index >= 0)
            {
                string tmp_Message = this.Comm_Receive_Buffer.Substring(0, cr_Index);
                this.Comm_Receive_Buffer = this.Comm_Receive_Buffer.Substring(cr_Index + 1);
                cr_Index = this.Comm_Receive_Buffer.IndexOf('\r');

                int stx_Index = tmp_Message.LastIndexOf('\u0002');
                int etx_Index = tmp_Message.LastIndexOf('\u0003');

                // Anything that is not STX ... ETX with at least the response code is dropped.
                if ((stx_Index < 0) || (etx_Index < stx_Index + 7))
                {
                    continue;
                }

                string tmp_Response_Code = tmp_Message.Substring(stx_Index + 5, 2);
                string tmp_Read_Data = tmp_Message.Substring(stx_Index + 7, etx_Index - stx_Index - 7);

                // While the controller restarts after the I/O mode change, the 018C writes of
                // Waiting_for_Change_IO_Mode_Timer_Tick are not waited for: a good reply only
                // tells the timer that the controller is back.
                if (this.Waiting_for_Change_IO_Mode_Timer.Enabled)
                {
                    if (tmp_Response_Code == "00")
                    {
                        this.Result_of_Restart_Controller_Checked_flg = true;
                    }
                    continue;
                }

                if ((tmp_Response_Code == "0D") && (this.Comm_Command_Type == 1))
                {
                    this.tmp_Error_Code_Text = tmp_Response_Code;
                    this.Retry_0D_Counter++;
                    this.Send_Write_Command();
                    continue;
                }

                if (tmp_Response_Code != "00")
                {
                    this.tmp_Error_Code_Text = tmp_Response_Code;
                    this.Comm_Error_Address_Text = this.Comm_Write_Diff_Check_CH + "-" + this.Comm_Write_Diff_Check_Address;
                    this.Comm_Error_Check_flg = true;
                    if (this.Comm_Command_Type == 1)
                    {
                        this.Comm_Write_Response_OK_flg = false;
                    }
                    // A failed read still takes its slot, so later slots keep their places.
                    tmp_Read_Data = "";
                }

                if (this.Comm_Command_Type == 0)
                {
                    // Step 0 (connection and model check) fills Comm_Check_Message_Array, step 1
                    // (the read of worker 3) fills Comm_Read_Message_Array.
                    if (this.Comm_Step_Number == 0)
                    {
                        this.Comm_Check_Message_Array[this.Comm_Read_Message_Counter] = tmp_Read_Data;
                    }
                    else
                    {
                        this.Comm_Read_Message_Array[this.Comm_Read_Message_Counter] = tmp_Read_Data;
                    }

                    // The registers read are kept for the changed-only write.
                    if (int.TryParse(this.Comm_Write_Diff_Check_Address, NumberStyles.HexNumber, null, out address))
                    {
                        for (int i = 0; i < tmp_Read_Data.Length / 4; i++)
                        {
                            this.Comm_Tmp_Param_Access(this.Comm_Write_Diff_Check_CH, (address + i).ToString("X4"), tmp_Read_Data.Substring(i * 4, 4));
                        }
                    }

                    this.Comm_Read_Message_Counter++;
                }
                else if (tmp_Response_Code == "00")
                {
                    // The controller now holds what was written.
                    this.Comm_Tmp_Param_Access(this.CH_Address_Buffer_for_0D, this.Data_Address_Buffer_for_0D, this.Write_Data_Buffer_for_0D);
                }

                this.Comm_Next_Message_flg = true;
            }
        }

        /// <summary>
        /// The copy of one controller register in Form1's Comm_Tmp arrays: below 0900 by channel
        /// and address, 0900..094F by pattern, 0950..0952 by pattern and step, 0953..0962 (the
        /// time signals) by pattern and step, the pattern and step being
        /// Comm_Write_Diff_Check_PTN_Value and Comm_Write_Diff_Check_Step_Value. Set_Data, when
        /// not null, is stored first. Returns null for a register nothing was kept for.
        /// </summary>
        private string Comm_Tmp_Param_Access(string ch_Address, string Data_Address, string Set_Data)
        {
            int ch;
            int address;
            int ptn = this.Comm_Write_Diff_Check_PTN_Value;
            int step = this.Comm_Write_Diff_Check_Step_Value;
            string result = null;

            if (!int.TryParse(ch_Address, out ch) || (ch < 1) || (ch > 2) ||
                !int.TryParse(Data_Address, NumberStyles.HexNumber, null, out address) ||
                (this._form1.Comm_Tmp_Normal_Param == null))
            {
                return result;
            }
            ch = ch - 1;

            if (address < 0x0900)
            {
                if (Set_Data != null)
                {
                    this._form1.Comm_Tmp_Normal_Param[ch, address] = Set_Data;
                }
                result = this._form1.Comm_Tmp_Normal_Param[ch, address];
            }
            else if ((address < 0x0950) && (ptn < this._form1.Comm_Tmp_PRG_Common_Param.GetLength(1)))
            {
                if (Set_Data != null)
                {
                    this._form1.Comm_Tmp_PRG_Common_Param[ch, ptn, address - 0x0900] = Set_Data;
                }
                result = this._form1.Comm_Tmp_PRG_Common_Param[ch, ptn, address - 0x0900];
            }
            else if ((address >= 0x0950) && (address < 0x0953) && (ptn < this._form1.Comm_Tmp_PRG_STEP_Param.GetLength(1)) &&
                     (step < this._form1.Comm_Tmp_PRG_STEP_Param.GetLength(2)))
            {
                if (Set_Data != null)
                {
                    this._form1.Comm_Tmp_PRG_STEP_Param[ch, ptn, step, address - 0x0950] = Set_Data;
                }
                result = this._form1.Comm_Tmp_PRG_STEP_Param[ch, ptn, step, address - 0x0950];
            }
            else if ((address >= 0x0953) && (address < 0x0963) && (ptn < this._form1.Comm_Tmp_PRG_Time_Signal_CHS_Param.GetLength(1)) &&
                     (step < this._form1.Comm_Tmp_PRG_Time_Signal_CHS_Param.GetLength(3)))
            {
                if (Set_Data != null)
                {
                    this._form1.Comm_Tmp_PRG_Time_Signal_CHS_Param[ch, ptn, address - 0x0953, step] = Set_Data;
                }
                result = this._form1.Comm_Tmp_PRG_Time_Signal_CHS_Param[ch, ptn, address - 0x0953, step];
            }

            return result;
        }

        private void _BackgroundWorker_3_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // As for worker 4: the port and the timer are shut down before the message box.
            this._SerialPort.Close();
            this._SerialPort.Dispose();
            this._Time_Out_Timer.Enabled = false;

            if ((e.Error == null) && !this.Comm_Error_Check_flg)
            {
                // The values read go into Form1. OK tells Form1's read menu to build its screens
                // again from them once this dialog has closed.
                this.Set_Comm_Read_Value_to_Form1();

                MessageBox.Show(Properties.Resources.id_form3_Comm_READ_Completed_Message, Properties.Resources.id__Message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this._form1.dummy_txt = "読込みが完了しました";
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(Properties.Resources.id_form3_Comm_Error_Occurred_Message + Environment.NewLine +
                                Properties.Resources.id_form3_Comm_Error_Address + this.Comm_Error_Address_Text + Environment.NewLine +
                                Properties.Resources.id_form3_Comm_Error_Code + this.tmp_Error_Code_Text,
                                Properties.Resources.id__Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this._form1.dummy_txt = "通信エラーが発生しました。";
                this._form1.dummy_txt = "エラーアドレス：";
                this._form1.dummy_txt = "エラーコード：";
            }

            this.Close();
        }
    }
}
