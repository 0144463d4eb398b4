/*
 * Holds the value-type records that store each channel's, pattern's and event's parameters on the
 * main form, along with helpers that read those records. Integer digit values become display text
 * using the channel's decimal-point setting, plus its ratio selection in one mode. Event/DO
 * operation points are clamped against fixed bounds or against the PV and SV limits of the event's
 * channel. Per-pattern step tables feed the SV-per-minute slopes and the remaining-step counts.
 * Array fields in these structs are null in a default instance, so their Reset methods must
 * allocate them before any helper indexes them. Closing the form can go through a modal Form2
 * dialog that may cancel the close.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Runtime.InteropServices;


namespace ParameterAssistant
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Per-channel input and scale record. PV_Limit_Min and PV_Limit_Max are the bounds that PV
        /// Hi/Low operation points are clamped to.
        /// </summary>
        public struct cs03_Sub_UNIT_RANGE_Structure
        {
            public double  TextBox_Value_PV_Bias ;
            public double  TextBox_Value_PV_Filter ;
            public double TextBox_Value_PV_Slope ;
            public int ComboBox_SelectIndex_InputRange ;
            public string ComboBox_Text_UnitType ;
            public string Unit_Text ;
            public string Unit_Text_for_Print ;
            public double  TextBox_Value_Scale_Min ;
            public double  TextBox_Value_Scale_Max ;
            public int ComboBox_SelectIndex_DecimalPoint ;
            public int ComboBox_SelectIndex_DecimalType ;
            public int ComboBox_SelectIndex_CJ ;
            public double  PV_Limit_Min ;
            public double  PV_Limit_Max ;
            public int ComboBox_SelectIndex_Kaiping_Function ;
            public double TextBox_Value_Low_Cut ;
            public string ComboBox_Text_Polyline_Mode ;
            public double[] TextBox_Value_Polyline;
            /// <summary>
            /// A default instance leaves TextBox_Value_Polyline null. This allocates 22 zeroed
            /// entries, indices 0 to 21, and replaces any earlier array.
            /// </summary>
            public void _TextBox_Value_Polyline_Reset() { TextBox_Value_Polyline = new double[22]; }

        }

        public struct Input_Range_Structure
        {
            public string range;
            public string unitType;
            public int cScale_1st;
            public int cScale_2nd;
            public int fScale_1st;
            public int fScale_2nd;
            public int cDecimalPointType;
            public int fDecimalPointType;
            /// <summary>
            /// Copies each argument into the field of the same name without checking any value.
            /// </summary>
            public Input_Range_Structure(string _range, string _unitType, int _cScale_1st, int _cScale_2nd, int _fScale_1st, int _fScale_2nd, int _cDecimalPointType, int _fDecimalPointType)
            {
                range = _range;
                unitType = _unitType;
                cScale_1st = _cScale_1st;
                cScale_2nd = _cScale_2nd;
                fScale_1st = _fScale_1st;
                fScale_2nd = _fScale_2nd;
                cDecimalPointType = _cDecimalPointType;
                fDecimalPointType = _fDecimalPointType;
            }
        }


        public struct cs04_Control_Structure
        {
            public double TextBox_Value_Up;
            public double TextBox_Value_Down;
            public int ComboBox_SelectIndex_Unit;
            /// <summary>
            /// Added to the channel's decimal count when Convert_disit_to_Text runs in mode 1.
            /// </summary>
            public int ComboBox_SelectIndex_Ratio;
        }

        /// <summary>
        /// Per-channel SV bounds used to clamp SV Hi/Low operation points.
        /// </summary>
        public struct cs04_SV_Limit_Structure
        {
            public double TextBox_Value_Min;
            public double TextBox_Value_Max;
        }


        public struct cs06_Sub_PID_Structure
        {
            public double[] TextBox_Value_P;
            public double[] TextBox_Value_I;
            public double[] TextBox_Value_D;
            public double[] TextBox_Value_OperatingGap;
            public double[] TextBox_Value_ManualReset_without_2out_1loop;
            public double[] TextBox_Value_ManualReset_with_2out_1loop;
            public double TextBox_Value_DeadBand;
            public double[] TextBox_Value_TargetFunction;
            public double[] TextBox_Value_Min_OutLimiter;
            public double[] TextBox_Value_Max_OutLimiter;
            /// <summary>
            /// Each Reset allocates a fresh two-entry array of zeros. DeadBand is the only scalar
            /// field and has no Reset.
            /// </summary>
            public void TextBox_Value_P_Reset() { TextBox_Value_P = new double[2+0]; }
            public void TextBox_Value_I_Reset() { TextBox_Value_I = new double[2 + 0]; }
            public void TextBox_Value_D_Reset() { TextBox_Value_D = new double[2 + 0]; }
            public void TextBox_Value_OperatingGap_Reset() { TextBox_Value_OperatingGap = new double[2 + 0]; }
            public void TextBox_Value_ManualReset_without_2out_1loop_Reset() { TextBox_Value_ManualReset_without_2out_1loop = new double[2 + 0]; }
            public void TextBox_Value_ManualReset_with_2out_1loop_Reset() { TextBox_Value_ManualReset_with_2out_1loop = new double[2 + 0]; }
            public void TextBox_Value_TargetFunction_Reset() { TextBox_Value_TargetFunction = new double[2 + 0]; }
            public void TextBox_Value_Min_OutLimiter_Reset() { TextBox_Value_Min_OutLimiter = new double[2 + 0]; }
            public void TextBox_Value_Max_OutLimiter_Reset() { TextBox_Value_Max_OutLimiter = new double[2 + 0]; }
        }


        // '--------------------------------------------------
        // '■CH一般設定
        // '--------------------------------------------------


        public struct cs14_Sub_CH_Structure
        {
            public int ComboBox_SelectIndex_Number_Of_Pattern;
            public int ComboBox_SelectIndex_Time_Unit;
            public int TextBox_Value_Delay_Time;
            public int ComboBox_SelectIndex_Input_Error_Mode;
            public int ComboBox_SelectIndex_Power_Failure_Compensation;
            public int ComboBox_SelectIndex_Advance_Mode;
            public int TextBox_Value_Advance_Time;
            public int ComboBox_SelectIndex_FIX_Control_Switch_Setting;
            public int ComboBox_SelectIndex_Start_Pattern;
            public int[] TextBox_Value_Pattern;
            /// <summary>
            /// 21 entries, indices 0 to 20.
            /// </summary>
            public void TextBox_Value_Pattern_Reset() { TextBox_Value_Pattern = new int[20 + 1]; }
        }


        // '--------------------------------------------------
        // '■パターン詳細（プログラム／時間比例バージョン）
        // '--------------------------------------------------
        public struct cs15_Sub_PTN_Structure
        {
            /// <summary>
            /// Channel this pattern belongs to. Patterns with the same value share that channel's
            /// step capacity, and the value indexes cs14_Sub_CH.
            /// </summary>
            public int my_CH_Number;
            public int TextBox_Value_Number_Of_Step;
            public int TextBox_Value_Start_Step;
            public int TextBox_Value_Number_Of_Pattern_Executions;
            public int ComboBox_SelectIndex_PV_Start;
            public int TextBox_Value_Step_Loop_Start_step;
            public int TextBox_Value_Step_Loop_End_step;
            public int TextBox_Value_Step_Loop_Number_Of_Executions;
            public double TextBox_Value_Guarantee_Soak_Zone;
            public int TextBox_Value_Guarantee_Soak_Time;
            public double[] TextBox_Value_EV_DO;
            public double[] TextBox_Value_SV;
            /// <summary>
            /// Step times are read as hours*100+minutes, so 130 means 1 h 30 min.
            /// </summary>
            public int[] TextBox_Value_Time;
            public double[] TextBox_Value_dSV;
            public int[] ComboBox_SelectedIndex_PID;
            public string Time_Chart_Comment_Text;
            public int[] Time_Chart_X_Interval_Value;
            public int Time_Chart_xZoom_Start;
            public int Time_Chart_xZoom_End;
            public int[] TextBox_Value_On_Step;
            public int[] TextBox_Value_On_Time;
            public int[] TextBox_Value_Off_Step;
            public int[] TextBox_Value_Off_Time;
            public int[,] TextBox_Value_Ver0A_On_Time;
            public int[,] TextBox_Value_Ver0A_Off_Time;
            public int _Panel_Mode;
            public void TextBox_Value_EV_DO_Reset() { TextBox_Value_EV_DO = new double[16 + 0]; }
            /// <summary>
            /// 401 entries, indices 0 to 400, so a step number indexes the SV, Time, dSV and PID
            /// arrays directly. Entry Step_No-1 serves as the previous step.
            /// </summary>
            public void TextBox_Value_SV_Reset() { TextBox_Value_SV = new double[400 + 1]; }
            public void TextBox_Value_Time_Reset() { TextBox_Value_Time = new int[400 + 1]; }
            public void TextBox_Value_dSV_Reset() { TextBox_Value_dSV = new double[400 + 1]; }
            public void ComboBox_SelectedIndex_PID_Reset() { ComboBox_SelectedIndex_PID = new int[400 + 1]; }
            public void Time_Chart_X_Interval_Value_Reset() { Time_Chart_X_Interval_Value = new int[2 + 0]; }
            public void TextBox_Value_On_Step_Reset() { TextBox_Value_On_Step = new int[8 + 0]; }
            public void TextBox_Value_On_Time_Reset() { TextBox_Value_On_Time = new int[8 + 0]; }
            public void TextBox_Value_Off_Step_Reset() { TextBox_Value_Off_Step = new int[8 + 0]; }
            public void TextBox_Value_Off_Time_Reset() { TextBox_Value_Off_Time = new int[8 + 0]; }
            /// <summary>
            /// 150 rows by 8 columns of zeros, as in the Off_Time reset below.
            /// </summary>
            public void TextBox_Value_Ver0A_On_Time_Reset() { TextBox_Value_Ver0A_On_Time = new int[149 + 1, 8]; }
            public void TextBox_Value_Ver0A_Off_Time_Reset(){ TextBox_Value_Ver0A_Off_Time = new int[149 + 1, 8];}
        }

        public struct cs05_AutoTuning_Structure
        {
            public int ComboBox_SelectIndex_TuningMode;
            public double TextBox_Value_Hunting_Width;
            public double TextBox_Value_AT_Point;
        }
        public struct cs05_ZonePID_Structure
        {
            public int ComboBox_SelectIndex_PID;
            public double TextBox_Value_HYS;
        }

        // '--------------------------------------------------
        // '■PV向け設定
        // '--------------------------------------------------
        public struct cs02_Unit_Range_Structure
        {
            public int ComboBox_SelectIndex_PV_Mode;
            public int ComboBox_SelectIndex_Scale_Over;
            public double TextBox_Value_Input2_PV_Bias;
            public double TextBox_Value_Input2_PV_Filter;
            public double TextBox_Value_Input2_PV_Slope;
        }

        public struct cs07_Sub_EVENT_DO_Structure
        {
            /// <summary>
            /// Exact text such as "PV Hi" or "DEV Out" picks the clamp rule. Any other text makes
            /// the clamp return 0.
            /// </summary>
            public string ComboBox_Text_OperationMode;
            public double TextBox_Value_OperationPoint;
            public double TextBox_Value_OperatingGap;
            public double TextBox_Value_DelayTime;
            public int ComboBox_SelectIndex_OutputCharacteristics;
            /// <summary>
            /// Index into cs03_Sub_UNIT_RANGE and cs04_SV_Limit for the PV and SV clamp.
            /// </summary>
            public int ComboBox_SelectIndex_Channel;
            public int ComboBox_SelectIndex_WaitOperation;
            public int ComboBox_SelectIndex_Standby_Event;
            public int ComboBox_SelectIndex_CalcMode;
            public string ComboBox_Text_SRC1;
            public string ComboBox_Text_SRC2;
            public int ComboBox_SelectIndex_Gate1;
            public int ComboBox_SelectIndex_Gate2;
            public string ComboBox_Text_SRC;
            public int ComboBox_SelectIndex_Mode;
            public double TextBox_Value_Timer_or_Counter;
        }

        public struct cs08_Analog_Output_Structure
        {
            public string ComboBox_Text_Kind_Of_Output;
            public double TextBox_Value_Lower_Limit_Output;
            public double TextBox_Value_Upper_Limit_Output;
        }

        public struct cs08_RUN_RST_Structure
        {
            public int ComboBox_SelectIndex_RUN_RST_DI_Mode;
        }

        public struct cs10_CTRL_OUTPUT_Structure
        {
            public int ComboBox_SelectIndex_Output_Characteristics;
            public double TextBox_Value_Standby_Preset;
            public double TextBox_Value_Error_Output;
            public double TextBox_Value_Proportional_Cycle_Time_Y;
            public double TextBox_Value_Proportional_Cycle_Time_P;
            public double TextBox_Value_Rate_Of_Change_Limiter;
        }

        public struct cs11_LOCK_Structure
        {
            public int ComboBox_SelectIndex_Key_Lock;
        }

        public struct cs12_Sub_FIX_MODE_Structure
        {
            public int ComboBox_SelectIndex_FIX_Mode;
            public double TextBox_Value_Setting_Value;
            public int ComboBox_SelectIndex_PID;
            public int ComboBox_SelectIndex_Mode_Transition;
        }

        /// <summary>
        /// Mode 0 takes the decimal count from Real_DecimalPoint_CH. Mode 1 adds the channel's
        /// ratio selection to that count. Modes 2 to 6 fix the count at 0 to 4 decimals.
        /// </summary>
        public string Convert_disit_to_Text(int ch_num, double d_disit, int Mode)
        {
            // 'パラメータの数値表示テキストに変換
            // '---- 入力
            // '   ch_num:        ＣＨ番号（０～１５）
            // '   d_disit:       DIGIT値
            // '   Mode      0:標準 1:比出力用


            string Result_Text = "";
            
            int Decimal_Count;
            // Divides the digit value by 10 raised to the decimal count and formats it with that
            // many decimals; the format rounds away any further fraction. A count or mode outside
            // the listed cases leaves the empty string.
            switch (Mode)
            {
                case 0:
                    Decimal_Count=Real_DecimalPoint_CH[ch_num];
                    switch (Decimal_Count)
                    {
                        case 0:
                            Result_Text = d_disit.ToString("0");
                            break;
                        case 1:
                            // E.g. 1234 with one decimal becomes 123.4, shown as "123.4".
                            Result_Text = (d_disit / 10.0).ToString("0.0");
                            break;
                        case 2:
                            Result_Text = (d_disit / 100.0).ToString("0.00");
                            break;
                        case 3:
                            Result_Text = (d_disit / 1000.0).ToString("0.000");
                            break;
                        case 4:
                            Result_Text = (d_disit / 10000.0).ToString("0.0000");
                            break;
                    }
                    break;
                case 1:
                    // E.g. decimal point 2 plus ratio index 1 gives 3, so 1234 shows as "1.234". A
                    // sum above 5 falls through to empty text.
                    Decimal_Count=Real_DecimalPoint_CH[ch_num] + cs04_Control[ch_num].ComboBox_SelectIndex_Ratio;
                    switch (Decimal_Count)
                    {
                        case 0:
                            Result_Text = d_disit.ToString("0");
                            break;
                        case 1:
                            Result_Text = (d_disit / 10.0).ToString("0.0");
                            break;
                        case 2:
                            Result_Text = (d_disit / 100.0).ToString("0.00");
                            break;
                        case 3:
                            Result_Text = (d_disit / 1000.0).ToString("0.000");
                            break;
                        case 4:
                            Result_Text = (d_disit / 10000.0).ToString("0.0000");
                            break;
                        case 5:
                            Result_Text = (d_disit / 100000.0).ToString("0.00000");
                            break;
                    }
                    break;
                case 2:
                    Result_Text = d_disit.ToString("0");
                    break;
                case 3:
                            Result_Text = (d_disit / 10.0).ToString("0.0");
                    break;
                case 4:
                    Result_Text = (d_disit / 100.0).ToString("0.00");
                    break;
                case 5:
                    Result_Text = (d_disit / 1000.0).ToString("0.000");
                    break;
                case 6:
                    Result_Text = (d_disit / 10000.0).ToString("0.0000");
                    break;
            }
            return Result_Text;
        }

        // ' ------------------------------
        // ' ■EV/DO作動点の範囲制限
        // ' ------------------------------


        public double Avoid_Operationg_Point_OverFlow(double tmp_Operation_Point, int sub_num)
        {
            // '①この関数に入力する、EV/DO作動点（dOP）の数値の単位はDigit
            // '

            double Limited_Point = 0;
            bool DEV_In_Range_flg,PV_In_Range_flg,SV_In_Range_flg,Posi_In_Range_flg;
            // Clamps the point to a closed range picked by the mode text and returns the result.
            // DEV modes use ±25000, PV modes use the PV limits of the event's channel, SV modes
            // use that channel's SV limits, and Posi modes use 0 to 100. Unknown mode text, or a
            // NaN point that fails every comparison, returns 0.
            switch (this.cs07_Sub_EVENT_DO[sub_num].ComboBox_Text_OperationMode)
            {
                case "DEV Hi": case "DEV Low": case "DEV Out": case "DEV In": // DEV（対設定値/偏差)
                    // E.g. 30000 is cut to 25000, -30000 is raised to -25000, and 1200 is kept.
                    if (tmp_Operation_Point >= -25000.0) { DEV_In_Range_flg = tmp_Operation_Point <= 25000.0; } else { DEV_In_Range_flg = false; }
                    if (DEV_In_Range_flg==true)
                    {
                        Limited_Point = tmp_Operation_Point;
                    }
                    else
                    {
                        if (tmp_Operation_Point > 25000.0)
                        {
                            Limited_Point =25000.0;
                        }
                        else if (tmp_Operation_Point < -25000.0)
                        {
                            Limited_Point = -25000.0;
                        }
                    }
                    break;
                case "PV Hi": case "PV Low": // PV（測定値） 
                    // The limits come from the channel selected on the event, so the same point
                    // can clamp differently for different events. E.g. limits -200 and 1370 turn
                    // 1500 into 1370.
                    if (tmp_Operation_Point >= this.cs03_Sub_UNIT_RANGE[cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel].PV_Limit_Min)
                    { PV_In_Range_flg= tmp_Operation_Point <= this.cs03_Sub_UNIT_RANGE[cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel].PV_Limit_Max; }
                    else { PV_In_Range_flg = false; }
                    if (PV_In_Range_flg==true)
                    {
                        Limited_Point = tmp_Operation_Point;
                    }
                    else
                    {
                        if (tmp_Operation_Point > this.cs03_Sub_UNIT_RANGE[this.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel].PV_Limit_Max)
                        {
                            Limited_Point = this.cs03_Sub_UNIT_RANGE[this.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel].PV_Limit_Max;
                        } 
                        else if (tmp_Operation_Point < this.cs03_Sub_UNIT_RANGE[this.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel].PV_Limit_Min)
                        {
                            Limited_Point = this.cs03_Sub_UNIT_RANGE[this.cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel].PV_Limit_Min;
                        }
                    }
                    break;
                // E.g. SV limits 0 and 800 turn -50 into 0 and 900 into 800.
                case "SV Hi": case "SV Low": // SV（目標値）
                    if (tmp_Operation_Point >= cs04_SV_Limit[cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel].TextBox_Value_Min)
                    { SV_In_Range_flg = tmp_Operation_Point <= cs04_SV_Limit[cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel].TextBox_Value_Max; }
                    else { SV_In_Range_flg = false; }
                    if (SV_In_Range_flg==true)
                    {
                        Limited_Point = tmp_Operation_Point;
                    }
                    else
                    {
                        if (tmp_Operation_Point > cs04_SV_Limit[cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel].TextBox_Value_Max)
                        {
                            Limited_Point = cs04_SV_Limit[cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel].TextBox_Value_Max;
                        }
                        else 
                        {
                            if (tmp_Operation_Point < cs04_SV_Limit[cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel].TextBox_Value_Min)
                            {
                                Limited_Point = cs04_SV_Limit[cs07_Sub_EVENT_DO[sub_num].ComboBox_SelectIndex_Channel].TextBox_Value_Min;
                            }
                        }
                    }
                    break;
                case "Posi.H": case "Posi.L": // POSI;FB開度
                    // E.g. 120 becomes 100 and -5 becomes 0.
                    if (tmp_Operation_Point >= 0)  {Posi_In_Range_flg= tmp_Operation_Point <= 100; } else { Posi_In_Range_flg = false; }
                    if (Posi_In_Range_flg==true)
                    {
                        Limited_Point = tmp_Operation_Point;
                    }
                    else
                    {
                        if (tmp_Operation_Point > 100)
                        {
                            Limited_Point = 100;
                        }
                        else if (tmp_Operation_Point < 0)
                        {
                            Limited_Point = 0;
                        }
                    }
                    break;
            }
            return Limited_Point;
        }

        // ' ------------------------------------------------------------
        // ' ■現在値（ｄＳＶ／Ｔｉｍｅ）の表示リフレッシュ
        // ' ------------------------------------------------------------

        public void cs15_Refresh_dSV()
        {
            int Step_No,Pattern_No;
            Pattern_No = 0;
            // Walks every pattern and every step from 1 up to the step maximum minus one. Each
            // step's dSV is set to its SV change per minute since the previous step, and step 0 is
            // only read as the starting SV. Every pattern's SV, Time and dSV arrays must already
            // be allocated and long enough for those indices.
            for (; Pattern_No <= cs14_MAX_Number_of_Pattern_Value - 1; Pattern_No++)
            {
                Step_No = 1;
                for (; Step_No <= cs15_MAX_Number_of_Step_Value - 1; Step_No++)
                {
                    // tmp_PTN is a copy of the struct, but its array fields still refer to the
                    // same arrays, so the dSV write below lands in cs15_Sub_PTN.
                    var tmp_PTN = this.cs15_Sub_PTN[Pattern_No];
                    double Prev_SV = tmp_PTN.TextBox_Value_SV[Step_No - 1];
                    double Step_SV = tmp_PTN.TextBox_Value_SV[Step_No];
                    // 130 gives Hours 1 and Minutes 30, so Step_Minutes is 90.
                    double Hours = Math.Truncate(tmp_PTN.TextBox_Value_Time[Step_No] / 100.0);
                    double Minutes = tmp_PTN.TextBox_Value_Time[Step_No] % 100.0;
                    double Step_Minutes = Hours * 60 + Minutes;
                    // A zero-length step keeps its previous dSV instead of dividing by zero. E.g.
                    // SV 1000 to 1900 over 90 minutes stores 10; a falling SV stores a negative
                    // slope.
                    if (Step_Minutes > 0)
                    {
                        tmp_PTN.TextBox_Value_dSV[Step_No] = (Step_SV - Prev_SV) / Step_Minutes;
                    }
                }
            }
        }

        // ' ------------------------------------------------------------
        // ' ■帳尻調整
        // ' ------------------------------------------------------------


        public int Remaining_Number_of_Step_Value(int copied_num, int select_num)
        {
            int Pattern_No,Used_Step_Count;
            int Remaining_Step = 0;
            Used_Step_Count = 0;
            Pattern_No = 0;
            // Sums Number_Of_Step over every pattern on the same channel as copied_num, except
            // select_num, so that pattern's own steps are not counted as used.
            for (; Pattern_No <= cs14_MAX_Number_of_Pattern_Value-1; Pattern_No++)
            {
                if (this.cs15_Sub_PTN[Pattern_No].my_CH_Number == this.cs15_Sub_PTN[copied_num].my_CH_Number)
                {
                    if (Pattern_No != select_num)
                    {
                        Used_Step_Count += this.cs15_Sub_PTN[Pattern_No].TextBox_Value_Number_Of_Step;
                    }
                }
            }
            // Capacity is the channel's Number_Of_Pattern selection multiplied by 20 or 15,
            // depending on product type. Types 0, 2, 4, 5 and any unlisted value return 0. E.g.
            // selection 3 with 45 steps used elsewhere gives 60 - 45 = 15 for the 20-step types. A
            // negative result means the other patterns already exceed the capacity.
            switch(cs51_ProductType_Value)
            {
                case 0:
                case 2:
                case 4:
                case 5:
                    break;
                case (int)Const_Values.SR23_FP23_RKC:
                case (int)Const_Values.SR23_FP23_SR23_Rs485_Mul:
                    Remaining_Step = ((this.cs14_Sub_CH[this.cs15_Sub_PTN[copied_num].my_CH_Number].ComboBox_SelectIndex_Number_Of_Pattern * 20) - Used_Step_Count);
                    break;
                case (int)Const_Values.FP23C_FP23_FP23C_Rs485_Mul:
                case (int)Const_Values.FP23C_SR23_FP23C_Rs485_Mul:
                    Remaining_Step = ((this.cs14_Sub_CH[this.cs15_Sub_PTN[copied_num].my_CH_Number].ComboBox_SelectIndex_Number_Of_Pattern * 15) - Used_Step_Count);
                    break;
            }
            
            return Remaining_Step;
        }

        // '--------------------------------------------------
        // '■フォームクローズイベント
        // '--------------------------------------------------


        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close with none of the three flags set goes through the exit dialog. Any of
            // them being true lets the form close without asking.
            if (!Multi_Start_Occurred_flg)
            {
                if (!Select_Product_Back_Button_Click_flg)
                {
                    if (!Start_from_Windows_Folder_flg)
                    {
                        Form2_Mode = 1;// Exit:=1

                        Form2 _Form2 = new Form2(this);
                        // ShowDialog blocks until Form2 closes. A form shown modally is not
                        // disposed on close, hence the explicit Dispose.
                        _Form2.ShowDialog(this);
                        _Form2.Dispose();

                        // Read only after the dialog returns, so whatever value it holds at that
                        // point decides whether the close is cancelled.
                        if (this.FormClosing_Cancel_flg)
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        // '--------------------------------------------------
        // '■補助関数
        // '--------------------------------------------------

        public string Get_SubString(string txt, int begin_cnt, int end_cnt)
        {
            int i;
            string Result_Text = "";
            // end_cnt is a length, not an end index. When the text is too short, the result is
            // end_cnt '!' characters, so it keeps the requested width. E.g. ("ABCDEF", 2, 3) gives
            // "CDE" and ("AB", 1, 3) gives "!!!".
            if (((txt.Length) >= (begin_cnt + end_cnt)))
            {
                Result_Text = txt.Substring(begin_cnt,end_cnt);
            }
            else
            {
                Result_Text = "";
                for (i = 0; i <= (end_cnt - 1); i++)
                {
                    Result_Text = Result_Text + "!";
                }
            }
            return Result_Text;
        }

        // ==========　初期化＆解除　================================

        protected override void Dispose(bool disposing)
        {
            // components is released only on explicit disposal, not on the finalizer path, before
            // the base form frees its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // ======================================

        private void InitializeComponent()
        {
            SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Name = "Form1";
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(Form1_FormClosing);
            this.Load += new System.EventHandler(Form1_Load);
            this.ResumeLayout(false);

        }

        // '  -------------------      Screen_Print   ------------------------------------------------------

        public struct Screen_Print_Structure
        {
            public int Orientation;
            public int Left_Margin;
            public int Up_Margin;
            public double Reduced_Image_Ratio;
            public int Footer_Height;
            public bool Cancel_Button_Clicked_flg;
        }

    }
}
