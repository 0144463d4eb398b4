/*
 * Writes every parameter held in the form's fields to a text file, one setting per line in the
 * form "value, label", then tells the user that the save finished. Save_File does all of the work.
 * It opens a Shift_JIS writer on Save_File_Name_Path, replacing any file already there. It then
 * walks the setting groups cs01 through cs15, followed by the Comm, spec-number and DF-mode
 * values, in a fixed sequence, and closes the writer. That fixed sequence is the file layout: a
 * line's position, not just its label, identifies the setting, so adding, removing or reordering a
 * write shifts every later line. The method also sets File_Name_for_Print and dummy_txt.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Drawing2D;
using System.Windows.Forms.DataVisualization.Charting;
using System.Resources;

namespace ParameterAssistant
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing. Save_File_Name_Path must already hold the target
        /// path, and every array read below must be allocated to at least the length its loop uses.
        /// Otherwise an exception stops the save part-way, and because the writer has already
        /// truncated the file, the file is left only partly written.
        /// </summary>
        public void Save_File()  //データファイル保存
        {
            // Runs before the file is opened, so the print name follows the new path even if
            // opening then fails; for example a path ending in folder\sample.txt yields
            // sample.txt.
            File_Name_for_Print = Path.GetFileName(Save_File_Name_Path);  //パスを除いた名前だけ取り出す(印刷用)

            // i and j are the outer and inner loop indices; m is used only by the three-level
            // loops near the end that walk the first ten patterns.
            int i, j, m;

            // The append flag is false, so an existing file at this path is truncated and
            // overwritten rather than extended; Shift_JIS is the code page used for every value
            // and label, including Japanese comment text.
            StreamWriter my_data_file = new StreamWriter(Save_File_Name_Path, false, Encoding.GetEncoding("shift_jis"));  //データ保存用ファイル open

			// Each line is built by string concatenation: the value's text, then a comma and a
			// space, then a label naming the field; a null string value contributes nothing, so
			// such a line begins with the comma.
			my_data_file.WriteLine(cs51_ProductType_Value + ", cs51_ProductType_Value");  //cs01

            // The comment box can hold several lines; replacing each CR LF pair with the [kaigyou]
            // marker keeps the whole comment on this one line so that every later line keeps its
            // position.
            my_data_file.WriteLine(cs01_TextBox_Comment_Text.Replace("\r\n", "[kaigyou]") + ", cs01_Product_Name.Comment_TextBox");  //改行を[kaigyou]に置き換え

            // Nine product-code entries, indices 0 to 8, each on its own line with its index
            // spelled into the label.
            for (i = 0; i < 9; i++) my_data_file.WriteLine(cs01_ComboBox_Text_ProductCode[i] + ", cs01_ComboBox_Text_ProductCode[" + i + "]");
            // The input and output radio selections follow as two single lines, input first.
            my_data_file.WriteLine(cs01_RadioButton_SelectIndex_Input + ", cs01_RadioButton_SelectIndex_Input");
            my_data_file.WriteLine(cs01_RadioButton_SelectIndex_Output + ", cs01_RadioButton_SelectIndex_Output");

            // Only element 0 of cs02_Unit_Range is written in this block; five fields, then the
            // cascade options.
            my_data_file.WriteLine(cs02_Unit_Range[0].ComboBox_SelectIndex_PV_Mode + ", cs02_Unit_Range[0].ComboBox_SelectIndex_PV_Mode");
            my_data_file.WriteLine(cs02_Unit_Range[0].ComboBox_SelectIndex_Scale_Over + ", cs02_Unit_Range[0].ComboBox_SelectIndex_Scale_Over");
            my_data_file.WriteLine(cs02_Unit_Range[0].TextBox_Value_Input2_PV_Bias + ", cs02_Unit_Range[0].TextBox_Value_Input2_PV_Bias");
            my_data_file.WriteLine(cs02_Unit_Range[0].TextBox_Value_Input2_PV_Filter + ", cs02_Unit_Range[0].TextBox_Value_Input2_PV_Filter");
            // The label here reads cs02_TextBox_Value_Input2_PV_Slope rather than the
            // cs02_Unit_Range[0] path the value comes from; labels are plain text, and the line's
            // position is what places it.
            my_data_file.WriteLine(cs02_Unit_Range[0].TextBox_Value_Input2_PV_Slope + ", cs02_TextBox_Value_Input2_PV_Slope");
            // Three cascade option values, indices 0 to 2.
            for (i = 0; i < 3; i++) my_data_file.WriteLine(cs02_TextBox_Value_Cascade_Option[i] + ", cs02_TextBox_Value_Cascade_Option[" + i + "]");

            // Block for cs03_Sub_UNIT_RANGE[0]: 15 single fields and then 22 polyline points, 37
            // lines; the block for element 1 below repeats exactly this field order.
            my_data_file.WriteLine(cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Bias + ", cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Bias");
            my_data_file.WriteLine(cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Filter + ", cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Filter");
            my_data_file.WriteLine(cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Slope + ", cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Slope");
            my_data_file.WriteLine(cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange + ", cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange");
            my_data_file.WriteLine(cs03_Sub_UNIT_RANGE[0].ComboBox_Text_UnitType + ", cs03_Sub_UNIT_RANGE[0].ComboBox_Text_UnitType");
            my_data_file.WriteLine(cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Min + ", cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Min");
            my_data_file.WriteLine(cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Max + ", cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Max");
            my_data_file.WriteLine(cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalPoint + ", cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalPoint");
            my_data_file.WriteLine(cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalType + ", cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalType");
            my_data_file.WriteLine(cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_CJ + ", cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_CJ");
            // PV_Limit_Min and PV_Limit_Max are written under labels that name the
            // Scale_Min_with_PV_Mode and Scale_Max_with_PV_Mode text boxes.
            my_data_file.WriteLine(cs03_Sub_UNIT_RANGE[0].PV_Limit_Min + ", cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Min_with_PV_Mode");
            my_data_file.WriteLine(cs03_Sub_UNIT_RANGE[0].PV_Limit_Max + ", cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Max_with_PV_Mode");
            my_data_file.WriteLine(cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_Kaiping_Function + ", cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_Kaiping_Function");
            my_data_file.WriteLine(cs03_Sub_UNIT_RANGE[0].TextBox_Value_Low_Cut + ", cs03_Sub_UNIT_RANGE[0].TextBox_Value_Low_Cut");
            my_data_file.WriteLine(cs03_Sub_UNIT_RANGE[0].ComboBox_Text_Polyline_Mode + ", cs03_Sub_UNIT_RANGE[0].ComboBox_Text_Polyline_Mode");
            // Polyline points 0 to 21, 22 lines in ascending index order.
            for (i = 0; i < 22; i++) my_data_file.WriteLine(cs03_Sub_UNIT_RANGE[0].TextBox_Value_Polyline[i] + ", cs03_Sub_UNIT_RANGE[0].TextBox_Value_Polyline[" + i + "]");

            // Same 37-line layout as element 0, now for element 1, so each field sits at the same
            // offset inside its own block.
            my_data_file.WriteLine(cs03_Sub_UNIT_RANGE[1].TextBox_Value_PV_Bias + ", cs03_Sub_UNIT_RANGE[1].TextBox_Value_PV_Bias");
            my_data_file.WriteLine(cs03_Sub_UNIT_RANGE[1].TextBox_Value_PV_Filter + ", cs03_Sub_UNIT_RANGE[1].TextBox_Value_PV_Filter");
            my_data_file.WriteLine(cs03_Sub_UNIT_RANGE[1].TextBox_Value_PV_Slope + ", cs03_Sub_UNIT_RANGE[1].TextBox_Value_PV_Slope");
            my_data_file.WriteLine(cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange + ", cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange");
            my_data_file.WriteLine(cs03_Sub_UNIT_RANGE[1].ComboBox_Text_UnitType + ", cs03_Sub_UNIT_RANGE[1].ComboBox_Text_UnitType");
            my_data_file.WriteLine(cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Min + ", cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Min");
            my_data_file.WriteLine(cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Max + ", cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Max");
            my_data_file.WriteLine(cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalPoint + ", cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalPoint");
            my_data_file.WriteLine(cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalType + ", cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalType");
            my_data_file.WriteLine(cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_CJ + ", cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_CJ");
            my_data_file.WriteLine(cs03_Sub_UNIT_RANGE[1].PV_Limit_Min + ", cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Min_with_PV_Mode");
            my_data_file.WriteLine(cs03_Sub_UNIT_RANGE[1].PV_Limit_Max + ", cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Max_with_PV_Mode");
            my_data_file.WriteLine(cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_Kaiping_Function + ", cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_Kaiping_Function");
            my_data_file.WriteLine(cs03_Sub_UNIT_RANGE[1].TextBox_Value_Low_Cut + ", cs03_Sub_UNIT_RANGE[1].TextBox_Value_Low_Cut");
            my_data_file.WriteLine(cs03_Sub_UNIT_RANGE[1].ComboBox_Text_Polyline_Mode + ", cs03_Sub_UNIT_RANGE[1].ComboBox_Text_Polyline_Mode");
            for (i = 0; i < 22; i++) my_data_file.WriteLine(cs03_Sub_UNIT_RANGE[1].TextBox_Value_Polyline[i] + ", cs03_Sub_UNIT_RANGE[1].TextBox_Value_Polyline[" + i + "]");

            // Min then Max for limit 0, then Min then Max for limit 1: four lines.
            my_data_file.WriteLine(cs04_SV_Limit[0].TextBox_Value_Min + ", cs04_SV_Limit[0].TextBox_Value_Min");
            my_data_file.WriteLine(cs04_SV_Limit[0].TextBox_Value_Max + ", cs04_SV_Limit[0].TextBox_Value_Max");
            my_data_file.WriteLine(cs04_SV_Limit[1].TextBox_Value_Min + ", cs04_SV_Limit[1].TextBox_Value_Min");
            my_data_file.WriteLine(cs04_SV_Limit[1].TextBox_Value_Max + ", cs04_SV_Limit[1].TextBox_Value_Max");
            // 20 set values, then 4 remote SV selections and 6 remote SV values, each loop
            // ascending by index.
            for (i = 0; i < 20; i++) my_data_file.WriteLine(cs04_TextBox_Value_SV[i] + ", cs04_TextBox_Value_SV[" + i + "]");
            for (i = 0; i < 4; i++) my_data_file.WriteLine(cs04_ComboBox_SelectIndex_RemoteSV[i] + ", cs04_ComboBox_SelectIndex_RemoteSV[" + i + "]");
            for (i = 0; i < 6; i++) my_data_file.WriteLine(cs04_TextBox_Value_RemoteSV[i] + ", cs04_TextBox_Value_RemoteSV[" + i + "]");
            // Up, Down, Unit and Ratio for control 0, then the same four for control 1.
            my_data_file.WriteLine(cs04_Control[0].TextBox_Value_Up + ", cs04_Control[0].TextBox_Value_Up");
            my_data_file.WriteLine(cs04_Control[0].TextBox_Value_Down + ", cs04_Control[0].TextBox_Value_Down");
            my_data_file.WriteLine(cs04_Control[0].ComboBox_SelectIndex_Unit + ", cs04_Control[0].ComboBox_SelectIndex_Unit");
            my_data_file.WriteLine(cs04_Control[0].ComboBox_SelectIndex_Ratio + ", cs04_Control[0].ComboBox_SelectIndex_Ratio");
            my_data_file.WriteLine(cs04_Control[1].TextBox_Value_Up + ", cs04_Control[1].TextBox_Value_Up");
            my_data_file.WriteLine(cs04_Control[1].TextBox_Value_Down + ", cs04_Control[1].TextBox_Value_Down");
            my_data_file.WriteLine(cs04_Control[1].ComboBox_SelectIndex_Unit + ", cs04_Control[1].ComboBox_SelectIndex_Unit");
            my_data_file.WriteLine(cs04_Control[1].ComboBox_SelectIndex_Ratio + ", cs04_Control[1].ComboBox_SelectIndex_Ratio");

            // PID selection and HYS for zone element 0, then for element 1, followed by the 20
            // zone values.
            my_data_file.WriteLine(cs05_ZonePID[0].ComboBox_SelectIndex_PID + ", cs05_ZonePID[0].ComboBox_SelectIndex_PID");
            my_data_file.WriteLine(cs05_ZonePID[0].TextBox_Value_HYS + ", cs05_ZonePID[0].TextBox_Value_HYS");
            my_data_file.WriteLine(cs05_ZonePID[1].ComboBox_SelectIndex_PID + ", cs05_ZonePID[1].ComboBox_SelectIndex_PID");
            my_data_file.WriteLine(cs05_ZonePID[1].TextBox_Value_HYS + ", cs05_ZonePID[1].TextBox_Value_HYS");
            for (i = 0; i < 20; i++) my_data_file.WriteLine(cs05_TextBox_Value_Zone[i] + ", cs05_TextBox_Value_Zone[" + i + "]");

            // Tuning mode, hunting width and AT point, three lines per element, element 0 before
            // element 1.
            my_data_file.WriteLine(cs05_AutoTuning[0].ComboBox_SelectIndex_TuningMode + ", cs05_AutoTuning[0].ComboBox_SelectIndex_TuningMode");
            my_data_file.WriteLine(cs05_AutoTuning[0].TextBox_Value_Hunting_Width + ", cs05_AutoTuning[0].TextBox_Value_Hunting_Width");
            my_data_file.WriteLine(cs05_AutoTuning[0].TextBox_Value_AT_Point + ", cs05_AutoTuning[0].TextBox_Value_AT_Point");
            my_data_file.WriteLine(cs05_AutoTuning[1].ComboBox_SelectIndex_TuningMode + ", cs05_AutoTuning[1].ComboBox_SelectIndex_TuningMode");
            my_data_file.WriteLine(cs05_AutoTuning[1].TextBox_Value_Hunting_Width + ", cs05_AutoTuning[1].TextBox_Value_Hunting_Width");
            my_data_file.WriteLine(cs05_AutoTuning[1].TextBox_Value_AT_Point + ", cs05_AutoTuning[1].TextBox_Value_AT_Point");

            for (i = 0; i < 10; i++) my_data_file.WriteLine(cs06_Sub_PID[i].TextBox_Value_P[0] + ", cs06_Sub_PID[" + i + "].TextBox_Value_P[0]");
            for (i = 0; i < 10; i++) my_data_file.WriteLine(cs06_Sub_PID[i].TextBox_Value_I[0] + ", cs06_Sub_PID[" + i + "].TextBox_Value_I[0]");
            for (i = 0; i < 10; i++) my_data_file.WriteLine(cs06_Sub_PID[i].TextBox_Value_D[0] + ", cs06_Sub_PID[" + i + "].TextBox_Value_D[0]");
            for (i = 0; i < 10; i++) my_data_file.WriteLine(cs06_Sub_PID[i].TextBox_Value_OperatingGap[0] + ", cs06_Sub_PID[" + i + "].TextBox_Value_OperatingGap[0]");
            // This loop and the next both write labels ending in TextBox_Value_ManualReset[0],
            // though they read the without_2out_1loop and with_2out_1loop arrays; only their order
            // tells the two ten-line runs apart.
            for (i = 0; i < 10; i++) my_data_file.WriteLine(cs06_Sub_PID[i].TextBox_Value_ManualReset_without_2out_1loop[0] + ", cs06_Sub_PID[" + i + "].TextBox_Value_ManualReset[0]");
            for (i = 0; i < 10; i++) my_data_file.WriteLine(cs06_Sub_PID[i].TextBox_Value_ManualReset_with_2out_1loop[0] + ", cs06_Sub_PID[" + i + "].TextBox_Value_ManualReset[0]");
            for (i = 0; i < 10; i++) my_data_file.WriteLine(cs06_Sub_PID[i].TextBox_Value_TargetFunction[0] + ", cs06_Sub_PID[" + i + "].TextBox_Value_TargetFunction[0]");
            for (i = 0; i < 10; i++) my_data_file.WriteLine(cs06_Sub_PID[i].TextBox_Value_Min_OutLimiter[0] + ", cs06_Sub_PID[" + i + "].TextBox_Value_Min_OutLimiter[0]");
            for (i = 0; i < 10; i++) my_data_file.WriteLine(cs06_Sub_PID[i].TextBox_Value_Max_OutLimiter[0] + ", cs06_Sub_PID[" + i + "].TextBox_Value_Max_OutLimiter[0]");

            // Index [1] group: the same nine fields as above plus DeadBand, ten runs of 10 lines,
            // 100 lines in all.
            for (i = 0; i < 10; i++) my_data_file.WriteLine(cs06_Sub_PID[i].TextBox_Value_P[1] + ", cs06_Sub_PID[" + i + "].TextBox_Value_P[1]");
            for (i = 0; i < 10; i++) my_data_file.WriteLine(cs06_Sub_PID[i].TextBox_Value_I[1] + ", cs06_Sub_PID[" + i + "].TextBox_Value_I[1]");
            for (i = 0; i < 10; i++) my_data_file.WriteLine(cs06_Sub_PID[i].TextBox_Value_D[1] + ", cs06_Sub_PID[" + i + "].TextBox_Value_D[1]");
            for (i = 0; i < 10; i++) my_data_file.WriteLine(cs06_Sub_PID[i].TextBox_Value_OperatingGap[1] + ", cs06_Sub_PID[" + i + "].TextBox_Value_OperatingGap[1]");
            // As in the [0] group, these two runs share the ManualReset[1] label and differ only
            // by position, without_2out_1loop first.
            for (i = 0; i < 10; i++) my_data_file.WriteLine(cs06_Sub_PID[i].TextBox_Value_ManualReset_without_2out_1loop[1] + ", cs06_Sub_PID[" + i + "].TextBox_Value_ManualReset[1]");
            for (i = 0; i < 10; i++) my_data_file.WriteLine(cs06_Sub_PID[i].TextBox_Value_ManualReset_with_2out_1loop[1] + ", cs06_Sub_PID[" + i + "].TextBox_Value_ManualReset[1]");
            // DeadBand has no [0]/[1] index and is written once per entry, only in this second
            // group, between the manual reset runs and the target function run.
            for (i = 0; i < 10; i++) my_data_file.WriteLine(cs06_Sub_PID[i].TextBox_Value_DeadBand + ", cs06_Sub_PID[" + i + "].TextBox_Value_DeadBand");
            for (i = 0; i < 10; i++) my_data_file.WriteLine(cs06_Sub_PID[i].TextBox_Value_TargetFunction[1] + ", cs06_Sub_PID[" + i + "].TextBox_Value_TargetFunction[1]");
            for (i = 0; i < 10; i++) my_data_file.WriteLine(cs06_Sub_PID[i].TextBox_Value_Min_OutLimiter[1] + ", cs06_Sub_PID[" + i + "].TextBox_Value_Min_OutLimiter[1]");
            for (i = 0; i < 10; i++) my_data_file.WriteLine(cs06_Sub_PID[i].TextBox_Value_Max_OutLimiter[1] + ", cs06_Sub_PID[" + i + "].TextBox_Value_Max_OutLimiter[1]");

            // The 16 event entries are also written field by field: 16 OperationMode lines, then
            // 16 OperationPoint lines, and so on across 16 fields, 256 lines in total. Entry k of
            // any field sits k lines into that field's run.
            for (i = 0; i < 16; i++) my_data_file.WriteLine(cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode + ", cs07_Sub_EVENT_DO[" + i + "].ComboBox_Text_OperationMode");
            for (i = 0; i < 16; i++) my_data_file.WriteLine(cs07_Sub_EVENT_DO[i].TextBox_Value_OperationPoint + ", cs07_Sub_EVENT_DO[" + i + "].TextBox_Value_OperationPoint");
            for (i = 0; i < 16; i++) my_data_file.WriteLine(cs07_Sub_EVENT_DO[i].TextBox_Value_OperatingGap + ", cs07_Sub_EVENT_DO[" + i + "].TextBox_Value_OperatingGap");
            for (i = 0; i < 16; i++) my_data_file.WriteLine(cs07_Sub_EVENT_DO[i].TextBox_Value_DelayTime + ", cs07_Sub_EVENT_DO[" + i + "].TextBox_Value_DelayTime");
            for (i = 0; i < 16; i++) my_data_file.WriteLine(cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_OutputCharacteristics + ", cs07_Sub_EVENT_DO[" + i + "].ComboBox_SelectIndex_OutputCharacteristics");
            for (i = 0; i < 16; i++) my_data_file.WriteLine(cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel + ", cs07_Sub_EVENT_DO[" + i + "].ComboBox_SelectIndex_Channel");
            for (i = 0; i < 16; i++) my_data_file.WriteLine(cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_WaitOperation + ", cs07_Sub_EVENT_DO[" + i + "].ComboBox_SelectIndex_WaitOperation");
            for (i = 0; i < 16; i++) my_data_file.WriteLine(cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Standby_Event + ", cs07_Sub_EVENT_DO[" + i + "].ComboBox_SelectIndex_Standby_Event");
            for (i = 0; i < 16; i++) my_data_file.WriteLine(cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_CalcMode + ", cs07_Sub_EVENT_DO[" + i + "].ComboBox_SelectIndex_CalcMode");
            // SRC1, SRC2 and SRC are written as combo box text rather than a selected index, like
            // OperationMode above.
            for (i = 0; i < 16; i++) my_data_file.WriteLine(cs07_Sub_EVENT_DO[i].ComboBox_Text_SRC1 + ", cs07_Sub_EVENT_DO[" + i + "].ComboBox_Text_SRC1");
            for (i = 0; i < 16; i++) my_data_file.WriteLine(cs07_Sub_EVENT_DO[i].ComboBox_Text_SRC2 + ", cs07_Sub_EVENT_DO[" + i + "].ComboBox_Text_SRC2");
            for (i = 0; i < 16; i++) my_data_file.WriteLine(cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Gate1 + ", cs07_Sub_EVENT_DO[" + i + "].ComboBox_SelectIndex_Gate1");
            for (i = 0; i < 16; i++) my_data_file.WriteLine(cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Gate2 + ", cs07_Sub_EVENT_DO[" + i + "].ComboBox_SelectIndex_Gate2");
            for (i = 0; i < 16; i++) my_data_file.WriteLine(cs07_Sub_EVENT_DO[i].ComboBox_Text_SRC + ", cs07_Sub_EVENT_DO[" + i + "].ComboBox_Text_SRC");
            for (i = 0; i < 16; i++) my_data_file.WriteLine(cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Mode + ", cs07_Sub_EVENT_DO[" + i + "].ComboBox_SelectIndex_Mode");
            for (i = 0; i < 16; i++) my_data_file.WriteLine(cs07_Sub_EVENT_DO[i].TextBox_Value_Timer_or_Counter + ", cs07_Sub_EVENT_DO[" + i + "].TextBox_Value_Timer_or_Counter");

            // Ten DI mode texts, then ten CH texts.
            for (i = 0; i < 10; i++) my_data_file.WriteLine(cs08_ComboBox_Text_DI_Mode[i] + ", cs08_ComboBox_Text_DI_Mode[" + i + "]");
            for (i = 0; i < 10; i++) my_data_file.WriteLine(cs08_ComboBox_Text_CH[i] + ", cs08_ComboBox_Text_CH[" + i + "]");

            // Output kind, lower limit and upper limit for analog output 0, then the same three
            // for output 1.
            my_data_file.WriteLine(cs08_Analog_Output[0].ComboBox_Text_Kind_Of_Output + ", cs08_Analog_Output[0].ComboBox_Text_Kind_Of_Output");
            my_data_file.WriteLine(cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output + ", cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output");
            my_data_file.WriteLine(cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output + ", cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output");
            // These three lines read element [1], but their labels name element [0], so the two
            // triples share label text and differ only by position.
            my_data_file.WriteLine(cs08_Analog_Output[1].ComboBox_Text_Kind_Of_Output + ", cs08_Analog_Output[0].ComboBox_Text_Kind_Of_Output");
            my_data_file.WriteLine(cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output + ", cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output");
            my_data_file.WriteLine(cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output + ", cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output");
            // Six single settings follow, each written once.
            my_data_file.WriteLine(cs08_TextBox_Value_HB_Alarm + ", cs08_TextBox_Value_HB_Alarm");
            my_data_file.WriteLine(cs08_TextBox_Value_HL_Alarm + ", cs08_TextBox_Value_HL_Alarm");
            my_data_file.WriteLine(cs08_ComboBox_SelectIndex_HB_Mode + ", cs08_ComboBox_SelectIndex_HB_Mode");
            // The value written beside the Alarm_Target label comes from
            // cs08_ComboBox_SelectIndex_Select_Output_Number.
            my_data_file.WriteLine(cs08_ComboBox_SelectIndex_Select_Output_Number + ", cs08_ComboBox_SelectIndex_Alarm_Target");
            my_data_file.WriteLine(cs08_ComboBox_SelectIndex_COM_Memory_Mode + ", cs08_ComboBox_SelectIndex_COM_Memory_Mode");
            my_data_file.WriteLine(cs08_ComboBox_SelectIndex_Kind_of_COM_Mode + ", cs08_ComboBox_SelectIndex_Kind_of_COM_Mode");

            // One RUN/RST DI mode per element, element 0 first.
            my_data_file.WriteLine(cs08_RUN_RST[0].ComboBox_SelectIndex_RUN_RST_DI_Mode + ", cs08_RUN_RST[0].ComboBox_SelectIndex_RUN_RST_DI_Mode");
            my_data_file.WriteLine(cs08_RUN_RST[1].ComboBox_SelectIndex_RUN_RST_DI_Mode + ", cs08_RUN_RST[1].ComboBox_SelectIndex_RUN_RST_DI_Mode");

            // Four servo settings, then seven preset values indexed 0 to 6.
            my_data_file.WriteLine(cs09_ComboBox_SelectIndex_Servo_FB_POT + ", cs09_ComboBox_SelectIndex_Servo_FB_POT");
            my_data_file.WriteLine(cs09_TextBox_Value_Servo_Dead_Band + ", cs09_TextBox_Value_Servo_Dead_Band");
            my_data_file.WriteLine(cs09_TextBox_Value_Servo_Motor_Operating_Time + ", cs09_TextBox_Value_Servo_Motor_Operating_Time");
            my_data_file.WriteLine(cs09_ComboBox_Selectindex_Servo_Boot + ", cs09_ComboBox_Selectindex_Servo_Boot");
            for (i = 0; i < 7; i++) my_data_file.WriteLine(cs09_TextBox_Value_Servo_Preset_Value[i] + ", cs09_TextBox_Value_Servo_Preset_Value[" + i + "]");


            // Six output settings for element 0 (characteristics, standby preset, error output,
            // the Y and P cycle times, rate limiter), then the same six for element 1.
            my_data_file.WriteLine(cs10_CTRL_OUTPUT[0].ComboBox_SelectIndex_Output_Characteristics + ", cs10_CTRL_OUTPUT[0].ComboBox_SelectIndex_Output_Characteristics");
            my_data_file.WriteLine(cs10_CTRL_OUTPUT[0].TextBox_Value_Standby_Preset + ", cs10_CTRL_OUTPUT[0].TextBox_Value_Standby_Preset");
            my_data_file.WriteLine(cs10_CTRL_OUTPUT[0].TextBox_Value_Error_Output + ", cs10_CTRL_OUTPUT[0].TextBox_Value_Error_Output");
            my_data_file.WriteLine(cs10_CTRL_OUTPUT[0].TextBox_Value_Proportional_Cycle_Time_Y + ", cs10_CTRL_OUTPUT[0].TextBox_Value_Proportional_Cycle_Time_Y");
            my_data_file.WriteLine(cs10_CTRL_OUTPUT[0].TextBox_Value_Proportional_Cycle_Time_P + ", cs10_CTRL_OUTPUT[0].TextBox_Value_Proportional_Cycle_Time_P");
            my_data_file.WriteLine(cs10_CTRL_OUTPUT[0].TextBox_Value_Rate_Of_Change_Limiter + ", cs10_CTRL_OUTPUT[0].TextBox_Value_Rate_Of_Change_Limiter");
            my_data_file.WriteLine(cs10_CTRL_OUTPUT[1].ComboBox_SelectIndex_Output_Characteristics + ", cs10_CTRL_OUTPUT[1].ComboBox_SelectIndex_Output_Characteristics");
            my_data_file.WriteLine(cs10_CTRL_OUTPUT[1].TextBox_Value_Standby_Preset + ", cs10_CTRL_OUTPUT[1].TextBox_Value_Standby_Preset");
            my_data_file.WriteLine(cs10_CTRL_OUTPUT[1].TextBox_Value_Error_Output + ", cs10_CTRL_OUTPUT[1].TextBox_Value_Error_Output");
            my_data_file.WriteLine(cs10_CTRL_OUTPUT[1].TextBox_Value_Proportional_Cycle_Time_Y + ", cs10_CTRL_OUTPUT[1].TextBox_Value_Proportional_Cycle_Time_Y");
            my_data_file.WriteLine(cs10_CTRL_OUTPUT[1].TextBox_Value_Proportional_Cycle_Time_P + ", cs10_CTRL_OUTPUT[1].TextBox_Value_Proportional_Cycle_Time_P");
            my_data_file.WriteLine(cs10_CTRL_OUTPUT[1].TextBox_Value_Rate_Of_Change_Limiter + ", cs10_CTRL_OUTPUT[1].TextBox_Value_Rate_Of_Change_Limiter");

            // Seven servo output settings, each written once rather than per element.
            my_data_file.WriteLine(cs10_ComboBox_SelectIndex_Servo_Output_Characteristics + ", cs10_ComboBox_SelectIndex_Servo_Output_Characteristics");
            my_data_file.WriteLine(cs10_ComboBox_SelectIndex_Servo_Standby_Preset_FB_on + ", cs10_ComboBox_SelectIndex_Servo_Standby_Preset_FB_on");
            my_data_file.WriteLine(cs10_ComboBox_SelectIndex_Servo_Standby_Preset_FB_off + ", cs10_ComboBox_SelectIndex_Servo_Standby_Preset_FB_off");
            my_data_file.WriteLine(cs10_ComboBox_SelectIndex_Servo_Error_Output_FB_on + ", cs10_ComboBox_SelectIndex_Servo_Error_Output_FB_on");
            my_data_file.WriteLine(cs10_ComboBox_SelectIndex_Servo_Error_Output_FB_off + ", cs10_ComboBox_SelectIndex_Servo_Error_Output_FB_off");
            my_data_file.WriteLine(cs10_ComboBox_SelectIndex_Servo_POT_ERR + ", cs10_ComboBox_SelectIndex_Servo_POT_ERR");
            my_data_file.WriteLine(cs10_TextBox_Value_Servo_Rate_Of_Change_Limiter + ", cs10_TextBox_Value_Servo_Rate_Of_Change_Limiter");

            // Only element 0 of cs11_LOCK is written, and its label carries no array prefix.
            my_data_file.WriteLine(cs11_LOCK[0].ComboBox_SelectIndex_Key_Lock + ", ComboBox_SelectIndex_Key_Lock");

            // Four settings plus 16 EV/DO values for each FIX_MODE element, 20 lines per element.
            my_data_file.WriteLine(cs12_Sub_FIX_MODE[0].ComboBox_SelectIndex_FIX_Mode + ", cs12_Sub_FIX_MODE[0].ComboBox_SelectIndex_FIX_Mode");
            my_data_file.WriteLine(cs12_Sub_FIX_MODE[0].TextBox_Value_Setting_Value + ", cs12_Sub_FIX_MODE[0].TextBox_Value_Setting_Value");
            my_data_file.WriteLine(cs12_Sub_FIX_MODE[0].ComboBox_SelectIndex_PID + ", cs12_Sub_FIX_MODE[0].ComboBox_SelectIndex_PID");
            my_data_file.WriteLine(cs12_Sub_FIX_MODE[0].ComboBox_SelectIndex_Mode_Transition + ", cs12_Sub_FIX_MODE[0].ComboBox_SelectIndex_Mode_Transition");
            // The EV/DO values come from cs12_Sub_FIX_MODE_TextBox_Value_EV_DO, a field of the
            // form rather than of element 0. The element 1 block reads that same array, so both
            // sixteen-line runs carry the same values under different labels.
            for (i = 0; i < 16; i++) my_data_file.WriteLine(cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[i] + ", cs12_Sub_FIX_MODE[0].TextBox_Value_EV_DO[" + i + "]");

            my_data_file.WriteLine(cs12_Sub_FIX_MODE[1].ComboBox_SelectIndex_FIX_Mode + ", cs12_Sub_FIX_MODE[1].ComboBox_SelectIndex_FIX_Mode");
            my_data_file.WriteLine(cs12_Sub_FIX_MODE[1].TextBox_Value_Setting_Value + ", cs12_Sub_FIX_MODE[1].TextBox_Value_Setting_Value");
            my_data_file.WriteLine(cs12_Sub_FIX_MODE[1].ComboBox_SelectIndex_PID + ", cs12_Sub_FIX_MODE[1].ComboBox_SelectIndex_PID");
            my_data_file.WriteLine(cs12_Sub_FIX_MODE[1].ComboBox_SelectIndex_Mode_Transition + ", cs12_Sub_FIX_MODE[1].ComboBox_SelectIndex_Mode_Transition");
            for (i = 0; i < 16; i++) my_data_file.WriteLine(cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[i] + ", cs12_Sub_FIX_MODE[1].TextBox_Value_EV_DO[" + i + "]");

            // The maximum pattern count comes before the per-channel blocks; its label keeps the
            // this. prefix as plain text.
            my_data_file.WriteLine(cs14_MAX_Number_of_Pattern_Value + ", this.cs14_MAX_Number_of_Pattern_Value");

            // Channel 0 block: nine settings and then 21 pattern entries (indices 0 to 20), 30
            // lines; channel 1 repeats the same layout.
            my_data_file.WriteLine(cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern + ", cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern");
            my_data_file.WriteLine(cs14_Sub_CH[0].ComboBox_SelectIndex_Time_Unit + ", cs14_Sub_CH[0].ComboBox_SelectIndex_Time_Unit");
            my_data_file.WriteLine(cs14_Sub_CH[0].TextBox_Value_Delay_Time + ", cs14_Sub_CH[0].TextBox_Value_Delay_Time");
            my_data_file.WriteLine(cs14_Sub_CH[0].ComboBox_SelectIndex_Input_Error_Mode + ", cs14_Sub_CH[0].ComboBox_SelectIndex_Input_Error_Mode");
            my_data_file.WriteLine(cs14_Sub_CH[0].ComboBox_SelectIndex_Power_Failure_Compensation + ", cs14_Sub_CH[0].ComboBox_SelectIndex_Power_Failure_Compensation");
            my_data_file.WriteLine(cs14_Sub_CH[0].ComboBox_SelectIndex_Advance_Mode + ", cs14_Sub_CH[0].ComboBox_SelectIndex_Advance_Mode");
            my_data_file.WriteLine(cs14_Sub_CH[0].TextBox_Value_Advance_Time + ", cs14_Sub_CH[0].TextBox_Value_Advance_Time");
            my_data_file.WriteLine(cs14_Sub_CH[0].ComboBox_SelectIndex_FIX_Control_Switch_Setting + ", cs14_Sub_CH[0].ComboBox_SelectIndex_FIX_Control_Switch_Setting");
            my_data_file.WriteLine(cs14_Sub_CH[0].ComboBox_SelectIndex_Start_Pattern + ", cs14_Sub_CH[0].ComboBox_SelectIndex_Start_Pattern");
            for (i = 0; i < 21; i++) my_data_file.WriteLine(cs14_Sub_CH[0].TextBox_Value_Pattern[i] + ", cs14_Sub_CH[0].TextBox_Value_Pattern[" + i + "]");

            my_data_file.WriteLine(cs14_Sub_CH[1].ComboBox_SelectIndex_Number_Of_Pattern + ", cs14_Sub_CH[1].ComboBox_SelectIndex_Number_Of_Pattern");
            my_data_file.WriteLine(cs14_Sub_CH[1].ComboBox_SelectIndex_Time_Unit + ", cs14_Sub_CH[1].ComboBox_SelectIndex_Time_Unit");
            my_data_file.WriteLine(cs14_Sub_CH[1].TextBox_Value_Delay_Time + ", cs14_Sub_CH[1].TextBox_Value_Delay_Time");
            my_data_file.WriteLine(cs14_Sub_CH[1].ComboBox_SelectIndex_Input_Error_Mode + ", cs14_Sub_CH[1].ComboBox_SelectIndex_Input_Error_Mode");
            my_data_file.WriteLine(cs14_Sub_CH[1].ComboBox_SelectIndex_Power_Failure_Compensation + ", cs14_Sub_CH[1].ComboBox_SelectIndex_Power_Failure_Compensation");
            my_data_file.WriteLine(cs14_Sub_CH[1].ComboBox_SelectIndex_Advance_Mode + ", cs14_Sub_CH[1].ComboBox_SelectIndex_Advance_Mode");
            my_data_file.WriteLine(cs14_Sub_CH[1].TextBox_Value_Advance_Time + ", cs14_Sub_CH[1].TextBox_Value_Advance_Time");
            my_data_file.WriteLine(cs14_Sub_CH[1].ComboBox_SelectIndex_FIX_Control_Switch_Setting + ", cs14_Sub_CH[1].ComboBox_SelectIndex_FIX_Control_Switch_Setting");
            my_data_file.WriteLine(cs14_Sub_CH[1].ComboBox_SelectIndex_Start_Pattern + ", cs14_Sub_CH[1].ComboBox_SelectIndex_Start_Pattern");
            for (i = 0; i < 21; i++) my_data_file.WriteLine(cs14_Sub_CH[1].TextBox_Value_Pattern[i] + ", cs14_Sub_CH[1].TextBox_Value_Pattern[" + i + "]");

            // The maximum step count leads the pattern section; its label is spelled Max where the
            // field uses MAX.
            my_data_file.WriteLine(cs15_MAX_Number_of_Step_Value + ", cs15_Max_Number_of_Step_Value");
            // As with the PID and event tables, pattern data is written one field at a time across
            // all 20 patterns. These 10 single fields give 200 lines before the nested tables
            // start.
            for (i = 0; i < 20; i++) my_data_file.WriteLine(cs15_Sub_PTN[i].my_CH_Number + ", cs15_Sub_PTN[" + i + "].my_CH_Number");
            for (i = 0; i < 20; i++) my_data_file.WriteLine(cs15_Sub_PTN[i].TextBox_Value_Number_Of_Step + ", cs15_Sub_PTN[" + i + "].TextBox_Value_Number_Of_Step");
            for (i = 0; i < 20; i++) my_data_file.WriteLine(cs15_Sub_PTN[i].TextBox_Value_Start_Step + ", cs15_Sub_PTN[" + i + "].TextBox_Value_Start_Step");
            for (i = 0; i < 20; i++) my_data_file.WriteLine(cs15_Sub_PTN[i].TextBox_Value_Number_Of_Pattern_Executions + ", cs15_Sub_PTN[" + i + "].TextBox_Value_Number_Of_Pattern_Executions");
            for (i = 0; i < 20; i++) my_data_file.WriteLine(cs15_Sub_PTN[i].ComboBox_SelectIndex_PV_Start + ", cs15_Sub_PTN[" + i + "].ComboBox_SelectIndex_PV_Start");
            for (i = 0; i < 20; i++) my_data_file.WriteLine(cs15_Sub_PTN[i].TextBox_Value_Step_Loop_Start_step + ", cs15_Sub_PTN[" + i + "].TextBox_Value_Step_Loop_Start_step");
            for (i = 0; i < 20; i++) my_data_file.WriteLine(cs15_Sub_PTN[i].TextBox_Value_Step_Loop_End_step + ", cs15_Sub_PTN[" + i + "].TextBox_Value_Step_Loop_End_step");
            for (i = 0; i < 20; i++) my_data_file.WriteLine(cs15_Sub_PTN[i].TextBox_Value_Step_Loop_Number_Of_Executions + ", cs15_Sub_PTN[" + i + "].TextBox_Value_Step_Loop_Number_Of_Executions");
            for (i = 0; i < 20; i++) my_data_file.WriteLine(cs15_Sub_PTN[i].TextBox_Value_Guarantee_Soak_Zone + ", cs15_Sub_PTN[" + i + "].TextBox_Value_Guarantee_Soak_Zone");
            for (i = 0; i < 20; i++) my_data_file.WriteLine(cs15_Sub_PTN[i].TextBox_Value_Guarantee_Soak_Time + ", cs15_Sub_PTN[" + i + "].TextBox_Value_Guarantee_Soak_Time");
            // The pattern index is the outer loop and the EV/DO index the inner one, so pattern
            // 0's 16 values come first, 320 lines in all. Value (p, e) is at offset p*16 + e in
            // this run; for example, pattern 2, EV 5 is at offset 37.
            for (i = 0; i < 20; i++) for (j = 0; j < 16; j++) my_data_file.WriteLine(cs15_Sub_PTN[i].TextBox_Value_EV_DO[j] + ", cs15_Sub_PTN[" + i + "].TextBox_Value_EV_DO[" + j + "]");
            // The step tables make up the bulk of the file. Each of SV, Time and PID has 401
            // entries per pattern, so each of these three runs is 20 × 401 = 8,020 lines, 24,060
            // together. Offset p*401 + s holds step s of pattern p; for example, pattern 1, step 0
            // is at offset 401.
            for (i = 0; i < 20; i++) for (j = 0; j < 401; j++) my_data_file.WriteLine(cs15_Sub_PTN[i].TextBox_Value_SV[j] + ", cs15_Sub_PTN[" + i + "].TextBox_Value_SV[" + j + "]");
            for (i = 0; i < 20; i++) for (j = 0; j < 401; j++) my_data_file.WriteLine(cs15_Sub_PTN[i].TextBox_Value_Time[j] + ", cs15_Sub_PTN[" + i + "].TextBox_Value_Time[" + j + "]");
            for (i = 0; i < 20; i++) for (j = 0; j < 401; j++) my_data_file.WriteLine(cs15_Sub_PTN[i].ComboBox_SelectedIndex_PID[j] + ", cs15_Sub_PTN[" + i + "].ComboBox_SelectedIndex_PID[" + j + "]");

            // Five chart settings per pattern, again field by field: the comment text, two X
            // interval values, and the zoom start and end, 100 lines.
            for (i = 0; i < 20; i++) my_data_file.WriteLine(cs15_Sub_PTN[i].Time_Chart_Comment_Text + ", cs15_Sub_PTN[" + i + "].Time_Chart_Comment_Text");
            for (i = 0; i < 20; i++) my_data_file.WriteLine(cs15_Sub_PTN[i].Time_Chart_X_Interval_Value[0] + ", cs15_Sub_PTN[" + i + "].Time_Chart_X_Interval_Value[0]");
            for (i = 0; i < 20; i++) my_data_file.WriteLine(cs15_Sub_PTN[i].Time_Chart_X_Interval_Value[1] + ", cs15_Sub_PTN[" + i + "].Time_Chart_X_Interval_Value[1]");
            for (i = 0; i < 20; i++) my_data_file.WriteLine(cs15_Sub_PTN[i].Time_Chart_xZoom_Start + ", cs15_Sub_PTN[" + i + "].Time_Chart_xZoom_Start");
            for (i = 0; i < 20; i++) my_data_file.WriteLine(cs15_Sub_PTN[i].Time_Chart_xZoom_End + ", cs15_Sub_PTN[" + i + "].Time_Chart_xZoom_End");

            // On step, On time, Off step and Off time, 8 entries per pattern; each run is 20 × 8 =
            // 160 lines with value (p, k) at offset p*8 + k.
            for (i = 0; i < 20; i++) for (j = 0; j < 8; j++) my_data_file.WriteLine(cs15_Sub_PTN[i].TextBox_Value_On_Step[j] + ", cs15_Sub_PTN[" + i + "].TextBox_Value_On_Step[" + j + "]");
            for (i = 0; i < 20; i++) for (j = 0; j < 8; j++) my_data_file.WriteLine(cs15_Sub_PTN[i].TextBox_Value_On_Time[j] + ", cs15_Sub_PTN[" + i + "].TextBox_Value_On_Time[" + j + "]");
            for (i = 0; i < 20; i++) for (j = 0; j < 8; j++) my_data_file.WriteLine(cs15_Sub_PTN[i].TextBox_Value_Off_Step[j] + ", cs15_Sub_PTN[" + i + "].TextBox_Value_Off_Step[" + j + "]");
            for (i = 0; i < 20; i++) for (j = 0; j < 8; j++) my_data_file.WriteLine(cs15_Sub_PTN[i].TextBox_Value_Off_Time[j] + ", cs15_Sub_PTN[" + i + "].TextBox_Value_Off_Time[" + j + "]");
            // These two tables cover only patterns 0 to 9, not all 20: 10 × 150 × 8 = 12,000 lines
            // each. The value is read as [i, j] but the label prints the indices as [j, i]. Lines
            // run m, then i, then j, so the offset is m*1200 + i*8 + j; for example, m=1, i=2, j=3
            // gives 1219.
            for (m = 0; m < 10; m++) for (i = 0; i < 150; i++) for (j = 0; j < 8; j++) my_data_file.WriteLine(cs15_Sub_PTN[m].TextBox_Value_Ver0A_On_Time[i, j] + ", cs15_Sub_PTN[" + m + "].TextBox_Value_Ver0A_On_Time[" + j + ", " + i + "]");
            // Off-time table with the same shape, loop order and label form as the on-time table
            // just above.
            for (m = 0; m < 10; m++) for (i = 0; i < 150; i++) for (j = 0; j < 8; j++) my_data_file.WriteLine(cs15_Sub_PTN[m].TextBox_Value_Ver0A_Off_Time[i, j] + ", cs15_Sub_PTN[" + m + "].TextBox_Value_Ver0A_Off_Time[" + j + ", " + i + "]");

            // Panel mode for each pattern, 20 lines, closing the pattern section.
            for (i = 0; i < 20; i++) my_data_file.WriteLine(cs15_Sub_PTN[i]._Panel_Mode + ", cs15_Sub_PTN[" + i + "]._Panel_Mode");

            // Three communication settings: standby for CH1, standby for CH2, and the COM mode.
            my_data_file.WriteLine(Comm_ComboBox_SelectIndex_STBY_CH1 + ", Comm_ComboBox_SelectIndex_STBY_CH1");
            my_data_file.WriteLine(Comm_ComboBox_SelectIndex_STBY_CH2 + ", Comm_ComboBox_SelectIndex_STBY_CH2");
            my_data_file.WriteLine(Comm_ComboBox_SelectIndex_COM_Mode + ", Comm_ComboBox_SelectIndex_COM_Mode");

            // The spec number is written after the pattern data, far from the product type on the
            // first line.
            my_data_file.WriteLine(cs51_Spec_Number_Value + ", cs51_Spec_Number_Value");

            // The DF mode values for elements 0 and 1 are the last two lines; a value appended
            // after them leaves every earlier line where it is.
            my_data_file.WriteLine(cs05_ComboBox_SelectIndex_DF_Mode[0] + ", cs05_ComboBox_SelectIndex_DF_Mode[0]");
            my_data_file.WriteLine(cs05_ComboBox_SelectIndex_DF_Mode[1] + ", cs05_ComboBox_SelectIndex_DF_Mode[1]");

            // Close flushes the writer's buffered text to the file and releases it. Until this
            // runs, part of the output may still be held in memory, which is why the message comes
            // only after it.
            my_data_file.Close();  //データファイルclose

            // Both the message text and the caption are taken from the project's resource strings.
            // The asterisk icon shows the information symbol, and the call blocks until the user
            // presses OK.
            MessageBox.Show(ParameterAssistant.Properties.Resources.id_form1_Save_Completed_Message, ParameterAssistant.Properties.Resources.id__Message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Set to the Japanese text for "save completed" after the dialog has closed; nothing
            // else in this method reads it.
            dummy_txt = "保存が完了しました";
        }
    }
}
