using System.Windows.Forms;

namespace ParameterAssistant
{
    public partial class Form4 : Form
    {
        // Channel indexes into the two-element per-channel arrays (the literal pieces use [0] for CH1 and [1] for CH2).
        private const int C_1ch = 0;
        private const int C_2ch = 1;
        private const int CH1 = 0;
        private const int CH2 = 1;

        // Zone PID combo indexes of cs05_ZonePID[].ComboBox_SelectIndex_PID (the CH2 switch in Form4.Common_Page_02.cs lists them as 0, 1, 2).
        private const int OFF = 0;
        private const int SV = 1;
        private const int PV = 2;

        // Value box widths: each box is drawn 5 wider than txt_Width, so width = column pitch - 5 (literal pieces: 100 at a 105 pitch, 90 at a 95 pitch; Form4.Common_Page_02.cs PID tables: 70 pitch).
        private const int Narrow_WIDTH = 65;
        private const int Normal_Narrow_WIDTH = 90;
        private const int Normal_WIDTH = 100;
        private const int Wide_WIDTH = 100;

        // Column offsets from Ref_Pos_X of the CH1 and CH2 values and their titles (literal pieces: +100 and +205).
        private const int Gap_X4 = 100;
        private const int Gap_X5 = 205;
        private const int Title_Gap_X4 = 100;
        private const int Title_Gap_X5 = 205;

        // Draw_Text modes (Form4.Step_Pages_and_Draw_Text.cs): 1 plain Middle for titles, 2 plain Middle_Minus for titles too long for Middle, 10 boxed Middle for values.
        private const int S_ID_12_Small = 2;
        private const int S_ID_13_Normal = 1;
        private const int Sys_GOTHIC_STANDARD_08 = 10;
        private const int Sys_GOTHIC_STANDARD_10 = 1;

        // Product types (cs51_ProductType_Value) whose PID screen shows tuning mode and hunting width (cs05_PID.cs: 0, 2, 4, 5).
        private const int C_Temperature = 0;
        private const int C_FreqConv = 2;
        private const int C_TemAndHumi = 4;
        private const int C_TemAndHumi_2CH = 5;

        // Combo indexes (tuning mode: 0 Auto, 1 Self; DF mode: 0 Center, 1 SV OFF, 2 SV ON).
        private const int C_SelectIndex_Zero = 0;
        private const int C_Fixed1 = 1;
        private const int C_Fixed2 = 2;

        // Output selection (cs01_RadioButton_SelectIndex_Output): 1 is dual output (cs06_Sub_PID.cs uses "== 1" for the 2-out manual reset).
        private const int C_2outCtrl = 1;

        // Input selection (cs01_RadioButton_SelectIndex_Input) with its own CH2 tuning mode: 3, two-input two-loop (cs05_PID.cs enables it and Form3.Write_Parameters.cs sends it only there).
        private const int C_2h2oyCH = 3;
        private const int C_4h4oyCH = 3;

        // Convert_disit_to_Text(ch_num, value, Mode) arguments, as the PID screens format the same values (cs05_PID.cs, cs06_Sub_PID.cs).
        // Percent values: ch_num 99 (unused), Mode 3 = one decimal, Mode 4 = two decimals.
        private const int C_IntegerLength3 = 99;
        private const int C_3DecimalLength = 3;
        private const int C_4DecimalLength = 4;
        // Values in the channel's unit: ch_num is the channel, Mode 0 = the channel's own decimal point.
        private const int C_IntegerLength1set = 0;
        private const int C_IntegerLength2set = 1;
        private const int C_Decimallength1set = 0;
        private const int C_Decimallength2set = 0;
        private const int C_HysIntegerLength1set = 0;
        private const int C_HysIntegerLength2set = 1;
        private const int C_HysDecimalLength1set = 0;
        private const int C_HysDecimalLength2set = 0;
    }
}
