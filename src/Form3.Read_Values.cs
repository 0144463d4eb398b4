/*
 * Turns the register words left by a completed read back into Form1's parameter fields.
 * Set_Comm_Read_Value_to_Form1 walks the address map section by section and passes program types
 * on to Set_Comm_Read_Value_to_Form1_Program. Each register goes through Comm_Read_Value (signed
 * hex) or Comm_Read_Decimal (four decimal digits); both return false when the text is absent or
 * malformed, so the field keeps its earlier value. Order matters: the input range comes before the
 * unit and polyline that test it, each EV-DO's channel comes before the registers read on that
 * channel, and the pattern and step numbers are set before each read of the shared pattern and
 * step addresses.
 */
using System;
using System.Globalization;

namespace ParameterAssistant
{
    public partial class Form3 : System.Windows.Forms.Form
    {
        /// <summary>
        /// The step after a completed read (worker 3): puts what the controller holds into
        /// Form1's parameters, each register back into the value worker 4 (Form3.5) writes it
        /// from, with the same conversions turned round. The words come from the copy the reply
        /// handler keeps of every register read (Comm_Tmp_Param_Access); a register that was not
        /// read leaves its value as Initialize_Parameter set it in the model check. The product
        /// code, the input/output selection and the step counts are already set by then.
        /// </summary>
        private void Set_Comm_Read_Value_to_Form1()
        {
            // The input selection index decides the channel count. Index 0 or 1 gives one channel
            // and 2 or more gives two, so the per-channel loops below run for c = 0 only, or for c
            // = 0 and 1, addressing channel "1" or "2".
            int ch_Number = (this._form1.cs01_RadioButton_SelectIndex_Input > 1) ? 2 : 1;
            // Product types 0, 2, 4 and 5 count as control types. They read the SV table, control,
            // AT and remote SV registers. Every other type reads the FIX setting value instead and
            // finishes with the program part at the end.
            bool control_Type = (this._form1.cs51_ProductType_Value == 0) || (this._form1.cs51_ProductType_Value == 2) ||
                                (this._form1.cs51_ProductType_Value == 4) || (this._form1.cs51_ProductType_Value == 5);
            // Shared by every read. Comm_Read_Value sets it to 0 on failure, so it is used only
            // inside the branch of a successful read.
            int value;

            //============================================================
            // [CS-02][CS-03] Input range, unit, PV settings (the range first: the unit and polyline
            // conversions look at it)
            //============================================================
            for (int c = 0; c < ch_Number; c++)
            {
                // This is the channel address text for Comm_Tmp_Param_Access: c = 0 gives "1" and
                // c = 1 gives "2".
                string ch = (c + 1).ToString();

                if (this.Comm_Read_Value(ch, 0x0705, out value))
                {
                    // Example: code 35 on a type 1 unit falls in 31..58 and gives index 23. A code
                    // the conversion does not know returns -1, and the check below then leaves the
                    // earlier selection in place.
                    int range_Index = this.Convert_Comm_Read_Value_to_cs03_InputRange(value);
                    if (range_Index >= 0)
                    {
                        this._form1.cs03_Sub_UNIT_RANGE[c].ComboBox_SelectIndex_InputRange = range_Index;
                    }
                }

                if (this.Comm_Read_Value(ch, 0x0704, out value))
                {
                    // Below range 71 the unit is deg.C or deg.F; from 71 up also % and None.
                    string[] unit_List = this.Is_Range_71_or_above(c) ? new string[] { "deg.C", "deg.F", "%", "None" } : new string[] { "deg.C", "deg.F" };
                    // Is_Range_71_or_above reads the range selection stored just above, which is
                    // why 0705 is read first. A value outside the list is ignored: 2 (the third
                    // entry) is accepted only when the range is 71 or above.
                    if ((value >= 0) && (value < unit_List.Length))
                    {
                        this._form1.cs03_Sub_UNIT_RANGE[c].ComboBox_Text_UnitType = unit_List[value];
                        // Update_Unit_Text is called only when a unit from the list was actually
                        // stored.
                        this._form1.Update_Unit_Text(c);
                    }
                }

                // The && skips the slope register entirely for ranges below 71, leaving
                // TextBox_Value_PV_Slope as it was.
                if (this.Is_Range_71_or_above(c) && this.Comm_Read_Value(ch, 0x0700, out value))
                {
                    this._form1.cs03_Sub_UNIT_RANGE[c].TextBox_Value_PV_Slope = value;
                }
                if (this.Comm_Read_Value(ch, 0x0701, out value))
                {
                    this._form1.cs03_Sub_UNIT_RANGE[c].TextBox_Value_PV_Bias = value;
                }
                if (this.Comm_Read_Value(ch, 0x0702, out value))
                {
                    this._form1.cs03_Sub_UNIT_RANGE[c].TextBox_Value_PV_Filter = value;
                }
                if (this.Comm_Read_Value(ch, 0x0706, out value))
                {
                    this._form1.cs03_Sub_UNIT_RANGE[c].ComboBox_SelectIndex_CJ = value;
                }

                // Polyline: 0736 is the mode, 0720..0735 the points (even addresses 0..10, odd 11..21)
                if (this.Comm_Read_Value(ch, 0x0736, out value))
                {
                    // The mode text is stored for any value read. The 22 point values are read
                    // only when the mode word is nonzero, so mode 0 keeps the earlier points.
                    this._form1.cs03_Sub_UNIT_RANGE[c].ComboBox_Text_Polyline_Mode = this.Convert_Comm_Read_Value_to_cs03_Polyline_Mode(value, c);
                    if (value > 0)
                    {
                        for (int i = 0; i < 11; i++)
                        {
                            // Example: i = 3 reads 0x0726 into Polyline[3] and 0x0727 into
                            // Polyline[14]. The last pass, i = 10, reads 0x0734 and 0x0735.
                            if (this.Comm_Read_Value(ch, 0x0720 + (i * 2), out value))
                            {
                                this._form1.cs03_Sub_UNIT_RANGE[c].TextBox_Value_Polyline[i] = value;
                            }
                            if (this.Comm_Read_Value(ch, 0x0721 + (i * 2), out value))
                            {
                                this._form1.cs03_Sub_UNIT_RANGE[c].TextBox_Value_Polyline[11 + i] = value;
                            }
                        }
                    }
                }
                // Low cut and register 0738 are read whatever the polyline mode is.
                if (this.Comm_Read_Value(ch, 0x0737, out value))
                {
                    this._form1.cs03_Sub_UNIT_RANGE[c].TextBox_Value_Low_Cut = value;
                }
                if (this.Comm_Read_Value(ch, 0x0738, out value))
                {
                    this._form1.cs03_Sub_UNIT_RANGE[c].ComboBox_SelectIndex_Kaiping_Function = value;
                }
            }

            // Input 2 (read only for two inputs, one loop)
            if (this.Comm_Read_Value("1", 0x070E, out value))
            {
                // These five registers are always read on channel "1" and stored in slot 0,
                // whatever ch_Number is.
                this._form1.cs02_Unit_Range[0].ComboBox_SelectIndex_PV_Mode = value;
            }
            if (this.Comm_Read_Value("1", 0x070F, out value))
            {
                this._form1.cs02_Unit_Range[0].ComboBox_SelectIndex_Scale_Over = value;
            }
            if (this.Comm_Read_Value("1", 0x0714, out value))
            {
                this._form1.cs02_Unit_Range[0].TextBox_Value_Input2_PV_Slope = value;
            }
            if (this.Comm_Read_Value("1", 0x0715, out value))
            {
                this._form1.cs02_Unit_Range[0].TextBox_Value_Input2_PV_Bias = value;
            }
            if (this.Comm_Read_Value("1", 0x0716, out value))
            {
                this._form1.cs02_Unit_Range[0].TextBox_Value_Input2_PV_Filter = value;
            }

            //============================================================
            // [CS-09] Servo (MS only)
            //============================================================
            if (this._form1.cs01_ComboBox_Text_ProductCode[0] == "MS")
            {
                // The servo registers all sit on channel "1". Register 0659 is stored in a cs10
                // field even though it is read in this section.
                if (this.Comm_Read_Value("1", 0x064F, out value))
                {
                    this._form1.cs09_TextBox_Value_Servo_Motor_Operating_Time = value;
                }
                if (this.Comm_Read_Value("1", 0x0651, out value))
                {
                    this._form1.cs09_ComboBox_SelectIndex_Servo_FB_POT = value;
                }
                if (this.Comm_Read_Value("1", 0x0652, out value))
                {
                    this._form1.cs09_TextBox_Value_Servo_Dead_Band = value;
                }
                if (this.Comm_Read_Value("1", 0x0654, out value))
                {
                    this._form1.cs09_ComboBox_Selectindex_Servo_Boot = value;
                }
                if (this.Comm_Read_Value("1", 0x0659, out value))
                {
                    this._form1.cs10_ComboBox_SelectIndex_Servo_POT_ERR = value;
                }
                // Seven preset values, from 0x066A through 0x0670, go to preset indexes 0..6.
                for (int i = 0; i < 7; i++)
                {
                    if (this.Comm_Read_Value("1", 0x066A + i, out value))
                    {
                        this._form1.cs09_TextBox_Value_Servo_Preset_Value[i] = value;
                    }
                }
            }

            //============================================================
            // [CS-04] SV limits, SV or FIX setting value, control, remote SV, cascade; [CS-05] AT
            //============================================================
            for (int c = 0; c < ch_Number; c++)
            {
                string ch = (c + 1).ToString();

                if (this.Comm_Read_Value(ch, 0x030A, out value))
                {
                    this._form1.cs04_SV_Limit[c].TextBox_Value_Min = value;
                }
                if (this.Comm_Read_Value(ch, 0x030B, out value))
                {
                    this._form1.cs04_SV_Limit[c].TextBox_Value_Max = value;
                }

                // Control types read ten SV words, 0x0300..0x0309, per channel, plus the control
                // and AT registers. For example, c = 1 and i = 3 reads 0x0303 on channel "2".
                if (control_Type)
                {
                    // SV1..SV10 of CH1 are SV[0..9], those of CH2 SV[10..19].
                    for (int i = 0; i < 10; i++)
                    {
                        if (this.Comm_Read_Value(ch, 0x0300 + i, out value))
                        {
                            this._form1.cs04_TextBox_Value_SV[(c * 10) + i] = value;
                        }
                    }
                    if (this.Comm_Read_Value(ch, 0x030C, out value))
                    {
                        this._form1.cs04_Control[c].TextBox_Value_Up = value;
                    }
                    if (this.Comm_Read_Value(ch, 0x030D, out value))
                    {
                        this._form1.cs04_Control[c].TextBox_Value_Down = value;
                    }
                    if (this.Comm_Read_Value(ch, 0x030E, out value))
                    {
                        this._form1.cs04_Control[c].ComboBox_SelectIndex_Unit = value;
                    }
                    if (this.Comm_Read_Value(ch, 0x030F, out value))
                    {
                        this._form1.cs04_Control[c].ComboBox_SelectIndex_Ratio = value;
                    }
                    if (this.Comm_Read_Value(ch, 0x032E, out value))
                    {
                        this._form1.cs05_AutoTuning[c].ComboBox_SelectIndex_TuningMode = value;
                    }
                    if (this.Comm_Read_Value(ch, 0x032F, out value))
                    {
                        this._form1.cs05_AutoTuning[c].TextBox_Value_Hunting_Width = value;
                    }
                }
                else if (this.Comm_Read_Value(ch, 0x0300, out value))
                {
                    // For non-control types 0x0300 is the FIX mode setting value rather than SV1.
                    // It is the only one of these registers read for them.
                    this._form1.cs12_Sub_FIX_MODE[c].TextBox_Value_Setting_Value = value;
                }

                // The AT point is read for every product type, control or not.
                if (this.Comm_Read_Value(ch, 0x0610, out value))
                {
                    this._form1.cs05_AutoTuning[c].TextBox_Value_AT_Point = value;
                }
            }

            if (control_Type)
            {
                // Remote SV: addresses and array indexes do not run in parallel (as in Form3.5)
                if (this.Comm_Read_Value("1", 0x031F, out value))
                {
                    // Six values (indexes 0..5) and four selections (indexes 0..3) are read, all
                    // on channel "1".
                    this._form1.cs04_TextBox_Value_RemoteSV[0] = value;
                }
                if (this.Comm_Read_Value("1", 0x0316, out value))
                {
                    this._form1.cs04_TextBox_Value_RemoteSV[1] = value;
                }
                if (this.Comm_Read_Value("1", 0x0317, out value))
                {
                    this._form1.cs04_TextBox_Value_RemoteSV[2] = value;
                }
                if (this.Comm_Read_Value("1", 0x0314, out value))
                {
                    this._form1.cs04_TextBox_Value_RemoteSV[3] = value;
                }
                if (this.Comm_Read_Value("1", 0x0315, out value))
                {
                    this._form1.cs04_TextBox_Value_RemoteSV[4] = value;
                }
                if (this.Comm_Read_Value("1", 0x0323, out value))
                {
                    this._form1.cs04_TextBox_Value_RemoteSV[5] = value;
                }
                if (this.Comm_Read_Value("1", 0x0318, out value))
                {
                    this._form1.cs04_ComboBox_SelectIndex_RemoteSV[0] = value;
                }
                if (this.Comm_Read_Value("1", 0x031A, out value))
                {
                    this._form1.cs04_ComboBox_SelectIndex_RemoteSV[1] = value;
                }
                if (this.Comm_Read_Value("1", 0x0319, out value))
                {
                    // 0319 is stored one lower than read, so a register value of 1 selects index
                    // 0. A read of 0 would store -1.
                    this._form1.cs04_ComboBox_SelectIndex_RemoteSV[2] = value - 1;
                }
                if (this.Comm_Read_Value("1", 0x0322, out value))
                {
                    this._form1.cs04_ComboBox_SelectIndex_RemoteSV[3] = value;
                }

                // Cascade (written when 0060 is 0004)
                if (this.tmp_0x0060_Text == "0004")
                {
                    // tmp_0x0060_Text is compared as four-character text, so it must equal "0004"
                    // exactly. Any other text skips all three cascade registers.
                    if (this.Comm_Read_Value("1", 0x0329, out value))
                    {
                        this._form1.cs02_TextBox_Value_Cascade_Option[0] = value;
                    }
                    if (this.Comm_Read_Value("1", 0x032A, out value))
                    {
                        this._form1.cs02_TextBox_Value_Cascade_Option[1] = value;
                    }
                    if (this.Comm_Read_Value("1", 0x032C, out value))
                    {
                        this._form1.cs02_TextBox_Value_Cascade_Option[2] = value;
                    }
                }
            }

            //============================================================
            // [CS-07] Event logic (0380..0397), timer/counter (0398..039F)
            //============================================================
            for (int i = 0; i < 6; i++)
            {
                // The six logic events take four addresses each. For example, i = 2 starts at
                // 0x0388 and reads 0x0388..0x038A; the fourth address of each block is not read
                // here.
                int base_Address = 0x0380 + (i * 4);

                // High byte: gate, low byte: source
                if (this.Comm_Read_Value("1", base_Address, out value))
                {
                    // Example: word 0x0305 gives Gate1 3 and the source text for code 5.
                    this._form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Gate1 = (value >> 8) & 0xFF;
                    this._form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_SRC1 = this.Convert_Comm_Read_Value_to_cs07_SRC_1_2(value & 0xFF);
                }
                if (this.Comm_Read_Value("1", base_Address + 1, out value))
                {
                    this._form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Gate2 = (value >> 8) & 0xFF;
                    this._form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_SRC2 = this.Convert_Comm_Read_Value_to_cs07_SRC_1_2(value & 0xFF);
                }
                if (this.Comm_Read_Value("1", base_Address + 2, out value))
                {
                    this._form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_CalcMode = value;
                }
            }
            for (int i = 0; i < 2; i++)
            {
                // The two timer/counter entries start at 0x0398 and 0x039C and fill EVENT_DO slots
                // 6 and 7. Address base + 1 is not read.
                int base_Address = 0x0398 + (i * 4);

                if (this.Comm_Read_Value("1", base_Address, out value))
                {
                    // Here the whole word, not just its low byte, is converted to the source text.
                    this._form1.cs07_Sub_EVENT_DO[i + 6].ComboBox_Text_SRC = this.Convert_Comm_Read_Value_to_cs07_SRC_1_2(value);
                }
                if (this.Comm_Read_Value("1", base_Address + 2, out value))
                {
                    this._form1.cs07_Sub_EVENT_DO[i + 6].ComboBox_SelectIndex_Mode = value;
                }
                if (this.Comm_Read_Value("1", base_Address + 3, out value))
                {
                    this._form1.cs07_Sub_EVENT_DO[i + 6].TextBox_Value_Timer_or_Counter = value;
                }
            }

            //============================================================
            // [CS-06] PID (0400.. the CH1 side of each PID, 0460.. the CH2 side; both on channel 1)
            //============================================================
            for (int i = 0; i < 10; i++)
            {
                for (int c = 0; c < 2; c++)
                {
                    // Each of the ten PIDs has eight words per side. For example, i = 2 and c = 1
                    // reads 0x0470 through 0x0477. Both sides are read on channel "1", even for a
                    // one-channel unit.
                    int base_Address = ((c == 0) ? 0x0400 : 0x0460) + (i * 8);

                    if (this.Comm_Read_Value("1", base_Address, out value))
                    {
                        this._form1.cs06_Sub_PID[i].TextBox_Value_P[c] = value;
                    }
                    if (this.Comm_Read_Value("1", base_Address + 1, out value))
                    {
                        this._form1.cs06_Sub_PID[i].TextBox_Value_I[c] = value;
                    }
                    if (this.Comm_Read_Value("1", base_Address + 2, out value))
                    {
                        this._form1.cs06_Sub_PID[i].TextBox_Value_D[c] = value;
                    }
                    if (this.Comm_Read_Value("1", base_Address + 3, out value))
                    {
                        // +3 is the manual reset; on the CH2 side of a one-input unit the dead band.
                        if ((c == 1) && (this._form1.cs01_RadioButton_SelectIndex_Input <= 1))
                        {
                            // The tests run in this order, so the dead band takes the second
                            // side's +3 word on a one-input unit. Otherwise an input index below 2
                            // with output index 1 chooses the 2-out-1-loop array, and everything
                            // else goes to the other array.
                            this._form1.cs06_Sub_PID[i].TextBox_Value_DeadBand = value;
                        }
                        else if ((this._form1.cs01_RadioButton_SelectIndex_Input < 2) && (this._form1.cs01_RadioButton_SelectIndex_Output == 1))
                        {
                            this._form1.cs06_Sub_PID[i].TextBox_Value_ManualReset_with_2out_1loop[c] = value;
                        }
                        else
                        {
                            this._form1.cs06_Sub_PID[i].TextBox_Value_ManualReset_without_2out_1loop[c] = value;
                        }
                    }
                    if (this.Comm_Read_Value("1", base_Address + 4, out value))
                    {
                        this._form1.cs06_Sub_PID[i].TextBox_Value_OperatingGap[c] = value;
                    }
                    if (this.Comm_Read_Value("1", base_Address + 5, out value))
                    {
                        this._form1.cs06_Sub_PID[i].TextBox_Value_Min_OutLimiter[c] = value;
                    }
                    if (this.Comm_Read_Value("1", base_Address + 6, out value))
                    {
                        this._form1.cs06_Sub_PID[i].TextBox_Value_Max_OutLimiter[c] = value;
                    }
                    if (this.Comm_Read_Value("1", base_Address + 7, out value))
                    {
                        this._form1.cs06_Sub_PID[i].TextBox_Value_TargetFunction[c] = value;
                    }
                }
            }

            //============================================================
            // [CS-05] Zone PID (04C0.. CH1, 04CC.. CH2), DF mode
            //============================================================
            for (int c = 0; c < 2; c++)
            {
                // CH1 zone words are 0x04C0..0x04CB and CH2 words are 0x04CC..0x04D7. The first
                // ten are zones stored at (c * 10) + i, +10 is the hysteresis and +11 the PID
                // selection.
                int base_Address = (c == 0) ? 0x04C0 : 0x04CC;

                for (int i = 0; i < 10; i++)
                {
                    if (this.Comm_Read_Value("1", base_Address + i, out value))
                    {
                        this._form1.cs05_TextBox_Value_Zone[(c * 10) + i] = value;
                    }
                }
                if (this.Comm_Read_Value("1", base_Address + 10, out value))
                {
                    this._form1.cs05_ZonePID[c].TextBox_Value_HYS = value;
                }
                if (this.Comm_Read_Value("1", base_Address + 11, out value))
                {
                    this._form1.cs05_ZonePID[c].ComboBox_SelectIndex_PID = value;
                }
                // Unlike the zone words, DF mode is read on the channel's own address, and it is
                // read for both channels regardless of ch_Number.
                if (this.Comm_Read_Value((c + 1).ToString(), 0x04DF, out value))
                {
                    this._form1.cs05_ComboBox_SelectIndex_DF_Mode[c] = value;
                }
            }

            //============================================================
            // [CS-07] EV-DO1..16 (0500 + 8 x i): +0 on channel 1, +1..+6 on the channel it is assigned to
            //============================================================
            switch (this._form1.cs01_ComboBox_Text_ProductCode[6])
            {
                // Product code character 6 fixes how many EV-DOs and DIs are read; any other text
                // leaves Max_EV_DO_Number and Max_DI_Number as they were. These counts also bound
                // the loops in Set_Comm_Read_Value_to_Form1_Program, so they must be set before
                // that method runs.
                case "0":
                    this.Max_EV_DO_Number = 8;
                    this.Max_DI_Number = 4;
                    break;
                case "1":
                    this.Max_EV_DO_Number = 12;
                    this.Max_DI_Number = 10;
                    break;
                case "2":
                    this.Max_EV_DO_Number = 16;
                    this.Max_DI_Number = 10;
                    break;
            }

            for (int i = 0; i < this.Max_EV_DO_Number; i++)
            {
                // EV-DO i occupies eight words from 0x0500 + 8 * i. For example, i = 15, the last
                // of sixteen, starts at 0x0578.
                int base_Address = 0x0500 + (i * 8);

                // Without the +0 word the EV-DO's channel is unknown, so the whole entry is
                // skipped and its other six words are never looked at.
                if (!this.Comm_Read_Value("1", base_Address, out value))
                {
                    continue;
                }
                // High byte: output channel, low byte: operation mode
                this._form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel = (value >> 8) & 0xFF;
                // Example: word 0x0104 sets channel index 1 and converts mode code 4, together
                // with the EV-DO's index i.
                this._form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode = this.Convert_Comm_Read_Value_to_cs07_OperationMode(value & 0xFF, i);

                // The channel index just stored picks the address used for +1..+6. For example,
                // index 1 reads them on channel "2".
                string ch = (this._form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel + 1).ToString();

                // The operation point (+1) and the standby event (+6) are read only for control
                // types; +2..+5 are read for all types.
                if (control_Type && this.Comm_Read_Value(ch, base_Address + 1, out value))
                {
                    this._form1.cs07_Sub_EVENT_DO[i].TextBox_Value_OperationPoint = value;
                }
                if (this.Comm_Read_Value(ch, base_Address + 2, out value))
                {
                    this._form1.cs07_Sub_EVENT_DO[i].TextBox_Value_OperatingGap = value;
                }
                if (this.Comm_Read_Value(ch, base_Address + 3, out value))
                {
                    this._form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_WaitOperation = value;
                }
                if (this.Comm_Read_Value(ch, base_Address + 4, out value))
                {
                    this._form1.cs07_Sub_EVENT_DO[i].TextBox_Value_DelayTime = value;
                }
                if (this.Comm_Read_Value(ch, base_Address + 5, out value))
                {
                    this._form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_OutputCharacteristics = value;
                }
                if (control_Type && this.Comm_Read_Value(ch, base_Address + 6, out value))
                {
                    this._form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Standby_Event = value;
                }
            }

            //============================================================
            // [CS-08] DI modes (0580..0589 as the model check read them: high byte channel, low byte
            // mode)
            //============================================================
            for (int i = 0; i < this.Max_DI_Number; i++)
            {
                int di_Word;
                // DI settings are not taken from the register copy but parsed from the model-check
                // message, four hex characters per DI with DI i at offset i * 4. Example: i = 2
                // takes characters 8..11, and "0103" gives CH code 1 and mode code 3. Text that is
                // not hex leaves that DI unchanged.
                if (int.TryParse(this._form1.Get_SubString(this.Comm_Check_Message_Array[this.array_num_DI_Mode], i * 4, 4), NumberStyles.HexNumber, null, out di_Word))
                {
                    this._form1.cs08_ComboBox_Text_CH[i] = this.Convert_Comm_Read_Value_to_cs08_DI_CH((di_Word >> 8) & 0xFF);
                    // The mode conversion also receives the DI index i.
                    this._form1.cs08_ComboBox_Text_DI_Mode[i] = this.Convert_Comm_Read_Value_to_cs08_DI_MODE(di_Word & 0xFF, i);
                }
            }

            // HB, HL alarms
            if (this.Comm_Read_Value("1", 0x0590, out value))
            {
                this._form1.cs08_TextBox_Value_HB_Alarm = value;
            }
            if (this.Comm_Read_Value("1", 0x0591, out value))
            {
                this._form1.cs08_TextBox_Value_HL_Alarm = value;
            }
            if (this.Comm_Read_Value("1", 0x0592, out value))
            {
                this._form1.cs08_ComboBox_SelectIndex_HB_Mode = value;
            }
            if (this.Comm_Read_Value("1", 0x0597, out value))
            {
                this._form1.cs08_ComboBox_SelectIndex_Select_Output_Number = value;
            }

            // Analog outputs 1 and 2 (05A0.., 05A4..)
            for (int c = 0; c < 2; c++)
            {
                // Output 1 uses 0x05A0..0x05A2 and output 2 uses 0x05A4..0x05A6.
                int base_Address = 0x05A0 + (c * 4);
                string kind_Text;

                // The kind text is converted only after a successful read, and an empty conversion
                // result is not stored, so the earlier kind is kept.
                if (this.Comm_Read_Value("1", base_Address, out value) && ((kind_Text = this.Convert_Comm_Read_Value_to_cs08_Kind_of_Output(value)) != ""))
                {
                    this._form1.cs08_Analog_Output[c].ComboBox_Text_Kind_Of_Output = kind_Text;
                }
                if (this.Comm_Read_Value("1", base_Address + 1, out value))
                {
                    this._form1.cs08_Analog_Output[c].TextBox_Value_Lower_Limit_Output = value;
                }
                if (this.Comm_Read_Value("1", base_Address + 2, out value))
                {
                    this._form1.cs08_Analog_Output[c].TextBox_Value_Upper_Limit_Output = value;
                }
            }

            // Communication
            if (this.Comm_Read_Value("1", 0x05B0, out value))
            {
                this._form1.cs08_ComboBox_SelectIndex_COM_Memory_Mode = value;
            }
            if (this.Comm_Read_Value("1", 0x05B1, out value))
            {
                this._form1.cs08_ComboBox_SelectIndex_Kind_of_COM_Mode = value;
            }

            //============================================================
            // [CS-10] Control output, [CS-11] lock
            //============================================================
            if (this.Comm_Read_Value("1", 0x0600, out value))
            {
                // On an MS unit 0x0600 belongs to the servo output characteristic; on any other
                // unit it belongs to output 1's characteristic.
                if (this._form1.cs01_ComboBox_Text_ProductCode[0] != "MS")
                {
                    this._form1.cs10_CTRL_OUTPUT[0].ComboBox_SelectIndex_Output_Characteristics = value;
                }
                else
                {
                    this._form1.cs10_ComboBox_SelectIndex_Servo_Output_Characteristics = value;
                }
            }
            if (this.Comm_Read_Value("1", 0x0601, out value))
            {
                // The cycle time is stored only when product code character 1 is "Y" or "P"; any
                // other text drops the value read. Output 2 below matches "Y-" and "P-" the same
                // way.
                switch (this._form1.cs01_ComboBox_Text_ProductCode[1])
                {
                    case "Y":
                        this._form1.cs10_CTRL_OUTPUT[0].TextBox_Value_Proportional_Cycle_Time_Y = value;
                        break;
                    case "P":
                        this._form1.cs10_CTRL_OUTPUT[0].TextBox_Value_Proportional_Cycle_Time_P = value;
                        break;
                }
            }
            if (this.Comm_Read_Value("1", 0x0604, out value))
            {
                switch (this._form1.cs01_ComboBox_Text_ProductCode[2])
                {
                    case "Y-":
                        this._form1.cs10_CTRL_OUTPUT[1].TextBox_Value_Proportional_Cycle_Time_Y = value;
                        break;
                    case "P-":
                        this._form1.cs10_CTRL_OUTPUT[1].TextBox_Value_Proportional_Cycle_Time_P = value;
                        break;
                }
            }
            if (this.Comm_Read_Value("1", 0x0607, out value))
            {
                this._form1.cs10_CTRL_OUTPUT[1].ComboBox_SelectIndex_Output_Characteristics = value;
            }
            if (this.Comm_Read_Value("1", 0x0608, out value))
            {
                this._form1.cs10_CTRL_OUTPUT[0].TextBox_Value_Rate_Of_Change_Limiter = value;
            }
            if (this.Comm_Read_Value("1", 0x0609, out value))
            {
                this._form1.cs10_CTRL_OUTPUT[1].TextBox_Value_Rate_Of_Change_Limiter = value;
            }
            if (this.Comm_Read_Value("1", 0x0611, out value))
            {
                this._form1.cs11_LOCK[0].ComboBox_SelectIndex_Key_Lock = value;
            }

            // Standby and error outputs: on MS they are other values, chosen by the FB setting
            if (this._form1.cs01_ComboBox_Text_ProductCode[0] != "MS")
            {
                // Non-MS units read standby preset and error output for both outputs: 0619/061A
                // for output 1 and 061D/061E for output 2.
                if (this.Comm_Read_Value("1", 0x0619, out value))
                {
                    this._form1.cs10_CTRL_OUTPUT[0].TextBox_Value_Standby_Preset = value;
                }
                if (this.Comm_Read_Value("1", 0x061A, out value))
                {
                    this._form1.cs10_CTRL_OUTPUT[0].TextBox_Value_Error_Output = value;
                }
                if (this.Comm_Read_Value("1", 0x061D, out value))
                {
                    this._form1.cs10_CTRL_OUTPUT[1].TextBox_Value_Standby_Preset = value;
                }
                if (this.Comm_Read_Value("1", 0x061E, out value))
                {
                    this._form1.cs10_CTRL_OUTPUT[1].TextBox_Value_Error_Output = value;
                }
            }
            else if (this._form1.cs09_ComboBox_SelectIndex_Servo_FB_POT == 0)
            {
                // On MS, 0619 and 061A go to servo selections chosen by the FB POT setting read in
                // the servo section. A setting other than 0 or 1 reads neither, and 061D/061E are
                // never read on MS.
                if (this.Comm_Read_Value("1", 0x0619, out value))
                {
                    this._form1.cs10_ComboBox_SelectIndex_Servo_Standby_Preset_FB_off = value;
                }
                if (this.Comm_Read_Value("1", 0x061A, out value))
                {
                    this._form1.cs10_ComboBox_SelectIndex_Servo_Error_Output_FB_off = value;
                }
            }
            else if (this._form1.cs09_ComboBox_SelectIndex_Servo_FB_POT == 1)
            {
                if (this.Comm_Read_Value("1", 0x0619, out value))
                {
                    this._form1.cs10_ComboBox_SelectIndex_Servo_Standby_Preset_FB_on = value;
                }
                if (this.Comm_Read_Value("1", 0x061A, out value))
                {
                    this._form1.cs10_ComboBox_SelectIndex_Servo_Error_Output_FB_on = value;
                }
            }

            //============================================================
            // [CS-12][CS-14][CS-15] Program types (patterns)
            //============================================================
            if (!control_Type)
            {
                // Program types finish here, after the EV-DO channels and counts this part depends
                // on have been set.
                this.Set_Comm_Read_Value_to_Form1_Program();
            }
        }

        /// <summary>
        /// The program-type part of Set_Comm_Read_Value_to_Form1: FIX mode, the channel settings,
        /// and every pattern and step worker 3 read, channel 2's patterns following channel 1's in
        /// cs15_Sub_PTN as worker 3 and worker 4 place them.
        /// </summary>
        private void Set_Comm_Read_Value_to_Form1_Program()
        {
            // Unlike the control part, the channel count here follows Comm_2CH_Enable_flg, not the
            // input selection.
            int ch_Number = this.Comm_2CH_Enable_flg ? 2 : 1;
            int value;

            // Channel settings are read on each channel's own address: "1", then "2" when two
            // channels are enabled.
            for (int c = 0; c < ch_Number; c++)
            {
                string ch = (c + 1).ToString();

                if (this.Comm_Read_Value(ch, 0x071E, out value))
                {
                    this._form1.cs08_RUN_RST[c].ComboBox_SelectIndex_RUN_RST_DI_Mode = value;
                }
                if (this.Comm_Read_Value(ch, 0x0800, out value))
                {
                    this._form1.cs12_Sub_FIX_MODE[c].ComboBox_SelectIndex_FIX_Mode = value;
                }
                if (this.Comm_Read_Value(ch, 0x0802, out value))
                {
                    // The start pattern is stored one lower than read, so pattern 1 becomes index
                    // 0.
                    this._form1.cs14_Sub_CH[c].ComboBox_SelectIndex_Start_Pattern = value - 1;
                }
                if (this.Comm_Read_Value(ch, 0x0805, out value))
                {
                    // 0805 is the first entry, taken as a whole word; the ten words after it hold
                    // entries 1..20.
                    this._form1.cs14_Sub_CH[c].TextBox_Value_Pattern[0] = value;
                }
                // 0806..080F: two entries a word (high byte the odd one, low byte the even one)
                for (int i = 0; i < 10; i++)
                {
                    if (this.Comm_Read_Value(ch, 0x0806 + i, out value))
                    {
                        // Example: i = 0 reading 0x0203 stores entry 1 = 2 and entry 2 = 3. The
                        // last pass, i = 9, fills entries 19 and 20.
                        this._form1.cs14_Sub_CH[c].TextBox_Value_Pattern[(i * 2) + 1] = (value >> 8) & 0xFF;
                        this._form1.cs14_Sub_CH[c].TextBox_Value_Pattern[(i * 2) + 2] = value & 0xFF;
                    }
                }
                if (this.Comm_Read_Value(ch, 0x0810, out value))
                {
                    this._form1.cs14_Sub_CH[c].ComboBox_SelectIndex_Advance_Mode = value;
                }
                // Advance and delay times are stored as decimal text, so they go through
                // Comm_Read_Decimal.
                if (this.Comm_Read_Decimal(ch, 0x0811, out value))
                {
                    this._form1.cs14_Sub_CH[c].TextBox_Value_Advance_Time = value;
                }
                if (this.Comm_Read_Decimal(ch, 0x0812, out value))
                {
                    this._form1.cs14_Sub_CH[c].TextBox_Value_Delay_Time = value;
                }
                if (this.Comm_Read_Value(ch, 0x0815, out value))
                {
                    this._form1.cs14_Sub_CH[c].ComboBox_SelectIndex_FIX_Control_Switch_Setting = value;
                }
                if (this.Comm_Read_Value(ch, 0x0819, out value))
                {
                    this._form1.cs14_Sub_CH[c].ComboBox_SelectIndex_Time_Unit = value;
                }
                if (this.Comm_Read_Value(ch, 0x081A, out value))
                {
                    this._form1.cs14_Sub_CH[c].ComboBox_SelectIndex_Power_Failure_Compensation = value;
                }
                if (this.Comm_Read_Value(ch, 0x081B, out value))
                {
                    this._form1.cs14_Sub_CH[c].ComboBox_SelectIndex_Input_Error_Mode = value;
                }
                if (this.Comm_Read_Value(ch, 0x0820, out value))
                {
                    // The FIX PID register counts from 1 while its selection counts from 0, so a
                    // read of 1 becomes index 0.
                    this._form1.cs12_Sub_FIX_MODE[c].ComboBox_SelectIndex_PID = value - 1;
                }
                if (this.Comm_Read_Value(ch, 0x0821, out value))
                {
                    this._form1.cs12_Sub_FIX_MODE[c].ComboBox_SelectIndex_Mode_Transition = value;
                }
            }

            // FIX EV-DO outputs (0830 + i) are on the channel each EV-DO is assigned to
            for (int i = 0; i < this.Max_EV_DO_Number; i++)
            {
                // The channel index comes from the EV-DO read in the main method. An EV-DO whose
                // +0 word was missing keeps its earlier channel.
                if (this.Comm_Read_Value((this._form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel + 1).ToString(), 0x0830 + i, out value))
                {
                    this._form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[i] = value;
                }
            }

            // Pattern counts: with one channel all are CH1's, with two 0813 gives CH1's share (worker 3)
            this._form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern = this.tmp_Number_Of_Pattern_CH1;
            // With one channel, CH2 is given 0 patterns.
            this._form1.cs14_Sub_CH[1].ComboBox_SelectIndex_Number_Of_Pattern = this.Comm_2CH_Enable_flg ? this.tmp_Number_Of_Pattern_CH2 : 0;

            for (int c = 0; c < ch_Number; c++)
            {
                string ch = (c + 1).ToString();

                // The counts just stored bound this loop, so a count of 0 reads no patterns for
                // that channel.
                for (int ptn = 0; ptn < this._form1.cs14_Sub_CH[c].ComboBox_SelectIndex_Number_Of_Pattern; ptn++)
                {
                    // CH2's patterns follow CH1's in cs15_Sub_PTN. For example, with 5 CH1
                    // patterns, c = 1 and ptn = 2 gives p = 7.
                    int p = (c * this._form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern) + ptn;

                    // The copy of the pattern registers is kept by the channel's own pattern number.
                    this.Comm_Write_Diff_Check_PTN_Value = ptn;

                    // Every pattern reads the same addresses from 0x0902 on; only
                    // Comm_Write_Diff_Check_PTN_Value, set just above, differs between passes.
                    if (this.Comm_Read_Value(ch, 0x0902, out value))
                    {
                        this._form1.cs15_Sub_PTN[p].TextBox_Value_Start_Step = value;
                    }
                    if (this.Comm_Read_Value(ch, 0x0905, out value))
                    {
                        this._form1.cs15_Sub_PTN[p].TextBox_Value_Number_Of_Pattern_Executions = value;
                    }
                    if (this.Comm_Read_Value(ch, 0x0906, out value))
                    {
                        this._form1.cs15_Sub_PTN[p].TextBox_Value_SV[0] = value;
                    }
                    if (this.Comm_Read_Value(ch, 0x0907, out value))
                    {
                        this._form1.cs15_Sub_PTN[p].TextBox_Value_Guarantee_Soak_Zone = value;
                    }
                    if (this.Comm_Read_Decimal(ch, 0x0908, out value))
                    {
                        this._form1.cs15_Sub_PTN[p].TextBox_Value_Guarantee_Soak_Time = value;
                    }
                    if (this.Comm_Read_Value(ch, 0x0909, out value))
                    {
                        this._form1.cs15_Sub_PTN[p].ComboBox_SelectIndex_PV_Start = value;
                    }
                    if (this.Comm_Read_Value(ch, 0x090A, out value))
                    {
                        this._form1.cs15_Sub_PTN[p].TextBox_Value_Step_Loop_Start_step = value;
                    }
                    if (this.Comm_Read_Value(ch, 0x090B, out value))
                    {
                        this._form1.cs15_Sub_PTN[p].TextBox_Value_Step_Loop_End_step = value;
                    }
                    if (this.Comm_Read_Value(ch, 0x090C, out value))
                    {
                        this._form1.cs15_Sub_PTN[p].TextBox_Value_Step_Loop_Number_Of_Executions = value;
                    }

                    // Pattern EV-DO (0912 + i): only the EV-DOs assigned to this channel
                    for (int i = 0; i < this.Max_EV_DO_Number; i++)
                    {
                        // An EV-DO on the other channel is skipped before the read, so its entry
                        // in this pattern keeps its earlier value.
                        if ((this._form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel == c) && this.Comm_Read_Value(ch, 0x0912 + i, out value))
                        {
                            this._form1.cs15_Sub_PTN[p].TextBox_Value_EV_DO[i] = value;
                        }
                    }

                    // Time signals (0922 + 4 x j: on step, off step, on time, off time)
                    for (int j = 0; j < 8; j++)
                    {
                        // j = 7 is the last time signal, reading 0x093E through 0x0941.
                        if (this.Comm_Read_Value(ch, 0x0922 + (j * 4), out value))
                        {
                            this._form1.cs15_Sub_PTN[p].TextBox_Value_On_Step[j] = value;
                        }
                        if (this.Comm_Read_Value(ch, 0x0923 + (j * 4), out value))
                        {
                            this._form1.cs15_Sub_PTN[p].TextBox_Value_Off_Step[j] = value;
                        }
                        // On and off times are decimal text, while on and off steps are signed
                        // hex.
                        if (this.Comm_Read_Decimal(ch, 0x0924 + (j * 4), out value))
                        {
                            this._form1.cs15_Sub_PTN[p].TextBox_Value_On_Time[j] = value;
                        }
                        if (this.Comm_Read_Decimal(ch, 0x0925 + (j * 4), out value))
                        {
                            this._form1.cs15_Sub_PTN[p].TextBox_Value_Off_Time[j] = value;
                        }
                    }

                    // Steps (SV[] and Time[] count from 1, the step time signals from 0)
                    for (int step = 0; step < this._form1.cs15_Sub_PTN[p].TextBox_Value_Number_Of_Step; step++)
                    {
                        // The step number must be set before the step's reads, since every step
                        // uses the same addresses 0x0950..0x0962. The loop bound is the step count
                        // already held by pattern p.
                        this.Comm_Write_Diff_Check_Step_Value = step;

                        if (this.Comm_Read_Value(ch, 0x0950, out value))
                        {
                            // The index is step + 1 because SV[0] already holds the pattern's own
                            // 0x0906 value.
                            this._form1.cs15_Sub_PTN[p].TextBox_Value_SV[step + 1] = value;
                        }
                        if (this.Comm_Read_Decimal(ch, 0x0951, out value))
                        {
                            this._form1.cs15_Sub_PTN[p].TextBox_Value_Time[step + 1] = value;
                        }
                        if (this.Comm_Read_Value(ch, 0x0952, out value))
                        {
                            this._form1.cs15_Sub_PTN[p].ComboBox_SelectedIndex_PID[step + 1] = value;
                        }
                        for (int k = 0; k < 8; k++)
                        {
                            // FFFF (no time set) goes back to 65535, the value Initialize_cs15 gives.
                            if (this.Comm_Read_Decimal(ch, 0x0953 + (k * 2), out value))
                            {
                                // k = 7 reads 0x0961 and 0x0962, the last pair of a step. "FFFF"
                                // fails the decimal parse, so the else branch checks the raw text
                                // instead.
                                this._form1.cs15_Sub_PTN[p].TextBox_Value_Ver0A_On_Time[step, k] = value;
                            }
                            else if (this.Comm_Tmp_Param_Access(ch, (0x0953 + (k * 2)).ToString("X4"), null) == "FFFF")
                            {
                                // 65535 is stored here in place of a parsed number, since "FFFF"
                                // is not decimal digits.
                                this._form1.cs15_Sub_PTN[p].TextBox_Value_Ver0A_On_Time[step, k] = 65535;
                            }
                            if (this.Comm_Read_Decimal(ch, 0x0954 + (k * 2), out value))
                            {
                                this._form1.cs15_Sub_PTN[p].TextBox_Value_Ver0A_Off_Time[step, k] = value;
                            }
                            else if (this.Comm_Tmp_Param_Access(ch, (0x0954 + (k * 2)).ToString("X4"), null) == "FFFF")
                            {
                                this._form1.cs15_Sub_PTN[p].TextBox_Value_Ver0A_Off_Time[step, k] = 65535;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The word read from a register as the signed 16-bit value the write side formats with
        /// ((Int16)value).ToString("X4"): "FF38" gives -200. False when it was not read.
        /// </summary>
        private bool Comm_Read_Value(string ch_Address, int Data_Address, out int value)
        {
            short word;
            // The address is passed as four upper-case hex digits, so 0x070E becomes "070E".
            string text = this.Comm_Tmp_Param_Access(ch_Address, Data_Address.ToString("X4"), null);

            value = 0;
            // Null text, any length other than four, or non-hex text gives false with value 0. For
            // example, "12" is rejected by its length.
            if ((text == null) || (text.Length != 4) || !short.TryParse(text, NumberStyles.HexNumber, null, out word))
            {
                return false;
            }
            // Parsing as short keeps the sign: "0130" gives 304 and "FFFF" gives -1.
            value = word;
            return true;
        }

        /// <summary>
        /// The word read from a register that the write side sends in decimal digits
        /// (ToString("0000"): times), e.g. "0130" gives 130. False when it was not read or is
        /// not four digits.
        /// </summary>
        private bool Comm_Read_Decimal(string ch_Address, int Data_Address, out int value)
        {
            string text = this.Comm_Tmp_Param_Access(ch_Address, Data_Address.ToString("X4"), null);

            // TryParse comes first, so null text returns false before Length is read.
            // NumberStyles.None allows only digits, so "-001", " 130" and "FFFF" fail. A digit
            // string of another length, such as "12", parses but is rejected, though value still
            // holds 12.
            return int.TryParse(text, NumberStyles.None, null, out value) && (text.Length == 4);
        }

        /// <summary>
        /// The inverse of the range code Form3.5 writes to 0705: codes 1..19 are indexes 0..18,
        /// 31..58 are 19..46, and from there the two families part (types 2 and 5 have 59 and 60
        /// and start their 71.. and 81.. runs two indexes later). -1 for a code with no index.
        /// </summary>
        private int Convert_Comm_Read_Value_to_cs03_InputRange(int tmp_Read_Value)
        {
            // Types 2 and 5 use the long list, which adds codes 59 and 60.
            bool long_List = (this._form1.cs51_ProductType_Value == 2) || (this._form1.cs51_ProductType_Value == 5);

            if ((tmp_Read_Value >= 1) && (tmp_Read_Value <= 19))
            {
                // Example: code 1 is index 0 and code 19 is index 18.
                return tmp_Read_Value - 1;
            }
            if ((tmp_Read_Value >= 31) && (tmp_Read_Value <= (long_List ? 60 : 58)))
            {
                // Code 31 is index 19, and code 60 on the long list is index 48. On the short
                // list, 59 and 60 fall through to -1.
                return tmp_Read_Value - 12;
            }
            if ((tmp_Read_Value >= 71) && (tmp_Read_Value <= 77))
            {
                // Code 71 is index 49 on the long list and 47 on the short one, straight after
                // each list's last index from the 31.. run.
                return tmp_Read_Value - (long_List ? 22 : 24);
            }
            if ((tmp_Read_Value >= 81) && (tmp_Read_Value <= 87))
            {
                // Code 81 is index 56 on the long list (after 71..77 at 49..55) and 54 on the
                // short list (after 47..53).
                return tmp_Read_Value - (long_List ? 25 : 27);
            }
            // Any other code, such as 20..30 or 61..70, gives -1.
            return -1;
        }

        /// <summary>
        /// Whether the channel's input range is one from 71 up (first two characters of its
        /// range text), the test Form3.5 makes before the scaling, slope and unit registers.
        /// </summary>
        private bool Is_Range_71_or_above(int ch)
        {
            // The selected index must lie within Input_Range, and that entry's range text must
            // begin with two digits, because int.Parse throws on anything else. For example, text
            // starting "71" gives true and "05" gives false.
            return int.Parse(this._form1.Get_SubString(this._form1.Input_Range[this._form1.cs03_Sub_UNIT_RANGE[ch].ComboBox_SelectIndex_InputRange].range, 0, 2)) >= 71;
        }
    }
}
