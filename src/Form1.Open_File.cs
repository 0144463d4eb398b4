/*
 * Loads a saved parameter set from a text file into the form's settings. Each line is cut at its
 * first comma, and the leftover values are read strictly in order through one shared cursor, which
 * is also handed back to the caller through the ref parameter. Numbers are parsed with int.Parse
 * or double.Parse. Many selection indexes are reset to 0 when they fall outside their allowed
 * range, and some of those ranges depend on the product type read first or on the input selection
 * read soon after. Helper routines run at fixed points partway through, so they see only the
 * values loaded up to that point. The file's total line count decides whether three trailing
 * values are read, and a completion message box ends the load.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace ParameterAssistant
{
    public partial class Form1 : System.Windows.Forms.Form
    {
    /// <summary>
    /// The order of the reads below is the file format itself: every field sits on its own line, so
    /// inserting, removing or reordering a single read moves every later field onto the wrong line.
    /// Array_Counter is the read cursor and also the result, so on return it holds how many lines
    /// were consumed (50123 or 50126 for the two lengths handled at the end). Nothing here catches
    /// exceptions. A bad number or a short file throws partway through, and the settings read
    /// before that point stay overwritten.
    /// </summary>
    private void Open_File_Work(string OpenFileName, int Mode, ref int Array_Counter)
    {
      // Whatever value the caller passes in is discarded, so the first read always takes line
      // index 0.
      Array_Counter = 0;
      // Only the file name part is kept, so a path such as dir\x.csv gives x.csv. This is set
      // before the file is read, so it is already updated even if the read on the next line
      // throws.
      File_Name_for_Print = Path.GetFileName(OpenFileName);

      // ReadAllLines splits on CR, LF or CRLF and decodes with the enc field. A missing or locked
      // file throws here, before any setting has been touched except the print file name.
      Read_File_All = File.ReadAllLines(OpenFileName, enc);

      // There is one entry per line of the file, so the entry count equals the line count, and the
      // checks near the end depend on that.
      Read_File_Value_Item = new string[Read_File_All.Length];

      /* カンマ区切りデータを分割 */
      int c_idx;
      // Each line is reduced to the text before its first comma. Everything after the comma is
      // ignored, whatever it holds.
      for (int r_idx = 0; r_idx < Read_File_All.Length; r_idx++)
      {
        // The character index and the collected text are reset for each line so that nothing
        // carries over from the line before.
        c_idx = 0;
        string SplitedString = "";
        string Splited = "";
        // The loop ends at the first comma, or at the end of a line that has none. Past the end,
        // Get_SubString returns "!", so such a line keeps a trailing "!" and fails to parse.
        do
        {
          Splited = Get_SubString(Read_File_All[r_idx], c_idx, 1);

          // The comma stops the loop but is not kept. For example "12.5,CH1" collects '1', '2',
          // '.', '5', then meets ',' and gives "12.5".
          if (Splited != ",")
            SplitedString += Splited;

          c_idx++;

        } while (Splited != "," && c_idx <= Read_File_All[r_idx].Length);
        // Because text stops at the first comma, no text field can contain a comma; it would be
        // cut short. A line that starts with a comma gives "", which int.Parse and double.Parse
        // reject.
        Read_File_Value_Item[r_idx] = SplitedString; //＜＜＜完成形、Read_File_Value_Item[0]    成型
      }

      // Index 0 is the product type. It feeds the switches that check the input range and set the
      // pattern counts. A value outside 0 to 7 matches none of their cases, so those values then
      // stay exactly as read.
      cs51_ProductType_Value = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ 

      // All 11 enable flags are set to true on every load, before the range initialization runs.
      for (int i = 0; i < 11; i++) 
        Specification_ComboBox_Enable_flg[i] = true;

      // This has to stay after the product type is parsed at index 0. Called any earlier, it would
      // work from the product type left over from the previously loaded file.
      Initialize_Input_Range(); //レンジ数とか内部グローバル変数の値を初期化している。   cs51_ProductType_Value の値にあわせて切り替わる。

      // Index 1 is the comment.
      string Comment_Txt = Read_File_Value_Item[Array_Counter]; Array_Counter++;//＜＜＜＜基本配列データ変換（ 
      // A line break inside the comment is stored as the marker [kaigyou], which is how it fits on
      // a single line. For example "a[kaigyou]b" becomes "a" CRLF "b".
      cs01_TextBox_Comment_Text = Comment_Txt.Replace("[kaigyou]", "\r\n");

      for (int i = 0; i < 9; i++)
      {
        // There are nine product code texts at indexes 2 to 10. They are stored as they are, with
        // no check.
        cs01_ComboBox_Text_ProductCode[i] = Read_File_Value_Item[Array_Counter]; Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．
      }
      
      // The input selection is kept as read, with no range check here. It is used later to choose
      // the range for RemoteSV slot 1 and to decide whether CH0's pattern count is forced.
      cs01_RadioButton_SelectIndex_Input = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．
      cs01_RadioButton_SelectIndex_Output = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．
      // From here on, a selection index outside its allowed range is replaced by 0, never by the
      // nearest limit. For example, a PV mode of 7 or of -1 both become 0. Double fields are never
      // range checked in this method.
      cs02_Unit_Range[0].ComboBox_SelectIndex_PV_Mode = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．
      if (cs02_Unit_Range[0].ComboBox_SelectIndex_PV_Mode < 0 || cs02_Unit_Range[0].ComboBox_SelectIndex_PV_Mode > 4) cs02_Unit_Range[0].ComboBox_SelectIndex_PV_Mode = 0;//＜＜＜＜基本配列データ変換（ ．．．．
      
      cs02_Unit_Range[0].ComboBox_SelectIndex_Scale_Over = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．
      if (cs02_Unit_Range[0].ComboBox_SelectIndex_Scale_Over < 0 || cs02_Unit_Range[0].ComboBox_SelectIndex_Scale_Over > 1) cs02_Unit_Range[0].ComboBox_SelectIndex_Scale_Over = 0;//＜＜＜＜基本配列データ変換（ ．．．．．
      // These three values for Unit_Range[0] go through int.Parse, so their lines must hold whole
      // numbers. A value like 1.5 throws here, while the similar cs03 values further down accept
      // it because they use double.Parse.
      cs02_Unit_Range[0].TextBox_Value_Input2_PV_Bias = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．
      cs02_Unit_Range[0].TextBox_Value_Input2_PV_Filter = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．
      cs02_Unit_Range[0].TextBox_Value_Input2_PV_Slope = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．
      // Three cascade option values come next. double.Parse without a culture argument uses the
      // current culture, so the decimal separator in the file has to match it.
      for (int i = 0; i < 3; i++)
      {
        cs02_TextBox_Value_Cascade_Option[i] = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．
      }
      this.cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Bias = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．
      
      this.cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Filter = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．
      this.cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Slope = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．
      // After this read the cursor is 25, because indexes 0 to 24 have been used.
      this.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．
      
      // The allowed input range depends on the product type. Types 0, 1, 3, 4, 6 and 7 allow 0 to
      // 60; types 2 and 5 allow 0 to 62. For example, 61 is kept for type 2 but reset to 0 for
      // type 0. Any other product type skips the check.
      switch (cs51_ProductType_Value)
      {
        case 0:
        case 1:
        case 3:
        case 4:
        case 6:
        case 7:
          if (this.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange < 0 || this.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange > 60)
            this.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange = 0;
          break;
        case 2:
        case 5:
          if (this.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange < 0 || this.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange > 62)
            this.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange = 0;
          break;
      }


      this.cs03_Sub_UNIT_RANGE[0].ComboBox_Text_UnitType = Read_File_Value_Item[Array_Counter]; Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．
      Update_Unit_Text(0);

      this.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Min = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．
      this.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Max = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．
      this.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalPoint = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (this.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalPoint < 0 || this.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalPoint > 4) this.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalPoint = 0;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．
      this.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalType = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (this.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalType < 0 || this.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalType > 1) this.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalType = 0;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．
      this.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_CJ = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (this.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_CJ < 0 || this.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_CJ > 1) this.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_CJ = 0;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．
      this.cs03_Sub_UNIT_RANGE[0].PV_Limit_Min = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．
      this.cs03_Sub_UNIT_RANGE[0].PV_Limit_Max = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．
      // The effective decimal places are the point index minus the type index. For example, point
      // 3 with type 1 gives 2, and point 0 with type 1 gives -1.
      Real_DecimalPoint_CH[0] = this.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalPoint - this.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalType;
      this.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_Kaiping_Function = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (this.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_Kaiping_Function < 0 || this.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_Kaiping_Function > 1) this.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_Kaiping_Function = 0;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．
      this.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Low_Cut = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．
      this.cs03_Sub_UNIT_RANGE[0].ComboBox_Text_Polyline_Mode = Read_File_Value_Item[Array_Counter]; Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．-
      // There are 22 polyline values. After them the cursor stands at 58, which closes CH0's block
      // of 58 fields.
      for (int i = 0; i < 22; i++)
      {
        this.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Polyline[i] = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      // CH1's block repeats CH0's layout field for field, except the five unit-range values and
      // three cascade values read only for CH0. That is 37 fields at indexes 58 to 94, checked the
      // same way.
      this.cs03_Sub_UNIT_RANGE[1].TextBox_Value_PV_Bias = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．
      
      this.cs03_Sub_UNIT_RANGE[1].TextBox_Value_PV_Filter = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．
      this.cs03_Sub_UNIT_RANGE[1].TextBox_Value_PV_Slope = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．
      this.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．

      // The same product-type rule as CH0 applies: 0 to 60 for types 0, 1, 3, 4, 6 and 7, and 0 to
      // 62 for types 2 and 5.
      switch (cs51_ProductType_Value)
      {
        case 0:
        case 1:
        case 3:
        case 4:
        case 6:
        case 7:
          if (this.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange < 0 || this.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange > 60)
            this.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange = 0;
          break;
        case 2:
        case 5:
          if (this.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange < 0 || this.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange > 62)
            this.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange = 0;
          break;
      }


      this.cs03_Sub_UNIT_RANGE[1].ComboBox_Text_UnitType = Read_File_Value_Item[Array_Counter]; Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．
      Update_Unit_Text(1);

      this.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Min = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．
      this.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Max = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．
      this.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalPoint = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．
      if (this.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalPoint < 0 || this.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalPoint > 4) this.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalPoint = 0;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．
      this.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalType = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (this.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalType < 0 || this.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalType > 1) this.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalType = 0;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．
      this.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_CJ = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (this.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_CJ < 0 || this.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_CJ > 1) this.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_CJ = 0;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．
      this.cs03_Sub_UNIT_RANGE[1].PV_Limit_Min = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．
      this.cs03_Sub_UNIT_RANGE[1].PV_Limit_Max = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．
      // CH1's effective decimal places come from the same subtraction as CH0's, using CH1's own
      // point and type indexes.
      Real_DecimalPoint_CH[1] = this.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalPoint - this.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalType;
      this.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_Kaiping_Function = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (this.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_Kaiping_Function < 0 || this.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_Kaiping_Function > 1) this.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_Kaiping_Function = 0;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．
      this.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Low_Cut = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．
      this.cs03_Sub_UNIT_RANGE[1].ComboBox_Text_Polyline_Mode = Read_File_Value_Item[Array_Counter]; Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．-
      for (int i = 0; i < 22; i++)
      {
        this.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Polyline[i] = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      // Four SV limit values follow, the minimum and then the maximum for entry 0, then the same
      // for entry 1. The cursor goes from 95 to 99.
      cs04_SV_Limit[0].TextBox_Value_Min = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      cs04_SV_Limit[0].TextBox_Value_Max = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      cs04_SV_Limit[1].TextBox_Value_Min = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      cs04_SV_Limit[1].TextBox_Value_Max = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      // Twenty SV values are read in a row, with no range check.
      for (int i = 0; i < 20; i++)
      {
        cs04_TextBox_Value_SV[i] = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }

      // Each of the four RemoteSV selections has its own range. Slots 0 and 3 allow 0 to 1, slot 2
      // allows 0 to 9, and slot 1 depends on the input selection read earlier.
      for (int i = 0; i < 4; i++)
      {
        cs04_ComboBox_SelectIndex_RemoteSV[i] = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
        switch (i)
        {
          case 0:
            if (cs04_ComboBox_SelectIndex_RemoteSV[i] < 0 || cs04_ComboBox_SelectIndex_RemoteSV[i] > 1) cs04_ComboBox_SelectIndex_RemoteSV[i] = 0;//＜＜＜＜基本配列データ変換（
            break;
          case 1:
            // For slot 1, input selections 0 to 2 allow 0 to 1 and selection 3 allows 0 to 5. For
            // example, a value of 4 is kept when the input selection is 3 and reset to 0 when it
            // is 1. Any other input selection leaves the value unchecked.
            switch (cs01_RadioButton_SelectIndex_Input)
            {
              case 0:
              case 1:
              case 2:
                if (cs04_ComboBox_SelectIndex_RemoteSV[i] < 0 || cs04_ComboBox_SelectIndex_RemoteSV[i] > 1) cs04_ComboBox_SelectIndex_RemoteSV[i] = 0;//＜＜＜＜基本配列データ変換（
                break;
              case 3:
                if (cs04_ComboBox_SelectIndex_RemoteSV[i] < 0 || cs04_ComboBox_SelectIndex_RemoteSV[i] > 5) cs04_ComboBox_SelectIndex_RemoteSV[i] = 0;//＜＜＜＜基本配列データ変換（
                break;
            }
            break;
          case 2:
            if (cs04_ComboBox_SelectIndex_RemoteSV[i] < 0 || cs04_ComboBox_SelectIndex_RemoteSV[i] > 9) cs04_ComboBox_SelectIndex_RemoteSV[i] = 0;//＜＜＜＜基本配列データ変換（
            break;
          case 3:
            if (cs04_ComboBox_SelectIndex_RemoteSV[i] < 0 || cs04_ComboBox_SelectIndex_RemoteSV[i] > 1) cs04_ComboBox_SelectIndex_RemoteSV[i] = 0;//＜＜＜＜基本配列データ変換（
            break;
        }
      }

      // Six RemoteSV numbers follow the four selections, all parsed as doubles with no range
      // check.
      for (int i = 0; i < 6; i++)
      {
        cs04_TextBox_Value_RemoteSV[i] = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }

      // The two control blocks have the same four-field layout: up, down, then a unit index and a
      // ratio index, each limited to 0 to 1.
      cs04_Control[0].TextBox_Value_Up = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．
      cs04_Control[0].TextBox_Value_Down = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．
      cs04_Control[0].ComboBox_SelectIndex_Unit = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (cs04_Control[0].ComboBox_SelectIndex_Unit < 0 || cs04_Control[0].ComboBox_SelectIndex_Unit > 1) cs04_Control[0].ComboBox_SelectIndex_Unit = 0;//＜＜＜＜基本配列データ変換（ ．．．．
      cs04_Control[0].ComboBox_SelectIndex_Ratio = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (cs04_Control[0].ComboBox_SelectIndex_Ratio < 0 || cs04_Control[0].ComboBox_SelectIndex_Ratio > 1) cs04_Control[0].ComboBox_SelectIndex_Ratio = 0;//＜＜＜＜基本配列データ変換（ ．．．．．
      cs04_Control[1].TextBox_Value_Up = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．
      cs04_Control[1].TextBox_Value_Down = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．
      cs04_Control[1].ComboBox_SelectIndex_Unit = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (cs04_Control[1].ComboBox_SelectIndex_Unit < 0 || cs04_Control[1].ComboBox_SelectIndex_Unit > 1) cs04_Control[1].ComboBox_SelectIndex_Unit = 0;//＜＜＜＜基本配列データ変換（ ．．．．
      cs04_Control[1].ComboBox_SelectIndex_Ratio = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (cs04_Control[1].ComboBox_SelectIndex_Ratio < 0 || cs04_Control[1].ComboBox_SelectIndex_Ratio > 1) cs04_Control[1].ComboBox_SelectIndex_Ratio = 0;//＜＜＜＜基本配列データ変換（ ．．．．．
      // Each zone PID entry is a PID index limited to 0 to 2, followed by a hysteresis value.
      // There are two entries, then 20 zone values.
      cs05_ZonePID[0].ComboBox_SelectIndex_PID = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (cs05_ZonePID[0].ComboBox_SelectIndex_PID < 0 || cs05_ZonePID[0].ComboBox_SelectIndex_PID > 2) cs05_ZonePID[0].ComboBox_SelectIndex_PID = 0;//＜＜＜＜基本配列データ変換（ ．．．
      cs05_ZonePID[0].TextBox_Value_HYS = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      cs05_ZonePID[1].ComboBox_SelectIndex_PID = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (cs05_ZonePID[1].ComboBox_SelectIndex_PID < 0 || cs05_ZonePID[1].ComboBox_SelectIndex_PID > 2) cs05_ZonePID[1].ComboBox_SelectIndex_PID = 0;//＜＜＜＜基本配列データ変換（ ．．．
      cs05_ZonePID[1].TextBox_Value_HYS = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      for (int i = 0; i < 20; i++)
      {
        cs05_TextBox_Value_Zone[i] = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }

      // Each of the two auto-tuning entries is a mode index limited to 0 to 1, followed by two
      // unchecked doubles.
      cs05_AutoTuning[0].ComboBox_SelectIndex_TuningMode = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (cs05_AutoTuning[0].ComboBox_SelectIndex_TuningMode < 0 || cs05_AutoTuning[0].ComboBox_SelectIndex_TuningMode > 1) cs05_AutoTuning[0].ComboBox_SelectIndex_TuningMode = 0;//＜＜＜＜基本配列データ変換（ ．．．．
      cs05_AutoTuning[0].TextBox_Value_Hunting_Width = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      cs05_AutoTuning[0].TextBox_Value_AT_Point = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      cs05_AutoTuning[1].ComboBox_SelectIndex_TuningMode = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (cs05_AutoTuning[1].ComboBox_SelectIndex_TuningMode < 0 || cs05_AutoTuning[1].ComboBox_SelectIndex_TuningMode > 1) cs05_AutoTuning[1].ComboBox_SelectIndex_TuningMode = 0;//＜＜＜＜基本配列データ変換（ ．．．．
      cs05_AutoTuning[1].TextBox_Value_Hunting_Width = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      cs05_AutoTuning[1].TextBox_Value_AT_Point = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      // The cs06 values are stored column by column: all ten P[0] values for entries 0 to 9, then
      // all ten I[0] values, and so on. Adding a field to only some entries would shift every
      // later column. The 19 ten-value loops take the cursor from 167 to 357.
      for (int i = 0; i < 10; i++)
      {
        this.cs06_Sub_PID[i].TextBox_Value_P[0] = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 10; i++)
      {
        this.cs06_Sub_PID[i].TextBox_Value_I[0] = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 10; i++)
      {
        this.cs06_Sub_PID[i].TextBox_Value_D[0] = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 10; i++)
      {
        this.cs06_Sub_PID[i].TextBox_Value_OperatingGap[0] = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 10; i++)
      {
        this.cs06_Sub_PID[i].TextBox_Value_ManualReset_without_2out_1loop[0] = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 10; i++)
      {
        this.cs06_Sub_PID[i].TextBox_Value_ManualReset_with_2out_1loop[0] = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 10; i++)
      {
        this.cs06_Sub_PID[i].TextBox_Value_TargetFunction[0] = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 10; i++)
      {
        this.cs06_Sub_PID[i].TextBox_Value_Min_OutLimiter[0] = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 10; i++)
      {
        this.cs06_Sub_PID[i].TextBox_Value_Max_OutLimiter[0] = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      // The second set, index [1], follows the first in the same order. DeadBand has no index and
      // sits between ManualReset_with and TargetFunction.
      for (int i = 0; i < 10; i++)
      {
        this.cs06_Sub_PID[i].TextBox_Value_P[1] = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 10; i++)
      {
        this.cs06_Sub_PID[i].TextBox_Value_I[1] = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 10; i++)
      {
        this.cs06_Sub_PID[i].TextBox_Value_D[1] = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 10; i++)
      {
        this.cs06_Sub_PID[i].TextBox_Value_OperatingGap[1] = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 10; i++)
      {
        this.cs06_Sub_PID[i].TextBox_Value_ManualReset_without_2out_1loop[1] = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 10; i++)
      {
        this.cs06_Sub_PID[i].TextBox_Value_ManualReset_with_2out_1loop[1] = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 10; i++)
      {
        // The dead band takes ten lines, one per entry, in the same column order as the values
        // around it.
        this.cs06_Sub_PID[i].TextBox_Value_DeadBand = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 10; i++)
      {
        this.cs06_Sub_PID[i].TextBox_Value_TargetFunction[1] = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 10; i++)
      {
        this.cs06_Sub_PID[i].TextBox_Value_Min_OutLimiter[1] = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 10; i++)
      {
        this.cs06_Sub_PID[i].TextBox_Value_Max_OutLimiter[1] = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      // The cs07 section holds 16 loops of 16 values each, again column by column. That is 256
      // fields, taking the cursor from 357 to 613.
      for (int i = 0; i < 16; i++)
      {
        this.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode = Read_File_Value_Item[Array_Counter]; Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．－
      }
      for (int i = 0; i < 16; i++)
      {
        this.cs07_Sub_EVENT_DO[i].TextBox_Value_OperationPoint = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 16; i++)
      {
        this.cs07_Sub_EVENT_DO[i].TextBox_Value_OperatingGap = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 16; i++)
      {
        this.cs07_Sub_EVENT_DO[i].TextBox_Value_DelayTime = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 16; i++)
      {
        this.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_OutputCharacteristics = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
        // Output characteristics, channel, standby event and mode each allow 0 to 1. Calc mode and
        // both gates allow 0 to 2, and wait operation allows 0 to 3.
        if (this.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_OutputCharacteristics < 0 || this.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_OutputCharacteristics > 1) this.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_OutputCharacteristics = 0;//＜＜＜＜基本配列データ変換（ ．．．
      }
      for (int i = 0; i < 16; i++)
      {
        this.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
        if (this.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel < 0 || this.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel > 1) this.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel = 0;//＜＜＜＜基本配列データ変換（ ．．．
      }
      for (int i = 0; i < 16; i++)
      {
        this.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_WaitOperation = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
        if (this.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_WaitOperation < 0 || this.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_WaitOperation > 3) this.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_WaitOperation = 0;//＜＜＜＜基本配列データ変換（ ．．．
      }
      for (int i = 0; i < 16; i++)
      {
        this.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Standby_Event = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
        if (this.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Standby_Event < 0 || this.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Standby_Event > 1) this.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Standby_Event = 0;//＜＜＜＜基本配列データ変換（ ．．．
      }
      for (int i = 0; i < 16; i++)
      {
        this.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_CalcMode = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
        if (this.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_CalcMode < 0 || this.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_CalcMode > 2) this.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_CalcMode = 0;//＜＜＜＜基本配列データ変換（ ．．．．
      }
      for (int i = 0; i < 16; i++)
      {
        // The SRC text fields are kept as they are, with no check against the entries a combo box
        // offers.
        this.cs07_Sub_EVENT_DO[i].ComboBox_Text_SRC1 = Read_File_Value_Item[Array_Counter]; Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．－
      }
      for (int i = 0; i < 16; i++)
      {
        this.cs07_Sub_EVENT_DO[i].ComboBox_Text_SRC2 = Read_File_Value_Item[Array_Counter]; Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．－
      }
      for (int i = 0; i < 16; i++)
      {
        this.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Gate1 = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
        if (this.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Gate1 < 0 || this.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Gate1 > 2) this.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Gate1 = 0;//＜＜＜＜基本配列データ変換（ ．．．．
      }
      for (int i = 0; i < 16; i++)
      {
        this.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Gate2 = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
        if (this.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Gate2 < 0 || this.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Gate2 > 2) this.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Gate2 = 0;//＜＜＜＜基本配列データ変換（ ．．．．
      }
      for (int i = 0; i < 16; i++)
      {
        this.cs07_Sub_EVENT_DO[i].ComboBox_Text_SRC = Read_File_Value_Item[Array_Counter]; Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．－
      }
      for (int i = 0; i < 16; i++)
      {
        this.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Mode = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
        if (this.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Mode < 0 || this.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Mode > 1) this.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Mode = 0;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 16; i++)
      {
        // The timer or counter value goes through int.Parse, so a decimal value on this line
        // throws.
        this.cs07_Sub_EVENT_DO[i].TextBox_Value_Timer_or_Counter = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      // Ten DI mode texts come next, then ten channel texts, at indexes 613 to 632.
      for (int i = 0; i < 10; i++)
      {
        cs08_ComboBox_Text_DI_Mode[i] = Read_File_Value_Item[Array_Counter]; Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 10; i++)
      {
        cs08_ComboBox_Text_CH[i] = Read_File_Value_Item[Array_Counter]; Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }

      // These three calls sit between the DI section and the analog-output section on purpose.
      // They see the DI modes and channels just loaded, but the analog outputs, alarms and pattern
      // counts still hold the values from the previous file at this point.
      Check_HB_Y_P_Status();//HB_Y_Pの状態を設定、HBと比例を連動

      Check_cs08_Check_Start_Pattern_Conditions();//HB、HL、CT、ユーザーサービス用ＨＢ、ゾーンコーナー用ＨＢの状態が選択可能かどうか調べる
      _cs14_Sub_CH.Refresh_Start_Pattern();// 指定パターンを更新

      // Each of the two analog outputs is a kind text followed by a lower and an upper limit. That
      // is six fields at indexes 633 to 638.
      cs08_Analog_Output[0].ComboBox_Text_Kind_Of_Output = Read_File_Value_Item[Array_Counter]; Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．－
      cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      cs08_Analog_Output[1].ComboBox_Text_Kind_Of_Output = Read_File_Value_Item[Array_Counter]; Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．－
      cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      
      // The HB and HL alarm values are unchecked doubles. HB mode, output number and kind of COM
      // mode allow 0 to 1, and COM memory mode allows 0 to 2.
      cs08_TextBox_Value_HB_Alarm = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      cs08_TextBox_Value_HL_Alarm = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      cs08_ComboBox_SelectIndex_HB_Mode = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (cs08_ComboBox_SelectIndex_HB_Mode < 0 || cs08_ComboBox_SelectIndex_HB_Mode > 1) cs08_ComboBox_SelectIndex_HB_Mode = 0;//＜＜＜＜基本配列データ変換（ ．．．．．．．．
      cs08_ComboBox_SelectIndex_Select_Output_Number = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (cs08_ComboBox_SelectIndex_Select_Output_Number < 0 || cs08_ComboBox_SelectIndex_Select_Output_Number > 1) cs08_ComboBox_SelectIndex_Select_Output_Number = 0;//＜＜＜＜基本配列データ変換（ ．．．．．．．
      cs08_ComboBox_SelectIndex_COM_Memory_Mode = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (cs08_ComboBox_SelectIndex_COM_Memory_Mode < 0 || cs08_ComboBox_SelectIndex_COM_Memory_Mode > 2) cs08_ComboBox_SelectIndex_COM_Memory_Mode = 0;//＜＜＜＜基本配列データ変換（ ．．．
      cs08_ComboBox_SelectIndex_Kind_of_COM_Mode = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (cs08_ComboBox_SelectIndex_Kind_of_COM_Mode < 0 || cs08_ComboBox_SelectIndex_Kind_of_COM_Mode > 1) cs08_ComboBox_SelectIndex_Kind_of_COM_Mode = 0;//＜＜＜＜基本配列データ変換（ ．．．
      // The two RUN/RST DI mode indexes each allow 0 to 1.
      cs08_RUN_RST[0].ComboBox_SelectIndex_RUN_RST_DI_Mode = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (cs08_RUN_RST[0].ComboBox_SelectIndex_RUN_RST_DI_Mode < 0 || cs08_RUN_RST[0].ComboBox_SelectIndex_RUN_RST_DI_Mode > 1) cs08_RUN_RST[0].ComboBox_SelectIndex_RUN_RST_DI_Mode = 0;//＜＜＜＜基本配列データ変換
      cs08_RUN_RST[1].ComboBox_SelectIndex_RUN_RST_DI_Mode = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (cs08_RUN_RST[1].ComboBox_SelectIndex_RUN_RST_DI_Mode < 0 || cs08_RUN_RST[1].ComboBox_SelectIndex_RUN_RST_DI_Mode > 1) cs08_RUN_RST[1].ComboBox_SelectIndex_RUN_RST_DI_Mode = 0;//＜＜＜＜基本配列データ変換
      // The feedback POT selection allows 0 to 1 and the boot selection allows 0 to 2. The dead
      // band and operating time in between are unchecked.
      cs09_ComboBox_SelectIndex_Servo_FB_POT = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．
      if (cs09_ComboBox_SelectIndex_Servo_FB_POT < 0 || cs09_ComboBox_SelectIndex_Servo_FB_POT > 1) cs09_ComboBox_SelectIndex_Servo_FB_POT = 0;//＜＜＜＜基本配列データ変換（ ．．．
      cs09_TextBox_Value_Servo_Dead_Band = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．
      cs09_TextBox_Value_Servo_Motor_Operating_Time = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．
      cs09_ComboBox_Selectindex_Servo_Boot = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (cs09_ComboBox_Selectindex_Servo_Boot < 0 || cs09_ComboBox_Selectindex_Servo_Boot > 2) cs09_ComboBox_Selectindex_Servo_Boot = 0;//＜＜＜＜基本配列データ変換（ ．．．．．
      // Seven servo preset values are read with int.Parse, so each line must hold a whole number.
      for (int i = 0; i < 7; i++)
      {
        cs09_TextBox_Value_Servo_Preset_Value[i] = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      // The two control outputs share a six-field layout. The characteristics index allows 0 to 1,
      // and the remaining five values are unchecked doubles.
      cs10_CTRL_OUTPUT[0].ComboBox_SelectIndex_Output_Characteristics = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (cs10_CTRL_OUTPUT[0].ComboBox_SelectIndex_Output_Characteristics < 0 || cs10_CTRL_OUTPUT[0].ComboBox_SelectIndex_Output_Characteristics > 1) cs10_CTRL_OUTPUT[0].ComboBox_SelectIndex_Output_Characteristics = 0;//＜＜＜＜基本配列データ変換（ ．．．
      cs10_CTRL_OUTPUT[0].TextBox_Value_Standby_Preset = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      cs10_CTRL_OUTPUT[0].TextBox_Value_Error_Output = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      cs10_CTRL_OUTPUT[0].TextBox_Value_Proportional_Cycle_Time_Y = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．
      cs10_CTRL_OUTPUT[0].TextBox_Value_Proportional_Cycle_Time_P = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．
      cs10_CTRL_OUTPUT[0].TextBox_Value_Rate_Of_Change_Limiter = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      cs10_CTRL_OUTPUT[1].ComboBox_SelectIndex_Output_Characteristics = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (cs10_CTRL_OUTPUT[1].ComboBox_SelectIndex_Output_Characteristics < 0 || cs10_CTRL_OUTPUT[1].ComboBox_SelectIndex_Output_Characteristics > 1) cs10_CTRL_OUTPUT[1].ComboBox_SelectIndex_Output_Characteristics = 0;//＜＜＜＜基本配列データ変換（ ．．．
      cs10_CTRL_OUTPUT[1].TextBox_Value_Standby_Preset = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      cs10_CTRL_OUTPUT[1].TextBox_Value_Error_Output = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      cs10_CTRL_OUTPUT[1].TextBox_Value_Proportional_Cycle_Time_Y = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．
      cs10_CTRL_OUTPUT[1].TextBox_Value_Proportional_Cycle_Time_P = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．
      cs10_CTRL_OUTPUT[1].TextBox_Value_Rate_Of_Change_Limiter = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      // The servo output settings have asymmetric ranges. The FB_on preset and error-output
      // indexes allow 0 to 7, while the FB_off ones, and POT_ERR, allow 0 to 2.
      cs10_ComboBox_SelectIndex_Servo_Output_Characteristics = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (cs10_ComboBox_SelectIndex_Servo_Output_Characteristics < 0 || cs10_ComboBox_SelectIndex_Servo_Output_Characteristics > 1) cs10_ComboBox_SelectIndex_Servo_Output_Characteristics = 0;//＜＜＜＜基本配列データ変換（ ．．．
      cs10_ComboBox_SelectIndex_Servo_Standby_Preset_FB_on = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (cs10_ComboBox_SelectIndex_Servo_Standby_Preset_FB_on < 0 || cs10_ComboBox_SelectIndex_Servo_Standby_Preset_FB_on > 7) cs10_ComboBox_SelectIndex_Servo_Standby_Preset_FB_on = 0;//＜＜＜＜基本配列データ変換（ ．．．．．
      cs10_ComboBox_SelectIndex_Servo_Standby_Preset_FB_off = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (cs10_ComboBox_SelectIndex_Servo_Standby_Preset_FB_off < 0 || cs10_ComboBox_SelectIndex_Servo_Standby_Preset_FB_off > 2) cs10_ComboBox_SelectIndex_Servo_Standby_Preset_FB_off = 0;//＜＜＜＜基本配列データ変換（ ．．．．．
      cs10_ComboBox_SelectIndex_Servo_Error_Output_FB_on = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (cs10_ComboBox_SelectIndex_Servo_Error_Output_FB_on < 0 || cs10_ComboBox_SelectIndex_Servo_Error_Output_FB_on > 7) cs10_ComboBox_SelectIndex_Servo_Error_Output_FB_on = 0;//＜＜＜＜基本配列データ変換（ ．．．．．
      cs10_ComboBox_SelectIndex_Servo_Error_Output_FB_off = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (cs10_ComboBox_SelectIndex_Servo_Error_Output_FB_off < 0 || cs10_ComboBox_SelectIndex_Servo_Error_Output_FB_off > 2) cs10_ComboBox_SelectIndex_Servo_Error_Output_FB_off = 0;//＜＜＜＜基本配列データ変換（ ．．．．．
      cs10_ComboBox_SelectIndex_Servo_POT_ERR = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (cs10_ComboBox_SelectIndex_Servo_POT_ERR < 0 || cs10_ComboBox_SelectIndex_Servo_POT_ERR > 2) cs10_ComboBox_SelectIndex_Servo_POT_ERR = 0;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．
      cs10_TextBox_Value_Servo_Rate_Of_Change_Limiter = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      // The key lock index allows 0 to 3.
      this.cs11_LOCK[0].ComboBox_SelectIndex_Key_Lock = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (this.cs11_LOCK[0].ComboBox_SelectIndex_Key_Lock < 0 || this.cs11_LOCK[0].ComboBox_SelectIndex_Key_Lock > 3) this.cs11_LOCK[0].ComboBox_SelectIndex_Key_Lock = 0;//＜＜＜＜基本配列データ変換（ ．．．．
      // Each fix-mode block has a mode index from 0 to 1, a setting value, a PID index from 0 to
      // 9, a transition index from 0 to 2, and then 16 EV/DO values. That makes 20 fields per
      // block.
      this.cs12_Sub_FIX_MODE[0].ComboBox_SelectIndex_FIX_Mode = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (this.cs12_Sub_FIX_MODE[0].ComboBox_SelectIndex_FIX_Mode < 0 || this.cs12_Sub_FIX_MODE[0].ComboBox_SelectIndex_FIX_Mode > 1) this.cs12_Sub_FIX_MODE[0].ComboBox_SelectIndex_FIX_Mode = 0;//＜＜＜＜基本配列データ変換（
      this.cs12_Sub_FIX_MODE[0].TextBox_Value_Setting_Value = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      this.cs12_Sub_FIX_MODE[0].ComboBox_SelectIndex_PID = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (this.cs12_Sub_FIX_MODE[0].ComboBox_SelectIndex_PID < 0 || this.cs12_Sub_FIX_MODE[0].ComboBox_SelectIndex_PID > 9) this.cs12_Sub_FIX_MODE[0].ComboBox_SelectIndex_PID = 0;//＜＜＜＜基本配列データ変換（ ．．．．
      this.cs12_Sub_FIX_MODE[0].ComboBox_SelectIndex_Mode_Transition = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (this.cs12_Sub_FIX_MODE[0].ComboBox_SelectIndex_Mode_Transition < 0 || this.cs12_Sub_FIX_MODE[0].ComboBox_SelectIndex_Mode_Transition > 2) this.cs12_Sub_FIX_MODE[0].ComboBox_SelectIndex_Mode_Transition = 0;//＜＜＜＜基本配列データ変換（
      for (int i = 0; i < 16; i++)
      {
        cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[i] = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      this.cs12_Sub_FIX_MODE[1].ComboBox_SelectIndex_FIX_Mode = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (this.cs12_Sub_FIX_MODE[1].ComboBox_SelectIndex_FIX_Mode < 0 || this.cs12_Sub_FIX_MODE[1].ComboBox_SelectIndex_FIX_Mode > 1) this.cs12_Sub_FIX_MODE[1].ComboBox_SelectIndex_FIX_Mode = 0;//＜＜＜＜基本配列データ変換（
      this.cs12_Sub_FIX_MODE[1].TextBox_Value_Setting_Value = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      this.cs12_Sub_FIX_MODE[1].ComboBox_SelectIndex_PID = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (this.cs12_Sub_FIX_MODE[1].ComboBox_SelectIndex_PID < 0 || this.cs12_Sub_FIX_MODE[1].ComboBox_SelectIndex_PID > 9) this.cs12_Sub_FIX_MODE[1].ComboBox_SelectIndex_PID = 0;//＜＜＜＜基本配列データ変換（ ．．．．
      this.cs12_Sub_FIX_MODE[1].ComboBox_SelectIndex_Mode_Transition = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (this.cs12_Sub_FIX_MODE[1].ComboBox_SelectIndex_Mode_Transition < 0 || this.cs12_Sub_FIX_MODE[1].ComboBox_SelectIndex_Mode_Transition > 2) this.cs12_Sub_FIX_MODE[1].ComboBox_SelectIndex_Mode_Transition = 0;//＜＜＜＜基本配列データ変換（
      // The second fix-mode block also takes 16 EV/DO lines, so the cursor reaches 718 once both
      // blocks are read.
      for (int i = 0; i < 16; i++)
      {
        cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[i] = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }

      // The maximum pattern count in the file is kept only for product types 0, 2, 4 and 5. Types
      // 1 and 3 force it to 20, and types 6 and 7 force it to 10. The field is still consumed
      // either way, so the cursor stays aligned.
      cs14_MAX_Number_of_Pattern_Value = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      switch (cs51_ProductType_Value)
      {
        case 0:
        case 2:
        case 4:
        case 5:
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

      // For product types 1, 3, 6 and 7, an input selection below 3 forces CH0's pattern count to
      // the type's maximum. Otherwise the count is kept unless it falls outside 0 to that maximum,
      // in which case it becomes the maximum, not 0.
      this.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．
      switch (cs51_ProductType_Value)
      {
        case 0:
        case 2:
        case 4:
        case 5:
          break;
        case 1:
        case 3:
          if (cs01_RadioButton_SelectIndex_Input < 3)
          {
            // For example, product type 1 with input selection 0 always ends up with 20 here,
            // whatever the file says.
            this.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern = 20;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．
          }
          else
          {
            if (this.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern < 0 || this.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern > 20)
              this.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern = 20;//＜＜＜＜基本配列データ変換（ ．．．
          }
          break;
        case 6:
        case 7:
          if (cs01_RadioButton_SelectIndex_Input < 3)
          {
            this.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern = 10;//＜＜＜＜基本配列データ変換（ ．．
          }
          else
          {
            // For example, product type 6 with input selection 3 and a stored 12 gives 10, while a
            // stored 4 is kept.
            if (this.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern < 0 || this.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern > 10)
              this.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern = 10;//＜＜＜＜基本配列データ変換（ ．．
          }
          break;
      }

      // The time unit, power-failure, advance-mode and FIX switch indexes allow 0 to 1, and the
      // input error mode allows 0 to 2. The delay and advance times are read with int.Parse and
      // are not checked.
      this.cs14_Sub_CH[0].ComboBox_SelectIndex_Time_Unit = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (this.cs14_Sub_CH[0].ComboBox_SelectIndex_Time_Unit < 0 || this.cs14_Sub_CH[0].ComboBox_SelectIndex_Time_Unit > 1) this.cs14_Sub_CH[0].ComboBox_SelectIndex_Time_Unit = 0;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．
      this.cs14_Sub_CH[0].TextBox_Value_Delay_Time = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      this.cs14_Sub_CH[0].ComboBox_SelectIndex_Input_Error_Mode = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (this.cs14_Sub_CH[0].ComboBox_SelectIndex_Input_Error_Mode < 0 || this.cs14_Sub_CH[0].ComboBox_SelectIndex_Input_Error_Mode > 2) this.cs14_Sub_CH[0].ComboBox_SelectIndex_Input_Error_Mode = 0;//＜＜＜＜基本配列データ変換（ ．
      this.cs14_Sub_CH[0].ComboBox_SelectIndex_Power_Failure_Compensation = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (this.cs14_Sub_CH[0].ComboBox_SelectIndex_Power_Failure_Compensation < 0 || this.cs14_Sub_CH[0].ComboBox_SelectIndex_Power_Failure_Compensation > 1) this.cs14_Sub_CH[0].ComboBox_SelectIndex_Power_Failure_Compensation = 0;//＜＜＜＜基本配列データ変換（ ．．
      this.cs14_Sub_CH[0].ComboBox_SelectIndex_Advance_Mode = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (this.cs14_Sub_CH[0].ComboBox_SelectIndex_Advance_Mode < 0 || this.cs14_Sub_CH[0].ComboBox_SelectIndex_Advance_Mode > 1) this.cs14_Sub_CH[0].ComboBox_SelectIndex_Advance_Mode = 0;//＜＜＜＜基本配列データ変換（ ．．．．
      this.cs14_Sub_CH[0].TextBox_Value_Advance_Time = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      this.cs14_Sub_CH[0].ComboBox_SelectIndex_FIX_Control_Switch_Setting = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (this.cs14_Sub_CH[0].ComboBox_SelectIndex_FIX_Control_Switch_Setting < 0 || this.cs14_Sub_CH[0].ComboBox_SelectIndex_FIX_Control_Switch_Setting > 1) this.cs14_Sub_CH[0].ComboBox_SelectIndex_FIX_Control_Switch_Setting = 0;//＜＜＜＜基本配列データ変換（ ．
      this.cs14_Sub_CH[0].ComboBox_SelectIndex_Start_Pattern = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      // The start pattern index allows 0 to 19 whatever the product type.
      if (this.cs14_Sub_CH[0].ComboBox_SelectIndex_Start_Pattern < 0 || this.cs14_Sub_CH[0].ComboBox_SelectIndex_Start_Pattern > 19) this.cs14_Sub_CH[0].ComboBox_SelectIndex_Start_Pattern = 0;//＜＜＜＜基本配列データ変換（ ．．
      // Each channel carries 21 pattern values, read as whole numbers.
      for (int i = 0; i < 21; i++)
      {
        this.cs14_Sub_CH[0].TextBox_Value_Pattern[i] = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      this.cs14_Sub_CH[1].ComboBox_SelectIndex_Number_Of_Pattern = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      // CH1's pattern count is always replaced by the maximum minus CH0's count, so the value in
      // the file is only a placeholder. For example, a maximum of 20 with CH0 at 12 gives CH1 8,
      // and CH0 at 20 gives 0. If the file's maximum is smaller than CH0's count, the result is
      // negative.
      if (this.cs14_Sub_CH[1].ComboBox_SelectIndex_Number_Of_Pattern != cs14_MAX_Number_of_Pattern_Value - this.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern) 
        this.cs14_Sub_CH[1].ComboBox_SelectIndex_Number_Of_Pattern = cs14_MAX_Number_of_Pattern_Value - this.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern;//＜＜＜＜基本配列データ変換（ ．．．．．．
      this.cs14_Sub_CH[1].ComboBox_SelectIndex_Time_Unit = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (this.cs14_Sub_CH[1].ComboBox_SelectIndex_Time_Unit < 0 || this.cs14_Sub_CH[1].ComboBox_SelectIndex_Time_Unit > 1) this.cs14_Sub_CH[1].ComboBox_SelectIndex_Time_Unit = 0;//＜＜＜＜基本配列データ変換（ ．．．．．．．
      this.cs14_Sub_CH[1].TextBox_Value_Delay_Time = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      this.cs14_Sub_CH[1].ComboBox_SelectIndex_Input_Error_Mode = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (this.cs14_Sub_CH[1].ComboBox_SelectIndex_Input_Error_Mode < 0 || this.cs14_Sub_CH[1].ComboBox_SelectIndex_Input_Error_Mode > 2) this.cs14_Sub_CH[1].ComboBox_SelectIndex_Input_Error_Mode = 0;//＜＜＜＜基本配列データ変換（ ．
      this.cs14_Sub_CH[1].ComboBox_SelectIndex_Power_Failure_Compensation = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (this.cs14_Sub_CH[1].ComboBox_SelectIndex_Power_Failure_Compensation < 0 || this.cs14_Sub_CH[1].ComboBox_SelectIndex_Power_Failure_Compensation > 1) this.cs14_Sub_CH[1].ComboBox_SelectIndex_Power_Failure_Compensation = 0;//＜＜＜＜基本配列データ変換（ ．．
      this.cs14_Sub_CH[1].ComboBox_SelectIndex_Advance_Mode = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (this.cs14_Sub_CH[1].ComboBox_SelectIndex_Advance_Mode < 0 || this.cs14_Sub_CH[1].ComboBox_SelectIndex_Advance_Mode > 1) this.cs14_Sub_CH[1].ComboBox_SelectIndex_Advance_Mode = 0;//＜＜＜＜基本配列データ変換（ ．．．．
      this.cs14_Sub_CH[1].TextBox_Value_Advance_Time = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      this.cs14_Sub_CH[1].ComboBox_SelectIndex_FIX_Control_Switch_Setting = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (this.cs14_Sub_CH[1].ComboBox_SelectIndex_FIX_Control_Switch_Setting < 0 || this.cs14_Sub_CH[1].ComboBox_SelectIndex_FIX_Control_Switch_Setting > 1) this.cs14_Sub_CH[1].ComboBox_SelectIndex_FIX_Control_Switch_Setting = 0;//＜＜＜＜基本配列データ変換（ ．
      this.cs14_Sub_CH[1].ComboBox_SelectIndex_Start_Pattern = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      if (this.cs14_Sub_CH[1].ComboBox_SelectIndex_Start_Pattern < 0 || this.cs14_Sub_CH[1].ComboBox_SelectIndex_Start_Pattern > 19) this.cs14_Sub_CH[1].ComboBox_SelectIndex_Start_Pattern = 0;//＜＜＜＜基本配列データ変換（ ．．
      for (int i = 0; i < 21; i++)
      {
        this.cs14_Sub_CH[1].TextBox_Value_Pattern[i] = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }

      // The maximum step count is read at index 780 and kept with no check.
      cs15_MAX_Number_of_Step_Value = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      // The cs15 section stores 20 patterns column by column. The ten simple loops from here take
      // 200 fields.
      for (int i = 0; i < 20; i++)
      {
        this.cs15_Sub_PTN[i].my_CH_Number = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 20; i++)
      {
        this.cs15_Sub_PTN[i].TextBox_Value_Number_Of_Step = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 20; i++)
      {
        this.cs15_Sub_PTN[i].TextBox_Value_Start_Step = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 20; i++)
      {
        this.cs15_Sub_PTN[i].TextBox_Value_Number_Of_Pattern_Executions = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 20; i++)
      {
        // PV start allows 0 to 1. The step loop and soak values that follow are unchecked.
        this.cs15_Sub_PTN[i].ComboBox_SelectIndex_PV_Start = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
        if (this.cs15_Sub_PTN[i].ComboBox_SelectIndex_PV_Start < 0 || this.cs15_Sub_PTN[i].ComboBox_SelectIndex_PV_Start > 1) this.cs15_Sub_PTN[i].ComboBox_SelectIndex_PV_Start = 0;//＜＜＜＜基本配列データ変換（ ．．．
      }
      for (int i = 0; i < 20; i++)
      {
        this.cs15_Sub_PTN[i].TextBox_Value_Step_Loop_Start_step = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 20; i++)
      {
        this.cs15_Sub_PTN[i].TextBox_Value_Step_Loop_End_step = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 20; i++)
      {
        this.cs15_Sub_PTN[i].TextBox_Value_Step_Loop_Number_Of_Executions = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 20; i++)
      {
        this.cs15_Sub_PTN[i].TextBox_Value_Guarantee_Soak_Zone = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 20; i++)
      {
        this.cs15_Sub_PTN[i].TextBox_Value_Guarantee_Soak_Time = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      // There are 16 EV/DO values for each of the 20 patterns, ordered pattern by pattern: all 16
      // for pattern 0, then all 16 for pattern 1. That is 320 fields.
      for (int i = 0; i < 20; i++)
      {
        for (int ii = 0; ii < 16; ii++)
        {
          this.cs15_Sub_PTN[i].TextBox_Value_EV_DO[ii] = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．
        }
      }
      // Each pattern has 401 SV entries, giving 20 × 401 = 8020 fields. The time and PID blocks
      // below have the same shape, so the three blocks together hold 24060 of the file's lines.
      for (int i = 0; i < 20; i++)
      {
        for (int ii = 0; ii < 401; ii++)
        {
          this.cs15_Sub_PTN[i].TextBox_Value_SV[ii] = double.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
        }
      }
      for (int i = 0; i < 20; i++)
      {
        for (int ii = 0; ii < 401; ii++)
        {
          this.cs15_Sub_PTN[i].TextBox_Value_Time[ii] = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
        }
      }
      for (int i = 0; i < 20; i++)
      {
        for (int ii = 0; ii < 401; ii++)
        {
          this.cs15_Sub_PTN[i].ComboBox_SelectedIndex_PID[ii] = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
          // Each step's PID index allows 0 to 10, so 11 choices, unlike the 0 to 9 range used for
          // the fix-mode PID.
          if (this.cs15_Sub_PTN[i].ComboBox_SelectedIndex_PID[ii] < 0 || this.cs15_Sub_PTN[i].ComboBox_SelectedIndex_PID[ii] > 10) this.cs15_Sub_PTN[i].ComboBox_SelectedIndex_PID[ii] = 0;//＜＜＜＜基本配列データ変換（ ．．．
        }
      }
      // The pattern comments are stored exactly as read. Unlike the file comment at index 1, no
      // [kaigyou] replacement is done here.
      for (int i = 0; i < 20; i++)
      {
        this.cs15_Sub_PTN[i].Time_Chart_Comment_Text = Read_File_Value_Item[Array_Counter]; Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      // Four chart view values come next, each read for all 20 patterns in turn: two interval
      // values and the zoom start and end.
      for (int i = 0; i < 20; i++)
      {
        this.cs15_Sub_PTN[i].Time_Chart_X_Interval_Value[0] = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 20; i++)
      {
        this.cs15_Sub_PTN[i].Time_Chart_X_Interval_Value[1] = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 20; i++)
      {
        this.cs15_Sub_PTN[i].Time_Chart_xZoom_Start = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      for (int i = 0; i < 20; i++)
      {
        this.cs15_Sub_PTN[i].Time_Chart_xZoom_End = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      // The on and off step and time tables hold 8 values per pattern each. The four of them take
      // 4 × 20 × 8 = 640 fields.
      for (int i = 0; i < 20; i++)
      {
        for (int ii = 0; ii < 8; ii++)
        {
          this.cs15_Sub_PTN[i].TextBox_Value_On_Step[ii] = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．
        }
      }
      for (int i = 0; i < 20; i++)
      {
        for (int ii = 0; ii < 8; ii++)
        {
          this.cs15_Sub_PTN[i].TextBox_Value_On_Time[ii] = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．
        }
      }
      for (int i = 0; i < 20; i++)
      {
        for (int ii = 0; ii < 8; ii++)
        {
          this.cs15_Sub_PTN[i].TextBox_Value_Off_Step[ii] = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．
        }
      }
      for (int i = 0; i < 20; i++)
      {
        for (int ii = 0; ii < 8; ii++)
        {
          this.cs15_Sub_PTN[i].TextBox_Value_Off_Time[ii] = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．
        }
      }
      // Only patterns 0 to 9 carry these tables, at 150 × 8 values each, with the last index
      // changing fastest. That is 12000 fields for the on times and another 12000 for the off
      // times.
      for (int i = 0; i < 10; i++)
      {
        for (int ii = 0; ii < 150; ii++)
        {
          for (int iii = 0; iii < 8; iii++)
          {
            this.cs15_Sub_PTN[i].TextBox_Value_Ver0A_On_Time[ii, iii] = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．
          }
        }
      }
      for (int i = 0; i < 10; i++)
      {
        for (int ii = 0; ii < 150; ii++)
        {
          for (int iii = 0; iii < 8; iii++)
          {
            this.cs15_Sub_PTN[i].TextBox_Value_Ver0A_Off_Time[ii, iii] = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．
          }
        }
      }
      // Each of the 20 patterns has one panel mode value, read with no range check.
      for (int i = 0; i < 20; i++)
      {
        this.cs15_Sub_PTN[i]._Panel_Mode = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      }
      // These last three reads bring the cursor to exactly 50123, so a file of 50123 lines is
      // fully consumed at this point.
      Comm_ComboBox_SelectIndex_STBY_CH1 = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      Comm_ComboBox_SelectIndex_STBY_CH2 = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
      Comm_ComboBox_SelectIndex_COM_Mode = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．

      // The file length picks between two layouts. With 50123 lines, nothing is left and the three
      // values below are set to 0. With 50126 lines, they are read from the last three lines. For
      // any other length neither branch runs, so these three values keep whatever they held
      // before. Extra lines beyond those read are ignored, and a shorter file would already have
      // thrown above.
      if (Read_File_Value_Item.Length == 50123)
      {
        cs51_Spec_Number_Value = 0;
        cs05_ComboBox_SelectIndex_DF_Mode[0] = 0;
        cs05_ComboBox_SelectIndex_DF_Mode[1] = 0;
      }
      else if (Read_File_Value_Item.Length == 50126)
      {
        // The spec number and the two DF mode indexes are taken as read, with no range check.
        cs51_Spec_Number_Value = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換（ ．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．．
        cs05_ComboBox_SelectIndex_DF_Mode[0] = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換
        cs05_ComboBox_SelectIndex_DF_Mode[1] = int.Parse(Read_File_Value_Item[Array_Counter]); Array_Counter++;//＜＜＜＜基本配列データ変換
      }


      // This message only appears when every read above succeeded, because any exception leaves
      // the method before reaching it.
      MessageBox.Show(ParameterAssistant.Properties.Resources.id_form1_Open_Completed_Message, ParameterAssistant.Properties.Resources.id__Message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      dummy_txt = "読込みが完了しました";
    }
    }
}
