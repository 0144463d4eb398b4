/*
 * Draws the second printed page of parameter settings onto the page graphics in a
 * PrintPageEventArgs. The page holds a Zone value table, Zone PID settings, tuning settings and
 * two ten-row PID tables for OUT1 and OUT2. Every value is read from the _form1 instance (zone,
 * auto-tuning and PID arrays indexed by C_1ch and C_2ch) and passed to Draw_Text, with numbers
 * formatted through _form1.Convert_disit_to_Text. Layout runs through shared fields: each section
 * first sets Ref_Pos_X and Ref_Pos_Y as its origin, then every cell sets Pos_X and Pos_Y as an
 * offset from that origin before drawing, so the Ref values must be set before the Pos values in
 * each block. The input and output selection indexes on _form1 decide whether channel-2 and OUT2
 * cells show values or "---", and the product type decides whether the tuning cells and the DF
 * Mode row are drawn.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ParameterAssistant
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// Needs e for the page being drawn and reads _form1 state only, but writes the shared
        /// fields Ref_Pos_X, Ref_Pos_Y, Pos_X, Pos_Y and tmp_Text; after it returns they hold the
        /// values of the last cell drawn, so any later drawing must set them again before use.
        /// </summary>
        private void Common_Page_02(PrintPageEventArgs e)
        {
            //--------------- ZONE & PID ------------------
            Ref_Pos_X = 90;
            Ref_Pos_Y = 75;
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y;
            Draw_Text("PID", Pos_X, Pos_Y, 0, e, 0);
            _form1.dummy_txt = "PID関連";

            // The Zone table is a right-hand block with origin (440, 100): its heading at the
            // origin, channel captions 25 below at y 125, then ten data rows starting 50 below.
            Ref_Pos_X = 440;
            Ref_Pos_Y = 100;
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y;
            Draw_Text(Properties.Resources.id__Bullet_Mark + "Zone", Pos_X, Pos_Y, Normal_Narrow_WIDTH, e, S_ID_13_Normal);
            _form1.dummy_txt = "■Zone";
            // Channel captions sit 85 and 190 right of the origin plus Extra_X, and append each
            // channel's unit text so the heading carries the unit of the values in that column.
            Pos_X = Ref_Pos_X + 85;
            Pos_Y = Ref_Pos_Y + 25;
            Draw_Text("CH1" + _form1.cs03_Sub_UNIT_RANGE[C_1ch].Unit_Text_for_Print, Pos_X + Extra_X, Pos_Y, Normal_Narrow_WIDTH, e, S_ID_13_Normal);
            Pos_X = Ref_Pos_X + 190;
            Pos_Y = Ref_Pos_Y + 25;
            Draw_Text("CH2" + _form1.cs03_Sub_UNIT_RANGE[C_2ch].Unit_Text_for_Print, Pos_X + Extra_X, Pos_Y, Normal_Narrow_WIDTH, e, S_ID_13_Normal);
            // Ten zone rows, 25 apart: row i is drawn at Ref_Pos_Y + 50 + i * 25, so row 1 lands
            // at y 150 and row 10 at y 375.
            for (int i = 0; i < 10; i++)
            {
                Pos_X = Ref_Pos_X;
                Pos_Y = Ref_Pos_Y + 50 + (i * 25);
                // Row numbers are printed 1-based, so loop index 0 prints "1".
                Draw_Text((i + 1).ToString(), Pos_X, Pos_Y, Normal_Narrow_WIDTH, e, S_ID_13_Normal);
                
                Pos_X = Ref_Pos_X + Gap_X4;
                Pos_Y = Ref_Pos_Y + 50 + (i * 25);
                // A CH1 Zone PID selection equal to OFF replaces every CH1 zone value with "---";
                // otherwise element i is formatted with the CH1 hysteresis integer and decimal
                // lengths.
                if (_form1.cs05_ZonePID[C_1ch].ComboBox_SelectIndex_PID == OFF)
                {
                    Draw_Text("---", Pos_X, Pos_Y, Normal_Narrow_WIDTH, e);
                }
                else
                {
                    Draw_Text(_form1.Convert_disit_to_Text(C_HysIntegerLength1set, 
                        _form1.cs05_TextBox_Value_Zone[i], 
                        C_HysDecimalLength1set), Pos_X, Pos_Y, 
                        Normal_Narrow_WIDTH, e);
                }
                Pos_X = Ref_Pos_X + Gap_X5;
                Pos_Y = Ref_Pos_Y + 50 + (i * 25);
                // The CH2 column is filled only when the input selection index is 2 or more. CH2
                // zone values occupy elements 10 to 19 of the same array, so row i reads i + 10;
                // for example row 1 of CH2 reads element 10.
                if (_form1.cs01_RadioButton_SelectIndex_Input >= 2)
                {
                    if (_form1.cs05_ZonePID[C_2ch].ComboBox_SelectIndex_PID == OFF)
                    {
                        Draw_Text("---", Pos_X, Pos_Y, Normal_Narrow_WIDTH, e);
                    }
                    else
                    {
                        Draw_Text(_form1.Convert_disit_to_Text(C_HysIntegerLength2set, 
                            _form1.cs05_TextBox_Value_Zone[i + 10], 
                            C_HysDecimalLength2set), Pos_X, Pos_Y, 
                            Normal_Narrow_WIDTH, e);
                    }
                }
                else
                {
                    Draw_Text("---", Pos_X, Pos_Y, Normal_Narrow_WIDTH, e);
                }
            }

            // The Zone PID block uses origin (90, 150) in the left column: captions "1" and "2" at
            // y 175 at the title gaps, then the Zone PID mode row at y 200 and the Zone HYS row at
            // y 225.
            Ref_Pos_X = 90;
            Ref_Pos_Y = 150;
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y;
            Draw_Text(Properties.Resources.id__Bullet_Mark + Properties.Resources.id_cs05_ZonePID, Pos_X, Pos_Y, Normal_Narrow_WIDTH, e, S_ID_13_Normal);
            _form1.dummy_txt = "■Zone PID";
            Pos_X = Ref_Pos_X + Title_Gap_X4;
            Pos_Y = Ref_Pos_Y + 25;
            Draw_Text("1", Pos_X, Pos_Y, Wide_WIDTH, e, S_ID_13_Normal);
            Pos_X = Ref_Pos_X + Title_Gap_X5;
            Pos_Y = Ref_Pos_Y + 25;
            Draw_Text("2", Pos_X, Pos_Y, Wide_WIDTH, e, S_ID_13_Normal);
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 50;
            Draw_Text("Zone PID", Pos_X, Pos_Y, Wide_WIDTH, e, S_ID_13_Normal);
            // Only OFF, SV and PV assign tmp_Text here; since tmp_Text is a shared field, any
            // other index leaves the text it already held, and that text is what gets printed.
            switch (_form1.cs05_ZonePID[C_1ch].ComboBox_SelectIndex_PID)
            {
                case OFF:
                    tmp_Text = "OFF";
                    break;
                case SV:
                    tmp_Text = "SV";
                    break;
                case PV:
                    tmp_Text = "PV";
                    break;
            }

            Pos_X = Ref_Pos_X + Gap_X4;
            Pos_Y = Ref_Pos_Y + 50;
            Draw_Text(tmp_Text, Pos_X, Pos_Y, Normal_WIDTH, e);
            // The CH2 mode is mapped the same way only when the input selection index is 2 or
            // more; otherwise the cell shows "---".
            if (_form1.cs01_RadioButton_SelectIndex_Input >= 2)
            {
                switch (_form1.cs05_ZonePID[C_2ch].ComboBox_SelectIndex_PID)
                {
                    case OFF:
                        tmp_Text = "OFF";
                        break;
                    case SV:
                        tmp_Text = "SV";
                        break;
                    case PV:
                        tmp_Text = "PV";
                        break;
                }
            }
            else
            {
                tmp_Text = "---";
            }
            Pos_X = Ref_Pos_X + Gap_X5;
            Pos_Y = Ref_Pos_Y + 50;
            Draw_Text(tmp_Text, Pos_X, Pos_Y, Normal_WIDTH, e);

            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 75;
            Draw_Text("Zone HYS", Pos_X, Pos_Y, Wide_WIDTH, e, S_ID_13_Normal);
            // Hysteresis is formatted with the per-channel hysteresis lengths and followed by that
            // channel's unit text; the CH2 value uses the same input index test as the rest of the
            // CH2 column.
            Pos_X = Ref_Pos_X + Gap_X4;
            Pos_Y = Ref_Pos_Y + 75;
            Draw_Text(_form1.Convert_disit_to_Text(C_HysIntegerLength1set, _form1.cs05_ZonePID[C_1ch].TextBox_Value_HYS, C_HysDecimalLength1set)
                + _form1.cs03_Sub_UNIT_RANGE[C_1ch].Unit_Text_for_Print, Pos_X, Pos_Y, Normal_WIDTH, e);
            Pos_X = Ref_Pos_X + Gap_X5;
            Pos_Y = Ref_Pos_Y + 75;
            if (_form1.cs01_RadioButton_SelectIndex_Input >= 2)
            {
                Draw_Text(_form1.Convert_disit_to_Text(C_HysIntegerLength2set, _form1.cs05_ZonePID[C_2ch].TextBox_Value_HYS, C_HysDecimalLength2set)
                    + _form1.cs03_Sub_UNIT_RANGE[C_2ch].Unit_Text_for_Print, Pos_X, Pos_Y, Normal_WIDTH, e);
            }
            else
            {
                Draw_Text("---", Pos_X, Pos_Y, Normal_WIDTH, e);
            }

            // The Tuning block uses origin (90, 275): captions at y 300, then rows Tuning at 325,
            // Hunting at 350 and AT Point at 375, with the DF Mode row at 400 for one product
            // type.
            Ref_Pos_X = 90;
            Ref_Pos_Y = 275;
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y;
            Draw_Text(Properties.Resources.id__Bullet_Mark + Properties.Resources.id_cs05_Auto_Tuning, Pos_X, Pos_Y, Normal_WIDTH, e, S_ID_13_Normal);
            _form1.dummy_txt = "■Tuning";
            Pos_X = Ref_Pos_X + Title_Gap_X4;
            Pos_Y = Ref_Pos_Y + 25;
            Draw_Text("CH1", Pos_X, Pos_Y, Wide_WIDTH, e, S_ID_13_Normal);
            Pos_X = Ref_Pos_X + Title_Gap_X5;
            Pos_Y = Ref_Pos_Y + 25;
            Draw_Text("CH2", Pos_X, Pos_Y, Wide_WIDTH, e, S_ID_13_Normal);
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 50;
            Draw_Text("Tuning", Pos_X, Pos_Y, Wide_WIDTH, e, S_ID_13_Normal);

            // Temperature or Freq. Conv or Temp.&Humi or Temp.&Humi. 2CH
            switch (_form1.cs51_ProductType_Value)
            {
                // Only the four product types listed draw the CH1 tuning mode; for any other type
                // nothing is drawn in that cell, although the Tuning label above is still printed.
                case C_Temperature:
                case C_FreqConv:
                case C_TemAndHumi:
                case C_TemAndHumi_2CH:
                    // C_SelectIndex_Zero prints Auto and C_Fixed1 prints Self; any other index
                    // leaves tmp_Text as last set by the Zone PID block, that is, the CH2 mode or
                    // "---".
                    switch (_form1.cs05_AutoTuning[C_1ch].ComboBox_SelectIndex_TuningMode)
                    {
                        case C_SelectIndex_Zero:
                            tmp_Text = "Auto";
                            break;
                        case C_Fixed1:
                            tmp_Text = "Self";
                            break;
                    }
                    Pos_X = Ref_Pos_X + Gap_X4;
                    Pos_Y = Ref_Pos_Y + 50;
                    Draw_Text(tmp_Text, Pos_X, Pos_Y, Normal_WIDTH, e);
                    break;
            }
            // Temperature or Freq. Conv or Temp.&Humi or Temp.&Humi. 2CH
            switch (_form1.cs51_ProductType_Value)
            {
                case C_Temperature:
                case C_FreqConv:
                case C_TemAndHumi:
                case C_TemAndHumi_2CH:
                    Pos_X = Ref_Pos_X + Gap_X5;
                    Pos_Y = Ref_Pos_Y + 50;
                    // Unlike most CH2 cells on this page, the CH2 tuning mode is gated by the
                    // input index being exactly C_2h2oyCH or C_4h4oyCH rather than by the index
                    // being 2 or more.
                    if (_form1.cs01_RadioButton_SelectIndex_Input == C_2h2oyCH || 
                        _form1.cs01_RadioButton_SelectIndex_Input == C_4h4oyCH)
                    {
                        switch (_form1.cs05_AutoTuning[C_2ch].ComboBox_SelectIndex_TuningMode)
                        {
                            case C_SelectIndex_Zero:
                                tmp_Text = "Auto";
                                break;
                            case C_Fixed1:
                                tmp_Text = "Self";
                                break;
                        }
                    }
                    else
                    {
                        tmp_Text = "---";
                    }
                    Draw_Text(tmp_Text, Pos_X, Pos_Y, Normal_WIDTH, e);
                    break;
            }

            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 75;
            Draw_Text("Hunting", Pos_X, Pos_Y, Wide_WIDTH, e, S_ID_13_Normal);
            Pos_X = Ref_Pos_X + Gap_X4;
            Pos_Y = Ref_Pos_Y + 75;
            // Temperature or Freq. Conv or Temp.&Humi or Temp.&Humi. 2CH
            switch (_form1.cs51_ProductType_Value)
            {
                // For the same four product types the CH1 hunting width is formatted with
                // C_IntegerLength3 and C_3DecimalLength and followed by the percent unit in square
                // brackets; other types leave the cell empty.
                case C_Temperature:
                case C_FreqConv:
                case C_TemAndHumi:
                case C_TemAndHumi_2CH:
                    Draw_Text(_form1.Convert_disit_to_Text(C_IntegerLength3, 
                        _form1.cs05_AutoTuning[C_1ch].TextBox_Value_Hunting_Width, 
                        C_3DecimalLength) + "[" + Properties.Resources.id__Percent + "]", Pos_X, Pos_Y, 
                        Normal_WIDTH, e);
                    break;
            }
            Pos_X = Ref_Pos_X + Gap_X5;
            Pos_Y = Ref_Pos_Y + 75;
            // Temperature or Freq. Conv or Temp.&Humi or Temp.&Humi_2CH
            switch (_form1.cs51_ProductType_Value)
            {
                case C_Temperature:
                case C_FreqConv:
                case C_TemAndHumi:
                case C_TemAndHumi_2CH:
                    // The CH2 hunting width follows the usual gate: input index 2 or more prints
                    // the value, anything lower prints "---", and both apply only to the listed
                    // product types.
                    if (_form1.cs01_RadioButton_SelectIndex_Input >= 2)
                    {
                        Draw_Text(_form1.Convert_disit_to_Text(C_IntegerLength3, 
                            _form1.cs05_AutoTuning[C_2ch].TextBox_Value_Hunting_Width, 
                            C_3DecimalLength) + "[" + Properties.Resources.id__Percent + "]", Pos_X, Pos_Y, 
                            Normal_WIDTH, e);
                    }
                    else
                    {
                        Draw_Text("---", Pos_X, Pos_Y, Normal_WIDTH, e);
                    }
                    break;
            }

            // The AT Point row is drawn for every product type, using the general per-channel
            // integer and decimal lengths rather than the hysteresis ones, plus the channel unit
            // text.
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 100;
            Draw_Text("AT Point", Pos_X, Pos_Y, Wide_WIDTH, e, S_ID_13_Normal);
            Pos_X = Ref_Pos_X + Gap_X4;
            Pos_Y = Ref_Pos_Y + 100;
            Draw_Text(_form1.Convert_disit_to_Text(C_IntegerLength1set, 
                _form1.cs05_AutoTuning[C_1ch].TextBox_Value_AT_Point, 
                C_Decimallength1set) + 
                _form1.cs03_Sub_UNIT_RANGE[C_1ch].Unit_Text_for_Print, Pos_X, 
                Pos_Y, Normal_WIDTH, e);
            Pos_X = Ref_Pos_X + Gap_X5;
            Pos_Y = Ref_Pos_Y + 100;
            if (_form1.cs01_RadioButton_SelectIndex_Input >= 2)
            {
                Draw_Text(_form1.Convert_disit_to_Text(C_IntegerLength2set, 
                    _form1.cs05_AutoTuning[C_2ch].TextBox_Value_AT_Point, 
                    C_Decimallength2set) + 
                    _form1.cs03_Sub_UNIT_RANGE[C_2ch].Unit_Text_for_Print, 
                    Pos_X, Pos_Y, Normal_WIDTH, e);
            }
            else
            {
                Draw_Text("---", Pos_X, Pos_Y, Normal_WIDTH, e);
            }
            // The DF Mode row appears only when the product type value is 3 and the spec number is
            // above 0; it sits 125 below the tuning origin at y 400, above the OUT1 block at 450.
            switch (_form1.cs51_ProductType_Value)
            {
                case 3:
                    if(_form1.cs51_Spec_Number_Value > 0)
                    {
                        Pos_X = Ref_Pos_X;
                        Pos_Y = Ref_Pos_Y + 125;
                        Draw_Text("DF Mode", Pos_X, Pos_Y, Wide_WIDTH, e, S_ID_13_Normal);
                        Pos_X = Ref_Pos_X + Gap_X4;
                        Pos_Y = Ref_Pos_Y + 125;
                        // Indexes C_SelectIndex_Zero, C_Fixed1 and C_Fixed2 print Center, SV OFF
                        // and SV ON; because each case calls Draw_Text itself, any other index
                        // leaves the cell blank.
                        switch (_form1.cs05_ComboBox_SelectIndex_DF_Mode[C_1ch])
                        {
                            case C_SelectIndex_Zero:
                                Draw_Text("Center", Pos_X, Pos_Y, Normal_WIDTH, e);
                                break;
                            case C_Fixed1:
                                Draw_Text("SV OFF", Pos_X, Pos_Y, Normal_WIDTH, e);
                                break;
                            case C_Fixed2:
                                Draw_Text("SV ON", Pos_X, Pos_Y, Normal_WIDTH, e);
                                break;
                        }
                        Pos_X = Ref_Pos_X + Gap_X5;
                        Pos_Y = Ref_Pos_Y + 125;
                        // The CH2 DF Mode uses the same three-way mapping, gated by an input index
                        // of 2 or more, and prints "---" otherwise.
                        if (_form1.cs01_RadioButton_SelectIndex_Input >= 2)
                        {
                            switch (_form1.cs05_ComboBox_SelectIndex_DF_Mode[C_2ch])
                            {
                                case C_SelectIndex_Zero:
                                    Draw_Text("Center", Pos_X, Pos_Y, Normal_WIDTH, e);
                                    break;
                                case C_Fixed1:
                                    Draw_Text("SV OFF", Pos_X, Pos_Y, Normal_WIDTH, e);
                                    break;
                                case C_Fixed2:
                                    Draw_Text("SV ON", Pos_X, Pos_Y, Normal_WIDTH, e);
                                    break;
                            }
                        }
                        else
                        {
                            Draw_Text("---", Pos_X, Pos_Y, Normal_WIDTH, e);
                        }
                    }
                    break;
            }

            //--------------- OUT1 ------------------
            Ref_Pos_X = 90;
            // OUT1 and OUT2 share the origin (90, 450); OUT2 repeats the same layout 325 lower.
            Ref_Pos_Y = 450;
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y;
            Draw_Text(Properties.Resources.id__Bullet_Mark + "OUT1", Pos_X, Pos_Y, Normal_WIDTH, e, S_ID_13_Normal);
            _form1.dummy_txt = "■OUT1";
            Pos_X = Ref_Pos_X;
            // Pos_Y still equals Ref_Pos_Y here, so the OUT2 heading lands at 450 + 325 = 775.
            Pos_Y = Pos_Y + 325;
            Draw_Text(Properties.Resources.id__Bullet_Mark + "OUT2", Pos_X, Pos_Y, Normal_WIDTH, e, S_ID_13_Normal);
            _form1.dummy_txt = "■OUT2";
            // Draws the column captions for both tables: j = 0 for OUT1 at y 475 and j = 1 for
            // OUT2 at y 800. Captions step 70 right from x 130, so P, I, D, DF, the fifth column
            // and SF land at 130, 200, 270, 340, 410 and 480, matching the data columns at
            // Ref_Pos_X + 40 through + 390.
            for (int j = 0; j < 2; j++)
            {
                Pos_X = Ref_Pos_X + 40;
                Pos_Y = Ref_Pos_Y + 25 + j * 325;
                Draw_Text("P [" + Properties.Resources.id__Percent + "]", Pos_X, Pos_Y, 0, e, S_ID_13_Normal);
               
                Pos_X += 70;
                Pos_Y = Ref_Pos_Y + 25 + j * 325;
                Draw_Text("I [" + Properties.Resources.id__Sec + "]", Pos_X, Pos_Y, Wide_WIDTH, e, S_ID_13_Normal);

                Pos_X += 70;
                Pos_Y = Ref_Pos_Y + 25 + j * 325;
                Draw_Text("D [" + Properties.Resources.id__Sec + "]", Pos_X, Pos_Y, 0, e, S_ID_13_Normal);

                Pos_X += 70;
                Pos_Y = Ref_Pos_Y + 25 + j * 325;
                Draw_Text("DF " + _form1.cs03_Sub_UNIT_RANGE[C_1ch].Unit_Text_for_Print, Pos_X, Pos_Y, 0, e, S_ID_13_Normal);
                
                Pos_X += 70;
                Pos_Y = Ref_Pos_Y + 25 + j * 325;
                // The fifth caption is always MR for OUT1; for OUT2 it is MR when the input index
                // is above 1 and DB otherwise.
                if (j == 0)
                {
                    Draw_Text("MR [" + Properties.Resources.id__Percent + "]", Pos_X, Pos_Y, 0, e, S_ID_13_Normal);
                }
                else
                {
                    if (_form1.cs01_RadioButton_SelectIndex_Input > 1)
                    {
                        Draw_Text("MR [" + Properties.Resources.id__Percent + "]", Pos_X, Pos_Y, 0, e, S_ID_13_Normal);
                    }
                    else
                    {
                        Draw_Text("DB " + _form1.cs03_Sub_UNIT_RANGE[C_1ch].Unit_Text_for_Print, Pos_X, Pos_Y, 0, e, S_ID_13_Normal);
                    }
                }
              
                Pos_X += 70;
                Pos_Y = Ref_Pos_Y + 25 + j * 325;
                Draw_Text("SF", Pos_X, Pos_Y, 0, e, S_ID_13_Normal);
              
                // The two steps add 135 to the SF position, putting the low-limit caption at x 615
                // and the high-limit caption 75 further at 690, beside the limiter values drawn at
                // Ref_Pos_X + 530 and + 600, that is 620 and 690.
                Pos_X += 70;
                Pos_X += 65;
                Pos_Y = Ref_Pos_Y + 25 + j * 325;
                Draw_Text("OUT1L[%]", Pos_X, Pos_Y, 0, e, S_ID_12_Small);
                
                Pos_X += 75;
                Pos_Y = Ref_Pos_Y + 25 + j * 325;
                Draw_Text("OUT1H[%]", Pos_X, Pos_Y, 0, e, S_ID_12_Small);
            }
            // OUT1 table: one row per element of cs06_Sub_PID from 0 to 9, each reading its C_1ch
            // slot; row i sits at y 500 + i * 25, so the tenth row is at 725.
            for (int i = 0; i < 10; i++)
            {
                Pos_X = Ref_Pos_X;
                Pos_Y = Ref_Pos_Y + 50 + (i * 25);
                Draw_Text((i + 1).ToString(), Pos_X, Pos_Y, 0, e, S_ID_13_Normal);
                
                // A P value of 0 prints OFF; any other P is formatted with C_IntegerLength3 and
                // C_3DecimalLength.
                if (_form1.cs06_Sub_PID[i].TextBox_Value_P[C_1ch] == 0)
                {
                    tmp_Text = "OFF";
                }
                else
                {
                    tmp_Text = _form1.Convert_disit_to_Text(C_IntegerLength3, 
                        _form1.cs06_Sub_PID[i].TextBox_Value_P[C_1ch], 
                        C_3DecimalLength);
                }
                Pos_X = Ref_Pos_X + 40;
                Pos_Y = Ref_Pos_Y + 50 + (i * 25);
                Draw_Text(tmp_Text, Pos_X, Pos_Y, Narrow_WIDTH, e);

                if (_form1.cs06_Sub_PID[i].TextBox_Value_P[C_1ch] == 0)
                {
                    tmp_Text = "---";
                }
                else
                {
                    if (_form1.cs06_Sub_PID[i].TextBox_Value_I[C_1ch] == 0)
                    {
                        tmp_Text = "OFF";
                    }
                    else
                    {
                        tmp_Text = _form1.cs06_Sub_PID[i].TextBox_Value_I[C_1ch].ToString();
                    }
                }
                Pos_X = Ref_Pos_X + 110;
                Pos_Y = Ref_Pos_Y + 50 + (i * 25);
                Draw_Text(tmp_Text, Pos_X, Pos_Y, Narrow_WIDTH, e);

                if (_form1.cs06_Sub_PID[i].TextBox_Value_P[C_1ch] == 0)
                {
                    tmp_Text = "---";
                }
                else
                {
                    if (_form1.cs06_Sub_PID[i].TextBox_Value_D[C_1ch] == 0)
                    {
                        tmp_Text = "OFF";
                    }
                    else
                    {
                        tmp_Text = _form1.cs06_Sub_PID[i].TextBox_Value_D[C_1ch].ToString();
                    }
                }
                Pos_X = Ref_Pos_X + 180;
                Pos_Y = Ref_Pos_Y + 50 + (i * 25);
                Draw_Text(tmp_Text, Pos_X, Pos_Y, Narrow_WIDTH, e);

                // The DF cell, which prints the operating gap, works the other way round from the
                // cells around it: it shows a value only when P is 0 and "---" when P is nonzero.
                Pos_X = Ref_Pos_X + 250;
                Pos_Y = Ref_Pos_Y + 50 + (i * 25);
                if (_form1.cs06_Sub_PID[i].TextBox_Value_P[C_1ch] == 0)
                {
                    Draw_Text(_form1.Convert_disit_to_Text(C_IntegerLength1set, _form1.cs06_Sub_PID[i].TextBox_Value_OperatingGap[C_1ch], 
                        C_Decimallength1set), Pos_X, Pos_Y, 
                        Narrow_WIDTH, e);
                }
                else
                {
                    Draw_Text("---", Pos_X, Pos_Y, Narrow_WIDTH, e);
                }

                // With P nonzero, the MR cell reads the with_2out_1loop manual reset when the
                // input index is below 2 and the output index equals C_2outCtrl, and the
                // without_2out_1loop manual reset in every other case; P of 0 prints "---".
                Pos_X = Ref_Pos_X + 320;
                Pos_Y = Ref_Pos_Y + 50 + (i * 25);
                if (_form1.cs06_Sub_PID[i].TextBox_Value_P[C_1ch] == 0)
                {
                    Draw_Text("---", Pos_X, Pos_Y, Narrow_WIDTH, e);
                }
                else
                {
                    // Heat/Cool with 2 output mode
                    if (_form1.cs01_RadioButton_SelectIndex_Input < 2 && _form1.cs01_RadioButton_SelectIndex_Output == C_2outCtrl)
                    {
                        Draw_Text(_form1.Convert_disit_to_Text(C_IntegerLength3, _form1.cs06_Sub_PID[i].TextBox_Value_ManualReset_with_2out_1loop[C_1ch], C_3DecimalLength), Pos_X, Pos_Y, Narrow_WIDTH, e);
                    }
                    else
                    {
                        Draw_Text(_form1.Convert_disit_to_Text(C_IntegerLength3, _form1.cs06_Sub_PID[i].TextBox_Value_ManualReset_without_2out_1loop[C_1ch], C_3DecimalLength), Pos_X, Pos_Y, Narrow_WIDTH, e);
                    }
                }

                // The SF cell prints "---" when P is 0; otherwise it prints the target function
                // value with C_IntegerLength3 and C_4DecimalLength, one more decimal length
                // constant than the other percentage cells use.
                Pos_X = Ref_Pos_X + 390;
                Pos_Y = Ref_Pos_Y + 50 + (i * 25);
                if (_form1.cs06_Sub_PID[i].TextBox_Value_P[C_1ch] == 0)
                {
                    Draw_Text("---", Pos_X, Pos_Y, Narrow_WIDTH, e);
                }
                else
                {
                    Draw_Text(_form1.Convert_disit_to_Text(C_IntegerLength3, _form1.cs06_Sub_PID[i].TextBox_Value_TargetFunction[C_1ch], 
                        C_4DecimalLength), Pos_X, Pos_Y, Narrow_WIDTH, e);
                }

                //Value input by user
                Pos_X = Ref_Pos_X + 530;
                Pos_Y = Ref_Pos_Y + 50 + (i * 25); 
                // Both OUT1 output limits are printed on every row whatever P, input or output
                // selection hold, each formatted with C_IntegerLength3 and C_3DecimalLength.
                Draw_Text(_form1.Convert_disit_to_Text(C_IntegerLength3, _form1.cs06_Sub_PID[i].TextBox_Value_Min_OutLimiter[C_1ch], 
                    C_3DecimalLength), Pos_X, Pos_Y, Narrow_WIDTH, e);

                Pos_X = Ref_Pos_X + 600;
                Pos_Y = Ref_Pos_Y + 50 + (i * 25); 
                Draw_Text(_form1.Convert_disit_to_Text(C_IntegerLength3, _form1.cs06_Sub_PID[i].TextBox_Value_Max_OutLimiter[C_1ch], 
                    C_3DecimalLength), Pos_X, Pos_Y, Narrow_WIDTH, e);
            }
            //--------------- OUT2 ------------------
            for (int i = 0; i < 10; i++)
            {
                // OUT2 rows read the C_2ch slot of the same ten cs06_Sub_PID elements and sit 325
                // below the matching OUT1 row; for example row 1 is at 500 + 325 = 825 and row 10
                // at 1050.
                Pos_X = Ref_Pos_X;
                Pos_Y = Ref_Pos_Y + 50 + (i * 25) + 325;
                Draw_Text((i + 1).ToString(), Pos_X, Pos_Y, 0, e, S_ID_13_Normal);
                // Because && binds tighter than ||, the gate reads as: input index 2 or more, or
                // input index below 2 together with output index C_2outCtrl. When it is false,
                // every OUT2 cell in the row except the row number shows "---".
                if (_form1.cs01_RadioButton_SelectIndex_Input >= 2 ||       //Cooling 2CH Control
                        _form1.cs01_RadioButton_SelectIndex_Input < 2 && _form1.cs01_RadioButton_SelectIndex_Output == C_2outCtrl)   //Heat/Cool 2out Control
                {
                    if (_form1.cs06_Sub_PID[i].TextBox_Value_P[C_2ch] == 0)
                    {
                        tmp_Text = "OFF";
                    }
                    else
                    {
                        tmp_Text = _form1.Convert_disit_to_Text(C_IntegerLength3, _form1.cs06_Sub_PID[i].TextBox_Value_P[C_2ch], C_3DecimalLength);
                    }
                }
                else
                {
                    tmp_Text = "---";
                }
                Pos_X = Ref_Pos_X + 40;
                Pos_Y = Ref_Pos_Y + 50 + (i * 25) + 325;
                Draw_Text(tmp_Text, Pos_X, Pos_Y, Narrow_WIDTH, e);

                if (_form1.cs01_RadioButton_SelectIndex_Input >= 2 ||
                    _form1.cs01_RadioButton_SelectIndex_Input < 2 && _form1.cs01_RadioButton_SelectIndex_Output == C_2outCtrl)
                {
                    if (_form1.cs06_Sub_PID[i].TextBox_Value_P[C_2ch] == 0)
                    {
                        tmp_Text = "---";
                    }
                    else
                    {
                        if (_form1.cs06_Sub_PID[i].TextBox_Value_I[C_2ch] == 0)
                        {
                            tmp_Text = "OFF";
                        }
                        else
                        {
                            tmp_Text = _form1.cs06_Sub_PID[i].TextBox_Value_I[C_2ch].ToString();
                        }
                    }
                }
                else
                {
                    tmp_Text = "---";
                }
                Pos_X = Ref_Pos_X + 110;
                Pos_Y = Ref_Pos_Y + 50 + (i * 25) + 325;
                Draw_Text(tmp_Text, Pos_X, Pos_Y, Narrow_WIDTH, e);

                if (_form1.cs01_RadioButton_SelectIndex_Input >= 2 ||
                        _form1.cs01_RadioButton_SelectIndex_Input < 2 && _form1.cs01_RadioButton_SelectIndex_Output == C_2outCtrl)
                {
                    if (_form1.cs06_Sub_PID[i].TextBox_Value_P[C_2ch] == 0)
                    {
                        tmp_Text = "---";
                    }
                    else
                    {
                        if (_form1.cs06_Sub_PID[i].TextBox_Value_D[C_2ch] == 0)
                        {
                            tmp_Text = "OFF";
                        }
                        else
                        {
                            tmp_Text = _form1.cs06_Sub_PID[i].TextBox_Value_D[C_2ch].ToString();
                        }
                    }
                }
                else
                {
                    tmp_Text = "---";
                }
                Pos_X = Ref_Pos_X + 180;
                Pos_Y = Ref_Pos_Y + 50 + (i * 25) + 325;
                Draw_Text(tmp_Text, Pos_X, Pos_Y, Narrow_WIDTH, e);

                Pos_X = Ref_Pos_X + 250;
                Pos_Y = Ref_Pos_Y + 50 + (i * 25) + 325;
                if (_form1.cs01_RadioButton_SelectIndex_Input >= 2 ||       //Cooling 2CH Control
                        _form1.cs01_RadioButton_SelectIndex_Input < 2 && _form1.cs01_RadioButton_SelectIndex_Output == C_2outCtrl)   //Heat/Cool 2out Control
                {
                    // As in OUT1, the OUT2 DF cell prints the operating gap only when P is 0, here
                    // formatted with the CH2 integer and decimal length constants.
                    if (_form1.cs06_Sub_PID[i].TextBox_Value_P[C_2ch] == 0)
                    {
                        Draw_Text(_form1.Convert_disit_to_Text(C_IntegerLength2set, _form1.cs06_Sub_PID[i].TextBox_Value_OperatingGap[C_2ch], 
                            C_Decimallength2set), Pos_X, Pos_Y, Narrow_WIDTH, e);
                    }
                    else
                    {
                        Draw_Text("---", Pos_X, Pos_Y, Narrow_WIDTH, e);
                    }
                }
                else
                {
                    Draw_Text("---", Pos_X, Pos_Y, Narrow_WIDTH, e);
                }

                Pos_X = Ref_Pos_X + 320;
                Pos_Y = Ref_Pos_Y + 50 + (i * 25) + 325;
                if (_form1.cs01_RadioButton_SelectIndex_Input >= 2 ||       //Cooling 2CH Control
                        _form1.cs01_RadioButton_SelectIndex_Input < 2 && _form1.cs01_RadioButton_SelectIndex_Output == C_2outCtrl)   //Heat/Cool 2out Control
                {
                    if (_form1.cs06_Sub_PID[i].TextBox_Value_P[C_2ch] == 0)
                    {
                        Draw_Text("---", Pos_X, Pos_Y, Narrow_WIDTH, e);
                    }
                    else
                    {
                        // With the gate true and P nonzero, input index exactly 1 prints
                        // TextBox_Value_DeadBand, which takes no channel index; below 2 with
                        // C_2outCtrl prints the CH2 with_2out_1loop manual reset; 2 or more prints
                        // the CH2 without_2out_1loop value. The gate lets input 1 through only
                        // with C_2outCtrl, and the first test catches that case, so it always
                        // prints the dead band.
                        if (_form1.cs01_RadioButton_SelectIndex_Input == 1)
                        {
                            Draw_Text(_form1.Convert_disit_to_Text(C_IntegerLength2set, _form1.cs06_Sub_PID[i].TextBox_Value_DeadBand, 
                                C_Decimallength2set), Pos_X, Pos_Y, Narrow_WIDTH, e);
                        }
                        else if (_form1.cs01_RadioButton_SelectIndex_Input < 2 && _form1.cs01_RadioButton_SelectIndex_Output == C_2outCtrl)   //Heat/Cool 2out Control
                        {
                            Draw_Text(_form1.Convert_disit_to_Text(C_IntegerLength3, _form1.cs06_Sub_PID[i].TextBox_Value_ManualReset_with_2out_1loop[C_2ch], 
                                C_3DecimalLength), Pos_X, Pos_Y, Narrow_WIDTH, e);
                        }
                        else
                        {
                            Draw_Text(_form1.Convert_disit_to_Text(C_IntegerLength3, _form1.cs06_Sub_PID[i].TextBox_Value_ManualReset_without_2out_1loop[C_2ch], 
                                C_3DecimalLength), Pos_X, Pos_Y, Narrow_WIDTH, e);
                        }
                    }
                }
                else
                {
                    Draw_Text("---", Pos_X, Pos_Y, Narrow_WIDTH, e);
                }
                
                Pos_X = Ref_Pos_X + 390;
                Pos_Y = Ref_Pos_Y + 50 + (i * 25) + 325;
                // The OUT2 SF cell tests P before the gate instead of after it; the output matches
                // the other order, because a zero P and a false gate both end in "---".
                if (_form1.cs06_Sub_PID[i].TextBox_Value_P[C_2ch] == 0)
                {
                    Draw_Text("---", Pos_X, Pos_Y, Narrow_WIDTH, e);
                }
                else
                {
                    if (_form1.cs01_RadioButton_SelectIndex_Input >= 2 ||       //Cooling 2CH Control
                        _form1.cs01_RadioButton_SelectIndex_Input < 2 && _form1.cs01_RadioButton_SelectIndex_Output == C_2outCtrl)   //Heat/Cool 2out Control
                    {
                        Draw_Text(_form1.Convert_disit_to_Text(C_IntegerLength3, _form1.cs06_Sub_PID[i].TextBox_Value_TargetFunction[C_2ch],
                            C_4DecimalLength), Pos_X, Pos_Y, Narrow_WIDTH, e);
                    }
                    else
                    {
                        Draw_Text("---", Pos_X, Pos_Y, Narrow_WIDTH, e);
                    }
                }

                Pos_X = Ref_Pos_X + 530;
                Pos_Y = Ref_Pos_Y + 50 + (i * 25) + 325;
                // Unlike OUT1, the OUT2 limiter values sit behind the same gate, so both limit
                // cells print "---" whenever the gate is false.
                if (_form1.cs01_RadioButton_SelectIndex_Input >= 2 ||       //Cooling 2CH Control
                        _form1.cs01_RadioButton_SelectIndex_Input < 2 && _form1.cs01_RadioButton_SelectIndex_Output == C_2outCtrl)   //Heat/Cool 2out Control
                {
                    Draw_Text(_form1.Convert_disit_to_Text(C_IntegerLength3, _form1.cs06_Sub_PID[i].TextBox_Value_Min_OutLimiter[C_2ch], 
                        C_3DecimalLength), Pos_X, Pos_Y, Narrow_WIDTH, e);
                }
                else
                {
                    Draw_Text("---", Pos_X, Pos_Y, Narrow_WIDTH, e);
                }

                Pos_X = Ref_Pos_X + 600;
                Pos_Y = Ref_Pos_Y + 50 + (i * 25) + 325;
                if (_form1.cs01_RadioButton_SelectIndex_Input >= 2 ||       //Cooling 2CH Control
                        _form1.cs01_RadioButton_SelectIndex_Input < 2 && _form1.cs01_RadioButton_SelectIndex_Output == C_2outCtrl)   //Heat/Cool 2out Control
                {
                    Draw_Text(_form1.Convert_disit_to_Text(C_IntegerLength3, _form1.cs06_Sub_PID[i].TextBox_Value_Max_OutLimiter[C_2ch], 
                        C_3DecimalLength), Pos_X, Pos_Y, Narrow_WIDTH, e);
                }
                else
                {
                    Draw_Text("---", Pos_X, Pos_Y, Narrow_WIDTH, e);
                }
            }
        }
    }
}
