/*
 * Shared constants for the parameter screens. ID_WORD holds the tree node names as string
 * constants so a switch can select on them. mode_number and DI_Number name slot indexes, and
 * Const_Values names the product-type numbers whose patterns have steps. These are const fields
 * and enum members, so each value is fixed where it is used, and any changed string must still
 * match the node name the tree gives.
 */
namespace ParameterAssistant
{
    /// <summary>
    /// Names of the parameter tree's nodes as Form1.TreeView.cs gives them, so that the screen switch
    /// in Form1.Screen_Changes.cs can select on SelectedPanelName.
    /// </summary>
    public static class ID_WORD
    {
        /// <summary>
        /// Each idNN_MM constant holds the text "csNN_MM". The node names and the switch compare
        /// whole strings, so any difference in a letter or digit between the two selects nothing.
        /// </summary>
        public const string id01_01 = "cs01_01";
        public const string id02_01 = "cs02_01";
        public const string id03_01 = "cs03_01";
        public const string id03_02 = "cs03_02";
        public const string id04_01 = "cs04_01";
        public const string id05_01 = "cs05_01";
        public const string id06_01 = "cs06_01";
        public const string id06_02 = "cs06_02";
        public const string id06_03 = "cs06_03";
        public const string id06_04 = "cs06_04";
        public const string id06_05 = "cs06_05";
        public const string id06_06 = "cs06_06";
        public const string id06_07 = "cs06_07";
        public const string id06_08 = "cs06_08";
        public const string id06_09 = "cs06_09";
        public const string id06_10 = "cs06_10";
        public const string id07_01 = "cs07_01";
        public const string id07_02 = "cs07_02";
        public const string id07_03 = "cs07_03";
        public const string id07_04 = "cs07_04";
        public const string id07_05 = "cs07_05";
        public const string id07_06 = "cs07_06";
        public const string id07_07 = "cs07_07";
        public const string id07_08 = "cs07_08";
        public const string id07_09 = "cs07_09";
        public const string id07_10 = "cs07_10";
        public const string id07_11 = "cs07_11";
        public const string id07_12 = "cs07_12";
        public const string id07_13 = "cs07_13";
        public const string id07_14 = "cs07_14";
        public const string id07_15 = "cs07_15";
        public const string id07_16 = "cs07_16";
        public const string id08_01 = "cs08_01";
        public const string id09_01 = "cs09_01";
        public const string id10_01 = "cs10_01";
        public const string id10_02 = "cs10_02";
        public const string id11_01 = "cs11_01";
        public const string id12_01 = "cs12_01";
        public const string id12_02 = "cs12_02";
        public const string id13_01 = "cs13_01";
        public const string id14_01 = "cs14_01";
        public const string id14_02 = "cs14_02";
        public const string id15_01 = "cs15_01";
        public const string id15_02 = "cs15_02";
        public const string id15_03 = "cs15_03";
        public const string id15_04 = "cs15_04";
        public const string id15_05 = "cs15_05";
        public const string id15_06 = "cs15_06";
        public const string id15_07 = "cs15_07";
        public const string id15_08 = "cs15_08";
        public const string id15_09 = "cs15_09";
        public const string id15_10 = "cs15_10";
        public const string id15_11 = "cs15_11";
        public const string id15_12 = "cs15_12";
        public const string id15_13 = "cs15_13";
        public const string id15_14 = "cs15_14";
        public const string id15_15 = "cs15_15";
        public const string id15_16 = "cs15_16";
        public const string id15_17 = "cs15_17";
        public const string id15_18 = "cs15_18";
        public const string id15_19 = "cs15_19";
        public const string id15_20 = "cs15_20";
        /// <summary>
        /// These two keep the "dd" prefix in both name and value, unlike the csNN_MM entries above.
        /// </summary>
        public const string dd07_00 = "dd07_00";
        public const string dd12_00 = "dd12_00";
    }

    /// <summary>
    /// Channel slots: CH1 is slot 0, CH2 is slot 1.
    /// </summary>
    public enum mode_number
    {
        /// <summary>
        /// Slot numbers start at 0, so the channel number the user sees is one more than the
        /// member's value.
        /// </summary>
        mode0 = 0,
        mode1 = 1,
    }

    /// <summary>
    /// Slots of the ten DI settings (cs08_ComboBox_Text_DI_Mode, cs08_ComboBox_Text_CH).
    /// </summary>
    public enum DI_Number
    {
        /// <summary>
        /// Values are indexes into the ten-entry DI arrays, so any member must stay within 0..9.
        /// </summary>
        adr0 = 0,
        adr4 = 4,
        adr7 = 7,
    }

    /// <summary>
    /// Product types (cs51_ProductType_Value, as Form1.New_and_Open.cs sets it) whose patterns have steps:
    /// 1 and 3 allow 400 steps, 6 and 7 allow 150 (Initialize_cs15 in Form1.Initialize_Screens.cs).
    /// </summary>
    public enum Const_Values
    {
        /// <summary>
        /// Values are set explicitly so they equal the integers held in cs51_ProductType_Value.
        /// Types 0, 2, 4 and 5 have no member here, and those are exactly the four that
        /// Set_Comm_Read_Value_to_Form1 treats as control types.
        /// </summary>
        SR23_FP23_RKC = 1,
        SR23_FP23_SR23_Rs485_Mul = 3,
        FP23C_FP23_FP23C_Rs485_Mul = 6,
        FP23C_SR23_FP23C_Rs485_Mul = 7,
    }
}
