/*
 * Fills printed pages with the instrument settings held on _form1, placing every string through
 * Draw_Text on the page passed in the PrintPageEventArgs. The page 05 method lays out several
 * tables in two columns: FIX settings, FIX set points per event and DO, program settings, start
 * pattern and pattern links. It moves between these tables by reusing the shared fields Ref_Pos_X,
 * Ref_Pos_Y, Pos_X, Pos_Y and tmp_Text. Each block sets its reference point, then derives every
 * cell position from it, and assigns tmp_Text before drawing. Pages 06 to 09 each hand a
 * consecutive range of five pattern indices to Program_Pattern_Work, and the last two pages do so
 * only for certain product type values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;


namespace ParameterAssistant
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// Every table on this page follows one grid. The label column sits at Ref_Pos_X, the CH1
        /// value at Ref_Pos_X+100 and the CH2 value at Ref_Pos_X+205 (100+105). Rows are 25 units
        /// apart. The method only reads from _form1 and only writes the shared position fields and
        /// tmp_Text.
        /// </summary>
        private void FP23_Page_05(PrintPageEventArgs e)
        {
            // Tables on this page use one of two column origins, X 90 on the left or X 440 on the
            // right.
            Ref_Pos_X = 90;
            Ref_Pos_Y = 75;
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y;
            Draw_Text("FIX", Pos_X, Pos_Y, 0, e, 0);

            Ref_Pos_X = 90;
            Ref_Pos_Y = 125;
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y;
            Draw_Text(Properties.Resources.id__Bullet_Mark + Properties.Resources.id_cs12_FIX_Settings, Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_10);
            _form1.dummy_txt = "■FIXの設定";

            // These header offsets (+100 and +205) match the value offsets used below, so each
            // value prints under its channel header.
            Pos_X = Ref_Pos_X + 100;
            Pos_Y = Ref_Pos_Y + 25;
            Draw_Text("CH1", Pos_X, Pos_Y, 0, e, Sys_GOTHIC_STANDARD_10);
            Pos_X = Ref_Pos_X + 205;
            Pos_Y = Ref_Pos_Y + 25;
            Draw_Text("CH2", Pos_X, Pos_Y, 0, e, Sys_GOTHIC_STANDARD_10);

            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 50;
            Draw_Text("FIX MODE", Pos_X, Pos_Y, 0, e, Sys_GOTHIC_STANDARD_10);
            // Combo index 0 prints as "OFF(PROG)" and index 1 prints as "ON (FIX)".
            switch(_form1.cs12_Sub_FIX_MODE[CH1].ComboBox_SelectIndex_FIX_Mode)
            {
                case 0x00 : tmp_Text = "OFF(PROG)"; break;
                case 0x01 : tmp_Text = "ON (FIX)"; break;
            };
            Pos_X = Ref_Pos_X + 100;
            Pos_Y = Ref_Pos_Y + 50;
            Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);
            // A CH2 cell is filled only when cs01_RadioButton_SelectIndex_Input is 2 or more;
            // otherwise it shows "---". The same test guards every CH2 cell on this page.
            if(_form1.cs01_RadioButton_SelectIndex_Input >= 2)
            {
                switch(_form1.cs12_Sub_FIX_MODE[CH2].ComboBox_SelectIndex_FIX_Mode)
                {
                    case 0x00 : tmp_Text = "OFF(PROG)"; break;
                    case 0x01 : tmp_Text = "ON (FIX)"; break;
                };
            }
            else
            {
                tmp_Text = "---";
            };
            Pos_X = Ref_Pos_X + 100 + 105;
            Pos_Y = Ref_Pos_Y + 50;
            Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);

            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 75;
            Draw_Text("FIX SV", Pos_X, Pos_Y, 0, e, Sys_GOTHIC_STANDARD_10);
            Pos_X = Ref_Pos_X + 100;
            Pos_Y = Ref_Pos_Y + 75;
            // Convert_disit_to_Text receives the channel index and 0, and that channel's own cs03
            // unit text is appended. The CH2 cell therefore takes its unit from
            // cs03_Sub_UNIT_RANGE[CH2].
            Draw_Text(_form1.Convert_disit_to_Text(CH1, _form1.cs12_Sub_FIX_MODE[CH1].TextBox_Value_Setting_Value, 0 ) + _form1.cs03_Sub_UNIT_RANGE[CH1].Unit_Text_for_Print, Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);
            Pos_X = Ref_Pos_X + 100 + 105;
            Pos_Y = Ref_Pos_Y + 75;
            if(_form1.cs01_RadioButton_SelectIndex_Input >= 2)
            {
                Draw_Text(_form1.Convert_disit_to_Text(CH2, _form1.cs12_Sub_FIX_MODE[CH2].TextBox_Value_Setting_Value, 0 ) + _form1.cs03_Sub_UNIT_RANGE[CH2].Unit_Text_for_Print, Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);
            }
            else
            {
                Draw_Text("---", Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);
            };

            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 100;
            Draw_Text("FIX PID", Pos_X, Pos_Y, 0, e, Sys_GOTHIC_STANDARD_10);
            // The PID is stored as a zero-based combo index and printed one-based, so index 0
            // prints as "1".
            tmp_Text = (_form1.cs12_Sub_FIX_MODE[CH1].ComboBox_SelectIndex_PID + 1).ToString();
            Pos_X = Ref_Pos_X + 100;
            Pos_Y = Ref_Pos_Y + 100;
            Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);
            if(_form1.cs01_RadioButton_SelectIndex_Input >= 2)
            {
                tmp_Text = (_form1.cs12_Sub_FIX_MODE[CH2].ComboBox_SelectIndex_PID + 1).ToString();
            }
            else
            {
                tmp_Text = "---";
            };
            Pos_X = Ref_Pos_X + 100 + 105;
            Pos_Y = Ref_Pos_Y + 100;
            Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);

            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 125;
            Draw_Text("FIX MOVE", Pos_X, Pos_Y, 0, e, Sys_GOTHIC_STANDARD_10);
            // Three transition indices are mapped: 0 to EXE, 1 to EXE/STBY and 2 to EXE/TRCK.
            switch(_form1.cs12_Sub_FIX_MODE[CH1].ComboBox_SelectIndex_Mode_Transition)
            {
                case 0x00 : tmp_Text = "EXE"; break;
                case 0x01 : tmp_Text = "EXE/STBY"; break;
                case 0x02 : tmp_Text = "EXE/TRCK"; break;
            };
            Pos_X = Ref_Pos_X + 100;
            Pos_Y = Ref_Pos_Y + 125;
            Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);
            if(_form1.cs01_RadioButton_SelectIndex_Input >= 2)
            {
                switch(_form1.cs12_Sub_FIX_MODE[CH2].ComboBox_SelectIndex_Mode_Transition)
                {
                    case 0x00 : tmp_Text = "EXE"; break;
                    case 0x01 : tmp_Text = "EXE/STBY"; break;
                    case 0x02 : tmp_Text = "EXE/TRCK"; break;
                };
            }
            else
            {
                tmp_Text = "---";
            };
            Pos_X = Ref_Pos_X + 100 + 105;
            Pos_Y = Ref_Pos_Y + 125;
            Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);

            // The set point table starts at (440,125), on the same baseline as the FIX settings
            // table on the left.
            Ref_Pos_X = 440;
            Ref_Pos_Y = 125;
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y;
            // Replace applies only to the resource text, not to the bullet mark in front of it. It
            // strips every "[" before the heading is drawn.
            Draw_Text(Properties.Resources.id__Bullet_Mark + Properties.Resources.id_cs12_EV_DO_Operation_Point.Replace("[",""), Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_10);
            _form1.dummy_txt = "■FIX Set Point";

            Pos_X = Ref_Pos_X + 100;
            Pos_Y = Ref_Pos_Y + 25;
            Draw_Text("CH1", Pos_X, Pos_Y, 0, e, Sys_GOTHIC_STANDARD_10);
            Pos_X = Ref_Pos_X + 205;
            Pos_Y = Ref_Pos_Y + 25;
            Draw_Text("CH2", Pos_X, Pos_Y, 0, e, Sys_GOTHIC_STANDARD_10);
            // 0x04+0x0C gives 16 rows. Rows i=0..2 are labelled EV1..EV3, and rows i=3..15 are
            // labelled DO1..DO13 because the number is i-2. Row Y is 175+25*i, so the last row
            // lands at 550.
            for(int i = 0x00; i < 0x04 + 0x0C ; i++)
            {
                if(i < 0x03)
                {
                    tmp_Text = "EV" + (i + 0x01).ToString();
                }
                else
                {
                    tmp_Text = "DO" + (i - 0x02).ToString();
                };
                Pos_X = Ref_Pos_X;
                Pos_Y = Ref_Pos_Y + 50 + i*0x19;
                Draw_Text(tmp_Text, Pos_X, Pos_Y, 0, e, Sys_GOTHIC_STANDARD_10);
            };

            // For each of the 16 rows and each channel column j, the entry's operation mode text
            // selects the format. A value appears only in the column whose index equals the
            // entry's ComboBox_SelectIndex_Channel, so at most one column per row holds a number
            // and the other shows "---".
            for(int i  = 0x00; i < 0x04 + 0x0C; i++)
            {
                for(int j = 0x00; j < 0x02; j++)
                {
                    switch(_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode)
                    {
                        // Deviation and PV modes format the stored value with channel j and 0,
                        // then append channel j's unit text.
                        case "DEV Hi" :
                        case "DEV Low" :
                        case "DEV Out" :
                        case "DEV In" :
                        case "PV Hi" :
                        case "PV Low" :
                            if(_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel == j)
                            {
                                tmp_Text = _form1.Convert_disit_to_Text( j, _form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[i], 0) ;
                                tmp_Text += _form1.cs03_Sub_UNIT_RANGE[j].Unit_Text_for_Print;
                            }
                            else
                            {
                                tmp_Text = "---";
                            };
                            break;

                        // Posi.H and Posi.L pass 99 and 2 instead, and add the percent resource in
                        // brackets in place of a channel unit.
                        case "Posi.H" :
                        case "Posi.L" :
                            if(_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel == j)
                            {
                                tmp_Text = _form1.Convert_disit_to_Text( 99, _form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[i], 2) ;
                                tmp_Text += "[" + Properties.Resources.id__Percent + "]";
                            }
                            else
                            {
                                tmp_Text = "---";
                            };
                            break;
                        // Any operation mode text not listed above leaves both columns of that row
                        // as "---".
                        default :
                            tmp_Text = "---";
                            break;
                    }
                    // X is 540 for j=0 and 645 for j=1. Y uses the same formula as the label loop,
                    // so each value aligns with its EV/DO label.
                    Pos_X = Ref_Pos_X + 100 + j * 105;
                    Pos_Y = Ref_Pos_Y + 50 + i*0x19;
                    Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);
                };
            };

            // The program block starts at (90,375) below the FIX table. The title is at Ref_Pos_Y,
            // the subheading at +50, the channel headers at +75, and data rows run from +100 in
            // steps of 25.
            Ref_Pos_X = 90;
            Ref_Pos_Y = 375;
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y;
            Draw_Text("PROGRAM", Pos_X, Pos_Y, 0, e, 0);
            _form1.dummy_txt = "PROGRAM関連";

            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 50;
            Draw_Text(Properties.Resources.id__Bullet_Mark + Properties.Resources.id_cs14_PRG_Setting, Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_10);
            _form1.dummy_txt = "■Program Settings, etc.";

            Pos_X = Ref_Pos_X + 100;
            Pos_Y = Ref_Pos_Y + 75;
            Draw_Text("CH1", Pos_X, Pos_Y, 0, e, Sys_GOTHIC_STANDARD_10);
            Pos_X = Ref_Pos_X + 205;
            Pos_Y = Ref_Pos_Y + 75;
            Draw_Text("CH2", Pos_X, Pos_Y, 0, e, Sys_GOTHIC_STANDARD_10);

            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 100;
            Draw_Text("CH PTN", Pos_X, Pos_Y, 0, e, Sys_GOTHIC_STANDARD_10);
            Pos_X = Ref_Pos_X + 100;
            Pos_Y = Ref_Pos_Y + 100;
            // The pattern count is printed as the raw combo index, with no +1 as used for PID and
            // start pattern.
            Draw_Text(_form1.cs14_Sub_CH[CH1].ComboBox_SelectIndex_Number_Of_Pattern.ToString(), Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);
            Pos_X = Ref_Pos_X + 100 + 105;
            Pos_Y = Ref_Pos_Y + 100;
            if(_form1.cs01_RadioButton_SelectIndex_Input >= 2)
            {
                Draw_Text(_form1.cs14_Sub_CH[CH2].ComboBox_SelectIndex_Number_Of_Pattern.ToString(), Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);
            }
            else
            {
                Draw_Text("---", Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);
            };

            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 125;
            Draw_Text("Time Unit", Pos_X, Pos_Y, 0, e, Sys_GOTHIC_STANDARD_10);
            // Index 0 prints "H/M" and index 1 prints "M/S".
            switch(_form1.cs14_Sub_CH[CH1].ComboBox_SelectIndex_Time_Unit)
            {
                case 0x00 : tmp_Text = "H/M"; break;
                case 0x01 : tmp_Text = "M/S"; break;
            };
            Pos_X = Ref_Pos_X + 100;
            Pos_Y = Ref_Pos_Y + 125;
            Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);
            if(_form1.cs01_RadioButton_SelectIndex_Input >= 2)
            {
                switch(_form1.cs14_Sub_CH[CH2].ComboBox_SelectIndex_Time_Unit)
                {
                    case 0x00 : tmp_Text = "H/M"; break;
                    case 0x01 : tmp_Text = "M/S"; break;
                };
            }
            else
            {
                tmp_Text = "---";
            };
            Pos_X = Ref_Pos_X + 100 + 105;
            Pos_Y = Ref_Pos_Y + 125;
            Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);

            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 150;
            Draw_Text("PRG. Wait", Pos_X, Pos_Y, 0, e, Sys_GOTHIC_STANDARD_10);
            Pos_X = Ref_Pos_X + 100;
            Pos_Y = Ref_Pos_Y + 150;
            // The delay time is zero-padded to four digits, so 130 becomes "0130". The text is
            // then built from the Get_SubString pieces at offsets 0 and 2, with a colon between
            // them. The padded string is produced twice, once for each piece.
            tmp_Text = _form1.Get_SubString( _form1.cs14_Sub_CH[CH1].TextBox_Value_Delay_Time.ToString("0000"), 0, 2);
            tmp_Text += ":";
            tmp_Text += _form1.Get_SubString( _form1.cs14_Sub_CH[CH1].TextBox_Value_Delay_Time.ToString("0000"), 2, 2);
            Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);
            if(_form1.cs01_RadioButton_SelectIndex_Input >= 2)
            {
                tmp_Text = _form1.Get_SubString( _form1.cs14_Sub_CH[CH2].TextBox_Value_Delay_Time.ToString("0000"), 0, 2);
                tmp_Text += ":";
                tmp_Text += _form1.Get_SubString( _form1.cs14_Sub_CH[CH2].TextBox_Value_Delay_Time.ToString("0000"), 2, 2);
            }
            else
            {
                tmp_Text = "---";
            };
            Pos_X = Ref_Pos_X + 100 + 105;
            Pos_Y = Ref_Pos_Y + 150;
            Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);

            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 175;
            Draw_Text("SO Mode", Pos_X, Pos_Y, 0, e, Sys_GOTHIC_STANDARD_10);
            // Input error modes are mapped: 0 to HOLD, 1 to RUN and 2 to RESET.
            switch(_form1.cs14_Sub_CH[CH1].ComboBox_SelectIndex_Input_Error_Mode)
            {
                case 0x00 : tmp_Text = "HOLD"; break;
                case 0x01 : tmp_Text = "RUN"; break;
                case 0x02 : tmp_Text = "RESET"; break;
            };
            Pos_X = Ref_Pos_X + 100;
            Pos_Y = Ref_Pos_Y + 175;
            Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08); 
            if(_form1.cs01_RadioButton_SelectIndex_Input >= 2)
            {
                switch(_form1.cs14_Sub_CH[CH2].ComboBox_SelectIndex_Input_Error_Mode)
                {
                    case 0x00 : tmp_Text = "HOLD"; break;
                    case 0x01 : tmp_Text = "RUN"; break;
                    case 0x02 : tmp_Text = "RESET"; break;
                };
            }
            else
            {
                tmp_Text = "---";
            };
            Pos_X = Ref_Pos_X + 100 + 105;
            Pos_Y = Ref_Pos_Y + 175;
            Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08); 

            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 200;
            Draw_Text("POWER ON", Pos_X, Pos_Y, 0, e, Sys_GOTHIC_STANDARD_10);
            // Power-on index 0 prints RESET and index 1 prints CONTINUE.
            switch(_form1.cs14_Sub_CH[CH1].ComboBox_SelectIndex_Power_Failure_Compensation)
            {
                case 0x00 : tmp_Text = "RESET"; break;
                case 0x01 : tmp_Text = "CONTINUE"; break;
            }; 
            Pos_X = Ref_Pos_X + 100;
            Pos_Y = Ref_Pos_Y + 200;
            Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08); 
            if(_form1.cs01_RadioButton_SelectIndex_Input >= 2)
            {
                switch(_form1.cs14_Sub_CH[CH2].ComboBox_SelectIndex_Power_Failure_Compensation)
                {
                    case 0x00 : tmp_Text = "RESET"; break;
                    case 0x01 : tmp_Text = "CONTINUE"; break;
                }; 
            }
            else
            {
                tmp_Text = "---";
            };
            Pos_X = Ref_Pos_X + 100 + 105;
            Pos_Y = Ref_Pos_Y + 200;
            Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08); 

            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 225;
            Draw_Text("ADV Mode", Pos_X, Pos_Y, 0, e, Sys_GOTHIC_STANDARD_10);
            switch(_form1.cs14_Sub_CH[CH1].ComboBox_SelectIndex_Advance_Mode)
            {
                case 0x00 : tmp_Text = "Step"; break;
                case 0x01 : tmp_Text = "Time"; break;
            };
            Pos_X = Ref_Pos_X + 100;
            Pos_Y = Ref_Pos_Y + 225;
            Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);
            if(_form1.cs01_RadioButton_SelectIndex_Input >= 2)
            {
                switch(_form1.cs14_Sub_CH[CH2].ComboBox_SelectIndex_Advance_Mode)
                {
                    case 0x00 : tmp_Text = "Step"; break;
                    case 0x01 : tmp_Text = "Time"; break;
                };
            }
            else
            {
                tmp_Text = "---"; 
            };
            Pos_X = Ref_Pos_X + 100 + 105;
            Pos_Y = Ref_Pos_Y + 225;
            Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);

            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 250;
            Draw_Text("ADV Time", Pos_X, Pos_Y, 0, e, Sys_GOTHIC_STANDARD_10);
            Pos_X = Ref_Pos_X + 100;
            Pos_Y = Ref_Pos_Y + 250;
            // The advance time is formatted the same way as PRG. Wait: padded to four digits and
            // split with a colon.
            tmp_Text = _form1.Get_SubString( _form1.cs14_Sub_CH[CH1].TextBox_Value_Advance_Time.ToString("0000"), 0, 2);
            tmp_Text += ":";
            tmp_Text += _form1.Get_SubString( _form1.cs14_Sub_CH[CH1].TextBox_Value_Advance_Time.ToString("0000"), 2, 2);
            Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);
            if(_form1.cs01_RadioButton_SelectIndex_Input >= 2)
            {
                tmp_Text = _form1.Get_SubString( _form1.cs14_Sub_CH[CH2].TextBox_Value_Advance_Time.ToString("0000"), 0, 2);
                tmp_Text += ":";
                tmp_Text += _form1.Get_SubString( _form1.cs14_Sub_CH[CH2].TextBox_Value_Advance_Time.ToString("0000"), 2, 2);
            }
            else
            {
                tmp_Text = "---"; 
            };
            Pos_X = Ref_Pos_X + 100 + 105;
            Pos_Y = Ref_Pos_Y + 250;
            Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);

            // The PEND FIX row is drawn only when cs51_ProductType_Value is 0x03 or 0x07. It sits
            // at Y 375+275 = 650. For any other value the program table ends at the ADV Time row.
            switch(_form1.cs51_ProductType_Value)
            {
                case 0x03 :
                case 0x07 : 
                    Pos_X = Ref_Pos_X;
                    Pos_Y = Ref_Pos_Y + 275;
                    Draw_Text("PEND FIX", Pos_X, Pos_Y, 0, e, Sys_GOTHIC_STANDARD_10);
                    switch(_form1.cs14_Sub_CH[CH1].ComboBox_SelectIndex_FIX_Control_Switch_Setting)
                    {
                        case 0x00 : tmp_Text = "OFF";  break;
                        case 0x01 : tmp_Text = "ON";  break;
                    };
                    Pos_X = Ref_Pos_X + 100;
                    Pos_Y = Ref_Pos_Y + 275;
                    Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);
                    Pos_X = Ref_Pos_X + 100 + 105;
                    Pos_Y = Ref_Pos_Y + 275;
                    if(_form1.cs01_RadioButton_SelectIndex_Input >= 2)
                    {
                        switch(_form1.cs14_Sub_CH[CH2].ComboBox_SelectIndex_FIX_Control_Switch_Setting)
                        {
                            case 0x00 : tmp_Text = "OFF";  break;
                            case 0x01 : tmp_Text = "ON";  break;
                        };
                        Draw_Text(tmp_Text, Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);
                    }
                    else
                    {
                        Draw_Text("---", Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);
                    };
                    break;
            };

            // The CTRL_EXE block starts at (440,600) and uses a literal heading instead of a
            // resource string.
            Ref_Pos_X = 440;
            Ref_Pos_Y = 600;
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y;
            Draw_Text(Properties.Resources.id__Bullet_Mark + "CTRL_EXE", Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_10);

            Pos_X = Ref_Pos_X + 100;
            Pos_Y = Ref_Pos_Y + 25;
            Draw_Text("CH1", Pos_X, Pos_Y, 0, e, Sys_GOTHIC_STANDARD_10);
            Pos_X = Ref_Pos_X + 205;
            Pos_Y = Ref_Pos_Y + 25;
            Draw_Text("CH2", Pos_X, Pos_Y, 0, e, Sys_GOTHIC_STANDARD_10);

            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 50;
            Draw_Text("Start PTN", Pos_X, Pos_Y, 0, e, Sys_GOTHIC_STANDARD_10);
            Pos_X = Ref_Pos_X + 100;
            Pos_Y = Ref_Pos_Y + 50;
            // The start pattern is stored zero-based and printed one-based, so index 0 prints as
            // "1".
            Draw_Text((_form1.cs14_Sub_CH[CH1].ComboBox_SelectIndex_Start_Pattern + 1).ToString(), Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);
            Pos_X = Ref_Pos_X + 100 + 105;
            Pos_Y = Ref_Pos_Y + 50;
            if(_form1.cs01_RadioButton_SelectIndex_Input >= 2)
            {
                Draw_Text((_form1.cs14_Sub_CH[CH2].ComboBox_SelectIndex_Start_Pattern + 1).ToString(), Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);
            }
            else
            {
                Draw_Text("---", Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);
            };

            // The pattern link heading is drawn at Ref_Pos_Y+50 = 700, not at Ref_Pos_Y itself.
            // The channel headers follow at 725 and PTN Reps at 750.
            Ref_Pos_X = 90;
            Ref_Pos_Y = 650;
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 50;
            Draw_Text(Properties.Resources.id__Bullet_Mark + Properties.Resources.id_cs14_PTN_Link, Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_10);
            _form1.dummy_txt = "■Pattern Link";

            Pos_X = Ref_Pos_X + 100;
            Pos_Y = Ref_Pos_Y + 75;
            Draw_Text("CH1", Pos_X, Pos_Y, 0, e, Sys_GOTHIC_STANDARD_10);
            Pos_X = Ref_Pos_X + 205;
            Pos_Y = Ref_Pos_Y + 75;
            Draw_Text("CH2", Pos_X, Pos_Y, 0, e, Sys_GOTHIC_STANDARD_10);
            Pos_X = Ref_Pos_X;
            Pos_Y = Ref_Pos_Y + 100;
            Draw_Text("PTN Reps", Pos_X, Pos_Y, 0, e, Sys_GOTHIC_STANDARD_10);
            Pos_X = Ref_Pos_X + 100;
            Pos_Y = Ref_Pos_Y + 100;
            // Element 0 of TextBox_Value_Pattern is printed as the repetition count. Elements 1
            // onward fill the link tables below. These values are formatted with 99 and 2 rather
            // than a channel index.
            Draw_Text(_form1.Convert_disit_to_Text( 99, _form1.cs14_Sub_CH[CH1].TextBox_Value_Pattern[0x00], 2), Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);
            Pos_X = Ref_Pos_X + 100 + 105;
            Pos_Y = Ref_Pos_Y + 100;
            if(_form1.cs01_RadioButton_SelectIndex_Input >= 2)
            {
                Draw_Text(_form1.Convert_disit_to_Text( 99, _form1.cs14_Sub_CH[CH2].TextBox_Value_Pattern[0x00], 2), Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);
            }
            else
            {
                Draw_Text("---", Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);
            };

            // The left link table starts at (90,750). Its rows run from Y 800 to 1025 and are
            // labelled 1 to 10.
            Ref_Pos_X = 90;
            Ref_Pos_Y = 750;
            for(int i = 0x00; i < 0x0A; i++)
            {
                Pos_X = Ref_Pos_X;
                Pos_Y = Ref_Pos_Y + 50 + i*0x19;
                Draw_Text((i+0x01).ToString(), Pos_X, Pos_Y, 0, e, Sys_GOTHIC_STANDARD_10);
            };

            for(int i = 0x00; i < 0x0A; i++)
            {
                Pos_X = Ref_Pos_X + 100;
                Pos_Y = Ref_Pos_Y + 50 + i*0x19;
                // Row i reads element i+1, so label 1 shows element 1 and label 10 shows element
                // 10, skipping the repetition count in element 0.
                Draw_Text(_form1.Convert_disit_to_Text( 99, _form1.cs14_Sub_CH[CH1].TextBox_Value_Pattern[i+0x01], 2), Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);
            };

            for(int i = 0x00; i < 0x0A; i++)
            {
                Pos_X = Ref_Pos_X + 100 + 105;
                Pos_Y = Ref_Pos_Y + 50 + i*0x19;
                if(_form1.cs01_RadioButton_SelectIndex_Input >= 2)
                {
                    Draw_Text(_form1.Convert_disit_to_Text( 99, _form1.cs14_Sub_CH[CH2].TextBox_Value_Pattern[i+0x01], 2), Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);
                }
                else
                {
                    Draw_Text("---", Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);
                };
            };

            // Only Ref_Pos_X is moved. Ref_Pos_Y stays at 750, so the right table's headers (775)
            // and rows line up with the left table.
            Ref_Pos_X = 440;
            Pos_X = Ref_Pos_X + 100;
            Pos_Y = Ref_Pos_Y + 25;
            Draw_Text("CH1", Pos_X, Pos_Y, 0, e, Sys_GOTHIC_STANDARD_10);
            Pos_X = Ref_Pos_X + 205;
            Pos_Y = Ref_Pos_Y + 25;
            Draw_Text("CH2", Pos_X, Pos_Y, 0, e, Sys_GOTHIC_STANDARD_10);
            // Rows i=10..19 are labelled 11..20. Y uses i-10, so i=10 lands on the first row at
            // 800, and the value loops read elements 11..20.
            for(int i = 0x0A; i < 0x14; i++)
            {
                Pos_X = Ref_Pos_X;
                Pos_Y = Ref_Pos_Y + 50 + (i-0x0A)*0x19;
                Draw_Text((i+0x01).ToString(), Pos_X, Pos_Y, 0, e, Sys_GOTHIC_STANDARD_10);            
            };
            for(int i = 0x0A; i < 0x14; i++)
            {
                Pos_X = Ref_Pos_X + 100;
                Pos_Y = Ref_Pos_Y + 50 + (i-0x0A)*0x19;
                Draw_Text(_form1.Convert_disit_to_Text( 99, _form1.cs14_Sub_CH[CH1].TextBox_Value_Pattern[i+0x01], 2), Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);
            };
            for(int i = 0x0A; i < 0x14; i++)
            {
                Pos_X = Ref_Pos_X + 100 + 105;
                Pos_Y = Ref_Pos_Y + 50 + (i-0x0A)*0x19;
                if(_form1.cs01_RadioButton_SelectIndex_Input >= 2)
                {
                    Draw_Text(_form1.Convert_disit_to_Text( 99, _form1.cs14_Sub_CH[CH2].TextBox_Value_Pattern[i+0x01], 2), Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);
                }
                else
                {
                    Draw_Text("---", Pos_X, Pos_Y, 100, e, Sys_GOTHIC_STANDARD_08);
                };
            };
        }

        /// <summary>
        /// Page 06 passes pattern indices 0 to 4 to Program_Pattern_Work, in that order and with
        /// the same page arguments.
        /// </summary>
        private void FP23_Page_06(PrintPageEventArgs e)
        {
            for(int i = 0x00; i < 0x05; i++)
            {
                Program_Pattern_Work(i, e);
            };
        }

        /// <summary>
        /// Page 07 continues with pattern indices 5 to 9.
        /// </summary>
        private void FP23_Page_07(PrintPageEventArgs e)
        {
            for(int i = 0x05; i < 0x0A; i++)
            {
                Program_Pattern_Work(i, e);
            };
        }

        /// <summary>
        /// Pattern indices 10 to 14 are drawn only when cs51_ProductType_Value is 0x01 or 0x03. For
        /// 0x06, 0x07 or any other value, this method draws nothing on the page.
        /// </summary>
        private void FP23_Page_08(PrintPageEventArgs e)
        {
            switch(_form1.cs51_ProductType_Value)
            {
                case 0x01 :
                case 0x03 : 
                    for(int i = 0x0A; i < 0x0F; i++)
                    {
                        Program_Pattern_Work(i, e);
                    };
                    break;
                case 0x06 : break;
                case 0x07 : break;
            };
        }

        /// <summary>
        /// Pattern indices 15 to 19 are drawn under the same product type rule as page 08. Any
        /// other value leaves this page without pattern output.
        /// </summary>
        private void FP23_Page_09(PrintPageEventArgs e)
        {
            switch(_form1.cs51_ProductType_Value)
            {
                case 0x01 :
                case 0x03 : 
                    for(int i = 0x0F; i < 0x14; i++)
                    {
                        Program_Pattern_Work(i, e);
                    };
                    break;
                case 0x06 : break;
                case 0x07 : break;
            };
        }
    }
}
