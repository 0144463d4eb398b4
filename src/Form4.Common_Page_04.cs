/*
 * Prints one page of the parameter sheet from settings held on the main form (_form1). It lays out
 * labelled rows for DI, the two analog outputs, HB/HL, communication, RUN/RST DI mode and control
 * output, either with or without servo. Each section sets an origin in Ref_Pos_X/Ref_Pos_Y, then
 * places every label and value at fixed offsets from it through Draw_Text. Rows are 25 apart, and
 * value columns sit at +100 and +205. Whether a row appears, and whether it shows a value or
 * '---', depends on product code segments, the product type value and the input/output selections
 * read from _form1. Positions and text pass through the form fields Pos_X, Pos_Y and tmp_Text, so
 * each must be set just before the Draw_Text call that uses it.
 */
using System;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ParameterAssistant
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// Takes the page's PrintPageEventArgs and hands e unchanged to every Draw_Text call; it
        /// does not touch e.Graphics or HasMorePages itself. int.Parse on product code segments 4
        /// and 5 throws if either is not an integer string, and the sections after that point are
        /// then not drawn.
        /// </summary>
        private void Common_Page_04(PrintPageEventArgs e)
        {
            //■DI / OPTION
            Ref_Pos_X = 90; Ref_Pos_Y = 75; Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y;
            // The page title sits at (90, 75). Every later section resets both Ref_Pos values
            // explicitly, so no section depends on where the previous one ended.
            Draw_Text("DI / OPTION", Pos_X, Pos_Y, 0, e, 0);

            //DI1 - 10
            Ref_Pos_X = 90; Ref_Pos_Y = 125; Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y;
            // DI section origin is (90, 125). The heading is the bullet resource followed by the
            // literal DI.
            Draw_Text("" + Properties.Resources.id__Bullet_Mark + "DI", Pos_X, Pos_Y, 100, e, 1);
            // Column headers sit one row below the heading (y = 150): Mode at x = 190 and CH at x
            // = 295. The data rows below reuse the same x offsets, +100 and +205.
            Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 25;
            Draw_Text("Mode", Pos_X, Pos_Y, 0, e, 1);
            Pos_X = Ref_Pos_X + 205; Pos_Y = Ref_Pos_Y + 25;
            Draw_Text("CH", Pos_X, Pos_Y, 0, e, 1);

            // Ten rows are printed two rows under the heading, with row i at y = 125 + 50 + 25*i.
            // So DI1 (i = 0) lands at 175 and DI10 (i = 9) at 400.
            for (int i = 0; i < 10; i++)
            {
                Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y + 50 + (25 * i);
                // Labels are 1-based: i = 0 prints DI1.
                Draw_Text("" + "DI" + (i + 1), Pos_X, Pos_Y, 100, e, 1);
                Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 50 + (25 * i);
                // DI1 to DI4 (i 0 to 3) are always printed. DI5 to DI10 show their mode only when
                // product code segment 6 differs from the string "0"; otherwise the Mode cell
                // shows '---'.
                if (i <= 3 || (i > 3 && _form1.cs01_ComboBox_Text_ProductCode[6] != "0"))
                {
                    // Stored mode codes are mapped to shorter print labels: EXTRA_SV becomes
                    // EXT_SV, "5B" becomes PTN5BCD and "P2" becomes Preset2. Any code not listed
                    // is printed exactly as stored.
                    switch (_form1.cs08_ComboBox_Text_DI_Mode[i])
                    {
                        case "EXTRA_SV":
                            tmp_Text = "EXT_SV";
                            break;
                        case "2":
                            tmp_Text = "PTN2bit";
                            break;
                        case "3":
                            tmp_Text = "PTN3bit";
                            break;
                        case "4":
                            tmp_Text = "PTN4bit";
                            break;
                        case "5":
                            tmp_Text = "PTN5bit";
                            break;
                        case "5B":
                            tmp_Text = "PTN5BCD";
                            break;
                        case "P2":
                            tmp_Text = "Preset2";
                            break;
                        case "P3":
                            tmp_Text = "Preset3";
                            break;
                        default:
                            tmp_Text = _form1.cs08_ComboBox_Text_DI_Mode[i];
                            break;
                    }
                    Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
                }
                else
                {
                    Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                }
                Pos_X = Ref_Pos_X + 205; Pos_Y = Ref_Pos_Y + 50 + (25 * i);
                // This repeats the Mode column's gate, so the Mode and CH cells of a row agree on
                // whether '---' is printed.
                if (i <= 3 || (i > 3 && _form1.cs01_ComboBox_Text_ProductCode[6] != "0"))
                {
                    // CH text is printed as stored, with no mapping.
                    Draw_Text(_form1.cs08_ComboBox_Text_CH[i], Pos_X, Pos_Y, 100, e, 10);
                }
                else
                {
                    Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                }
            }

            //■Analog Output
            Ref_Pos_X = 440; Ref_Pos_Y = 125; Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y;
            // Analog output section at (440, 125), to the right of the DI table. The heading is
            // the first output's resource text with every '1' character removed by Replace.
            Draw_Text("" + Properties.Resources.id__Bullet_Mark + Properties.Resources.id_cs08_Analog_Output_1.Replace("1", ""), Pos_X, Pos_Y, 100, e, 1);
            // Each section overwrites this dummy_txt field on the main form. After the method it
            // holds "■Without Servo", "■With Servo" or "■SERVO Preset", depending on the branch
            // taken at the end.
            _form1.dummy_txt = "■Analog Output";
            Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 25;
            // Ao1 and Ao2 column headers sit at y = 150. The MD row at y = 175 prints the stored
            // output kind text unchanged.
            Draw_Text("Ao1", Pos_X, Pos_Y, 0, e, 1);
            Pos_X = Ref_Pos_X + 205; Pos_Y = Ref_Pos_Y + 25;
            Draw_Text("Ao2", Pos_X, Pos_Y, 0, e, 1);
            Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y + 50;
            Draw_Text("MD", Pos_X, Pos_Y, 0, e, 1);
            // Ao1 is shown only when product code segment 4 parses to 1 through 7 inclusive. For
            // example, "3" prints the kind, while "0" or "8" print '---'.
            if (int.Parse(_form1.cs01_ComboBox_Text_ProductCode[4]) > 0 && int.Parse(_form1.cs01_ComboBox_Text_ProductCode[4]) <= 7)
            {
                tmp_Text = _form1.cs08_Analog_Output[0].ComboBox_Text_Kind_Of_Output;
            }
            else
            {
                tmp_Text = "---";
            }
            Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 50;
            Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
            // The same range test on segment 5 decides Ao2, which is printed in the second column
            // at x = 645.
            if (int.Parse(_form1.cs01_ComboBox_Text_ProductCode[5]) > 0 && int.Parse(_form1.cs01_ComboBox_Text_ProductCode[5]) <= 7)
            {
                tmp_Text = _form1.cs08_Analog_Output[1].ComboBox_Text_Kind_Of_Output;
            }
            else
            {
                tmp_Text = "---";
            }
            Pos_X = Ref_Pos_X + 100 + 105; Pos_Y = Ref_Pos_Y + 50;
            Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
            Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y + 75;
            Draw_Text("L", Pos_X, Pos_Y, 0, e, 1);
            Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 75;
            // The L row (y = 200) prints Ao1's lower output limit, and its format depends on the
            // output kind. PV/SV pass selector 0 to Convert_disit_to_Text and append unit range
            // 0's print unit. CH2_PV/CH2_SV pass selector 1 with unit range 1. DEV, CH2_DEV, OUT1
            // and OUT2 pass 99 with third argument 3, and Posi passes 99 with 2; both of these
            // append a bracketed percent sign.
            if (int.Parse(_form1.cs01_ComboBox_Text_ProductCode[4]) > 0 && int.Parse(_form1.cs01_ComboBox_Text_ProductCode[4]) <= 7)
            {
                switch (_form1.cs08_Analog_Output[0].ComboBox_Text_Kind_Of_Output)
                {
                    case "PV":
                    case "SV":
                        tmp_Text = _form1.Convert_disit_to_Text(0, _form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output, 0);
                        tmp_Text = tmp_Text + _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text_for_Print;
                        break;
                    case "CH2_PV":
                    case "CH2_SV":
                        tmp_Text = _form1.Convert_disit_to_Text(1, _form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output, 0);
                        tmp_Text = tmp_Text + _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text_for_Print;
                        break;
                    case "DEV":
                    case "CH2_DEV":   
                    case "OUT1":
                    case "OUT2":
                        tmp_Text = _form1.Convert_disit_to_Text(99, _form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output, 3);
                        tmp_Text = tmp_Text + "[" + Properties.Resources.id__Percent + "]";
                        break;
                    case "Posi":
                        tmp_Text = _form1.Convert_disit_to_Text(99, _form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output, 2);
                        tmp_Text = tmp_Text + "[" + Properties.Resources.id__Percent + "]";
                        break;
                }
                Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
            }
            else
            {
                Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
            }
            Pos_X = Ref_Pos_X + 100 + 105; Pos_Y = Ref_Pos_Y + 75;
            // Ao2 lower limit, using the same kind-to-format mapping as Ao1 but gated by segment 5
            // and reading _form1.cs08_Analog_Output[1].
            if (int.Parse(_form1.cs01_ComboBox_Text_ProductCode[5]) > 0 && int.Parse(_form1.cs01_ComboBox_Text_ProductCode[5]) <= 7)
            {
                switch (_form1.cs08_Analog_Output[1].ComboBox_Text_Kind_Of_Output)
                {
                    case "PV":
                    case "SV":
                        tmp_Text = _form1.Convert_disit_to_Text(0, _form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output, 0);
                        tmp_Text = tmp_Text + _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text_for_Print;
                        break;
                    case "CH2_PV":
                    case "CH2_SV":
                        tmp_Text = _form1.Convert_disit_to_Text(1, _form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output, 0);
                        tmp_Text = tmp_Text + _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text_for_Print;
                        break;
                    case "DEV":
                    case "CH2_DEV":
                    case "OUT1":
                    case "OUT2":
                        tmp_Text = _form1.Convert_disit_to_Text(99, _form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output, 3);
                        tmp_Text = tmp_Text + "[" + Properties.Resources.id__Percent + "]";
                        break;
                    case "Posi":
                        tmp_Text = _form1.Convert_disit_to_Text(99, _form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output, 2);
                        tmp_Text = tmp_Text + "[" + Properties.Resources.id__Percent + "]";
                        break;
                }
                Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
            }
            else
            {
                Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
            }
            Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y + 100;
            Draw_Text("H", Pos_X, Pos_Y, 0, e, 1);
            Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 100;
            // The H row (y = 225) mirrors the L row but reads TextBox_Value_Upper_Limit_Output.
            // All four switches use the same mapping, so L and H values for one output print in
            // matching formats.
            if (int.Parse(_form1.cs01_ComboBox_Text_ProductCode[4]) > 0 && int.Parse(_form1.cs01_ComboBox_Text_ProductCode[4]) <= 7)
            {
                switch (_form1.cs08_Analog_Output[0].ComboBox_Text_Kind_Of_Output)
                {
                    case "PV":
                    case "SV":
                        tmp_Text = _form1.Convert_disit_to_Text(0, _form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output, 0);
                        tmp_Text = tmp_Text + _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text_for_Print;          
                        break;
                    case "CH2_PV":
                    case "CH2_SV":
                        tmp_Text = _form1.Convert_disit_to_Text(1, _form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output, 0);
                        tmp_Text = tmp_Text + _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text_for_Print;
                        break;
                    case "DEV":
                    case "CH2_DEV":
                    case "OUT1":
                    case "OUT2":
                        tmp_Text = _form1.Convert_disit_to_Text(99, _form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output, 3);
                        tmp_Text = tmp_Text + "[" + Properties.Resources.id__Percent + "]";
                        break;
                    case "Posi":
                        tmp_Text = _form1.Convert_disit_to_Text(99, _form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output, 2);
                        tmp_Text = tmp_Text + "[" + Properties.Resources.id__Percent + "]";
                        break;
                }
                Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
            }
            else
            {
                Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
            }
            Pos_X = Ref_Pos_X + 100 + 105; Pos_Y = Ref_Pos_Y + 100;
            // Ao2 upper limit, gated by segment 5 like the other Ao2 cells.
            if (int.Parse(_form1.cs01_ComboBox_Text_ProductCode[5]) > 0 && int.Parse(_form1.cs01_ComboBox_Text_ProductCode[5]) <= 7)
            {
                switch (_form1.cs08_Analog_Output[1].ComboBox_Text_Kind_Of_Output)
                {
                    case "PV":
                    case "SV":
                        tmp_Text = _form1.Convert_disit_to_Text(0, _form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output, 0);
                        tmp_Text = tmp_Text + _form1.cs03_Sub_UNIT_RANGE[0].Unit_Text_for_Print;
                        break;
                    case "CH2_PV":
                    case "CH2_SV":
                        tmp_Text = _form1.Convert_disit_to_Text(1, _form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output, 0);
                        tmp_Text = tmp_Text + _form1.cs03_Sub_UNIT_RANGE[1].Unit_Text_for_Print;
                        break;
                    case "DEV":
                    case "CH2_DEV":
                    case "OUT1":
                    case "OUT2":
                        tmp_Text = _form1.Convert_disit_to_Text(99, _form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output, 3);
                        tmp_Text = tmp_Text + "[" + Properties.Resources.id__Percent + "]";
                        break;
                    case "Posi":
                        tmp_Text = _form1.Convert_disit_to_Text(99, _form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output, 2);
                        tmp_Text = tmp_Text + "[" + Properties.Resources.id__Percent + "]";
                        break;
                }
                Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
            }
            else
            {
                Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
            }

            //■HB／HL
            Ref_Pos_X = 440; Ref_Pos_Y = 275; Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y;
            // HB/HL section at (440, 275), below the analog outputs. Its four rows HBA, HLA, HBM
            // and HB fall at y = 300, 325, 350 and 375.
            Draw_Text("" + Properties.Resources.id__Bullet_Mark + Properties.Resources.id_cs08_HB_HL_Alarm, Pos_X, Pos_Y, 100, e, 1);
            _form1.dummy_txt = "■HB／HL";
            Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y + 25;
            Draw_Text("HBA", Pos_X, Pos_Y, 0, e, 1);
            // HBA is printed only when product code segment 3 is exactly "31" or "32". A stored
            // value of 0 prints OFF; any other value is formatted with selector 99 and third
            // argument 3, then suffixed with [A].
            if (_form1.cs01_ComboBox_Text_ProductCode[3] == "31" || _form1.cs01_ComboBox_Text_ProductCode[3] == "32")
            {
                if (_form1.cs08_TextBox_Value_HB_Alarm == 0)
                {
                    tmp_Text = "OFF";
                }
                else
                {
                    tmp_Text = _form1.Convert_disit_to_Text(99, _form1.cs08_TextBox_Value_HB_Alarm, 3) + "[A]";
                }
            }
            else
            {
                tmp_Text = "---";
            }
            Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 25;
            Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
            Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y + 50;
            Draw_Text("HLA", Pos_X, Pos_Y, 0, e, 1);
            // The HLA row is gated the same way as HBA. Its OFF test and the displayed current
            // both come from the HL alarm value.
            if (_form1.cs01_ComboBox_Text_ProductCode[3] == "31" || _form1.cs01_ComboBox_Text_ProductCode[3] == "32")
            {
                if (_form1.cs08_TextBox_Value_HL_Alarm == 0)
                {
                    tmp_Text = "OFF";
                }
                else
                {
                    tmp_Text = _form1.Convert_disit_to_Text(99, _form1.cs08_TextBox_Value_HL_Alarm, 3) + "[A]";
                }
            }
            else
            {
                tmp_Text = "---";
            }
            Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 50;
            Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
            Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y + 75;
            Draw_Text("HBM", Pos_X, Pos_Y, 0, e, 1);
            if (_form1.cs01_ComboBox_Text_ProductCode[3] == "31" || _form1.cs01_ComboBox_Text_ProductCode[3] == "32")
            {
                // HB mode index 0 prints Lock and 1 prints Real, again only under the segment-3
                // check.
                switch (_form1.cs08_ComboBox_SelectIndex_HB_Mode)
                {
                    case 0:
                        tmp_Text = "Lock";
                        break;
                    case 1:
                        tmp_Text = "Real";
                        break;
                }
            }
            else
            {
                tmp_Text = "---";
            }
            Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 75;
            Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
            Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y + 100;
            Draw_Text("HB", Pos_X, Pos_Y, 0, e, 1);
            // The HB row needs both a nonzero cs08_Check_HB_Y_P_Status_Value and the segment-3
            // check. Output number index 0 prints OUT1 and 1 prints OUT2; failing either condition
            // prints '---'.
            if (_form1.cs08_Check_HB_Y_P_Status_Value != 0 && (_form1.cs01_ComboBox_Text_ProductCode[3] == "31" || _form1.cs01_ComboBox_Text_ProductCode[3] == "32"))
            {
                switch (_form1.cs08_ComboBox_SelectIndex_Select_Output_Number)
                {
                    case 0:
                        tmp_Text = "OUT1";
                        break;
                    case 1:
                        tmp_Text = "OUT2";
                        break;
                }
            }
            else
            {
                tmp_Text = "---";
            }
            Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 100;
            Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);

            //通信設定
            Ref_Pos_X = 90; Ref_Pos_Y = 450; Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y;
            // Communication section at (90, 450), below the DI table. The MEM row at y = 475 is
            // printed for every product type, with index 0, 1 and 2 mapped to EEP, RAM and R_E.
            Draw_Text("" + Properties.Resources.id__Bullet_Mark + Properties.Resources.id_cs08_Comm_Setting, Pos_X, Pos_Y, 100, e, 1);
            _form1.dummy_txt = "■通信設定";
            Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y + 25;
            Draw_Text("MEM", Pos_X, Pos_Y, 0, e, 1);
            switch (_form1.cs08_ComboBox_SelectIndex_COM_Memory_Mode)
            {
                case 0:
                    tmp_Text = "EEP";
                    break;
                case 1:
                    tmp_Text = "RAM";
                    break;
                case 2:
                    tmp_Text = "R_E";
                    break;
            }
            Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 25;
            Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
            // Product types 2, 3 and 7 redraw the section heading at the same origin and add a
            // CMOD KIND row at y = 500, where index 0 prints COM1 and 1 prints COM2. Other types
            // get only the MEM row.
            switch (_form1.cs51_ProductType_Value)
            {
                case 2:
                case 3:
                case 7:
                    Ref_Pos_X = 90; Ref_Pos_Y = 450; Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y;
                    Draw_Text("" + Properties.Resources.id__Bullet_Mark + Properties.Resources.id_cs08_Comm_Setting, Pos_X, Pos_Y, 100, e, 1);
                    _form1.dummy_txt = "■通信設定";
                    Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y + 50;
                    Draw_Text("CMOD KIND", Pos_X, Pos_Y, 0, e, 1);
                    switch (_form1.cs08_ComboBox_SelectIndex_Kind_of_COM_Mode)
                    {
                        case 0:
                            tmp_Text = "COM1";
                            break;
                        case 1:
                            tmp_Text = "COM2";
                            break;
                    }
                    Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 50;
                    Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
                    break;
            }
            // The RUN/RST DI mode section at (440, 450) is printed only for product types 3 and 7,
            // which also get CMOD KIND. It has CH1/CH2 headers at y = 475 and the RUN/RST row at y
            // = 500.
            switch (_form1.cs51_ProductType_Value)
            {
                case 3:             
                case 7:
                    //RUN/RST DIモード
                    Ref_Pos_X = 440; Ref_Pos_Y = 450; Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y;
                    Draw_Text("" + Properties.Resources.id__Bullet_Mark + Properties.Resources.id_cs08_RUN_RST_DI_Mode, Pos_X, Pos_Y, 0, e, 1);
                    _form1.dummy_txt = "RUN/RST DIモード";
                    Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 25;
                    Draw_Text("CH1", Pos_X, Pos_Y, 0, e, 1);
                    Pos_X = Ref_Pos_X + 205; Pos_Y = Ref_Pos_Y + 25;
                    Draw_Text("CH2", Pos_X, Pos_Y, 0, e, 1);
                    Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y + 50;
                    Draw_Text("RUN/RST", Pos_X, Pos_Y, 0, e, 1);
                    // CH1 always shows its setting: index 0 prints Edge and 1 prints Level.
                    switch (_form1.cs08_RUN_RST[0].ComboBox_SelectIndex_RUN_RST_DI_Mode)
                    {
                        case 0:
                            tmp_Text = "Edge";
                            break;
                        case 1:
                            tmp_Text = "Level";
                            break;
                    }
                    Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 50;
                    Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
                    Pos_X = Ref_Pos_X + 100 + 105; Pos_Y = Ref_Pos_Y + 50;
                    // CH2 shows its setting only when the input selection index is 2 or more;
                    // otherwise it prints '---'. The same >= 2 threshold also opens the second
                    // column in the control output section.
                    if(_form1.cs01_RadioButton_SelectIndex_Input >= 2)
                    {
                        switch (_form1.cs08_RUN_RST[1].ComboBox_SelectIndex_RUN_RST_DI_Mode)
                        {
                            case 0:
                                tmp_Text = "Edge";
                                break;
                            case 1:
                                tmp_Text = "Level";
                                break;
                        }
                        Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
                    }
                    else
                    {
                        Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                    }
                    break;
            }
            
            //調節出力関連
            Ref_Pos_X = 90; Ref_Pos_Y = 600; Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y;
            // Control output section at (90, 600), the lowest block on the left. Product code
            // segment 0 picks the layout: anything other than "MS" prints the OUT1/OUT2 table, and
            // "MS" prints the servo table.
            Draw_Text("CTRL OUTPUT", Pos_X, Pos_Y, 0, e, 0);
            _form1.dummy_txt = "調節出力関連";
            Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y + 50;
            if (_form1.cs01_ComboBox_Text_ProductCode[0] != "MS")
            {
                Draw_Text("" + Properties.Resources.id__Bullet_Mark + "Without SERVO", Pos_X, Pos_Y, 100, e, 1);
                _form1.dummy_txt = "■Without Servo";
                Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 75;
                // OUT1/OUT2 headers sit at y = 675, and the ACT, STBY, ERR, CYC and Rate Limiter
                // rows follow at y = 700 through 800.
                Draw_Text("OUT1", Pos_X, Pos_Y, 0, e, 1);
                Pos_X = Ref_Pos_X + 205; Pos_Y = Ref_Pos_Y + 75;
                Draw_Text("OUT2", Pos_X, Pos_Y, 0, e, 1);
                Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y + 100;
                Draw_Text("ACT", Pos_X, Pos_Y, 100, e, 1);
                // Output characteristic index 0 prints Reverse and 1 prints Direct. OUT1's cell is
                // always printed.
                switch (_form1.cs10_CTRL_OUTPUT[0].ComboBox_SelectIndex_Output_Characteristics)
                {
                    case 0:
                        tmp_Text = "Reverse";
                        break;
                    case 1:
                        tmp_Text = "Direct";
                        break;
                }
                Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 100;
                Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
                // OUT2 cells print when the input index is 2 or more, or when the output selection
                // equals C_2outCtrl. The same test is repeated for STBY, ERR, CYC and Rate
                // Limiter, so the whole second column switches to '---' together.
                if (_form1.cs01_RadioButton_SelectIndex_Input >= 2 || (_form1.cs01_RadioButton_SelectIndex_Input < 2 && _form1.cs01_RadioButton_SelectIndex_Output == C_2outCtrl))
                {
                    switch (_form1.cs10_CTRL_OUTPUT[1].ComboBox_SelectIndex_Output_Characteristics)
                    {
                        case 0:
                            tmp_Text = "Reverse";
                            break;
                        case 1:
                            tmp_Text = "Direct";
                            break;
                    }
                }
                else
                {
                    tmp_Text = "---";
                }
                Pos_X = Ref_Pos_X + 100 + 105; Pos_Y = Ref_Pos_Y + 100;
                Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
                Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y + 125;
                Draw_Text("STBY", Pos_X, Pos_Y, 0, e, 1);
                Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 125;
                // STBY prints the standby preset with selector 99, third argument 3 and a
                // bracketed percent sign.
                Draw_Text(_form1.Convert_disit_to_Text(99, _form1.cs10_CTRL_OUTPUT[0].TextBox_Value_Standby_Preset, 3) + "[" + Properties.Resources.id__Percent + "]", Pos_X, Pos_Y, 100, e, 10);
                Pos_X = Ref_Pos_X + 100 + 105; Pos_Y = Ref_Pos_Y + 125;
                if (_form1.cs01_RadioButton_SelectIndex_Input >= 2 || (_form1.cs01_RadioButton_SelectIndex_Input < 2 && _form1.cs01_RadioButton_SelectIndex_Output == C_2outCtrl))
                {
                    Draw_Text(_form1.Convert_disit_to_Text(99, _form1.cs10_CTRL_OUTPUT[1].TextBox_Value_Standby_Preset, 3) + "[" + Properties.Resources.id__Percent + "]", Pos_X, Pos_Y, 100, e, 10);
                }
                else
                {
                    Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                }
                Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y + 150;
                Draw_Text("ERR", Pos_X, Pos_Y, 0, e, 1);
                Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 150;
                // ERR uses the same formatting as STBY, reading TextBox_Value_Error_Output.
                Draw_Text(_form1.Convert_disit_to_Text(99, _form1.cs10_CTRL_OUTPUT[0].TextBox_Value_Error_Output, 3) + "[" + Properties.Resources.id__Percent + "]", Pos_X, Pos_Y, 100, e, 10);
                Pos_X = Ref_Pos_X + 100 + 105; Pos_Y = Ref_Pos_Y + 150;
                if (_form1.cs01_RadioButton_SelectIndex_Input >= 2 || (_form1.cs01_RadioButton_SelectIndex_Input < 2 && _form1.cs01_RadioButton_SelectIndex_Output == C_2outCtrl))
                {
                    Draw_Text(_form1.Convert_disit_to_Text(99, _form1.cs10_CTRL_OUTPUT[1].TextBox_Value_Error_Output, 3) + "[" + Properties.Resources.id__Percent + "]", Pos_X, Pos_Y, 100, e, 10);
                }
                else
                {
                    Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                }
                Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y + 175;
                Draw_Text("CYC", Pos_X, Pos_Y, 0, e, 1);
                Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 175;
                // OUT1's cycle time depends on product code segment 1: "Y" reads the _Y field, "P"
                // reads the _P field, and any other value prints '---'. Both fields are formatted
                // with third argument 2 and a seconds suffix from resources.
                switch (_form1.cs01_ComboBox_Text_ProductCode[1])
                {
                    case "Y":
                        Draw_Text(_form1.Convert_disit_to_Text(99, _form1.cs10_CTRL_OUTPUT[0].TextBox_Value_Proportional_Cycle_Time_Y, 2) + "[" + Properties.Resources.id__Sec + "]", Pos_X, Pos_Y, 100, e, 10);
                        break;
                    case "P":
                        Draw_Text(_form1.Convert_disit_to_Text(99, _form1.cs10_CTRL_OUTPUT[0].TextBox_Value_Proportional_Cycle_Time_P, 2) + "[" + Properties.Resources.id__Sec + "]", Pos_X, Pos_Y, 100, e, 10);
                        break;
                    default:
                        Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                        break;
                }
                Pos_X = Ref_Pos_X + 100 + 105; Pos_Y = Ref_Pos_Y + 175;
                if (_form1.cs01_RadioButton_SelectIndex_Input >= 2 || (_form1.cs01_RadioButton_SelectIndex_Input < 2 && _form1.cs01_RadioButton_SelectIndex_Output == C_2outCtrl))
                {
                    // OUT2's cycle time keys on segment 2, whose expected values carry a trailing
                    // hyphen ("Y-" and "P-"), and reads the second output's matching field.
                    switch (_form1.cs01_ComboBox_Text_ProductCode[2])
                    {
                        case "Y-":
                            Draw_Text(_form1.Convert_disit_to_Text(99, _form1.cs10_CTRL_OUTPUT[1].TextBox_Value_Proportional_Cycle_Time_Y, 2) + "[" + Properties.Resources.id__Sec + "]", Pos_X, Pos_Y, 100, e, 10);
                            break;
                        case "P-":
                            Draw_Text(_form1.Convert_disit_to_Text(99, _form1.cs10_CTRL_OUTPUT[1].TextBox_Value_Proportional_Cycle_Time_P, 2) + "[" + Properties.Resources.id__Sec + "]", Pos_X, Pos_Y, 100, e, 10);
                            break;
                        default:
                            Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                            break;
                    }
                }
                else
                {
                    Draw_Text("---", Pos_X, Pos_Y, 100, e, 10);
                }
                Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y + 200;
                // A limiter value of 0 prints OFF. Any other value is formatted with selector 99
                // and third argument 3, plus a percent-per-second suffix. The label passes 2 as
                // its last Draw_Text argument here regardless of manual language.
                Draw_Text("Rate Limiter", Pos_X, Pos_Y, 0, e, 2);
                if (_form1.cs10_CTRL_OUTPUT[0].TextBox_Value_Rate_Of_Change_Limiter == 0)
                {
                    tmp_Text = "OFF";
                }
                else
                {
                    tmp_Text = _form1.Convert_disit_to_Text(99, _form1.cs10_CTRL_OUTPUT[0].TextBox_Value_Rate_Of_Change_Limiter, 3) + "[" + Properties.Resources.id__Percent_Per_Sec + "]";
                }
                Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 200;
                Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
                // The second column's limiter follows the same two-output condition and the same
                // OFF-on-zero rule.
                if (_form1.cs01_RadioButton_SelectIndex_Input >= 2 || (_form1.cs01_RadioButton_SelectIndex_Input < 2 && _form1.cs01_RadioButton_SelectIndex_Output == C_2outCtrl))
                {
                    if (_form1.cs10_CTRL_OUTPUT[1].TextBox_Value_Rate_Of_Change_Limiter == 0)
                    {
                        tmp_Text = "OFF";
                    }
                    else
                    {
                        tmp_Text = _form1.Convert_disit_to_Text(99, _form1.cs10_CTRL_OUTPUT[1].TextBox_Value_Rate_Of_Change_Limiter, 3) + "[" + Properties.Resources.id__Percent_Per_Sec + "]";
                    }
                }
                else
                {
                    tmp_Text = "---";
                }
                Pos_X = Ref_Pos_X + 100 + 105; Pos_Y = Ref_Pos_Y + 200;
                Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
            }
            else
            {
                // Servo layout, under the heading at y = 650. SERVO FB sits at y = 675 (index 0
                // OFF, 1 ON), and the SERVO DB dead band, in percent with third argument 3, sits
                // at y = 700.
                Draw_Text("" + Properties.Resources.id__Bullet_Mark + "With SERVO", Pos_X, Pos_Y, 100, e, 1);
                _form1.dummy_txt = "■With Servo";
                Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y + 75;
                Draw_Text("SERVO FB", Pos_X, Pos_Y, 100, e, 1);
                switch (_form1.cs09_ComboBox_SelectIndex_Servo_FB_POT)
                {
                    case 0:
                        tmp_Text = "OFF";
                        break;
                    case 1:
                        tmp_Text = "ON";
                        break;
                }
                Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 75;
                Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
                Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y + 100;
                Draw_Text("SERVO DB", Pos_X, Pos_Y, 0, e, 1);
                Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 100;
                Draw_Text(_form1.Convert_disit_to_Text(99, _form1.cs09_TextBox_Value_Servo_Dead_Band, 3) + "[" + Properties.Resources.id__Percent + "]", Pos_X, Pos_Y, 100, e, 10);
                // With feedback index 0, SERVO TIME (y = 725) and SERVO BOOT (y = 750) are added.
                // With index 1 those rows stay empty, and the preset table on the right is drawn
                // instead.
                if (_form1.cs09_ComboBox_SelectIndex_Servo_FB_POT == 0)
                {
                    Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y + 125;
                    // The label's last Draw_Text argument follows the manual language: ENG and JPN
                    // pass 2, and CHS passes 1. Any other language value skips the label, but the
                    // value beside it is still printed.
                    switch (_form1.Manual_Search_Keyword_Text)
                    {
                        case "ENG":
                        case "JPN":
                            Draw_Text("SERVO TIME", Pos_X, Pos_Y, 0, e, 2);
                            break;
                        case "CHS":
                            Draw_Text("SERVO TIME", Pos_X, Pos_Y, 0, e, 1);
                            break;
                    }
                    Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 125;
                    Draw_Text(_form1.Convert_disit_to_Text(99, _form1.cs09_TextBox_Value_Servo_Motor_Operating_Time, 2) + "[" + Properties.Resources.id__Sec + "]", Pos_X, Pos_Y, 100, e, 10);
                    Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y + 150;
                    switch (_form1.Manual_Search_Keyword_Text)
                    {
                        case "ENG":
                        case "JPN":
                            Draw_Text("SERVO BOOT", Pos_X, Pos_Y, 100, e, 2);
                            break;
                        case "CHS":
                            Draw_Text("SERVO BOOT", Pos_X, Pos_Y, 100, e, 1);
                            break;
                    }
                    // Boot index 0, 1 and 2 print Stop, Close and Open.
                    switch (_form1.cs09_ComboBox_Selectindex_Servo_Boot)
                    {
                        case 0:
                            tmp_Text = "Stop";
                            break;
                        case 1:
                            tmp_Text = "Close";
                            break;
                        case 2:
                            tmp_Text = "Open";
                            break;
                    }
                    Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 150;
                    Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
                }
                // The OUT1 header (y = 800) and the ACT row (y = 825) are printed for either
                // feedback setting; ACT reads the servo-specific characteristic index.
                Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 200;
                Draw_Text("OUT1", Pos_X, Pos_Y, 0, e, 1);
                Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y + 225;
                Draw_Text("ACT", Pos_X, Pos_Y, 100, e, 1);
                switch (_form1.cs10_ComboBox_SelectIndex_Servo_Output_Characteristics)
                {
                    case 0:
                        tmp_Text = "Reverse";
                        break;
                    case 1:
                        tmp_Text = "Direct";
                        break;
                }
                Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 225;
                Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
                // The choices for STBY (y = 850) and ERR (y = 875) depend on feedback. Index 0
                // reads the _FB_off fields and offers Stop/Close/Open. Index 1 reads the _FB_on
                // fields, offers Stop or Preset1 to Preset7 (the same seven numbers as the P1 to
                // P7 table), and adds a POT.ERR row at y = 900.
                switch (_form1.cs09_ComboBox_SelectIndex_Servo_FB_POT)
                {
                    case 0:
                        Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y + 250;
                        Draw_Text("STBY", Pos_X, Pos_Y, 0, e, 1);
                        switch (_form1.cs10_ComboBox_SelectIndex_Servo_Standby_Preset_FB_off)
                        {
                            case 0:
                                tmp_Text = "Stop";
                                break;
                            case 1:
                                tmp_Text = "Close";
                                break;
                            case 2:
                                tmp_Text = "Open";
                                break;
                        }
                        Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 250;
                        Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
                        Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y + 275;
                        Draw_Text("ERR", Pos_X, Pos_Y, 0, e, 1);
                        switch (_form1.cs10_ComboBox_SelectIndex_Servo_Error_Output_FB_off)
                        {
                            case 0:
                                tmp_Text = "Stop";
                                break;
                            case 1:
                                tmp_Text = "Close";
                                break;
                            case 2:
                                tmp_Text = "Open";
                                break;
                        }
                        Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 275;
                        Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
                        break;
                    case 1:
                        Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y + 250;
                        Draw_Text("STBY", Pos_X, Pos_Y, 0, e, 1);
                        switch (_form1.cs10_ComboBox_SelectIndex_Servo_Standby_Preset_FB_on)
                        {
                            case 0:
                                tmp_Text = "Stop";
                                break;
                            case 1:
                                tmp_Text = "Preset1";
                                break;
                            case 2:
                                tmp_Text = "Preset2";
                                break;
                            case 3:
                                tmp_Text = "Preset3";
                                break;
                            case 4:
                                tmp_Text = "Preset4";
                                break;
                            case 5:
                                tmp_Text = "Preset5";
                                break;
                            case 6:
                                tmp_Text = "Preset6";
                                break;
                            case 7:
                                tmp_Text = "Preset7";
                                break;
                        }
                        Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 250;
                        Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
                        Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y + 275;
                        Draw_Text("ERR", Pos_X, Pos_Y, 0, e, 1);
                        switch (_form1.cs10_ComboBox_SelectIndex_Servo_Error_Output_FB_on)
                        {
                            case 0:
                                tmp_Text = "Stop";
                                break;
                            case 1:
                                tmp_Text = "Preset1";
                                break;
                            case 2:
                                tmp_Text = "Preset2";
                                break;
                            case 3:
                                tmp_Text = "Preset3";
                                break;
                            case 4:
                                tmp_Text = "Preset4";
                                break;
                            case 5:
                                tmp_Text = "Preset5";
                                break;
                            case 6:
                                tmp_Text = "Preset6";
                                break;
                            case 7:
                                tmp_Text = "Preset7";
                                break;
                        }
                        Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 275;
                        Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
                        Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y + 300;
                        Draw_Text("POT.ERR", Pos_X, Pos_Y, 0, e, 1);
                        // POT.ERR index 0, 1 and 2 print Stop, Close and Open; this row exists
                        // only with feedback on.
                        switch (_form1.cs10_ComboBox_SelectIndex_Servo_POT_ERR)
                        {
                            case 0:
                                tmp_Text = "Stop";
                                break;
                            case 1:
                                tmp_Text = "Close";
                                break;
                            case 2:
                                tmp_Text = "Open";
                                break;
                        }
                        Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 300;
                        Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
                        break;
                }
                // Rate Limiter sits at y = 925, below the POT.ERR slot, so it lands in the same
                // place for both feedback settings. Its label passes 1 for ENG/JPN and 2 for CHS,
                // the reverse of the SERVO TIME and SERVO BOOT labels.
                Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y + 325;
                switch (_form1.Manual_Search_Keyword_Text)
                {
                    case "ENG":
                    case "JPN":
                        Draw_Text("Rate Limiter", Pos_X, Pos_Y, 0, e, 1);
                        break;
                    case "CHS":
                        Draw_Text("Rate Limiter", Pos_X, Pos_Y, 0, e, 2);
                        break;
                }
                // This reads the first control output's limiter, the same field used by the
                // non-servo OUT1 column. Zero prints OFF.
                if (_form1.cs10_CTRL_OUTPUT[0].TextBox_Value_Rate_Of_Change_Limiter == 0)
                {
                    tmp_Text = "OFF";
                }
                else
                {
                    tmp_Text = _form1.Convert_disit_to_Text(99, _form1.cs10_CTRL_OUTPUT[0].TextBox_Value_Rate_Of_Change_Limiter, 3);
                    tmp_Text = tmp_Text + "[" + Properties.Resources.id__Percent_Per_Sec + "]";
                }
                Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 325;
                Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, 10);
                // Only with feedback index 1 is the servo preset table drawn at (440, 650). It has
                // a Value header at y = 675 and seven rows, P1 to P7, from y = 700 (i = 0) to y =
                // 850 (i = 6).
                if (_form1.cs09_ComboBox_SelectIndex_Servo_FB_POT == 1)
                {
                    //■SERVO Preset
                    Ref_Pos_X = 440; Ref_Pos_Y = 650; Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y;
                    Draw_Text("" + Properties.Resources.id__Bullet_Mark + Properties.Resources.id_cs09_Preset + " (SERVO)", Pos_X, Pos_Y, 100, e, 1);
                    _form1.dummy_txt = "■SERVO Preset";
                    Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 25;
                    Draw_Text("Value", Pos_X, Pos_Y, 0, e, 1);
                    for (int i = 0; i < 7; i++)
                    {
                        Pos_X = Ref_Pos_X; Pos_Y = Ref_Pos_Y + 50 + (25 * i);
                        Draw_Text("" + "P" + (i + 1), Pos_X, Pos_Y, 0, e, 1);
                        Pos_X = Ref_Pos_X + 100; Pos_Y = Ref_Pos_Y + 50 + (25 * i);
                        // Each preset is read from cs09_TextBox_Value_Servo_Preset_Value[i] and
                        // formatted with selector 99 and third argument 2, with no unit appended.
                        Draw_Text(_form1.Convert_disit_to_Text(99, _form1.cs09_TextBox_Value_Servo_Preset_Value[i], 2), Pos_X, Pos_Y, 100, e, 10);
                    }                            
                }                  
            }
        }
    }
}
