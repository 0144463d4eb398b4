/*
 * Turns an INI settings file and the selected product type into the form's option flags, function
 * flags and default parameter values. chk_option and chk_function each open the file at
 * ini_File_Path into the shared ini field. They map text keys to booleans, strings and
 * range-checked numbers, and use fixed defaults when a key is blank, unparseable or out of range.
 * Initialize_Parameter then resets parameter groups in an order that matters: Input_Range must be
 * filled before cs03 copies scale limits from it, and cs03 must be reset before cs02 copies its PV
 * limits. Many steps branch on cs51_ProductType_Value, so that value should be set before these
 * methods run.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ParameterAssistant
{
    public partial class Form1 : Form
    {
        #region -INI File Read-

        //SubRoutine-- chk_option
        /// <summary>
        /// [chk]INI file's option section
        /// </summary>
        private void chk_option()
        {
            //File Open
            //------------------------------
            ini = new IniFile(ini_File_Path);
            


            //ver0a flag
            if (ini["option", "ver0A"] == "1")
                option_ver0A_flg = true;
            else
                option_ver0A_flg = false;

            //add multi speed op ssr
            if (ini["option", "ms_ssr"] == "1")
                option_ADD_MS_SSR_flg = true;
            else
                option_ADD_MS_SSR_flg = false;

            //add multi start
            if (ini["option", "multi_start"] == "1")
                option_Multi_Start_flg = true;
            else
                option_Multi_Start_flg = false;

            //add show comm command
            if (ini["option", "show_Comm_status"] == "1")
                option_Show_Comm_Command_flg = true;
            else
                option_Show_Comm_Command_flg = false;

            //sr23_A2
            if (ini["option", "sr23_A2"] == "1")
                option_SR23_A2_flg = true;
            else
                option_SR23_A2_flg = false;

            //add FP23-A Spec setting
            option_FP23A_Spec_txt = ini["option", "fp23a_spec_num"];
            // Only an empty value is replaced with "0". Any other text is stored as read, with no
            // numeric check, so later users of option_FP23A_Spec_txt get whatever the file holds.
            if (option_FP23A_Spec_txt == "")
                option_FP23A_Spec_txt = "0";



            //add Dual Culture setting
            if (ini["option", "culture"] == "")
            {
                option_Culture_Mode_txt = "Auto";
            }
            else
            {
                // An empty value and any value other than "1", "2" or "3" both end in "Auto". For
                // example "4" reaches the default branch, so only the three listed codes pick a
                // fixed culture.
                switch (ini["option", "culture"])
                {
                    case "1":
                        option_Culture_Mode_txt = "en";
                        break;
                    case "2":
                        option_Culture_Mode_txt = "ja";
                        break;
                    case "3":
                        option_Culture_Mode_txt = "zh";
                        break;
                    default:
                        option_Culture_Mode_txt = "Auto";
                        break;
                }
            }

            //Screen Print option
            //------------------------------
            string Orientation_txt;		//Orientation [Portrait:0 Landscape:1] 
            string Reduced_Image_Ratio_txt;		//Reduced_Image_Ratio ([50/100])
            string Left_Margin_txt;	//Left_Margin(0-100(mm))
            string Up_Margin_txt;	//Up_Margin(0-100(mm))
            string Footer_Height_txt;	//Footer_Height(0-100(mm))
            int temp_int;



            // All five print settings are read as raw text and then go through the same pattern:
            // TryParse, then a range check. The same fixed fallback is used whether parsing fails
            // or the number is out of range, so no print field is left unset.
            Orientation_txt = ini["screen_print", "orientation"];
            Reduced_Image_Ratio_txt = ini["screen_print", "ratio"];
            Left_Margin_txt = ini["screen_print", "left"];
            Up_Margin_txt = ini["screen_print", "up"];
            Footer_Height_txt = ini["screen_print", "height"];

            // Orientation accepts only 0 or 1. Anything else, such as "2", "-1" or an empty
            // string, becomes 1.
            if (Int32.TryParse(Orientation_txt, out temp_int) == true)
            {
                if ((temp_int >= 0) && (temp_int <= 1))         //If Decimal is between 0 ant 1.
                {
                    Screen_Print[0].Orientation = temp_int;
                }
                else
                {
                    Screen_Print[0].Orientation = 1;
                }
            }
            else
            {
                Screen_Print[0].Orientation = 1;
            }

            // The ratio must be 50 to 100 inclusive. "75" is kept, while "40", "120" or "abc" all
            // become 100, the upper end of the range.
            if (Int32.TryParse(Reduced_Image_Ratio_txt, out temp_int) == true)
            {
                if ((temp_int >= 50) && (temp_int <= 100))         //If Decimal is between 50 ant 100.
                {
                    Screen_Print[0].Reduced_Image_Ratio = temp_int;
                }
                else
                {
                    Screen_Print[0].Reduced_Image_Ratio = 100;
                }
            }
            else
            {
                Screen_Print[0].Reduced_Image_Ratio = 100;
            }

            // Left margin, and below it the top margin and footer height, share the range 0 to 100
            // and the fallback 0. A value such as "101" or "-5" resets to 0 rather than being
            // clamped to the nearest limit.
            if (Int32.TryParse(Left_Margin_txt, out temp_int) == true)
            {
                if ((temp_int >= 0) && (temp_int <= 100))         //If Decimal is between 0 ant 100.
                {
                    Screen_Print[0].Left_Margin = temp_int;
                }
                else
                {
                    Screen_Print[0].Left_Margin = 0;
                }
            }
            else
            {
                Screen_Print[0].Left_Margin = 0;
            }

            // Same range and fallback as the left margin; an unreadable value gives 0.
            if (Int32.TryParse(Up_Margin_txt, out temp_int) == true)
            {
                if ((temp_int >= 0) && (temp_int <= 100))         //If Decimal is between 0 ant 100.
                {
                    Screen_Print[0].Up_Margin = temp_int;
                }
                else
                {
                    Screen_Print[0].Up_Margin = 0;
                }
            }
            else
            {
                Screen_Print[0].Up_Margin = 0;
            }

            // Same rule again: the footer height is kept only if it is between 0 and 100,
            // otherwise it becomes 0.
            if (Int32.TryParse(Footer_Height_txt, out temp_int) == true)
            {
                if ((temp_int >= 0) && (temp_int <= 100))         //If Decimal is between 0 ant 100.
                {
                    Screen_Print[0].Footer_Height = temp_int;
                }
                else
                {
                    Screen_Print[0].Footer_Height = 0;
                }
            }
            else
            {
                Screen_Print[0].Footer_Height = 0;
            }
        }



        //SubRoutine-- chk_function
        /// <summary>
        /// [chk]INI file's function section
        /// </summary>
        public void chk_function()
        {
            // One buffer is reused for the four sections below. Each switch overwrites it before
            // its own parse, so no section sees the previous section's text.
            string Read_Buff_Result;



            //File Open
            //------------------------------
            ini = new IniFile(this.ini_File_Path);
            

            //Remote AddressNo
            //------------------------------
            switch (cs51_ProductType_Value)
            {
                // These product types read nothing from the file and get "1". Because 1 is not
                // divisible by any divisor tested below, every flag of the section ends up false
                // for them.
                case 0:		//SR20 Standard
                case 1:		//FP20 Standard
                case 4:		//SR20 Cascade
                case 5:		//FP20 Cascade
                case 6:		//SR20 Limit
                    Read_Buff_Result = "1";
                    break;
                // Only product types 2, 3 and 7 read this section from the file, each from its own
                // key in the function section.
                case 2:		//SRA02
                    Read_Buff_Result = ini["function", "sra02_rem"];
                    // A stored "0" is swapped for "1" because 0 % n == 0 for every n. Without this
                    // step, a zero would switch both flags of the section on instead of off.
                    if (Read_Buff_Result == "0")
                        Read_Buff_Result = "1";
                    break;
                case 3:		//FPA02
                    Read_Buff_Result = ini["function", "fpa02_rem"];
                    if (Read_Buff_Result == "0")
                        Read_Buff_Result = "1";
                    break;
                case 7:		//FP20 Limit
                    // Case 7 reads the keys with the fpa0b prefix. The same three prefixes recur
                    // in each section below, with only the key suffix changing.
                    Read_Buff_Result = ini["function", "fpa0b_rem"];
                    if (Read_Buff_Result == "0")
                        Read_Buff_Result = "1";
                    break;
                // A product type outside 0 to 7 is handled like the fixed types and gets "1".
                default:
                    Read_Buff_Result = "1";
                    break;
            }

            int temp_int;
            // A failed parse, for example on an empty or non-numeric value, clears both flags. A
            // value that parses but is negative still goes through the modulus tests, and in C# a
            // negative multiple such as -14 also leaves remainder 0.
            if (Int32.TryParse(Read_Buff_Result, out temp_int) == true)
            {
                // Each flag is set when the number is a multiple of its divisor. So 7 sets only
                // the first flag, 17 only the second, 119 (7 × 17) both, 14 only the first, and 10
                // neither.
                if (temp_int % 7 == 0)
                {
                    function_Remort_07_flg = true;
                }
                else
                {
                    function_Remort_07_flg = false;
                }

                if (temp_int % 17 == 0)
                {
                    function_Remort_17_flg = true;
                }
                else
                {
                    function_Remort_17_flg = false;
                }
            }
            else
            {
                // Clearing both flags here means an unparsed value never leaves the flags from an
                // earlier call in place.
                function_Remort_07_flg = false;
                function_Remort_17_flg = false;
            }


            //Analog Output1
            //------------------------------
            switch (cs51_ProductType_Value)
            {
                case 0:		//SR20 Standard
                case 1:		//FP20 Standard
                case 4:		//SR20 Cascade
                case 5:		//FP20 Cascade
                case 6:		//SR20 Limit
                    Read_Buff_Result = "1";
                    break;
                case 2:		//SRA02
                    Read_Buff_Result = ini["function", "sra02_ao1"];
                    if (Read_Buff_Result == "0")
                        Read_Buff_Result = "1";
                    break;
                case 3:		//FPA02
                    Read_Buff_Result = ini["function", "fpa02_ao1"];
                    if (Read_Buff_Result == "0")
                        Read_Buff_Result = "1";
                    break;
                case 7:		//FP20 Limit
                    Read_Buff_Result = ini["function", "fpa0b_ao1"];
                    if (Read_Buff_Result == "0")
                        Read_Buff_Result = "1";
                    break;
                default:
                    Read_Buff_Result = "1";
                    break;
            }
            // Same scheme with divisors 15 and 17. 15 sets the first flag, 17 the second and 255
            // (15 × 17) both; 45 also sets the first because it is a multiple of 15.
            if (Int32.TryParse(Read_Buff_Result, out temp_int) == true)
            {
                if (temp_int % 15 == 0)
                {
                    function_Aout1_5_flg = true;
                }
                else
                {
                    function_Aout1_5_flg = false;
                }

                if (temp_int % 17 == 0)
                {
                    function_Aout1_7_flg = true;
                }
                else
                {
                    function_Aout1_7_flg = false;
                }
            }
            else
            {
                function_Aout1_5_flg = false;
                function_Aout1_7_flg = false;
            }



            //Analog Output2
            //------------------------------
            switch (cs51_ProductType_Value)
            {
                case 0:		//SR20 Standard
                case 1:		//FP20 Standard
                case 4:		//SR20 Cascade
                case 5:		//FP20 Cascade
                case 6:		//SR20 Limit
                    Read_Buff_Result = "1";
                    break;
                case 2:		//SRA02
                    Read_Buff_Result = ini["function", "sra02_ao2"];
                    if (Read_Buff_Result == "0")
                        Read_Buff_Result = "1";
                    break;
                case 3:		//FPA02
                    Read_Buff_Result = ini["function", "fpa02_ao2"];
                    if (Read_Buff_Result == "0")
                        Read_Buff_Result = "1";
                    break;
                case 7:		//FP20 Limit
                    Read_Buff_Result = ini["function", "fpa0b_ao2"];
                    if (Read_Buff_Result == "0")
                        Read_Buff_Result = "1";
                    break;
                default:
                    Read_Buff_Result = "1";
                    break;
            }
            // Divisors here are 25 and 27. 675 (25 × 27) sets both flags, 50 sets only the first
            // and 54 only the second.
            if (Int32.TryParse(Read_Buff_Result, out temp_int) == true)
            {
                if (temp_int % 25 == 0)
                {
                    function_Aout2_5_flg = true;
                }
                else
                {
                    function_Aout2_5_flg = false;
                }

                if (temp_int % 27 == 0)
                {
                    function_Aout2_7_flg = true;
                }
                else
                {
                    function_Aout2_7_flg = false;
                }
            }
            else
            {
                function_Aout2_5_flg = false;
                function_Aout2_7_flg = false;
            }



            //Communication
            //------------------------------
            switch (cs51_ProductType_Value)
            {
                case 0:		//SR20 Standard
                case 1:		//FP20 Standard
                case 4:		//SR20 Cascade
                case 5:		//FP20 Cascade
                case 6:		//SR20 Limit
                    Read_Buff_Result = "1";
                    break;
                case 2:		//SRA02
                    Read_Buff_Result = ini["function", "sra02_com"];
                    if (Read_Buff_Result == "0")
                        Read_Buff_Result = "1";
                    break;
                case 3:		//FPA02
                    Read_Buff_Result = ini["function", "fpa02_com"];
                    if (Read_Buff_Result == "0")
                        Read_Buff_Result = "1";
                    break;
                case 7:		//FP20 Limit
                    Read_Buff_Result = ini["function", "fpa0b_com"];
                    if (Read_Buff_Result == "0")
                        Read_Buff_Result = "1";
                    break;
                default:
                    Read_Buff_Result = "1";
                    break;
            }
            // Divisors here are 13 and 16. 208 (13 × 16) sets both flags, 26 only the first, and
            // 16 or 32 only the second.
            if (Int32.TryParse(Read_Buff_Result, out temp_int) == true)
            {
                if (temp_int % 13 == 0)
                {
                    function_Comm_3_flg = true;
                }
                else
                {
                    function_Comm_3_flg = false;
                }

                if (temp_int % 16 == 0)
                {
                    function_Comm_6_flg = true;
                }
                else
                {
                    function_Comm_6_flg = false;
                }
            }
            else
            {
                function_Comm_3_flg = false;
                function_Comm_6_flg = false;
            }
        }


        #endregion

        #region -Parameter Read-

        //Routine-- Initialize_Parameter
        /// <summary>
        /// [read]All Product Parameter
        /// </summary>
        /// <param name="Mode">[100]All,[101]Standard,[102]Sub-unit/Cascade</param>
        /// <param name="ch">[0] CH1 [1] CH2</param>
        public void Initialize_Parameter(int Mode,int ch)
        {
            // Mode decides how much is reset. 100 resets everything including the input range
            // table and cs01. 101 skips those two. 102 also skips cs03 and cs15, resets cs04 and
            // cs05 for ch, and keeps the CH1 pattern count across cs14. Any other mode does
            // nothing.
            switch (Mode)
            {
                //All
                case 100:
                    // The table comes first because Initialize_cs03 copies its scale limits from
                    // Input_Range[5]. Modes 101 and 102 rely on the table left by an earlier
                    // mode-100 call.
                    Initialize_Input_Range();
                    Initialize_cs01();
                    // cs03 runs before cs02, so cs02 copies the PV limits that cs03 has just
                    // reset into its cascade options.
                    Initialize_cs03();
                    Initialize_cs02();
                    // In modes 100 and 101 the channel-dependent groups are reset for channel 0,
                    // and ch is ignored.
                    Initialize_cs04(0);
                    Initialize_cs05(0);
                    Initialize_cs06();
                    Initialize_cs07();
                    Initialize_cs08();
                    Initialize_cs09();
                    Initialize_cs10();
                    Initialize_cs12();
                    Initialize_cs14(0);
                    Initialize_cs15(0);
                    break;

                //Standard--cs02,cs03
                case 101:
                    // Mode 101 keeps the cs03-then-cs02 order of mode 100, so cs02 still copies
                    // freshly reset limits.
                    Initialize_cs03();
                    Initialize_cs02();
                    Initialize_cs04(0);
                    Initialize_cs05(0);
                    Initialize_cs06();
                    Initialize_cs07();
                    Initialize_cs08();
                    Initialize_cs09();
                    Initialize_cs10();
                    Initialize_cs12();
                    Initialize_cs14(0);
                    Initialize_cs15(0);
                    break;

                //Sub-unit, Cascade-- cs02,cs04,cs05
                case 102:
                    // cs03 is not reset in this mode, so cs02 copies whatever PV limits cs03
                    // channel 0 currently holds rather than freshly reset ones.
                    Initialize_cs02();
                    // Only this mode passes ch through; per the parameter notes it is 0 for CH1
                    // and 1 for CH2.
                    Initialize_cs04(ch);
                    Initialize_cs05(ch);
                    Initialize_cs06();
                    Initialize_cs07();
                    Initialize_cs08();
                    Initialize_cs09();
                    Initialize_cs10();
                    Initialize_cs12();

                    //Store
                    int temp_int = cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern;

                    // cs14 is reset with 1 here instead of 0. The CH1 pattern count is saved just
                    // before and written back just after, so this reset does not lose it.
                    Initialize_cs14(1);

                    cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern = temp_int;
                    // Only when the input selection index is above 2 does CH2 get the rest of the
                    // pattern budget. Otherwise CH2 keeps whatever Initialize_cs14 set.
                    if (cs01_RadioButton_SelectIndex_Input > 2)
                    {
                        // CH2 receives what CH1 leaves unused. If the maximum were 16 and CH1 kept
                        // 10, CH2 would get 6, so in this branch the two counts sum to the
                        // maximum.
                        cs14_Sub_CH[1].ComboBox_SelectIndex_Number_Of_Pattern = cs14_MAX_Number_of_Pattern_Value - temp_int;
                    }
                    break;

                // Unknown modes fall through with no reset at all, leaving every group as it was.
                default:
                    break;
            }
        }



        //Subroutine-- Initialize_Input_Range
        /// <summary>
        /// [IN][cs04][cs05] Initialize Input_Range
        /// </summary>
        private void Initialize_Input_Range()
        {
            // Entries 0 to 46 are built the same way for every product type. Indexes must stay
            // aligned with the selections that refer to them: Initialize_cs03 selects index 5 and
            // reads Input_Range[5] together. Inserting or reordering an entry shifts the meaning
            // of every later index.
            Input_Range[0] = new Input_Range_Structure("01 B                 0.0   - 1800.0   C,     0    - 3300    F", "c", 0, 18000, 0, 3300, 1, 0);
            Input_Range[1] = new Input_Range_Structure("02 R                 0.0   - 1700.0   C,     0    - 3100    F", "c", 0, 17000, 0, 3100, 1, 0);
            Input_Range[2] = new Input_Range_Structure("03 S                 0.0   - 1700.0   C,     0    - 3100    F", "c", 0, 17000, 0, 3100, 1, 0);
            Input_Range[3] = new Input_Range_Structure("04 K1             -100.0   -  400.0   C,  -150.0  -  750.0  F", "c", -1000,   4000,    -1500,  7500, 1, 1);
            Input_Range[4] = new Input_Range_Structure("05 K2                0.0   -  400.0   C,     0.0  -  750.0  F", "c", 0,      4000,    0,      7500, 1, 1);

            Input_Range[5] = new Input_Range_Structure("06 K3                0.0   -  800.0   C,     0.0  - 1500.0  F", "c", 0,      8000,    0, 15000, 1, 1);
            Input_Range[6] = new Input_Range_Structure("07 K4                0.0   - 1370.0   C,     0.0  - 2500.0  F", "c", 0, 13700,     0, 25000, 1, 1);
            Input_Range[7] = new Input_Range_Structure("08 K5             -200.0   -  200.0   C,  -300.0  -  400.0  F", "c", -2000,   2000,    -3000,   4000, 1, 1);
            Input_Range[8] = new Input_Range_Structure("09 E                 0.0   -  700.0   C,     0.0  - 1300.0  F", "c", 0,      7000,    0, 13000, 1, 1);
            Input_Range[9] = new Input_Range_Structure("10 J                 0.0   -  600.0   C,     0.0  - 1100.0  F", "c", 0,      6000,    0, 11000, 1, 1);
            
            Input_Range[10] = new Input_Range_Structure("11 T              -200.0   -  200.0   C,  -300.0  -  400.0  F", "c", -2000,   2000,    -3000,   4000, 1, 1);
            Input_Range[11] = new Input_Range_Structure("12 N                 0.0   - 1300.0   C,     0.0  - 2300.0  F", "c", 0, 13000,      0,     23000, 1, 1);
            Input_Range[12] = new Input_Range_Structure("13 PLII              0.0   - 1300.0   C,     0.0  - 2300.0  F", "c", 0, 13000,      0,     23000, 1, 1);
            Input_Range[13] = new Input_Range_Structure("14 PR40-20           0.0   - 1800.0   C,     0    - 3300    F", "c", 0, 18000,      0,      3300, 1, 0);
            Input_Range[14] = new Input_Range_Structure("15 C (WRe 5-26)      0.0   - 2300.0   C,     0    - 4200    F", "c", 0, 23000,      0,      4200, 1, 0);

            Input_Range[15] = new Input_Range_Structure("16 U              -200.0   -  200.0   C,  -300.0  -  400.0  F", "c", -2000, 2000,       -3000,   4000, 1, 1);
            Input_Range[16] = new Input_Range_Structure("17 L                 0.0   -  600.0   C,     0.0  - 1100.0  F", "c", 0,      6000,           0,  11000, 1, 1);
            Input_Range[17] = new Input_Range_Structure("18 K                10.0   -  350.0   K,    10.0  -  350.0  K", "k",   100,      3500,     100,      3500, 1, 1);
            Input_Range[18] = new Input_Range_Structure("19 AuFe-Cr           0.0   -  350.0   K,     0.0  -  350.0  K", "k", 0,      3500,           0,      3500, 1, 1);
            Input_Range[19] = new Input_Range_Structure("31 Pt 1           -200.0   -  600.0   C,  -300.0  - 1100.0  F", "c",-2000,      6000,    -3000,  11000, 1, 1);

            Input_Range[20] = new Input_Range_Structure("32 Pt 2           -100.00  -  100.00  C,  -150.0  -  200.0  F", "c",-10000, 10000,        -1500,   2000, 2, 1);
            Input_Range[21] = new Input_Range_Structure("33 Pt 3           -100.0   -  300.0   C,  -150.0  -  600.0  F", "c", -1000,      3000,   -1500,   6000, 1, 1);
            Input_Range[22] = new Input_Range_Structure("34 Pt 4            -60.00  -   40.00  C,   -80.00 -  100.00 F", "c", -6000,        4000,   -8000,  10000, 2, 2);
            Input_Range[23] = new Input_Range_Structure("35 Pt 5            -50.00  -   50.00  C,   -60.00 -  120.00 F", "c", -5000,        5000,   -6000,  12000, 2, 2);
            Input_Range[24] = new Input_Range_Structure("36 Pt 6            -40.00  -   60.00  C,   -40.00 -  140.00 F", "c", -4000,        6000,   -4000,  14000, 2, 2);

            Input_Range[25] = new Input_Range_Structure("37 Pt 7            -20.00  -   80.00  C,     0.00 -  180.00 F", "c",  -2000,     8000,          0,  18000, 2, 2);
            Input_Range[26] = new Input_Range_Structure("38 Pt 8              0.000 -   30.000 C,     0.00 -   80.00 F", "c",        0,    30000,           0,   8000, 3, 2);
            Input_Range[27] = new Input_Range_Structure("39 Pt 9              0.00  -   50.00  C,     0.00 -  120.00 F", "c",        0,     5000,           0,  12000, 2, 2);
            Input_Range[28] = new Input_Range_Structure("40 Pt10              0.00  -  100.00  C,     0.00 -  200.00 F", "c",        0,    10000,           0,  20000, 2, 2);
            Input_Range[29] = new Input_Range_Structure("41 Pt11              0.00  -  200.00  C,     0.0  -  400.0  F", "c",        0,    20000,           0,   4000, 2, 1);

            Input_Range[30] = new Input_Range_Structure("42 Pt12              0.0   -  300.0   C,     0.0  -  600.0  F", "c",      0,     30000,        0,    6000, 2, 1);
            Input_Range[31] = new Input_Range_Structure("43 Pt13              0.0   -  300.0   C,     0.0  -  600.0  F", "c",      0,      3000,        0,    6000, 1, 1);
            Input_Range[32] = new Input_Range_Structure("44 Pt14              0.0   -  500.0   C,     0.0  - 1000.0  F", "c",      0,      5000,        0,   10000, 1, 1);
            Input_Range[33] = new Input_Range_Structure("45 JPt 1          -200.0   -  500.0   C,  -300.0  -  900.0  F", "c", -2000,      5000,  -3000,    9000, 1, 1);
            Input_Range[34] = new Input_Range_Structure("46 JPt 2          -100.00  -  100.00  C,  -150.0  -  200.0  F", "c", -10000,    10000,  -1500,    2000, 2, 1);

            Input_Range[35] = new Input_Range_Structure("47 JPt 3          -100.0   -  300.0   C,  -150.0  -  600.0  F", "c", -1000,     3000,   -1500,    6000, 1, 1);
            Input_Range[36] = new Input_Range_Structure("48 JPt 4           -60.00  -   40.00  C,   -80.00 -  100.00 F", "c",-6000,     4000,   -8000,  10000, 2, 2);
            Input_Range[37] = new Input_Range_Structure("49 JPt 5           -50.00  -   50.00  C,   -60.00 -  120.00 F", "c", -5000,     5000,  -6000,  12000, 2, 2);
            Input_Range[38] = new Input_Range_Structure("50 JPt 6           -40.00  -   60.00  C,   -40.00 -  140.00 F", "c", -4000,     6000,  -4000,   14000, 2, 2);
            Input_Range[39] = new Input_Range_Structure("51 JPt 7           -20.00  -   80.00  C,     0.00 -  180.00 F", "c",  -2000,   8000,         0,    18000, 2, 2);

            Input_Range[40] = new Input_Range_Structure("52 JPt 8             0.000 -   30.000 C,     0.00 -   80.00 F",  "c",     0,   30000,          0,     8000, 3, 2);
            Input_Range[41] = new Input_Range_Structure("53 JPt 9             0.00  -   50.00  C,     0.00 -  120.00 F",  "c",     0,    5000,          0,    12000, 2, 2);
            Input_Range[42] = new Input_Range_Structure("54 JPt10             0.00  -  100.00  C,     0.00 -  200.00 F",  "c",     0,  10000,           0,    20000, 2, 2);
            Input_Range[43] = new Input_Range_Structure("55 JPt11             0.00  -  200.00  C,     0.0  -  400.0  F",  "c",     0,  20000,           0,     4000, 2, 1);
            Input_Range[44] = new Input_Range_Structure("56 JPt12             0.00  -  300.00  C,     0.0  -  600.0  F",  "c",     0,  30000,           0,     6000, 2, 1);

            Input_Range[45] = new Input_Range_Structure("57 JPt13             0.0   -  300.0   C,     0.0  -  600.0  F",  "c",    0,     3000,           0,    6000, 1, 1);
            Input_Range[46] = new Input_Range_Structure("58 JPt14             0.0   -  500.0   C,     0.0  -  900.0  F",  "c",    0,     5000,           0,    9000, 1, 1);
            // The tail of the table depends on the product type. Types 2 and 5 get two extra
            // temperature entries at 47 and 48, which moves the millivolt and volt entries from
            // 47–60 to 49–62. A product type outside 0 to 7 matches no case, so entries from 47 on
            // are left as they were.
            switch(cs51_ProductType_Value)
            {
                case 0:		//SR20 Standard
                case 1:		//FP20 Standard
                case 3:		//FPA02
                case 4:		//SR20 Cascade
                case 6:		//SR20 Limit
                case 7:		//FP20 Limit
                    {
                        // All millivolt and volt entries use the "%" unit and identical numeric
                        // arguments, so only the label tells them apart.
                        Input_Range[47] = new Input_Range_Structure("71  -10 -  10mV ", "%", 0, 1000, 0, 1000, 1, 1);
                        Input_Range[48] = new Input_Range_Structure("72    0 -  10mV ", "%", 0, 1000, 0, 1000, 1, 1);
                        Input_Range[49] = new Input_Range_Structure("73    0 -  20mV ", "%", 0, 1000, 0, 1000, 1, 1);
                        Input_Range[50] = new Input_Range_Structure("74    0 -  50mV ", "%", 0, 1000, 0, 1000, 1, 1);
                        Input_Range[51] = new Input_Range_Structure("75   10 -  50mV ", "%", 0, 1000, 0, 1000, 1, 1);

                        Input_Range[52] = new Input_Range_Structure("76    0 - 100mV ", "%", 0, 1000, 0, 1000, 1, 1);
                        Input_Range[53] = new Input_Range_Structure("77 -100 - 100mV ", "%", 0, 1000, 0, 1000, 1, 1);
                        Input_Range[54] = new Input_Range_Structure("81   -1 -   1 V ", "%", 0, 1000, 0, 1000, 1, 1);
                        Input_Range[55] = new Input_Range_Structure("82    0 -   1 V ", "%", 0, 1000, 0, 1000, 1, 1);
                        Input_Range[56] = new Input_Range_Structure("83    0 -   2 V ", "%", 0, 1000, 0, 1000, 1, 1);

                        Input_Range[57] = new Input_Range_Structure("84    0 -   5 V ", "%", 0, 1000, 0, 1000, 1, 1);
                        Input_Range[58] = new Input_Range_Structure("85    1 -   5 V ", "%", 0, 1000, 0, 1000, 1, 1);
                        Input_Range[59] = new Input_Range_Structure("86    0 -  10 V ", "%", 0, 1000, 0, 1000, 1, 1);
                        Input_Range[60] = new Input_Range_Structure("87  -10 -  10 V ", "%", 0, 1000, 0, 1000, 1, 1);
                    }
                    break;
                // Types 2 and 5 fill two more slots than the other types, ending at index 62
                // instead of 60.
                case 2:		//SRA02
                case 5:		//FP20 Cascade
                    {
                        // These two entries exist only for types 2 and 5. A stored index of 47
                        // therefore names a temperature range for these types but the first
                        // millivolt range for the others.
                        Input_Range[47] = new Input_Range_Structure("59 Pt15              0.000 -   50.000 C,    0.00  -  120.00 F",  "c",     0,   50000,          0,    12000, 3, 2);
                        Input_Range[48] = new Input_Range_Structure("60 JPt15             0.000 -   50.000 C,    0.00  -  120.00 F",  "c",     0,   50000,          0,    12000, 3, 2);
                        Input_Range[49] = new Input_Range_Structure("71  -10 -  10 mV",  "%",     0, 1000,     0, 1000, 1, 1);
                        Input_Range[50] = new Input_Range_Structure("72    0 -  10 mV",  "%",     0, 1000,     0, 1000, 1, 1);
                        Input_Range[51] = new Input_Range_Structure("73    0 -  20 mV",  "%",     0, 1000,     0, 1000, 1, 1);

                        Input_Range[52] = new Input_Range_Structure("74    0 -  50 mV",  "%",     0, 1000,     0, 1000, 1, 1);
                        Input_Range[53] = new Input_Range_Structure("75   10 -  50 mV",  "%",     0, 1000,     0, 1000, 1, 1);
                        Input_Range[54] = new Input_Range_Structure("76    0 - 100 mV",  "%",     0, 1000,     0, 1000, 1, 1);
                        Input_Range[55] = new Input_Range_Structure("77 -100 - 100 mV",  "%",     0, 1000,     0, 1000, 1, 1);
                        Input_Range[56] = new Input_Range_Structure("81   -1 -   1  V",  "%",     0, 1000,     0, 1000, 1, 1);

                        Input_Range[57] = new Input_Range_Structure("82    0 -   1  V",  "%",     0, 1000,     0, 1000, 1, 1);
                        Input_Range[58] = new Input_Range_Structure("83    0 -   2  V",  "%",     0, 1000,     0, 1000, 1, 1);
                        Input_Range[59] = new Input_Range_Structure("84    0 -   5  V",  "%",     0, 1000,     0, 1000, 1, 1);
                        Input_Range[60] = new Input_Range_Structure("85    1 -   5  V",  "%",     0, 1000,     0, 1000, 1, 1);
                        Input_Range[61] = new Input_Range_Structure("86    0 -  10  V",  "%",     0, 1000,     0, 1000, 1, 1);

                        Input_Range[62] = new Input_Range_Structure("87  -10 -  10  V",  "%",     0, 1000,     0, 1000, 1, 1);
                    }
                    break;
            }
        }



        //Subroutine-- Initialize_cs01
        /// <summary>
        /// [read][Initial][cs01] Main Menu
        /// </summary>
        private void Initialize_cs01()
        {
            //Comment
            cs01_TextBox_Comment_Text = "";
            //Product Code
            cs01_ComboBox_Text_ProductCode[0] = "SS";
            // Positions 0 to 2 and 4 to 7 of the product code are the same for every product type.
            cs01_ComboBox_Text_ProductCode[1] = "Y";
            cs01_ComboBox_Text_ProductCode[2] = "N-";
            // Position 3 depends on the product type. An unknown type matches only the default
            // branch and leaves position 3 with its previous text.
            switch (cs51_ProductType_Value)
            {
                case 0:		//SR20 Standard
                case 2:		//SRA02
                case 4:		//SR20 Cascade
                case 5:		//FP20 Cascade
                    cs01_ComboBox_Text_ProductCode[3] = "06";
                    break;
                case 1:		//FP20 Standard
                case 3:		//FPA02
                case 6:		//SR20 Limit
                case 7:		//FP20 Limit
                    cs01_ComboBox_Text_ProductCode[3] = "00";
                    break;
                default:
                    break;
            }
            // These four positions are set unconditionally, between the two product-type switches.
            cs01_ComboBox_Text_ProductCode[4] = "0";
            cs01_ComboBox_Text_ProductCode[5] = "0";
            cs01_ComboBox_Text_ProductCode[6] = "0";
            cs01_ComboBox_Text_ProductCode[7] = "5";
            // Position 8 takes three different values across the eight types, and type 7 alone
            // gets "G". Unknown types again keep the previous text.
            switch (cs51_ProductType_Value)
            {
                case 0:		//SR20 Standard
                case 1:		//FP20 Standard
                case 2:		//SRA02
                case 3:		//FPA02
                    cs01_ComboBox_Text_ProductCode[8] = "0";
                    break;
                case 4:		//SR20 Cascade
                case 5:		//FP20 Cascade
                case 6:		//SR20 Limit
                    cs01_ComboBox_Text_ProductCode[8] = "9";
                    break;
                case 7:		//FP20 Limit
                    cs01_ComboBox_Text_ProductCode[8] = "G";
                    break;
                default:
                    break;
            }
            //INPUT Range
            cs01_RadioButton_SelectIndex_Input = 0;
            //OUTPUT Range
            cs01_RadioButton_SelectIndex_Output = 0;
        }



        //SubRoutine-- Initialize_cs02
        /// <summary>
        /// [Initial][cs02] default values
        /// </summary>
        private void Initialize_cs02()
        {
            //PV_Mode
            cs02_Unit_Range[0].ComboBox_SelectIndex_PV_Mode = 3;		//[5]Subtracting,[4]Adding,[3]Square root,[2]Voltage,[1]Gain,[0]Linear
            //Scale_Under/Scale_Over
            cs02_Unit_Range[0].ComboBox_SelectIndex_Scale_Over = 0;	    //[0]Control&Recording,1]Control
            //PV_Bias
            cs02_Unit_Range[0].TextBox_Value_Input2_PV_Bias = 0;
            //PV_Filter
            cs02_Unit_Range[0].TextBox_Value_Input2_PV_Filter = 0;
            //PV_Slope
            cs02_Unit_Range[0].TextBox_Value_Input2_PV_Slope = 1000;
         

            // Only channel 0 of cs03 is copied; the limits of channel 1 do not affect these
            // cascade options.
            cs02_TextBox_Value_Cascade_Option[0] = cs03_Sub_UNIT_RANGE[0].PV_Limit_Min;
            cs02_TextBox_Value_Cascade_Option[1] = cs03_Sub_UNIT_RANGE[0].PV_Limit_Max;
            // The third cascade option is reset to 0 and does not depend on cs03.
            cs02_TextBox_Value_Cascade_Option[2] = 0;
        }



        //SubRoutine-- Initialize_cs03
        /// <summary>
        /// [Initial][cs03] default values
        /// </summary>
        private void Initialize_cs03()
        {
            // Declared outside the loops so the inner polyline loop can reuse it for both
            // channels.
            int line_num;

            // Both sub-unit channels, indexes 0 and 1, get identical defaults.
            for (int i = 0; i < 2; i++)
            {

                //PV_Bias
                cs03_Sub_UNIT_RANGE[i].TextBox_Value_PV_Bias = 0;
                //PV_Filter
                cs03_Sub_UNIT_RANGE[i].TextBox_Value_PV_Filter = 0;
                //PV_Slope
                cs03_Sub_UNIT_RANGE[i].TextBox_Value_PV_Slope = 1000;
                //Input Range
                cs03_Sub_UNIT_RANGE[i].ComboBox_SelectIndex_InputRange = 5;
                //UnitType Range
                cs03_Sub_UNIT_RANGE[i].ComboBox_Text_UnitType = "deg.C";
                // Called only after ComboBox_Text_UnitType is assigned, so any use it makes of
                // that field sees "deg.C". The scale lines that follow read Input_Range[5], the
                // same index selected just above.
                Update_Unit_Text(i);

                //Scale_Min
                cs03_Sub_UNIT_RANGE[i].TextBox_Value_Scale_Min = Input_Range[5].cScale_1st;
                //Scale_Max
                cs03_Sub_UNIT_RANGE[i].TextBox_Value_Scale_Max = Input_Range[5].cScale_2nd;
                //Decimal Point
                cs03_Sub_UNIT_RANGE[i].ComboBox_SelectIndex_DecimalPoint = 1;
                //Decimal Type
                cs03_Sub_UNIT_RANGE[i].ComboBox_SelectIndex_DecimalType = 0;

                //Temporary_Variable
                cs03_Sub_UNIT_RANGE[i].PV_Limit_Min = cs03_Sub_UNIT_RANGE[i].TextBox_Value_Scale_Min;
                // The PV limits start equal to the scale just copied from Input_Range[5], so the
                // limits match the selected range's scale.
                cs03_Sub_UNIT_RANGE[i].PV_Limit_Max = cs03_Sub_UNIT_RANGE[i].TextBox_Value_Scale_Max;
                // The effective decimal point is the DecimalPoint index minus the DecimalType
                // index. With the defaults 1 and 0 set above it is 1.
                Real_DecimalPoint_CH[i] = cs03_Sub_UNIT_RANGE[i].ComboBox_SelectIndex_DecimalPoint - cs03_Sub_UNIT_RANGE[i].ComboBox_SelectIndex_DecimalType;

                //CJ
                cs03_Sub_UNIT_RANGE[i].ComboBox_SelectIndex_CJ = 0;
                //Kaiping
                cs03_Sub_UNIT_RANGE[i].ComboBox_SelectIndex_Kaiping_Function = 0;
                //LOW_CUT
                cs03_Sub_UNIT_RANGE[i].TextBox_Value_Low_Cut = 10;
                //Polyline Mode
                cs03_Sub_UNIT_RANGE[i].ComboBox_Text_Polyline_Mode = "OFF";

                // All 22 polyline points of each channel are cleared to 0, in line with the "OFF"
                // polyline mode set just above.
                for (line_num = 0; line_num < 22; line_num++)
                {
                    cs03_Sub_UNIT_RANGE[i].TextBox_Value_Polyline[line_num] = 0;
                }
            }
        }


        #endregion

    }
}
