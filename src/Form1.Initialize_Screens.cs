/*
 * Resets the form's per-screen setting fields (cs04 through cs15 and the Comm block) to default
 * values, then builds the main panel and the tree view with its pattern context menu. Several
 * initializers read values that others write. Initialize_cs04 derives SV limits from
 * cs03_Sub_UNIT_RANGE, and Initialize_cs08 copies those limits into the analog output ranges.
 * Initialize_cs12 copies the event operation points set by Initialize_cs07, and Initialize_cs15
 * takes its pattern count from cs14_MAX_Number_of_Pattern_Value set by Initialize_cs14, so calling
 * them in that order gives matching defaults. Initialize_cs04 and Initialize_cs05 take a mode that
 * resets both groups (0), only the first (1) or only the second (2), and product-dependent
 * defaults branch on cs51_ProductType_Value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ParameterAssistant
{
    /// <summary>
    /// Form1のクラスの定義
    /// </summary>
    public partial class Form1 : Form
    {
        #region cs04_SV Limit
        /// <summary>
        /// Resets the SV limit screen. Mode 0 resets both groups, mode 1 only the first group (SV
        /// indexes 0–9 and cs04_Control[0]) and mode 2 only the second (SV indexes 10–19 and
        /// cs04_Control[1]). Any other mode changes nothing, because the switch has no default.
        /// </summary>
        private void Initialize_cs04(int mode)
        {
            switch (mode)
            {
                case 0:
                    // The SV limits are copied from the scale range of the matching cs03 unit
                    // range, so cs03_Sub_UNIT_RANGE must already hold current values before this
                    // runs.
                    cs04_SV_Limit[0].TextBox_Value_Min = cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Min;
                    cs04_SV_Limit[0].TextBox_Value_Max = cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Max;
                    cs04_SV_Limit[1].TextBox_Value_Min = cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Min;
                    cs04_SV_Limit[1].TextBox_Value_Max = cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Max;

                    // Each default SV is 0.0 clamped into [Min, Max]. For example, Min 50 and Max
                    // 200 give 50; Min -200 and Max -50 give -50; Min -100 and Max 100 give 0.0.
                    // The Min test comes first, so when Min is above 0 the Max is never consulted.
                    for (int SV_No = 0; SV_No < 10; SV_No ++)
                    {
                        if (cs04_SV_Limit[0].TextBox_Value_Min > 0.0)
                        {   // デフォルトの下限が0.0より大きい場合はデフォルトを下限
                            cs04_TextBox_Value_SV[SV_No] = cs04_SV_Limit[0].TextBox_Value_Min;
                        }
                        else if (cs04_SV_Limit[0].TextBox_Value_Max < 0.0)
                        {   // デフォルトの上限が0.0より小さい場合はデフォルトを上限
                            cs04_TextBox_Value_SV[SV_No] = cs04_SV_Limit[0].TextBox_Value_Max;
                        }
                        else
                        {   // どちらでもない場合は0.0をデフォルトに設定
                            cs04_TextBox_Value_SV[SV_No] = 0.0;
                        }
                    }
                    // Applies the same clamp to the second group's ten SV entries, using
                    // cs04_SV_Limit[1] instead of cs04_SV_Limit[0].
                    for (int SV_No = 10; SV_No < 20; SV_No++)
                    {
                        if (cs04_SV_Limit[1].TextBox_Value_Min > 0.0)
                        {   // デフォルトの下限が0.0より大きい場合はデフォルトを下限
                            cs04_TextBox_Value_SV[SV_No] = cs04_SV_Limit[1].TextBox_Value_Min;
                        }
                        else if (cs04_SV_Limit[1].TextBox_Value_Max < 0.0)
                        {   // デフォルトの上限が0.0より小さい場合はデフォルトを上限
                            cs04_TextBox_Value_SV[SV_No] = cs04_SV_Limit[1].TextBox_Value_Max;
                        }
                        else
                        {   // どちらでもない場合は0.0をデフォルトに設定
                            cs04_TextBox_Value_SV[SV_No] = 0.0;
                        }
                    }

                    // The remote SV selections are reset before the range is chosen below, so the
                    // deviation tests that follow read the values just written here.
                    cs04_ComboBox_SelectIndex_RemoteSV[0] = 0;
                    cs04_ComboBox_SelectIndex_RemoteSV[1] = 0;
                    cs04_TextBox_Value_RemoteSV[0] = 1000.0;
                    cs04_TextBox_Value_RemoteSV[1] = 0.0;
                    cs04_TextBox_Value_RemoteSV[2] = 0.0;
                    // Remote selection indexes 2 and 3 take the remote SV range from the second
                    // unit's PV limits, and all other indexes take it from the first unit's. Since
                    // index [1] was just set to 0, this takes the else branch here.
                    if (cs04_ComboBox_SelectIndex_RemoteSV[1] == 2 || cs04_ComboBox_SelectIndex_RemoteSV[1] == 3)
                    {   // deviation
                        cs04_TextBox_Value_RemoteSV[3] = cs03_Sub_UNIT_RANGE[1].PV_Limit_Min;
                    }
                    else
                    {
                        cs04_TextBox_Value_RemoteSV[3] = cs03_Sub_UNIT_RANGE[0].PV_Limit_Min;
                    }
                    if (cs04_ComboBox_SelectIndex_RemoteSV[1] == 2 || cs04_ComboBox_SelectIndex_RemoteSV[1] == 3)
                    {   // deviation
                        cs04_TextBox_Value_RemoteSV[4] = cs03_Sub_UNIT_RANGE[1].PV_Limit_Max;
                    }
                    else
                    {
                        cs04_TextBox_Value_RemoteSV[4] = cs03_Sub_UNIT_RANGE[0].PV_Limit_Max;
                    }
                    cs04_ComboBox_SelectIndex_RemoteSV[2] = 0;
                    cs04_ComboBox_SelectIndex_RemoteSV[3] = 0;
                    cs04_TextBox_Value_RemoteSV[5] = 10.0;
                    // Both control entries get zero up/down values and first selections only in
                    // mode 0. Modes 1 and 2 below each reset just their own entry.
                    cs04_Control[0].TextBox_Value_Up = 0.0;
                    cs04_Control[0].TextBox_Value_Down = 0.0;
                    cs04_Control[0].ComboBox_SelectIndex_Unit = 0;
                    cs04_Control[0].ComboBox_SelectIndex_Ratio = 0;
                    cs04_Control[1].TextBox_Value_Up = 0.0;
                    cs04_Control[1].TextBox_Value_Down = 0.0;
                    cs04_Control[1].ComboBox_SelectIndex_Unit = 0;
                    cs04_Control[1].ComboBox_SelectIndex_Ratio = 0;
                    break;
                // Mode 1 refreshes only the first group's limits and SVs. The second group's
                // values and the remote SV selections are left as they are.
                case 1:
                    cs04_SV_Limit[0].TextBox_Value_Min = cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Min;
                    cs04_SV_Limit[0].TextBox_Value_Max = cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Max;

                    for (int SV_No = 0; SV_No < 10; SV_No++)
                    {
                        if (cs04_SV_Limit[0].TextBox_Value_Min > 0.0)
                        {   // デフォルトの下限が0.0より大きい場合はデフォルトを下限
                            cs04_TextBox_Value_SV[SV_No] = cs04_SV_Limit[0].TextBox_Value_Min;
                        }
                        else if (cs04_SV_Limit[0].TextBox_Value_Max < 0.0)
                        {   // デフォルトの上限が0.0より小さい場合はデフォルトを上限
                            cs04_TextBox_Value_SV[SV_No] = cs04_SV_Limit[0].TextBox_Value_Max;
                        }
                        else
                        {   // どちらでもない場合は0.0をデフォルトに設定
                            cs04_TextBox_Value_SV[SV_No] = 0.0;
                        }
                    }
                    // The remote SV range is reset to the first unit's PV limits only when the
                    // current remote selection is not 2 or 3. Otherwise the range belongs to the
                    // second group and is kept.
                    if (cs04_ComboBox_SelectIndex_RemoteSV[1] != 2 && cs04_ComboBox_SelectIndex_RemoteSV[1] != 3)
                    {
                        cs04_TextBox_Value_RemoteSV[1] = 0.0;
                        cs04_TextBox_Value_RemoteSV[3] = cs03_Sub_UNIT_RANGE[0].PV_Limit_Min;
                        cs04_TextBox_Value_RemoteSV[4] = cs03_Sub_UNIT_RANGE[0].PV_Limit_Max;
                    }
                    cs04_Control[0].TextBox_Value_Up = 0.0;
                    cs04_Control[0].TextBox_Value_Down = 0.0;
                    cs04_Control[0].ComboBox_SelectIndex_Unit = 0;
                    cs04_Control[0].ComboBox_SelectIndex_Ratio = 0;
                    break;
                // Mode 2 mirrors mode 1 for the second group, using cs03_Sub_UNIT_RANGE[1], SV
                // indexes 10–19 and cs04_Control[1].
                case 2:
                    cs04_SV_Limit[1].TextBox_Value_Min = cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Min;
                    cs04_SV_Limit[1].TextBox_Value_Max = cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Max;

                    for (int SV_No = 10; SV_No < 20; SV_No++)
                    {
                        if (cs04_SV_Limit[1].TextBox_Value_Min > 0.0)
                        {   // デフォルトの下限が0.0より大きい場合はデフォルトを下限
                            cs04_TextBox_Value_SV[SV_No] = cs04_SV_Limit[1].TextBox_Value_Min;
                        }
                        else if (cs04_SV_Limit[1].TextBox_Value_Max < 0.0)
                        {   // デフォルトの上限が0.0より小さい場合はデフォルトを上限
                            cs04_TextBox_Value_SV[SV_No] = cs04_SV_Limit[1].TextBox_Value_Max;
                        }
                        else
                        {   // どちらでもない場合は0.0をデフォルトに設定
                            cs04_TextBox_Value_SV[SV_No] = 0.0;
                        }
                    }
                    // The test is the reverse of mode 1: the range is reset to the second unit's
                    // PV limits only when the remote selection is 2 or 3. As a result, each mode
                    // touches the shared remote range only when it belongs to the group being
                    // reset.
                    if (cs04_ComboBox_SelectIndex_RemoteSV[1] == 2 || cs04_ComboBox_SelectIndex_RemoteSV[1] == 3)
                    {
                        cs04_TextBox_Value_RemoteSV[1] = 0.0;
                        cs04_TextBox_Value_RemoteSV[3] = cs03_Sub_UNIT_RANGE[1].PV_Limit_Min;
                        cs04_TextBox_Value_RemoteSV[4] = cs03_Sub_UNIT_RANGE[1].PV_Limit_Max;
                    }
                    cs04_Control[1].TextBox_Value_Up = 0.0;
                    cs04_Control[1].TextBox_Value_Down = 0.0;
                    cs04_Control[1].ComboBox_SelectIndex_Unit = 0;
                    cs04_Control[1].ComboBox_SelectIndex_Ratio = 0;
                    break;
            }
        }
        #endregion
        #region cs05_ZONE-PID & AT
        /// <summary>
        /// Resets zone PID and auto-tuning settings, with the same 0/1/2 mode meaning as
        /// Initialize_cs04. Any other mode does nothing.
        /// </summary>
        private void Initialize_cs05(int mode)
        {
            switch (mode)
            {
                case 0:
                    // Only mode 0 resets the PID selection, hysteresis (20.0), tuning mode,
                    // hunting width (5.0) and DF mode, for both groups.
                    cs05_ZonePID[0].ComboBox_SelectIndex_PID = 0;
                    cs05_ZonePID[0].TextBox_Value_HYS = 20.0;
                    cs05_ZonePID[1].ComboBox_SelectIndex_PID = 0;
                    cs05_ZonePID[1].TextBox_Value_HYS = 20.0;

                    // Array.Clear sets the elements to 0.0. The two calls clear indexes 0–9 and
                    // 10–19, so cs05_TextBox_Value_Zone must hold at least 20 entries.
                    Array.Clear(cs05_TextBox_Value_Zone, 0, 10);
                    Array.Clear(cs05_TextBox_Value_Zone, 10, 10);

                    cs05_AutoTuning[0].ComboBox_SelectIndex_TuningMode = 0;
                    cs05_AutoTuning[0].TextBox_Value_Hunting_Width = 5.0;
                    cs05_AutoTuning[0].TextBox_Value_AT_Point = 0.0;
                    cs05_AutoTuning[1].ComboBox_SelectIndex_TuningMode = 0;
                    cs05_AutoTuning[1].TextBox_Value_Hunting_Width = 5.0;
                    cs05_AutoTuning[1].TextBox_Value_AT_Point = 0.0;

                    cs05_ComboBox_SelectIndex_DF_Mode[0] = 0;
                    cs05_ComboBox_SelectIndex_DF_Mode[1] = 0;
                    break;
                // Mode 1 touches only the first group's zones and AT point. PID selection,
                // hysteresis, tuning mode and DF mode keep their current values.
                case 1:
                    Array.Clear(cs05_TextBox_Value_Zone, 0, 10);
                    //群Aの設定値を0.0に初期化
                    cs05_AutoTuning[0].TextBox_Value_AT_Point = 0.0;
                    break;
                case 2:
                    Array.Clear(cs05_TextBox_Value_Zone, 10, 10);
                    // 群Bの設定値を0.0に初期化
                    cs05_AutoTuning[1].TextBox_Value_AT_Point = 0.0;
                    break;
            }
        }
        #endregion
        #region cs06_PID
        /// <summary>
        /// Writes fixed PID defaults to ten zones, with two channel entries per array, while the
        /// dead band is a single value per zone. Every cs06_Sub_PID[0..9] and its per-channel
        /// arrays must already be allocated with at least two entries.
        /// </summary>
        private void Initialize_cs06()
        {
            int Z_No;
            int CH_No;

            for (Z_No = 0; Z_No < 10; Z_No ++)
            {
                for (CH_No = 0; CH_No < 2; CH_No ++)
                {
                    cs06_Sub_PID[Z_No].TextBox_Value_P[CH_No] = 30.0;
                }
                for (CH_No = 0; CH_No < 2; CH_No ++)
                {
                    cs06_Sub_PID[Z_No].TextBox_Value_I[CH_No] = 120.0;
                }
                for (CH_No = 0; CH_No < 2; CH_No ++)
                {
                    cs06_Sub_PID[Z_No].TextBox_Value_D[CH_No] = 30.0;
                }
                for (CH_No = 0; CH_No < 2; CH_No ++)
                {
                    cs06_Sub_PID[Z_No].TextBox_Value_OperatingGap[CH_No] = 20.0;
                }
                for (CH_No = 0; CH_No < 2; CH_No ++)
                {
                    cs06_Sub_PID[Z_No].TextBox_Value_ManualReset_without_2out_1loop[CH_No] = 0.0;
                }
                for (CH_No = 0; CH_No < 2; CH_No ++)
                {
                    // The with_2out_1loop manual reset defaults to -500.0, while the
                    // without_2out_1loop value above defaults to 0.0. Both are written on every
                    // reset, so either one can be shown.
                    cs06_Sub_PID[Z_No].TextBox_Value_ManualReset_with_2out_1loop[CH_No] = -500.0;
                }
                cs06_Sub_PID[Z_No].TextBox_Value_DeadBand = 0.0;
                for (CH_No = 0; CH_No < 2; CH_No ++)
                {
                    cs06_Sub_PID[Z_No].TextBox_Value_TargetFunction[CH_No] = 40.0;
                }
                for (CH_No = 0; CH_No < 2; CH_No ++)
                {
                    cs06_Sub_PID[Z_No].TextBox_Value_Min_OutLimiter[CH_No] = 0.0;
                }
                for (CH_No = 0; CH_No < 2; CH_No ++)
                {
                    cs06_Sub_PID[Z_No].TextBox_Value_Max_OutLimiter[CH_No] = 1000.0;
                }
            }
        }
        #endregion
        #region cs07_EVENT DO
        /// <summary>
        /// Resets all 16 event/DO entries. Entry index 2 gets "None" for product types 0, 2, 4 and
        /// 5, and "RUN" for types 1, 3, 6 and 7. For any other type, that entry's mode text is left
        /// unchanged.
        /// </summary>
        public void Initialize_cs07()
        {
            for (int Event_DO_No = 0; Event_DO_No < 16; Event_DO_No++)
            {
                switch (Event_DO_No)
                {
                    case 0:     // EVENT 1 strart with Device High
                        cs07_Sub_EVENT_DO[Event_DO_No].ComboBox_Text_OperationMode = "DEV Hi";
                        break;
                    case 1:     // EVENT 2 strart with Device Low
                        cs07_Sub_EVENT_DO[Event_DO_No].ComboBox_Text_OperationMode = "DEV Low";
                        break;
                    case 2:     // EVENT 3 strart with PRG RUN/RESET
                        switch (cs51_ProductType_Value)
                        {
                            case 0:
                            case 2:
                            case 4:
                            case 5:
                                cs07_Sub_EVENT_DO[Event_DO_No].ComboBox_Text_OperationMode = "None";
                                break;
                            case 1:
                            case 3:
                            case 6:
                            case 7:
                                cs07_Sub_EVENT_DO[Event_DO_No].ComboBox_Text_OperationMode = "RUN";
                                break;
                        }
                        break;
                    default:    // others are none
                        cs07_Sub_EVENT_DO[Event_DO_No].ComboBox_Text_OperationMode = "None";
                        break;
                }

                // Operation points pair with the modes set above: entry 0 (DEV Hi) gets 25000.0,
                // entry 1 (DEV Low) gets -25000.0, and every other entry gets 0.0. Initialize_cs12
                // copies these values, so it should run after this method.
                switch (Event_DO_No)
                {
                    case 0:     // EVENT 1 DEV Hi
                        cs07_Sub_EVENT_DO[Event_DO_No].TextBox_Value_OperationPoint = 25000.0;
                        break;
                    case 1:     // EVENT 2 DEV Low
                        cs07_Sub_EVENT_DO[Event_DO_No].TextBox_Value_OperationPoint = -25000.0;
                        break;
                    default:    // others
                        cs07_Sub_EVENT_DO[Event_DO_No].TextBox_Value_OperationPoint = 0.0;
                        break;
                }

                // The remaining fields are identical for all 16 entries: first selection indexes,
                // "None" sources and a zero timer/counter value.
                cs07_Sub_EVENT_DO[Event_DO_No].TextBox_Value_OperatingGap = 20.0;
                cs07_Sub_EVENT_DO[Event_DO_No].TextBox_Value_DelayTime = 0.0;
                cs07_Sub_EVENT_DO[Event_DO_No].ComboBox_SelectIndex_OutputCharacteristics = 0;
                cs07_Sub_EVENT_DO[Event_DO_No].ComboBox_SelectIndex_Channel = 0;
                cs07_Sub_EVENT_DO[Event_DO_No].ComboBox_SelectIndex_WaitOperation = 0;
                cs07_Sub_EVENT_DO[Event_DO_No].ComboBox_SelectIndex_Standby_Event = 0;
                cs07_Sub_EVENT_DO[Event_DO_No].ComboBox_SelectIndex_CalcMode = 0;
                cs07_Sub_EVENT_DO[Event_DO_No].ComboBox_Text_SRC1 = "None";
                cs07_Sub_EVENT_DO[Event_DO_No].ComboBox_Text_SRC2 = "None";
                cs07_Sub_EVENT_DO[Event_DO_No].ComboBox_SelectIndex_Gate1 = 0;
                cs07_Sub_EVENT_DO[Event_DO_No].ComboBox_SelectIndex_Gate2 = 0;
                cs07_Sub_EVENT_DO[Event_DO_No].ComboBox_Text_SRC = "None";
                cs07_Sub_EVENT_DO[Event_DO_No].ComboBox_SelectIndex_Mode = 0;
                cs07_Sub_EVENT_DO[Event_DO_No].TextBox_Value_Timer_or_Counter = 0.0;
            }

        }
        #endregion
        #region cs08_RUN REST & Analog OUT
        /// <summary>
        /// Resets the DI, pattern-start, alarm and analog output settings. The analog output ranges
        /// are copied from cs04_SV_Limit[0], so Initialize_cs04 should run first for them to match
        /// the current scale.
        /// </summary>
        private void Initialize_cs08()
        {
            for (int DI_No = 0; DI_No < 10; DI_No ++)
            {
                // For product types 1, 3, 6 and 7, only the DI whose index equals DI_Number.adr0
                // gets "RUN/RST" and the other nine get "None". Types 0, 2, 4 and 5 get "None" on
                // all ten. Other types leave the mode text unchanged.
                switch (cs51_ProductType_Value)
                {
                    case 0:
                    case 2:
                    case 4:
                    case 5:
                        cs08_ComboBox_Text_DI_Mode[DI_No] = "None";
                        break;
                    case 1:
                    case 3:
                    case 6:
                    case 7:
                        if (DI_No == (int)DI_Number.adr0)
                        {   // RUN/RST DI1
                            cs08_ComboBox_Text_DI_Mode[DI_No] = "RUN/RST";
                        }
                        else
                        {
                            cs08_ComboBox_Text_DI_Mode[DI_No] = "None";
                        }
                        break;
                }
                // Every DI is bound to CH1 regardless of product type, because this line sits
                // outside the product switch.
                cs08_ComboBox_Text_CH[DI_No] = "CH1";
            }

            cs08_Check_HB_Y_P_Status_Value = 0;
            // Start-pattern conditions, both by DI mode and by number of pattern, start as 1 for
            // both channels. The heater-related status check starts as 0.
            cs08_Check_Start_Pattern_Conditions_CH1_Value_by_DI_Mode = 1;
            cs08_Check_Start_Pattern_Conditions_CH2_Value_by_DI_Mode = 1;
            cs08_Check_Start_Pattern_Conditions_CH1_Value_by_Number_of_Pattern = 1;
            cs08_Check_Start_Pattern_Conditions_CH2_Value_by_Number_of_Pattern = 1;

            // Output 0 carries PV and output 1 carries SV, and both take the first group's SV
            // limits as their low and high output values. For example, limits of -100 and 100
            // become a -100 to 100 output range on each.
            cs08_Analog_Output[0].ComboBox_Text_Kind_Of_Output = "PV";
            cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output = cs04_SV_Limit[0].TextBox_Value_Min;
            cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output = cs04_SV_Limit[0].TextBox_Value_Max;
            cs08_Analog_Output[1].ComboBox_Text_Kind_Of_Output = "SV";
            cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output = cs04_SV_Limit[0].TextBox_Value_Min;
            cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output = cs04_SV_Limit[0].TextBox_Value_Max;

            // Alarm values go to 0.0 and every mode and COM selection goes back to its first
            // entry, for both RUN/RST entries as well.
            cs08_TextBox_Value_HB_Alarm = 0.0;
            cs08_TextBox_Value_HL_Alarm = 0.0;
            cs08_ComboBox_SelectIndex_HB_Mode = 0;
            cs08_ComboBox_SelectIndex_Select_Output_Number = 0;
            cs08_ComboBox_SelectIndex_COM_Memory_Mode = 0;
            cs08_ComboBox_SelectIndex_Kind_of_COM_Mode = 0;
            cs08_RUN_RST[0].ComboBox_SelectIndex_RUN_RST_DI_Mode = 0;
            cs08_RUN_RST[1].ComboBox_SelectIndex_RUN_RST_DI_Mode = 0;
        }
        #endregion
        #region cs09_Servo Positioner 1
        /// <summary>
        /// Sets servo positioner defaults, with the FB POT and boot selections at index 1. The
        /// seven preset values at indexes 0–6 are zeroed, so that array needs at least seven
        /// entries.
        /// </summary>
        private void Initialize_cs09()
        {
            cs09_ComboBox_SelectIndex_Servo_FB_POT = 1;
            cs09_TextBox_Value_Servo_Dead_Band = 20.0;
            cs09_TextBox_Value_Servo_Motor_Operating_Time = 60.0;
            cs09_ComboBox_Selectindex_Servo_Boot = 1;
            cs09_TextBox_Value_Servo_Preset_Value[0] = 0.0;
            cs09_TextBox_Value_Servo_Preset_Value[1] = 0.0;
            cs09_TextBox_Value_Servo_Preset_Value[2] = 0.0;
            cs09_TextBox_Value_Servo_Preset_Value[3] = 0.0;
            cs09_TextBox_Value_Servo_Preset_Value[4] = 0.0;
            cs09_TextBox_Value_Servo_Preset_Value[5] = 0.0;
            cs09_TextBox_Value_Servo_Preset_Value[6] = 0.0;
        }
        #endregion
        #region cs10_Servo Positioner 2
        /// <summary>
        /// Resets both control output channels. The only per-channel difference is the output
        /// characteristic, chosen by the switch: index 0 for CH1 and index 1 for CH2.
        /// </summary>
        public void Initialize_cs10()
        {
            for (int CH_No = 0; CH_No < 2; CH_No++)
            {
                switch (CH_No)
                {
                    case 0:    // CH1 CTRL Output1
                        cs10_CTRL_OUTPUT[CH_No].ComboBox_SelectIndex_Output_Characteristics = 0;
                        break;
                    case 1:    // CH2 CTRL Output2
                        cs10_CTRL_OUTPUT[CH_No].ComboBox_SelectIndex_Output_Characteristics = 1;
                        break;
                }

                cs10_CTRL_OUTPUT[CH_No].TextBox_Value_Standby_Preset = 0.0;
                cs10_CTRL_OUTPUT[CH_No].TextBox_Value_Error_Output = 0.0;
                cs10_CTRL_OUTPUT[CH_No].TextBox_Value_Proportional_Cycle_Time_Y = 30.0;
                cs10_CTRL_OUTPUT[CH_No].TextBox_Value_Proportional_Cycle_Time_P = 3.0;
                cs10_CTRL_OUTPUT[CH_No].TextBox_Value_Rate_Of_Change_Limiter = 0.0;
            }
            // The standby preset uses index 1 both with and without feedback. The error output
            // uses 0 with feedback and 1 without.
            cs10_ComboBox_SelectIndex_Servo_Output_Characteristics = 0;
            cs10_ComboBox_SelectIndex_Servo_Standby_Preset_FB_on = 1;
            cs10_ComboBox_SelectIndex_Servo_Standby_Preset_FB_off = 1;
            cs10_ComboBox_SelectIndex_Servo_Error_Output_FB_on = 0;
            cs10_ComboBox_SelectIndex_Servo_Error_Output_FB_off = 1;
            cs10_ComboBox_SelectIndex_Servo_POT_ERR = 0;
            cs10_TextBox_Value_Servo_Rate_Of_Change_Limiter = 0.0;
        }
        #endregion
        #region cs11_KEY LOCK
        /// <summary>
        /// Only the first key lock entry is reset here.
        /// </summary>
        private void Initialize_cs11()
        {
            cs11_LOCK[0].ComboBox_SelectIndex_Key_Lock = 0;
        }
        #endregion
        #region cs12_FIX
        /// <summary>
        /// Resets both FIX mode entries, then copies the current event operation points into the
        /// FIX screen's 16 device output values.
        /// </summary>
        private void Initialize_cs12()
        {
            int Event_DO_No;
            for (int FIX_No = 0; FIX_No < 2; FIX_No ++)
            {
                // Each FIX entry starts with its first mode, PID and transition selections and a
                // 0.0 setting value.
                cs12_Sub_FIX_MODE[FIX_No].ComboBox_SelectIndex_FIX_Mode = 0;
                cs12_Sub_FIX_MODE[FIX_No].TextBox_Value_Setting_Value = 0.0;

                cs12_Sub_FIX_MODE[FIX_No].ComboBox_SelectIndex_PID = 0;
                cs12_Sub_FIX_MODE[FIX_No].ComboBox_SelectIndex_Mode_Transition = 0;
            }
            // 状態監視のデバイス出力
            for (Event_DO_No = 0; Event_DO_No < 16; Event_DO_No ++)
            {
                // Copies whatever Initialize_cs07 last wrote, for example 25000.0 for entry 0 and
                // -25000.0 for entry 1 after a full event reset. If cs07 has not been reset first,
                // its current values are copied instead.
                cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[Event_DO_No] = cs07_Sub_EVENT_DO[Event_DO_No].TextBox_Value_OperationPoint;
            }
        }
        #endregion
        #region cs14_PTN
        /// <summary>
        /// Resets the pattern screen for both channels. Mode 0 also sets the maximum pattern count
        /// from the product type (20 for types 1 and 3, 10 for types 6 and 7) and splits the
        /// patterns between channels. Types 0, 2, 4 and 5 keep the existing maximum, and other
        /// modes reset only the per-channel fields.
        /// </summary>
        private void Initialize_cs14(int mode)
        {
            if (mode == 0)
            {
                switch (cs51_ProductType_Value)
                {
                    case 0:
                    case 2:
                    case 4:
                    case 5:
                        // do nothing
                        break;
                    case 1:
                    case 3:
                        cs14_MAX_Number_of_Pattern_Value = 20;
                        break;
                    case 6:
                    case 7:
                        cs14_MAX_Number_of_Pattern_Value = 10;
                        break;
                }
            }
            int CH_No;
            int PTN_No;
            for (CH_No = 0; CH_No < 2; CH_No ++)
            {
                if(mode == 0)
                {
                    // When cs01_RadioButton_SelectIndex_Input is above 2, the patterns are split
                    // evenly using integer division, so a maximum of 20 gives 10 per channel and
                    // 10 gives 5. Otherwise CH1 gets the whole maximum and CH2 gets none. Both
                    // channels are written on each loop pass, so the second pass repeats the
                    // first.
                    if (cs01_RadioButton_SelectIndex_Input > 2)
                    {
                        cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern = (cs14_MAX_Number_of_Pattern_Value / 2);
                        cs14_Sub_CH[1].ComboBox_SelectIndex_Number_Of_Pattern = (cs14_MAX_Number_of_Pattern_Value / 2);
                    }
                    else
                    {
                        cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern = (cs14_MAX_Number_of_Pattern_Value);
                        cs14_Sub_CH[1].ComboBox_SelectIndex_Number_Of_Pattern = 0;
                    }
                }
                // The per-channel timing, error, power failure, advance and start-pattern fields
                // are reset in every mode.
                cs14_Sub_CH[CH_No].ComboBox_SelectIndex_Time_Unit = 0;
                cs14_Sub_CH[CH_No].TextBox_Value_Delay_Time = 0;
                cs14_Sub_CH[CH_No].ComboBox_SelectIndex_Input_Error_Mode = 0;
                cs14_Sub_CH[CH_No].ComboBox_SelectIndex_Power_Failure_Compensation = 0;
                cs14_Sub_CH[CH_No].ComboBox_SelectIndex_Advance_Mode = 0;
                cs14_Sub_CH[CH_No].TextBox_Value_Advance_Time = 0;
                cs14_Sub_CH[CH_No].ComboBox_SelectIndex_FIX_Control_Switch_Setting = 0;
                cs14_Sub_CH[CH_No].ComboBox_SelectIndex_Start_Pattern = 0;
                // Zeroes 21 pattern slots per channel (indexes 0–20), so TextBox_Value_Pattern
                // must hold at least 21 entries.
                for (PTN_No = 0; PTN_No < 21; PTN_No++)
                {
                    cs14_Sub_CH[CH_No].TextBox_Value_Pattern[PTN_No] = 0;
                }
            }
        }
        #endregion
        #region cs15_STEP
        /// <summary>
        /// Resets the step programs. The maximum step count is 400 for the SR23 constants and 150
        /// for the FP23C constants; other product types keep the existing maximum.
        /// </summary>
        private void Initialize_cs15(int mode)
        {
            switch (cs51_ProductType_Value)
            {
                case 0:
                case 2:
                case 4:
                case 5:
                    // 何もしない
                    break;
                case (int)Const_Values.SR23_FP23_RKC:
                case (int)Const_Values.SR23_FP23_SR23_Rs485_Mul:
                    cs15_MAX_Number_of_Step_Value = 400;
                    break;
                case (int)Const_Values.FP23C_FP23_FP23C_Rs485_Mul:
                case (int)Const_Values.FP23C_SR23_FP23C_Rs485_Mul:
                    cs15_MAX_Number_of_Step_Value = 150;
                    break;
            }
            int Pattern_No;
            int Step_No;
            int wk_No;
            // The loop bound is cs14_MAX_Number_of_Pattern_Value, so Initialize_cs14 with mode 0
            // should run first to set it for the current product type. In mode 0, every pattern is
            // also returned to channel 0.
            for (Pattern_No = 0; Pattern_No < cs14_MAX_Number_of_Pattern_Value; Pattern_No ++)
            {
                if (mode == 0)
                {
                    cs15_Sub_PTN[Pattern_No].my_CH_Number = 0;
                }

                // Only pattern index 0 gets a step count: 20 for the SR23 constants or 15 for the
                // FP23C ones, starting at step 1. For types 0, 2, 4 and 5 its count is left as it
                // was, and every other pattern gets 0 steps and start step 0.
                if (Pattern_No == 0)
                {
                    // Number of Step
                    switch (cs51_ProductType_Value)
                    {
                        case 0:
                        case 2:
                        case 4:
                        case 5:
                            // 何もしない
                            break;
                        case (int)Const_Values.SR23_FP23_RKC:
                        case (int)Const_Values.SR23_FP23_SR23_Rs485_Mul:
                            cs15_Sub_PTN[Pattern_No].TextBox_Value_Number_Of_Step = 20;
                            break;
                        case (int)Const_Values.FP23C_FP23_FP23C_Rs485_Mul:
                        case (int)Const_Values.FP23C_SR23_FP23C_Rs485_Mul:
                            cs15_Sub_PTN[Pattern_No].TextBox_Value_Number_Of_Step = 15;
                            break;
                    }
                    // PTN Start Step
                    cs15_Sub_PTN[Pattern_No].TextBox_Value_Start_Step = 1;
                }
                else
                {
                    cs15_Sub_PTN[Pattern_No].TextBox_Value_Number_Of_Step = 0;
                    cs15_Sub_PTN[Pattern_No].TextBox_Value_Start_Step = 0;
                }
                // Executions, loop start/end and loop count all default to 1 rather than 0, while
                // the soak zone and soak time start at zero.
                cs15_Sub_PTN[Pattern_No].TextBox_Value_Number_Of_Pattern_Executions = 1;
                cs15_Sub_PTN[Pattern_No].TextBox_Value_Step_Loop_Start_step = 1;
                cs15_Sub_PTN[Pattern_No].TextBox_Value_Step_Loop_End_step = 1;
                cs15_Sub_PTN[Pattern_No].TextBox_Value_Step_Loop_Number_Of_Executions = 1;
                cs15_Sub_PTN[Pattern_No].ComboBox_SelectIndex_PV_Start = 0;
                cs15_Sub_PTN[Pattern_No].TextBox_Value_Guarantee_Soak_Zone = 0.0;
                cs15_Sub_PTN[Pattern_No].TextBox_Value_Guarantee_Soak_Time = 0;

                // Step Parameter -> ここから
                // Event
                cs15_Sub_PTN[Pattern_No].TextBox_Value_EV_DO[0] = 25000.0;
                cs15_Sub_PTN[Pattern_No].TextBox_Value_EV_DO[1] = -25000.0;
                // Each pattern's event values match Initialize_cs07's operation points: 25000.0
                // and -25000.0 in entries 0 and 1 above, and 0.0 in entries 2–15.
                for (wk_No = 2; wk_No < 16; wk_No ++)
                {
                    cs15_Sub_PTN[Pattern_No].TextBox_Value_EV_DO[wk_No] = 0.0;
                }
                // These loops run to 400 inclusive (401 entries), so the SV, Time, dSV and PID
                // arrays must each have at least 401 elements, whatever the product's step
                // maximum. Step times default to 1, while every other step value defaults to 0.
                for (Step_No = 0; Step_No <= 400; Step_No ++)
                {
                    cs15_Sub_PTN[Pattern_No].TextBox_Value_SV[Step_No] = 0.0;
                }
                for (Step_No = 0; Step_No <= 400; Step_No ++)
                {
                    cs15_Sub_PTN[Pattern_No].TextBox_Value_Time[Step_No] = 1;
                }
                for (Step_No = 0; Step_No <= 400; Step_No ++)
                {
                    cs15_Sub_PTN[Pattern_No].TextBox_Value_dSV[Step_No] = 0.0;
                }
                for (Step_No = 0; Step_No <= 400; Step_No ++)
                {
                    cs15_Sub_PTN[Pattern_No].ComboBox_SelectedIndex_PID[Step_No] = 0;
                }
                // Step Parameter <- ここまで
                // グラフの設定は常に初期化
                cs15_Sub_PTN[Pattern_No].Time_Chart_Comment_Text = "";
                cs15_Sub_PTN[Pattern_No].Time_Chart_X_Interval_Value[0] = 1;
                cs15_Sub_PTN[Pattern_No].Time_Chart_X_Interval_Value[1] = 1;
                cs15_Sub_PTN[Pattern_No].Time_Chart_xZoom_Start = 0;
                // The chart zoom spans step 0 to the pattern's step count, so pattern 0 of an SR23
                // type shows 0–20 and a pattern with 0 steps gets an empty range. This line must
                // follow the step-count assignment above to pick up the new value.
                cs15_Sub_PTN[Pattern_No].Time_Chart_xZoom_End = cs15_Sub_PTN[Pattern_No].TextBox_Value_Number_Of_Step;

                // Step Time Signal -> ここから
                for (wk_No = 0; wk_No < 8; wk_No ++)
                {
                    // The eight step time signals each get zero on/off steps and times.
                    cs15_Sub_PTN[Pattern_No].TextBox_Value_On_Step[wk_No] = 0;
                }
                for (wk_No = 0; wk_No < 8; wk_No ++)
                {
                    cs15_Sub_PTN[Pattern_No].TextBox_Value_On_Time[wk_No] = 0;
                }
                for (wk_No = 0; wk_No < 8; wk_No ++)
                {
                    cs15_Sub_PTN[Pattern_No].TextBox_Value_Off_Step[wk_No] = 0;
                }
                for (wk_No = 0; wk_No < 8; wk_No ++)
                {
                    cs15_Sub_PTN[Pattern_No].TextBox_Value_Off_Time[wk_No] = 0;
                }
                // The Ver0A on and off time tables are indexed [step, signal]: 150 steps by 8
                // signals, all filled with 65535.
                for (wk_No = 0; wk_No < 8; wk_No ++)
                {
                    for (Step_No = 0; Step_No < 150; Step_No++)
                    {
                        cs15_Sub_PTN[Pattern_No].TextBox_Value_Ver0A_On_Time[Step_No, wk_No] = 65535;
                    }
                }
                for (wk_No = 0; wk_No < 8; wk_No ++)
                {
                    for (Step_No = 0; Step_No < 150; Step_No++)
                    {
                        cs15_Sub_PTN[Pattern_No].TextBox_Value_Ver0A_Off_Time[Step_No, wk_No] = 65535;
                    }
                }
                // Step Time Signal <- ここまで
                cs15_Sub_PTN[Pattern_No]._Panel_Mode = 0;
                // Because this is set inside the loop, it is reset only when
                // cs14_MAX_Number_of_Pattern_Value is above 0.
                Copied_PTN_Number = 99;
            }
        }
        #endregion

        // == Comm ブロック ==
        private void Comm_Initialize()
        {
            // Returns both standby channel selections and the COM mode selection to their first
            // entries.
            Comm_ComboBox_SelectIndex_STBY_CH1 = 0;
            Comm_ComboBox_SelectIndex_STBY_CH2 = 0;
            Comm_ComboBox_SelectIndex_COM_Mode = 0;
        }

        // == メイン画面 ==
        #region Normal Mode
        // 通常画面の描画
        public void Create_Main_Window()
        {
            // メインのパネル
            Base_Panel = new Panel();
            // The panel is added directly to the form. AutoSize lets it grow from 0×0 to fit its
            // child controls, and anchoring on all four sides keeps its edges tied to the form
            // when the form is resized.
            Base_Panel.Location = new Point(0, 0);
            Base_Panel.Size = new Size(0, 0);
            Base_Panel.BorderStyle = BorderStyle.None;
            Base_Panel.BackColor = Color.WhiteSmoke;
            Base_Panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Base_Panel.AutoSize = true;
            Controls.Add(Base_Panel);
        }
        /// <summary>
        /// Builds the title label, the tree view and the pattern context menu inside Base_Panel, so
        /// Create_Main_Window must run first. If Base_Panel is still null, the first Controls.Add
        /// call throws a NullReferenceException.
        /// </summary>
        private void Create_TreeView()
        {
            // TreeView
            TreeViewTitleLabel = new Label();
            TreeViewTitleLabel.Text = "Dratelio Controller";
            // The label spans y 67 to 87 and the tree view starts at y 86, so their borders
            // overlap by one pixel. Placing both at x -1 puts their left border just outside the
            // panel.
            TreeViewTitleLabel.Location = new Point(-1, 67);
            TreeViewTitleLabel.Size = new Size(200, 20);
            TreeViewTitleLabel.BorderStyle = BorderStyle.FixedSingle;
            TreeViewTitleLabel.TextAlign = ContentAlignment.MiddleLeft;
            Base_Panel.Controls.Add(TreeViewTitleLabel);

            TreeView1 = new TreeView();
            TreeView1.Location = new Point(-1, 86);
            // The tree view is created at 0×0, so it has no visible area until it is given a size.
            TreeView1.Size = new Size(0, 0);
            TreeView1.BorderStyle = BorderStyle.FixedSingle;
            TreeView1.AutoScrollOffset = new Point(10, 10);
            TreeView1.TabStop = false;
            TreeView1.Name = "TreeView";
            Base_Panel.Controls.Add(TreeView1);

            // The menu order is copy to memory, paste from memory, separator, copy to file, paste
            // from file, separator, then initialization. The item texts come from the project
            // resources, so they follow the resource culture.
            TreeView_Menu = new ContextMenuStrip();
            PTN_Copy_to_Memory = new ToolStripMenuItem();
            PTN_Copy_to_Memory.Text = Properties.Resources.id_form1_PTN_Copy_to_Memory;
            dummy_txt = "コピー";
            TreeView_Menu.Items.Add(PTN_Copy_to_Memory);
            PTN_Paste_from_Memory = new ToolStripMenuItem();
            PTN_Paste_from_Memory.Text = Properties.Resources.id_form1_PTN_Paste_from_Memory;
            dummy_txt = "ペースト";
            TreeView_Menu.Items.Add(PTN_Paste_from_Memory);
            TreeView_Menu.Items.Add(new ToolStripSeparator());
            PTN_Copy_to_File = new ToolStripMenuItem();
            PTN_Copy_to_File.Text = Properties.Resources.id_form1_PTN_Copy_to_File;
            dummy_txt = "ファイルに保存...";
            TreeView_Menu.Items.Add(PTN_Copy_to_File);
            PTN_Paste_from_File = new ToolStripMenuItem();
            PTN_Paste_from_File.Text = Properties.Resources.id_form1_PTN_Paste_from_File;
            dummy_txt = "ファイルから読込む...";
            TreeView_Menu.Items.Add(PTN_Paste_from_File);
            TreeView_Menu.Items.Add(new ToolStripSeparator());
            PTN_Initialization = new ToolStripMenuItem();
            PTN_Initialization.Text = Properties.Resources.id_form1_PTN_Initialization;
            dummy_txt = "パターンの初期化";
            TreeView_Menu.Items.Add(PTN_Initialization);

            // Handlers are attached after all menu items exist. Each menu item's Click event goes
            // to its own PTN_ handler, and the tree view's selection and node clicks go to the
            // TreeView1_ handlers.
            TreeView1.AfterSelect += new TreeViewEventHandler(this.TreeView1_AfterSelect);
            TreeView1.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.TreeView1_NodeMouseClick);
            PTN_Copy_to_Memory.Click += new EventHandler(this.PTN_Copy_to_Memory_Click);
            PTN_Copy_to_File.Click += new EventHandler(this.PTN_Copy_to_File_Click);
            PTN_Paste_from_Memory.Click += new EventHandler(this.PTN_Paste_from_Memory_Click);
            PTN_Paste_from_File.Click += new EventHandler(this.PTN_Paste_from_File_Click);
            PTN_Initialization.Click += new EventHandler(this.PTN_Initialization_Click);
        }
        #endregion
    }
}
