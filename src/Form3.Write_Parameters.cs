/*
 * Pushes the settings held on the main form (_form1) to one or two connected controllers as a
 * long, fixed sequence of single-register writes, run as a BackgroundWorker DoWork handler so it
 * executes off the UI thread. Each write passes a channel string ("1" or "2"), a four-digit hex
 * register address and a four-character data word to Comm_Write_Operation, then spins until the
 * field Comm_Next_Message_flg turns true and clears it, so only one request is outstanding at a
 * time and the order of the code is the order the device receives. Which blocks run depends on
 * cs01_RadioButton_SelectIndex_Input (values above 1 add channel 2 writes, some need exactly 3),
 * on cs51_ProductType_Value and on entries of the product code. Most values are cast to Int16 and
 * formatted "X4", while time fields are formatted "0000" as decimal digits. The method ends by
 * setting Comm_Complete_flg and sending standby, pattern restart and communication-mode words.
 */
using System;

namespace ParameterAssistant
{
    // 通信設定
    public partial class Form3 : System.Windows.Forms.Form
    {
        // 通信データ送信用メソッド
        private void _BackgroundWorker_4_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // DIモード選択値一覧
            string[] DI_Mode_List_Control = { "None", "MAN", "REM", "AT", "STBY", "ACT", "ACT2", "Pause", "LOGIC", "Preset1", "Preset2", "Preset3", "EXT_SV" };
            // Lookup tables for the low byte of each DI mode word: the position of the selected DI
            // text in the list picked by product type becomes the value sent, so the order of
            // entries is the encoding and must not be rearranged. The BCD list equals the program
            // list with "PTN5BCD" inserted at index 12, which moves "Preset1" from 12 to 13,
            // "Preset2" from 13 to 14 and "Preset3" from 14 to 15.
            string[] DI_Mode_List_Program = { "None", "RUN/RST", "RST", "HLD", "ADV", "FIX", "MAN", "LOGIC", "PTN2bit", "PTN3bit", "PTN4bit", "PTN5bit", "Preset1", "Preset2", "Preset3" };
            string[] DI_Mode_List_Program_BCD = { "None", "RUN/RST", "RST", "HLD", "ADV", "FIX", "MAN", "LOGIC", "PTN2bit", "PTN3bit", "PTN4bit", "PTN5bit", "PTN5BCD", "Preset1", "Preset2", "Preset3" };
            // Local flags set while the pattern block scans the DI assignments for "FIX"; they
            // decide near the end of the method whether the reset, run and FIX-selection writes go
            // to channel 1 and channel 2. They are assigned false just before the product-type
            // switch that may set them, and are read only in the program-type branch at the end.
            bool fix_exist_at_DI_Mode_CH1_flg;
            // Only the scan inside the input-index-3 branch can set this flag, which matches the
            // final channel 2 restart also requiring input index 3.
            bool fix_exist_at_DI_Mode_CH2_flg;

            // CH1およびCH2コントローラ全データ送信
            // フリー項目　送信OKフラグOFF送信
            System.Threading.Thread.Sleep(500);
            // Half-second pause, then register 0999 on channel 1 is written "0001". The same
            // register is written "0001" again before the unit-type writes and "0000" after the
            // scaling writes, so the range, unit, decimal and scale registers in between are all
            // sent while 0999 holds 0001.
            tmp_Address = "0999";
            tmp_Write_Data = "0001";
            // Both the hex address and the data word are passed as text, never as numbers; the
            // first argument picks the channel as "1" or "2".
            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
            // Handshake used after every write in this method: spin on the worker thread until
            // Comm_Next_Message_flg is true, then clear it so the next wait cannot be satisfied by
            // the reply to this request. Moving, duplicating or dropping either line breaks the
            // one-request-at-a-time order that every later write relies on.
            while (Comm_Next_Message_flg != true) { }
            Comm_Next_Message_flg = false;
            // CH1およびCH2コントローラオペレーションパラメータ送信
            // [CS-01] RADIO選択値送信
            // CH1
            if (_form1.cs01_RadioButton_SelectIndex_Input == 1)
            {
                // Only when the input radio index is exactly 1: the PV mode combo index of
                // cs02_Unit_Range[0] goes to 070E as a four-digit hex word, so index 2 becomes
                // "0002". The same combo index decides the scale-over write at 070F much later.
                tmp_Address = "070E";
                tmp_Write_Data = ((Int16)_form1.cs02_Unit_Range[0].ComboBox_SelectIndex_PV_Mode).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
            }
            // [CS-03]レンジ種類とレンジ送信
            // CH1
            if (_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange <= 18)
            {
                // Range codes come from the input-range combo index in bands. Indices 0 to 18 map
                // to index + 1, so index 0 sends "0001" and index 18 sends "0013"; codes 20 to 30
                // are never produced by either of the first two bands.
                tmp_Write_Data = ((Int16)(_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange + 1)).ToString("X4");
            }
            else if ((_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange > 18) && (_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange <= 46))
            {
                // Indices 19 to 46 are shifted by 12, so 19 becomes 31 ("001F") and 46 becomes 58
                // ("003A"). The jump from 19 to 31 keeps this band apart from the first one.
                tmp_Write_Data = ((Int16)(_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange + 12)).ToString("X4");
            }
            else if (_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange > 46)
            {
                // Above index 46 the offset depends on the product type value: types 0, 1, 3, 4, 6
                // and 7 share one table and types 2 and 5 share another, matching the two range
                // lists written in the comments of each case group.
                switch (_form1.cs51_ProductType_Value)
                {
                    //  FP31、FP71・FP73、FP81
                    // 　　　Pt100(3DIN)(-200～850deg.C)/-328.0～1562.0deg.F 変数に格納
                    // 　　　K  (-200～1370deg.C)/-328.0～2498.0deg.F 変数に格納
                    // 　　　J  (-200～1000deg.C)/-328.0～1832.0deg.F 変数に格納
                    // 　　　E  (-200～800deg.C)/-328.0～1472.0deg.F 変数に格納
                    // 　　　T  (-200～400deg.C)/-328.0～752.0deg.F 変数に格納
                    // 　　　N  (-200～1300deg.C)/-328.0～2372.0deg.F 変数に格納
                    // 　　       PLⅡ (0～1390deg.C)/32.0～2534.0deg.F 変数に格納
                    // 　　       C(W/Re5-26) (0～2320deg.C)/32.0～4208.0deg.F 変数に格納
                    // 　　       U (-200～400deg.C)/-328.0～752.0deg.F 変数に格納
                    // 　　       L (-200～900deg.C)/-328.0～1652.0deg.F 変数に格納
                    // 　　　B (0～1820deg.C)/32.0～3308.0deg.F 変数に格納
                    // 　　　R (0～1760deg.C)/32.0～3200.0deg.F 変数に格納
                    // 　　　S (0～1760deg.C)/32.0～3200.0deg.F 変数に格納
                    case 0:
                    case 1:
                    case 3:
                    case 4:
                    case 6:
                    case 7:
                        // For this group, indices 47 to 53 add 24 (47 becomes 71, "0047"; 53
                        // becomes 77, "004D") and indices 54 to 60 add 27 (54 becomes 81, "0051";
                        // 60 becomes 87, "0057"), so the codes 59 to 70 and 78 to 80 are skipped.
                        if ((_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange > 46) &&
                            (_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange <= 53))
                        {
                            tmp_Write_Data = ((Int16)(_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange + 24)).ToString("X4");
                        }
                        else if ((_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange > 53) &&
                                 (_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange <= 60))
                        {
                            tmp_Write_Data = ((Int16)(_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange + 27)).ToString("X4");
                        }
                        // Leaves the switch with tmp_Write_Data holding whichever sub-band value
                        // matched.
                        break;
                    //  FP21、FP23
                    //　　　Pt100(3DIN)(-200～850deg.C)/-328.0～1562.0deg.F 変数に格納
                    //　　　K  (-200～1370deg.C)/-328.0～2498.0deg.F 変数に格納
                    //　　　E  (-200～800deg.C)/-328.0～1472.0deg.F 変数に格納
                    //　　　N  (-200～1300deg.C)/-328.0～2372.0deg.F 変数に格納
                    case 2:
                    case 5:
                        // Types 2 and 5 use three sub-bands starting at the same index: 47 and 48
                        // add 12 (59 and 60, "003B" and "003C"), 49 to 55 add 22 (49 becomes 71,
                        // 55 becomes 77), and 56 to 62 add 25 (56 becomes 81, 62 becomes 87). The
                        // combo for this group therefore reaches two more indices than the other
                        // group.
                        if ((_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange > 46) &&
                            (_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange <= 48))
                        {
                            tmp_Write_Data = ((Int16)(_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange + 12)).ToString("X4");
                        }
                        else if ((_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange > 48) &&
                                 (_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange <= 55))
                        {
                            tmp_Write_Data = ((Int16)(_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange + 22)).ToString("X4");
                        }
                        else if ((_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange > 55) &&
                                 (_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange <= 62))
                        {
                            tmp_Write_Data = ((Int16)(_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange + 25)).ToString("X4");
                        }
                        break;
                }
            }

            // Register 0705 receives the channel 1 range code derived above. This write is
            // unconditional, unlike the 070E write before it.
            tmp_Address = "0705";
            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
            while (Comm_Next_Message_flg != true) { }
            Comm_Next_Message_flg = false;
            // CH2
            if (_form1.cs01_RadioButton_SelectIndex_Input > 1)
            {
                // フリー項目　送信OKフラグOFF送信
                System.Threading.Thread.Sleep(500);
                // Channel 2 repeats the 0999 write and the range-code derivation with
                // cs03_Sub_UNIT_RANGE[1], using the same index bands and product-type offsets; any
                // change to the channel 1 mapping has to be mirrored here.
                tmp_Address = "0999";
                tmp_Write_Data = "0001";
                Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
                // The extra 100 ms pause after the handshake separates the 0999 write from the
                // range write, and exists on channel 2 only.
                System.Threading.Thread.Sleep(100);

                if (_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange <= 18)
                {
                    // Same first band as channel 1: index 10 sends "000B".
                    tmp_Write_Data = ((Int16)(_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange + 1)).ToString("X4");
                }
                else if ((_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange > 18) && (_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange <= 46))
                {
                    // Same second band: index 30 plus 12 sends "002A".
                    tmp_Write_Data = ((Int16)(_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange + 12)).ToString("X4");
                }
                else if (_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange > 46)
                {
                    switch (_form1.cs51_ProductType_Value)
                    {
                        //  FP31、FP71・FP73、FP81
                        // 　　　Pt100(3DIN)(-200～850deg.C)/-328.0～1562.0deg.F 変数に格納
                        // 　　　K  (-200～1370deg.C)/-328.0～2498.0deg.F 変数に格納
                        // 　　　J  (-200～1000deg.C)/-328.0～1832.0deg.F 変数に格納
                        // 　　　E  (-200～800deg.C)/-328.0～1472.0deg.F 変数に格納
                        // 　　　T  (-200～400deg.C)/-328.0～752.0deg.F 変数に格納
                        // 　　　N  (-200～1300deg.C)/-328.0～2372.0deg.F 変数に格納
                        // 　　       PLⅡ (0～1390deg.C)/32.0～2534.0deg.F 変数に格納
                        // 　　       C(W/Re5-26) (0～2320deg.C)/32.0～4208.0deg.F 変数に格納
                        // 　　       U (-200～400deg.C)/-328.0～752.0deg.F 変数に格納
                        // 　　       L (-200～900deg.C)/-328.0～1652.0deg.F 変数に格納
                        // 　　　B (0～1820deg.C)/32.0～3308.0deg.F 変数に格納
                        // 　　　R (0～1760deg.C)/32.0～3200.0deg.F 変数に格納
                        // 　　　S (0～1760deg.C)/32.0～3200.0deg.F 変数に格納
                        case 0:
                        case 1:
                        case 3:
                        case 4:
                        case 6:
                        case 7:
                            if ((_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange > 46) &&
                                (_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange <= 53))
                            {
                                // Index 47 sends "0047" and 53 sends "004D", exactly as for
                                // channel 1.
                                tmp_Write_Data = ((Int16)(_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange + 24)).ToString("X4");
                            }
                            else if ((_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange > 53) &&
                                     (_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange <= 60))
                            {
                                // Index 54 sends "0051" and 60 sends "0057".
                                tmp_Write_Data = ((Int16)(_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange + 27)).ToString("X4");
                            }
                            break;
                        //  FP21、FP23
                        //　　　Pt100(3DIN)(-200～850deg.C)/-328.0～1562.0deg.F 変数に格納
                        //　　　K  (-200～1370deg.C)/-328.0～2498.0deg.F 変数に格納
                        //　　　E  (-200～800deg.C)/-328.0～1472.0deg.F 変数に格納
                        //　　　N  (-200～1300deg.C)/-328.0～2372.0deg.F 変数に格納
                        case 2:
                        case 5:
                            if ((_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange > 46) &&
                                (_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange <= 48))
                            {
                                // Index 47 sends "003B" and 48 sends "003C" for types 2 and 5.
                                tmp_Write_Data = ((Int16)(_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange + 12)).ToString("X4");
                            }
                            else if ((_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange > 48) &&
                                     (_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange <= 55))
                            {
                                // Index 49 plus 22 sends "0047"; index 55 sends "004D".
                                tmp_Write_Data = ((Int16)(_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange + 22)).ToString("X4");
                            }
                            else if ((_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange > 55) &&
                                     (_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange <= 62))
                            {
                                // Index 56 plus 25 sends "0051"; index 62 sends "0057".
                                tmp_Write_Data = ((Int16)(_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange + 25)).ToString("X4");
                            }
                            break;
                    }
                }

                // Register 0705 on channel 2 gets the channel 2 range code; the address matches
                // channel 1 because the channel is chosen by the first argument, not by the
                // address.
                tmp_Address = "0705";
                Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
            }
            // フリー項目　送信OKフラグON送信（CH1）
            System.Threading.Thread.Sleep(500);
            // Before the unit-type writes, 0999 on channel 1 is written "0001" again after another
            // half-second pause; channel 2 gets the same write inside its own two-channel check.
            tmp_Address = "0999";
            tmp_Write_Data = "0001";
            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
            while (Comm_Next_Message_flg != true) { }
            Comm_Next_Message_flg = false;

            // [CS-03]SR23・FP23・FP73・FP81レンジ種類送信
            // CH1
            if (int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange].range, 0, 2)) < 71)
            {

                // The first two characters of the selected Input_Range entry's range string are
                // parsed as a decimal number and compared with 71; by the comments on later
                // blocks, 71 and above are the voltage and current inputs. int.Parse throws
                // FormatException if those characters are not digits, which ends the whole
                // sequence. Below 71 the recognised unit texts are deg.C, deg.F and " K".
                switch (_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_Text_UnitType)
                {
                    case "deg.C":
                        tmp_Write_Data = "0000";    // 0000[H]:deg.C
                        break;
                    case "deg.F":
                        tmp_Write_Data = "0001";    // 0001[H]:deg.F
                        break;
                    // The label has a leading space, so the combo text has to match " K" exactly;
                    // it is sent as 0000, the same word as deg.C.
                    case " K":
                        tmp_Write_Data = "0000";    // 0000[H]:deg.C
                        break;
                }
            }
            else
            {
                // For ranges at 71 or above the unit list adds "%" (0002) and "None" (0003), and "
                // K" is no longer a case.
                switch (_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_Text_UnitType)
                {
                    case "deg.C":
                        tmp_Write_Data = "0000";    // 0000[H]:deg.C
                        break;
                    case "deg.F":
                        tmp_Write_Data = "0001";    // 0001[H]:deg.F
                        break;
                    case "%":
                        tmp_Write_Data = "0002";    // 0002[H]:%
                        break;
                    case "None":
                        tmp_Write_Data = "0003";    // 0003[H]:None
                        break;
                }
            }

            // Register 0704 receives the unit word on channel 1.
            tmp_Address = "0704";
            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
            while (Comm_Next_Message_flg != true) { }
            Comm_Next_Message_flg = false;
            // CH2
            if (_form1.cs01_RadioButton_SelectIndex_Input > 1)
            {
                // フリー項目　送信OKフラグON送信（CH2）
                System.Threading.Thread.Sleep(500);
                // Channel 2 repeats the half-second pause and the 0999 write, then the same unit
                // selection with its own range and unit text, then writes 0704 on channel 2.
                tmp_Address = "0999";
                tmp_Write_Data = "0001";
                Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                // Same 71 threshold and unit tables as channel 1, read from
                // cs03_Sub_UNIT_RANGE[1].
                if (int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange].range, 0, 2)) < 71)
                {
                    switch (_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_Text_UnitType)
                    {
                        case "deg.C":
                            tmp_Write_Data = "0000";    // 0000[H]:deg.C
                            break;
                        case "deg.F":
                            tmp_Write_Data = "0001";    // 0001[H]:deg.F
                            break;
                        case " K":
                            tmp_Write_Data = "0000";    // 0000[H]:deg.C
                            break;
                    }
                }
                else
                {
                    switch (_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_Text_UnitType)
                    {
                        case "deg.C":
                            tmp_Write_Data = "0000";    // 0000[H]:deg.C
                            break;
                        case "deg.F":
                            tmp_Write_Data = "0001";    // 0001[H]:deg.F
                            break;
                        case "%":
                            tmp_Write_Data = "0002";    // 0002[H]:%
                            break;
                        case "None":
                            tmp_Write_Data = "0003";    // 0003[H]:None
                            break;
                    }

                }
                // Unit word for channel 2, same address as channel 1.
                tmp_Address = "0704";
                Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
            }

            // [CS-03]SR23・FP23・FP73・FP81小数点位置種類送信
            //CH1
            // 電圧入力・電流入力のみ
            if (int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange].range, 0, 2)) >= 71)
            {
                // Decimal position register 0707 is written only for ranges whose code prefix is
                // 71 or more.
                tmp_Address = "0707";
                // When the decimal type index is 1 the decimal-point combo index is reduced by one
                // before sending, so DecimalPoint 1 sends "0000" and 3 sends "0002"; for any other
                // decimal type the index is sent unchanged, so 3 sends "0003".
                if (_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalType == 1)
                {
                    // "絶対小数点位置[XXXX.X]"の時、絶対小数点位置[XXXX.X]から[XXXX]までの
                    // 選択値をCOM送信データに格納(絶対小数点位置[XXXX.X]は送信しない)
                    tmp_Write_Data = ((Int16)(_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalPoint - 1)).ToString("X4");
                }
                else
                {
                    // Unadjusted case: the combo index is sent as it stands.
                    tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalPoint).ToString("X4");
                }
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
            }
            // CH2
            if (_form1.cs01_RadioButton_SelectIndex_Input > 1)
            {
                // 電圧入力・電流入力のみ
                if (int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange].range, 0, 2)) >= 71)
                {
                    tmp_Address = "0707";
                    // Channel 2 applies the same decimal-type adjustment to
                    // cs03_Sub_UNIT_RANGE[1], behind both the two-channel test and its own prefix
                    // test.
                    if (_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalType == 1)
                    {
                        // "絶対小数点位置[XXXX.X]"の時、絶対小数点位置[XXXX.X]から[XXXX]までの
                        // 選択値をCOM送信データに格納(絶対小数点位置[XXXX.X]は送信しない)
                        tmp_Write_Data = ((Int16)(_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalPoint - 1)).ToString("X4");
                    }
                    else
                    {
                        tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalPoint).ToString("X4");
                    }
                    Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                }
            }

            // [CS-03]SR23・FP23・FP73・FP81入力レンジ３値スケール範囲 データコマンド送信
            // CH1
            // 電圧入力・電流入力のみ
            if (int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange].range, 0, 2)) >= 71)
            {
                // Scale minimum (0708), and scale maximum (0709) further on, are written only for
                // ranges with prefix 71 or more. The Int16 cast followed by X4 sends negative
                // values in two's complement, so -100 becomes "FF9C".
                tmp_Address = "0708";
                tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Min).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
            }
            // CH2
            if (_form1.cs01_RadioButton_SelectIndex_Input > 1)
            {
                // 電圧入力・電流入力のみ
                if (int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange].range, 0, 2)) >= 71)
                {
                    // Channel 2 scale minimum, behind the two-channel test and its own range
                    // prefix test.
                    tmp_Address = "0708";
                    tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Min).ToString("X4");
                    Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                }
            }

            // [CS-03]SR23・FP23・FP73・FP81レンジ最大値 データコマンド送信
            // CH1
            // 電圧入力・電流入力のみ
            if (int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange].range, 0, 2)) >= 71)
            {
                // Scale maximum for channel 1; each channel always receives 0708 before 0709. A
                // maximum of 1000 is sent as "03E8".
                tmp_Address = "0709";
                tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Max).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
            }
            // CH2
            if (_form1.cs01_RadioButton_SelectIndex_Input > 1)
            {
                // 電圧入力・電流入力のみ
                if (int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange].range, 0, 2)) >= 71)
                {
                    // Channel 2 scale maximum under the same two conditions as its minimum.
                    tmp_Address = "0709";
                    tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Max).ToString("X4");
                    Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                }
            }

            // [CS-03]SR23・FP23・FP73・FP81スケーリング小数点位置種類送信
            // CH1
            // 電圧入力・電流入力以外                                    
            if ((int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange].range, 0, 2)) < 71) &&
                (!((_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange].fDecimalPointType == 0) &&
                (_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_Text_UnitType == "deg.F"))))
            {
                // Register 070A (decimal type) goes out only for ranges below 71, and is skipped
                // when the range entry's fDecimalPointType is 0 and the unit text is deg.F. A
                // range below 71 with fDecimalPointType 1 in deg.F sends its decimal type index;
                // the same case with fDecimalPointType 0 sends nothing. Unlike 0707 the index is
                // not reduced by one.
                tmp_Address = "070A";
                tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalType).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
            }
            // CH2
            if (int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange].range, 0, 2)) < 71)
            {
                // For channel 2 the same conditions are split across two nested tests: the range
                // prefix below 71 outside, the two-channel test and the deg.F exception inside.
                if ((_form1.cs01_RadioButton_SelectIndex_Input > 1) &&
                    (!((_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange].fDecimalPointType == 0) &&
                    (_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_Text_UnitType == "deg.F"))))
                {
                    tmp_Address = "070A";
                    tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_DecimalType).ToString("X4");
                    Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                }
            }

            // フリー項目　送信OKフラグOFF送信（CH1）
            System.Threading.Thread.Sleep(500);
            // After a half-second pause 0999 is written "0000" on channel 1, and on channel 2
            // next, closing the range, unit, decimal and scaling writes that ran while it held
            // "0001".
            tmp_Address = "0999";
            tmp_Write_Data = "0000";
            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
            while (Comm_Next_Message_flg != true) { }
            Comm_Next_Message_flg = false;
            // フリー項目　送信OKフラグOFF送信（CH2）
            if (_form1.cs01_RadioButton_SelectIndex_Input > 1)
            {
                // Channel 2 gets the same pause and "0000" write only when the input index is
                // above 1.
                System.Threading.Thread.Sleep(500);
                tmp_Address = "0999";
                tmp_Write_Data = "0000";
                Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
            }

            // [CS-09]SR23・FP23モーターバルブ動作時間[s]データコマンド送信（CH1）
            if (_form1.cs01_ComboBox_Text_ProductCode[0] == "MS")
            {
                // Motor-valve settings are sent only when the first product-code entry is "MS":
                // operating time to 064F, then 0651, 0652, 0654 and 0659, then seven values at
                // 066A to 0670, all on channel 1. A time of 30 is sent as "001E".
                tmp_Address = "064F";
                tmp_Write_Data = ((Int16)_form1.cs09_TextBox_Value_Servo_Motor_Operating_Time).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { };
                Comm_Next_Message_flg = false;

                // [CS-09]SR23・FP23モーターバルブFBポテンショメータ断線検出値データコマンド送信（CH1）
                tmp_Address = "0651";
                // The FB potentiometer combo index is sent as is; later blocks branch on this same
                // index (index 1 enables the "MS" auto-tuning mode write, indices 0 and 1 pick the
                // preset and error field pair).
                tmp_Write_Data = ((Int16)_form1.cs09_ComboBox_SelectIndex_Servo_FB_POT).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { };
                Comm_Next_Message_flg = false;

                // [CS-09]SR23・FP23モーターバルブ不感帯[%]データコマンド送信（CH1）
                tmp_Address = "0652";
                // Dead band to 0652; 0650 and 0653 are not written in this block.
                tmp_Write_Data = ((Int16)_form1.cs09_TextBox_Value_Servo_Dead_Band).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { };
                Comm_Next_Message_flg = false;

                // [CS-09]SR23・FP23モーターバルブ起動時の動作データコマンド送信（CH1）
                tmp_Address = "0654";
                // Start-up behaviour combo index to 0654.
                tmp_Write_Data = ((Int16)_form1.cs09_ComboBox_Selectindex_Servo_Boot).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { };
                Comm_Next_Message_flg = false;

                // [CS-10]SR23・FP23モーターバルブFBポテンショメータ断線発生時の制御出力差異データコマンド送信（CH1）
                tmp_Address = "0659";
                // Register 0659 takes the servo POT-error combo index; like the rest of this block
                // it is sent only for "MS".
                tmp_Write_Data = ((Int16)_form1.cs10_ComboBox_SelectIndex_Servo_POT_ERR).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { };
                Comm_Next_Message_flg = false;

                // [CS-09]SR23・FP23モーターバルブ始動キック・キック時間設定[s]データコマンド送信（CH1）
                for (int i = 0; i < 7; i++)
                {
                    // Consecutive registers from 066A: i = 0 writes 066A and i = 6 writes 0670,
                    // each from cs09_TextBox_Value_Servo_Preset_Value[i], so that array needs at
                    // least seven entries.
                    tmp_Address = (0x066A+i).ToString("X4");
                    tmp_Write_Data = ((Int16)_form1.cs09_TextBox_Value_Servo_Preset_Value[i]).ToString("X4");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                }
            }

            // [CS-04]CH1・CH2　SR23・FP23・FP71・FP73・FP81SVリミッタ[XXXXXXXX]設定（上下限警報KP演算付き）
            tmp_Address = "030A";
            // SV limiter minimum (030A) and maximum (030B) for channel 1 are written for every
            // product type. Later writes of the fixed-mode value and of pattern and step SVs are
            // skipped when those values fall outside these same limits.
            tmp_Write_Data = ((Int16)_form1.cs04_SV_Limit[0].TextBox_Value_Min).ToString("X4");
            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
            while (Comm_Next_Message_flg != true) { }
            Comm_Next_Message_flg = false;
            tmp_Address = "030B";
            // With limits of -200 and 1370 the two words are "FF38" and "055A".
            tmp_Write_Data = ((Int16)_form1.cs04_SV_Limit[0].TextBox_Value_Max).ToString("X4");
            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
            while (Comm_Next_Message_flg != true) { }
            Comm_Next_Message_flg = false;

            if (_form1.cs01_RadioButton_SelectIndex_Input > 1)
            {
                // Channel 2 limits go to the same addresses on channel 2 from cs04_SV_Limit[1],
                // which is also the range used to check channel 2 pattern and step SVs.
                tmp_Address = "030A";
                tmp_Write_Data = ((Int16)_form1.cs04_SV_Limit[1].TextBox_Value_Min).ToString("X4");
                Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
                tmp_Address = "030B";
                tmp_Write_Data = ((Int16)_form1.cs04_SV_Limit[1].TextBox_Value_Max).ToString("X4");
                Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
            }

            // [CS-04]CH1・CH2　変化率リミッタ設定（減少方向・増加方向）
            switch (_form1.cs51_ProductType_Value)
            {
                // Types 0, 2, 4 and 5 only: rate-of-change limiter up (030C), down (030D), unit
                // (030E) and ratio (030F) for channel 1, then channel 2, followed by the remote
                // SV, cascade option and auto-tuning writes. Other product types skip this whole
                // block.
                case 0:
                case 2:
                case 4:
                case 5:
                    tmp_Address = "030C";
                    // An up value of 100 is sent as "0064".
                    tmp_Write_Data = ((Int16)_form1.cs04_Control[0].TextBox_Value_Up).ToString("X4");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                    tmp_Address = "030D";
                    tmp_Write_Data = ((Int16)_form1.cs04_Control[0].TextBox_Value_Down).ToString("X4");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                    tmp_Address = "030E";
                    // Unit and ratio are combo indices sent as is.
                    tmp_Write_Data = ((Int16)_form1.cs04_Control[0].ComboBox_SelectIndex_Unit).ToString("X4");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                    tmp_Address = "030F";
                    tmp_Write_Data = ((Int16)_form1.cs04_Control[0].ComboBox_SelectIndex_Ratio).ToString("X4");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    if (_form1.cs01_RadioButton_SelectIndex_Input > 1)
                    {
                        // Channel 2 rate limiter from cs04_Control[1], same four addresses, on
                        // channel 2.
                        tmp_Address = "030C";
                        tmp_Write_Data = ((Int16)_form1.cs04_Control[1].TextBox_Value_Up).ToString("X4");
                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                        tmp_Address = "030D";
                        tmp_Write_Data = ((Int16)_form1.cs04_Control[1].TextBox_Value_Down).ToString("X4");
                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                        tmp_Address = "030E";
                        tmp_Write_Data = ((Int16)_form1.cs04_Control[1].ComboBox_SelectIndex_Unit).ToString("X4");
                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                        tmp_Address = "030F";
                        tmp_Write_Data = ((Int16)_form1.cs04_Control[1].ComboBox_SelectIndex_Ratio).ToString("X4");
                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                    }
                    //リモートＳＶの送信
                    if (int.Parse(_form1.cs01_ComboBox_Text_ProductCode[3]) < 31)
                    {
                        // Remote SV settings are sent when the fourth product-code entry, parsed
                        // as an integer, is below 31; int.Parse throws if that entry is not
                        // numeric. The mapping is not in index order: combo 1 goes to 031A, text
                        // values 3, 4, 1 and 2 to 0314 to 0317, combo 0 to 0318, combo 2 plus one
                        // to 0319, text 0 to 031F, combo 3 to 0322 and text 5 to 0323.
                        tmp_Address = "031A";
                        tmp_Write_Data = ((Int16)_form1.cs04_ComboBox_SelectIndex_RemoteSV[1]).ToString("X4");
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                        tmp_Address = "0314";
                        tmp_Write_Data = ((Int16)_form1.cs04_TextBox_Value_RemoteSV[3]).ToString("X4");
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                        tmp_Address = "0315";
                        tmp_Write_Data = ((Int16)_form1.cs04_TextBox_Value_RemoteSV[4]).ToString("X4");
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                        tmp_Address = "0316";
                        tmp_Write_Data = ((Int16)_form1.cs04_TextBox_Value_RemoteSV[1]).ToString("X4");
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                        tmp_Address = "0317";
                        tmp_Write_Data = ((Int16)_form1.cs04_TextBox_Value_RemoteSV[2]).ToString("X4");
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                        tmp_Address = "0318";
                        tmp_Write_Data = ((Int16)_form1.cs04_ComboBox_SelectIndex_RemoteSV[0]).ToString("X4");
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                        tmp_Address = "0319";
                        // This combo index is sent one higher than selected, so index 0 sends
                        // "0001".
                        tmp_Write_Data = ((Int16)(_form1.cs04_ComboBox_SelectIndex_RemoteSV[2] + 1)).ToString("X4");
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                        tmp_Address = "031F";
                        tmp_Write_Data = ((Int16)_form1.cs04_TextBox_Value_RemoteSV[0]).ToString("X4");
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                        tmp_Address = "0322";
                        tmp_Write_Data = ((Int16)_form1.cs04_ComboBox_SelectIndex_RemoteSV[3]).ToString("X4");
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                        tmp_Address = "0323";
                        tmp_Write_Data = ((Int16)_form1.cs04_TextBox_Value_RemoteSV[5]).ToString("X4");
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                    }
                    // [CS-04]カスケードオプション4設定値データコマンド送信
                    if (tmp_0x0060_Text == "0004")
                    {
                        // Cascade option values go out only when tmp_0x0060_Text equals "0004".
                        // The three values go to 0329, 032A and 032C; 032B is not written.
                        tmp_Address = "0329";
                        tmp_Write_Data = ((Int16)_form1.cs02_TextBox_Value_Cascade_Option[0]).ToString("X4");
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                        tmp_Address = "032A";
                        tmp_Write_Data = ((Int16)_form1.cs02_TextBox_Value_Cascade_Option[1]).ToString("X4");
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                        tmp_Address = "032C";
                        tmp_Write_Data = ((Int16)_form1.cs02_TextBox_Value_Cascade_Option[2]).ToString("X4");
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                    }
                    //自動チューニング　設定
                    if (_form1.cs01_ComboBox_Text_ProductCode[0] != "MS")
                    {
                        // Auto-tuning mode 032E for channel 1: without "MS" it is sent only when
                        // the output radio index is 0; with "MS" only when the FB potentiometer
                        // index is 1. The hunting width at 032F is sent in every case of this
                        // product-type group.
                        if (_form1.cs01_RadioButton_SelectIndex_Output == 0)
                        {
                            tmp_Address = "032E";
                            tmp_Write_Data = ((Int16)_form1.cs05_AutoTuning[0].ComboBox_SelectIndex_TuningMode).ToString("X4");
                            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                            while (Comm_Next_Message_flg != true) { }
                            Comm_Next_Message_flg = false;
                        }
                    }
                    else if (_form1.cs09_ComboBox_SelectIndex_Servo_FB_POT == 1)
                    {
                        tmp_Address = "032E";
                        // "MS" case with FB potentiometer index 1 sends the same tuning-mode word.
                        tmp_Write_Data = ((Int16)_form1.cs05_AutoTuning[0].ComboBox_SelectIndex_TuningMode).ToString("X4");
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                    }
                    tmp_Address = "032F";
                    // Hunting width is not conditioned on "MS" or the output index.
                    tmp_Write_Data = ((Int16)_form1.cs05_AutoTuning[0].TextBox_Value_Hunting_Width).ToString("X4");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    // Channel 2 tuning mode needs the input index to be exactly 3, while the
                    // channel 2 hunting width only needs it above 1, so an input index of 2 sends
                    // the width but not the mode.
                    if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
                    {
                        tmp_Address = "032E";
                        tmp_Write_Data = ((Int16)_form1.cs05_AutoTuning[1].ComboBox_SelectIndex_TuningMode).ToString("X4");
                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                    }
                    if (_form1.cs01_RadioButton_SelectIndex_Input > 1)
                    {
                        tmp_Address = "032F";
                        tmp_Write_Data = ((Int16)_form1.cs05_AutoTuning[1].TextBox_Value_Hunting_Width).ToString("X4");
                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                    }

                    // Types 1, 3, 6 and 7 have no case here and send none of the 030C to 032F
                    // registers.
                    break;
            }

            // SV値とPID選択
            switch (_form1.cs51_ProductType_Value)
            {
                // SV bank: for types 0, 2, 4 and 5 the ten values cs04_TextBox_Value_SV[0..9] go
                // to 0300 to 0309 on channel 1, with no limit check.
                case 0:
                case 2:
                case 4:
                case 5:
                    for (int i = 0; i < 10; i++)
                    {
                        // i = 0 writes 0300 and i = 9 writes 0309.
                        tmp_Address = (0x0300+i).ToString("X4");
                        tmp_Write_Data = ((Int16)_form1.cs04_TextBox_Value_SV[i]).ToString("X4");
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                    }
                    // On input index 3 the channel 2 bank uses array elements 10 to 19 at the same
                    // addresses: channel 2 SV 0 is element 10.
                    if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
                    {
                        for (int i = 0; i < 10; i++)
                        {
                            tmp_Address = (0x0300 + i).ToString("X4");
                            tmp_Write_Data = ((Int16)_form1.cs04_TextBox_Value_SV[i + 10]).ToString("X4");
                            Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                            while (Comm_Next_Message_flg != true) { }
                            Comm_Next_Message_flg = false;
                        }
                    }
                    break;
                // Types 1, 3, 6 and 7 instead send one fixed-mode setting value to 0300, and only
                // when it lies within that channel's SV limiter, bounds included; limits 0 to 500
                // with a value of 600 send nothing. Registers 0301 to 0309 are not written for
                // these types.
                case 1:
                case 3:
                case 6:
                case 7:
                    // 固定S1容量データコマンド送信
                    if ((_form1.cs12_Sub_FIX_MODE[0].TextBox_Value_Setting_Value >= _form1.cs04_SV_Limit[0].TextBox_Value_Min) &&
                        (_form1.cs12_Sub_FIX_MODE[0].TextBox_Value_Setting_Value <= _form1.cs04_SV_Limit[0].TextBox_Value_Max))
                    {
                        tmp_Address = "0300";
                        tmp_Write_Data = ((Int16)_form1.cs12_Sub_FIX_MODE[0].TextBox_Value_Setting_Value).ToString("X4");
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                    }
                    // 固定S2容量データコマンド送信（２チャンネルタイプのみ）
                    if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
                    {
                        // Channel 2 fixed value, only on input index 3, checked against
                        // cs04_SV_Limit[1].
                        if ((_form1.cs12_Sub_FIX_MODE[1].TextBox_Value_Setting_Value >= _form1.cs04_SV_Limit[1].TextBox_Value_Min) &&
                            (_form1.cs12_Sub_FIX_MODE[1].TextBox_Value_Setting_Value <= _form1.cs04_SV_Limit[1].TextBox_Value_Max))
                        {
                            tmp_Address = "0300";
                            tmp_Write_Data = ((Int16)_form1.cs12_Sub_FIX_MODE[1].TextBox_Value_Setting_Value).ToString("X4");
                            Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                            while (Comm_Next_Message_flg != true) { }
                            Comm_Next_Message_flg = false;
                        }
                    }
                    break;

            }

            // [CS-07]CH1　SR23・FP23・FP73・FP81イベント演算設定
            for (int i = 0; i < 6; i++)
            {
                // EV-DO1 to EV-DO6 calculation definitions use blocks of four registers from 0380,
                // so the switch yields 0380 + 4 * i (EV-DO6 at 0394). Only offsets +0, +1 and +2
                // are written, all on channel 1.
                switch (i)
                {
                    //イベント演算定義（EV-DO1）
                    case 0:
                        Base_Address_Number = 0x0380;
                        break;
                    //イベント演算定義（EV-DO2）
                    case 1:
                        Base_Address_Number = 0x0384;
                        break;
                    //イベント演算定義（EV-DO3）
                    case 2:
                        Base_Address_Number = 0x0388;
                        break;
                    //イベント演算定義（EV-DO4）
                    case 3:
                        Base_Address_Number = 0x038C;
                        break;
                    //イベント演算定義（EV-DO5）
                    case 4:
                        Base_Address_Number = 0x0390;
                        break;
                    //イベント演算定義（EV-DO6）
                    case 5:
                        Base_Address_Number = 0x0394;
                        break;
                }

                tmp_Address = Base_Address_Number.ToString("X4");
                // Two bytes packed into one word: the gate 1 index is the high byte and the
                // converted SRC1 text the low byte, each formatted X2. Gate 1 with a converted
                // source of 0x0A gives "01" + "0A" = "010A"; each half has to stay within 0 to 255
                // to keep the word at four digits.
                tmp_Write_Data = ((Int16)_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Gate1).ToString("X2");
                tmp_Write_Data = tmp_Write_Data + Convert_Comm_Write_Value_from_cs07_SRC_1_2(_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_SRC1).ToString("X2");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                tmp_Address = (Base_Address_Number + 1).ToString("X4");
                // Same packing for gate 2 and SRC2 at base + 1.
                tmp_Write_Data = ((Int16)_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Gate2).ToString("X2");
                tmp_Write_Data = tmp_Write_Data + Convert_Comm_Write_Value_from_cs07_SRC_1_2(_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_SRC2).ToString("X2");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                tmp_Address = (Base_Address_Number + 2).ToString("X4");
                // The calculation mode index fills a whole word at base + 2.
                tmp_Write_Data = ((Int16)_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_CalcMode).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
            }
            for (int i = 0; i < 2; i++)
            {
                // EV-DO7 and EV-DO8 continue the four-register spacing at 0398 and 039C but use
                // another layout: the converted single SRC text fills a whole word at +0, the mode
                // index goes to +2 and the timer or counter value to +3, with +1 left unwritten.
                // Their data come from cs07_Sub_EVENT_DO[6] and [7].
                switch (i)
                {
                    //イベント演算定義（EV-DO7）
                    case 0:
                        Base_Address_Number = 0x0398;
                        break;
                    //イベント演算定義（EV-DO8）
                    case 1:
                        Base_Address_Number = 0x039C;
                        break;
                }
                tmp_Address = Base_Address_Number.ToString("X4");
                // Here the converted source is formatted X4, because no gate byte shares the word.
                tmp_Write_Data = Convert_Comm_Write_Value_from_cs07_SRC_1_2(_form1.cs07_Sub_EVENT_DO[i + 6].ComboBox_Text_SRC).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                tmp_Address = (Base_Address_Number + 2).ToString("X4");
                tmp_Write_Data = ((Int16)_form1.cs07_Sub_EVENT_DO[i + 6].ComboBox_SelectIndex_Mode).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                tmp_Address = (Base_Address_Number + 3).ToString("X4");
                // Timer or counter value at base + 3 as an Int16 hex word.
                tmp_Write_Data = ((Int16)_form1.cs07_Sub_EVENT_DO[i + 6].TextBox_Value_Timer_or_Counter).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
            }

            // [CS-06]PID設定送信（OUT1）PID1～PID10
            for (int i = 0; i < 10; i++)
            {
                // PID sets for OUT1: ten sets of eight registers from 0400, so set i starts at
                // 0400 + 8 * i (set 0 at 0400, set 9 at 0448). The offsets are P, I, D, manual
                // reset, operating gap, output low limit, output high limit and target function,
                // all taken from element [0] of the cs06_Sub_PID fields and all sent on channel 1.
                Base_Address_Number = 0x0400 + (i * 8);

                tmp_Address = Base_Address_Number.ToString("X4");
                // Set 3's P value goes to 0418.
                tmp_Write_Data = ((Int16)_form1.cs06_Sub_PID[i].TextBox_Value_P[0]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                tmp_Address = (Base_Address_Number + 1).ToString("X4");
                tmp_Write_Data = ((Int16)_form1.cs06_Sub_PID[i].TextBox_Value_I[0]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                tmp_Address = (Base_Address_Number + 2).ToString("X4");
                tmp_Write_Data = ((Int16)_form1.cs06_Sub_PID[i].TextBox_Value_D[0]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                // マニュアルリセット（2出力1ループの場合とそれ以外）
                tmp_Address = (Base_Address_Number + 3).ToString("X4");
                // Manual reset at +3 comes from the 2-output-1-loop field when the input index is
                // below 2 and the output index is 1, otherwise from the other field; both read
                // element [0] for OUT1.
                if ((_form1.cs01_RadioButton_SelectIndex_Input < 2) &&
                    (_form1.cs01_RadioButton_SelectIndex_Output == 1))
                {
                    tmp_Write_Data = ((Int16)_form1.cs06_Sub_PID[i].TextBox_Value_ManualReset_with_2out_1loop[0]).ToString("X4");
                }
                else
                {
                    tmp_Write_Data = ((Int16)_form1.cs06_Sub_PID[i].TextBox_Value_ManualReset_without_2out_1loop[0]).ToString("X4");
                }
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                tmp_Address = (Base_Address_Number + 4).ToString("X4");
                // Operating gap at +4, then the output low and high limits at +5 and +6.
                tmp_Write_Data = ((Int16)_form1.cs06_Sub_PID[i].TextBox_Value_OperatingGap[0]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                tmp_Address = (Base_Address_Number + 5).ToString("X4");
                tmp_Write_Data = ((Int16)_form1.cs06_Sub_PID[i].TextBox_Value_Min_OutLimiter[0]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                tmp_Address = (Base_Address_Number + 6).ToString("X4");
                tmp_Write_Data = ((Int16)_form1.cs06_Sub_PID[i].TextBox_Value_Max_OutLimiter[0]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                tmp_Address = (Base_Address_Number + 7).ToString("X4");
                // Target function at +7 closes the set; the next set starts at the following
                // multiple of eight.
                tmp_Write_Data = ((Int16)_form1.cs06_Sub_PID[i].TextBox_Value_TargetFunction[0]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
            }

            // [CS-06]PID設定送信（OUT2）PID1～PID10
            for (int i = 0; i < 10; i++)
            {
                // OUT2 PID sets start at 0460 with the same eight-register layout (set 9 at 04A8),
                // read element [1] of each field and are still written to channel 1. The range
                // 0450 to 045F between the two banks is not written.
                Base_Address_Number = 0x0460 + (i * 8);

                tmp_Address = Base_Address_Number.ToString("X4");
                // Set 3's OUT2 P value goes to 0478.
                tmp_Write_Data = ((Int16)_form1.cs06_Sub_PID[i].TextBox_Value_P[1]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                tmp_Address = (Base_Address_Number + 1).ToString("X4");
                tmp_Write_Data = ((Int16)_form1.cs06_Sub_PID[i].TextBox_Value_I[1]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                tmp_Address = (Base_Address_Number + 2).ToString("X4");
                tmp_Write_Data = ((Int16)_form1.cs06_Sub_PID[i].TextBox_Value_D[1]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                tmp_Address = (Base_Address_Number + 3).ToString("X4");
                // Offset +3 for OUT2: with the input index above 1 a manual reset value is sent;
                // otherwise the set's dead band is sent in that place.
                if (_form1.cs01_RadioButton_SelectIndex_Input > 1)
                {
                    // マニュアルリセット（2出力1ループの場合とそれ以外）
                    if ((_form1.cs01_RadioButton_SelectIndex_Input < 2) &&
                        (_form1.cs01_RadioButton_SelectIndex_Output == 1))
                    {
                        tmp_Write_Data = ((Int16)_form1.cs06_Sub_PID[i].TextBox_Value_ManualReset_with_2out_1loop[1]).ToString("X4");
                    }
                    else
                    {
                        tmp_Write_Data = ((Int16)_form1.cs06_Sub_PID[i].TextBox_Value_ManualReset_without_2out_1loop[1]).ToString("X4");
                    }
                }
                else
                {
                    // デッドバンド
                    tmp_Write_Data = ((Int16)_form1.cs06_Sub_PID[i].TextBox_Value_DeadBand).ToString("X4");
                }
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                tmp_Address = (Base_Address_Number + 4).ToString("X4");
                // OUT2 operating gap, limits and target function at +4 to +7, mirroring OUT1.
                tmp_Write_Data = ((Int16)_form1.cs06_Sub_PID[i].TextBox_Value_OperatingGap[1]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                tmp_Address = (Base_Address_Number + 5).ToString("X4");
                tmp_Write_Data = ((Int16)_form1.cs06_Sub_PID[i].TextBox_Value_Min_OutLimiter[1]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                tmp_Address = (Base_Address_Number + 6).ToString("X4");
                tmp_Write_Data = ((Int16)_form1.cs06_Sub_PID[i].TextBox_Value_Max_OutLimiter[1]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                tmp_Address = (Base_Address_Number + 7).ToString("X4");
                tmp_Write_Data = ((Int16)_form1.cs06_Sub_PID[i].TextBox_Value_TargetFunction[1]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
            }

            // [CS-05]ゾーンPID　ゾーン値送信（CH1）
            for (int i = 0; i < 10; i++)
            {
                // Zone PID boundaries: cs05_TextBox_Value_Zone[0..9] go to 04C0 to 04C9, followed
                // by hysteresis at 04CA and PID selection at 04CB for the first zone block.
                tmp_Address = (0x04C0 + i).ToString("X4");
                tmp_Write_Data = ((Int16)_form1.cs05_TextBox_Value_Zone[i]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
            }
            // ゾーンPID　ヒステリシス送信（CH1）
            tmp_Address = "04CA";
            tmp_Write_Data = ((Int16)_form1.cs05_ZonePID[0].TextBox_Value_HYS).ToString("X4");
            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
            while (Comm_Next_Message_flg != true) { }
            Comm_Next_Message_flg = false;
            // ゾーンPID　PID選択送信（CH1）
            tmp_Address = "04CB";
            tmp_Write_Data = ((Int16)_form1.cs05_ZonePID[0].ComboBox_SelectIndex_PID).ToString("X4");
            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
            while (Comm_Next_Message_flg != true) { }
            Comm_Next_Message_flg = false;
            // The second zone block goes to 04CC to 04D7, directly after the first, and is written
            // on channel 1 rather than channel 2.
            if (_form1.cs01_RadioButton_SelectIndex_Input > 1)
            {
                // ゾーンPID　ゾーン値送信（CH2）
                for (int i = 0; i < 10; i++)
                {
                    tmp_Address = (0x04CC + i).ToString("X4");
                    // Element 10 + i goes to 04CC + i, so i = 9 writes element 19 to 04D5.
                    tmp_Write_Data = ((Int16)_form1.cs05_TextBox_Value_Zone[10 + i]).ToString("X4");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                }
                // ゾーンPID　ヒステリシス送信（CH2）
                tmp_Address = "04D6";
                tmp_Write_Data = ((Int16)_form1.cs05_ZonePID[1].TextBox_Value_HYS).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
                // ゾーンPID　PID選択送信（CH2）
                tmp_Address = "04D7";
                tmp_Write_Data = ((Int16)_form1.cs05_ZonePID[1].ComboBox_SelectIndex_PID).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
            }

            // [CS-05]DFモード送信
            if ((_form1.cs51_ProductType_Value == 3) && (tmp_0x0045_Text != "3030") && (_form1.cs51_Spec_Number_Value == 0))
            {
                // DF mode at 04DF is sent only for product type 3 when tmp_0x0045_Text is not
                // "3030" and cs51_Spec_Number_Value is 0, from DF mode index [0].
                tmp_Address = "04DF";
                tmp_Write_Data = ((Int16)_form1.cs05_ComboBox_SelectIndex_DF_Mode[0]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
                // The channel 2 DF mode copy is gated by Comm_2CH_Enable_flg rather than by the
                // input radio index used by most other channel 2 writes.
                if (Comm_2CH_Enable_flg == true)
                {
                    tmp_Address = "04DF";
                    tmp_Write_Data = ((Int16)_form1.cs05_ComboBox_SelectIndex_DF_Mode[1]).ToString("X4");
                    Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                }
            }

            // EV-DO点数
            switch (_form1.cs01_ComboBox_Text_ProductCode[6])
            {
                // The seventh product-code entry sets how many EV-DO outputs are configured: "0"
                // gives 8, "1" gives 12, "2" gives 16. The same entry also sets the DI count and
                // limits the fixed-mode and per-pattern EV-DO ranges further on.
                case "0":
                    Max_EV_DO_Number = 8;
                    break;
                case "1":
                    Max_EV_DO_Number = 12;
                    break;
                case "2":
                    Max_EV_DO_Number = 16;
                    break;
            }

            // [CS-07]EV-DO1～EV-DO16 出力設定
            for (int i = 0; i < Max_EV_DO_Number; i++)
            {
                // Each EV-DO output owns eight registers from 0500, so output i starts at 0500 + 8
                // * i; with 16 outputs the last block starts at 0578. Offset +0 is always written
                // on channel 1, while the other offsets go to the channel combo index plus one
                // (index 0 sends to "1", index 1 to "2").
                Base_Address_Number = 0x0500 + (i * 8);

                tmp_Address = Base_Address_Number.ToString("X4");
                // High byte is the channel combo index, low byte the operation mode converted by
                // Convert_Comm_Write_Value_from_cs07_OperationMode(i); channel index 1 with a
                // converted mode of 0x05 gives "0105".
                tmp_Write_Data = ((Int16)_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel).ToString("X2");
                tmp_Write_Data = tmp_Write_Data + Convert_Comm_Write_Value_from_cs07_OperationMode(i).ToString("X2");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                // The operation point at +1 is written only for the deviation, PV, SV and position
                // modes listed, and only for product types 0, 2, 4 and 5; every other mode or type
                // skips +1.
                switch (_form1.cs07_Sub_EVENT_DO[i].ComboBox_Text_OperationMode)
                {
                    // DEV Hi         DEV上限設定　OFF:0～±0.5,±1~±5.0[deg]　0～5[%]
                    // DEV Low        DEV下限設定　OFF:0～±0.5,±1~±5.0[deg]　0～5[%]
                    // DEV Out        DEV外設定　　OFF:0～0.5,1~5.0[deg]　　　 0～5[%]
                    // DEV In         DEV内設定　　OFF:0～0.5,1~5.0[deg]　　　 0～5[%]
                    // PV Hi          PV上限設定
                    // PV Low         PV下限設定
                    // SV Hi          SV上限設定
                    // SV Low         SV下限設定
                    // Posi.H         ポジション開度上限設定
                    // Posi.L         ポジション開度下限設定
                    case "DEV Hi":
                    case "DEV Low":
                    case "DEV Out":
                    case "DEV In":
                    case "PV Hi":
                    case "PV Low":
                    case "SV Hi":
                    case "SV Low":
                    case "Posi.H":
                    case "Posi.L":
                        switch (_form1.cs51_ProductType_Value)
                        {
                            case 0:
                            case 2:
                            case 4:
                            case 5:
                                tmp_Address = (Base_Address_Number + 1).ToString("X4");
                                // Operation point as an Int16 hex word, sent to the output's own
                                // channel.
                                tmp_Write_Data = ((Int16)_form1.cs07_Sub_EVENT_DO[i].TextBox_Value_OperationPoint).ToString("X4");
                                Comm_Write_Operation((_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel + 1).ToString(), tmp_Address, tmp_Write_Data);
                                while (Comm_Next_Message_flg != true) { }
                                Comm_Next_Message_flg = false;
                                break;
                        }
                        break;
                }

                // The remaining words go out in the order +5, +2, +3, +4: output characteristics,
                // operating gap, wait operation and delay time. Offset +7 is never written.
                tmp_Address = (Base_Address_Number + 5).ToString("X4");
                tmp_Write_Data = ((Int16)_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_OutputCharacteristics).ToString("X4");
                Comm_Write_Operation((_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel + 1).ToString(), tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                tmp_Address = (Base_Address_Number + 2).ToString("X4");
                tmp_Write_Data = ((Int16)_form1.cs07_Sub_EVENT_DO[i].TextBox_Value_OperatingGap).ToString("X4");
                Comm_Write_Operation((_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel + 1).ToString(), tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                tmp_Address = (Base_Address_Number + 3).ToString("X4");
                // Wait operation is a combo index sent as is.
                tmp_Write_Data = ((Int16)_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_WaitOperation).ToString("X4");
                Comm_Write_Operation((_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel + 1).ToString(), tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                tmp_Address = (Base_Address_Number + 4).ToString("X4");
                tmp_Write_Data = ((Int16)_form1.cs07_Sub_EVENT_DO[i].TextBox_Value_DelayTime).ToString("X4");
                Comm_Write_Operation((_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel + 1).ToString(), tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                // Standby event at +6 only for product types 0, 2, 4 and 5, on the output's
                // channel.
                switch (_form1.cs51_ProductType_Value)
                {
                    case 0:
                    case 2:
                    case 4:
                    case 5:
                        tmp_Address = (Base_Address_Number + 6).ToString("X4");
                        tmp_Write_Data = ((Int16)_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Standby_Event).ToString("X4");
                        Comm_Write_Operation((_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel + 1).ToString(), tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                        break;
                }
            }

            // [CS-08]SR23・FP23・FP73・FP81ヒータ断線警報リレー HB検出有の送信
            if (Comm_HB_Enable_flg == true)
            {
                // Heater-break settings need both Comm_HB_Enable_flg and a non-zero
                // cs08_Check_HB_Y_P_Status_Value; they go to 0590, 0591, 0592 and 0597 on channel
                // 1 only.
                if (_form1.cs08_Check_HB_Y_P_Status_Value != 0)
                {
                    // ヒータ断線警報リレー   HB動作値
                    tmp_Address = "0590";
                    // HB value to 0590, then HL value to 0591.
                    tmp_Write_Data = ((Int16)_form1.cs08_TextBox_Value_HB_Alarm).ToString("X4");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    // ヒータ断線警報リレー   HL動作値
                    tmp_Address = "0591";
                    tmp_Write_Data = ((Int16)_form1.cs08_TextBox_Value_HL_Alarm).ToString("X4");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    // ヒータ断線警報リレー   HB動作モード
                    tmp_Address = "0592";
                    // Mode and output-number combo indices follow at 0592 and 0597; 0593 to 0596
                    // are not written.
                    tmp_Write_Data = ((Int16)_form1.cs08_ComboBox_SelectIndex_HB_Mode).ToString("X4");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    // ヒータ断線警報リレー   動作選択リレー
                    tmp_Address = "0597";
                    tmp_Write_Data = ((Int16)_form1.cs08_ComboBox_SelectIndex_Select_Output_Number).ToString("X4");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                }
            }

            // [CS-08]アナログ出力End1　設定
            if (Comm_Ao1_Enable_flg == true)
            {
                // SR23_Cascade_Bug_flg decides whether the End1 output kind at 05A0 is written. It
                // becomes true only for types 0, 4 and 5 with input index 2 and an End1 kind of
                // CH2_PV, CH2_SV or CH2_DEV; every other listed case sets it false. The 0% and
                // 100% values at 05A1 and 05A2 are written either way.
                switch (_form1.cs51_ProductType_Value)
                {
                    case 0:
                    case 4:
                    case 5:
                        if (_form1.cs01_RadioButton_SelectIndex_Input == 2)
                        {
                            // 2チャネルタイプで、OUT1がCH2入力の場合
                            switch (_form1.cs08_Analog_Output[0].ComboBox_Text_Kind_Of_Output)
                            {
                                case "CH2_PV":
                                case "CH2_SV":
                                case "CH2_DEV":
                                    // True here skips only the kind write, not the range writes.
                                    SR23_Cascade_Bug_flg = true;
                                    break;
                                default:
                                    SR23_Cascade_Bug_flg = false;
                                    break;
                            }
                        }
                        else
                        {
                            // Input index other than 2 clears the flag for types 0, 4 and 5.
                            SR23_Cascade_Bug_flg = false;
                        }
                        break;
                    case 1:
                    case 2:
                    case 3:
                    case 6:
                    case 7:
                        // All remaining product types clear the flag.
                        SR23_Cascade_Bug_flg = false;
                        break;
                }

                if (SR23_Cascade_Bug_flg == false)
                {
                    // アナログ出力[End1]設定
                    tmp_Address = "05A0";
                    // The output kind text is converted to a number by
                    // Convert_Comm_Write_Value_from_cs08_Kind_of_Output and sent as X4.
                    tmp_Write_Data = Convert_Comm_Write_Value_from_cs08_Kind_of_Output
                        (_form1.cs08_Analog_Output[0].ComboBox_Text_Kind_Of_Output).ToString("X4");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                }

                // アナログ出力End1[Analog Output chart paper 0%]設定
                tmp_Address = "05A1";
                // Lower output value to 05A1 and upper to 05A2; 05A3 is not written.
                tmp_Write_Data = ((Int16)_form1.cs08_Analog_Output[0].TextBox_Value_Lower_Limit_Output).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                // アナログ出力End1[Analog Output chart paper 100%]設定
                tmp_Address = "05A2";
                tmp_Write_Data = ((Int16)_form1.cs08_Analog_Output[0].TextBox_Value_Upper_Limit_Output).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
            }

            // [CS-08]アナログ出力End2　設定
            if (Comm_Ao2_Enable_flg == true)
            {
                // End2 uses the same rule with its own kind text (cs08_Analog_Output[1]) and the
                // registers 05A4 to 05A6, gated by Comm_Ao2_Enable_flg. The flag is recomputed for
                // every type from 0 to 7, so the End1 result does not decide the End2 write.
                switch (_form1.cs51_ProductType_Value)
                {
                    case 0:
                    case 4:
                    case 5:
                        if (_form1.cs01_RadioButton_SelectIndex_Input == 2)
                        {
                            // 2チャネルタイプで、OUT2がCH2入力の場合
                            switch (_form1.cs08_Analog_Output[1].ComboBox_Text_Kind_Of_Output)
                            {
                                case "CH2_PV":
                                case "CH2_SV":
                                case "CH2_DEV":
                                    SR23_Cascade_Bug_flg = true;
                                    break;
                                default:
                                    SR23_Cascade_Bug_flg = false;
                                    break;
                            }
                        }
                        else
                        {
                            SR23_Cascade_Bug_flg = false;
                        }
                        break;
                    case 1:
                    case 2:
                    case 3:
                    case 6:
                    case 7:
                        SR23_Cascade_Bug_flg = false;
                        break;
                }

                if (SR23_Cascade_Bug_flg == false)
                {
                    // アナログ出力[End2]設定
                    tmp_Address = "05A4";
                    // End2 kind converted the same way as End1.
                    tmp_Write_Data = Convert_Comm_Write_Value_from_cs08_Kind_of_Output
                        (_form1.cs08_Analog_Output[1].ComboBox_Text_Kind_Of_Output).ToString("X4");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                }
                // アナログ出力End2[Analog Output chart paper 0%]設定
                tmp_Address = "05A5";
                // End2 lower and upper values at 05A5 and 05A6.
                tmp_Write_Data = ((Int16)_form1.cs08_Analog_Output[1].TextBox_Value_Lower_Limit_Output).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                // アナログ出力End2[Analog Output chart paper 100%]設定
                tmp_Address = "05A6";
                tmp_Write_Data = ((Int16)_form1.cs08_Analog_Output[1].TextBox_Value_Upper_Limit_Output).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
            }

            // [CS-08]通信メモリモード送信
            tmp_Address = "05B0";
            // Communication memory mode: combo index 0, 1 or 2 is written to 05B0 as "0000",
            // "0001" or "0002"; any other index sends nothing.
            switch (_form1.cs08_ComboBox_SelectIndex_COM_Memory_Mode)
            {
                case 0:
                    tmp_Write_Data = "0000";
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                    break;
                case 1:
                    tmp_Write_Data = "0001";
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                    break;
                case 2:
                    tmp_Write_Data = "0002";
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                    break;
            }

            // [CS-08]通信種類の指定送信
            switch (_form1.cs51_ProductType_Value)
            {
                // Register 05B1 (kind of communication) is written only for product types 2, 3 and
                // 7.
                case 2:
                case 3:
                case 7:
                    tmp_Address = "05B1";
                    tmp_Write_Data = ((Int16)_form1.cs08_ComboBox_SelectIndex_Kind_of_COM_Mode).ToString("X4");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                    break;
            }

            // [CS-10]SR23・FP23　制御出力差異OUT1[Output Characteristics]送信
            if (_form1.cs01_ComboBox_Text_ProductCode[0] != "MS")
            {
                // Output characteristics at 0600 come from the general control-output combo unless
                // the product code starts with "MS", in which case the servo combo is sent
                // instead.
                tmp_Address = "0600";
                tmp_Write_Data = ((Int16)_form1.cs10_CTRL_OUTPUT[0].ComboBox_SelectIndex_Output_Characteristics).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
            }
            else
            {
                // [CS-10]SR23・FP23　モーターバルブ　制御出力差異OUT1[Output Characteristics]送信
                tmp_Address = "0600";
                tmp_Write_Data = ((Int16)_form1.cs10_ComboBox_SelectIndex_Servo_Output_Characteristics).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
            }

            // [CS-10]　制御出力差異OUT1比例周期時間送信
            tmp_Address = "0601";
            // Proportional cycle time at 0601 depends on the second product-code entry: "Y" sends
            // the _Y field, "P" the _P field, and any other code sends nothing.
            switch (_form1.cs01_ComboBox_Text_ProductCode[1])
            {
                // リレー接点出力の場合
                case "Y":
                    tmp_Write_Data = ((Int16)_form1.cs10_CTRL_OUTPUT[0].TextBox_Value_Proportional_Cycle_Time_Y).ToString("X4");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                    break;
                // パルス電圧出力の場合
                case "P":
                    tmp_Write_Data = ((Int16)_form1.cs10_CTRL_OUTPUT[0].TextBox_Value_Proportional_Cycle_Time_P).ToString("X4");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                    break;
            }

            // 2チャネルタイプまたはOUT2出力有りの場合
            if ((_form1.cs01_RadioButton_SelectIndex_Input > 1) ||
                (_form1.cs01_RadioButton_SelectIndex_Output == 1))
            {
                // [CS-10]　制御出力差異OUT2比例周期時間送信
                tmp_Address = "0604";
                // OUT2 cycle time at 0604 is sent when there are two channels or a second output,
                // and keys on the third product-code entry being "Y-" or "P-" including the dash;
                // it goes to channel 1 like the other OUT2 registers.
                switch (_form1.cs01_ComboBox_Text_ProductCode[2])
                {
                    // リレー接点出力の場合
                    case "Y-":
                        tmp_Write_Data = ((Int16)_form1.cs10_CTRL_OUTPUT[1].TextBox_Value_Proportional_Cycle_Time_Y).ToString("X4");
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                        break;
                    // パルス電圧出力の場合
                    case "P-":
                        tmp_Write_Data = ((Int16)_form1.cs10_CTRL_OUTPUT[1].TextBox_Value_Proportional_Cycle_Time_P).ToString("X4");
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                        break;
                }
            }

            // 2チャネルタイプまたはOUT2出力有りの場合
            if ((_form1.cs01_RadioButton_SelectIndex_Input > 1) ||
                (_form1.cs01_RadioButton_SelectIndex_Output == 1))
            {
                // [CS-10]OUT2　制御出力差異OUT2[Output Characteristics]送信
                tmp_Address = "0607";
                // OUT2 output characteristics at 0607 under the same two-channel-or-OUT2
                // condition; 0605 and 0606 are not written.
                tmp_Write_Data = ((Int16)_form1.cs10_CTRL_OUTPUT[1].ComboBox_SelectIndex_Output_Characteristics).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
            }

            // [CS-10]OUT1　変化率リミット[XX.X]/sデータコマンド送信
            tmp_Address = "0608";
            // Output rate-of-change limit: OUT1 always to 0608, OUT2 to 0609 only under the
            // two-channel-or-OUT2 condition.
            tmp_Write_Data = ((Int16)_form1.cs10_CTRL_OUTPUT[0].TextBox_Value_Rate_Of_Change_Limiter).ToString("X4");
            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
            while (Comm_Next_Message_flg != true) { }
            Comm_Next_Message_flg = false;

            // [CS-10]OUT2　変化率リミット[XX.X]/sデータコマンド送信
            // 2チャネルタイプまたはOUT2出力有りの場合
            if ((_form1.cs01_RadioButton_SelectIndex_Input > 1) ||
                (_form1.cs01_RadioButton_SelectIndex_Output == 1))
            {
                tmp_Address = "0609";
                tmp_Write_Data = ((Int16)_form1.cs10_CTRL_OUTPUT[1].TextBox_Value_Rate_Of_Change_Limiter).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
            }

            // [CS-10]自動チューニング　ポイント設定データコマンド送信（CH1）
            tmp_Address = "0610";
            // Auto-tuning point at 0610 for channel 1; channel 2 gets its own point at the same
            // address only when the input index is above 1.
            tmp_Write_Data = ((Int16)_form1.cs05_AutoTuning[0].TextBox_Value_AT_Point).ToString("X4");
            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
            while (Comm_Next_Message_flg != true) { }
            Comm_Next_Message_flg = false;
            // [CS-10]自動チューニング　ポイント設定データコマンド送信（CH2）
            if (_form1.cs01_RadioButton_SelectIndex_Input > 1)
            {
                tmp_Address = "0610";
                tmp_Write_Data = ((Int16)_form1.cs05_AutoTuning[1].TextBox_Value_AT_Point).ToString("X4");
                Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
            }

            // [CS-11]SR23・FP23　ロック LOCK
            tmp_Address = "0611";
            // Key lock at 0611 is sent from cs11_LOCK[0] on channel 1 only.
            tmp_Write_Data = ((Int16)_form1.cs11_LOCK[0].ComboBox_SelectIndex_Key_Lock).ToString("X4");
            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
            while (Comm_Next_Message_flg != true) { }
            Comm_Next_Message_flg = false;

            // [SR23・FP23・FP31・FP71・FP73・FP81]送信
            if (_form1.cs01_ComboBox_Text_ProductCode[0] != "MS")
            {
                // [SR23・FP23・FP31・FP71・FP73・FP81]　プリセット1設定値送信
                // [SR23・FP23・FP31・FP71・FP73・FP81]　エラーセット時の出力値送信
                tmp_Address = "0619";
                // Without "MS": standby preset (0619) and error output (061A) for OUT1, and 061D
                // and 061E for OUT2 when two channels or OUT2 are present, all on channel 1.
                tmp_Write_Data = ((Int16)_form1.cs10_CTRL_OUTPUT[0].TextBox_Value_Standby_Preset).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                tmp_Address = "061A";
                tmp_Write_Data = ((Int16)_form1.cs10_CTRL_OUTPUT[0].TextBox_Value_Error_Output).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                // 2チャネルタイプまたはOUT2出力有りの場合
                if ((_form1.cs01_RadioButton_SelectIndex_Input > 1) ||
                    (_form1.cs01_RadioButton_SelectIndex_Output == 1))
                {
                    // [SR23・FP23・FP31・FP71・FP73・FP81]　プリセット1設定値送信
                    // [SR23・FP23・FP31・FP71・FP73・FP81]　エラーセット時の出力値送信
                    tmp_Address = "061D";
                    // OUT2 preset and error values from cs10_CTRL_OUTPUT[1].
                    tmp_Write_Data = ((Int16)_form1.cs10_CTRL_OUTPUT[1].TextBox_Value_Standby_Preset).ToString("X4");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    tmp_Address = "061E";
                    tmp_Write_Data = ((Int16)_form1.cs10_CTRL_OUTPUT[1].TextBox_Value_Error_Output).ToString("X4");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                }
            }
            else
            {
                // モーターバルブの場合
                switch (_form1.cs09_ComboBox_SelectIndex_Servo_FB_POT)
                {
                    //  FBポテンショメーター無しの場合
                    case 0:
                        // [SR23・FP23][FP31]　プリセット1設定値送信
                        tmp_Address = "0619";
                        // With "MS", the FB potentiometer index picks the field pair: 0 sends the
                        // FB-off preset and error combos, 1 the FB-on ones, both to 0619 and 061A;
                        // any other index sends neither.
                        tmp_Write_Data = ((Int16)_form1.cs10_ComboBox_SelectIndex_Servo_Standby_Preset_FB_off).ToString("X4");
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                        // [SR23・FP23][FP31]　エラーセット時の出力値送信
                        tmp_Address = "061A";
                        tmp_Write_Data = ((Int16)_form1.cs10_ComboBox_SelectIndex_Servo_Error_Output_FB_off).ToString("X4");
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                        break;
                    //  FBポテンショメーター有りの場合
                    case 1:
                        // [SR23・FP23][FP31]　プリセット1設定値送信
                        tmp_Address = "0619";
                        tmp_Write_Data = ((Int16)_form1.cs10_ComboBox_SelectIndex_Servo_Standby_Preset_FB_on).ToString("X4");
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                        // [SR23・FP23][FP31]　エラーセット時の出力値送信
                        tmp_Address = "061A";
                        tmp_Write_Data = ((Int16)_form1.cs10_ComboBox_SelectIndex_Servo_Error_Output_FB_on).ToString("X4");
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                        break;
                }
            }
            // [SR23・FP23・FP31・FP71・FP73・FP81]　入力スロープ値送信（CH1）
            if (int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange].range, 0, 2)) >= 71)
            {
                // Input correction for channel 1: slope to 0700 only for range prefixes of 71 or
                // more; bias (0701) and filter (0702) are always sent.
                tmp_Address = "0700";
                tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Slope).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
            }

            // [SR23・FP23・FP31・FP71・FP73・FP81]　入力バイアス値送信（CH1）
            tmp_Address = "0701";
            // Bias is sent for every range; -5 becomes "FFFB".
            tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Bias).ToString("X4");
            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
            while (Comm_Next_Message_flg != true) { }
            Comm_Next_Message_flg = false;

            // [SR23・FP23・FP31・FP71・FP73・FP81]　入力フィルタ初期値送信（CH1）
            tmp_Address = "0702";
            tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_PV_Filter).ToString("X4");
            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
            while (Comm_Next_Message_flg != true) { }
            Comm_Next_Message_flg = false;
            // [SR23・FP23・FP31・FP71・FP73・FP81]　入力補正値送信（CH2）
            if (_form1.cs01_RadioButton_SelectIndex_Input > 1)
            {
                // 入力スロープ値送信
                if (int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange].range, 0, 2)) >= 71)
                {
                    // Channel 2 repeats the slope test with its own range entry, then bias and
                    // filter, all on channel 2.
                    tmp_Address = "0700";
                    tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_PV_Slope).ToString("X4");
                    Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                }

                // [SR23・FP23・FP31・FP71・FP73・FP81]　入力バイアス値送信（CH2）
                tmp_Address = "0701";
                tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_PV_Bias).ToString("X4");
                Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                // [SR23・FP23・FP31・FP71・FP73・FP81]　入力フィルタ初期値送信（CH2）
                tmp_Address = "0702";
                tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_PV_Filter).ToString("X4");
                Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
            }

            // [SR23・FP23・FP31・FP71・FP73・FP81]　コンペ出力(CJ通電)送信（CH1）
            tmp_Address = "0706";
            // CJ combo index to 0706 on channel 1, and on channel 2 when the input index is above
            // 1.
            tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_CJ).ToString("X4");
            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
            while (Comm_Next_Message_flg != true) { }
            Comm_Next_Message_flg = false;

            // [SR23・FP23・FP31・FP71・FP73・FP81]　コンペ出力(CJ通電)送信（CH2）
            if (_form1.cs01_RadioButton_SelectIndex_Input > 1)
            {
                tmp_Address = "0706";
                tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_CJ).ToString("X4");
                Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
            }

            // [SR23・FP23・FP31・FP71・FP73・FP81]　スケール超え状態表示ラベル(HO、HHO)送信
            if (_form1.cs01_RadioButton_SelectIndex_Input == 1)
            {
                // Scale-over label at 070F only with input index 1 and a PV mode index below 3;
                // the PV mode is the same combo sent to 070E at the start.
                if (_form1.cs02_Unit_Range[0].ComboBox_SelectIndex_PV_Mode < 3)
                {
                    tmp_Address = "070F";
                    tmp_Write_Data = ((Int16)_form1.cs02_Unit_Range[0].ComboBox_SelectIndex_Scale_Over).ToString("X4");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                }
            }

            // [CS-02]CH1　入力２スロープ値・バイアス・フィルタ設定
            if (_form1.cs01_RadioButton_SelectIndex_Input == 1)
            {
                // 電圧入力・電流入力のみ
                if (int.Parse(_form1.Get_SubString(_form1.Input_Range[_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange].range, 0, 2)) >= 71)
                {
                    // With input index 1, the second-input slope (0714) is sent only when channel
                    // 1's range prefix is 71 or more; second-input bias (0715) and filter (0716)
                    // always follow.
                    tmp_Address = "0714";
                    tmp_Write_Data = ((Int16)_form1.cs02_Unit_Range[0].TextBox_Value_Input2_PV_Slope).ToString("X4");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                }
                tmp_Address = "0715";
                tmp_Write_Data = ((Int16)_form1.cs02_Unit_Range[0].TextBox_Value_Input2_PV_Bias).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                tmp_Address = "0716";
                tmp_Write_Data = ((Int16)_form1.cs02_Unit_Range[0].TextBox_Value_Input2_PV_Filter).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
            }

            // [CS-03]SR23・FP23・FP73・FP81入力キャラクタライズ 送信
            // CH1
            tmp_Address = "0736";
            // Input characterisation: the polyline mode code from
            // Convert_Comm_Write_Value_from_cs03_Polyline_Mode(0) goes to 0736, and the 22 points
            // follow only when that code is above 0. The converter is called a second time for the
            // test, so it has to return the same value for the same state.
            tmp_Write_Data = Convert_Comm_Write_Value_from_cs03_Polyline_Mode(0).ToString("X4");
            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
            while (Comm_Next_Message_flg != true) { }
            Comm_Next_Message_flg = false;
            if (Convert_Comm_Write_Value_from_cs03_Polyline_Mode(0) > 0)
            {
                // 入力レンジポリラインX0データコマンド送信
                tmp_Address = "0720";
                // Points are interleaved: Xk goes to 0720 + 2k from TextBox_Value_Polyline[k] and
                // Yk to 0721 + 2k from TextBox_Value_Polyline[11 + k], for k = 0 to 10, so the
                // array needs 22 entries.
                tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Polyline[0]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
                // 入力レンジポリラインY0データコマンド送信
                tmp_Address = "0721";
                // Y0 is element 11, the first Y value.
                tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Polyline[11]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                // 入力レンジポリラインX1データコマンド送信
                tmp_Address = "0722";
                tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Polyline[1]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
                // 入力レンジポリラインY1データコマンド送信
                tmp_Address = "0723";
                tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Polyline[12]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                // 入力レンジポリラインX2データコマンド送信
                tmp_Address = "0724";
                tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Polyline[2]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
                // 入力レンジポリラインY2データコマンド送信
                tmp_Address = "0725";
                tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Polyline[13]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                // 入力レンジポリラインX3データコマンド送信
                tmp_Address = "0726";
                // X3 is element 3 at 0726; Y3, element 14, follows at 0727.
                tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Polyline[3]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
                // 入力レンジポリラインY3データコマンド送信
                tmp_Address = "0727";
                tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Polyline[14]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                // 入力レンジポリラインX4データコマンド送信
                tmp_Address = "0728";
                tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Polyline[4]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
                // 入力レンジポリラインY4データコマンド送信
                tmp_Address = "0729";
                tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Polyline[15]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                // 入力レンジポリラインX5データコマンド送信
                tmp_Address = "072A";
                tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Polyline[5]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
                // 入力レンジポリラインY5データコマンド送信
                tmp_Address = "072B";
                tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Polyline[16]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                // 入力レンジポリラインX6データコマンド送信
                tmp_Address = "072C";
                tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Polyline[6]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
                // 入力レンジポリラインY6データコマンド送信
                tmp_Address = "072D";
                tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Polyline[17]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                // 入力レンジポリラインX7データコマンド送信
                tmp_Address = "072E";
                tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Polyline[7]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
                // 入力レンジポリラインY7データコマンド送信
                tmp_Address = "072F";
                tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Polyline[18]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                // 入力レンジポリラインX8データコマンド送信
                tmp_Address = "0730";
                tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Polyline[8]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
                // 入力レンジポリラインY8データコマンド送信
                tmp_Address = "0731";
                tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Polyline[19]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                // 入力レンジポリラインX9データコマンド送信
                tmp_Address = "0732";
                tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Polyline[9]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
                // 入力レンジポリラインY9データコマンド送信
                tmp_Address = "0733";
                tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Polyline[20]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                // 入力レンジポリラインX10データコマンド送信
                tmp_Address = "0734";
                // X10 at 0734 and Y10 (element 21, the last) at 0735 close the table.
                tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Polyline[10]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
                // 入力レンジポリラインY10データコマンド送信
                tmp_Address = "0735";
                tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Polyline[21]).ToString("X4");
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
            }
            // [CS-03]SR23・FP23・FP73・FP81ローカット 送信
            // CH1
            tmp_Address = "0737";
            // Low cut (0737) and the Kaiping_Function combo index (0738) are written for channel 1
            // whatever the polyline mode.
            tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Low_Cut).ToString("X4");
            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
            while (Comm_Next_Message_flg != true) { }
            Comm_Next_Message_flg = false;

            // [CS-03]SR23・FP23・FP73・FP81開平演算機能 送信
            // CH1
            tmp_Address = "0738";
            tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_Kaiping_Function).ToString("X4");
            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
            while (Comm_Next_Message_flg != true) { }
            Comm_Next_Message_flg = false;

            // CH2
            if (_form1.cs01_RadioButton_SelectIndex_Input > 1)
            {
                // [CS-03]SR23・FP23・FP73・FP81入力キャラクタライズ
                // CH2
                tmp_Address = "0736";
                // Channel 2 sends the same sequence (mode, optional 22 points, low cut and 0738)
                // from cs03_Sub_UNIT_RANGE[1] and polyline mode index 1, all on channel 2.
                tmp_Write_Data = Convert_Comm_Write_Value_from_cs03_Polyline_Mode(1).ToString("X4");
                Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
                if (Convert_Comm_Write_Value_from_cs03_Polyline_Mode(1) > 0)
                {
                    // 入力レンジポリラインX0データコマンド送信
                    tmp_Address = "0720";
                    // Same interleaving as channel 1: X from elements 0 to 10, Y from 11 to 21.
                    tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Polyline[0]).ToString("X4");
                    Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                    // 入力レンジポリラインY0データコマンド送信
                    tmp_Address = "0721";
                    tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Polyline[11]).ToString("X4");
                    Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    // 入力レンジポリラインX1データコマンド送信
                    tmp_Address = "0722";
                    tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Polyline[1]).ToString("X4");
                    Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                    // 入力レンジポリラインY1データコマンド送信
                    tmp_Address = "0723";
                    tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Polyline[12]).ToString("X4");
                    Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    // 入力レンジポリラインX2データコマンド送信
                    tmp_Address = "0724";
                    tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Polyline[2]).ToString("X4");
                    Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                    // 入力レンジポリラインY2データコマンド送信
                    tmp_Address = "0725";
                    tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Polyline[13]).ToString("X4");
                    Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    // 入力レンジポリラインX3データコマンド送信
                    tmp_Address = "0726";
                    tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Polyline[3]).ToString("X4");
                    Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                    // 入力レンジポリラインY3データコマンド送信
                    tmp_Address = "0727";
                    tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Polyline[14]).ToString("X4");
                    Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    // 入力レンジポリラインX4データコマンド送信
                    tmp_Address = "0728";
                    tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Polyline[4]).ToString("X4");
                    Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                    // 入力レンジポリラインY4データコマンド送信
                    tmp_Address = "0729";
                    tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Polyline[15]).ToString("X4");
                    Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    // 入力レンジポリラインX5データコマンド送信
                    tmp_Address = "072A";
                    tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Polyline[5]).ToString("X4");
                    Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                    // 入力レンジポリラインY5データコマンド送信
                    tmp_Address = "072B";
                    tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Polyline[16]).ToString("X4");
                    Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    // 入力レンジポリラインX6データコマンド送信
                    tmp_Address = "072C";
                    tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Polyline[6]).ToString("X4");
                    Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                    // 入力レンジポリラインY6データコマンド送信
                    tmp_Address = "072D";
                    tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Polyline[17]).ToString("X4");
                    Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    // 入力レンジポリラインX7データコマンド送信
                    tmp_Address = "072E";
                    tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Polyline[7]).ToString("X4");
                    Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                    // 入力レンジポリラインY7データコマンド送信
                    tmp_Address = "072F";
                    tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Polyline[18]).ToString("X4");
                    Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    // 入力レンジポリラインX8データコマンド送信
                    tmp_Address = "0730";
                    tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Polyline[8]).ToString("X4");
                    Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                    // 入力レンジポリラインY8データコマンド送信
                    tmp_Address = "0731";
                    tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Polyline[19]).ToString("X4");
                    Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    // 入力レンジポリラインX9データコマンド送信
                    tmp_Address = "0732";
                    tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Polyline[9]).ToString("X4");
                    Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                    // 入力レンジポリラインY9データコマンド送信
                    tmp_Address = "0733";
                    tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Polyline[20]).ToString("X4");
                    Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    // 入力レンジポリラインX10データコマンド送信
                    tmp_Address = "0734";
                    tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Polyline[10]).ToString("X4");
                    Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                    // 入力レンジポリラインY10データコマンド送信
                    tmp_Address = "0735";
                    tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Polyline[21]).ToString("X4");
                    Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                }

                // [CS-03]SR23・FP23・FP73・FP81ローカット 送信
                // CH2
                tmp_Address = "0737";
                tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Low_Cut).ToString("X4");
                Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;

                // [CS-03]SR23・FP23・FP73・FP81開平演算機能 送信
                // CH2
                tmp_Address = "0738";
                tmp_Write_Data = ((Int16)_form1.cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_Kaiping_Function).ToString("X4");
                Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg != true) { }
                Comm_Next_Message_flg = false;
            }

            // DI点数
            switch (_form1.cs01_ComboBox_Text_ProductCode[6])
            {
                // DI count from the seventh product-code entry: "0" gives 4 inputs, "1" or "2"
                // give 10.
                case "0":
                    Max_DI_Number = 4;
                    break;
                case "1":
                case "2":
                    Max_DI_Number = 10;
                    break;
            }

            // [CS-08]DIモード設定送信
            for (int i = 0; i < Max_DI_Number; i++)
            {
                // 上位バイト：対象チャネル
                switch (_form1.cs08_ComboBox_Text_CH[i])
                {
                    // High byte of the DI word is the target channel: CH1 is 00, CH2 01, CH1+2 02.
                    case "CH1":
                        tmp_Write_Data = "00";
                        break;
                    case "CH2":
                        tmp_Write_Data = "01";
                        break;
                    case "CH1+2":
                        tmp_Write_Data = "02";
                        break;
                }

                // 下位バイト：DIモード
                string[] DI_Mode_List = null;
                // The DI mode list depends on product type: the control list for 0, 2, 4 and 5,
                // the program list for 1, 6 and 7, and for type 3 the program list when
                // tmp_0x0045_Text is "3030" or the BCD list otherwise. A type outside 0 to 7
                // leaves the list null and no DI word is sent.
                switch (_form1.cs51_ProductType_Value)
                {
                    case 0:
                    case 2:
                    case 4:
                    case 5:
                        DI_Mode_List = DI_Mode_List_Control;
                        break;
                    case 1:
                    case 6:
                    case 7:
                        DI_Mode_List = DI_Mode_List_Program;
                        break;
                    case 3:
                        if (tmp_0x0045_Text == "3030")
                        {
                            DI_Mode_List = DI_Mode_List_Program;
                        }
                        else
                        {
                            DI_Mode_List = DI_Mode_List_Program_BCD;
                        }
                        break;
                }

                if (DI_Mode_List != null)
                {
                    // The mode text's position in the chosen list becomes the low byte. CH2 with
                    // "HLD" under the program list gives "01" + "03" = "0103"; "Preset1" on CH1
                    // gives "000C" with the program list but "000D" with the BCD list.
                    int DI_Mode_Index = Array.IndexOf(DI_Mode_List, _form1.cs08_ComboBox_Text_DI_Mode[i]);
                    if (DI_Mode_Index >= 0)
                    {
                        tmp_Write_Data = tmp_Write_Data + DI_Mode_Index.ToString("X2");
                    }
                    else
                    {
                        // A mode text absent from the list (IndexOf returns -1) is marked "9999"
                        // so the write is skipped; a word built from the three channel cases
                        // starts with 00, 01 or 02 and cannot equal it.
                        tmp_Write_Data = "9999";
                    }

                    if (tmp_Write_Data != "9999")
                    {
                        // DI i goes to 0580 + i, so ten inputs use 0580 to 0589, always on channel
                        // 1.
                        tmp_Address = (0x0580 + i).ToString("X4");
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                    }
                }
            }

            fix_exist_at_DI_Mode_CH1_flg = false;
            fix_exist_at_DI_Mode_CH2_flg = false;

            // プログラムタイプのみ　パターン関連の送信
            switch (_form1.cs51_ProductType_Value)
            {
                // Program types 1, 3, 6 and 7 also send pattern data: per-channel pattern
                // settings, fixed-mode settings and EV-DO values, every pattern header and then
                // every step. Control types skip all of it.
                case 1:
                case 3:
                case 6:
                case 7:
                    // パターン定義　ゾーンRUN/REST機能選択時送信（CH1）
                    switch (_form1.cs51_ProductType_Value)
                    {
                        case 3:
                        case 7:
                            // Register 071E (RUN/RST DI mode) only for types 3 and 7, channel 2
                            // only on input index 3.
                            tmp_Address = "071E";
                            tmp_Write_Data = ((Int16)_form1.cs08_RUN_RST[0].ComboBox_SelectIndex_RUN_RST_DI_Mode).ToString("X4");
                            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                            while (Comm_Next_Message_flg != true) { }
                            Comm_Next_Message_flg = false;
                            break;
                    }
                    // パターン定義　ゾーンRUN/REST機能選択時送信（CH2）
                    if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
                    {
                        switch (_form1.cs51_ProductType_Value)
                        {
                            case 3:
                            case 7:
                                tmp_Address = "071E";
                                tmp_Write_Data = ((Int16)_form1.cs08_RUN_RST[1].ComboBox_SelectIndex_RUN_RST_DI_Mode).ToString("X4");
                                Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                while (Comm_Next_Message_flg != true) { }
                                Comm_Next_Message_flg = false;
                                break;
                        }
                    }

                    // パターン数送信（CH1）
                    if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
                    {
                        // The pattern count (0813) for channel 1 is sent only when the input index
                        // is 3; its combo index is also the bound of the channel 1 pattern loops.
                        tmp_Address = "0813";
                        tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern).ToString("X4");
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                    }

                    // リセット時にはパターン動作開始から0.5秒後に接点読みに行くので送信ボタンを押して直ぐに送るとおかしな結果となるので
                    // 通信スレッドを1秒程寝かせる
                    if (_Time_Out_Timer.Enabled == true)
                    {
                        // The timeout timer, if running, is kept disabled for the one-second pause
                        // and enabled again afterwards.
                        _Time_Out_Timer.Enabled = false;
                        System.Threading.Thread.Sleep(1000);
                        _Time_Out_Timer.Enabled = true;
                    }

                    // Scans all ten DI entries, not Max_DI_Number of them, for a "FIX" mode on CH1
                    // or CH1+2; the flag decides the channel 1 reset, run and FIX writes at the
                    // end of the method.
                    for (int i = 0; i < 10; i++)
                    {
                        if ((_form1.cs08_ComboBox_Text_DI_Mode[i] == "FIX") &&
                            ((_form1.cs08_ComboBox_Text_CH[i] == "CH1") || (_form1.cs08_ComboBox_Text_CH[i] == "CH1+2")))
                        {
                            fix_exist_at_DI_Mode_CH1_flg = true;
                        }
                    }

                    // パターン定義　スタートパターン送信（CH1）
                    if (_form1.cs08_Check_Start_Pattern_Conditions_CH1_Value_by_Number_of_Pattern == 1)
                    {
                        // The start pattern (0802) goes out only when both start-pattern checks
                        // for channel 1 equal 1; the combo index is sent plus one, so the first
                        // pattern sends "0001".
                        if (_form1.cs08_Check_Start_Pattern_Conditions_CH1_Value_by_DI_Mode == 1)
                        {
                            tmp_Address = "0802";
                            tmp_Write_Data = ((Int16)(_form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Start_Pattern + 1)).ToString("X4");
                            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                            while (Comm_Next_Message_flg != true) { }
                            Comm_Next_Message_flg = false;
                        }
                    }

                    // パターン定義　パターン有効ビット（CH1）
                    tmp_Address = "0805";
                    // Pattern valid bits: TextBox_Value_Pattern[0] fills the whole word at 0805.
                    tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[0].TextBox_Value_Pattern[0]).ToString("X4");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                    // CH2
                    if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
                    {
                        // Channel 2 does its own FIX scan for CH2 or CH1+2, then start pattern and
                        // valid bits from cs14_Sub_CH[1]; a DI set to CH1+2 counts for both
                        // channels.
                        for (int i = 0; i < 10; i++)
                        {
                            if ((_form1.cs08_ComboBox_Text_DI_Mode[i] == "FIX") &&
                                ((_form1.cs08_ComboBox_Text_CH[i] == "CH2") || (_form1.cs08_ComboBox_Text_CH[i] == "CH1+2")))
                            {
                                fix_exist_at_DI_Mode_CH2_flg = true;
                            }
                        }
                        // パターン定義　スタートパターン送信（CH2）
                        if (_form1.cs08_Check_Start_Pattern_Conditions_CH2_Value_by_Number_of_Pattern == 1)
                        {
                            if (_form1.cs08_Check_Start_Pattern_Conditions_CH2_Value_by_DI_Mode == 1)
                            {
                                tmp_Address = "0802";
                                tmp_Write_Data = ((Int16)(_form1.cs14_Sub_CH[1].ComboBox_SelectIndex_Start_Pattern + 1)).ToString("X4");
                                Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                while (Comm_Next_Message_flg != true) { }
                                Comm_Next_Message_flg = false;
                            }
                        }

                        // パターン定義　パターン有効ビット（CH2）
                        tmp_Address = "0805";
                        tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[1].TextBox_Value_Pattern[0]).ToString("X4");
                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                    }

                    // パターン定義　外部接点入力起動パターンビット[外部入力ビット15～13 15Bitから13Bit]送信（CH1）
                    tmp_Address = "0806";
                    // Registers 0806 to 080F each pack two bytes from the pattern array: address
                    // 0806 + k takes Pattern[2k + 1] as high byte and Pattern[2k + 2] as low byte,
                    // so 080F uses elements 19 and 20. High 0x01 and low 0x80 give "0180".
                    tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[0].TextBox_Value_Pattern[1]).ToString("X2");
                    tmp_Write_Data = tmp_Write_Data + ((Int16)_form1.cs14_Sub_CH[0].TextBox_Value_Pattern[2]).ToString("X2");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    // パターン定義　外部接点入力起動パターンビット[外部入力ビット12～1 12Bitから5Bit]送信（CH1）
                    tmp_Address = "0807";
                    // 0807 packs elements 3 and 4; 0808 packs 5 and 6.
                    tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[0].TextBox_Value_Pattern[3]).ToString("X2");
                    tmp_Write_Data = tmp_Write_Data + ((Int16)_form1.cs14_Sub_CH[0].TextBox_Value_Pattern[4]).ToString("X2");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    // パターン定義　外部接点入力起動パターンビット[外部入力ビット12～1　4Bitから1Bit]送信（CH1）
                    tmp_Address = "0808";
                    tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[0].TextBox_Value_Pattern[5]).ToString("X2");
                    tmp_Write_Data = tmp_Write_Data + ((Int16)_form1.cs14_Sub_CH[0].TextBox_Value_Pattern[6]).ToString("X2");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    // パターン定義　外部接点入力停止パターンビット[外部入力ビット15～13 15Bitから13Bit]送信（CH1）
                    tmp_Address = "0809";
                    // Stop-pattern bits start at 0809 with elements 7 and 8.
                    tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[0].TextBox_Value_Pattern[7]).ToString("X2");
                    tmp_Write_Data = tmp_Write_Data + ((Int16)_form1.cs14_Sub_CH[0].TextBox_Value_Pattern[8]).ToString("X2");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    // パターン定義　外部接点入力停止パターンビット[外部入力ビット12～1 12Bitから5Bit]送信（CH1）
                    tmp_Address = "080A";
                    tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[0].TextBox_Value_Pattern[9]).ToString("X2");
                    tmp_Write_Data = tmp_Write_Data + ((Int16)_form1.cs14_Sub_CH[0].TextBox_Value_Pattern[10]).ToString("X2");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    // パターン定義　外部接点入力停止パターンビット[外部入力ビット12～1　4Bitから1Bit]送信（CH1）
                    tmp_Address = "080B";
                    tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[0].TextBox_Value_Pattern[11]).ToString("X2");
                    tmp_Write_Data = tmp_Write_Data + ((Int16)_form1.cs14_Sub_CH[0].TextBox_Value_Pattern[12]).ToString("X2");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    // パターン定義　外部接点入力飛び先パターンビット[外部入力ビット15～13 15Bitから13Bit]送信（CH1）
                    tmp_Address = "080C";
                    // Jump-pattern bits start at 080C with elements 13 and 14.
                    tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[0].TextBox_Value_Pattern[13]).ToString("X2");
                    tmp_Write_Data = tmp_Write_Data + ((Int16)_form1.cs14_Sub_CH[0].TextBox_Value_Pattern[14]).ToString("X2");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    // パターン定義　外部接点入力飛び先パターンビット[外部入力ビット12～1 12Bitから5Bit]送信（CH1）
                    tmp_Address = "080D";
                    tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[0].TextBox_Value_Pattern[15]).ToString("X2");
                    tmp_Write_Data = tmp_Write_Data + ((Int16)_form1.cs14_Sub_CH[0].TextBox_Value_Pattern[16]).ToString("X2");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    // パターン定義　外部接点入力飛び先パターンビット[外部入力ビット12～1　4Bitから1Bit]送信（CH1）
                    tmp_Address = "080E";
                    tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[0].TextBox_Value_Pattern[17]).ToString("X2");
                    tmp_Write_Data = tmp_Write_Data + ((Int16)_form1.cs14_Sub_CH[0].TextBox_Value_Pattern[18]).ToString("X2");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    // パターン定義　外部接点飛び先パターン指定端子送信（CH1）
                    tmp_Address = "080F";
                    tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[0].TextBox_Value_Pattern[19]).ToString("X2");
                    tmp_Write_Data = tmp_Write_Data + ((Int16)_form1.cs14_Sub_CH[0].TextBox_Value_Pattern[20]).ToString("X2");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
                    {
                        // パターン定義　外部接点入力起動パターンビット[外部入力ビット15～13 15Bitから13Bit]送信（CH2）
                        tmp_Address = "0806";
                        // Channel 2 sends the same ten packed words from cs14_Sub_CH[1].
                        tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[1].TextBox_Value_Pattern[1]).ToString("X2");
                        tmp_Write_Data = tmp_Write_Data + ((Int16)_form1.cs14_Sub_CH[1].TextBox_Value_Pattern[2]).ToString("X2");
                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;

                        // パターン定義　外部接点入力起動パターンビット[外部入力ビット12～1 12Bitから5Bit]送信（CH2）
                        tmp_Address = "0807";
                        tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[1].TextBox_Value_Pattern[3]).ToString("X2");
                        tmp_Write_Data = tmp_Write_Data + ((Int16)_form1.cs14_Sub_CH[1].TextBox_Value_Pattern[4]).ToString("X2");
                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;

                        // パターン定義　外部接点入力起動パターンビット[外部入力ビット12～1　4Bitから1Bit]送信（CH2）
                        tmp_Address = "0808";
                        tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[1].TextBox_Value_Pattern[5]).ToString("X2");
                        tmp_Write_Data = tmp_Write_Data + ((Int16)_form1.cs14_Sub_CH[1].TextBox_Value_Pattern[6]).ToString("X2");
                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;

                        // パターン定義　外部接点入力停止パターンビット[外部入力ビット15～13 15Bitから13Bit]送信（CH2）
                        tmp_Address = "0809";
                        tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[1].TextBox_Value_Pattern[7]).ToString("X2");
                        tmp_Write_Data = tmp_Write_Data + ((Int16)_form1.cs14_Sub_CH[1].TextBox_Value_Pattern[8]).ToString("X2");
                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;

                        // パターン定義　外部接点入力停止パターンビット[外部入力ビット12～1 12Bitから5Bit]送信（CH2）
                        tmp_Address = "080A";
                        tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[1].TextBox_Value_Pattern[9]).ToString("X2");
                        tmp_Write_Data = tmp_Write_Data + ((Int16)_form1.cs14_Sub_CH[1].TextBox_Value_Pattern[10]).ToString("X2");
                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;

                        // パターン定義　外部接点入力停止パターンビット[外部入力ビット12～1　4Bitから1Bit]送信（CH2）
                        tmp_Address = "080B";
                        tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[1].TextBox_Value_Pattern[11]).ToString("X2");
                        tmp_Write_Data = tmp_Write_Data + ((Int16)_form1.cs14_Sub_CH[1].TextBox_Value_Pattern[12]).ToString("X2");
                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;

                        // パターン定義　外部接点入力飛び先パターンビット[外部入力ビット15～13 15Bitから13Bit]送信（CH2）
                        tmp_Address = "080C";
                        tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[1].TextBox_Value_Pattern[13]).ToString("X2");
                        tmp_Write_Data = tmp_Write_Data + ((Int16)_form1.cs14_Sub_CH[1].TextBox_Value_Pattern[14]).ToString("X2");
                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;

                        // パターン定義　外部接点入力飛び先パターンビット[外部入力ビット12～1 12Bitから5Bit]送信（CH2）
                        tmp_Address = "080D";
                        tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[1].TextBox_Value_Pattern[15]).ToString("X2");
                        tmp_Write_Data = tmp_Write_Data + ((Int16)_form1.cs14_Sub_CH[1].TextBox_Value_Pattern[16]).ToString("X2");
                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;

                        // パターン定義　外部接点入力飛び先パターンビット[外部入力ビット12～1　4Bitから1Bit]送信（CH2）
                        tmp_Address = "080E";
                        tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[1].TextBox_Value_Pattern[17]).ToString("X2");
                        tmp_Write_Data = tmp_Write_Data + ((Int16)_form1.cs14_Sub_CH[1].TextBox_Value_Pattern[18]).ToString("X2");
                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;

                        // パターン定義　外部接点飛び先パターン指定端子送信（CH2）
                        tmp_Address = "080F";
                        tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[1].TextBox_Value_Pattern[19]).ToString("X2");
                        tmp_Write_Data = tmp_Write_Data + ((Int16)_form1.cs14_Sub_CH[1].TextBox_Value_Pattern[20]).ToString("X2");
                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                    }

                    // パターン定義　パターン進行前の動作送信（CH1）
                    tmp_Address = "0810";
                    // Advance mode (0810) is a hex index, but the advance time (0811) and start
                    // delay (0812) are formatted "0000" as zero-padded decimal digits: 130 is sent
                    // as "0130", not "0082".
                    tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Advance_Mode).ToString("X4");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    // パターン定義　パターン進行前の動作時間送信（CH1）
                    tmp_Address = "0811";
                    tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[0].TextBox_Value_Advance_Time).ToString("0000");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    // パターン定義　外部接点入力起動遅延時間送信（CH1）
                    tmp_Address = "0812";
                    tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[0].TextBox_Value_Delay_Time).ToString("0000");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
                    {
                        // パターン定義　パターン進行前の動作送信（CH2）
                        tmp_Address = "0810";
                        // Channel 2 advance mode, advance time and delay, same formats.
                        tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[1].ComboBox_SelectIndex_Advance_Mode).ToString("X4");
                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;

                        // パターン定義　パターン進行前の動作時間送信（CH2）
                        tmp_Address = "0811";
                        tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[1].TextBox_Value_Advance_Time).ToString("0000");
                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;

                        // パターン定義　外部接点入力起動遅延時間送信（CH2）
                        tmp_Address = "0812";
                        tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[1].TextBox_Value_Delay_Time).ToString("0000");
                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                    }

                    // パターン定義　制御停止動作設定送信
                    switch (_form1.cs51_ProductType_Value)
                    {
                        case 3:
                        case 7:
                            // CH1
                            tmp_Address = "0815";
                            // FIX control switch setting (0815) only for types 3 and 7; channel 2
                            // only when the input index is 3.
                            tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[0].ComboBox_SelectIndex_FIX_Control_Switch_Setting).ToString("X4");
                            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                            while (Comm_Next_Message_flg != true) { }
                            Comm_Next_Message_flg = false;
                            // CH2　2チャネルタイプのみ
                            if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
                            {
                                tmp_Address = "0815";
                                tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[1].ComboBox_SelectIndex_FIX_Control_Switch_Setting).ToString("X4");
                                Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                while (Comm_Next_Message_flg != true) { }
                                Comm_Next_Message_flg = false;
                            }
                            break;
                    }

                    // パターン定義　パターン時間単位送信（CH1）
                    tmp_Address = "0819";
                    // Time unit (0819), power-failure compensation (081A) and input-error mode
                    // (081B) for channel 1, then the same three for channel 2 on input index 3.
                    tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Time_Unit).ToString("X4");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    // パターン定義　演算中の停電補償設定送信（CH1）
                    tmp_Address = "081A";
                    tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Power_Failure_Compensation).ToString("X4");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;
                    // パターン定義　入力異常時のパターン継続設定送信（CH1）
                    tmp_Address = "081B";
                    tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Input_Error_Mode).ToString("X4");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
                    {
                        // パターン定義　パターン時間単位送信（CH2）
                        tmp_Address = "0819";
                        tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[1].ComboBox_SelectIndex_Time_Unit).ToString("X4");
                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;

                        // パターン定義　演算中の停電補償設定送信（CH2）
                        tmp_Address = "081A";
                        tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[1].ComboBox_SelectIndex_Power_Failure_Compensation).ToString("X4");
                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;

                        // パターン定義　入力異常時のパターン継続設定送信（CH2）
                        tmp_Address = "081B";
                        tmp_Write_Data = ((Int16)_form1.cs14_Sub_CH[1].ComboBox_SelectIndex_Input_Error_Mode).ToString("X4");
                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                    }

                    // 固定モード設定　FIXモードPID選択値送信（CH1）
                    tmp_Address = "0820";
                    // Fixed-mode PID selection is sent one higher than the combo index (index 0
                    // sends "0001"); the mode transition at 0821 is sent as selected.
                    tmp_Write_Data = ((Int16)(_form1.cs12_Sub_FIX_MODE[0].ComboBox_SelectIndex_PID + 1)).ToString("X4");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    // 固定モード設定　固定⇔固定できりかえ送信（CH1）
                    tmp_Address = "0821";
                    tmp_Write_Data = ((Int16)_form1.cs12_Sub_FIX_MODE[0].ComboBox_SelectIndex_Mode_Transition).ToString("X4");
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg != true) { }
                    Comm_Next_Message_flg = false;

                    if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
                    {

                        // 固定モード設定　FIXモードPID選択値送信（CH2）
                        tmp_Address = "0820";
                        // Channel 2 fixed-mode PID and transition, same adjustment of plus one.
                        tmp_Write_Data = ((Int16)(_form1.cs12_Sub_FIX_MODE[1].ComboBox_SelectIndex_PID + 1)).ToString("X4");
                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;

                        // 固定モード設定　固定⇔固定できりかえ送信（CH2）
                        tmp_Address = "0821";
                        tmp_Write_Data = ((Int16)_form1.cs12_Sub_FIX_MODE[1].ComboBox_SelectIndex_Mode_Transition).ToString("X4");
                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;

                    }


                    // FIXモードEV-DO送信
                    // EV-DO1〜8
                    for (int i = 0; i < 8; i++)
                    {
                        // Fixed-mode EV-DO values go to 0830 + i, each sent to the channel of the
                        // matching cs07_Sub_EVENT_DO entry plus one; EV-DO1 to EV-DO8 occupy 0830
                        // to 0837.
                        tmp_Address = (0x830 + i).ToString("X4");
                        tmp_Write_Data = ((Int16)_form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[0 + i]).ToString("X4");
                        Comm_Write_Operation((_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel + 1).ToString(), tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                    }
                    // EV-DO9 to EV-DO12 (0838 to 083B) are added unless the seventh product-code
                    // entry is "0".
                    if (_form1.cs01_ComboBox_Text_ProductCode[6] != "0")
                    {
                        // EV-DO9〜12
                        for (int i = 0; i < 4; i++)
                        {
                            tmp_Address = (0x830 + 8 + i).ToString("X4");
                            tmp_Write_Data = ((Int16)_form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[8 + i]).ToString("X4");
                            Comm_Write_Operation((_form1.cs07_Sub_EVENT_DO[8 + i].ComboBox_SelectIndex_Channel + 1).ToString(), tmp_Address, tmp_Write_Data);
                            while (Comm_Next_Message_flg != true) { }
                            Comm_Next_Message_flg = false;
                        }
                    }
                    // EV-DO13 to EV-DO16 (083C to 083F) only when that entry is "2".
                    if (_form1.cs01_ComboBox_Text_ProductCode[6] == "2")
                    {
                        // EV-DO13〜16
                        for (int i = 0; i < 4; i++)
                        {
                            tmp_Address = (0x830 + 12 + i).ToString("X4");
                            tmp_Write_Data = ((Int16)_form1.cs12_Sub_FIX_MODE_TextBox_Value_EV_DO[12 + i]).ToString("X4");
                            Comm_Write_Operation((_form1.cs07_Sub_EVENT_DO[12 + i].ComboBox_SelectIndex_Channel + 1).ToString(), tmp_Address, tmp_Write_Data);
                            while (Comm_Next_Message_flg != true) { }
                            Comm_Next_Message_flg = false;
                        }
                    }

                    // CH1
                    // パターン定義　パターン純送信（通常アドバンスは選択不可）
                    for (PTN_Counter = 0; PTN_Counter < _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern; PTN_Counter++)
                    {
                        // Pattern header loop for channel 1: the pattern index is recorded in
                        // Comm_Write_Diff_Check_PTN_Value, 0900 selects pattern PTN_Counter + 1 on
                        // the device, and every following 09xx write applies to that selected
                        // pattern. PTN_Counter is a field, not a local, so its last value remains
                        // after the loop.
                        Comm_Write_Diff_Check_PTN_Value = PTN_Counter;
                        //パターン登録モード設定
                        tmp_Address = "0900";
                        tmp_Write_Data = (PTN_Counter + 1).ToString("X4");
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                        // ステップ数送信
                        tmp_Address = "0903";
                        // The step count is always sent; the rest of the header only when it is
                        // above 0, so a pattern with zero steps gets just 0900 and 0903.
                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Number_Of_Step).ToString("X4");
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;

                        // ステップ数がゼロ以上
                        if (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Number_Of_Step > 0)
                        {
                            // スタートステップ送信
                            tmp_Address = "0902";
                            // Start step and execution count are Int16 hex words.
                            tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Start_Step).ToString("X4");
                            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                            while (Comm_Next_Message_flg != true) { }
                            Comm_Next_Message_flg = false;
                            // パターン実行回数送信
                            tmp_Address = "0905";
                            tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Number_Of_Pattern_Executions).ToString("X4");
                            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                            while (Comm_Next_Message_flg != true) { }
                            Comm_Next_Message_flg = false;
                            // ステップゼロSV送信
                            if ((_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_SV[0] >= _form1.cs04_SV_Limit[0].TextBox_Value_Min) &&
                                (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_SV[0] <= _form1.cs04_SV_Limit[0].TextBox_Value_Max))
                            {
                                // Step-zero SV at 0906 only when within channel 1's SV limits,
                                // bounds included.
                                tmp_Address = "0906";
                                tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_SV[0]).ToString("X4");
                                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                while (Comm_Next_Message_flg != true) { }
                                Comm_Next_Message_flg = false;
                            }
                            // ステップゼロ時間保証ゾーン待ち確認送信
                            tmp_Address = "0907";
                            tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Guarantee_Soak_Zone).ToString("X4");
                            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                            while (Comm_Next_Message_flg != true) { }
                            Comm_Next_Message_flg = false;
                            // ステップゼロ時間保証ゾーン待ち時間送信
                            tmp_Address = "0908";
                            // Soak time formatted as decimal digits like the other time fields.
                            tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Guarantee_Soak_Time).ToString("0000");
                            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                            while (Comm_Next_Message_flg != true) { }
                            Comm_Next_Message_flg = false;
                            // 開始PV値送信
                            tmp_Address = "0909";
                            // Start PV combo index to 0909, then the step-loop start, end and
                            // count at 090A to 090C.
                            tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].ComboBox_SelectIndex_PV_Start).ToString("X4");
                            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                            while (Comm_Next_Message_flg != true) { }
                            Comm_Next_Message_flg = false;
                            // ステップ指定による繰返し機能　スタートステップ送信
                            tmp_Address = "090A";
                            tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Step_Loop_Start_step).ToString("X4");
                            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                            while (Comm_Next_Message_flg != true) { }
                            Comm_Next_Message_flg = false;
                            // ステップ指定による繰返し機能　エンドステップ送信
                            tmp_Address = "090B";
                            tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Step_Loop_End_step).ToString("X4");
                            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                            while (Comm_Next_Message_flg != true) { }
                            Comm_Next_Message_flg = false;
                            // ステップ指定による繰返し機能　実行回数送信 
                            tmp_Address = "090C";
                            tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Step_Loop_Number_Of_Executions).ToString("X4");
                            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                            while (Comm_Next_Message_flg != true) { }
                            Comm_Next_Message_flg = false;

                            // イベント出力　EVDO1データ送信
                            for (int i = 0; i < 8; i++)
                            {
                                // Per-pattern EV-DO values at 0912 + i are sent only for outputs
                                // whose channel combo is 0; outputs on channel 2 are handled in
                                // the channel 2 loop. EV-DO1 goes to 0912 and EV-DO8 to 0919.
                                if (_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel == 0)
                                {
                                    tmp_Address = (0x912 + i).ToString("X4");
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_EV_DO[0 + i]).ToString("X4");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                }
                            }
                            if (_form1.cs01_ComboBox_Text_ProductCode[6] != "0")
                            {
                                // イベント出力　EVDO9データ送信
                                for (int i = 0; i < 4; i++)
                                {
                                    if (_form1.cs07_Sub_EVENT_DO[8 + i].ComboBox_SelectIndex_Channel == 0)
                                    {
                                        // EV-DO9 to EV-DO12 at 091A to 091D, limited by the same
                                        // product-code entry as the fixed-mode block.
                                        tmp_Address = (0x912 + 8 + i).ToString("X4");
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_EV_DO[8 + i]).ToString("X4");
                                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                    }
                                }
                            }
                            if (_form1.cs01_ComboBox_Text_ProductCode[6] == "2")
                            {
                                // イベント出力　EVDO13データ送信
                                for (int i = 0; i < 4; i++)
                                {
                                    if (_form1.cs07_Sub_EVENT_DO[12 + i].ComboBox_SelectIndex_Channel == 0)
                                    {
                                        // EV-DO13 to EV-DO16 at 091E to 0921.
                                        tmp_Address = (0x912 + 12 + i).ToString("X4");
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_EV_DO[12 + i]).ToString("X4");
                                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                    }
                                }
                            }

                            // Pattern-level on/off settings for types 1 and 3: eight groups of
                            // four registers from 0922, each being on step, off step, on time and
                            // off time for entry k at 0922 + 4k onward, so entry 7 occupies 093E
                            // to 0941. Steps are hex, times decimal digits.
                            switch (_form1.cs51_ProductType_Value)
                            {
                                // パターン定義　オン/オフ時間分割運転時の時間送信（CH1）
                                case 1:
                                case 3:
                                    // オン入力ステップ送信（１ステップ目）
                                    tmp_Address = "0922";
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_On_Step[0]).ToString("X4");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    // オフ入力ステップ送信
                                    tmp_Address = "0923";
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Off_Step[0]).ToString("X4");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    // オン時間送信
                                    tmp_Address = "0924";
                                    // On time in decimal digits; 90 is sent as "0090".
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_On_Time[0]).ToString("0000");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    // オフ時間送信
                                    tmp_Address = "0925";
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Off_Time[0]).ToString("0000");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;

                                    // オン入力ステップ送信（２ステップ目）
                                    tmp_Address = "0926";
                                    // Second entry starts at 0926 with index [1].
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_On_Step[1]).ToString("X4");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    // オフ入力ステップ送信
                                    tmp_Address = "0927";
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Off_Step[1]).ToString("X4");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    // オン時間送信
                                    tmp_Address = "0928";
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_On_Time[1]).ToString("0000");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    // オフ時間送信
                                    tmp_Address = "0929";
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Off_Time[1]).ToString("0000");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;

                                    // オン入力ステップ送信（３ステップ目）
                                    tmp_Address = "092A";
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_On_Step[2]).ToString("X4");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    // オフ入力ステップ送信
                                    tmp_Address = "092B";
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Off_Step[2]).ToString("X4");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    // オン時間送信
                                    tmp_Address = "092C";
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_On_Time[2]).ToString("0000");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    // オフ時間送信
                                    tmp_Address = "092D";
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Off_Time[2]).ToString("0000");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;

                                    // オン入力ステップ送信（４ステップ目）
                                    tmp_Address = "092E";
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_On_Step[3]).ToString("X4");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    // オフ入力ステップ送信
                                    tmp_Address = "092F";
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Off_Step[3]).ToString("X4");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    // オン時間送信
                                    tmp_Address = "0930";
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_On_Time[3]).ToString("0000");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    // オフ時間送信
                                    tmp_Address = "0931";
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Off_Time[3]).ToString("0000");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;

                                    // オン入力ステップ送信（５ステップ目）
                                    tmp_Address = "0932";
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_On_Step[4]).ToString("X4");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    // オフ入力ステップ送信
                                    tmp_Address = "0933";
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Off_Step[4]).ToString("X4");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    // オン時間送信
                                    tmp_Address = "0934";
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_On_Time[4]).ToString("0000");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    // オフ時間送信
                                    tmp_Address = "0935";
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Off_Time[4]).ToString("0000");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;

                                    // オン入力ステップ送信（６ステップ目）
                                    tmp_Address = "0936";
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_On_Step[5]).ToString("X4");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    // オフ入力ステップ送信
                                    tmp_Address = "0937";
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Off_Step[5]).ToString("X4");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    // オン時間送信
                                    tmp_Address = "0938";
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_On_Time[5]).ToString("0000");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    // オフ時間送信
                                    tmp_Address = "0939";
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Off_Time[5]).ToString("0000");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;

                                    // オン入力ステップ送信（７ステップ目）
                                    tmp_Address = "093A";
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_On_Step[6]).ToString("X4");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    // オフ入力ステップ送信
                                    tmp_Address = "093B";
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Off_Step[6]).ToString("X4");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    // オン時間送信
                                    tmp_Address = "093C";
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_On_Time[6]).ToString("0000");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    // オフ時間送信
                                    tmp_Address = "093D";
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Off_Time[6]).ToString("0000");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;

                                    // オン入力ステップ送信（８ステップ目）
                                    tmp_Address = "093E";
                                    // Eighth entry, index [7], starts at 093E.
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_On_Step[7]).ToString("X4");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    // オフ入力ステップ送信
                                    tmp_Address = "093F";
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Off_Step[7]).ToString("X4");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    // オン時間送信
                                    tmp_Address = "0940";
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_On_Time[7]).ToString("0000");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    // オフ時間送信
                                    tmp_Address = "0941";
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Off_Time[7]).ToString("0000");
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    break;
                            }
                        }
                    }

                    // CH2
                    if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
                    {
                        // パターン定義　パターン純送信（通常アドバンスは選択不可）
                        for (PTN_Counter = 0; PTN_Counter < _form1.cs14_Sub_CH[1].ComboBox_SelectIndex_Number_Of_Pattern; PTN_Counter++)
                        {
                            // Channel 2 patterns are stored after channel 1's in cs15_Sub_PTN:
                            // with 3 channel 1 patterns, channel 2 pattern 0 is element 3. On the
                            // device it is still registered as pattern 1, since 0900 is written
                            // with PTN_Counter + 1 on channel 2.
                            CH2_PTN_Counter = _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern + PTN_Counter;
                            Comm_Write_Diff_Check_PTN_Value = PTN_Counter;
                            //パターン登録モード設定
                            tmp_Address = "0900";
                            tmp_Write_Data = (PTN_Counter + 1).ToString("X4");
                            Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                            while (Comm_Next_Message_flg != true) { }
                            Comm_Next_Message_flg = false;
                            // ステップ数送信
                            tmp_Address = "0903";
                            tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Number_Of_Step).ToString("X4");
                            Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                            while (Comm_Next_Message_flg != true) { }
                            Comm_Next_Message_flg = false;

                            // ステップ数がゼロ以上
                            if (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Number_Of_Step > 0)
                            {
                                // スタートステップ送信
                                tmp_Address = "0902";
                                tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Start_Step).ToString("X4");
                                Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                while (Comm_Next_Message_flg != true) { }
                                Comm_Next_Message_flg = false;
                                // パターン実行回数送信
                                tmp_Address = "0905";
                                tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Number_Of_Pattern_Executions).ToString("X4");
                                Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                while (Comm_Next_Message_flg != true) { }
                                Comm_Next_Message_flg = false;
                                // ステップゼロSV送信
                                if ((_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_SV[0] >= _form1.cs04_SV_Limit[1].TextBox_Value_Min) &&
                                    (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_SV[0] <= _form1.cs04_SV_Limit[1].TextBox_Value_Max))
                                {
                                    // Channel 2 step-zero SV is checked against cs04_SV_Limit[1].
                                    tmp_Address = "0906";
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_SV[0]).ToString("X4");
                                    Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                }
                                // ステップゼロ時間保証ゾーン待ち確認送信
                                tmp_Address = "0907";
                                tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Guarantee_Soak_Zone).ToString("X4");
                                Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                while (Comm_Next_Message_flg != true) { }
                                Comm_Next_Message_flg = false;
                                // ステップゼロ時間保証ゾーン待ち時間送信
                                tmp_Address = "0908";
                                tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Guarantee_Soak_Time).ToString("0000");
                                Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                while (Comm_Next_Message_flg != true) { }
                                Comm_Next_Message_flg = false;
                                // 開始PV値送信
                                tmp_Address = "0909";
                                tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].ComboBox_SelectIndex_PV_Start).ToString("X4");
                                Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                while (Comm_Next_Message_flg != true) { }
                                Comm_Next_Message_flg = false;
                                // ステップ指定による繰返し機能　スタートステップ送信
                                tmp_Address = "090A";
                                tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Step_Loop_Start_step).ToString("X4");
                                Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                while (Comm_Next_Message_flg != true) { }
                                Comm_Next_Message_flg = false;
                                // ステップ指定による繰返し機能　エンドステップ送信
                                tmp_Address = "090B";
                                tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Step_Loop_End_step).ToString("X4");
                                Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                while (Comm_Next_Message_flg != true) { }
                                Comm_Next_Message_flg = false;
                                // ステップ指定による繰返し機能　実行回数送信
                                tmp_Address = "090C";
                                tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Step_Loop_Number_Of_Executions).ToString("X4");
                                Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                while (Comm_Next_Message_flg != true) { }
                                Comm_Next_Message_flg = false;

                                // イベント出力　EVDO1データ送信
                                for (int i = 0; i < 8; i++)
                                {
                                    // Only outputs with channel combo 1 get per-pattern EV-DO data
                                    // on channel 2, the complement of the channel 1 loop.
                                    if (_form1.cs07_Sub_EVENT_DO[i].ComboBox_SelectIndex_Channel == 1)
                                    {
                                        tmp_Address = (0x912 + i).ToString("X4");
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_EV_DO[0 + i]).ToString("X4");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                    }
                                }
                                if (_form1.cs01_ComboBox_Text_ProductCode[6] != "0")
                                {
                                    // イベント出力　EVDO9データ送信
                                    for (int i = 0; i < 4; i++)
                                    {
                                        if (_form1.cs07_Sub_EVENT_DO[8 + i].ComboBox_SelectIndex_Channel == 1)
                                        {
                                            tmp_Address = (0x912 + 8 + i).ToString("X4");
                                            tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_EV_DO[8 + i]).ToString("X4");
                                            Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                            while (Comm_Next_Message_flg != true) { }
                                            Comm_Next_Message_flg = false;
                                        }
                                    }
                                }
                                if (_form1.cs01_ComboBox_Text_ProductCode[6] == "2")
                                {
                                    // イベント出力　EVDO13データ送信
                                    for (int i = 0; i < 4; i++)
                                    {
                                        if (_form1.cs07_Sub_EVENT_DO[12 + i].ComboBox_SelectIndex_Channel == 1)
                                        {
                                            tmp_Address = (0x912 + 12 + i).ToString("X4");
                                            tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_EV_DO[12 + i]).ToString("X4");
                                            Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                            while (Comm_Next_Message_flg != true) { }
                                            Comm_Next_Message_flg = false;
                                        }
                                    }
                                }

                                switch (_form1.cs51_ProductType_Value)
                                {
                                    // パターン定義　オン/オフ時間分割運転時の時間送信（CH2）
                                    case 1:
                                    case 3:
                                        // オン入力ステップ送信（１ステップ目）
                                        tmp_Address = "0922";
                                        // Same on/off layout for types 1 and 3 as channel 1, read
                                        // from the channel 2 pattern element.
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_On_Step[0]).ToString("X4");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        // オフ入力ステップ送信
                                        tmp_Address = "0923";
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Off_Step[0]).ToString("X4");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        // オン時間送信
                                        tmp_Address = "0924";
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_On_Time[0]).ToString("0000");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        // オフ時間送信
                                        tmp_Address = "0925";
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Off_Time[0]).ToString("0000");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;

                                        // オン入力ステップ送信（２ステップ目）
                                        tmp_Address = "0926";
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_On_Step[1]).ToString("X4");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        // オフ入力ステップ送信
                                        tmp_Address = "0927";
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Off_Step[1]).ToString("X4");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        // オン時間送信
                                        tmp_Address = "0928";
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_On_Time[1]).ToString("0000");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        // オフ時間送信
                                        tmp_Address = "0929";
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Off_Time[1]).ToString("0000");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;

                                        // オン入力ステップ送信（３ステップ目）
                                        tmp_Address = "092A";
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_On_Step[2]).ToString("X4");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        // オフ入力ステップ送信
                                        tmp_Address = "092B";
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Off_Step[2]).ToString("X4");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        // オン時間送信
                                        tmp_Address = "092C";
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_On_Time[2]).ToString("0000");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        // オフ時間送信
                                        tmp_Address = "092D";
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Off_Time[2]).ToString("0000");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;

                                        // オン入力ステップ送信（４ステップ目）
                                        tmp_Address = "092E";
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_On_Step[3]).ToString("X4");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        // オフ入力ステップ送信
                                        tmp_Address = "092F";
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Off_Step[3]).ToString("X4");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        // オン時間送信
                                        tmp_Address = "0930";
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_On_Time[3]).ToString("0000");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        // オフ時間送信
                                        tmp_Address = "0931";
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Off_Time[3]).ToString("0000");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;

                                        // オン入力ステップ送信（５ステップ目）
                                        tmp_Address = "0932";
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_On_Step[4]).ToString("X4");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        // オフ入力ステップ送信
                                        tmp_Address = "0933";
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Off_Step[4]).ToString("X4");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        // オン時間送信
                                        tmp_Address = "0934";
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_On_Time[4]).ToString("0000");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        // オフ時間送信
                                        tmp_Address = "0935";
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Off_Time[4]).ToString("0000");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;

                                        // オン入力ステップ送信（６ステップ目）
                                        tmp_Address = "0936";
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_On_Step[5]).ToString("X4");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        // オフ入力ステップ送信
                                        tmp_Address = "0937";
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Off_Step[5]).ToString("X4");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        // オン時間送信
                                        tmp_Address = "0938";
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_On_Time[5]).ToString("0000");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        // オフ時間送信
                                        tmp_Address = "0939";
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Off_Time[5]).ToString("0000");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;

                                        // オン入力ステップ送信（７ステップ目）
                                        tmp_Address = "093A";
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_On_Step[6]).ToString("X4");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        // オフ入力ステップ送信
                                        tmp_Address = "093B";
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Off_Step[6]).ToString("X4");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        // オン時間送信
                                        tmp_Address = "093C";
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_On_Time[6]).ToString("0000");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        // オフ時間送信
                                        tmp_Address = "093D";
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Off_Time[6]).ToString("0000");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;

                                        // オン入力ステップ送信（８ステップ目）
                                        tmp_Address = "093E";
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_On_Step[7]).ToString("X4");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        // オフ入力ステップ送信
                                        tmp_Address = "093F";
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Off_Step[7]).ToString("X4");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        // オン時間送信
                                        tmp_Address = "0940";
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_On_Time[7]).ToString("0000");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        // オフ時間送信
                                        tmp_Address = "0941";
                                        tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Off_Time[7]).ToString("0000");
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        break;
                                }
                            }
                        }
                    }

                    // ステップ定義送信
                    // CH1
                    for (PTN_Counter = 0; PTN_Counter < _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern; PTN_Counter++)
                    {
                        // Step definitions follow all pattern headers: each pattern is selected
                        // again with 0900, then for each step i from 1 to its step count, 0901
                        // selects step i and the registers from 0950 apply to it.
                        Comm_Write_Diff_Check_PTN_Value = PTN_Counter;
                        //パターン登録モード設定
                        tmp_Address = "0900";
                        tmp_Write_Data = (PTN_Counter + 1).ToString("X4");
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;

                        // ステップ数分送信
                        for (int i = 1; i <= _form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Number_Of_Step; i++)
                        {
                            // ステップ数を後で比較するのに使うために各ステップ数を格納
                            Comm_Write_Diff_Check_Step_Value = i - 1;
                            // The step index is stored zero-based in
                            // Comm_Write_Diff_Check_Step_Value (i - 1) but sent one-based, so step
                            // 1 sends "0001".
                            tmp_Address = "0901";
                            tmp_Write_Data = i.ToString("X4");
                            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                            while (Comm_Next_Message_flg != true) { }
                            Comm_Next_Message_flg = false;
                            // ステップSV送信
                            if ((_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_SV[i] >= _form1.cs04_SV_Limit[0].TextBox_Value_Min) &&
                                (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_SV[i] <= _form1.cs04_SV_Limit[0].TextBox_Value_Max))
                            {
                                // SV, Time and ComboBox_SelectedIndex_PID are read at i, because
                                // element 0 holds step zero sent in the header; the step SV is
                                // skipped when outside channel 1's limits.
                                tmp_Address = "0950";
                                tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_SV[i]).ToString("X4");
                                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                while (Comm_Next_Message_flg != true) { }
                                Comm_Next_Message_flg = false;
                            }
                            // ステップ時間送信
                            tmp_Address = "0951";
                            // Step time as zero-padded decimal digits.
                            tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Time[i]).ToString("0000");
                            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                            while (Comm_Next_Message_flg != true) { }
                            Comm_Next_Message_flg = false;
                            // ステップ毎PID
                            tmp_Address = "0952";
                            // The step's PID combo index is sent as is.
                            tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].ComboBox_SelectedIndex_PID[i]).ToString("X4");
                            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                            while (Comm_Next_Message_flg != true) { }
                            Comm_Next_Message_flg = false;

                            switch (_form1.cs51_ProductType_Value)
                            {
                                // パターン定義　オン/オフ時間分割運転時の時間送信（CH1）
                                case 6:
                                // Types 6 and 7 send eight on/off time pairs per step from the
                                // two-dimensional Ver0A arrays at row i - 1: entry k's on time
                                // goes to 0953 + 2k and its off time to 0954 + 2k, ending at 0961
                                // and 0962.
                                case 7:
                                    tmp_Address = "0953";
                                    // Each time must lie in 0 to 9959 to be sent as decimal
                                    // digits; anything else, such as -1 or 10000, is sent as
                                    // "FFFF". A time of 45 is sent as "0045".
                                    tmp_Write_Data = (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 0] >= 0) &&
                                                     (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 0] <= 9959) ?
                                                     ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 0]).ToString("0000") :
                                                     "FFFF";
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    tmp_Address = "0954";
                                    tmp_Write_Data = (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 0] >= 0) &&
                                                     (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 0] <= 9959) ?
                                                     ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 0]).ToString("0000") :
                                                     "FFFF";
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;

                                    // Entry 1 of the step: 0955 and 0956.
                                    tmp_Address = "0955";
                                    tmp_Write_Data = (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 1] >= 0) &&
                                                     (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 1] <= 9959) ?
                                                     ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 1]).ToString("0000") :
                                                     "FFFF";
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    tmp_Address = "0956";
                                    tmp_Write_Data = (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 1] >= 0) &&
                                                     (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 1] <= 9959) ?
                                                     ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 1]).ToString("0000") :
                                                     "FFFF";
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;

                                    tmp_Address = "0957";
                                    tmp_Write_Data = (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 2] >= 0) &&
                                                     (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 2] <= 9959) ?
                                                     ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 2]).ToString("0000") :
                                                     "FFFF";
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    tmp_Address = "0958";
                                    tmp_Write_Data = (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 2] >= 0) &&
                                                     (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 2] <= 9959) ?
                                                     ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 2]).ToString("0000") :
                                                     "FFFF";
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;

                                    tmp_Address = "0959";
                                    tmp_Write_Data = (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 3] >= 0) &&
                                                     (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 3] <= 9959) ?
                                                     ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 3]).ToString("0000") :
                                                     "FFFF";
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    tmp_Address = "095A";
                                    tmp_Write_Data = (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 3] >= 0) &&
                                                     (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 3] <= 9959) ?
                                                     ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 3]).ToString("0000") :
                                                     "FFFF";
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;

                                    tmp_Address = "095B";
                                    tmp_Write_Data = (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 4] >= 0) &&
                                                     (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 4] <= 9959) ?
                                                     ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 4]).ToString("0000") :
                                                     "FFFF";
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    tmp_Address = "095C";
                                    tmp_Write_Data = (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 4] >= 0) &&
                                                     (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 4] <= 9959) ?
                                                     ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 4]).ToString("0000") :
                                                     "FFFF";
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;

                                    tmp_Address = "095D";
                                    tmp_Write_Data = (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 5] >= 0) &&
                                                     (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 5] <= 9959) ?
                                                     ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 5]).ToString("0000") :
                                                     "FFFF";
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    tmp_Address = "095E";
                                    tmp_Write_Data = (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 5] >= 0) &&
                                                     (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 5] <= 9959) ?
                                                     ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 5]).ToString("0000") :
                                                     "FFFF";
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;

                                    tmp_Address = "095F";
                                    tmp_Write_Data = (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 6] >= 0) &&
                                                     (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 6] <= 9959) ?
                                                     ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 6]).ToString("0000") :
                                                     "FFFF";
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    tmp_Address = "0960";
                                    tmp_Write_Data = (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 6] >= 0) &&
                                                     (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 6] <= 9959) ?
                                                     ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 6]).ToString("0000") :
                                                     "FFFF";
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;

                                    tmp_Address = "0961";
                                    tmp_Write_Data = (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 7] >= 0) &&
                                                     (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 7] <= 9959) ?
                                                     ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 7]).ToString("0000") :
                                                     "FFFF";
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    // Entry 7 off time at 0962 is the last register of the step.
                                    tmp_Address = "0962";
                                    tmp_Write_Data = (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 7] >= 0) &&
                                                     (_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 7] <= 9959) ?
                                                     ((Int16)_form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 7]).ToString("0000") :
                                                     "FFFF";
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    break;
                            }
                        }
                    }

                    // CH2
                    if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
                    {
                        for (PTN_Counter = 0; PTN_Counter < _form1.cs14_Sub_CH[1].ComboBox_SelectIndex_Number_Of_Pattern; PTN_Counter++)
                        {
                            // Channel 2 steps use the same offset pattern element as the channel 2
                            // header loop and check SVs against cs04_SV_Limit[1].
                            CH2_PTN_Counter = _form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern + PTN_Counter;
                            Comm_Write_Diff_Check_PTN_Value = PTN_Counter;
                            //パターン登録モード設定
                            tmp_Address = "0900";
                            // Patterns are selected one-based on channel 2 as well.
                            tmp_Write_Data = (PTN_Counter + 1).ToString("X4");
                            Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                            while (Comm_Next_Message_flg != true) { }
                            Comm_Next_Message_flg = false;

                            // ステップ数分送信
                            for (int i = 1; i <= _form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Number_Of_Step; i++)
                            {
                                // ステップ数を後で比較するのに使うために各ステップ数を格納
                                Comm_Write_Diff_Check_Step_Value = i - 1;
                                tmp_Address = "0901";
                                tmp_Write_Data = i.ToString("X4");
                                Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                while (Comm_Next_Message_flg != true) { }
                                Comm_Next_Message_flg = false;
                                // ステップSV送信
                                if ((_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_SV[i] >= _form1.cs04_SV_Limit[1].TextBox_Value_Min) &&
                                    (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_SV[i] <= _form1.cs04_SV_Limit[1].TextBox_Value_Max))
                                {
                                    tmp_Address = "0950";
                                    tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_SV[i]).ToString("X4");
                                    Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                }
                                // ステップ時間送信
                                tmp_Address = "0951";
                                tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Time[i]).ToString("0000");
                                Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                while (Comm_Next_Message_flg != true) { }
                                Comm_Next_Message_flg = false;
                                // ステップ毎PID
                                tmp_Address = "0952";
                                tmp_Write_Data = ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].ComboBox_SelectedIndex_PID[i]).ToString("X4");
                                Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                while (Comm_Next_Message_flg != true) { }
                                Comm_Next_Message_flg = false;

                                switch (_form1.cs51_ProductType_Value)
                                {
                                    // パターン定義　オン/オフ時間分割運転時の時間送信（CH2）
                                    case 6:
                                    case 7:
                                        tmp_Address = "0953";
                                        // Same 0 to 9959 check and "FFFF" substitution as channel
                                        // 1.
                                        tmp_Write_Data = (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 0] >= 0) &&
                                                         (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 0] <= 9959) ?
                                                         ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 0]).ToString("0000") :
                                                         "FFFF";
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        tmp_Address = "0954";
                                        tmp_Write_Data = (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 0] >= 0) &&
                                                         (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 0] <= 9959) ?
                                                         ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 0]).ToString("0000") :
                                                         "FFFF";
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;

                                        tmp_Address = "0955";
                                        tmp_Write_Data = (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 1] >= 0) &&
                                                         (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 1] <= 9959) ?
                                                         ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 1]).ToString("0000") :
                                                         "FFFF";
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        tmp_Address = "0956";
                                        tmp_Write_Data = (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 1] >= 0) &&
                                                         (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 1] <= 9959) ?
                                                         ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 1]).ToString("0000") :
                                                         "FFFF";
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;

                                        tmp_Address = "0957";
                                        tmp_Write_Data = (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 2] >= 0) &&
                                                         (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 2] <= 9959) ?
                                                         ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 2]).ToString("0000") :
                                                         "FFFF";
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        tmp_Address = "0958";
                                        tmp_Write_Data = (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 2] >= 0) &&
                                                         (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 2] <= 9959) ?
                                                         ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 2]).ToString("0000") :
                                                         "FFFF";
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;

                                        tmp_Address = "0959";
                                        tmp_Write_Data = (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 3] >= 0) &&
                                                         (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 3] <= 9959) ?
                                                         ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 3]).ToString("0000") :
                                                         "FFFF";
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        tmp_Address = "095A";
                                        tmp_Write_Data = (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 3] >= 0) &&
                                                         (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 3] <= 9959) ?
                                                         ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 3]).ToString("0000") :
                                                         "FFFF";
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;

                                        tmp_Address = "095B";
                                        tmp_Write_Data = (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 4] >= 0) &&
                                                         (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 4] <= 9959) ?
                                                         ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 4]).ToString("0000") :
                                                         "FFFF";
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        tmp_Address = "095C";
                                        tmp_Write_Data = (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 4] >= 0) &&
                                                         (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 4] <= 9959) ?
                                                         ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 4]).ToString("0000") :
                                                         "FFFF";
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;

                                        tmp_Address = "095D";
                                        tmp_Write_Data = (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 5] >= 0) &&
                                                         (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 5] <= 9959) ?
                                                         ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 5]).ToString("0000") :
                                                         "FFFF";
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        tmp_Address = "095E";
                                        tmp_Write_Data = (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 5] >= 0) &&
                                                         (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 5] <= 9959) ?
                                                         ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 5]).ToString("0000") :
                                                         "FFFF";
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;

                                        tmp_Address = "095F";
                                        tmp_Write_Data = (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 6] >= 0) &&
                                                         (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 6] <= 9959) ?
                                                         ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 6]).ToString("0000") :
                                                         "FFFF";
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        tmp_Address = "0960";
                                        tmp_Write_Data = (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 6] >= 0) &&
                                                         (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 6] <= 9959) ?
                                                         ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 6]).ToString("0000") :
                                                         "FFFF";
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;

                                        tmp_Address = "0961";
                                        tmp_Write_Data = (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 7] >= 0) &&
                                                         (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 7] <= 9959) ?
                                                         ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_On_Time[i - 1, 7]).ToString("0000") :
                                                         "FFFF";
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        tmp_Address = "0962";
                                        tmp_Write_Data = (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 7] >= 0) &&
                                                         (_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 7] <= 9959) ?
                                                         ((Int16)_form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Ver0A_Off_Time[i - 1, 7]).ToString("0000") :
                                                         "FFFF";
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        break;
                                }
                            }
                        }
                    }
                    break;
            }

            // SEND送信完了処理
            Comm_Complete_flg = true;

            // DIモードにSTBYが割り当てられているかの確認
            tmp_STBY_exist_at_DI_Mode_CH1_flg = false;
            // Comm_Complete_flg has just been set, marking the settings sequence as finished
            // before the closing mode words. The scan over all ten DI entries sets the CH1 flag
            // for CH1 or CH1+2 and the CH2 flag for CH2 or CH1+2.
            tmp_STBY_exist_at_DI_Mode_CH2_flg = false;
            for (int i = 0; i < 10; i++)
            {
                if (_form1.cs08_ComboBox_Text_DI_Mode[i] == "STBY")
                {
                    switch (_form1.cs08_ComboBox_Text_CH[i])
                    {
                        case "CH1":
                            tmp_STBY_exist_at_DI_Mode_CH1_flg = true;
                            break;
                        case "CH2":
                            tmp_STBY_exist_at_DI_Mode_CH2_flg = true;
                            break;
                        case "CH1+2":
                            tmp_STBY_exist_at_DI_Mode_CH1_flg = true;
                            tmp_STBY_exist_at_DI_Mode_CH2_flg = true;
                            break;
                    }
                }
            }

            switch (_form1.cs51_ProductType_Value)
            {
                // For control types 0, 2, 4 and 5, the standby register 0186 is written for each
                // channel that has no DI assigned to STBY.
                case 0:
                case 2:
                case 4:
                case 5:
                    if (tmp_STBY_exist_at_DI_Mode_CH1_flg == false)
                    {
                        // チェックボックスの状態確認送信
                        switch (Comm_Setting_Data_Text[7])
                        {
                            // 未チェック
                            case "0":
                                // Comm_Setting_Data_Text[7] of "0" takes the value from bit 2 of
                                // tmp_EXE_FLG_Value[0]: 0x0004 gives (4 >> 2) % 2 = 1 and sends
                                // "0001", 0x0003 gives 0 and sends "0000". A value of "1" uses the
                                // CH1 standby combo instead (index 1 sends "0001"); any other text
                                // sends nothing.
                                if (((tmp_EXE_FLG_Value[0] >> 2) % 2) == 1)
                                {
                                    tmp_Address = "0186";
                                    tmp_Write_Data = "0001";
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    // 指定時間の待機（Ｃｏｍボタンのチェックを切り替えたときに短時間で送信すると動きが怪しくなるから）
                                    System.Threading.Thread.Sleep(500);
                                }
                                else
                                {
                                    tmp_Address = "0186";
                                    tmp_Write_Data = "0000";
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    // 指定時間の待機（Ｃｏｍボタンのチェックを切り替えたときに短時間で送信すると動きが怪しくなるから）
                                    System.Threading.Thread.Sleep(500);
                                }
                                break;
                            // チェック
                            case "1":
                                // Checked case: the CH1 standby combo index 1 sends "0001", any
                                // other index "0000", each followed by the half-second pause.
                                if (_form1.Comm_ComboBox_SelectIndex_STBY_CH1 == 1)
                                {
                                    tmp_Address = "0186";
                                    tmp_Write_Data = "0001";
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    // 指定時間の待機（Ｃｏｍボタンのチェックを切り替えたときに短時間で送信すると動きが怪しくなるから）
                                    System.Threading.Thread.Sleep(500);
                                }
                                else
                                {
                                    tmp_Address = "0186";
                                    tmp_Write_Data = "0000";
                                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                                    while (Comm_Next_Message_flg != true) { }
                                    Comm_Next_Message_flg = false;
                                    // 指定時間の待機（Ｃｏｍボタンのチェックを切り替えたときに短時間で送信すると動きが怪しくなるから）
                                    System.Threading.Thread.Sleep(500);
                                }
                                break;
                        }
                    }

                    if (tmp_STBY_exist_at_DI_Mode_CH2_flg == false)
                    {
                        // Channel 2 standby needs no STBY DI on CH2 and Comm_2CH_Enable_flg; it
                        // uses Comm_Setting_Data_Text[8], bit 2 of tmp_EXE_FLG_Value[1] or the CH2
                        // standby combo.
                        if (Comm_2CH_Enable_flg == true)
                        {
                            // チェックボックスの状態確認送信
                            switch (Comm_Setting_Data_Text[8])
                            {
                                // 未チェック
                                case "0":
                                    if (((tmp_EXE_FLG_Value[1] >> 2) % 2) == 1)
                                    {
                                        tmp_Address = "0186";
                                        tmp_Write_Data = "0001";
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        // 指定時間の待機（Ｃｏｍボタンのチェックを切り替えたときに短時間で送信すると動きが怪しくなるから）
                                        System.Threading.Thread.Sleep(500);
                                    }
                                    else
                                    {
                                        tmp_Address = "0186";
                                        tmp_Write_Data = "0000";
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        // 指定時間の待機（Ｃｏｍボタンのチェックを切り替えたときに短時間で送信すると動きが怪しくなるから）
                                        System.Threading.Thread.Sleep(500);
                                    }
                                    break;
                                // チェック
                                case "1":
                                    if (_form1.Comm_ComboBox_SelectIndex_STBY_CH2 == 1)
                                    {
                                        tmp_Address = "0186";
                                        tmp_Write_Data = "0001";
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        // 指定時間の待機（Ｃｏｍボタンのチェックを切り替えたときに短時間で送信すると動きが怪しくなるから）
                                        System.Threading.Thread.Sleep(500);
                                    }
                                    else
                                    {
                                        tmp_Address = "0186";
                                        tmp_Write_Data = "0000";
                                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                                        while (Comm_Next_Message_flg != true) { }
                                        Comm_Next_Message_flg = false;
                                        // 指定時間の待機（Ｃｏｍボタンのチェックを切り替えたときに短時間で送信すると動きが怪しくなるから）
                                        System.Threading.Thread.Sleep(500);
                                    }
                                    break;
                            }
                        }
                    }
                    break;
                // Program types restart a channel only when it has patterns and a FIX DI: 0800 =
                // "0001", then 0190 = "0001", then 0800 with the FIX mode index, in that order.
                case 1:
                case 3:
                case 6:
                case 7:
                    // CH1はパターン数がゼロ以上　かつ　固定設定画面のDI選択値が[FIX]、CH、が"CH1"or"CH1+2"
                    // CH2はパターン数がゼロ以上　かつ　固定設定画面のDI選択値が[FIX]、CH、が"CH2"or"CH1+2"　2CHタイプのみ

                    // リセット
                    if ((_form1.cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern != 0) && (fix_exist_at_DI_Mode_CH1_flg == true))
                    {
                        tmp_Address = "0800";
                        tmp_Write_Data = "0001";
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                        // RUN
                        // RUN/REST選択1
                        tmp_Address = "0190";
                        tmp_Write_Data = "0001";
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                        // FIX選択　一回だけ送信
                        tmp_Address = "0800";
                        // The FIX mode combo index is sent as is to 0800, after the reset and run
                        // words.
                        tmp_Write_Data = ((Int16)_form1.cs12_Sub_FIX_MODE[0].ComboBox_SelectIndex_FIX_Mode).ToString("X4");
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                    }

                    if (_form1.cs01_RadioButton_SelectIndex_Input == 3)
                    {
                        // Channel 2 restart needs input index 3, its own pattern count and the CH2
                        // FIX flag.
                        if ((_form1.cs14_Sub_CH[1].ComboBox_SelectIndex_Number_Of_Pattern != 0) && (fix_exist_at_DI_Mode_CH2_flg == true))
                        {
                            // リセット
                            tmp_Address = "0800";
                            tmp_Write_Data = "0001";
                            Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                            while (Comm_Next_Message_flg != true) { }
                            Comm_Next_Message_flg = false;
                            // RUN
                            // RUN/REST選択1
                            tmp_Address = "0190";
                            tmp_Write_Data = "0001";
                            Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                            while (Comm_Next_Message_flg != true) { }
                            Comm_Next_Message_flg = false;
                            // FIX選択　一回だけ
                            tmp_Address = "0800";
                            tmp_Write_Data = ((Int16)_form1.cs12_Sub_FIX_MODE[1].ComboBox_SelectIndex_FIX_Mode).ToString("X4");
                            Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                            while (Comm_Next_Message_flg != true) { }
                            Comm_Next_Message_flg = false;
                        }
                    }
                    break;

            }

            // タイムアウトタイマーが有効の場合は一旦無効にして再開する
            if (_Time_Out_Timer.Enabled == true)
            {
                // Disabling and re-enabling the timeout timer restarts it, then the thread waits
                // half a second before the final write.
                _Time_Out_Timer.Enabled = false;
                _Time_Out_Timer.Enabled = true;
            }
            // 指定時間の待機（PTN定義の設定が遅いため）
            System.Threading.Thread.Sleep(500);

            // [Com]通信設定のチェックボックスの状態をチェック
            switch (Comm_Setting_Data_Text[9])
            {
                // 未チェック
                case "0":
                    // Register 018C on channel 1: with Comm_Setting_Data_Text[9] "0", bit 8 of
                    // tmp_EXE_FLG_Value[0] chooses the value, so 0x0100 sends "0001" and 0x00FF
                    // sends "0000"; with "1", COM mode combo index 1 sends "0001" and any other
                    // index "0000". Any other text sends nothing.
                    if (((tmp_EXE_FLG_Value[0] >> 8) % 2) == 1)
                    {
                        tmp_Address = "018C";
                        tmp_Write_Data = "0001";
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                    }
                    else
                    {
                        tmp_Address = "018C";
                        tmp_Write_Data = "0000";
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                    }
                    break;
                // チェック
                case "1":
                    if (_form1.Comm_ComboBox_SelectIndex_COM_Mode == 1)
                    {
                        tmp_Address = "018C";
                        tmp_Write_Data = "0001";
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                    }
                    else
                    {
                        tmp_Address = "018C";
                        tmp_Write_Data = "0000";
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg != true) { }
                        Comm_Next_Message_flg = false;
                    }
                    break;
            }
        }
    }
}
