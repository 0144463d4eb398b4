/*
 * Drives serial communication with a controller and converts parameter values between the numbers
 * sent over the line and the texts shown in the combo boxes. A button click picks its action from
 * the first character of the button's name. For a read or write, it applies the port settings from
 * the combo boxes through Comm_Setting, saves them, sizes the progress bar for the product type
 * and starts background worker 0. While a write runs, the ProgressChanged handler advances
 * Comm_Counter, animates a three-frame indicator and restarts the timeout timer. The completion
 * handler closes the port, reports success or failure and closes the form. Check_Comm_Connection
 * and Comm_Read_Operation build checksummed frames from Controller_Address_Number, so Comm_Setting
 * must run before either of them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace ParameterAssistant
{
	public partial class Form3 : Form
	{
		/// <summary>
		/// Runs once for each ReportProgress call. Only mode 1 (set by button 3) drives this
		/// handler; in read mode 0 it does nothing. Comm_Counter counts the reports and feeds the
		/// progress bar, the indicator frame and the status label.
		/// </summary>
		private void _BackgroundWorker_4_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			if (Comm_Mode_Read_or_Write != 0)
			{
				this.Comm_Counter++;
				if (!Comm_Complete_flg)
				{
					// ProgressBar.Value may not exceed Maximum, so the counter is shown only while
					// it is below Maximum. With Maximum 2000, a count of 2000 or more leaves the
					// bar where it was until Comm_Complete_flg fills it.
					if (Comm_Counter < _ProgressBar.Maximum)
						_ProgressBar.Value = Comm_Counter;
				}
				else
					_ProgressBar.Value = _ProgressBar.Maximum;

				// Cycles one visible frame out of three: picture boxes 4–6 when the write mode is
				// Off, 7–9 when it is On. For example, count 7 gives 7 % 3 = 1, which shows box 5
				// (Off) or box 8 (On). Any other mode value leaves the boxes unchanged.
				switch (Comm_Counter % 3)
				{
					case 0:
					{
						switch (_form1.Diff_Param_only_Comm_Write_Mode)
						{
							case (int)Diff_Param_only_Comm_Write_Mode_Value.Off:
							{
								_PictureBox[4].Visible = true;
								_PictureBox[5].Visible = false;
								_PictureBox[6].Visible = false;
								break;
							}
							case (int)Diff_Param_only_Comm_Write_Mode_Value.On:
							{
								_PictureBox[7].Visible = true;
								_PictureBox[8].Visible = false;
								_PictureBox[9].Visible = false;
								break;
							}
						}
						break;
					}
					case 1:
					{
						switch (_form1.Diff_Param_only_Comm_Write_Mode)
						{
							case (int)Diff_Param_only_Comm_Write_Mode_Value.Off:
							{
								_PictureBox[4].Visible = false;
								_PictureBox[5].Visible = true;
								_PictureBox[6].Visible = false;
								break;
							}
							case (int)Diff_Param_only_Comm_Write_Mode_Value.On:
							{
								_PictureBox[7].Visible = false;
								_PictureBox[8].Visible = true;
								_PictureBox[9].Visible = false;
								break;
							}
						}
						break;
					}
					case 2:
					{
						switch (_form1.Diff_Param_only_Comm_Write_Mode)
						{
							case (int)Diff_Param_only_Comm_Write_Mode_Value.Off:
							{
								_PictureBox[4].Visible = false;
								_PictureBox[5].Visible = false;
								_PictureBox[6].Visible = true;
								break;
							}
							case (int)Diff_Param_only_Comm_Write_Mode_Value.On:
							{
								_PictureBox[7].Visible = false;
								_PictureBox[8].Visible = false;
								_PictureBox[9].Visible = true;
								break;
							}
						}
						break;
					}
				}

				// Switching the timer off and on again restarts its interval, so the timeout
				// measures the time since the last progress report rather than since the start.
				// The check keeps a stopped timer from being started here.
				if (_Time_Out_Timer.Enabled)
				{
					_Time_Out_Timer.Enabled = false;
					_Time_Out_Timer.Enabled = true;
				}

				// Shows the count, the current channel, address and data buffers, and
				// Retry_0D_Counter, separated by commas.
				Comm_Command_Label.Text = string.Concat(Comm_Counter.ToString(), ", ", CH_Address_Buffer, ", ", Data_Address_Buffer, ", ", Write_Data_Buffer, ", ", Retry_0D_Counter.ToString());
			}
		}

		/// <summary>
		/// Runs after DoWork ends, whether it returned or threw; a thrown exception arrives as
		/// e.Error. The port and the timer are shut down before the message box so the timeout
		/// cannot fire while the box is open.
		/// </summary>
		private void _BackgroundWorker_4_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			_SerialPort.Close();
			_SerialPort.Dispose();
			_Time_Out_Timer.Enabled = false;

			// The write succeeded only if every reply was OK and DoWork ran to its end. dummy_txt
			// gets a matching Japanese status text for the main form.
			if (Comm_Write_Response_OK_flg && (e.Error == null))
			{
				MessageBox.Show(Properties.Resources.id_form3_Comm_WRITE_Completed_Message, Properties.Resources.id__Message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				_form1.dummy_txt = "書込みが完了しました";
			}
			else
			{
				MessageBox.Show(Properties.Resources.id_form3_Comm_WRITE_Error_Message, Properties.Resources.id__Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				_form1.dummy_txt = "書込みが途中で失敗しました";
			}

			// Clears this flag on both the success path and the failure path before the form
			// closes.
			_form1.Diff_Param_only_Comm_Write_but_All_Write_flg = false;
			Close();
		}

		/// <summary>
		/// Turns a read polyline-mode code into its combo box text. Product types 0, 1 and 3 know
		/// only OFF and ON. Types 2 and 4–7 choose between two lists by the selected input range.
		/// Unknown codes and other product types give an empty string.
		/// </summary>
		private string Convert_Comm_Read_Value_to_cs03_Polyline_Mode(int tmp_Read_Value, int sub_Number)
		{
			string result = "";

			switch (_form1.cs51_ProductType_Value)
			{
				case 0:
				case 1:
				case 3:
				{
					switch (tmp_Read_Value)
					{
						case 0:
						{
							result = "OFF";
							break;
						}

						case 1:
						{
							result = "ON";
							break;
						}
					}
					break;
				}
				case 2:
				case 4:
				case 5:
				case 6:
				case 7:
				{
					// Parses Get_SubString(range, 0, 2) of the sub-unit's selected input range,
					// and int.Parse throws if that text is not an integer. Below 71 the list has
					// no Linearizer, so the codes shift: code 1 is PV_MBIAS(PV) below 71 and
					// Linearizer at 71 or above.
					if (int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[sub_Number].ComboBox_SelectIndex_InputRange].range, 0, 2)) < 71)
					{
						switch (tmp_Read_Value)
						{
							case 0:
							{
								result = "OFF";
								break;
							}

							case 1:
							{
								result = "PV_MBIAS(PV)";
								break;
							}

							case 2:
							{
								result = "PV_MBIAS(SV)";
								break;
							}

							case 3:
							{
								result = "RSV_MBIAS(SV)";
								break;
							}
						}
					}
					else
					{
						switch (tmp_Read_Value)
						{
							case 0:
							{
								result = "OFF";
								break;
							}

							case 1:
							{
								result = "Linearizer";
								break;
							}
							case 2:
							{
								result = "PV_MBIAS(PV)";
								break;
							}

							case 3:
							{
								result = "PV_MBIAS(SV)";
								break;
							}

							case 4:
							{
								result = "RSV_MBIAS(SV)";
								break;
							}
						}
					}
					break;
				}
			}

			return result;
		}

		/// <summary>
		/// Reverses the read mapping for the sub-unit's polyline combo box text and uses the same
		/// range-71 test, so a text goes back to the code it came from. For example, PV_MBIAS(SV)
		/// writes 3 at range 71 or above and 2 below it. Null or unmatched text, and product types
		/// outside the lists, give 0, the same code as OFF.
		/// </summary>
		private short Convert_Comm_Write_Value_from_cs03_Polyline_Mode(int Sub_Number)
		{
			short result = 0;

			switch (_form1.cs51_ProductType_Value)
			{
				case 0:
				case 1:
				case 3:
				{
					string polyline_Mode_Text = _form1.cs03_Sub_UNIT_RANGE[Sub_Number].ComboBox_Text_Polyline_Mode;
					if (polyline_Mode_Text != null)
					{
						if (polyline_Mode_Text == "OFF")
						{
							result = 0;
						}
						else if (polyline_Mode_Text == "ON")
						{
							result = 1;
						}
					}

					break;
				}
				case 2:
				case 4:
				case 5:
				case 6:
				case 7:
				{
					if (int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[Sub_Number].ComboBox_SelectIndex_InputRange].range, 0, 2)) < 71)
					{
						string polyline_Mode_Text = _form1.cs03_Sub_UNIT_RANGE[Sub_Number].ComboBox_Text_Polyline_Mode;
						if (polyline_Mode_Text != null)
						{
							if (polyline_Mode_Text == "OFF")
							{
								result = 0;
							}
							else if (polyline_Mode_Text == "PV_MBIAS(PV)")
							{
								result = 1;
							}
							else if (polyline_Mode_Text == "PV_MBIAS(SV)")
							{
								result = 2;
							}
							else if (polyline_Mode_Text == "RSV_MBIAS(SV)")
							{
								result = 3;
							}
						}

					}
					else
					{
						string polyline_Mode_Text = _form1.cs03_Sub_UNIT_RANGE[Sub_Number].ComboBox_Text_Polyline_Mode;
						if (polyline_Mode_Text != null)
						{
							if (polyline_Mode_Text == "OFF")
							{
								result = 0;
							}
							else if (polyline_Mode_Text == "Linearizer")
							{
								result = 1;
							}
							else if (polyline_Mode_Text == "PV_MBIAS(PV)")
							{
								result = 2;
							}
							else if (polyline_Mode_Text == "PV_MBIAS(SV)")
							{
								result = 3;
							}
							else if (polyline_Mode_Text == "RSV_MBIAS(SV)")
							{
								result = 4;
							}
						}

					}
					break;
				}
			}

			return result;
		}

		/// <summary>
		/// Maps an event operation-mode code to text. Product types 0, 2, 4 and 5 use codes 0–22.
		/// Types 1, 3, 6 and 7 use codes 0–29, and there the same number can mean something else (7
		/// is SV Hi in the first group but SO in the second). Codes outside a group's range give an
		/// empty string.
		/// </summary>
		private string Convert_Comm_Read_Value_to_cs07_OperationMode(int tmp_Read_Value, int sub_Number)
		{
			string result = "";

			switch (_form1.cs51_ProductType_Value)       //動作モード
			{
				case 0:
				case 2:
				case 4:
				case 5:
				{
					switch (tmp_Read_Value)
					{
						case 0:
						{
							result = "None";
							break;
						}
						case 1:
						{
							result = "DEV Hi";
							break;
						}

						case 2:
						{
							result = "DEV Low";
							break;
						}

						case 3:
						{
							result = "DEV Out";
							break;
						}

						case 4:
						{
							result = "DEV In";
							break;
						}

						case 5:
						{
							result = "PV Hi";
							break;
						}

						case 6:
						{
							result = "PV Low";
							break;
						}

						case 7:
						{
							result = "SV Hi";
							break;
						}

						case 8:
						{
							result = "SV Low";
							break;
						}

						case 9:
						{
							result = "AT";
							break;
						}

						case 10:
						{
							result = "MAN";
							break;
						}

						case 11:
						{
							result = "REM";
							break;
						}

						case 12:
						{
							result = "RMP";
							break;
						}

						case 13:
						{
							result = "STBY";
							break;
						}

						case 14:
						{
							result = "SO";
							break;
						}

						case 15:
						{
							result = "PV SO";
							break;
						}

						case 16:
						{
							result = "REM SO";
							break;
						}

						// Code 17 reads as LOGIC for sub numbers 0–7 and as Direct for 8 and
						// above; code 11 in the other group follows the same rule.
						case 17:
						{
							if (sub_Number < 8)
							{
								result = "LOGIC";
							}
							else
							{
								result = "Direct";
							}
							break;
						}

						case 18:
						{
							result = "HBA";
							break;
						}

						case 19:
						{
							result = "HLA";
							break;
						}

						case 20:
						{
							result = "Posi.H";
							break;
						}

						case 21:
						{
							result = "Posi.L";
							break;
						}

						case 22:
						{
							result = "POT.ER";
							break;
						}

						default:
						{
							result = "";
							break;
						}
					}
					break;
				}
				case 1:
				case 3:
				case 6:
				case 7:
				{
					switch (tmp_Read_Value)
					{
						case 0:
						{
							result = "None";
							break;
						}

						case 1:
						{
							result = "DEV Hi";
							break;
						}

						case 2:
						{
							result = "DEV Low";
							break;
						}

						case 3:
						{
							result = "DEV Out";
							break;
						}

						case 4:
						{
							result = "DEV In";
							break;
						}

						case 5:
						{
							result = "PV Hi";
							break;
						}

						case 6:
						{
							result = "PV Low";
							break;
						}

						case 7:
						{
							result = "SO";
							break;
						}

						case 8:
						{
							result = "FIX";
							break;
						}

						case 9:
						{
							result = "AT";
							break;
						}

						case 10:
						{
							result = "MAN";
							break;
						}

						case 11:
						{
							if (sub_Number < 8)
							{
								result = "LOGIC";
							}
							else
							{
								result = "Direct";
							}
							break;
						}

						case 12:
						{
							result = "RUN";
							break;
						}

						case 13:
						{
							result = "HLD";
							break;
						}

						case 14:
						{
							result = "GUA";
							break;
						}

						case 15:
						{
							result = "STEP";
							break;
						}

						case 16:
						{
							result = "PRG.END";
							break;
						}

						case 17:
						{
							result = "TS1";
							break;
						}

						case 18:
						{
							result = "TS2";
							break;
						}

						case 19:
						{
							result = "TS3";
							break;
						}

						case 20:
						{
							result = "TS4";
							break;
						}

						case 21:
						{
							result = "TS5";
							break;
						}

						case 22:
						{
							result = "TS6";
							break;
						}

						case 23:
						{
							result = "TS7";
							break;
						}

						case 24:
						{
							result = "TS8";
							break;
						}

						case 25:
						{
							result = "Posi.H";
							break;
						}

						case 26:
						{
							result = "Posi.L";
							break;
						}

						case 27:
						{
							result = "POT.ER";
							break;
						}

						case 28:
						{
							result = "HBA";
							break;
						}

						case 29:
						{
							result = "HLA";
							break;
						}
					}
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Turns the sub-unit's operation-mode combo text back into its code for the product-type
		/// group. LOGIC and Direct share one code (17 or 11), so the sub number does not matter
		/// here. Null or unmatched text, and unknown product types, give 0, the code for None.
		/// </summary>
		private int Convert_Comm_Write_Value_from_cs07_OperationMode(int Sub_Number)
		{
			int result = 0;

			switch (_form1.cs51_ProductType_Value)       //動作モード
			{
				case 0:
				case 2:
				case 4:
				case 5:
				{
					switch (_form1.cs07_Sub_EVENT_DO[Sub_Number].ComboBox_Text_OperationMode)
					{
						case "None":
						{
							result = 0;
							break;
						}

						case "DEV Hi":
						{
							result = 1;
							break;
						}

						case "DEV Low":
						{
							result = 2;
							break;
						}

						case "DEV Out":
						{
							result = 3;
							break;
						}

						case "DEV In":
						{
							result = 4;
							break;
						}

						case "PV Hi":
						{
							result = 5;
							break;
						}

						case "PV Low":
						{
							result = 6;
							break;
						}

						case "SV Hi":
						{
							result = 7;
							break;
						}

						case "SV Low":
						{
							result = 8;
							break;
						}

						case "AT":
						{
							result = 9;
							break;
						}

						case "MAN":
						{
							result = 10;
							break;
						}

						case "REM":
						{
							result = 11;
							break;
						}

						case "RMP":
						{
							result = 12;
							break;
						}

						case "STBY":
						{
							result = 13;
							break;
						}

						case "SO":
						{
							result = 14;
							break;
						}

						case "PV SO":
						{
							result = 15;
							break;
						}

						case "REM SO":
						{
							result = 16;
							break;
						}

						case "LOGIC":
						case "Direct":
						{
							result = 17;
							break;
						}

						case "HBA":
						{
							result = 18;
							break;
						}

						case "HLA":
						{
							result = 19;
							break;
						}

						case "Posi.H":
						{
							result = 20;
							break;
						}

						case "Posi.L":
						{
							result = 21;
							break;
						}

						case "POT.ER":
						{
							result = 22;
							break;
						}
					}
					break;
				}
				case 1:
				case 3:
				case 6:
				case 7:
				{
					switch (_form1.cs07_Sub_EVENT_DO[Sub_Number].ComboBox_Text_OperationMode)
					{
						case "None":
						{
							result = 0;
							break;
						}

						case "DEV Hi":
						{
							result = 1;
							break;
						}

						case "DEV Low":
						{
							result = 2;
							break;
						}

						case "DEV Out":
						{
							result = 3;
							break;
						}

						case "DEV In":
						{
							result = 4;
							break;
						}

						case "PV Hi":
						{
							result = 5;
							break;
						}

						case "PV Low":
						{
							result = 6;
							break;
						}

						case "SO":
						{
							result = 7;
							break;
						}

						case "FIX":
						{
							result = 8;
							break;
						}

						case "AT":
						{
							result = 9;
							break;
						}

						case "MAN":
						{
							result = 10;
							break;
						}

						case "LOGIC":
						case "Direct":
						{
							result = 11;
							break;
						}

						case "RUN":
						{
							result = 12;
							break;
						}

						case "HLD":
						{
							result = 13;
							break;
						}

						case "GUA":
						{
							result = 14;
							break;
						}

						case "STEP":
						{
							result = 15;
							break;
						}

						case "PRG.END":
						{
							result = 16;
							break;
						}

						case "TS1":
						{
							result = 17;
							break;
						}

						case "TS2":
						{
							result = 18;
							break;
						}

						case "TS3":
						{
							result = 19;
							break;
						}

						case "TS4":
						{
							result = 20;
							break;
						}

						case "TS5":
						{
							result = 21;
							break;
						}

						case "TS6":
						{
							result = 22;
							break;
						}

						case "TS7":
						{
							result = 23;
							break;
						}

						case "TS8":
						{
							result = 24;
							break;
						}

						case "Posi.H":
						{
							result = 25;
							break;
						}

						case "Posi.L":
						{
							result = 26;
							break;
						}

						case "POT.ER":
						{
							result = 27;
							break;
						}

						case "HBA":
						{
							result = 28;
							break;
						}

						case "HLA":
						{
							result = 29;
							break;
						}
					}
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// For product types 0, 2, 4 and 5, any nonzero code reads as DI followed by the number,
		/// with no upper limit. For types 1, 3, 6 and 7, codes are split into three bands: 1–8 are
		/// TS1–TS8, 9–16 are TS1-C2 to TS8-C2 (11 gives TS3-C2), and 17–26 are DI1–DI10 (20 gives
		/// DI4). Anything else gives an empty string.
		/// </summary>
		private string Convert_Comm_Read_Value_to_cs07_SRC_1_2(int tmp_Read_Value)
		{
			string result = "";

			switch (_form1.cs51_ProductType_Value)
			{
				case 0:
				case 2:
				case 4:
				case 5:
				{
					switch (tmp_Read_Value)
					{
						case 0:
						{
							result = "None";
							break;
						}

						default:
						{
							result = "DI" + tmp_Read_Value.ToString();
							break;
						}
					}
					break;
				}
				case 1:
				case 3:
				case 6:
				case 7:
				{
					switch (tmp_Read_Value)
					{
						case 0:
						{
							result = "None";
							break;
						}

						case 1:
						case 2:
						case 3:
						case 4:
						case 5:
						case 6:
						case 7:
						case 8:
						{
							result = "TS" + tmp_Read_Value.ToString();
							break;
						}

						case 9:
						case 10:
						case 11:
						case 12:
						case 13:
						case 14:
						case 15:
						case 16:
						{
							result = "TS" + (tmp_Read_Value - 8).ToString() + "-C2";
							break;
						}

						case 17:
						case 18:
						case 19:
						case 20:
						case 21:
						case 22:
						case 23:
						case 24:
						case 25:
						case 26:
						{
							result = "DI" + (tmp_Read_Value - 16).ToString();
							break;
						}
					}
					break;
				}
			}

			return result;
		}

		/// <summary>
		/// Reverses the SRC mapping. In the 1/3/6/7 group the offsets return: TSn-C2 writes n + 8
		/// and DIn writes n + 16, so DI4 writes 20. Text that matches no case in its group writes
		/// 0, the code for None.
		/// </summary>
		private short Convert_Comm_Write_Value_from_cs07_SRC_1_2(string SRC_Text)
		{
			short result = 0;

			switch (_form1.cs51_ProductType_Value)
			{
				case 0:
				case 2:
				case 4:
				case 5:
				{
					switch (SRC_Text)
					{
						case "None":
						{
							result = 0;
							break;
						}
						case "DI1":
						{
							result = 1;
							break;
						}
						case "DI2":
						{
							result = 2;
							break;
						}
						case "DI3":
						{
							result = 3;
							break;
						}
						case "DI4":
						{
							result = 4;
							break;
						}
						case "DI5":
						{
							result = 5;
							break;
						}
						case "DI6":
						{
							result = 6;
							break;
						}
						case "DI7":
						{
							result = 7;
							break;
						}
						case "DI8":
						{
							result = 8;
							break;
						}
						case "DI9":
						{
							result = 9;
							break;
						}
						case "DI10":
						{
							result = 10;
							break;
						}
					}
					break;
				}
				case 1:
				case 3:
				case 6:
				case 7:
				{
					switch (SRC_Text)
					{
						case "None":
						{
							result = 0;
							break;
						}
						case "TS1":
						{
							result = 1;
							break;
						}

						case "TS2":
						{
							result = 2;
							break;
						}

						case "TS3":
						{
							result = 3;
							break;
						}

						case "TS4":
						{
							result = 4;
							break;
						}

						case "TS5":
						{
							result = 5;
							break;
						}

						case "TS6":
						{
							result = 6;
							break;
						}

						case "TS7":
						{
							result = 7;
							break;
						}

						case "TS8":
						{
							result = 8;
							break;
						}

						case "TS1-C2":
						{
							result = 9;
							break;
						}

						case "TS2-C2":
						{
							result = 10;
							break;
						}

						case "TS3-C2":
						{
							result = 11;
							break;
						}

						case "TS4-C2":
						{
							result = 12;
							break;
						}

						case "TS5-C2":
						{
							result = 13;
							break;
						}

						case "TS6-C2":
						{
							result = 14;
							break;
						}

						case "TS7-C2":
						{
							result = 15;
							break;
						}

						case "TS8-C2":
						{
							result = 16;
							break;
						}

						case "DI1":
						{
							result = 17;
							break;
						}

						case "DI2":
						{
							result = 18;
							break;
						}

						case "DI3":
						{
							result = 19;
							break;
						}

						case "DI4":
						{
							result = 20;
							break;
						}

						case "DI5":
						{
							result = 21;
							break;
						}

						case "DI6":
						{
							result = 22;
							break;
						}

						case "DI7":
						{
							result = 23;
							break;
						}

						case "DI8":
						{
							result = 24;
							break;
						}

						case "DI9":
						{
							result = 25;
							break;
						}

						case "DI10":
						{
							result = 26;
							break;
						}
					}
					break;
				}
			}

			return result;
		}

		/// <summary>
		/// Maps codes 0, 1 and 2 to CH1, CH2 and CH1+2 for every product type; other codes give an
		/// empty string.
		/// </summary>
		private string Convert_Comm_Read_Value_to_cs08_DI_CH(int tmp_Read_Value)
		{
			string result = "";

			switch (tmp_Read_Value)
			{
				case 0:
				{
					result = "CH1";
					break;
				}
				case 1:
				{
					result = "CH2";
					break;
				}
				case 2:
				{
					result = "CH1+2";
					break;
				}
			}

			return result;
		}

		/// <summary>
		/// Maps a DI input-mode code to text for DI number DI_Number. Product types 0, 2, 4 and 5
		/// use one fixed table, codes 0–12. Types 1, 3, 6 and 7 label codes 8 and up by DI number.
		/// </summary>
		private string Convert_Comm_Read_Value_to_cs08_DI_MODE(int tmp_Read_Value, int DI_Number)
		{
			string result = "";

			switch (_form1.cs51_ProductType_Value)       //DI入力動作
			{
				case 0:
				case 2:
				case 4:
				case 5:
				{
					switch (tmp_Read_Value)
					{
						case 0:
						{
							result = "None";
							break;
						}
						case 1:
						{
							result = "MAN";
							break;
						}
						case 2:
						{
							result = "REM";
							break;
						}
						case 3:
						{
							result = "AT";
							break;
						}
						case 4:
						{
							result = "STBY";
							break;
						}
						case 5:
						{
							result = "ACT";
							break;
						}
						case 6:
						{
							result = "ACT2";
							break;
						}
						case 7:
						{
							result = "Pause";
							break;
						}
						case 8:
						{
							result = "LOGIC";
							break;
						}
						case 9:
						{
							result = "Preset1";
							break;
						}
						case 10:
						{
							result = "Preset2";
							break;
						}
						case 11:
						{
							result = "Preset3";
							break;
						}
						case 12:
						{
							result = "EXT_SV";
							break;
						}
					}
					break;
				}
				case 1:
				case 3:
				case 6:
				case 7:
				{
					// Product type 3 with a nonzero cs51_Spec_Number_Value gets an extra code 12
					// (PTN5BCD or 5B), which moves the preset codes up by one. Preset1 is 13 here
					// but 12 in the other table, so code 14 on DI3 reads P2 here and P3 there.
					if ((_form1.cs51_ProductType_Value == 3 && _form1.cs51_Spec_Number_Value != 0))
					{
						switch (tmp_Read_Value)
						{
							case 0:
							{
								result = "None";
								break;
							}
							case 1:
							{
								result = "RUN/RST";
								break;
							}
							case 2:
							{
								result = "RST";
								break;
							}
							case 3:
							{
								result = "HLD";
								break;
							}
							case 4:
							{
								result = "ADV";
								break;
							}
							case 5:
							{
								result = "FIX";
								break;
							}
							case 6:
							{
								result = "MAN";
								break;
							}
							case 7:
							{
								result = "LOGIC";
								break;
							}
							case 8:
							{
								// The full pattern label is used only on DI4 or DI7; every other
								// DI gets the short digit form.
								if (DI_Number == 4 || DI_Number == 7)      //DI4かDI7
								{
									result = "PTN2bit";
								}
								else
								{
									result = "2";
								}
								break;
							}
							case 9:
							{
								if (DI_Number == 4 || DI_Number == 7)      //DI4かDI7
								{
									result = "PTN3bit";
								}
								else
								{
									result = "3";
								}
								break;
							}
							case 10:
							{
								// From code 10 onward, the pattern labels belong to DI4 alone.
								if (DI_Number == 4)      //DI4
								{
									result = "PTN4bit";
								}
								else
								{
									result = "4";
								}
								break;
							}
							case 11:
							{
								if (DI_Number == 4)      //DI4
								{
									result = "PTN5bit";
								}
								else
								{
									result = "5";
								}
								break;
							}
							case 12:
							{
								if (DI_Number == 4)      //DI4
								{
									result = "PTN5BCD";
								}
								else
								{
									result = "5B";
								}
								break;
							}
							case 13:
							{
								result = "Preset1";
								break;
							}

							case 14:
							{
								// Only DI1 gets the full Preset2 and Preset3 names; other DIs show
								// P2 and P3.
								if (DI_Number == 1)
								{
									result = "Preset2";
								}
								else
								{
									result = "P2";
								}
								break;
							}
							case 15:
							{
								if (DI_Number == 1)
								{
									result = "Preset3";
								}
								else
								{
									result = "P3";
								}
								break;
							}
						}
					}
					else
					{
						switch (tmp_Read_Value)
						{
							case 0:
							{
								result = "None";
								break;
							}
							case 1:
							{
								result = "RUN/RST";
								break;
							}
							case 2:
							{
								result = "RST";
								break;
							}
							case 3:
							{
								result = "HLD";
								break;
							}
							case 4:
							{
								result = "ADV";
								break;
							}
							case 5:
							{
								result = "FIX";
								break;
							}
							case 6:
							{
								result = "MAN";
								break;
							}
							case 7:
							{
								result = "LOGIC";
								break;
							}
							case 8:
							{
								if (DI_Number == 4 || DI_Number == 7)      //DI4かDI7
								{
									result = "PTN2bit";
								}
								else
								{
									result = "2";
								}
								break;
							}
							case 9:
							{
								if (DI_Number == 4 || DI_Number == 7)      //DI4かDI7
								{
									result = "PTN3bit";
								}
								else
								{
									result = "3";
								}
								break;
							}
							case 10:
							{
								if (DI_Number == 4)      //DI4
								{
									result = "PTN4bit";
								}
								else
								{
									result = "4";
								}
								break;
							}
							case 11:
							{
								if (DI_Number == 4)      //DI4
								{
									result = "PTN5bit";
								}
								else
								{
									result = "5";
								}
								break;
							}
							case 12:
							{
								result = "Preset1";
								break;
							}

							case 13:
							{
								if (DI_Number == 1)
								{
									result = "Preset2";
								}
								else
								{
									result = "P2";
								}
								break;
							}
							case 14:
							{
								if (DI_Number == 1)
								{
									result = "Preset3";
								}
								else
								{
									result = "P3";
								}
								break;
							}
						}
					}
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Maps output-kind codes 0–8 to text for every product type; other codes give an empty
		/// string.
		/// </summary>
		private string Convert_Comm_Read_Value_to_cs08_Kind_of_Output(int tmp_Read_Value)
		{
			string result = "";

			switch (tmp_Read_Value)
			{
				case 0:
				{
					result = "PV";
					break;
				}

				case 1:
				{
					result = "SV";
					break;
				}

				case 2:
				{
					result = "DEV";
					break;
				}

				case 3:
				{
					result = "OUT1";
					break;
				}

				case 4:
				{

					result = "CH2_PV";
					break;
				}

				case 5:
				{
					result = "CH2_SV";
					break;
				}

				case 6:
				{
					result = "CH2_DEV";
					break;
				}

				case 7:
				{
					result = "OUT2";
					break;
				}

				case 8:
				{
					result = "Posi";
					break;
				}
			}

			return result;
		}

		/// <summary>
		/// The reverse of the output-kind mapping. Unmatched or null text writes 0, the same code
		/// as PV.
		/// </summary>
		private short Convert_Comm_Write_Value_from_cs08_Kind_of_Output(string tmp_Text)
		{
			short result = 0;

			switch (tmp_Text)
			{
				case "PV":
				{
					result = 0;
					break;
				}

				case "SV":
				{
					result = 1;
					break;
				}

				case "DEV":
				{
					result = 2;
					break;
				}

				case "OUT1":
				{
					result = 3;
					break;
				}

				case "CH2_PV":
				{
					result = 4;
					break;
				}

				case "CH2_SV":
				{
					result = 5;
					break;
				}

				case "CH2_DEV":
				{
					result = 6;
					break;
				}

				case "OUT2":
				{
					result = 7;
					break;
				}

				case "Posi":
				{
					result = 8;
					break;
				}
			}

			return result;
		}

		private void Form3_Button_Click(object sender, EventArgs e)
		{
			// Picks the action from the first character of the button's name, which must be a
			// digit or int.Parse throws. Digits other than 0–4 do nothing.
			switch (int.Parse(_form1.Get_SubString(((Button)sender).Name, 0, 1)))
			{
				case 0:
				{
					// Resets the selections to fixed indexes. Through Comm_Setting these mean
					// COM1, 9600 baud, 7 data bits, even parity, one stop bit and controller
					// address 01.
					Comm_Port_ComboBox[0].SelectedIndex = 0;
					Comm_Port_ComboBox[1].SelectedIndex = 2;
					Comm_Port_ComboBox[2].SelectedIndex = 0;
					Comm_Port_ComboBox[3].SelectedIndex = 0;
					Comm_Port_ComboBox[4].SelectedIndex = 0;
					Comm_Setting_ComboBox[0].SelectedIndex = 0;
					Comm_Setting_ComboBox[1].SelectedIndex = 1;
					return;
				}
				case 1:
				{
					this.Save_Com_Settings();
					MessageBox.Show(Properties.Resources.id_form3_Save_Comm_Settings_Completed_Message, Properties.Resources.id__Message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					// The main form's status text after the settings are saved.
					this._form1.dummy_txt = "通信設定を保存しました。";
					this.Close();
					return;
				}
				case 2:
				{
					// Read mode is 0, which the ProgressChanged handler above ignores.
					this.Comm_Mode_Read_or_Write = 0;
					this.Comm_Comment_Label.Text = Properties.Resources.id_form3_Comm_Reading_Message;
					this._form1.dummy_txt = "読込み中...";
					// Hides the main panel by giving it zero size, and lets the process panel fill
					// the client area less a 10-pixel margin.
					this._Panel[(int)FormWindows.Main].Size = new Size(0, 0);
					this._Panel[(int)FormWindows.Process].Size = new Size(this.ClientSize.Width - 10, this.ClientSize.Height - 10);
					// Comm_Setting runs before the worker starts, so the port settings and
					// Controller_Address_Number are ready for the first frame.
					this.Comm_Setting();
					this.Save_Com_Settings();
					switch (this._form1.cs51_ProductType_Value)
					{
						case 0:
						case 2:
						case 4:
						case 5:
						{
							this._ProgressBar.Maximum = 500;
							break;
						}
						case 1:
						case 3:
						case 6:
						case 7:
						{
							this._ProgressBar.Maximum = 1000;
							break;
						}
					}
					// Sets the first 11 entries of Specification_ComboBox_Enable_flg to true and
					// clears the temporary parameters before a fresh read. dt records when the
					// read started.
					for (int i = 0; i < 11; i++)
					{
						this._form1.Specification_ComboBox_Enable_flg[i] = true;
					}
					this._form1.Comm_Tmp_Param_Reset();
					this.dt = DateTime.Now;
					// RunWorkerAsync throws InvalidOperationException if worker 0 is still busy.
					this._BackgroundWorker[0].RunWorkerAsync();
					return;
				}
				case 3:
				{
					// Write mode is 1, which turns on the progress animation in the
					// ProgressChanged handler.
					this.Comm_Mode_Read_or_Write = 1;
					switch (this._form1.Diff_Param_only_Comm_Write_Mode)
					{
						case (int)Diff_Param_only_Comm_Write_Mode_Value.Off:
						{
							this.Comm_Comment_Label.Text = Properties.Resources.id_form3_Comm_Writing_Message;
							this._form1.dummy_txt = "書込み中...";
							break;
						}
						case (int)Diff_Param_only_Comm_Write_Mode_Value.On:
						{
							this.Comm_Comment_Label.Text = Properties.Resources.id_form3_Comm_Writing_Message;
							this._form1.dummy_txt = "書込み中...";
							break;
						}
					}
					this._Panel[(int)FormWindows.Main].Size = new Size(0, 0);
					this._Panel[(int)FormWindows.Process].Size = new Size(this.ClientSize.Width - 10, this.ClientSize.Height - 10);
					this.Comm_Setting();
					this.Save_Com_Settings();
					switch (this._form1.cs51_ProductType_Value)
					{
						case 0:
						case 2:
						case 4:
						case 5:
						{
							this._ProgressBar.Maximum = 500;
							break;
						}
						case 1:
						case 3:
						case 6:
						case 7:
						{
							// A write on product types 1, 3, 6 and 7 expects up to 2000 progress
							// reports, against 1000 for a read. Unlike a read, a write does not
							// reset the temporary parameters or dt.
							this._ProgressBar.Maximum = 2000;
							break;
						}
					}
					this._BackgroundWorker[0].RunWorkerAsync();
					return;
				}
				case 4:
				{
					this.Close();
					return;
				}
				default:
				{
					return;
				}
			}
		}

		private void Comm_Setting()
		{
			// The address is the selected index plus one, as two uppercase hex digits: index 0
			// gives 01 and index 15 gives 10. Every frame embeds it.
			Controller_Address_Number = (Comm_Setting_ComboBox[0].SelectedIndex + 1).ToString("X2");

			// The port name is COM followed by the index plus one, so index 2 gives COM3.
			_SerialPort.PortName = "COM" + (Comm_Port_ComboBox[0].SelectedIndex + 1).ToString();
			// The baud rate, data bits, parity and stop bits each follow their combo box index. An
			// index with no case leaves the port's previous value in place.
			switch (Comm_Port_ComboBox[1].SelectedIndex)
			{
				case 0:
				{
					_SerialPort.BaudRate = 2400;
					break;
				}
				case 1:
				{
					_SerialPort.BaudRate = 4800;
					break;
				}
				case 2:
				{
					_SerialPort.BaudRate = 9600;
					break;
				}
				case 3:
				{
					_SerialPort.BaudRate = 19200;
					break;
				}
			}
			switch (Comm_Port_ComboBox[2].SelectedIndex)
			{
				case 0:
				{
					_SerialPort.DataBits = 7;
					break;
				}
				case 1:
				{
					_SerialPort.DataBits = 8;
					break;
				}
			}
			switch (Comm_Port_ComboBox[3].SelectedIndex)
			{
				case 0:
				{
					_SerialPort.Parity = Parity.Even;
					break;
				}
				case 1:
				{
					_SerialPort.Parity = Parity.Odd;
					break;
				}
				case 2:
				{
					_SerialPort.Parity = Parity.None;
					break;
				}
			}
			switch (Comm_Port_ComboBox[4].SelectedIndex)
			{
				case 0:
				{
					_SerialPort.StopBits = StopBits.One;
					break;
				}
				case 1:
				{
					_SerialPort.StopBits = StopBits.Two;
					break;
				}
			}

			// Comm_Setting_Data_Text[6] picks a 1000 ms or 2000 ms timeout for each wait between
			// progress reports. Any other text keeps the current interval.
			switch (Comm_Setting_Data_Text[6])
			{
				case "0":
				{
					_Time_Out_Timer.Interval = 1000;
					break;
				}
				case "1":
				{
					_Time_Out_Timer.Interval = 2000;
					break;
				}
			}
		}

		/// <summary>
		/// Sends one fixed read frame and waits for a reply. Returns 1 when Comm_Next_Message_flg
		/// is set from outside this method, and 0 when Check_Comm_Connection_TimeOut_Occurred_flg
		/// becomes true or the retries run out.
		/// </summary>
		private int Check_Comm_Connection()
		{
			int result = 0;
			int wait_Counter = 0;

			for (int i = 0; i < 8; i++)
			{
				Comm_Check_Message_Array[i] = "";
			}

			// Opens the port only if it is closed. If opening fails, the port is closed and
			// disposed rather than left half-open, and the method still goes on to send.
			if (!_SerialPort.IsOpen)
			{
				try
				{
					_SerialPort.Open();
				}
				catch
				{
					_SerialPort.Close();
					_SerialPort.Dispose();
				}
			}

			Check_Comm_Connection_TimeOut_Occurred_flg = false;
			Comm_Command_Type = 0;

			// Frame layout: STX, controller address, command body, ETX, two checksum hex digits,
			// CR.
			string tmp_Send_data_prefix = "\u0002" + Controller_Address_Number + "1R00410" + "\u0003";
			int checksum = 0;
			// The checksum adds the character codes of every character from STX through ETX.
			for (int i = 0; i < tmp_Send_data_prefix.Length; i++)
			{
				checksum += tmp_Send_data_prefix[i];
			}

			// Only the low byte of the sum is sent, as two hex digits. For example, a sum of 0x2A7
			// gives 0xA7 / 16 = 10, so "A", and 0x2A7 % 16 = 7, so "7".
			string checksum_High = (checksum % 256 / 16).ToString("X1");
			string checksum_Low = (checksum % 16).ToString("X1");
			Send_Command(tmp_Send_data_prefix + checksum_High + checksum_Low + "\r");

			// Polls every 100 ms on the calling thread. Wait counts 1–20 each sleep, and count 21
			// gives up, so the wait lasts about 2 seconds before returning 0. The flag is cleared
			// when it is seen, so the next wait needs a new message.
			while (!Check_Comm_Connection_TimeOut_Occurred_flg)
			{
				if (Comm_Next_Message_flg)
				{
					Comm_Next_Message_flg = false;
					result = 1;
					break;
				}
				else
				{
					wait_Counter++;
					if (wait_Counter > 20)
					{
						result = 0;
						break;
					}

					Thread.Sleep(100);
				}
			}

			return result;
		}

		/// <summary>
		/// Sends a read request for Number_of_Data items at Data_Address on channel ch_Address and
		/// returns without waiting for the reply. The three arguments are first copied into the
		/// Comm_Write_Diff_Check fields, so they stay available after the send.
		/// </summary>
		private void Comm_Read_Operation(string ch_Address, string Data_Address, string Number_of_Data)
		{
			int checksum = 0;

			Comm_Write_Diff_Check_CH = ch_Address;
			Comm_Write_Diff_Check_Address = Data_Address;
			Comm_Write_Diff_Check_Data = Number_of_Data;

			Comm_Command_Type = 0;

			// Same framing and checksum as Check_Comm_Connection, with channel, R, data address
			// and count between STX and ETX.
			string tmp_Send_data_prefix = "\u0002" + Controller_Address_Number + ch_Address + "R" +
			              Data_Address + Number_of_Data + "\u0003";

			for (int i = 0; i < tmp_Send_data_prefix.Length; i++)
			{
				checksum += tmp_Send_data_prefix[i];
			}

			string checksum_High = (checksum % 256 / 16).ToString("X1");
			string checksum_Low = (checksum % 16).ToString("X1");
			Send_Command(tmp_Send_data_prefix + checksum_High + checksum_Low + "\r");

			// Progress goes to worker 1 or 2 in step 0, chosen by BackgroundWorker_Number, and to worker
			// 3 in step 1. Other combinations report nothing.
			switch (Comm_Step_Number)
			{
				case 0:
				{
					switch (BackgroundWorker_Number)
					{
						case 1:
						{
							_BackgroundWorker[1].ReportProgress(0);
							break;
						}
						case 2:
						{
							_BackgroundWorker[2].ReportProgress(0);
							break;
						}
					}
					break;
				}

				case 1:
				{
					_BackgroundWorker[3].ReportProgress(0);
					break;
				}
			}
		}
	}
}
