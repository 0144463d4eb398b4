/*
 * Runs one step of Form3's serial exchange with a controller, and branches on
 * Comm_Mode_Read_or_Write. In mode 0 it turns register values already held in fields such as
 * tmp_0x005F_Value and tmp_0x0060_Text..tmp_0x0062_Text into Form1's product-code segments and
 * enable flags. It then clears some registers and either starts _BackgroundWorker[3], or restores
 * register 018C, shows an error and closes the port and form. In mode 1 it compares the same
 * register values with Form1's current selections and gathers bit-coded mismatch results. On
 * success it writes output-mode registers and continues through _BackgroundWorker[4] or
 * Waiting_for_Change_IO_Mode_Timer. Every write is a Comm_Write_Operation call followed by a spin
 * on Comm_Next_Message_flg, which is cleared before the next write, so writes go out one at a time
 * in the order written.
 */
namespace ParameterAssistant
{
    using ParameterAssistant;
    using System;
    using System.CodeDom.Compiler;
    using System.IO.Ports;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Form3 : Form
    {
        //'■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■
        //'  型式チェック（１／２）時の処理
        //'■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■
        private void _BackgroundWorker_RunWorkerCompleted_1_2()
        {
            // Data_Address and Write_Data are reused for every write below, and each pair is
            // assigned just before its Comm_Write_Operation call. A new write step must set both
            // before the call.
            string Data_Address;
            // Write_Data starts empty, but no write reads it before it is assigned a four-digit
            // text.
            string Write_Data = "";
            // Only mode 0 sets Error_flg and Error_Message. A later mismatch replaces the text of
            // an earlier one, so when several fields fail, the dialog shows only the last message
            // set.
            bool Error_flg = false;
            string Error_Message = "";
            // i is both the TryParse output for numeric pieces of the 0x0061/0x0062 texts and the
            // index of the 0580..0589 address loops. Each use assigns it fresh before reading, so
            // the uses do not interfere.
            int i;

            //'  タイマーリセット
            this._Time_Out_Timer.Enabled = false;
            // Turning _Time_Out_Timer off and on again restarts its countdown, so this step begins
            // with a full timeout period before the blocking writes and waits below.
            this._Time_Out_Timer.Enabled = true;
            // The 500 ms pauses used throughout block the running thread for that time and space
            // successive exchanges.
            Thread.Sleep(500);

            //'  形式情報()機種情報（スレーブ機種）
            Data_Address = "018C";
            Write_Data = "0001";
            // Both modes begin by writing 0001 to 018C. Every abort path later writes 018C back to
            // 0001 or 0000, depending on bit 8 of tmp_EXE_FLG_Value[0].
            this.Comm_Write_Operation("1", Data_Address, Write_Data);
            // Spins until Comm_Next_Message_flg becomes true. Nothing in this method sets it true,
            // so the loop depends on the flag being changed from outside the method and keeps
            // spinning until then.
            while (!this.Comm_Next_Message_flg)
            {
            }
            // Clearing the flag right after each wait re-arms it. If it stayed true, the next wait
            // loop would return at once, before the next exchange.
            this.Comm_Next_Message_flg = false;

            // Mode 0 builds Form1's model code from the register values. Mode 1 checks Form1's
            // current model code against them. Any other value matches no case, and the method
            // ends after the 018C write above.
            switch (this.Comm_Mode_Read_or_Write)
            {
                // The decoding runs only when cs51_ProductType_Value is below 99. Values from 99
                // up skip it and go to the rejection branch near the end of this case.
                case 0:
                    //'  機種情報を更新する

                    if (this._form1.cs51_ProductType_Value < 99)
                    {
                        //'  形式情報コード・機種情報
                        this._form1.Initialize_Parameter(100, 99);

                        //'  SR2/FP2の機能構成により、ドロップダウンリストを操作する
                        this._form1.chk_function();

                        //'  シリーズコード
                        if ((tmp_0x005F_Value >> 14) % 2 == 1)
                        {
                            // Bit 14 of tmp_0x005F_Value takes priority over tmp_0x0060_Text. With
                            // 0x4000 set, the series is MS and both radio indices are 0, whatever
                            // 0x0060 holds. If no branch of this chain matches, ProductCode[0] and
                            // the two indices are not assigned here.
                            this._form1.cs01_ComboBox_Text_ProductCode[0] = "MS";
                            this._form1.cs01_RadioButton_SelectIndex_Input = 0;
                            this._form1.cs01_RadioButton_SelectIndex_Output = 0;
                        }
                        else if (tmp_0x0060_Text == "0005")
                        {
                            // Texts 0005, 0004, 0003 and 0002 map to fixed series codes and index
                            // pairs without reading any further bits. Of these four, only 0003
                            // (DD) gives output index 1.
                            this._form1.cs01_ComboBox_Text_ProductCode[0] = "DL";
                            this._form1.cs01_RadioButton_SelectIndex_Input = 3;
                            this._form1.cs01_RadioButton_SelectIndex_Output = 0;
                        }
                        else if (tmp_0x0060_Text == "0004")
                        {
                            this._form1.cs01_ComboBox_Text_ProductCode[0] = "DC";
                            this._form1.cs01_RadioButton_SelectIndex_Input = 2;
                            this._form1.cs01_RadioButton_SelectIndex_Output = 0;
                        }
                        else if (tmp_0x0060_Text == "0003")
                        {
                            this._form1.cs01_ComboBox_Text_ProductCode[0] = "DD";
                            this._form1.cs01_RadioButton_SelectIndex_Input = 1;
                            this._form1.cs01_RadioButton_SelectIndex_Output = 1;
                        }
                        else if (tmp_0x0060_Text == "0002")
                        {
                            this._form1.cs01_ComboBox_Text_ProductCode[0] = "DS";
                            this._form1.cs01_RadioButton_SelectIndex_Input = 1;
                            this._form1.cs01_RadioButton_SelectIndex_Output = 0;
                        }
                        else if (tmp_0x0060_Text == "0001")
                        {
                            // For text 0001, bit 13 chooses between D* and SD. Both keep input
                            // index 0 and output index 1, so only the series code differs.
                            if ((tmp_0x005F_Value >> 13) % 2 == 1)
                            {
                                this._form1.cs01_ComboBox_Text_ProductCode[0] = "D*";
                                this._form1.cs01_RadioButton_SelectIndex_Input = 0;
                                this._form1.cs01_RadioButton_SelectIndex_Output = 1;
                            }
                            else
                            {
                                this._form1.cs01_ComboBox_Text_ProductCode[0] = "SD";
                                this._form1.cs01_RadioButton_SelectIndex_Input = 0;
                                this._form1.cs01_RadioButton_SelectIndex_Output = 1;
                            }
                        }
                        else if (tmp_0x0060_Text == "0000")
                        {
                            // For text 0000, bit 13 is tested before bit 15. For example, 0xA000
                            // (bits 15 and 13) gives D*, 0x8000 gives SD and 0x0000 gives SS, all
                            // with both indices 0.
                            if ((tmp_0x005F_Value >> 13) % 2 == 1)
                            {
                                this._form1.cs01_ComboBox_Text_ProductCode[0] = "D*";
                                this._form1.cs01_RadioButton_SelectIndex_Input = 0;
                                this._form1.cs01_RadioButton_SelectIndex_Output = 0;
                            }
                            else
                            {
                                if ((tmp_0x005F_Value >> 15) % 2 == 1)
                                {
                                    this._form1.cs01_ComboBox_Text_ProductCode[0] = "SD";
                                    this._form1.cs01_RadioButton_SelectIndex_Input = 0;
                                    this._form1.cs01_RadioButton_SelectIndex_Output = 0;
                                }
                                else
                                {
                                    this._form1.cs01_ComboBox_Text_ProductCode[0] = "SS";
                                    this._form1.cs01_RadioButton_SelectIndex_Input = 0;
                                    this._form1.cs01_RadioButton_SelectIndex_Output = 0;
                                }
                            }
                        }

                        // Specification_ComboBox_Enable_flg entries 2 through 10 are cleared as
                        // the segments are fixed from the controller's values. Nothing in this
                        // method sets any of them back to true.
                        this._form1.Specification_ComboBox_Enable_flg[2] = false;

                        //'  アラーム出力
                        //'  p87 <0x005D>
                        switch (tmp_0x005D_Text)
                        {
                            // ProductCode[1] comes from tmp_0x005D_Text. Texts 0000 and 0001 give
                            // different letters for MS and non-MS series, and a text outside
                            // 0000..0003 leaves ProductCode[1] unchanged.
                            case "0000":
                                //'  常時ON
                                if (this._form1.cs01_ComboBox_Text_ProductCode[0] != "MS")
                                {
                                    // The MS test reads the series code chosen just above, so that
                                    // decision has to come before this one.
                                    this._form1.cs01_ComboBox_Text_ProductCode[1] = "Y";
                                }
                                else
                                {
                                    this._form1.cs01_ComboBox_Text_ProductCode[1] = "Y/R";
                                }
                                break;
                            case "0001":
                                //'  アラーム出力 エラー時OFF
                                if (this._form1.cs01_ComboBox_Text_ProductCode[0] != "MS")
                                {
                                    this._form1.cs01_ComboBox_Text_ProductCode[1] = "P";
                                    // option_ADD_MS_SSR_flg is written only for text 0001: false
                                    // for a non-MS series and true for MS. The other texts leave
                                    // it as it was.
                                    this._form1.option_ADD_MS_SSR_flg = false;
                                }
                                else
                                {
                                    this._form1.cs01_ComboBox_Text_ProductCode[1] = "S";
                                    this._form1.option_ADD_MS_SSR_flg = true;
                                }
                                break;
                            case "0002":
                                //'  アラーム出力 ダイアグ
                                this._form1.cs01_ComboBox_Text_ProductCode[1] = "I";
                                break;
                            case "0003":
                                //'  アラーム出力 コントローラ故障
                                this._form1.cs01_ComboBox_Text_ProductCode[1] = "V";
                                break;
                        }

                        // Once ProductCode[1] is settled, its selector (enable entry 3) is
                        // disabled, whatever text was read.
                        this._form1.Specification_ComboBox_Enable_flg[3] = false;

                        //'  伝導冷却用SSR
                        //'  p88 <0x005E>
                        if (this._form1.cs01_ComboBox_Text_ProductCode[0] == "SS" || this._form1.cs01_ComboBox_Text_ProductCode[0] == "MS")
                        {
                            //'  「SS」、「MS」の場合は、「N-」
                            this._form1.cs01_ComboBox_Text_ProductCode[2] = "N-";
                        }
                        else
                        {
                            // For series other than SS and MS, tmp_0x005E_Text selects
                            // ProductCode[2], and a text outside 0000..0003 leaves it unchanged.
                            // SS and MS get N- without reading 0x005E at all.
                            switch (tmp_0x005E_Text)
                            {
                                case "0000":
                                    //'  標準
                                    this._form1.cs01_ComboBox_Text_ProductCode[2] = "Y-";
                                    break;
                                case "0001":
                                    //'  伝導冷却付(アラーム出力エラー時OFF)
                                    this._form1.cs01_ComboBox_Text_ProductCode[2] = "P-";
                                    break;
                                case "0002":
                                    //'  伝導冷却付(アラーム出力ダイアグ)
                                    this._form1.cs01_ComboBox_Text_ProductCode[2] = "I-";
                                    break;
                                case "0003":
                                    //'  伝導冷却付(アラーム出力コントローラ故障)
                                    this._form1.cs01_ComboBox_Text_ProductCode[2] = "V-";
                                    break;
                            }
                        }
                        // Enable entry 4 is cleared for every series after ProductCode[2] is
                        // chosen.
                        this._form1.Specification_ComboBox_Enable_flg[4] = false;

                        // ProductCode[3] depends on the product type and on bits 14, 6 and 5. A
                        // type value outside 0..7 matches no case, and the segment keeps its
                        // earlier text.
                        switch (this._form1.cs51_ProductType_Value)
                        {
                            case 0:
                            case 4:
                            case 5:
                                //'  単層ヒータ断線(HB/REM)未対応
                                //'  <0x005F>
                                if ((tmp_0x005F_Value >> 14) % 2 == 1)
                                {
                                    // For types 0, 4 and 5, an MS unit (bit 14) takes 06 at once.
                                    // Otherwise bit 6 is tested before bit 5.
                                    this._form1.cs01_ComboBox_Text_ProductCode[3] = "06";
                                }
                                else
                                {
                                    if ((tmp_0x005F_Value >> 6) % 2 == 1)
                                    {
                                        // Because bit 6 is tested first, 0x0060 (bits 6 and 5 both
                                        // set) gives 31.
                                        this._form1.cs01_ComboBox_Text_ProductCode[3] = "31"; // '  デフォルト“31”
                                    }
                                    else if ((tmp_0x005F_Value >> 5) % 2 == 1)
                                    {
                                        //'  REMモードの場合はHB設定はできない仕様なので、Format()は"06"が必要
                                        this._form1.cs01_ComboBox_Text_ProductCode[3] = "06";
                                    }
                                    else
                                    {
                                        // With neither bit 6 nor bit 5 set, the segment still gets
                                        // 06 and the mismatch is flagged, which later stops the
                                        // handoff to worker 3.
                                        this._form1.cs01_ComboBox_Text_ProductCode[3] = "06";
                                        Error_flg = true;
                                        Error_Message = "REM/HB type is mismatched."; //'  不一致 REM/HB type
                                    }
                                }
                                break;
                            // Type 2 reads a numeric piece of tmp_0x0062_Text through
                            // Get_SubString(text, 0, 2), and the bits decide how that number is
                            // interpreted.
                            case 2:
                                //'  二重ヒータ断線対応
                                //'  p91 <0x005F>
                                if ((tmp_0x005F_Value >> 6) % 2 == 1)
                                {
                                    // With bit 6 set, 8 gives 31, 9 gives 32, and any other number
                                    // gives 31 plus an error. If the piece does not parse,
                                    // ProductCode[3] is left unchanged and no error is raised.
                                    if (Int32.TryParse(this._form1.Get_SubString(tmp_0x0062_Text, 0, 2), out i))
                                    {
                                        switch (i)
                                        {
                                            case 8:
                                                this._form1.cs01_ComboBox_Text_ProductCode[3] = "31"; break;
                                            case 9:
                                                this._form1.cs01_ComboBox_Text_ProductCode[3] = "32"; break;
                                            default:
                                                this._form1.cs01_ComboBox_Text_ProductCode[3] = "31";
                                                Error_flg = true;
                                                Error_Message = "HB is Y but the Parameter is not HB."; //'  HBは"Y"だがパラメータ"HB"ではない。
                                                break;
                                        }
                                    }
                                }
                                else if ((tmp_0x005F_Value >> 5) % 2 == 1)
                                {
                                    // With bit 5 set instead, parsed values 0..7 map to 04, 05,
                                    // 06, 07, 14, 15, 16 and 17 in order. For example, a piece
                                    // reading 05 parses to 5 and gives 15. A number from 8 up
                                    // gives 31 with an error, and a piece that does not parse
                                    // changes nothing.
                                    if (Int32.TryParse(this._form1.Get_SubString(tmp_0x0062_Text, 0, 2), out i))
                                    {
                                        switch (i)
                                        {
                                            case 0:
                                                this._form1.cs01_ComboBox_Text_ProductCode[3] = "04"; break;
                                            case 1:
                                                this._form1.cs01_ComboBox_Text_ProductCode[3] = "05"; break;
                                            case 2:
                                                this._form1.cs01_ComboBox_Text_ProductCode[3] = "06"; break;
                                            case 3:
                                                this._form1.cs01_ComboBox_Text_ProductCode[3] = "07"; break;
                                            case 4:
                                                this._form1.cs01_ComboBox_Text_ProductCode[3] = "14"; break;
                                            case 5:
                                                this._form1.cs01_ComboBox_Text_ProductCode[3] = "15"; break;
                                            case 6:
                                                this._form1.cs01_ComboBox_Text_ProductCode[3] = "16"; break;
                                            case 7:
                                                this._form1.cs01_ComboBox_Text_ProductCode[3] = "17"; break;
                                            default:
                                                this._form1.cs01_ComboBox_Text_ProductCode[3] = "31";
                                                Error_flg = true;
                                                Error_Message = "REM is Y but the Parameter is not REM."; //'  REMは"Y"だがパラメータ"REM"ではない。
                                                break;
                                        }
                                    }
                                }
                                else //'  REM/HB対応なし
                                {
                                    // With neither bit set, type 2 fills 04 and flags the REM/HB
                                    // mismatch.
                                    this._form1.cs01_ComboBox_Text_ProductCode[3] = "04";
                                    Error_flg = true;
                                    Error_Message = "REM/HB type is mismatched."; //'  不一致 REM/HB type
                                }
                                // Type 2 disables enable entry 5 after every branch above.
                                this._form1.Specification_ComboBox_Enable_flg[5] = false;
                                break;
                            // Types 1 and 6 never read tmp_0x0062_Text for this segment. Only bit
                            // 14 and bit 6 matter.
                            case 1:
                            case 6:
                                //'  出力断線対応
                                if ((tmp_0x005F_Value >> 14) % 2 == 1)
                                {
                                    //'  MS
                                    this._form1.cs01_ComboBox_Text_ProductCode[3] = "00";
                                    // An MS unit gets 00 and its selector is disabled. A non-MS
                                    // unit with bit 6 set gets 31 and leaves enable entry 5
                                    // untouched, otherwise it gets 00 with the entry disabled.
                                    this._form1.Specification_ComboBox_Enable_flg[5] = false;
                                }
                                else
                                {
                                    //'  SSR
                                    if ((tmp_0x005F_Value >> 6) % 2 == 1)
                                    {
                                        this._form1.cs01_ComboBox_Text_ProductCode[3] = "31";
                                    }
                                    else
                                    {
                                        this._form1.cs01_ComboBox_Text_ProductCode[3] = "00";
                                        this._form1.Specification_ComboBox_Enable_flg[5] = false;
                                    }
                                }
                                break;
                            // Types 3 and 7 use the same MS and bit-6 split as types 1 and 6, but
                            // with bit 6 set they read the 0x0062 piece as type 2 does.
                            case 3:
                            case 7:
                                //'  単層ヒータ断線対応
                                if ((tmp_0x005F_Value >> 14) % 2 == 1)
                                {
                                    //'  MS
                                    this._form1.cs01_ComboBox_Text_ProductCode[3] = "00";
                                    // For types 3 and 7 this assignment repeats the one after the
                                    // switch, which disables entry 5 in every branch.
                                    this._form1.Specification_ComboBox_Enable_flg[5] = false;
                                }
                                else
                                {
                                    //'  SSR
                                    if ((tmp_0x005F_Value >> 6) % 2 == 0)
                                    {
                                        // A clear bit 6 gives 00 without an error. This group
                                        // never tests bit 5.
                                        this._form1.cs01_ComboBox_Text_ProductCode[3] = "00";
                                    }
                                    else
                                    {
                                        // Here 8 gives 31 and 9 gives 32. Unlike type 2, a piece
                                        // that fails to parse also sets 00 and raises the mismatch
                                        // error.
                                        if (Int32.TryParse(this._form1.Get_SubString(tmp_0x0062_Text, 0, 2), out i))
                                        {
                                            switch (i)
                                            {
                                                case 8:
                                                    this._form1.cs01_ComboBox_Text_ProductCode[3] = "31"; break;
                                                case 9:
                                                    this._form1.cs01_ComboBox_Text_ProductCode[3] = "32"; break;
                                                default:
                                                    this._form1.cs01_ComboBox_Text_ProductCode[3] = "00";
                                                    Error_flg = true;
                                                    Error_Message = "HB is Y but the Parameter is not HB."; //'  HBは"Y"だがパラメータ"HB"ではない。
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            this._form1.cs01_ComboBox_Text_ProductCode[3] = "00";
                                            Error_flg = true;
                                            Error_Message = "REM/HB type is mismatched."; //'  不一致 REM/HB type
                                        }
                                    }
                                }
                                this._form1.Specification_ComboBox_Enable_flg[5] = false;
                                break;
                        }
                        // Check_HB_Y_P_Status runs after ProductCode[3] is settled and before the
                        // analog segments are filled.
                        this._form1.Check_HB_Y_P_Status();

                        // ProductCode[4] follows bit 3. Types without the analog option can only
                        // get 3 or 0, and only a clear bit disables enable entry 6 for them.
                        switch (this._form1.cs51_ProductType_Value)
                        {
                            case 0:
                            case 1:
                            case 4:
                            case 5:
                            case 6:
                                //'  アナログ未対応
                                if ((tmp_0x005F_Value >> 3) % 2 == 1)
                                {
                                    this._form1.cs01_ComboBox_Text_ProductCode[4] = "3";
                                }
                                else
                                {
                                    this._form1.cs01_ComboBox_Text_ProductCode[4] = "0";
                                    this._form1.Specification_ComboBox_Enable_flg[6] = false;
                                }
                                break;
                            case 2:
                            case 3:
                            case 7:
                                //'  アナログ対応
                                if ((tmp_0x005F_Value >> 3) % 2 == 1)
                                {
                                    // For types 2, 3 and 7, the piece from
                                    // Get_SubString(tmp_0x0061_Text, 0, 2) maps values 0..4 to
                                    // 3..7 (value plus 3), so 02 gives 5. A number outside 0..4
                                    // leaves ProductCode[4] unchanged without an error, while a
                                    // non-numeric piece gives 3 with an error.
                                    if (Int32.TryParse(this._form1.Get_SubString(tmp_0x0061_Text, 0, 2), out i))
                                    {
                                        switch (i)
                                        {
                                            case 0:
                                                this._form1.cs01_ComboBox_Text_ProductCode[4] = "3"; break;
                                            case 1:
                                                this._form1.cs01_ComboBox_Text_ProductCode[4] = "4"; break;
                                            case 2:
                                                this._form1.cs01_ComboBox_Text_ProductCode[4] = "5"; break;
                                            case 3:
                                                this._form1.cs01_ComboBox_Text_ProductCode[4] = "6"; break;
                                            case 4:
                                                this._form1.cs01_ComboBox_Text_ProductCode[4] = "7"; break;
                                        }
                                    }
                                    else
                                    {
                                        this._form1.cs01_ComboBox_Text_ProductCode[4] = "3";
                                        Error_flg = true;
                                        Error_Message = "Analog1 type is mismatched."; //'  不一致 Analog1 type
                                    }
                                }
                                else
                                {
                                    // A clear bit 3 gives 0, and the entry-6 disable after this
                                    // switch applies to every branch of types 2, 3 and 7.
                                    this._form1.cs01_ComboBox_Text_ProductCode[4] = "0";
                                }
                                this._form1.Specification_ComboBox_Enable_flg[6] = false;
                                break;
                        }

                        // ProductCode[5] tests bit 8 before bit 4, so bit 8 set gives 8 whatever
                        // bit 4 holds. For example, 0x0110 (bits 8 and 4) gives 8.
                        switch (this._form1.cs51_ProductType_Value)
                        {
                            case 0:
                            case 1:
                            case 4:
                            case 5:
                            case 6:
                                //'  アナログ未対応
                                if ((tmp_0x005F_Value >> 8) % 2 == 1)
                                {
                                    this._form1.cs01_ComboBox_Text_ProductCode[5] = "8";
                                    // For types 0, 1, 4, 5 and 6, enable entry 7 is disabled for
                                    // codes 8 and 0 but left as it was for code 3.
                                    this._form1.Specification_ComboBox_Enable_flg[7] = false;
                                }
                                else if ((tmp_0x005F_Value >> 4) % 2 == 1)
                                {
                                    this._form1.cs01_ComboBox_Text_ProductCode[5] = "3";
                                }
                                else
                                {
                                    this._form1.cs01_ComboBox_Text_ProductCode[5] = "0";
                                    this._form1.Specification_ComboBox_Enable_flg[7] = false;
                                }
                                break;
                            case 2:
                            case 3:
                            case 7:
                                //'  アナログ対応
                                if ((tmp_0x005F_Value >> 8) % 2 == 1)
                                {
                                    // For types 2, 3 and 7 the 8 code comes first as well, and
                                    // entry 7 is disabled after the switch in every branch.
                                    this._form1.cs01_ComboBox_Text_ProductCode[5] = "8";
                                }
                                else
                                {
                                    if ((tmp_0x005F_Value >> 4) % 2 == 1)
                                    {
                                        // The second piece, Get_SubString(tmp_0x0061_Text, 2, 2),
                                        // uses the same 0..4 to 3..7 mapping as segment 4. An
                                        // unmatched number leaves ProductCode[5] unchanged without
                                        // an error.
                                        if (Int32.TryParse(this._form1.Get_SubString(tmp_0x0061_Text, 2, 2), out i))
                                        {
                                            switch (i)
                                            {
                                                case 0:
                                                    this._form1.cs01_ComboBox_Text_ProductCode[5] = "3"; break;
                                                case 1:
                                                    this._form1.cs01_ComboBox_Text_ProductCode[5] = "4"; break;
                                                case 2:
                                                    this._form1.cs01_ComboBox_Text_ProductCode[5] = "5"; break;
                                                case 3:
                                                    this._form1.cs01_ComboBox_Text_ProductCode[5] = "6"; break;
                                                case 4:
                                                    this._form1.cs01_ComboBox_Text_ProductCode[5] = "7"; break;
                                            }
                                        }
                                        else
                                        {
                                            // A piece that does not parse gives 3 with an Analog2
                                            // error.
                                            this._form1.cs01_ComboBox_Text_ProductCode[5] = "3";
                                            Error_flg = true;
                                            Error_Message = "Analog2 type is mismatched."; //'  不一致 Analog2 type
                                        }
                                    }
                                    else
                                    {
                                        this._form1.cs01_ComboBox_Text_ProductCode[5] = "0";
                                    }
                                }
                                this._form1.Specification_ComboBox_Enable_flg[7] = false;
                                break;
                        }


                        //'  Com出力
                        //'  p93 <0x005F>
                        if ((tmp_0x005F_Value >> 1) % 2 == 1)
                        {
                            // ProductCode[6] combines bits 1 and 2. With bit 1 clear the code is 0
                            // whatever bit 2 holds, and with bit 1 set it is 2 if bit 2 is also
                            // set, else 1. For example, 0x0006 gives 2, 0x0002 gives 1 and 0x0004
                            // gives 0.
                            if ((tmp_0x005F_Value >> 2) % 2 == 1)
                            {
                                this._form1.cs01_ComboBox_Text_ProductCode[6] = "2";
                            }
                            else
                            {
                                this._form1.cs01_ComboBox_Text_ProductCode[6] = "1";
                            }
                        }
                        else
                        {
                            this._form1.cs01_ComboBox_Text_ProductCode[6] = "0";
                        }
                        // Enable entry 8 is cleared for every product type once ProductCode[6] is
                        // set.
                        this._form1.Specification_ComboBox_Enable_flg[8] = false;


                        //'  p94 <0x005F>
                        switch (this._form1.cs51_ProductType_Value)
                        {
                            // ProductCode[7] follows bit 7. Types 0, 1, 4, 5 and 6 only choose 5
                            // or 0 and leave enable entry 9 alone.
                            case 0:
                            case 1:
                            case 4:
                            case 5:
                            case 6:
                                //'  一般
                                if ((tmp_0x005F_Value >> 7) % 2 == 1)
                                {
                                    this._form1.cs01_ComboBox_Text_ProductCode[7] = "5";
                                }
                                else
                                {
                                    this._form1.cs01_ComboBox_Text_ProductCode[7] = "0";
                                }
                                break;
                            case 2:
                            case 3:
                            case 7:
                                //'  ブラシレス
                                if ((tmp_0x005F_Value >> 7) % 2 == 1)
                                {
                                    //'  機能（Com出力選択機能）
                                    if (Int32.TryParse(this._form1.Get_SubString(tmp_0x0062_Text, 2, 2), out i))
                                    {
                                        // For types 2, 3 and 7 with bit 7 set, the second piece of
                                        // tmp_0x0062_Text selects 3, 5, 6 or 7 for parsed values
                                        // 0, 1, 2 and 3. Any other number leaves ProductCode[7]
                                        // unchanged, and a non-numeric piece gives 0 with an
                                        // error.
                                        switch (i)
                                        {
                                            case 0:
                                                this._form1.cs01_ComboBox_Text_ProductCode[7] = "3";
                                                break;
                                            case 1:
                                                this._form1.cs01_ComboBox_Text_ProductCode[7] = "5";
                                                break;
                                            case 2:
                                                this._form1.cs01_ComboBox_Text_ProductCode[7] = "6";
                                                break;
                                            case 3:
                                                this._form1.cs01_ComboBox_Text_ProductCode[7] = "7";
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        this._form1.cs01_ComboBox_Text_ProductCode[7] = "0";
                                        Error_flg = true;
                                        Error_Message = "Comm type is mismatched."; //'  不一致 Com type
                                    }
                                }
                                else
                                {
                                    // With bit 7 clear the code is 0, and entry 9 is disabled
                                    // either way for this group.
                                    this._form1.cs01_ComboBox_Text_ProductCode[7] = "0";
                                }
                                this._form1.Specification_ComboBox_Enable_flg[9] = false;
                                break;
                        }

                        //'  p95 <機種情報>
                        switch (this._form1.cs51_ProductType_Value)
                        {
                            // ProductCode[8] depends only on the product type, and only type 7
                            // disables enable entry 10 here.
                            case 0:
                            case 1:
                            case 2:
                            case 3:
                                //'  ケルビン端子(3P)
                                this._form1.cs01_ComboBox_Text_ProductCode[8] = "0";
                                break;
                            case 4:
                            case 5:
                            case 6:
                                //'  ケルビン端子(4P)
                                this._form1.cs01_ComboBox_Text_ProductCode[8] = "9";
                                break;
                            case 7:
                                //'  位相制御
                                this._form1.cs01_ComboBox_Text_ProductCode[8] = "G";
                                this._form1.Specification_ComboBox_Enable_flg[10] = false;
                                break;
                        }

                        //'  形式情報コードの選択肢更新
                        this._form1.Refresh_Product_Type_Comment();

                        // With the code built, registers are prepared for each product type before
                        // the handoff. Types 0, 2, 4 and 5 clear matching DI addresses and write
                        // 0186, while types 1, 3, 6 and 7 write 0190. Other type values skip these
                        // writes.
                        switch (this._form1.cs51_ProductType_Value)
                        {
                            case 0:
                            case 2:
                            case 4:
                            case 5:
                                // Ten positions are examined in the text held in
                                // Comm_Check_Message_Array[array_num_DI_Mode]. Position i is the
                                // piece at offset i*4+2, and only positions whose piece is 04 are
                                // rewritten to 0000, each followed by a 500 ms pause.
                                for (i = 0; i < 10; i++)
                                {
                                    if (this._form1.Get_SubString(this.Comm_Check_Message_Array[this.array_num_DI_Mode], i * 4 + 2, 2) == "04")
                                    {
                                        // Builds the address by appending i, as one hex digit, to
                                        // 058, parsing the result as hex and formatting it back
                                        // with four uppercase digits. So i = 3 gives 0583 and i =
                                        // 9 gives 0589, and because i stays below 10 the range is
                                        // 0580 to 0589.
                                        Data_Address = (Convert.ToInt32("058" + i.ToString("X1"), 16)).ToString("X4");
                                        Write_Data = "0000";
                                        this.Comm_Write_Operation("1", Data_Address, Write_Data);
                                        while (!this.Comm_Next_Message_flg)
                                        {
                                        }
                                        this.Comm_Next_Message_flg = false;
                                        Thread.Sleep(500);
                                    }
                                }

                                //'  Ala [加熱軸1状態出力]
                                Data_Address = "0186";
                                // Address 0186 receives 0001 with first argument 1, followed by a
                                // pause.
                                Write_Data = "0001";
                                this.Comm_Write_Operation("1", Data_Address, Write_Data);
                                while (!this.Comm_Next_Message_flg)
                                {
                                }
                                this.Comm_Next_Message_flg = false;
                                Thread.Sleep(500);
                                // The same 0186 write goes out with first argument 2 only when
                                // Comm_2CH_Enable_flg is set.
                                if (this.Comm_2CH_Enable_flg)
                                {
                                    //'  Ala [加熱軸1状態出力]
                                    Data_Address = "0186";
                                    Write_Data = "0001";
                                    this.Comm_Write_Operation("2", Data_Address, Write_Data);
                                    while (!this.Comm_Next_Message_flg)
                                    {
                                    }
                                    this.Comm_Next_Message_flg = false;
                                    Thread.Sleep(500);
                                }

                                break;
                            case 1:
                            case 3:
                            case 6:
                            case 7:
                                //'  DI割付（共通）
                                //'<0190>

                                Data_Address = "0190";
                                Write_Data = "0000";
                                // Types 1, 3, 6 and 7 write 0190 without the 500 ms pause used in
                                // the other group, and never touch the 0580..0589 range in mode 0.
                                this.Comm_Write_Operation("1", Data_Address, Write_Data);
                                while (!this.Comm_Next_Message_flg)
                                {
                                }
                                this.Comm_Next_Message_flg = false;
                                if (this.Comm_2CH_Enable_flg)
                                {
                                    //'  DI割付（共通）

                                    Data_Address = "0190";
                                    Write_Data = "0000";
                                    // Comm_2CH_Enable_flg gates the second 0190 write in the same
                                    // way as the 0186 write above.
                                    this.Comm_Write_Operation("2", Data_Address, Write_Data);
                                    while (!this.Comm_Next_Message_flg)
                                    {
                                    }
                                    this.Comm_Next_Message_flg = false;
                                }

                                break;
                        }

                        // Error_flg decides between continuing and aborting. Either way, the
                        // segments already written to Form1 stay as they are.
                        if (Error_flg == false)
                        {
                            // Before worker 3 starts, the step number is set to 1, the completion
                            // flag is cleared and the read counter is zeroed. The mode 1 success
                            // path resets Retry_0D_Counter instead of Comm_Read_Message_Counter.
                            this.Comm_Step_Number = 1;
                            this.Comm_Complete_flg = false;
                            this.Comm_Read_Message_Counter = 0;

                            // The timer is restarted only if it is still enabled. If it has
                            // already been turned off, it stays off while worker 3 runs.
                            if (this._Time_Out_Timer.Enabled == true)
                            {
                                this._Time_Out_Timer.Enabled = false;
                                this._Time_Out_Timer.Enabled = true;
                            }

                            // RunWorkerAsync throws InvalidOperationException if
                            // _BackgroundWorker[3] is still busy.
                            this._BackgroundWorker[3].RunWorkerAsync();
                        }
                        else
                        {
                            //'  届いた通信内容を前回の強制変更以前の状態に戻す。

                            //'  タイマーストップ
                            this._Time_Out_Timer.Enabled = false;

                            Thread.Sleep(500);

                            // Bit 8 of tmp_EXE_FLG_Value[0] decides the restored value: set writes
                            // 0001 to 018C and clear writes 0000. The same choice appears on every
                            // abort path in this method.
                            if ((tmp_EXE_FLG_Value[0] >> 8) % 2 == 1)
                            {
                                Data_Address = "018C";
                                Write_Data = "0001";
                                this.Comm_Write_Operation("1", Data_Address, Write_Data);
                                while (!this.Comm_Next_Message_flg)
                                {
                                }
                                this.Comm_Next_Message_flg = false;
                            }
                            else
                            {
                                Data_Address = "018C";
                                Write_Data = "0000";
                                this.Comm_Write_Operation("1", Data_Address, Write_Data);
                                while (!this.Comm_Next_Message_flg)
                                {
                                }
                                this.Comm_Next_Message_flg = false;
                            }

                            //'  エラーメッセージ
                            MessageBox.Show(Error_Message, ParameterAssistant.Properties.Resources.id__Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                            // The serial port is closed and disposed before the form closes, and
                            // nothing later in this method writes to it.
                            this._SerialPort.Close();
                            this._SerialPort.Dispose();
                            this.Close();

                        }

                        break;
                    }
                    else
                    //'  SR2シリーズ以外は未対応
                    {
                        //'  通信終了処理

                        //'  Form1にエラー内容を反映

                        //'  タイマーストップ
                        this._Time_Out_Timer.Enabled = false;

                        // Product type values of 99 and above arrive here without any segment
                        // filled. The timer is stopped and 018C is restored in the same way as the
                        // error path above.
                        Thread.Sleep(500);

                        if ((tmp_EXE_FLG_Value[0] >> 8) % 2 == 1)
                        {
                            Data_Address = "018C";
                            Write_Data = "0001";
                            this.Comm_Write_Operation("1", Data_Address, Write_Data);
                            while (!this.Comm_Next_Message_flg)
                            {
                            }
                            this.Comm_Next_Message_flg = false;
                        }
                        else
                        {
                            Data_Address = "018C";
                            Write_Data = "0000";
                            this.Comm_Write_Operation("1", Data_Address, Write_Data);
                            while (!this.Comm_Next_Message_flg)
                            {
                            }
                            this.Comm_Next_Message_flg = false;

                        }

                        //'  エラーメッセージ
                        MessageBox.Show(ParameterAssistant.Properties.Resources.id_Form3_Series_Model_Error_Message, ParameterAssistant.Properties.Resources.id__Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // dummy_txt gets a fixed text alongside the resource-based dialog message.
                        this._form1.dummy_txt = "有効な型式が見つかりませんでした。\r\n通信を終了します。";

                        // The port is released and the form closed, as on the mode 0 error path.
                        this._SerialPort.Close();
                        this._SerialPort.Dispose();
                        this.Close();

                        break;
                    }
                //'  形式情報(機種情報)の整合性チェック
                case 1:
                    //'  フリーとしておく
                    this.Result_of_Check_Product_Type = 99;

                    // Result_of_Check_Product_Type stays 99 when tmp_0x0040_Text equals an
                    // accepted string for the selected product type, and otherwise takes an index
                    // 0..6. A type value outside 0..7 keeps 99 and passes this check.
                    switch (this._form1.cs51_ProductType_Value)
                    {
                        case 0:
                            if (tmp_0x0040_Text == "53523233000000003031" || tmp_0x0040_Text == "53523233000000003022")
                            {
                            }
                            else
                            {
                                // Index 0 marks a type 0 mismatch; only 99 means a match, so 0
                                // must not be read as success.
                                this.Result_of_Check_Product_Type = 0; //'  エラー
                            }
                            break;
                        case 1:
                            if (tmp_0x0040_Text == "46503233000000003031" || tmp_0x0040_Text == "46503233000000003022")
                            {
                            }
                            else
                            {
                                // Types 0 and 1 each accept two strings, and types 2, 3, 6 and 7
                                // accept one each.
                                this.Result_of_Check_Product_Type = 1;
                            }
                            break;
                        case 2:
                            if (tmp_0x0040_Text == "53523233410000003032")
                            {
                            }
                            else
                            {
                                this.Result_of_Check_Product_Type = 2;
                            }
                            break;
                        case 3:
                            if (tmp_0x0040_Text == "46503233410000003032")
                            {
                            }
                            else
                            {
                                this.Result_of_Check_Product_Type = 3;
                            }
                            break;
                        case 4:
                        case 5:
                            if (tmp_0x0040_Text == "53523233000000003041")
                            {
                            }
                            else
                            {
                                // Types 4 and 5 share one accepted string and one index, 4, so
                                // from here on the index is one less than the type value.
                                this.Result_of_Check_Product_Type = 4;
                            }
                            break;
                        case 6:
                            if (tmp_0x0040_Text == "46503233000000003041")
                            {
                            }
                            else
                            {
                                // Type 6 records 5 and type 7 records 6, so the index cannot be
                                // used directly as a product type value.
                                this.Result_of_Check_Product_Type = 5;
                            }
                            break;
                        case 7:
                            if (tmp_0x0040_Text == "46503233410000003042")
                            {
                            }
                            else
                            {
                                this.Result_of_Check_Product_Type = 6;
                            }
                            break;
                    }

                    // Result_of_Check_Option_Value collects one weight per failed check. Each
                    // weight equals 2 raised to the tmp_0x005F_Value bit being tested, from 32768
                    // for bit 15 down to 2 for bit 1. Each weight is added at most once, so the
                    // sum works as a bit set and tops out at 57726, within ushort range.
                    this.Result_of_Check_Option_Value = 0;
                    // tmp_0x005D_flg and tmp_0x005E_flg start true, and the alarm and cooling
                    // checks below clear them on a mismatch.
                    this.tmp_0x005D_flg = true;
                    this.tmp_0x005E_flg = true;

                    //'  入力（アナログ/熱電対）出力（電圧/電流）
                    if ((tmp_0x005F_Value >> 15) % 2 == 1 == ((this._form1.cs01_RadioButton_SelectIndex_Input == 0 && this._form1.cs01_RadioButton_SelectIndex_Output == 1) || (this._form1.cs01_RadioButton_SelectIndex_Input == 1 && this._form1.cs01_RadioButton_SelectIndex_Output == 1) || this._form1.cs01_RadioButton_SelectIndex_Input == 2 || this._form1.cs01_RadioButton_SelectIndex_Input == 3))
                    //'  調整出力2(true/false  true/false)
                    {
                        // == binds left to right, so the test compares bit 15, as a bool, with
                        // whether the selection needs it: input 0 or 1 with output 1, or input 2
                        // or 3. When the two agree, Comm_out2_Enable_flg copies bit 15.
                        if ((tmp_0x005F_Value >> 15) % 2 == 1)
                        {
                            this.Comm_out2_Enable_flg = true;
                        }
                        else
                        {
                            this.Comm_out2_Enable_flg = false;
                        }
                    }
                    else
                    {
                        if ((tmp_0x005F_Value >> 15) % 2 == 1)
                        {
                            // A set bit 15 without a selection that needs it is not recorded as an
                            // error. It only turns Comm_out2_Enable_flg off.
                            this.Comm_out2_Enable_flg = false;
                        }
                        else
                        {
                            // A clear bit 15 against a selection that needs it records 32768. For
                            // example, input index 2 with bit 15 clear takes this line, and the
                            // error text later includes the input-mode message.
                            this.Result_of_Check_Option_Value = (ushort)(this.Result_of_Check_Option_Value + 32768);
                        }
                    }

                    //'  シリーズコード
                    if ((tmp_0x005F_Value >> 14) % 2 == 1 == (this._form1.cs01_ComboBox_Text_ProductCode[0] == "MS"))
                    {
                    }
                    else
                    {
                        // The MS series code must agree with bit 14 in both directions. MS with
                        // the bit clear, or any other code with the bit set, records 16384 and
                        // adds message 02.
                        this.Result_of_Check_Option_Value = (ushort)(this.Result_of_Check_Option_Value + 16384);
                    }

                    //'  Wide_Range_Input
                    if ((tmp_0x005F_Value >> 13) % 2 == 1 == (this._form1.cs01_RadioButton_SelectIndex_Input != 0))
                    {
                    }
                    else
                    {
                        // Wide-range input fails in one direction only. A nonzero input index with
                        // bit 13 clear records 8192, while bit 13 set with input index 0 is
                        // accepted.
                        if ((tmp_0x005F_Value >> 13) % 2 == 1)
                        {
                        }
                        else
                        {
                            this.Result_of_Check_Option_Value = (ushort)(this.Result_of_Check_Option_Value + 8192);
                        }
                    }

                    //'  アラーム出力
                    switch (tmp_0x005D_Text)
                    {
                        // The alarm check mirrors the mode 0 mapping, except that an MS unit with
                        // text 0000 also accepts Y. A text outside 0000..0003 leaves
                        // tmp_0x005D_flg true.
                        case "0000": //'  p87 <0x005D>
                            //'  常時ON
                            if (this._form1.cs01_ComboBox_Text_ProductCode[0] != "MS")
                            {
                                if (this._form1.cs01_ComboBox_Text_ProductCode[1] == "Y")
                                {
                                }
                                else
                                {
                                    this.tmp_0x005D_flg = false;
                                }
                            }
                            else
                            {
                                if (this._form1.cs01_ComboBox_Text_ProductCode[1] == "Y/R" || this._form1.cs01_ComboBox_Text_ProductCode[1] == "Y")
                                {
                                }
                                else
                                {
                                    this.tmp_0x005D_flg = false;
                                }
                            }
                            break;
                        case "0001": //'  アラーム出力 エラー時OFF
                            // For text 0001, a non-MS series needs P and MS needs S. Each letter
                            // is accepted only for its own series.
                            if (this._form1.cs01_ComboBox_Text_ProductCode[0] != "MS")
                            {
                                if (this._form1.cs01_ComboBox_Text_ProductCode[1] == "P")
                                {
                                }
                                else
                                {
                                    this.tmp_0x005D_flg = false;
                                }
                            }
                            else
                            {
                                if (this._form1.cs01_ComboBox_Text_ProductCode[1] == "S")
                                {
                                }
                                else
                                {
                                    this.tmp_0x005D_flg = false;
                                }
                            }
                            break;
                        case "0002": //'  アラーム出力 ダイアグ
                            if (this._form1.cs01_ComboBox_Text_ProductCode[1] == "I")
                            {
                            }
                            else
                            {
                                this.tmp_0x005D_flg = false;
                            }
                            break;
                        case "0003": //'  アラーム出力 コントローラ故障
                            if (this._form1.cs01_ComboBox_Text_ProductCode[1] == "V")
                            {
                            }
                            else
                            {
                                this.tmp_0x005D_flg = false;
                            }
                            break;
                    }

                    //'  伝導冷却用SSR
                    //'  p88 <0x005E>
                    switch (tmp_0x005E_Text)
                    {
                        // For text 0000, SS and MS both need N- and every other series needs Y-.
                        // The code 0000 falls back to Y- for an empty or unknown series.
                        case "0000":
                            //'  標準
                            if (this._form1.cs01_ComboBox_Text_ProductCode[0] == "SS")
                            {
                                if (this._form1.cs01_ComboBox_Text_ProductCode[2] == "N-")
                                {
                                }
                                else
                                {
                                    this.tmp_0x005E_flg = false;
                                }
                            }
                            else if (this._form1.cs01_ComboBox_Text_ProductCode[0] == "MS")
                            {
                                if (this._form1.cs01_ComboBox_Text_ProductCode[2] == "N-")
                                {
                                }
                                else
                                {
                                    this.tmp_0x005E_flg = false;
                                }
                            }
                            else
                            {
                                if (this._form1.cs01_ComboBox_Text_ProductCode[2] == "Y-")
                                {
                                }
                                else
                                {
                                    this.tmp_0x005E_flg = false;
                                }
                            }
                            break;
                        // Texts 0001 to 0003 need P-, I- or V- for every series, SS and MS
                        // included, and a text outside 0000..0003 leaves tmp_0x005E_flg true.
                        case "0001":
                            //'  伝導冷却付(アラーム出力エラー時OFF)
                            if (this._form1.cs01_ComboBox_Text_ProductCode[2] == "P-")
                            {
                            }
                            else
                            {
                                this.tmp_0x005E_flg = false;
                            }
                            break;
                        case "0002":
                            //'  伝導冷却付(アラーム出力ダイアグ)
                            if (this._form1.cs01_ComboBox_Text_ProductCode[2] == "I-")
                            {
                            }
                            else
                            {
                                this.tmp_0x005E_flg = false;
                            }
                            break;
                        case "0003":
                            //'  伝導冷却付(アラーム出力コントローラ故障)
                            if (this._form1.cs01_ComboBox_Text_ProductCode[2] == "V-")
                            {
                            }
                            else
                            {
                                this.tmp_0x005E_flg = false;
                            }
                            break;
                    }

                    //'  CT2無し用オプション　p91 <0x005F>
                    if ((tmp_0x005F_Value >> 8) % 2 == 1 == (this._form1.cs01_ComboBox_Text_ProductCode[5] == "8"))
                    {
                    }
                    else
                    {
                        // Bit 8 must match ProductCode[5] being exactly 8. A mismatch in either
                        // direction records 256, which shares message 07 with bit 4.
                        this.Result_of_Check_Option_Value = (ushort)(this.Result_of_Check_Option_Value + 256);
                    }

                    //'  p95
                    switch (this._form1.cs51_ProductType_Value)
                    {
                        // Relational >= binds tighter than ==, so the test is (bit 6 set) ==
                        // (ProductCode[3] parsed >= 31). For example, code 32 with bit 6 set
                        // agrees and sets Comm_HB_Enable_flg, while code 06 with bit 6 set records
                        // 64. int.Parse throws FormatException on text that is not an integer.
                        case 0:
                        case 2:
                        case 4:
                        case 5:
                            //'  単層ヒータ断線(HB)未対応
                            //'  <0x005F>
                            //'  <0060><0061>
                            if ((tmp_0x005F_Value >> 6) % 2 == 1 == int.Parse(this._form1.cs01_ComboBox_Text_ProductCode[3]) >= 31)
                            {
                                if ((tmp_0x005F_Value >> 6) % 2 == 1)
                                {
                                    this.Comm_HB_Enable_flg = true;
                                }
                                else
                                {
                                    this.Comm_HB_Enable_flg = false;
                                }


                            }
                            else
                            {
                                this.Result_of_Check_Option_Value = (ushort)(this.Result_of_Check_Option_Value + 64);
                            }

                            //'  REM_full_useの検証は使わないのでスキップ
                            break;
                        // Types 1, 3, 6 and 7 apply the same test and record the same weight, so
                        // both groups give identical results. Type values outside 0..7 skip the HB
                        // test.
                        case 1:
                        case 3:
                        case 6:
                        case 7:
                            //'  SSR対応
                            //'  p91
                            //'  <0x005F>
                            //'  <0060><0061>
                            if ((tmp_0x005F_Value >> 6) % 2 == 1 == int.Parse(this._form1.cs01_ComboBox_Text_ProductCode[3]) >= 31)
                            {
                                if ((tmp_0x005F_Value >> 6) % 2 == 1)
                                {
                                    this.Comm_HB_Enable_flg = true;
                                }
                                else
                                {
                                    this.Comm_HB_Enable_flg = false;
                                }
                            }
                            else
                            {
                                this.Result_of_Check_Option_Value = (ushort)(this.Result_of_Check_Option_Value + 64);
                            }
                            break;
                    }

                    //'  REM_full_useの検証は使わないのでスキップ

                    //'  p92 <0x005F>
                    switch (this._form1.cs51_ProductType_Value)
                    {
                        // Only types 0, 2, 4 and 5 test REM. Bit 5 must be set exactly when
                        // ProductCode[3] is below 31, otherwise 32 is recorded; for example, code
                        // 15 with bit 5 clear records 32.
                        case 0:
                        case 2:
                        case 4:
                        case 5:
                            //'  アナログ未対応
                            if ((tmp_0x005F_Value >> 5) % 2 == 1 == int.Parse(this._form1.cs01_ComboBox_Text_ProductCode[3]) < 31)
                            {
                            }
                            else
                            {
                                this.Result_of_Check_Option_Value = (ushort)(this.Result_of_Check_Option_Value + 32);
                            }
                            break;
                        // The remaining types have empty cases, so bit 5 is never checked for
                        // them.
                        case 1:
                            break;
                        case 3:
                            break;
                        case 6:
                            break;
                        case 7:
                            break;
                    }

                    //'  アナログ出力
                    if ((tmp_0x005F_Value >> 4) % 2 == 1 == (int.Parse(this._form1.cs01_ComboBox_Text_ProductCode[5]) > 0 && !(int.Parse(this._form1.cs01_ComboBox_Text_ProductCode[5]) > 7)))
                    {
                        // The outer test compares bit 4 with ProductCode[5] lying in 1..7, so code
                        // 8 counts as no analog output 2 and needs bit 4 clear. When the two
                        // agree, this test repeats the range check and Comm_Ao2_Enable_flg ends up
                        // equal to it. On disagreement, 16 is recorded and the flag keeps its
                        // earlier value.
                        if (int.Parse(this._form1.cs01_ComboBox_Text_ProductCode[5]) > 0 && int.Parse(this._form1.cs01_ComboBox_Text_ProductCode[5]) <= 7)
                        {
                            this.Comm_Ao2_Enable_flg = true;
                        }
                        else
                        {
                            this.Comm_Ao2_Enable_flg = false;
                        }
                    }
                    else
                    {
                        this.Result_of_Check_Option_Value = (ushort)(this.Result_of_Check_Option_Value + 16);
                    }

                    // Analog output 1 compares bit 3 with ProductCode[4] above 0 in the same way,
                    // either setting Comm_Ao1_Enable_flg or recording 8. For example, code 5 with
                    // bit 3 clear records 8.
                    if ((tmp_0x005F_Value >> 3) % 2 == 1 == int.Parse(this._form1.cs01_ComboBox_Text_ProductCode[4]) > 0)
                    {
                        if (int.Parse(this._form1.cs01_ComboBox_Text_ProductCode[4]) > 0)
                        {
                            this.Comm_Ao1_Enable_flg = true;
                        }
                        else
                        {
                            this.Comm_Ao1_Enable_flg = false;
                        }
                    }
                    else
                    {
                        this.Result_of_Check_Option_Value = (ushort)(this.Result_of_Check_Option_Value + 8);
                    }

                    //'  Com出力
                    if ((tmp_0x005F_Value >> 2) % 2 == 1 == (this._form1.cs01_ComboBox_Text_ProductCode[6] == "2"))
                    {
                    }
                    else
                    {
                        // Bit 2 must be set exactly when ProductCode[6] is 2, otherwise 4 is
                        // recorded. For example, code 1 needs bit 2 clear.
                        this.Result_of_Check_Option_Value = (ushort)(this.Result_of_Check_Option_Value + 4);
                    }

                    //'  Com出力
                    if ((tmp_0x005F_Value >> 1) % 2 == 1 == int.Parse(this._form1.cs01_ComboBox_Text_ProductCode[6]) >= 1)
                    {
                    }
                    else
                    {
                        // Bit 1 must be set exactly when ProductCode[6] parses to 1 or more,
                        // otherwise 2 is recorded. For example, code 2 needs 0x0006 and code 0
                        // needs both bits clear to avoid weights 2 and 4.
                        this.Result_of_Check_Option_Value = (ushort)(this.Result_of_Check_Option_Value + 2);
                    }

                    //'  通信エラー
                    this.Comm_Write_Error_Message_Text = "";

                    // The check passes only when the product-type result stayed 99, no weight was
                    // recorded and both text flags are still true. Since only positive weights are
                    // added to a start of 0, <= 0 holds only at 0.
                    if (this.Result_of_Check_Product_Type == 99 && this.Result_of_Check_Option_Value <= 0 && this.tmp_0x005D_flg &&
                        this.tmp_0x005E_flg)
                    {
                    }
                    else
                    {
                        //'  タイマーストップ
                        this._Time_Out_Timer.Enabled = false;

                        Thread.Sleep(500);

                        // 018C is restored before the message is built, so the write finishes
                        // before the dialog blocks the thread.
                        if ((tmp_EXE_FLG_Value[0] >> 8) % 2 == 1)
                        {
                            Data_Address = "018C";
                            Write_Data = "0001";
                            this.Comm_Write_Operation("1", Data_Address, Write_Data);
                            while (!this.Comm_Next_Message_flg)
                            {
                            }
                            this.Comm_Next_Message_flg = false;
                        }
                        else
                        {
                            Data_Address = "018C";
                            Write_Data = "0000";
                            this.Comm_Write_Operation("1", Data_Address, Write_Data);
                            while (!this.Comm_Next_Message_flg)
                            {
                            }
                            this.Comm_Next_Message_flg = false;

                        }

                        // Indices 0..6 all add the same first line, and the index only decides
                        // whether that line appears.
                        switch (this.Result_of_Check_Product_Type)
                        {
                            case 0:
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                                this.Comm_Write_Error_Message_Text = ParameterAssistant.Properties.Resources.id_form3_Series_Code_Error_Message_01 + Environment.NewLine;
                                this._form1.dummy_txt = "■1.コントローラの型式が異なります。\r\n";
                                break;
                        }

                        // Each failed check adds its line in a fixed order, so the lines
                        // accumulate in Comm_Write_Error_Message_Text. dummy_txt is replaced
                        // rather than appended by each matching block, so it ends up with the text
                        // of the last block that applies.
                        if ((this.Result_of_Check_Option_Value >> 14) % 2 == 1)
                        {
                            this.Comm_Write_Error_Message_Text = this.Comm_Write_Error_Message_Text + ParameterAssistant.Properties.Resources.id_form3_Series_Code_Error_Message_02 + Environment.NewLine;
                            this._form1.dummy_txt = "■2.サーボの設定が異なります。\r\n";
                        }

                        // A cleared tmp_0x005D_flg adds message 03, and a cleared tmp_0x005E_flg
                        // adds message 04.
                        if (this.tmp_0x005D_flg == false)
                        {
                            this.Comm_Write_Error_Message_Text = this.Comm_Write_Error_Message_Text + ParameterAssistant.Properties.Resources.id_form3_Series_Code_Error_Message_03 + Environment.NewLine;
                            this._form1.dummy_txt = "■3.調整出力1の設定が異なります。\r\n";
                        }

                        if (this.tmp_0x005E_flg == false)
                        {
                            this.Comm_Write_Error_Message_Text = this.Comm_Write_Error_Message_Text + ParameterAssistant.Properties.Resources.id_form3_Series_Code_Error_Message_04 + Environment.NewLine;
                            this._form1.dummy_txt = "■4.調整出力2の設定が異なります。\r\n";
                        }

                        // Weight 64 (bit 6) selects the HB line and weight 32 (bit 5) the REM
                        // line. Both can appear together.
                        if ((this.Result_of_Check_Option_Value >> 6) % 2 == 1)
                        {
                            this.Comm_Write_Error_Message_Text = this.Comm_Write_Error_Message_Text + ParameterAssistant.Properties.Resources.id_form3_Series_Code_Error_Message_05_HB + Environment.NewLine;
                            this._form1.dummy_txt = "■5.ヒータ断線の設定が異なります。\r\n";
                        }

                        if ((this.Result_of_Check_Option_Value >> 5) % 2 == 1)
                        {
                            this.Comm_Write_Error_Message_Text = this.Comm_Write_Error_Message_Text + ParameterAssistant.Properties.Resources.id_form3_Series_Code_Error_Message_05_REM + Environment.NewLine;
                            this._form1.dummy_txt = "■5.リモート入力の設定が異なります。\r\n";
                        }

                        if ((this.Result_of_Check_Option_Value >> 3) % 2 == 1)
                        {
                            this.Comm_Write_Error_Message_Text = this.Comm_Write_Error_Message_Text + ParameterAssistant.Properties.Resources.id_form3_Series_Code_Error_Message_06 + Environment.NewLine;
                            this._form1.dummy_txt = "■6.アナログ出力1の設定が異なります。\r\n";
                        }

                        // Weights 256 and 16 share message 07, weights 4 and 2 share message 08,
                        // and weights 8192 and 32768 share the input-mode message. So a combined
                        // line cannot tell which of its two weights failed.
                        if ((this.Result_of_Check_Option_Value >> 8) % 2 == 1 || (this.Result_of_Check_Option_Value >> 4) % 2 == 1)
                        {
                            this.Comm_Write_Error_Message_Text = this.Comm_Write_Error_Message_Text + ParameterAssistant.Properties.Resources.id_form3_Series_Code_Error_Message_07 + Environment.NewLine;
                            this._form1.dummy_txt = "■7.アナログ出力2の設定が異なります。\r\n";
                        }

                        if ((this.Result_of_Check_Option_Value >> 2) % 2 == 1 || (this.Result_of_Check_Option_Value >> 1) % 2 == 1)
                        {
                            this.Comm_Write_Error_Message_Text = this.Comm_Write_Error_Message_Text + ParameterAssistant.Properties.Resources.id_form3_Series_Code_Error_Message_08 + Environment.NewLine;
                            this._form1.dummy_txt = "■8.DI/DOの設定が異なります。\r\n";
                        }

                        if ((this.Result_of_Check_Option_Value >> 13) % 2 == 1 || (this.Result_of_Check_Option_Value >> 15) % 2 == 1)
                        {
                            this.Comm_Write_Error_Message_Text = this.Comm_Write_Error_Message_Text + ParameterAssistant.Properties.Resources.id_form3_Input_Code_Error_Message + Environment.NewLine;
                            this._form1.dummy_txt = "■入力モードの設定が異なります。\r\n";
                        }

                        // After the dialog the port and form are closed, and the break that
                        // follows skips all the output-mode writes.
                        MessageBox.Show(this.Comm_Write_Error_Message_Text, ParameterAssistant.Properties.Resources.id__Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                        this._SerialPort.Close();
                        this._SerialPort.Dispose();
                        this.Close();
                        break;
                    }

                    //'  SR2専用出力機能をSR2形へ設定する。
                    switch (this._form1.cs01_RadioButton_SelectIndex_Input)
                    {
                        // tmp_0x070D_Text encodes the selection. Input 0 gives 0000 or 0001 for
                        // output 0 or 1, input 1 gives 0002 or 0003, input 2 gives 0004 and input
                        // 3 gives 0005. Any other combination leaves the field as it was before
                        // this method.
                        case 0:
                            switch (this._form1.cs01_RadioButton_SelectIndex_Output)
                            {
                                case 0:
                                    this.tmp_0x070D_Text = "0000"; break; //'  FP MODE V  
                                case 1:
                                    this.tmp_0x070D_Text = "0001"; break; //'  FP MODE A
                            }
                            break;
                        case 1:
                            switch (this._form1.cs01_RadioButton_SelectIndex_Output)
                            {
                                case 0:
                                    this.tmp_0x070D_Text = "0002"; break; //'  FP MODE V  
                                case 1:
                                    this.tmp_0x070D_Text = "0003"; break; //'  FP MODE A
                            }
                            break;
                        case 2:
                            this.tmp_0x070D_Text = "0004"; break; //'  FP MODE TH  
                        case 3:
                            this.tmp_0x070D_Text = "0005"; break; //'  FP MODE TC
                    }

                    //'  一旦エラーメメッセージを検出するためのDI動作を「何もしない」に切り替える。
                    Data_Address = "018C";
                    // This write sets 018C to 0001 again before the DI clearing and output-mode
                    // writes.
                    Write_Data = "0001";
                    this.Comm_Write_Operation("1", Data_Address, Write_Data);
                    while (!this.Comm_Next_Message_flg)
                    {
                    }
                    this.Comm_Next_Message_flg = false;


                    // Unlike mode 0, all ten addresses 0580..0589 are cleared here without reading
                    // Comm_Check_Message_Array and without pauses between writes.
                    for (i = 0; i < 10; i++)
                    {
                        Data_Address = (Convert.ToInt32("058" + i.ToString("X1"), 16)).ToString("X4");
                        Write_Data = "0000";
                        this.Comm_Write_Operation("1", Data_Address, Write_Data);
                        while (!this.Comm_Next_Message_flg)
                        {
                        }
                        this.Comm_Next_Message_flg = false;
                    }

                    //'  Ala [加熱軸1状態出力]
                    switch (this._form1.cs51_ProductType_Value)
                    {
                        // Types 0, 2, 4 and 5 write 0186 as in mode 0. Types 1, 3, 6 and 7 write
                        // 0800 and then 0190, and in both groups the writes with first argument 2
                        // happen only when Comm_2CH_Enable_flg is set. Type values outside 0..7
                        // skip this switch.
                        case 0:
                        case 2:
                        case 4:
                        case 5:
                            Data_Address = "0186";
                            Write_Data = "0001";
                            this.Comm_Write_Operation("1", Data_Address, Write_Data);
                            while (!this.Comm_Next_Message_flg)
                            {
                            }
                            this.Comm_Next_Message_flg = false;
                            Thread.Sleep(500);
                            if (this.Comm_2CH_Enable_flg)
                            {
                                Data_Address = "0186";
                                Write_Data = "0001";
                                this.Comm_Write_Operation("2", Data_Address, Write_Data);
                                while (!this.Comm_Next_Message_flg)
                                {
                                }
                                this.Comm_Next_Message_flg = false;
                                Thread.Sleep(500);
                            }
                            break;
                        case 1:
                        case 3:
                        case 6:
                        case 7:
                            // For types 1, 3, 6 and 7 the 0800 write comes first, with a pause,
                            // and the 0190 write follows it.
                            Data_Address = "0800";
                            Write_Data = "0001";
                            this.Comm_Write_Operation("1", Data_Address, Write_Data);
                            while (!this.Comm_Next_Message_flg)
                            {
                            }
                            this.Comm_Next_Message_flg = false;
                            Thread.Sleep(500);

                            Data_Address = "0190";
                            Write_Data = "0000";
                            this.Comm_Write_Operation("1", Data_Address, Write_Data);
                            while (!this.Comm_Next_Message_flg)
                            {
                            }
                            this.Comm_Next_Message_flg = false;

                            if (this.Comm_2CH_Enable_flg)
                            {
                                //'  Ala [加熱軸1状態出力]
                                Data_Address = "0800";
                                Write_Data = "0001";
                                this.Comm_Write_Operation("2", Data_Address, Write_Data);
                                while (!this.Comm_Next_Message_flg)
                                {
                                }
                                this.Comm_Next_Message_flg = false;
                                Thread.Sleep(500);

                                // The second write sequence repeats the same two addresses and
                                // values in the same order.
                                Data_Address = "0190";
                                Write_Data = "0000";
                                this.Comm_Write_Operation("2", Data_Address, Write_Data);
                                while (!this.Comm_Next_Message_flg)
                                {
                                }
                                this.Comm_Next_Message_flg = false;
                            }
                            break;
                    }


                    //'  出力モード変更対応（初期値から変更なし）
                    if ((tmp_0x0060_Text == tmp_0x070D_Text) || (tmp_0x0060_Text == "0000" && tmp_0x070D_Text == "0001") ||
                        (tmp_0x0060_Text == "0001" && tmp_0x070D_Text == "0000") || (tmp_0x0060_Text == "0002" && tmp_0x070D_Text == "0003") ||
                        (tmp_0x0060_Text == "0003" && tmp_0x070D_Text == "0002"))
                    {
                        // The mode read from the controller (tmp_0x0060_Text) counts as unchanged
                        // when it equals the selection, or when the two differ only within the
                        // pairs 0000/0001 or 0002/0003. For example, 0000 read with 0001 selected
                        // takes this path, while 0000 read with 0002 selected takes the other.
                        Thread.Sleep(500);

                        // Only pair codes write 0614: 0000 or 0002 writes 0000, and 0001 or 0003
                        // writes 0001. Selections 0004 and 0005 reach this path only when they
                        // equal the read text, and they write nothing to 0614.
                        switch (tmp_0x070D_Text)
                        {
                            case "0000":
                            case "0002":
                                Data_Address = "0614";
                                Write_Data = "0000";
                                this.Comm_Write_Operation("1", Data_Address, Write_Data);
                                while (!this.Comm_Next_Message_flg)
                                {
                                }
                                this.Comm_Next_Message_flg = false;
                                break;
                            case "0001":
                            case "0003":
                                Data_Address = "0614";
                                Write_Data = "0001";
                                this.Comm_Write_Operation("1", Data_Address, Write_Data);
                                while (!this.Comm_Next_Message_flg)
                                {
                                }
                                this.Comm_Next_Message_flg = false;
                                break;
                        }

                        // The step number, completion flag and Retry_0D_Counter are reset and the
                        // timer restarted before _BackgroundWorker[4] starts.
                        // Waiting_for_Change_IO_Mode_Timer is not started on this path.
                        this.Comm_Step_Number = 1;
                        this.Comm_Complete_flg = false;
                        this.Retry_0D_Counter = 0;

                        this._Time_Out_Timer.Enabled = false;
                        this._Time_Out_Timer.Enabled = true;
                        this._BackgroundWorker[4].RunWorkerAsync();
                    }
                    else
                    //'  出力モード変更対応
                    {
                        //'  タイマーストップ
                        this._Time_Out_Timer.Enabled = false;

                        //'  反映確認
                        Data_Address = "0999";
                        // On a real mode change the timeout timer is stopped first, then 0999 is
                        // set to 0001 before 070D receives the new mode.
                        Write_Data = "0001";
                        this.Comm_Write_Operation("1", Data_Address, Write_Data);

                        while (!this.Comm_Next_Message_flg)
                        {
                        }

                        this.Comm_Next_Message_flg = false;

                        //'  出力モード変更対応
                        Data_Address = "070D";

                        // 0001 is written as 0000 and 0003 as 0002, so each pair is written as its
                        // even code. 0000, 0002, 0004 and 0005 are written as they are.
                        switch (tmp_0x070D_Text)
                        {
                            case "0001":
                                Write_Data = "0000";
                                this.Comm_Write_Operation("1", Data_Address, Write_Data);
                                while (!this.Comm_Next_Message_flg)
                                {
                                }
                                this.Comm_Next_Message_flg = false;
                                break;
                            case "0003":
                                Write_Data = "0002";
                                this.Comm_Write_Operation("1", Data_Address, Write_Data);
                                while (!this.Comm_Next_Message_flg)
                                {
                                }
                                this.Comm_Next_Message_flg = false;
                                break;
                            default:
                                Write_Data = tmp_0x070D_Text;
                                this.Comm_Write_Operation("1", Data_Address, Write_Data);
                                while (!this.Comm_Next_Message_flg)
                                {
                                }
                                this.Comm_Next_Message_flg = false;
                                break;
                        }

                        // After a 2 s pause, Result_of_Restart_Controller_Checked_flg is cleared
                        // and Waiting_for_Change_IO_Mode_Timer is enabled. The sequence then
                        // continues from that timer rather than from a background worker started
                        // here.
                        Thread.Sleep(2000);
                        this.Result_of_Restart_Controller_Checked_flg = false;
                        this.Waiting_for_Change_IO_Mode_Timer.Enabled = true;
                    }

                    break;
            }


        }
    }
}
