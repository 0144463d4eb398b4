/*
 * Keeps the dependent parameters of a two-channel controller consistent after a setting changes,
 * working directly on the Form1 fields that hold each parameter page (cs02 to cs15). When a
 * channel's PV limits change, Initialize_PV_Parameter_by_Changed_PV_Limit writes those limits into
 * SV limits, remote SV, zones, events, analog outputs and pattern event values.
 * Initialize_SV_Parameter then clamps existing set values into the new SV limits, so it must run
 * after the PV step. Initialize_cs_Parameter resets one page and, for cs02, chains PV limit
 * refresh, PV propagation and SV clamping for both channels in that order. The remaining methods
 * derive unit labels, an HB/output status from the product code, pattern start conditions from DI
 * modes, and integer digit values from real values.
 */
using System;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting; 

namespace ParameterAssistant
{
    public partial class Form1 : Form
    {

        #region PV limit 변경에 따른 특정 cs값 초기화
        /// <summary>
        /// Propagates channel ch_num's PV_Limit_Min/Max into every parameter derived from them.
        /// Values here are overwritten, not clamped, so earlier entries in these fields are
        /// replaced. It expects the PV limits to be current already: Initialize_cs_Parameter calls
        /// Refresh_PV_Limit before it and Initialize_SV_Parameter after it, and the latter reads
        /// the cs04_SV_Limit values written here.
        /// </summary>
        public void Initialize_PV_Parameter_by_Changed_PV_Limit(int ch_num)
        {
            int i;
            int j;
            switch (ch_num)
            {
                // Only a change on mode1 reseeds the first two cascade options, copying mode1's
                // scale minimum and maximum into them.
                case (int)mode_number.mode1:
                    cs02_TextBox_Value_Cascade_Option[0] = cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Min;     //제어 방식 설정 / Dual Scaling시 LowerPV = RemoteSV1.LowerPV
                    cs02_TextBox_Value_Cascade_Option[1] = cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Max;     //제어 방식 설정 / Dual Scaling시 LowerPV = RemoteSV1.UpperPV
                    break;
            }


           // The polyline holds 22 values: indices 0-10 are PV points and 11-21 are SV points. OFF
           // and Linearizer zero all 22. The MBIAS modes reset the PV half to a limit-derived
           // value and zero the SV half. Any other mode text leaves the polyline as it is.
           switch (cs03_Sub_UNIT_RANGE[ch_num].ComboBox_Text_Polyline_Mode)
            {
                case "OFF":
                case "Linearizer":
                    Array.Clear(cs03_Sub_UNIT_RANGE[ch_num].TextBox_Value_Polyline, 0, 22);      //Polyline의 PV를 0으로 초기화 (Step : 11 + 11 = 22)
                    break;
                case "PV_MBIAS(PV)":
                case "PV_MBIAS(SV)":
                case "RSV_MBIAS(SV)":
                    for (i = 0; i < 11; i++)
                    {
                        // This inner switch repeats the outer case labels, so it always matches
                        // inside this branch. Only product types 2, 4, 5, 6 and 7 then write a PV
                        // point; other types leave the PV points unchanged, while the SV half is
                        // still cleared below.
                        switch (cs03_Sub_UNIT_RANGE[ch_num].ComboBox_Text_Polyline_Mode)
                        {
                            case "PV_MBIAS(PV)":
                            case "PV_MBIAS(SV)":
                            case "RSV_MBIAS(SV)":
                                switch (cs51_ProductType_Value)
                                {
                                    case 2:
                                    case 4:
                                    case 5:
                                    case 6:
                                    case 7:
                                        // Picks the limit closest to zero. Limits 20..300 give 20,
                                        // limits -200..-10 give -10, and limits -50..100, which
                                        // span zero, give 0. A minimum of exactly 0 falls through
                                        // to the else and also gives 0.
                                        if (cs03_Sub_UNIT_RANGE[ch_num].PV_Limit_Min > 0)
                                        {
                                            cs03_Sub_UNIT_RANGE[ch_num].TextBox_Value_Polyline[i] = cs03_Sub_UNIT_RANGE[ch_num].PV_Limit_Min;
                                        }
                                        else if (cs03_Sub_UNIT_RANGE[ch_num].PV_Limit_Max < 0)
                                        {
                                            cs03_Sub_UNIT_RANGE[ch_num].TextBox_Value_Polyline[i] = cs03_Sub_UNIT_RANGE[ch_num].PV_Limit_Max;
                                        }
                                        else
                                        {
                                            cs03_Sub_UNIT_RANGE[ch_num].TextBox_Value_Polyline[i] = 0;
                                        }
                                        break;
                                }
                                break;
                        }
                    }
                    // Runs after the loop for all three MBIAS modes, whatever the product type, so
                    // the SV points always end at 0.
                    Array.Clear(cs03_Sub_UNIT_RANGE[ch_num].TextBox_Value_Polyline, 11, 11);      //Polyline의 SV를 0으로 초기화 (Step : 11 + 11 = 22)
                    break;
            }

            // With input selection 1, index 1's range settings mirror index 0's. This runs for
            // either ch_num, so a mode1 change still ends with index 1's range overwritten by
            // index 0's.
            if (cs01_RadioButton_SelectIndex_Input == 1)
            {
                cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange = cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange;
                cs03_Sub_UNIT_RANGE[1].ComboBox_Text_UnitType = cs03_Sub_UNIT_RANGE[0].ComboBox_Text_UnitType;
                cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Min = cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Min;
                cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Max = cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Max;
                cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalPoint = cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalPoint;
                cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalType = cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalType;
                cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_CJ = cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_CJ;
            }

            // The channel's SV limits become equal to its PV limits. Initialize_SV_Parameter later
            // clamps set values against these.
            cs04_SV_Limit[ch_num].TextBox_Value_Min    = cs03_Sub_UNIT_RANGE[ch_num].PV_Limit_Min;
            cs04_SV_Limit[ch_num].TextBox_Value_Max    = cs03_Sub_UNIT_RANGE[ch_num].PV_Limit_Max;

            // For product types 0, 2, 4 and 5, remote SV slots 3 and 4 take the PV limits of the
            // channel picked by mode1's remote SV selection. Selection 2 or 3 makes them follow
            // mode1; any other value makes them follow mode0. Each channel writes them only when
            // it is the one picked, so a change on the other channel leaves them untouched.
            switch (cs51_ProductType_Value)
            {
                case 0:
                case 2:
                case 4:
                case 5:
                    switch (ch_num)
                    {
                        case (int)mode_number.mode0:
                            if ((cs04_ComboBox_SelectIndex_RemoteSV[(int)mode_number.mode1] != 2)
                              && (cs04_ComboBox_SelectIndex_RemoteSV[(int)mode_number.mode1] != 3))
                            {
                                cs04_TextBox_Value_RemoteSV[3] = cs03_Sub_UNIT_RANGE[(int)mode_number.mode0].PV_Limit_Min;
                                cs04_TextBox_Value_RemoteSV[4] = cs03_Sub_UNIT_RANGE[(int)mode_number.mode0].PV_Limit_Max;
                            }
                            break;
                        case (int)mode_number.mode1:
                            if ((cs04_ComboBox_SelectIndex_RemoteSV[(int)mode_number.mode1] == 2)
                              || (cs04_ComboBox_SelectIndex_RemoteSV[(int)mode_number.mode1] == 3))
                            {
                                cs04_TextBox_Value_RemoteSV[3] = cs03_Sub_UNIT_RANGE[(int)mode_number.mode1].PV_Limit_Min;
                                cs04_TextBox_Value_RemoteSV[4] = cs03_Sub_UNIT_RANGE[(int)mode_number.mode1].PV_Limit_Max;
                            }
                            break;
                    }
                    break;
            }

            // Zones are stored ten per channel in one array: mode0 uses 0-9 and mode1 uses 10-19.
            // Each zone takes the limit nearest zero, as the polyline does, but with inclusive
            // tests. Limits 0..500 give 0 through the first branch, and limits -100..0 give 0
            // through the second.
            switch (ch_num)
            {
                case (int)mode_number.mode0:
                    for (j = 0; j < 10; j++)                                                                                    //CH1_ZONE = 0 ~ 9
                    {
                        if (cs03_Sub_UNIT_RANGE[ch_num].PV_Limit_Min >= 0)
                        {
                            cs05_TextBox_Value_Zone[j] = cs03_Sub_UNIT_RANGE[ch_num].PV_Limit_Min;
                        }
                        else if (cs03_Sub_UNIT_RANGE[ch_num].PV_Limit_Max <= 0)
                        {
                            cs05_TextBox_Value_Zone[j] = cs03_Sub_UNIT_RANGE[ch_num].PV_Limit_Max;
                        }
                        else
                        {
                            cs05_TextBox_Value_Zone[j] = 0;
                        }
                    }
                    break;
                case (int)mode_number.mode1:
                    for (j = 10; j < 20; j++)                                                                                   //CH2_ZONE = 10 ~ 19
                    {
                        if (cs03_Sub_UNIT_RANGE[ch_num].PV_Limit_Min >= 0)
                        {
                            cs05_TextBox_Value_Zone[j] = cs03_Sub_UNIT_RANGE[ch_num].PV_Limit_Min;
                        }
                        else if (cs03_Sub_UNIT_RANGE[ch_num].PV_Limit_Max <= 0)
                        {
                            cs05_TextBox_Value_Zone[j] = cs03_Sub_UNIT_RANGE[ch_num].PV_Limit_Max;
                        }
                        else
                        {
                            cs05_TextBox_Value_Zone[j] = 0;
                        }
                    }
                    break;
            }

            // Scans the 16 event/DO entries. Only entries assigned to this channel and set to PV
            // Hi or PV Low get a new operation point, the upper or lower PV limit respectively.
            // SV-based modes are handled by Initialize_SV_Parameter, which clamps instead of
            // overwriting.
            for (j = 0; j < 16; j++)
            {
                if (ch_num == cs07_Sub_EVENT_DO[j].ComboBox_SelectIndex_Channel)
                {
                    switch (cs07_Sub_EVENT_DO[j].ComboBox_Text_OperationMode)
                    {
                        case "PV Hi":
                            cs07_Sub_EVENT_DO[j].TextBox_Value_OperationPoint = cs03_Sub_UNIT_RANGE[ch_num].PV_Limit_Max; //PV Setting Limit
                            break;
                        case "PV Low":
                            cs07_Sub_EVENT_DO[j].TextBox_Value_OperationPoint = cs03_Sub_UNIT_RANGE[ch_num].PV_Limit_Min; //PV Setting Limit
                            break;
                    }
                }
            }
            // Each of the two analog outputs takes its output range from the channel its kind
            // names: PV/SV map to mode0, and CH2_PV/CH2_SV map to mode1. Both outputs are updated
            // whichever channel changed. Any other kind keeps its range.
            switch (cs08_Analog_Output[0].ComboBox_Text_Kind_Of_Output)
            {
                case "PV":
                case "SV":
                    cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output = cs03_Sub_UNIT_RANGE[(int)mode_number.mode0].PV_Limit_Min;
                    cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output = cs03_Sub_UNIT_RANGE[(int)mode_number.mode0].PV_Limit_Max;
                    break;
                case "CH2_PV":
                case "CH2_SV":
                    cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output = cs03_Sub_UNIT_RANGE[(int)mode_number.mode1].PV_Limit_Min;
                    cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output = cs03_Sub_UNIT_RANGE[(int)mode_number.mode1].PV_Limit_Max;
                    break;
            }
            switch (cs08_Analog_Output[1].ComboBox_Text_Kind_Of_Output)
            {
                case "PV":
                case "SV":
                    cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output = cs03_Sub_UNIT_RANGE[(int)mode_number.mode0].PV_Limit_Min;
                    cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output = cs03_Sub_UNIT_RANGE[(int)mode_number.mode0].PV_Limit_Max;
                    break;
                case "CH2_PV":
                case "CH2_SV":
                    cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output = cs03_Sub_UNIT_RANGE[(int)mode_number.mode1].PV_Limit_Min;
                    cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output = cs03_Sub_UNIT_RANGE[(int)mode_number.mode1].PV_Limit_Max;
                    break;
            }




            // Product types 1, 3, 6 and 7 also hold fixed-mode event values, indexed by the same
            // 16 event numbers as cs07_Sub_EVENT_DO. The other listed types skip this step.
            switch (cs51_ProductType_Value)
            {
                case 0:
                case 2:
                case 4:
                case 5:
                    break;
                case 1:
                case 3:
                case 6:
                case 7:
                    // As in the event loop above, only events assigned to this channel take
                    // channel ch_num's limits.
                    for (i = 0; i < 16; i++)
                    {
                        if (ch_num != cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel)
                        {
                            continue;
                        }
                        switch (cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode)
                        {
                            case "PV Hi":
                                cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[i] = cs03_Sub_UNIT_RANGE[ch_num].PV_Limit_Max;
                                break;
                            case "PV Low":
                                cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[i] = cs03_Sub_UNIT_RANGE[ch_num].PV_Limit_Min;
                                break;
                        }
                    }
                    break;
            }

            // For the same product types, this loop filters only on operation mode, not on the
            // event's channel or the pattern's my_CH_Number. Every pattern's PV Hi/PV Low event
            // values therefore take ch_num's limits.
            switch (cs51_ProductType_Value)
            {
                case 0:
                case 2:
                case 4:
                case 5:
                    break;
                case 1:
                case 3:
                case 6:
                case 7:
                    for (j = 0; j < cs14_MAX_Number_of_Pattern_Value; j++)
                    {
                        for (i = 0; i < 16; i++)
                        {
                            switch (cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode)
                            {
                                case "PV Hi":
                                    cs15_Sub_PTN[j].TextBox_Value_EV_DO[i] = cs03_Sub_UNIT_RANGE[ch_num].PV_Limit_Max;
                                    break;
                                case "PV Low":
                                    cs15_Sub_PTN[j].TextBox_Value_EV_DO[i] = cs03_Sub_UNIT_RANGE[ch_num].PV_Limit_Min;
                                    break;
                            }
                        }
                    }
                    break;

            }
        }
        #endregion

        #region 특정 cs값 초기화
        /// <summary>
        /// Resets the parameters of the page named by cs_num, either to defaults or to values
        /// derived from other settings. ch_num picks the channel for per-channel pages; cs02, cs03,
        /// cs07 and cs08 do not read it. An unmatched cs_num does nothing.
        /// </summary>
        public void Initialize_cs_Parameter(string cs_num, int ch_num)
        {
            int i;
            switch (cs_num)
            {
                // The order matters. Both channels' PV limits are refreshed, then propagated, and
                // only then are SVs clamped against the SV limits the propagation step has just
                // written. Clamping first would use the previous limits.
                case "cs02":
                    Refresh_PV_Limit((int)mode_number.mode0);
                    Refresh_PV_Limit((int)mode_number.mode1);

                    Initialize_PV_Parameter_by_Changed_PV_Limit((int)mode_number.mode0);
                    Initialize_PV_Parameter_by_Changed_PV_Limit((int)mode_number.mode1);

                    Initialize_SV_Parameter((int)mode_number.mode0);
                    Initialize_SV_Parameter((int)mode_number.mode1);

                    // Input selection 1 forces PV mode index 3 on the first unit range, and
                    // selection 2 zeroes the third cascade option. Other selections leave both
                    // unchanged.
                    if (cs01_RadioButton_SelectIndex_Input == 1)
                    {
                        cs02_Unit_Range[0].ComboBox_SelectIndex_PV_Mode = 3;
                    }
                    else if (cs01_RadioButton_SelectIndex_Input == 2)
                    {
                        cs02_TextBox_Value_Cascade_Option[2] = 0;
                    }
                    break;

                case "cs03":
                    // Makes the same index 1 from index 0 range copy as the PV propagation step,
                    // but without touching any limits.
                    if (cs01_RadioButton_SelectIndex_Input == 1)
                    {
                        cs03_Sub_UNIT_RANGE[(int)mode_number.mode1].ComboBox_SelectIndex_InputRange = cs03_Sub_UNIT_RANGE[(int)mode_number.mode0].ComboBox_SelectIndex_InputRange;
                        cs03_Sub_UNIT_RANGE[(int)mode_number.mode1].ComboBox_Text_UnitType = cs03_Sub_UNIT_RANGE[(int)mode_number.mode0].ComboBox_Text_UnitType;
                        cs03_Sub_UNIT_RANGE[(int)mode_number.mode1].TextBox_Value_Scale_Min = cs03_Sub_UNIT_RANGE[(int)mode_number.mode0].TextBox_Value_Scale_Min;
                        cs03_Sub_UNIT_RANGE[(int)mode_number.mode1].TextBox_Value_Scale_Max = cs03_Sub_UNIT_RANGE[(int)mode_number.mode0].TextBox_Value_Scale_Max;
                        cs03_Sub_UNIT_RANGE[(int)mode_number.mode1].ComboBox_SelectIndex_DecimalPoint = cs03_Sub_UNIT_RANGE[(int)mode_number.mode0].ComboBox_SelectIndex_DecimalPoint;
                        cs03_Sub_UNIT_RANGE[(int)mode_number.mode1].ComboBox_SelectIndex_DecimalType = cs03_Sub_UNIT_RANGE[(int)mode_number.mode0].ComboBox_SelectIndex_DecimalType;
                        cs03_Sub_UNIT_RANGE[(int)mode_number.mode1].ComboBox_SelectIndex_CJ = cs03_Sub_UNIT_RANGE[(int)mode_number.mode0].ComboBox_SelectIndex_CJ;
                    }
                    break;

                case "cs04":
                    switch (ch_num)
                    {
                        case (int)mode_number.mode0: //CH1
                            // The start index is (int)mode_number.mode0 and the length is 10,
                            // which covers CH1's ten SVs. The CH1 control step settings are zeroed
                            // with them.
                            Array.Clear(cs04_TextBox_Value_SV, (int)mode_number.mode0, 10); //CH1_SV = 0 ~9
                            cs04_Control[(int)mode_number.mode0].TextBox_Value_Up = 0;
                            cs04_Control[(int)mode_number.mode0].TextBox_Value_Down = 0;
                            cs04_Control[(int)mode_number.mode0].ComboBox_SelectIndex_Unit = 0;
                            cs04_Control[(int)mode_number.mode0].ComboBox_SelectIndex_Ratio = 0;

                            // Only the CH1 branch resets the shared remote SV settings. Selection
                            // slots mode0, mode1, 2 and 3 go to 0. Value slots mode0, mode1, 2 and
                            // 5 get 1000, 0, 0 and 10. Value slots 3 and 4, which the PV step
                            // fills from PV limits, are left as they are.
                            cs04_ComboBox_SelectIndex_RemoteSV[(int)mode_number.mode0] = 0;
                            cs04_ComboBox_SelectIndex_RemoteSV[(int)mode_number.mode1] = 0;
                            cs04_TextBox_Value_RemoteSV[(int)mode_number.mode0] = 1000;
                            cs04_TextBox_Value_RemoteSV[(int)mode_number.mode1] = 0;
                            cs04_TextBox_Value_RemoteSV[2] = 0;
                            cs04_ComboBox_SelectIndex_RemoteSV[2] = 0;
                            cs04_ComboBox_SelectIndex_RemoteSV[3] = 0;
                            cs04_TextBox_Value_RemoteSV[5] = 10;
                            break;

                        // CH2 clears only its own SVs and control settings; the remote SV settings
                        // are reset only through the CH1 branch.
                        case (int)mode_number.mode1: //CH2
                            Array.Clear(cs04_TextBox_Value_SV, 10, 10); //CH2_SV = 10 ~ 19
                            cs04_Control[(int)mode_number.mode1].TextBox_Value_Up = 0;
                            cs04_Control[(int)mode_number.mode1].TextBox_Value_Down = 0;
                            cs04_Control[(int)mode_number.mode1].ComboBox_SelectIndex_Unit = 0;
                            cs04_Control[(int)mode_number.mode1].ComboBox_SelectIndex_Ratio = 0;
                            break;
                    }
                    break;

                case "cs05":
                    // Clears this channel's ten zones, starting ch_num * 10 past mode0's index,
                    // which matches the 0-9/10-19 layout. The tuning mode of the second
                    // auto-tuning entry is reset for input selections below 3, whichever channel
                    // is cleared.
                    Array.Clear(cs05_TextBox_Value_Zone, (int)mode_number.mode0 + ch_num * 10, 10);
                    if (cs01_RadioButton_SelectIndex_Input < 3)
                    {
                        cs05_AutoTuning[1].ComboBox_SelectIndex_TuningMode = 0;
                    }
                    break;

                case "cs07":
                    // For input selections below 2, all 16 events are reassigned to channel index
                    // 0.
                    if (cs01_RadioButton_SelectIndex_Input < 2)
                    {
                        for (i = 0; i < 16; i++)
                        {
                            cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel = 0;
                        }
                    }
                    break;

                case "cs08":
                    if (cs01_RadioButton_SelectIndex_Input < 3)
                    {
                        // For input selections below 3, the ten DI modes reset to None, except
                        // that product types 1, 3, 6 and 7 put RUN/RST on DI adr0. Product types
                        // outside 0-7 leave the DI modes untouched.
                        switch (cs51_ProductType_Value)
                        {
                            case 0:
                            case 2:
                            case 4:
                            case 5:
                                for (i = 0; i < 10; i++)
                                {
                                    cs08_ComboBox_Text_DI_Mode[i] = "None";
                                }
                                break;
                            case 1:
                            case 3:
                            case 6:
                            case 7:
                                for (i = 0; i < 10; i++)
                                {
                                    if (i == (int)DI_Number.adr0)
                                    {
                                        cs08_ComboBox_Text_DI_Mode[i] = "RUN/RST";
                                    }
                                    else
                                    {
                                        cs08_ComboBox_Text_DI_Mode[i] = "None";
                                    }
                                }
                                break;
                        }
                    }
                    if (cs01_RadioButton_SelectIndex_Input < 3)
                    {
                        for (i = 0; i < 10; i++)
                        {
                            cs08_ComboBox_Text_CH[i] = "CH1";
                        }
                    }

                    // Runs for every input selection, so a DI still set to ACT2 drops to None even
                    // where the modes above were not reset.
                    for (i = 0; i < 10; i++)
                    {
                        if (cs08_ComboBox_Text_DI_Mode[i] == "ACT2")
                        {
                            cs08_ComboBox_Text_DI_Mode[i] = "None";
                        }
                    }
                    // The HB alarm values, HB mode and selected output number reset to 0
                    // unconditionally.
                    cs08_TextBox_Value_HB_Alarm = 0;
                    cs08_TextBox_Value_HL_Alarm = 0;
                    cs08_ComboBox_SelectIndex_HB_Mode = 0;
                    cs08_ComboBox_SelectIndex_Select_Output_Number = 0;
                    break;
                case "cs15":
                    // Only patterns whose my_CH_Number equals ch_num lose their guarantee-soak
                    // zone and time.
                    for (i = 0; i < cs14_MAX_Number_of_Pattern_Value; i++)
                    {
                        if (cs15_Sub_PTN[i].my_CH_Number == ch_num)
                        {
                            cs15_Sub_PTN[i].TextBox_Value_Guarantee_Soak_Zone = 0;
                            cs15_Sub_PTN[i].TextBox_Value_Guarantee_Soak_Time = 0;
                        }
                    }
                    break;
            }

        }
        #endregion

        #region PV limit 변경에 따른 SV값 범위 초기화
        /// <summary>
        /// Clamps every value that must lie inside channel ch_num's SV limits. It reads
        /// cs04_SV_Limit, so it must follow any change to those limits. Values already in range
        /// stay unchanged, unlike the PV step, which overwrites them.
        /// </summary>
        public void Initialize_SV_Parameter(int ch_num)
        {
            int i;
            int j;

            for (i = 0; i < 10; i++)
            {
                // Channel SVs are clamped on both sides, like the values below. For example,
                // limits 50..400 turn an SV of 0 into 50 and an SV of 500 into 400.
                if (cs04_SV_Limit[ch_num].TextBox_Value_Min > cs04_TextBox_Value_SV[i + ch_num * 10])
                {
                    cs04_TextBox_Value_SV[i + ch_num * 10] = cs04_SV_Limit[ch_num].TextBox_Value_Min;
                }
                else if (cs04_SV_Limit[ch_num].TextBox_Value_Max < cs04_TextBox_Value_SV[i + ch_num * 10])
                {
                    cs04_TextBox_Value_SV[i + ch_num * 10] = cs04_SV_Limit[ch_num].TextBox_Value_Max;
                }
            }

            // SV Hi and SV Low events on this channel are clamped the same way; with limits
            // 50..400, an operation point of 450 becomes 400. PV-based events are set by the PV
            // step instead.
            for (i = 0; i < 16; i++)
            {
                if (ch_num == cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel)
                {
                    switch (cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode)
                    {
                        case "SV Hi":
                        case "SV Low":
                            if (cs07_Sub_EVENT_DO[i].TextBox_Value_OperationPoint < cs04_SV_Limit[ch_num].TextBox_Value_Min)
                            {
                                cs07_Sub_EVENT_DO[i].TextBox_Value_OperationPoint = cs04_SV_Limit[ch_num].TextBox_Value_Min;
                            }
                            else if (cs07_Sub_EVENT_DO[i].TextBox_Value_OperationPoint > cs04_SV_Limit[ch_num].TextBox_Value_Max)
                            {
                                cs07_Sub_EVENT_DO[i].TextBox_Value_OperationPoint = cs04_SV_Limit[ch_num].TextBox_Value_Max;
                            }
                            break;
                    }
                }
            }

            // Only the fixed-mode entry at index ch_num is clamped, so each channel has its own
            // fixed-mode setting value.
            if (cs12_Sub_FIX_MODE[ch_num].TextBox_Value_Setting_Value < cs04_SV_Limit[ch_num].TextBox_Value_Min)
            {
                cs12_Sub_FIX_MODE[ch_num].TextBox_Value_Setting_Value = cs04_SV_Limit[ch_num].TextBox_Value_Min;
            }
            else if (cs12_Sub_FIX_MODE[ch_num].TextBox_Value_Setting_Value > cs04_SV_Limit[ch_num].TextBox_Value_Max)
            {
                cs12_Sub_FIX_MODE[ch_num].TextBox_Value_Setting_Value = cs04_SV_Limit[ch_num].TextBox_Value_Max;
            }

            // Each pattern is clamped against the SV limits of its own channel (my_CH_Number), not
            // ch_num, so one call rechecks the patterns of both channels. The inner bound is
            // inclusive: Number_Of_Step 3 checks SVs 0 through 3, four entries, so the SV array
            // needs at least Number_Of_Step + 1 slots.
            for (j = 0; j < cs14_MAX_Number_of_Pattern_Value; j++)
            {
                for (i = 0; i <= cs15_Sub_PTN[j].TextBox_Value_Number_Of_Step; i++)
                {
                    if (cs15_Sub_PTN[j].TextBox_Value_SV[i] < cs04_SV_Limit[cs15_Sub_PTN[j].my_CH_Number].TextBox_Value_Min)
                    {
                        cs15_Sub_PTN[j].TextBox_Value_SV[i] = cs04_SV_Limit[cs15_Sub_PTN[j].my_CH_Number].TextBox_Value_Min;
                    }
                    else if (cs15_Sub_PTN[j].TextBox_Value_SV[i] > cs04_SV_Limit[cs15_Sub_PTN[j].my_CH_Number].TextBox_Value_Max)
                    {
                        cs15_Sub_PTN[j].TextBox_Value_SV[i] = cs04_SV_Limit[cs15_Sub_PTN[j].my_CH_Number].TextBox_Value_Max;
                    }
                }
            }
        }
        #endregion

        #region DIGIT SV Convert 위한 단위 텍스트 Update하기
        /// <summary>
        /// Derives both the display unit text and a bracketed print label from the channel's unit
        /// type. Celsius, Fahrenheit and percent use resource strings, while None and K use
        /// literals. The K case matches only " K" with its leading space. Unmatched text leaves
        /// both labels at their previous values.
        /// </summary>
        public void Update_Unit_Text(int ch_num)
        {
            switch (cs03_Sub_UNIT_RANGE[ch_num].ComboBox_Text_UnitType)
            {
                case "deg.C":
                    cs03_Sub_UNIT_RANGE[ch_num].Unit_Text = ParameterAssistant.Properties.Resources.id__Celsius;
                    cs03_Sub_UNIT_RANGE[ch_num].Unit_Text_for_Print = "[C]";
                    break;
                case "deg.F":
                    cs03_Sub_UNIT_RANGE[ch_num].Unit_Text = ParameterAssistant.Properties.Resources.id__Fahrenheit;
                    cs03_Sub_UNIT_RANGE[ch_num].Unit_Text_for_Print = "[F]";
                    break;
                case "%":
                    cs03_Sub_UNIT_RANGE[ch_num].Unit_Text = ParameterAssistant.Properties.Resources.id__Percent;
                    cs03_Sub_UNIT_RANGE[ch_num].Unit_Text_for_Print = "[%]";
                    break;
                case "None":
                    cs03_Sub_UNIT_RANGE[ch_num].Unit_Text = "None";
                    cs03_Sub_UNIT_RANGE[ch_num].Unit_Text_for_Print = "[ ]";
                    break;
                case " K":
                    cs03_Sub_UNIT_RANGE[ch_num].Unit_Text = " K";
                    cs03_Sub_UNIT_RANGE[ch_num].Unit_Text_for_Print = "[K]";
                    break;
            }
        }
        #endregion

        #region HB, Y_P에 따른 status 확인 함수
        /// <summary>
        /// Sets cs08_Check_HB_Y_P_Status_Value to 0, 1, 10 or 11 from product code segments 0-3 and
        /// the input/output radio selections, and sometimes sets the selected output number. SD
        /// starts true and is not reassigned, so only SD_Y_P decides the nested branches.
        /// </summary>
        public void Check_HB_Y_P_Status()
        {
            bool SD = true;
            bool SD_Y_P = false;

            bool Y;
            bool P;

            // SD_Y_P becomes true for code SD with output selection 1. It also becomes true for
            // any code other than SS, MS or SD with input 0 or 1 and output 1, or with input 2 or
            // 3. SS and MS give false, and unmatched selections keep the initial false.
            if (cs01_ComboBox_Text_ProductCode[0] == "SS" || cs01_ComboBox_Text_ProductCode[0] == "MS")
            {
                SD_Y_P = false;
            }
            else if (cs01_ComboBox_Text_ProductCode[0] == "SD")
            {
                switch (cs01_RadioButton_SelectIndex_Output)
                {
                    case 0:
                        SD_Y_P = false;
                        break;
                    case 1:
                        SD_Y_P = true;
                        break;
                }
            }
            else
            {
                switch (cs01_RadioButton_SelectIndex_Input)
                {
                    case 0:
                        switch (cs01_RadioButton_SelectIndex_Output)
                        {
                            case 0:
                                SD_Y_P = false;
                                break;
                            case 1:
                                SD_Y_P = true;
                                break;
                        }
                        break;
                    case 1:
                        switch (cs01_RadioButton_SelectIndex_Output)
                        {
                            case 0:
                                SD_Y_P = false;
                                break;
                            case 1:
                                SD_Y_P = true;
                                break;
                        }
                        break;
                    case 2:
                        SD_Y_P = true;
                        break;
                    case 3:
                        SD_Y_P = true;
                        break;
                }
            }

           
            // Y is true when segment 1 is Y or P; P is true when segment 2 is Y- or P-.
            if (cs01_ComboBox_Text_ProductCode[1] == "Y" || cs01_ComboBox_Text_ProductCode[1] == "P")           
            {
                Y = true;
            }
            else
            {
                Y = false;
            }
            if (cs01_ComboBox_Text_ProductCode[2] == "Y-" || cs01_ComboBox_Text_ProductCode[2] == "P-")
            {
                P = true;
            }
            else
            {
                P = false;
            }
            // Only segment 3 equal to 31 or 32 can give a nonzero status. For example, segment 1
            // Y, segment 2 P- and SD_Y_P true give 11 and leave the output number unchanged.
            // Segment 1 neither Y nor P, segment 2 P- and SD_Y_P true give 1 and select output 1.
            if (cs01_ComboBox_Text_ProductCode[3] == "31" || cs01_ComboBox_Text_ProductCode[3] == "32")
            {
                if (Y == true && P == true)
                {
                    if (SD == true && SD_Y_P == false)
                    {
                        cs08_Check_HB_Y_P_Status_Value = 10;
                        cs08_ComboBox_SelectIndex_Select_Output_Number = 0;
                    }
                    else if (SD == true && SD_Y_P == true)
                    {
                        cs08_Check_HB_Y_P_Status_Value = 11;
                    }
                }
                else if (Y == true && P == false)
                {
                    // A Y-only code gives 10 regardless of SD_Y_P and resets the output number to
                    // 0.
                    cs08_Check_HB_Y_P_Status_Value = 10;
                    cs08_ComboBox_SelectIndex_Select_Output_Number = 0;
                }
                else if (Y == false && P == true)
                {
                    if (SD == true && SD_Y_P == false)
                    {
                        cs08_Check_HB_Y_P_Status_Value = 0;
                        cs08_ComboBox_SelectIndex_Select_Output_Number = 0;
                    }
                    else if (SD == true && SD_Y_P == true)
                    {
                        cs08_Check_HB_Y_P_Status_Value = 1;
                        cs08_ComboBox_SelectIndex_Select_Output_Number = 1;
                    }
                }
                else
                {
                    cs08_Check_HB_Y_P_Status_Value = 0;
                    cs08_ComboBox_SelectIndex_Select_Output_Number = 0;
                }
            }
            else
            {
                cs08_Check_HB_Y_P_Status_Value = 0;
                cs08_ComboBox_SelectIndex_Select_Output_Number = 0;
            }
        }
        #endregion

        #region DI 모드에 따른 Pattern 시작조건 초기화

        /// <summary>
        /// Starts both channels at start condition 1. A channel is lowered to 0 when DI adr4 uses a
        /// pattern-select mode (PTN2bit to PTN5bit or PTN5BCD) or DI adr7 uses PTN2bit/PTN3bit, and
        /// that DI is assigned to the channel; CH1+2 affects both channels. No step sets a flag
        /// back to 1, so the two DIs combine as a logical OR.
        /// </summary>
        public void Check_cs08_Check_Start_Pattern_Conditions()
        {
            cs08_Check_Start_Pattern_Conditions_CH1_Value_by_DI_Mode = 1;
            cs08_Check_Start_Pattern_Conditions_CH2_Value_by_DI_Mode = 1;

            switch (cs08_ComboBox_Text_DI_Mode[(int)DI_Number.adr4])
            {
                case "PTN2bit":
                case "PTN3bit":
                case "PTN4bit":
                case "PTN5bit":
                case "PTN5BCD":
                    switch (cs08_ComboBox_Text_CH[(int)DI_Number.adr4])
                    {
                        case "CH1":
                            cs08_Check_Start_Pattern_Conditions_CH1_Value_by_DI_Mode = 0;
                            break;
                        case "CH2":
                            cs08_Check_Start_Pattern_Conditions_CH2_Value_by_DI_Mode = 0;
                            break;
                        case "CH1+2":
                            cs08_Check_Start_Pattern_Conditions_CH1_Value_by_DI_Mode = 0;
                            cs08_Check_Start_Pattern_Conditions_CH2_Value_by_DI_Mode = 0;
                            break;
                    }
                    break;
            }

            switch (cs08_ComboBox_Text_DI_Mode[(int)DI_Number.adr7])
            {
                case "PTN2bit":
                case "PTN3bit":
                    switch (cs08_ComboBox_Text_CH[(int)DI_Number.adr7])
                    {
                        case "CH1":
                            cs08_Check_Start_Pattern_Conditions_CH1_Value_by_DI_Mode = 0;
                            break;
                        case "CH2":
                            cs08_Check_Start_Pattern_Conditions_CH2_Value_by_DI_Mode = 0;
                            break;
                        case "CH1+2":
                            cs08_Check_Start_Pattern_Conditions_CH1_Value_by_DI_Mode = 0;
                            cs08_Check_Start_Pattern_Conditions_CH2_Value_by_DI_Mode = 0;
                            break;
                    }
                    break;
            }

            //DI4, DI7에서 패턴 선택을 설정한 채널은 패턴 시작조건을 0으로 자동 변경
            if (cs08_Check_Start_Pattern_Conditions_CH1_Value_by_DI_Mode == 0) { cs14_Sub_CH[(int)mode_number.mode0].ComboBox_SelectIndex_Start_Pattern = 0; }
            // A cleared flag forces that channel's start pattern selection to index 0; a flag of 1
            // leaves the current choice.
            if (cs08_Check_Start_Pattern_Conditions_CH2_Value_by_DI_Mode == 0) { cs14_Sub_CH[(int)mode_number.mode1].ComboBox_SelectIndex_Start_Pattern = 0; }
        }
        #endregion

        #region Real value -> DIGIT Convert
        /// <summary>
        /// Converts a real value to an integer-valued double by shifting the decimal point and
        /// rounding halves away from zero. Mode 0 scales by 10 to the power of the channel's
        /// decimal point count (0-4). Mode 1 adds the channel's ratio index to that count (0-5).
        /// Modes 2-5 use fixed factors. Any other Mode, or a digit count outside the handled range,
        /// returns 0.
        /// </summary>
        public double Convert_Input_to_disit_Value(int ch_num, double d, int Mode)
        {
            double ReturnValue = 0;
            switch (Mode)
            {
                case 0:
                    // With decimal point 1, d = 1.25 becomes 12.5 and rounds to 13, and d = -1.25
                    // gives -13, because ties go away from zero.
                    switch (Real_DecimalPoint_CH[ch_num])
                    {
                        case 0:
                            ReturnValue = Math.Round(d, MidpointRounding.AwayFromZero);
                            break;
                        case 1:
                            ReturnValue = Math.Round(d * 10, MidpointRounding.AwayFromZero);
                            break;
                        case 2:
                            ReturnValue = Math.Round(d * 100, MidpointRounding.AwayFromZero);
                            break;
                        case 3:
                            ReturnValue = Math.Round(d * 1000, MidpointRounding.AwayFromZero);
                            break;
                        case 4:
                            ReturnValue = Math.Round(d * 10000, MidpointRounding.AwayFromZero);
                            break;
                    }
                    break;

                case 1:
                    // With decimal point 1 and ratio index 2 the sum is 3, so 1.25 becomes 1250.
                    switch (Real_DecimalPoint_CH[ch_num] + cs04_Control[ch_num].ComboBox_SelectIndex_Ratio)
                    {
                        case 0:
                            ReturnValue = Math.Round(d, MidpointRounding.AwayFromZero);
                            break;
                        case 1:
                            ReturnValue = Math.Round(d * 10, MidpointRounding.AwayFromZero);
                            break;
                        case 2:
                            ReturnValue = Math.Round(d * 100, MidpointRounding.AwayFromZero);
                            break;
                        case 3:
                            ReturnValue = Math.Round(d * 1000, MidpointRounding.AwayFromZero);
                            break;
                        case 4:
                            ReturnValue = Math.Round(d * 10000, MidpointRounding.AwayFromZero);
                            break;
                        case 5:
                            ReturnValue = Math.Round(d * 100000, MidpointRounding.AwayFromZero);
                            break;
                    }
                    break;

                case 2: //x1
                    ReturnValue = Math.Round(d, MidpointRounding.AwayFromZero);
                    break;
                case 3: //x10
                    ReturnValue = Math.Round(d * 10, MidpointRounding.AwayFromZero);
                    break;
                case 4: //x100
                    ReturnValue = Math.Round(d * 100, MidpointRounding.AwayFromZero);
                    break;
                case 5: //x1000
                    ReturnValue = Math.Round(d * 1000, MidpointRounding.AwayFromZero);
                    break;
            }
            return ReturnValue;
        }
        #endregion
    }
}
