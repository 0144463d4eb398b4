using System;
using System.IO;
using System.Windows.Forms;
using ParameterAssistant.Properties;
namespace ParameterAssistant
{
    public partial class Form1 : Form
    {
		#region PTN copy memory
		/// <summary>
		/// Copies every field of the selected pattern into Copied_PTN_Params, where
		/// PTN_Paste_from_Memory_Click later takes it from. Storing the index in Copied_PTN_Number
		/// is what enables the paste, since 99 there is treated in this class as nothing copied.
		/// </summary>
		private void PTN_Copy_to_Memory_Click(object sender, EventArgs e) {
			// cs15_Sub_PTN holds the patterns of all channels in one array. A node under the first
			// channel maps straight to its index. Under any other channel the index is offset by
			// the first channel's pattern count, so with 8 patterns on the first channel the third
			// node of the second channel is entry 2 + 8 = 10.
			if (Selected_TreeNode.Node.Parent.Index == 0){
				Copied_PTN_Number = Selected_TreeNode.Node.Index;
			}else{
				Copied_PTN_Number = Selected_TreeNode.Node.Index + cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern;
			}

            // my_CH_Number is kept here, but the paste overwrites it with the target's channel, so
            // it does not carry over.
            Copied_PTN_Params.my_CH_Number = this.cs15_Sub_PTN[Copied_PTN_Number].my_CH_Number;
            Copied_PTN_Params.TextBox_Value_Number_Of_Step = this.cs15_Sub_PTN[Copied_PTN_Number].TextBox_Value_Number_Of_Step;                    //ﾊﾟﾀｰﾝｽﾃｯﾌﾟ数
            Copied_PTN_Params.TextBox_Value_Start_Step = this.cs15_Sub_PTN[Copied_PTN_Number].TextBox_Value_Start_Step;
            Copied_PTN_Params.TextBox_Value_Number_Of_Pattern_Executions = this.cs15_Sub_PTN[Copied_PTN_Number].TextBox_Value_Number_Of_Pattern_Executions;                 //繰返し実行回数
            Copied_PTN_Params.TextBox_Value_Step_Loop_Start_step = this.cs15_Sub_PTN[Copied_PTN_Number].TextBox_Value_Step_Loop_Start_step;                       //ｽﾃｯﾌﾟﾙｰﾌﾟ開始ｽﾃｯﾌﾟ
            Copied_PTN_Params.TextBox_Value_Step_Loop_End_step = this.cs15_Sub_PTN[Copied_PTN_Number].TextBox_Value_Step_Loop_End_step;                         //ｽﾃｯﾌﾟﾙｰﾌﾟ終了ｽﾃｯﾌﾟ
            Copied_PTN_Params.TextBox_Value_Step_Loop_Number_Of_Executions = this.cs15_Sub_PTN[Copied_PTN_Number].TextBox_Value_Step_Loop_Number_Of_Executions;           //ｽﾃｯﾌﾟﾙｰﾌﾟ実行回数
            Copied_PTN_Params.ComboBox_SelectIndex_PV_Start = this.cs15_Sub_PTN[Copied_PTN_Number].ComboBox_SelectIndex_PV_Start;                                //PV start
            Copied_PTN_Params.TextBox_Value_Guarantee_Soak_Zone = this.cs15_Sub_PTN[Copied_PTN_Number].TextBox_Value_Guarantee_Soak_Zone;                       //保証ｿｰｸﾞｿｰｸｿﾞｰﾝ
            Copied_PTN_Params.TextBox_Value_Guarantee_Soak_Time = this.cs15_Sub_PTN[Copied_PTN_Number].TextBox_Value_Guarantee_Soak_Time;                       //保証ｿｰｸ時間

            // Array.Copy writes into the arrays Copied_PTN_Params already owns instead of sharing
            // the source's references, so later edits to the source pattern leave the memory copy
            // as it was. Each destination must be at least as long as its source, or Array.Copy
            // throws, and nothing in this handler catches it.
            Array.Copy(this.cs15_Sub_PTN[Copied_PTN_Number].TextBox_Value_EV_DO, Copied_PTN_Params.TextBox_Value_EV_DO, this.cs15_Sub_PTN[Copied_PTN_Number].TextBox_Value_EV_DO.Length);  //EV_DO
            Array.Copy(this.cs15_Sub_PTN[Copied_PTN_Number].TextBox_Value_SV, Copied_PTN_Params.TextBox_Value_SV, this.cs15_Sub_PTN[Copied_PTN_Number].TextBox_Value_SV.Length);            //SV
            Array.Copy(this.cs15_Sub_PTN[Copied_PTN_Number].TextBox_Value_Time, Copied_PTN_Params.TextBox_Value_Time, this.cs15_Sub_PTN[Copied_PTN_Number].TextBox_Value_Time.Length);        //Time
            Array.Copy(this.cs15_Sub_PTN[Copied_PTN_Number].TextBox_Value_dSV, Copied_PTN_Params.TextBox_Value_dSV, this.cs15_Sub_PTN[Copied_PTN_Number].TextBox_Value_dSV.Length);          //dSV
            Array.Copy(this.cs15_Sub_PTN[Copied_PTN_Number].ComboBox_SelectedIndex_PID, Copied_PTN_Params.ComboBox_SelectedIndex_PID, this.cs15_Sub_PTN[Copied_PTN_Number].ComboBox_SelectedIndex_PID.Length);   //PID
            Copied_PTN_Params.Time_Chart_Comment_Text = this.cs15_Sub_PTN[Copied_PTN_Number].Time_Chart_Comment_Text;                  //Time Chart Comment
            Array.Copy(this.cs15_Sub_PTN[Copied_PTN_Number].Time_Chart_X_Interval_Value, Copied_PTN_Params.Time_Chart_X_Interval_Value, this.cs15_Sub_PTN[Copied_PTN_Number].Time_Chart_X_Interval_Value.Length);  //Time Chart X Interval Value

            Array.Copy(this.cs15_Sub_PTN[Copied_PTN_Number].TextBox_Value_On_Step, Copied_PTN_Params.TextBox_Value_On_Step, this.cs15_Sub_PTN[Copied_PTN_Number].TextBox_Value_On_Step.Length);              //On_Step
            Array.Copy(this.cs15_Sub_PTN[Copied_PTN_Number].TextBox_Value_On_Time, Copied_PTN_Params.TextBox_Value_On_Time, this.cs15_Sub_PTN[Copied_PTN_Number].TextBox_Value_On_Time.Length);              //On_Time
            Array.Copy(this.cs15_Sub_PTN[Copied_PTN_Number].TextBox_Value_Off_Step, Copied_PTN_Params.TextBox_Value_Off_Step, this.cs15_Sub_PTN[Copied_PTN_Number].TextBox_Value_Off_Step.Length);            //Off_Step
            Array.Copy(this.cs15_Sub_PTN[Copied_PTN_Number].TextBox_Value_Off_Time, Copied_PTN_Params.TextBox_Value_Off_Time, this.cs15_Sub_PTN[Copied_PTN_Number].TextBox_Value_Off_Time.Length);            //Off_Time

            // For these two-dimensional tables Length is the total element count, so one call
            // copies the whole table in row-major order. Source and destination need the same
            // shape for each entry to land at the same index.
            Array.Copy(this.cs15_Sub_PTN[Copied_PTN_Number].TextBox_Value_Ver0A_On_Time, Copied_PTN_Params.TextBox_Value_Ver0A_On_Time, this.cs15_Sub_PTN[Copied_PTN_Number].TextBox_Value_Ver0A_On_Time.Length);      //Ver0A_On_Time
            Array.Copy(this.cs15_Sub_PTN[Copied_PTN_Number].TextBox_Value_Ver0A_Off_Time, Copied_PTN_Params.TextBox_Value_Ver0A_Off_Time, this.cs15_Sub_PTN[Copied_PTN_Number].TextBox_Value_Ver0A_Off_Time.Length);    //Ver0A_Off_Time

            Copied_PTN_Params._Panel_Mode = this.cs15_Sub_PTN[Copied_PTN_Number]._Panel_Mode;                                     //Tree Viewの「・」モード
            Copied_PTN_Params.Time_Chart_xZoom_Start = this.cs15_Sub_PTN[Copied_PTN_Number].Time_Chart_xZoom_Start;                    //Zoom開始時間
            Copied_PTN_Params.Time_Chart_xZoom_End = this.cs15_Sub_PTN[Copied_PTN_Number].Time_Chart_xZoom_End;                        //Zoom終了時間

            // The paste menu item is relabelled with the source node text, underscores removed,
            // and its 1-based channel. For example, a node "PTN_02" under the second channel gives
            // " (PTN02_CH2)".
            PTN_Paste_from_Memory.Text = Resources.id_form1_PTN_Paste_from_Memory + " (" + Selected_TreeNode.Node.Text.Replace("_", "") + "_CH" + (Selected_TreeNode.Node.Parent.Index + 1) + ")";
        }

        /// <summary>
        /// Writes the selected pattern to a CSV file, one "name, value" pair or one comma-separated
        /// array per row. PTN_Paste_from_File_Click reads this file by fixed row index, so the
        /// order of the writes below is the file format.
        /// </summary>
        private void PTN_Copy_to_File_Click(object sender, EventArgs e) {
            int i, j, k;
            string line;
            // The dialog opens in this folder, so it is created first.
            if (!Directory.Exists(MyDocument_Dratelio_Path)) Directory.CreateDirectory(MyDocument_Dratelio_Path);
            DateTime dt = DateTime.Now;
            SaveFileDialog sfd = new SaveFileDialog();
            // The default name is the local time as yyyyMMdd-HHmmss, then the node text without
            // underscores and the 1-based channel.
            sfd.FileName = dt.Year.ToString("0000") + dt.Month.ToString("00") + dt.Day.ToString("00") + "-" +
                    dt.Hour.ToString("00") + dt.Minute.ToString("00") + dt.Second.ToString("00") + "_" + Selected_TreeNode.Node.Text.Replace("_", "") + "_CH" + (Selected_TreeNode.Node.Parent.Index + 1) + ".csv";
            sfd.InitialDirectory = MyDocument_Dratelio_Path;
            sfd.Filter = Resources.id_form1_csv_File;
            dummy_txt = "csvファイル(*.csv)|*.csv";
            sfd.Title = Resources.id_form1_Save_File_Message;
            dummy_txt = "保存するファイル名を入力してください";
            sfd.RestoreDirectory = true;

            // A cancelled dialog writes nothing and shows no message.
            if (sfd.ShowDialog() == DialogResult.OK) {
                try {
                if (Selected_TreeNode.Node.Parent.Index == 0){
				        k = Selected_TreeNode.Node.Index;
			        }else{
				        k = Selected_TreeNode.Node.Index + cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern;
			        }

                    // Passing false truncates an existing file. Reading the file back depends on
                    // the encoding the file paste uses (enc) matching shift_jis.
                    System.IO.StreamWriter sw = new System.IO.StreamWriter(sfd.FileName, false, System.Text.Encoding.GetEncoding("shift_jis"));
                    // Row 0 holds the channel number, which the file paste skips. Rows 1 to 9 are
                    // the pattern settings, read back from column 1.
                    sw.WriteLine("my_CH_Number, " + cs15_Sub_PTN[k].my_CH_Number);
                    sw.WriteLine("TextBox_Value_Number_Of_Step, " + cs15_Sub_PTN[k].TextBox_Value_Number_Of_Step);                      //ﾊﾟﾀｰﾝｽﾃｯﾌﾟ数
                    sw.WriteLine("TextBox_Value_Start_Step, " + cs15_Sub_PTN[k].TextBox_Value_Start_Step);                              //開始ｽﾃｯﾌﾟ数
                    sw.WriteLine("TextBox_Value_Number_Of_Pattern_Executions, " + cs15_Sub_PTN[k].TextBox_Value_Number_Of_Pattern_Executions);      //繰返し実行回数
                    sw.WriteLine("TextBox_Value_Step_Loop_Start_step, " + cs15_Sub_PTN[k].TextBox_Value_Step_Loop_Start_step);            //ｽﾃｯﾌﾟﾙｰﾌﾟ開始ｽﾃｯﾌﾟ
                    sw.WriteLine("TextBox_Value_Step_Loop_End_step, " + cs15_Sub_PTN[k].TextBox_Value_Step_Loop_End_step);              //ｽﾃｯﾌﾟﾙｰﾌﾟ終了ｽﾃｯﾌﾟ
                    sw.WriteLine("TextBox_Value_Step_Loop_Number_Of_Executions, " + cs15_Sub_PTN[k].TextBox_Value_Step_Loop_Number_Of_Executions);  //ｽﾃｯﾌﾟﾙｰﾌﾟ実行回数
                    sw.WriteLine("ComboBox_SelectIndex_PV_Start, " + cs15_Sub_PTN[k].ComboBox_SelectIndex_PV_Start);                    //PV start
                    sw.WriteLine("TextBox_Value_Guarantee_Soak_Zone, " + cs15_Sub_PTN[k].TextBox_Value_Guarantee_Soak_Zone);            //保証ｿｰｸﾞｿｰｸｿﾞｰﾝ
                    sw.WriteLine("TextBox_Value_Guarantee_Soak_Time, " + cs15_Sub_PTN[k].TextBox_Value_Guarantee_Soak_Time);            //保証ｿｰｸ時間
                    // Rows 10 to 25 hold the sixteen event output values, labelled 01 to 16.
                    for (i = 0; i < 16; i++) {
                        sw.WriteLine("EV_DO[" + (i + 1).ToString("00") + "], " + cs15_Sub_PTN[k].TextBox_Value_EV_DO[i]);                    //EV_DO
                    }
                    line = "STEP_No., ";
                    // Row 26 is a header of step numbers 000 to 400 and is not read back. Rows 27,
                    // 28 and 29 then hold 401 values each for SV, Time and PID. The separator is
                    // left off after the last value, so each row has 402 fields.
                    for (i = 0; i <= 400; i++) {
                        line = line + i.ToString("000");
                        if (i < 400) line = line + ", ";
                    }
                    sw.WriteLine(line);
                    line = "SV, ";
                    for (i = 0; i <= 400; i++) {
                        line = line + cs15_Sub_PTN[k].TextBox_Value_SV[i].ToString();
                        if (i < 400) line = line + ", ";
                    }
                    sw.WriteLine(line);
                    line = "Time, ";
                    for (i = 0; i <= 400; i++) {
                        line = line + cs15_Sub_PTN[k].TextBox_Value_Time[i].ToString();
                        if (i < 400) line = line + ", ";
                    }
                    sw.WriteLine(line);
                    line = "PID, ";
                    for (i = 0; i <= 400; i++) {
                        line = line + cs15_Sub_PTN[k].ComboBox_SelectedIndex_PID[i].ToString();
                        if (i < 400) line = line + ", ";
                    }
                    sw.WriteLine(line);

                    // Rows 30 to 34 hold the comment, the two X interval values and the zoom
                    // range.
                    sw.WriteLine("Time_Chart_Comment_Text, " + cs15_Sub_PTN[k].Time_Chart_Comment_Text);
                    sw.WriteLine("Time_Chart_X_Interval_Value[0], " + cs15_Sub_PTN[k].Time_Chart_X_Interval_Value[0]);
                    sw.WriteLine("Time_Chart_X_Interval_Value[1], " + cs15_Sub_PTN[k].Time_Chart_X_Interval_Value[1]);        //自動・利用者
                    sw.WriteLine("Time_Chart_xZoom_Start, " + cs15_Sub_PTN[k].Time_Chart_xZoom_Start);
                    sw.WriteLine("Time_Chart_xZoom_End, " + cs15_Sub_PTN[k].Time_Chart_xZoom_End);

                    // Row 35 is a header. Rows 36 to 51 follow as an ON row, then an OFF row, for
                    // each of the eight time signals, each giving the step and then the time.
                    sw.WriteLine("Time_Signal, STEP, TIME");
                    for (j = 0; j < 8; j++) {
                        line = "TS" + (j + 1).ToString() + "_On, ";
                        line = line + cs15_Sub_PTN[k].TextBox_Value_On_Step[j].ToString() + ", ";
                        line = line + cs15_Sub_PTN[k].TextBox_Value_On_Time[j].ToString();
                        sw.WriteLine(line);

                        line = "TS" + (j + 1).ToString() + "_Off, ";
                        line = line + cs15_Sub_PTN[k].TextBox_Value_Off_Step[j].ToString() + ", ";
                        line = line + cs15_Sub_PTN[k].TextBox_Value_Off_Time[j].ToString();
                        sw.WriteLine(line);
                    }

                    // Row 52 is a header of 001 to 150. Rows 53 to 68 hold the 150 entries of each
                    // signal's ON table and then its OFF table. The first table index is the entry
                    // and the second is the signal.
                    line = "Time_Signal_Ver0A, ";
                    for (i = 0; i < 150; i++) {
                        line = line + (i + 1).ToString("000");
                        if (i < 149) line = line + ", ";
                    }
                    sw.WriteLine(line);
                    for (j = 0; j < 8; j++) {
                        line = "TS" + (j + 1).ToString() + "_On_Time, ";
                        for (i = 0; i < 150; i++) {
                            line = line + cs15_Sub_PTN[k].TextBox_Value_Ver0A_On_Time[i,j].ToString();
                            if (i < 149) line = line + ", ";
                        }
                        sw.WriteLine(line);

                        line = "TS" + (j + 1).ToString() + "_Off_Time, ";
                        for (i = 0; i < 150; i++) {
                            line = line + cs15_Sub_PTN[k].TextBox_Value_Ver0A_Off_Time[i,j].ToString();
                            if (i < 149) line = line + ", ";
                        }
                        sw.WriteLine(line);
                    }
                    // Closing flushes the writer before the completion message is shown.
                    sw.Close();
                    //OKメッセージ表示
                    System.Windows.Forms.MessageBox.Show(Resources.id_form1_Save_Completed_Message, Resources.id__Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    dummy_txt = "保存が完了しました";
                }
                catch { 
                    // Any exception while picking the pattern or writing ends here with the write
                    // error message, for example an array shorter than the loops expect. Rows
                    // already written are not removed.
                    System.Windows.Forms.MessageBox.Show(Resources.id_form1_Save_File_Error_Message, Resources.id__Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    dummy_txt = "ファイルの書込みに失敗しました";
                }
            }
        }

        /// <summary>
        /// Overwrites the selected pattern with Copied_PTN_Params after checking that its step
        /// count fits in the shared total.
        /// </summary>
        private void PTN_Paste_from_Memory_Click(object sender, EventArgs e) {
            int k;
            // 99 marks that nothing has been copied yet.
            if (Copied_PTN_Number == 99) {
                System.Windows.Forms.MessageBox.Show(Resources.id_form1_No_copy_data_Message, Resources.id__Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                dummy_txt = "コピーデータが見つかりませんでした";
            } else {

                //総ステップ数 を超えた場合はエラーにする
                // The pattern pasted over, by its index among all patterns (CH2's follow CH1's),
                // gives the channel counted and is left out of the count.
                if (Selected_TreeNode.Node.Parent.Index == 0){
				        k = Selected_TreeNode.Node.Index;
			        }else{
				        k = Selected_TreeNode.Node.Index + cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern;
			        }
                // Only the step total is checked. The other copied values go in without the range
                // checks the file paste applies.
                if (Copied_PTN_Params.TextBox_Value_Number_Of_Step > Remaining_Number_of_Step_Value(k, k)) {
                    System.Windows.Forms.MessageBox.Show(Resources.id_form1_PTN_Paste_Error_Message, Resources.id__Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    dummy_txt = "総ステップ数が上限を超えました";
                } else {

                    cs15_Sub_PTN[k].TextBox_Value_Number_Of_Step = Copied_PTN_Params.TextBox_Value_Number_Of_Step;                      //ﾊﾟﾀｰﾝｽﾃｯﾌﾟ数
                    cs15_Sub_PTN[k].TextBox_Value_Start_Step = Copied_PTN_Params.TextBox_Value_Start_Step;
                    cs15_Sub_PTN[k].TextBox_Value_Number_Of_Pattern_Executions = Copied_PTN_Params.TextBox_Value_Number_Of_Pattern_Executions;      //繰返し実行回数
                    cs15_Sub_PTN[k].TextBox_Value_Step_Loop_Start_step = Copied_PTN_Params.TextBox_Value_Step_Loop_Start_step;            //ｽﾃｯﾌﾟﾙｰﾌﾟ開始ｽﾃｯﾌﾟ
                    cs15_Sub_PTN[k].TextBox_Value_Step_Loop_End_step = Copied_PTN_Params.TextBox_Value_Step_Loop_End_step;              //ｽﾃｯﾌﾟﾙｰﾌﾟ終了ｽﾃｯﾌﾟ
                    cs15_Sub_PTN[k].TextBox_Value_Step_Loop_Number_Of_Executions = Copied_PTN_Params.TextBox_Value_Step_Loop_Number_Of_Executions;  //ｽﾃｯﾌﾟﾙｰﾌﾟ実行回数
                    cs15_Sub_PTN[k].ComboBox_SelectIndex_PV_Start = Copied_PTN_Params.ComboBox_SelectIndex_PV_Start;                    //PV start
                    cs15_Sub_PTN[k].TextBox_Value_Guarantee_Soak_Zone = Copied_PTN_Params.TextBox_Value_Guarantee_Soak_Zone;            //保証ｿｰｸﾞｿｰｸｿﾞｰﾝ
                    cs15_Sub_PTN[k].TextBox_Value_Guarantee_Soak_Time = Copied_PTN_Params.TextBox_Value_Guarantee_Soak_Time;            //保証ｿｰｸ時間

                    Array.Copy(Copied_PTN_Params.TextBox_Value_EV_DO, cs15_Sub_PTN[k].TextBox_Value_EV_DO, Copied_PTN_Params.TextBox_Value_EV_DO.Length);    //EV_DO
                    Array.Copy(Copied_PTN_Params.TextBox_Value_SV, cs15_Sub_PTN[k].TextBox_Value_SV, Copied_PTN_Params.TextBox_Value_SV.Length);      //SV
                    Array.Copy(Copied_PTN_Params.TextBox_Value_Time, cs15_Sub_PTN[k].TextBox_Value_Time, Copied_PTN_Params.TextBox_Value_Time.Length); //Time
                    Array.Copy(Copied_PTN_Params.TextBox_Value_dSV, cs15_Sub_PTN[k].TextBox_Value_dSV, Copied_PTN_Params.TextBox_Value_dSV.Length);    //dSV
                    Array.Copy(Copied_PTN_Params.ComboBox_SelectedIndex_PID, cs15_Sub_PTN[k].ComboBox_SelectedIndex_PID, Copied_PTN_Params.ComboBox_SelectedIndex_PID.Length);     //PID
                    cs15_Sub_PTN[k].Time_Chart_Comment_Text = Copied_PTN_Params.Time_Chart_Comment_Text;                  //Time Chart Comment
                    Array.Copy(Copied_PTN_Params.Time_Chart_X_Interval_Value, cs15_Sub_PTN[k].Time_Chart_X_Interval_Value, Copied_PTN_Params.Time_Chart_X_Interval_Value.Length);  //Time Chart X Interval Value
                    cs15_Sub_PTN[k].Time_Chart_xZoom_Start = Copied_PTN_Params.Time_Chart_xZoom_Start;                  //Zoom開始時間
                    cs15_Sub_PTN[k].Time_Chart_xZoom_End = Copied_PTN_Params.Time_Chart_xZoom_End;                      //Zoom終了時間

                    Array.Copy(Copied_PTN_Params.TextBox_Value_On_Step, cs15_Sub_PTN[k].TextBox_Value_On_Step, Copied_PTN_Params.TextBox_Value_On_Step.Length);              //On_Step
                    Array.Copy(Copied_PTN_Params.TextBox_Value_On_Time, cs15_Sub_PTN[k].TextBox_Value_On_Time, Copied_PTN_Params.TextBox_Value_On_Time.Length);              //On_Time
                    Array.Copy(Copied_PTN_Params.TextBox_Value_Off_Step, cs15_Sub_PTN[k].TextBox_Value_Off_Step, Copied_PTN_Params.TextBox_Value_Off_Step.Length);            //Off_Step
                    Array.Copy(Copied_PTN_Params.TextBox_Value_Off_Time, cs15_Sub_PTN[k].TextBox_Value_Off_Time, Copied_PTN_Params.TextBox_Value_Off_Time.Length);            //Off_Time

                    Array.Copy(Copied_PTN_Params.TextBox_Value_Ver0A_On_Time, cs15_Sub_PTN[k].TextBox_Value_Ver0A_On_Time, Copied_PTN_Params.TextBox_Value_Ver0A_On_Time.Length);      //Ver0A_On_Time
                    Array.Copy(Copied_PTN_Params.TextBox_Value_Ver0A_Off_Time, cs15_Sub_PTN[k].TextBox_Value_Ver0A_Off_Time, Copied_PTN_Params.TextBox_Value_Ver0A_Off_Time.Length);    //Ver0A_Off_Time

                    // The pasted pattern takes the channel of the node it is pasted under, not the
                    // channel it was copied from.
                    cs15_Sub_PTN[k].my_CH_Number = Selected_TreeNode.Node.Parent.Index;
                    // These run after every field is written, so the view is rebuilt from the
                    // pasted values.
                    _cs15_Sub_PTN.Initialize_Sub_PTN_Common(k);          //共通項目チャートクッリア共通ルーチン
                    _cs15_Sub_PTN.Initialize_Sub_PTN_Chart();               //共通項目チャートクッリア共通ルーチン

                    // The STEP/TIME selector goes back to its first entry after a paste.
                    if(_cs15_Sub_PTN.Change_STEP_TIME_ComboBox.SelectedIndex != 0) _cs15_Sub_PTN.Change_STEP_TIME_ComboBox.SelectedIndex = 0;
                }
            }
        }
		#endregion
    }
}
