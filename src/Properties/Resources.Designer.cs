namespace ParameterAssistant.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ParameterAssistant.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static System.Drawing.Bitmap _base_floppydisk_16 {
            get {
                object obj = ResourceManager.GetObject("_base_floppydisk_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _base_floppydisk_32 {
            get {
                object obj = ResourceManager.GetObject("_base_floppydisk_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon _closed {
            get {
                object obj = ResourceManager.GetObject("_closed", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _comm_d_write {
            get {
                object obj = ResourceManager.GetObject("_comm_d_write", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _comm_d_write_16 {
            get {
                object obj = ResourceManager.GetObject("_comm_d_write_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _comm_read {
            get {
                object obj = ResourceManager.GetObject("_comm_read", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _comm_read_16 {
            get {
                object obj = ResourceManager.GetObject("_comm_read_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _comm_write {
            get {
                object obj = ResourceManager.GetObject("_comm_write", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _comm_write_16 {
            get {
                object obj = ResourceManager.GetObject("_comm_write_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _d_write_01 {
            get {
                object obj = ResourceManager.GetObject("_d_write_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _d_write_02 {
            get {
                object obj = ResourceManager.GetObject("_d_write_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _d_write_03 {
            get {
                object obj = ResourceManager.GetObject("_d_write_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _dummy_32x32 {
            get {
                object obj = ResourceManager.GetObject("_dummy_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _Folder_16 {
            get {
                object obj = ResourceManager.GetObject("_Folder_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _Folder_32 {
            get {
                object obj = ResourceManager.GetObject("_Folder_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _manual_16 {
            get {
                object obj = ResourceManager.GetObject("_manual_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _new_Document_16 {
            get {
                object obj = ResourceManager.GetObject("_new_Document_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _new_Document_32 {
            get {
                object obj = ResourceManager.GetObject("_new_Document_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon _open {
            get {
                object obj = ResourceManager.GetObject("_open", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _Printer_16 {
            get {
                object obj = ResourceManager.GetObject("_Printer_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _Printer_32 {
            get {
                object obj = ResourceManager.GetObject("_Printer_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _read_01 {
            get {
                object obj = ResourceManager.GetObject("_read_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _read_02 {
            get {
                object obj = ResourceManager.GetObject("_read_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _read_03 {
            get {
                object obj = ResourceManager.GetObject("_read_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _write_01 {
            get {
                object obj = ResourceManager.GetObject("_write_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _write_02 {
            get {
                object obj = ResourceManager.GetObject("_write_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _write_03 {
            get {
                object obj = ResourceManager.GetObject("_write_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string id__Bullet_Mark {
            get {
                return ResourceManager.GetString("id__Bullet_Mark", resourceCulture);
            }
        }
        
        public static string id__Celsius {
            get {
                return ResourceManager.GetString("id__Celsius", resourceCulture);
            }
        }
        
        public static string id__Fahrenheit {
            get {
                return ResourceManager.GetString("id__Fahrenheit", resourceCulture);
            }
        }
        
        public static string id__Message {
            get {
                return ResourceManager.GetString("id__Message", resourceCulture);
            }
        }
        
        public static string id__Percent {
            get {
                return ResourceManager.GetString("id__Percent", resourceCulture);
            }
        }
        
        public static string id__Percent_Per_Sec {
            get {
                return ResourceManager.GetString("id__Percent_Per_Sec", resourceCulture);
            }
        }
        
        public static string id__Sec {
            get {
                return ResourceManager.GetString("id__Sec", resourceCulture);
            }
        }
        
        public static string id__Tilde {
            get {
                return ResourceManager.GetString("id__Tilde", resourceCulture);
            }
        }
        
        public static string id_cs01_03_I {
            get {
                return ResourceManager.GetString("id_cs01_03_I", resourceCulture);
            }
        }
        
        public static string id_cs01_03_P {
            get {
                return ResourceManager.GetString("id_cs01_03_P", resourceCulture);
            }
        }
        
        public static string id_cs01_03_S {
            get {
                return ResourceManager.GetString("id_cs01_03_S", resourceCulture);
            }
        }
        
        public static string id_cs01_03_V {
            get {
                return ResourceManager.GetString("id_cs01_03_V", resourceCulture);
            }
        }
        
        public static string id_cs01_03_Y {
            get {
                return ResourceManager.GetString("id_cs01_03_Y", resourceCulture);
            }
        }
        
        public static string id_cs01_03_YR {
            get {
                return ResourceManager.GetString("id_cs01_03_YR", resourceCulture);
            }
        }
        
        public static string id_cs01_04_I {
            get {
                return ResourceManager.GetString("id_cs01_04_I", resourceCulture);
            }
        }
        
        public static string id_cs01_04_N {
            get {
                return ResourceManager.GetString("id_cs01_04_N", resourceCulture);
            }
        }
        
        public static string id_cs01_04_P {
            get {
                return ResourceManager.GetString("id_cs01_04_P", resourceCulture);
            }
        }
        
        public static string id_cs01_04_V {
            get {
                return ResourceManager.GetString("id_cs01_04_V", resourceCulture);
            }
        }
        
        public static string id_cs01_04_Y {
            get {
                return ResourceManager.GetString("id_cs01_04_Y", resourceCulture);
            }
        }
        
        public static string id_cs01_05_00 {
            get {
                return ResourceManager.GetString("id_cs01_05_00", resourceCulture);
            }
        }
        
        public static string id_cs01_05_04 {
            get {
                return ResourceManager.GetString("id_cs01_05_04", resourceCulture);
            }
        }
        
        public static string id_cs01_05_05 {
            get {
                return ResourceManager.GetString("id_cs01_05_05", resourceCulture);
            }
        }
        
        public static string id_cs01_05_06 {
            get {
                return ResourceManager.GetString("id_cs01_05_06", resourceCulture);
            }
        }
        
        public static string id_cs01_05_07 {
            get {
                return ResourceManager.GetString("id_cs01_05_07", resourceCulture);
            }
        }
        
        public static string id_cs01_05_14 {
            get {
                return ResourceManager.GetString("id_cs01_05_14", resourceCulture);
            }
        }
        
        public static string id_cs01_05_15 {
            get {
                return ResourceManager.GetString("id_cs01_05_15", resourceCulture);
            }
        }
        
        public static string id_cs01_05_16 {
            get {
                return ResourceManager.GetString("id_cs01_05_16", resourceCulture);
            }
        }
        
        public static string id_cs01_05_17 {
            get {
                return ResourceManager.GetString("id_cs01_05_17", resourceCulture);
            }
        }
        
        public static string id_cs01_05_31 {
            get {
                return ResourceManager.GetString("id_cs01_05_31", resourceCulture);
            }
        }
        
        public static string id_cs01_05_32 {
            get {
                return ResourceManager.GetString("id_cs01_05_32", resourceCulture);
            }
        }
        
        public static string id_cs01_06_0 {
            get {
                return ResourceManager.GetString("id_cs01_06_0", resourceCulture);
            }
        }
        
        public static string id_cs01_06_3 {
            get {
                return ResourceManager.GetString("id_cs01_06_3", resourceCulture);
            }
        }
        
        public static string id_cs01_06_4 {
            get {
                return ResourceManager.GetString("id_cs01_06_4", resourceCulture);
            }
        }
        
        public static string id_cs01_06_5 {
            get {
                return ResourceManager.GetString("id_cs01_06_5", resourceCulture);
            }
        }
        
        public static string id_cs01_06_6 {
            get {
                return ResourceManager.GetString("id_cs01_06_6", resourceCulture);
            }
        }
        
        public static string id_cs01_06_7 {
            get {
                return ResourceManager.GetString("id_cs01_06_7", resourceCulture);
            }
        }
        
        public static string id_cs01_07_0 {
            get {
                return ResourceManager.GetString("id_cs01_07_0", resourceCulture);
            }
        }
        
        public static string id_cs01_07_3 {
            get {
                return ResourceManager.GetString("id_cs01_07_3", resourceCulture);
            }
        }
        
        public static string id_cs01_07_4 {
            get {
                return ResourceManager.GetString("id_cs01_07_4", resourceCulture);
            }
        }
        
        public static string id_cs01_07_5 {
            get {
                return ResourceManager.GetString("id_cs01_07_5", resourceCulture);
            }
        }
        
        public static string id_cs01_07_6 {
            get {
                return ResourceManager.GetString("id_cs01_07_6", resourceCulture);
            }
        }
        
        public static string id_cs01_07_7 {
            get {
                return ResourceManager.GetString("id_cs01_07_7", resourceCulture);
            }
        }
        
        public static string id_cs01_07_8 {
            get {
                return ResourceManager.GetString("id_cs01_07_8", resourceCulture);
            }
        }
        
        public static string id_cs01_08_0 {
            get {
                return ResourceManager.GetString("id_cs01_08_0", resourceCulture);
            }
        }
        
        public static string id_cs01_08_1 {
            get {
                return ResourceManager.GetString("id_cs01_08_1", resourceCulture);
            }
        }
        
        public static string id_cs01_08_2 {
            get {
                return ResourceManager.GetString("id_cs01_08_2", resourceCulture);
            }
        }
        
        public static string id_cs01_09_0 {
            get {
                return ResourceManager.GetString("id_cs01_09_0", resourceCulture);
            }
        }
        
        public static string id_cs01_09_3 {
            get {
                return ResourceManager.GetString("id_cs01_09_3", resourceCulture);
            }
        }
        
        public static string id_cs01_09_5 {
            get {
                return ResourceManager.GetString("id_cs01_09_5", resourceCulture);
            }
        }
        
        public static string id_cs01_09_6 {
            get {
                return ResourceManager.GetString("id_cs01_09_6", resourceCulture);
            }
        }
        
        public static string id_cs01_09_7 {
            get {
                return ResourceManager.GetString("id_cs01_09_7", resourceCulture);
            }
        }
        
        public static string id_cs01_10_0 {
            get {
                return ResourceManager.GetString("id_cs01_10_0", resourceCulture);
            }
        }
        
        public static string id_cs01_10_9 {
            get {
                return ResourceManager.GetString("id_cs01_10_9", resourceCulture);
            }
        }
        
        public static string id_cs01_1in_1loop {
            get {
                return ResourceManager.GetString("id_cs01_1in_1loop", resourceCulture);
            }
        }
        
        public static string id_cs01_2in_1loop {
            get {
                return ResourceManager.GetString("id_cs01_2in_1loop", resourceCulture);
            }
        }
        
        public static string id_cs01_2in_2loop {
            get {
                return ResourceManager.GetString("id_cs01_2in_2loop", resourceCulture);
            }
        }
        
        public static string id_cs01_2in_Cascade {
            get {
                return ResourceManager.GetString("id_cs01_2in_Cascade", resourceCulture);
            }
        }
        
        public static string id_cs01_Comment {
            get {
                return ResourceManager.GetString("id_cs01_Comment", resourceCulture);
            }
        }
        
        public static string id_cs01_D_ {
            get {
                return ResourceManager.GetString("id_cs01_D_", resourceCulture);
            }
        }
        
        public static string id_cs01_Dual {
            get {
                return ResourceManager.GetString("id_cs01_Dual", resourceCulture);
            }
        }
        
        public static string id_cs01_Input_Mode {
            get {
                return ResourceManager.GetString("id_cs01_Input_Mode", resourceCulture);
            }
        }
        
        public static string id_cs01_Item {
            get {
                return ResourceManager.GetString("id_cs01_Item", resourceCulture);
            }
        }
        
        public static string id_cs01_Item_02 {
            get {
                return ResourceManager.GetString("id_cs01_Item_02", resourceCulture);
            }
        }
        
        public static string id_cs01_Item_03 {
            get {
                return ResourceManager.GetString("id_cs01_Item_03", resourceCulture);
            }
        }
        
        public static string id_cs01_Item_04 {
            get {
                return ResourceManager.GetString("id_cs01_Item_04", resourceCulture);
            }
        }
        
        public static string id_cs01_Item_05_HB {
            get {
                return ResourceManager.GetString("id_cs01_Item_05_HB", resourceCulture);
            }
        }
        
        public static string id_cs01_Item_05_Rmt_HB {
            get {
                return ResourceManager.GetString("id_cs01_Item_05_Rmt_HB", resourceCulture);
            }
        }
        
        public static string id_cs01_Item_06 {
            get {
                return ResourceManager.GetString("id_cs01_Item_06", resourceCulture);
            }
        }
        
        public static string id_cs01_Item_07 {
            get {
                return ResourceManager.GetString("id_cs01_Item_07", resourceCulture);
            }
        }
        
        public static string id_cs01_Item_08 {
            get {
                return ResourceManager.GetString("id_cs01_Item_08", resourceCulture);
            }
        }
        
        public static string id_cs01_Item_09 {
            get {
                return ResourceManager.GetString("id_cs01_Item_09", resourceCulture);
            }
        }
        
        public static string id_cs01_Item_10 {
            get {
                return ResourceManager.GetString("id_cs01_Item_10", resourceCulture);
            }
        }
        
        public static string id_cs01_MS {
            get {
                return ResourceManager.GetString("id_cs01_MS", resourceCulture);
            }
        }
        
        public static string id_cs01_Output_Mode {
            get {
                return ResourceManager.GetString("id_cs01_Output_Mode", resourceCulture);
            }
        }
        
        public static string id_cs01_ProductType_Code {
            get {
                return ResourceManager.GetString("id_cs01_ProductType_Code", resourceCulture);
            }
        }
        
        public static string id_cs01_Remarks {
            get {
                return ResourceManager.GetString("id_cs01_Remarks", resourceCulture);
            }
        }
        
        public static string id_cs01_SD {
            get {
                return ResourceManager.GetString("id_cs01_SD", resourceCulture);
            }
        }
        
        public static string id_cs01_Single {
            get {
                return ResourceManager.GetString("id_cs01_Single", resourceCulture);
            }
        }
        
        public static string id_cs01_Specification {
            get {
                return ResourceManager.GetString("id_cs01_Specification", resourceCulture);
            }
        }
        
        public static string id_cs01_SS {
            get {
                return ResourceManager.GetString("id_cs01_SS", resourceCulture);
            }
        }
        
        public static string id_cs02_2in_Calc {
            get {
                return ResourceManager.GetString("id_cs02_2in_Calc", resourceCulture);
            }
        }
        
        public static string id_cs02_Input1 {
            get {
                return ResourceManager.GetString("id_cs02_Input1", resourceCulture);
            }
        }
        
        public static string id_cs02_Input2 {
            get {
                return ResourceManager.GetString("id_cs02_Input2", resourceCulture);
            }
        }
        
        public static string id_cs02_PV_Bias {
            get {
                return ResourceManager.GetString("id_cs02_PV_Bias", resourceCulture);
            }
        }
        
        public static string id_cs02_PV_Filter {
            get {
                return ResourceManager.GetString("id_cs02_PV_Filter", resourceCulture);
            }
        }
        
        public static string id_cs02_PV_Mode {
            get {
                return ResourceManager.GetString("id_cs02_PV_Mode", resourceCulture);
            }
        }
        
        public static string id_cs02_PV_Slope {
            get {
                return ResourceManager.GetString("id_cs02_PV_Slope", resourceCulture);
            }
        }
        
        public static string id_cs02_Scale_H {
            get {
                return ResourceManager.GetString("id_cs02_Scale_H", resourceCulture);
            }
        }
        
        public static string id_cs02_Scale_L {
            get {
                return ResourceManager.GetString("id_cs02_Scale_L", resourceCulture);
            }
        }
        
        public static string id_cs02_Scale_Over {
            get {
                return ResourceManager.GetString("id_cs02_Scale_Over", resourceCulture);
            }
        }
        
        public static string id_cs02_Setting {
            get {
                return ResourceManager.GetString("id_cs02_Setting", resourceCulture);
            }
        }
        
        public static string id_cs03_CJ {
            get {
                return ResourceManager.GetString("id_cs03_CJ", resourceCulture);
            }
        }
        
        public static string id_cs03_Decimal_Point {
            get {
                return ResourceManager.GetString("id_cs03_Decimal_Point", resourceCulture);
            }
        }
        
        public static string id_cs03_Decimal_Type {
            get {
                return ResourceManager.GetString("id_cs03_Decimal_Type", resourceCulture);
            }
        }
        
        public static string id_cs03_Low_Cut {
            get {
                return ResourceManager.GetString("id_cs03_Low_Cut", resourceCulture);
            }
        }
        
        public static string id_cs03_Mode {
            get {
                return ResourceManager.GetString("id_cs03_Mode", resourceCulture);
            }
        }
        
        public static string id_cs03_MultiBias {
            get {
                return ResourceManager.GetString("id_cs03_MultiBias", resourceCulture);
            }
        }
        
        public static string id_cs03_Polyline_MultiBias_Setting {
            get {
                return ResourceManager.GetString("id_cs03_Polyline_MultiBias_Setting", resourceCulture);
            }
        }
        
        public static string id_cs03_Polyline_Setting {
            get {
                return ResourceManager.GetString("id_cs03_Polyline_Setting", resourceCulture);
            }
        }
        
        public static string id_cs03_PV_Bias {
            get {
                return ResourceManager.GetString("id_cs03_PV_Bias", resourceCulture);
            }
        }
        
        public static string id_cs03_PV_Compensastion {
            get {
                return ResourceManager.GetString("id_cs03_PV_Compensastion", resourceCulture);
            }
        }
        
        public static string id_cs03_PV_Filter {
            get {
                return ResourceManager.GetString("id_cs03_PV_Filter", resourceCulture);
            }
        }
        
        public static string id_cs03_PV_Scaling {
            get {
                return ResourceManager.GetString("id_cs03_PV_Scaling", resourceCulture);
            }
        }
        
        public static string id_cs03_PV_Slope {
            get {
                return ResourceManager.GetString("id_cs03_PV_Slope", resourceCulture);
            }
        }
        
        public static string id_cs03_Range {
            get {
                return ResourceManager.GetString("id_cs03_Range", resourceCulture);
            }
        }
        
        public static string id_cs03_Range_Code {
            get {
                return ResourceManager.GetString("id_cs03_Range_Code", resourceCulture);
            }
        }
        
        public static string id_cs03_Reset_Param_Message {
            get {
                return ResourceManager.GetString("id_cs03_Reset_Param_Message", resourceCulture);
            }
        }
        
        public static string id_cs03_SQRT {
            get {
                return ResourceManager.GetString("id_cs03_SQRT", resourceCulture);
            }
        }
        
        public static string id_cs03_SQRT_Settings {
            get {
                return ResourceManager.GetString("id_cs03_SQRT_Settings", resourceCulture);
            }
        }
        
        public static string id_cs03_Unit {
            get {
                return ResourceManager.GetString("id_cs03_Unit", resourceCulture);
            }
        }
        
        public static string id_cs04_Cas_Filter {
            get {
                return ResourceManager.GetString("id_cs04_Cas_Filter", resourceCulture);
            }
        }
        
        public static string id_cs04_Cas_Scale_H {
            get {
                return ResourceManager.GetString("id_cs04_Cas_Scale_H", resourceCulture);
            }
        }
        
        public static string id_cs04_Cas_Scale_L {
            get {
                return ResourceManager.GetString("id_cs04_Cas_Scale_L", resourceCulture);
            }
        }
        
        public static string id_cs04_Cascade {
            get {
                return ResourceManager.GetString("id_cs04_Cascade", resourceCulture);
            }
        }
        
        public static string id_cs04_RAMP_CH1 {
            get {
                return ResourceManager.GetString("id_cs04_RAMP_CH1", resourceCulture);
            }
        }
        
        public static string id_cs04_RAMP_CH2 {
            get {
                return ResourceManager.GetString("id_cs04_RAMP_CH2", resourceCulture);
            }
        }
        
        public static string id_cs04_RAMP_Down {
            get {
                return ResourceManager.GetString("id_cs04_RAMP_Down", resourceCulture);
            }
        }
        
        public static string id_cs04_RAMP_Ratio {
            get {
                return ResourceManager.GetString("id_cs04_RAMP_Ratio", resourceCulture);
            }
        }
        
        public static string id_cs04_RAMP_Unit {
            get {
                return ResourceManager.GetString("id_cs04_RAMP_Unit", resourceCulture);
            }
        }
        
        public static string id_cs04_RAMP_Up {
            get {
                return ResourceManager.GetString("id_cs04_RAMP_Up", resourceCulture);
            }
        }
        
        public static string id_cs04_REM_Bias {
            get {
                return ResourceManager.GetString("id_cs04_REM_Bias", resourceCulture);
            }
        }
        
        public static string id_cs04_REM_Compensation {
            get {
                return ResourceManager.GetString("id_cs04_REM_Compensation", resourceCulture);
            }
        }
        
        public static string id_cs04_REM_Filter {
            get {
                return ResourceManager.GetString("id_cs04_REM_Filter", resourceCulture);
            }
        }
        
        public static string id_cs04_REM_Low_Cut {
            get {
                return ResourceManager.GetString("id_cs04_REM_Low_Cut", resourceCulture);
            }
        }
        
        public static string id_cs04_REM_Mode {
            get {
                return ResourceManager.GetString("id_cs04_REM_Mode", resourceCulture);
            }
        }
        
        public static string id_cs04_REM_PID {
            get {
                return ResourceManager.GetString("id_cs04_REM_PID", resourceCulture);
            }
        }
        
        public static string id_cs04_REM_PID_SQRoot {
            get {
                return ResourceManager.GetString("id_cs04_REM_PID_SQRoot", resourceCulture);
            }
        }
        
        public static string id_cs04_REM_Ratio {
            get {
                return ResourceManager.GetString("id_cs04_REM_Ratio", resourceCulture);
            }
        }
        
        public static string id_cs04_REM_Sc_H {
            get {
                return ResourceManager.GetString("id_cs04_REM_Sc_H", resourceCulture);
            }
        }
        
        public static string id_cs04_REM_Sc_L {
            get {
                return ResourceManager.GetString("id_cs04_REM_Sc_L", resourceCulture);
            }
        }
        
        public static string id_cs04_REM_SQRT {
            get {
                return ResourceManager.GetString("id_cs04_REM_SQRT", resourceCulture);
            }
        }
        
        public static string id_cs04_REM_Track {
            get {
                return ResourceManager.GetString("id_cs04_REM_Track", resourceCulture);
            }
        }
        
        public static string id_cs04_Remote_Setting {
            get {
                return ResourceManager.GetString("id_cs04_Remote_Setting", resourceCulture);
            }
        }
        
        public static string id_cs04_SV {
            get {
                return ResourceManager.GetString("id_cs04_SV", resourceCulture);
            }
        }
        
        public static string id_cs04_SV_Limit {
            get {
                return ResourceManager.GetString("id_cs04_SV_Limit", resourceCulture);
            }
        }
        
        public static string id_cs05_AT_Point {
            get {
                return ResourceManager.GetString("id_cs05_AT_Point", resourceCulture);
            }
        }
        
        public static string id_cs05_Auto_Tuning {
            get {
                return ResourceManager.GetString("id_cs05_Auto_Tuning", resourceCulture);
            }
        }
        
        public static string id_cs05_DF_Mode {
            get {
                return ResourceManager.GetString("id_cs05_DF_Mode", resourceCulture);
            }
        }
        
        public static string id_cs05_Hunting_Width {
            get {
                return ResourceManager.GetString("id_cs05_Hunting_Width", resourceCulture);
            }
        }
        
        public static string id_cs05_Hysteresis {
            get {
                return ResourceManager.GetString("id_cs05_Hysteresis", resourceCulture);
            }
        }
        
        public static string id_cs05_Mode {
            get {
                return ResourceManager.GetString("id_cs05_Mode", resourceCulture);
            }
        }
        
        public static string id_cs05_PID_Mode {
            get {
                return ResourceManager.GetString("id_cs05_PID_Mode", resourceCulture);
            }
        }
        
        public static string id_cs05_Tunig_Mode {
            get {
                return ResourceManager.GetString("id_cs05_Tunig_Mode", resourceCulture);
            }
        }
        
        public static string id_cs05_ZonePID {
            get {
                return ResourceManager.GetString("id_cs05_ZonePID", resourceCulture);
            }
        }
        
        public static string id_cs06_D {
            get {
                return ResourceManager.GetString("id_cs06_D", resourceCulture);
            }
        }
        
        public static string id_cs06_Dead_Band {
            get {
                return ResourceManager.GetString("id_cs06_Dead_Band", resourceCulture);
            }
        }
        
        public static string id_cs06_I {
            get {
                return ResourceManager.GetString("id_cs06_I", resourceCulture);
            }
        }
        
        public static string id_cs06_Manual_Reset {
            get {
                return ResourceManager.GetString("id_cs06_Manual_Reset", resourceCulture);
            }
        }
        
        public static string id_cs06_Operating_Gap {
            get {
                return ResourceManager.GetString("id_cs06_Operating_Gap", resourceCulture);
            }
        }
        
        public static string id_cs06_Output_Limit {
            get {
                return ResourceManager.GetString("id_cs06_Output_Limit", resourceCulture);
            }
        }
        
        public static string id_cs06_P {
            get {
                return ResourceManager.GetString("id_cs06_P", resourceCulture);
            }
        }
        
        public static string id_cs06_Target_Function {
            get {
                return ResourceManager.GetString("id_cs06_Target_Function", resourceCulture);
            }
        }
        
        public static string id_cs07_Calc_Mode {
            get {
                return ResourceManager.GetString("id_cs07_Calc_Mode", resourceCulture);
            }
        }
        
        public static string id_cs07_CH {
            get {
                return ResourceManager.GetString("id_cs07_CH", resourceCulture);
            }
        }
        
        public static string id_cs07_Delay_Time {
            get {
                return ResourceManager.GetString("id_cs07_Delay_Time", resourceCulture);
            }
        }
        
        public static string id_cs07_Gate1 {
            get {
                return ResourceManager.GetString("id_cs07_Gate1", resourceCulture);
            }
        }
        
        public static string id_cs07_Gate2 {
            get {
                return ResourceManager.GetString("id_cs07_Gate2", resourceCulture);
            }
        }
        
        public static string id_cs07_Inhibit_Action {
            get {
                return ResourceManager.GetString("id_cs07_Inhibit_Action", resourceCulture);
            }
        }
        
        public static string id_cs07_Logical {
            get {
                return ResourceManager.GetString("id_cs07_Logical", resourceCulture);
            }
        }
        
        public static string id_cs07_Num_of_Count {
            get {
                return ResourceManager.GetString("id_cs07_Num_of_Count", resourceCulture);
            }
        }
        
        public static string id_cs07_Operating_Gap {
            get {
                return ResourceManager.GetString("id_cs07_Operating_Gap", resourceCulture);
            }
        }
        
        public static string id_cs07_Operating_Point {
            get {
                return ResourceManager.GetString("id_cs07_Operating_Point", resourceCulture);
            }
        }
        
        public static string id_cs07_Operation {
            get {
                return ResourceManager.GetString("id_cs07_Operation", resourceCulture);
            }
        }
        
        public static string id_cs07_Operation_Mode {
            get {
                return ResourceManager.GetString("id_cs07_Operation_Mode", resourceCulture);
            }
        }
        
        public static string id_cs07_Output_Characteristics {
            get {
                return ResourceManager.GetString("id_cs07_Output_Characteristics", resourceCulture);
            }
        }
        
        public static string id_cs07_SRC1 {
            get {
                return ResourceManager.GetString("id_cs07_SRC1", resourceCulture);
            }
        }
        
        public static string id_cs07_SRC2 {
            get {
                return ResourceManager.GetString("id_cs07_SRC2", resourceCulture);
            }
        }
        
        public static string id_cs07_STBY_Event {
            get {
                return ResourceManager.GetString("id_cs07_STBY_Event", resourceCulture);
            }
        }
        
        public static string id_cs07_Timer_Counter {
            get {
                return ResourceManager.GetString("id_cs07_Timer_Counter", resourceCulture);
            }
        }
        
        public static string id_cs07_Timer_Mode {
            get {
                return ResourceManager.GetString("id_cs07_Timer_Mode", resourceCulture);
            }
        }
        
        public static string id_cs07_Timer_Sec {
            get {
                return ResourceManager.GetString("id_cs07_Timer_Sec", resourceCulture);
            }
        }
        
        public static string id_cs07_Timer_SRC {
            get {
                return ResourceManager.GetString("id_cs07_Timer_SRC", resourceCulture);
            }
        }
        
        public static string id_cs08_Alarm_Mode {
            get {
                return ResourceManager.GetString("id_cs08_Alarm_Mode", resourceCulture);
            }
        }
        
        public static string id_cs08_Analog_Output {
            get {
                return ResourceManager.GetString("id_cs08_Analog_Output", resourceCulture);
            }
        }
        
        public static string id_cs08_Analog_Output_1 {
            get {
                return ResourceManager.GetString("id_cs08_Analog_Output_1", resourceCulture);
            }
        }
        
        public static string id_cs08_Analog_Output_2 {
            get {
                return ResourceManager.GetString("id_cs08_Analog_Output_2", resourceCulture);
            }
        }
        
        public static string id_cs08_Comm_Memory_Mode {
            get {
                return ResourceManager.GetString("id_cs08_Comm_Memory_Mode", resourceCulture);
            }
        }
        
        public static string id_cs08_Comm_Setting {
            get {
                return ResourceManager.GetString("id_cs08_Comm_Setting", resourceCulture);
            }
        }
        
        public static string id_cs08_HB_Detection {
            get {
                return ResourceManager.GetString("id_cs08_HB_Detection", resourceCulture);
            }
        }
        
        public static string id_cs08_HB_HL_Alarm {
            get {
                return ResourceManager.GetString("id_cs08_HB_HL_Alarm", resourceCulture);
            }
        }
        
        public static string id_cs08_HBA {
            get {
                return ResourceManager.GetString("id_cs08_HBA", resourceCulture);
            }
        }
        
        public static string id_cs08_HLA {
            get {
                return ResourceManager.GetString("id_cs08_HLA", resourceCulture);
            }
        }
        
        public static string id_cs08_Kind_of_Comm_Mode {
            get {
                return ResourceManager.GetString("id_cs08_Kind_of_Comm_Mode", resourceCulture);
            }
        }
        
        public static string id_cs08_Kind_of_Output {
            get {
                return ResourceManager.GetString("id_cs08_Kind_of_Output", resourceCulture);
            }
        }
        
        public static string id_cs08_Lower_Limit {
            get {
                return ResourceManager.GetString("id_cs08_Lower_Limit", resourceCulture);
            }
        }
        
        public static string id_cs08_RUN_RST_DI_Mode {
            get {
                return ResourceManager.GetString("id_cs08_RUN_RST_DI_Mode", resourceCulture);
            }
        }
        
        public static string id_cs08_Upper_Limit {
            get {
                return ResourceManager.GetString("id_cs08_Upper_Limit", resourceCulture);
            }
        }
        
        public static string id_cs09_DeadBand {
            get {
                return ResourceManager.GetString("id_cs09_DeadBand", resourceCulture);
            }
        }
        
        public static string id_cs09_Feedback_Potentio {
            get {
                return ResourceManager.GetString("id_cs09_Feedback_Potentio", resourceCulture);
            }
        }
        
        public static string id_cs09_Mortor_Operating_Time {
            get {
                return ResourceManager.GetString("id_cs09_Mortor_Operating_Time", resourceCulture);
            }
        }
        
        public static string id_cs09_Preset {
            get {
                return ResourceManager.GetString("id_cs09_Preset", resourceCulture);
            }
        }
        
        public static string id_cs09_Servo_Boot {
            get {
                return ResourceManager.GetString("id_cs09_Servo_Boot", resourceCulture);
            }
        }
        
        public static string id_cs09_Servo_Setting {
            get {
                return ResourceManager.GetString("id_cs09_Servo_Setting", resourceCulture);
            }
        }
        
        public static string id_cs10_CTRL_OUT_Settings {
            get {
                return ResourceManager.GetString("id_cs10_CTRL_OUT_Settings", resourceCulture);
            }
        }
        
        public static string id_cs10_ERR_Output {
            get {
                return ResourceManager.GetString("id_cs10_ERR_Output", resourceCulture);
            }
        }
        
        public static string id_cs10_Output_Characteristics {
            get {
                return ResourceManager.GetString("id_cs10_Output_Characteristics", resourceCulture);
            }
        }
        
        public static string id_cs10_Potentiometer_Error {
            get {
                return ResourceManager.GetString("id_cs10_Potentiometer_Error", resourceCulture);
            }
        }
        
        public static string id_cs10_Proportional_Cycle {
            get {
                return ResourceManager.GetString("id_cs10_Proportional_Cycle", resourceCulture);
            }
        }
        
        public static string id_cs10_RST_Output {
            get {
                return ResourceManager.GetString("id_cs10_RST_Output", resourceCulture);
            }
        }
        
        public static string id_cs10_Servo_Rate_Of_Change_Limiter {
            get {
                return ResourceManager.GetString("id_cs10_Servo_Rate_Of_Change_Limiter", resourceCulture);
            }
        }
        
        public static string id_cs10_STBY_Output {
            get {
                return ResourceManager.GetString("id_cs10_STBY_Output", resourceCulture);
            }
        }
        
        public static string id_cs11_Key_Lock {
            get {
                return ResourceManager.GetString("id_cs11_Key_Lock", resourceCulture);
            }
        }
        
        public static string id_cs11_Setting_Value {
            get {
                return ResourceManager.GetString("id_cs11_Setting_Value", resourceCulture);
            }
        }
        
        public static string id_cs12_Comm_Write_Attention_Message {
            get {
                return ResourceManager.GetString("id_cs12_Comm_Write_Attention_Message", resourceCulture);
            }
        }
        
        public static string id_cs12_EV_DO_Operation_Point {
            get {
                return ResourceManager.GetString("id_cs12_EV_DO_Operation_Point", resourceCulture);
            }
        }
        
        public static string id_cs12_FIX_Mode {
            get {
                return ResourceManager.GetString("id_cs12_FIX_Mode", resourceCulture);
            }
        }
        
        public static string id_cs12_FIX_Settings {
            get {
                return ResourceManager.GetString("id_cs12_FIX_Settings", resourceCulture);
            }
        }
        
        public static string id_cs12_FIX_SV_Value {
            get {
                return ResourceManager.GetString("id_cs12_FIX_SV_Value", resourceCulture);
            }
        }
        
        public static string id_cs12_Mode_Transition {
            get {
                return ResourceManager.GetString("id_cs12_Mode_Transition", resourceCulture);
            }
        }
        
        public static string id_cs13_Pattern_Number {
            get {
                return ResourceManager.GetString("id_cs13_Pattern_Number", resourceCulture);
            }
        }
        
        public static string id_cs13_Show_Step_Number {
            get {
                return ResourceManager.GetString("id_cs13_Show_Step_Number", resourceCulture);
            }
        }
        
        public static string id_cs13_Time_Chart_Comment {
            get {
                return ResourceManager.GetString("id_cs13_Time_Chart_Comment", resourceCulture);
            }
        }
        
        public static string id_cs14_Advance_Mode {
            get {
                return ResourceManager.GetString("id_cs14_Advance_Mode", resourceCulture);
            }
        }
        
        public static string id_cs14_Advance_Time_h_m {
            get {
                return ResourceManager.GetString("id_cs14_Advance_Time_h_m", resourceCulture);
            }
        }
        
        public static string id_cs14_Advance_Time_m_s {
            get {
                return ResourceManager.GetString("id_cs14_Advance_Time_m_s", resourceCulture);
            }
        }
        
        public static string id_cs14_Deley_Time {
            get {
                return ResourceManager.GetString("id_cs14_Deley_Time", resourceCulture);
            }
        }
        
        public static string id_cs14_FIX_Control_Switch_Setting {
            get {
                return ResourceManager.GetString("id_cs14_FIX_Control_Switch_Setting", resourceCulture);
            }
        }
        
        public static string id_cs14_Input_Error_Mode {
            get {
                return ResourceManager.GetString("id_cs14_Input_Error_Mode", resourceCulture);
            }
        }
        
        public static string id_cs14_Number_Of_Executions {
            get {
                return ResourceManager.GetString("id_cs14_Number_Of_Executions", resourceCulture);
            }
        }
        
        public static string id_cs14_Number_Of_Pattern {
            get {
                return ResourceManager.GetString("id_cs14_Number_Of_Pattern", resourceCulture);
            }
        }
        
        public static string id_cs14_Power_Failure_Compensation {
            get {
                return ResourceManager.GetString("id_cs14_Power_Failure_Compensation", resourceCulture);
            }
        }
        
        public static string id_cs14_PRG_Setting {
            get {
                return ResourceManager.GetString("id_cs14_PRG_Setting", resourceCulture);
            }
        }
        
        public static string id_cs14_PTN_Link {
            get {
                return ResourceManager.GetString("id_cs14_PTN_Link", resourceCulture);
            }
        }
        
        public static string id_cs14_Start_Pattern {
            get {
                return ResourceManager.GetString("id_cs14_Start_Pattern", resourceCulture);
            }
        }
        
        public static string id_cs14_Time_Unit {
            get {
                return ResourceManager.GetString("id_cs14_Time_Unit", resourceCulture);
            }
        }
        
        public static string id_cs15_Axis_X_Interval {
            get {
                return ResourceManager.GetString("id_cs15_Axis_X_Interval", resourceCulture);
            }
        }
        
        public static string id_cs15_Comm_Write_Attention_Message {
            get {
                return ResourceManager.GetString("id_cs15_Comm_Write_Attention_Message", resourceCulture);
            }
        }
        
        public static string id_cs15_End_Step {
            get {
                return ResourceManager.GetString("id_cs15_End_Step", resourceCulture);
            }
        }
        
        public static string id_cs15_Enlarged_Graph {
            get {
                return ResourceManager.GetString("id_cs15_Enlarged_Graph", resourceCulture);
            }
        }
        
        public static string id_cs15_EV_DO_Operation_Point {
            get {
                return ResourceManager.GetString("id_cs15_EV_DO_Operation_Point", resourceCulture);
            }
        }
        
        public static string id_cs15_Full_Graph {
            get {
                return ResourceManager.GetString("id_cs15_Full_Graph", resourceCulture);
            }
        }
        
        public static string id_cs15_Guarantee_Soak {
            get {
                return ResourceManager.GetString("id_cs15_Guarantee_Soak", resourceCulture);
            }
        }
        
        public static string id_cs15_Hour_Min {
            get {
                return ResourceManager.GetString("id_cs15_Hour_Min", resourceCulture);
            }
        }
        
        public static string id_cs15_Min_Sec {
            get {
                return ResourceManager.GetString("id_cs15_Min_Sec", resourceCulture);
            }
        }
        
        public static string id_cs15_Number_Of_Executions_of_LOOP {
            get {
                return ResourceManager.GetString("id_cs15_Number_Of_Executions_of_LOOP", resourceCulture);
            }
        }
        
        public static string id_cs15_Number_Of_Executions_of_PTN {
            get {
                return ResourceManager.GetString("id_cs15_Number_Of_Executions_of_PTN", resourceCulture);
            }
        }
        
        public static string id_cs15_Number_Of_Step {
            get {
                return ResourceManager.GetString("id_cs15_Number_Of_Step", resourceCulture);
            }
        }
        
        public static string id_cs15_Pattern_Related {
            get {
                return ResourceManager.GetString("id_cs15_Pattern_Related", resourceCulture);
            }
        }
        
        public static string id_cs15_PV_Start {
            get {
                return ResourceManager.GetString("id_cs15_PV_Start", resourceCulture);
            }
        }
        
        public static string id_cs15_Setting {
            get {
                return ResourceManager.GetString("id_cs15_Setting", resourceCulture);
            }
        }
        
        public static string id_cs15_Start_Step {
            get {
                return ResourceManager.GetString("id_cs15_Start_Step", resourceCulture);
            }
        }
        
        public static string id_cs15_Step_Loop {
            get {
                return ResourceManager.GetString("id_cs15_Step_Loop", resourceCulture);
            }
        }
        
        public static string id_cs15_Time {
            get {
                return ResourceManager.GetString("id_cs15_Time", resourceCulture);
            }
        }
        
        public static string id_cs15_Zone {
            get {
                return ResourceManager.GetString("id_cs15_Zone", resourceCulture);
            }
        }
        
        public static string id_cs51_Start_Without_Initialization {
            get {
                return ResourceManager.GetString("id_cs51_Start_Without_Initialization", resourceCulture);
            }
        }
        
        public static string id_cs91_Comm_Diff_Write {
            get {
                return ResourceManager.GetString("id_cs91_Comm_Diff_Write", resourceCulture);
            }
        }
        
        public static string id_cs91_Comm_Read {
            get {
                return ResourceManager.GetString("id_cs91_Comm_Read", resourceCulture);
            }
        }
        
        public static string id_cs91_Comm_Setting {
            get {
                return ResourceManager.GetString("id_cs91_Comm_Setting", resourceCulture);
            }
        }
        
        public static string id_cs91_Comm_Write {
            get {
                return ResourceManager.GetString("id_cs91_Comm_Write", resourceCulture);
            }
        }
        
        public static string id_cs91_File {
            get {
                return ResourceManager.GetString("id_cs91_File", resourceCulture);
            }
        }
        
        public static string id_cs91_Gamen_Print {
            get {
                return ResourceManager.GetString("id_cs91_Gamen_Print", resourceCulture);
            }
        }
        
        public static string id_cs91_Help {
            get {
                return ResourceManager.GetString("id_cs91_Help", resourceCulture);
            }
        }
        
        public static string id_cs91_Manual {
            get {
                return ResourceManager.GetString("id_cs91_Manual", resourceCulture);
            }
        }
        
        public static string id_cs91_New {
            get {
                return ResourceManager.GetString("id_cs91_New", resourceCulture);
            }
        }
        
        public static string id_cs91_Open {
            get {
                return ResourceManager.GetString("id_cs91_Open", resourceCulture);
            }
        }
        
        public static string id_cs91_Param_Print {
            get {
                return ResourceManager.GetString("id_cs91_Param_Print", resourceCulture);
            }
        }
        
        public static string id_cs91_Quit {
            get {
                return ResourceManager.GetString("id_cs91_Quit", resourceCulture);
            }
        }
        
        public static string id_cs91_Save {
            get {
                return ResourceManager.GetString("id_cs91_Save", resourceCulture);
            }
        }
        
        public static string id_cs91_SaveAs {
            get {
                return ResourceManager.GetString("id_cs91_SaveAs", resourceCulture);
            }
        }
        
        public static string id_cs91_Tool {
            get {
                return ResourceManager.GetString("id_cs91_Tool", resourceCulture);
            }
        }
        
        public static string id_cs91_Version {
            get {
                return ResourceManager.GetString("id_cs91_Version", resourceCulture);
            }
        }
        
        public static string id_cs92_Comm_Diff_Write {
            get {
                return ResourceManager.GetString("id_cs92_Comm_Diff_Write", resourceCulture);
            }
        }
        
        public static string id_cs92_Comm_Read {
            get {
                return ResourceManager.GetString("id_cs92_Comm_Read", resourceCulture);
            }
        }
        
        public static string id_cs92_Comm_Write {
            get {
                return ResourceManager.GetString("id_cs92_Comm_Write", resourceCulture);
            }
        }
        
        public static string id_cs92_New {
            get {
                return ResourceManager.GetString("id_cs92_New", resourceCulture);
            }
        }
        
        public static string id_cs92_Open {
            get {
                return ResourceManager.GetString("id_cs92_Open", resourceCulture);
            }
        }
        
        public static string id_cs92_Param_Print {
            get {
                return ResourceManager.GetString("id_cs92_Param_Print", resourceCulture);
            }
        }
        
        public static string id_cs92_Save {
            get {
                return ResourceManager.GetString("id_cs92_Save", resourceCulture);
            }
        }
        
        public static string id_cs92_Screen_Height {
            get {
                return ResourceManager.GetString("id_cs92_Screen_Height", resourceCulture);
            }
        }
        
        public static string id_cs92_Screen_Width {
            get {
                return ResourceManager.GetString("id_cs92_Screen_Width", resourceCulture);
            }
        }
        
        public static string id_form1_23p_File {
            get {
                return ResourceManager.GetString("id_form1_23p_File", resourceCulture);
            }
        }
        
        public static string id_form1_csv_File {
            get {
                return ResourceManager.GetString("id_form1_csv_File", resourceCulture);
            }
        }
        
        public static string id_form1_Manual_Error_Message {
            get {
                return ResourceManager.GetString("id_form1_Manual_Error_Message", resourceCulture);
            }
        }
        
        public static string id_form1_Multi_Start_Message {
            get {
                return ResourceManager.GetString("id_form1_Multi_Start_Message", resourceCulture);
            }
        }
        
        public static string id_form1_New {
            get {
                return ResourceManager.GetString("id_form1_New", resourceCulture);
            }
        }
        
        public static string id_form1_No_copy_data_Message {
            get {
                return ResourceManager.GetString("id_form1_No_copy_data_Message", resourceCulture);
            }
        }
        
        public static string id_form1_Open_Completed_Message {
            get {
                return ResourceManager.GetString("id_form1_Open_Completed_Message", resourceCulture);
            }
        }
        
        public static string id_form1_Open_File_Error_Message {
            get {
                return ResourceManager.GetString("id_form1_Open_File_Error_Message", resourceCulture);
            }
        }
        
        public static string id_form1_Open_File_Message {
            get {
                return ResourceManager.GetString("id_form1_Open_File_Message", resourceCulture);
            }
        }
        
        public static string id_form1_printer_Error_Message {
            get {
                return ResourceManager.GetString("id_form1_printer_Error_Message", resourceCulture);
            }
        }
        
        public static string id_form1_PTN_Copy_to_File {
            get {
                return ResourceManager.GetString("id_form1_PTN_Copy_to_File", resourceCulture);
            }
        }
        
        public static string id_form1_PTN_Copy_to_Memory {
            get {
                return ResourceManager.GetString("id_form1_PTN_Copy_to_Memory", resourceCulture);
            }
        }
        
        public static string id_form1_PTN_Initialization {
            get {
                return ResourceManager.GetString("id_form1_PTN_Initialization", resourceCulture);
            }
        }
        
        public static string id_form1_PTN_Paste_Error_Message {
            get {
                return ResourceManager.GetString("id_form1_PTN_Paste_Error_Message", resourceCulture);
            }
        }
        
        public static string id_form1_PTN_Paste_from_File {
            get {
                return ResourceManager.GetString("id_form1_PTN_Paste_from_File", resourceCulture);
            }
        }
        
        public static string id_form1_PTN_Paste_from_Memory {
            get {
                return ResourceManager.GetString("id_form1_PTN_Paste_from_Memory", resourceCulture);
            }
        }
        
        public static string id_form1_Restart_Message {
            get {
                return ResourceManager.GetString("id_form1_Restart_Message", resourceCulture);
            }
        }
        
        public static string id_form1_Save_Completed_Message {
            get {
                return ResourceManager.GetString("id_form1_Save_Completed_Message", resourceCulture);
            }
        }
        
        public static string id_form1_Save_File_Error_Message {
            get {
                return ResourceManager.GetString("id_form1_Save_File_Error_Message", resourceCulture);
            }
        }
        
        public static string id_form1_Save_File_Message {
            get {
                return ResourceManager.GetString("id_form1_Save_File_Message", resourceCulture);
            }
        }
        
        public static string id_form1_Series_selection {
            get {
                return ResourceManager.GetString("id_form1_Series_selection", resourceCulture);
            }
        }
        
        public static string id_form1_Version {
            get {
                return ResourceManager.GetString("id_form1_Version", resourceCulture);
            }
        }
        
        public static string id_form2_Back {
            get {
                return ResourceManager.GetString("id_form2_Back", resourceCulture);
            }
        }
        
        public static string id_form2_New_Message_01 {
            get {
                return ResourceManager.GetString("id_form2_New_Message_01", resourceCulture);
            }
        }
        
        public static string id_form2_New_Message_02 {
            get {
                return ResourceManager.GetString("id_form2_New_Message_02", resourceCulture);
            }
        }
        
        public static string id_form2_not_Save_and_New {
            get {
                return ResourceManager.GetString("id_form2_not_Save_and_New", resourceCulture);
            }
        }
        
        public static string id_form2_not_Save_and_Quit {
            get {
                return ResourceManager.GetString("id_form2_not_Save_and_Quit", resourceCulture);
            }
        }
        
        public static string id_form2_Quit_Message_01 {
            get {
                return ResourceManager.GetString("id_form2_Quit_Message_01", resourceCulture);
            }
        }
        
        public static string id_form2_Quit_Message_02 {
            get {
                return ResourceManager.GetString("id_form2_Quit_Message_02", resourceCulture);
            }
        }
        
        public static string id_form2_Save_and_New {
            get {
                return ResourceManager.GetString("id_form2_Save_and_New", resourceCulture);
            }
        }
        
        public static string id_form2_Save_and_Quit {
            get {
                return ResourceManager.GetString("id_form2_Save_and_Quit", resourceCulture);
            }
        }
        
        public static string id_form3_Address {
            get {
                return ResourceManager.GetString("id_form3_Address", resourceCulture);
            }
        }
        
        public static string id_form3_BCC_Method {
            get {
                return ResourceManager.GetString("id_form3_BCC_Method", resourceCulture);
            }
        }
        
        public static string id_form3_bps {
            get {
                return ResourceManager.GetString("id_form3_bps", resourceCulture);
            }
        }
        
        public static string id_form3_Comm {
            get {
                return ResourceManager.GetString("id_form3_Comm", resourceCulture);
            }
        }
        
        public static string id_form3_Comm_Cancel {
            get {
                return ResourceManager.GetString("id_form3_Comm_Cancel", resourceCulture);
            }
        }
        
        public static string id_form3_Comm_Connect_Error_Message {
            get {
                return ResourceManager.GetString("id_form3_Comm_Connect_Error_Message", resourceCulture);
            }
        }
        
        public static string id_form3_Comm_Diff_WRITE_Message {
            get {
                return ResourceManager.GetString("id_form3_Comm_Diff_WRITE_Message", resourceCulture);
            }
        }
        
        public static string id_form3_Comm_Disconnect_Message {
            get {
                return ResourceManager.GetString("id_form3_Comm_Disconnect_Message", resourceCulture);
            }
        }
        
        public static string id_form3_Comm_Error_Address {
            get {
                return ResourceManager.GetString("id_form3_Comm_Error_Address", resourceCulture);
            }
        }
        
        public static string id_form3_Comm_Error_Code {
            get {
                return ResourceManager.GetString("id_form3_Comm_Error_Code", resourceCulture);
            }
        }
        
        public static string id_form3_Comm_Error_Occurred_Message {
            get {
                return ResourceManager.GetString("id_form3_Comm_Error_Occurred_Message", resourceCulture);
            }
        }
        
        public static string id_form3_Comm_Mode {
            get {
                return ResourceManager.GetString("id_form3_Comm_Mode", resourceCulture);
            }
        }
        
        public static string id_form3_Comm_Parameters {
            get {
                return ResourceManager.GetString("id_form3_Comm_Parameters", resourceCulture);
            }
        }
        
        public static string id_form3_Comm_Read {
            get {
                return ResourceManager.GetString("id_form3_Comm_Read", resourceCulture);
            }
        }
        
        public static string id_form3_Comm_READ_Completed_Message {
            get {
                return ResourceManager.GetString("id_form3_Comm_READ_Completed_Message", resourceCulture);
            }
        }
        
        public static string id_form3_Comm_READ_Message {
            get {
                return ResourceManager.GetString("id_form3_Comm_READ_Message", resourceCulture);
            }
        }
        
        public static string id_form3_Comm_Reading_Message {
            get {
                return ResourceManager.GetString("id_form3_Comm_Reading_Message", resourceCulture);
            }
        }
        
        public static string id_form3_Comm_Settings {
            get {
                return ResourceManager.GetString("id_form3_Comm_Settings", resourceCulture);
            }
        }
        
        public static string id_form3_Comm_Settings_Message {
            get {
                return ResourceManager.GetString("id_form3_Comm_Settings_Message", resourceCulture);
            }
        }
        
        public static string id_form3_Comm_Timeout_Message {
            get {
                return ResourceManager.GetString("id_form3_Comm_Timeout_Message", resourceCulture);
            }
        }
        
        public static string id_form3_Comm_Write {
            get {
                return ResourceManager.GetString("id_form3_Comm_Write", resourceCulture);
            }
        }
        
        public static string id_form3_Comm_WRITE_Completed_Message {
            get {
                return ResourceManager.GetString("id_form3_Comm_WRITE_Completed_Message", resourceCulture);
            }
        }
        
        public static string id_form3_Comm_WRITE_Error_Message {
            get {
                return ResourceManager.GetString("id_form3_Comm_WRITE_Error_Message", resourceCulture);
            }
        }
        
        public static string id_form3_Comm_WRITE_Message {
            get {
                return ResourceManager.GetString("id_form3_Comm_WRITE_Message", resourceCulture);
            }
        }
        
        public static string id_form3_Comm_Writing_Message {
            get {
                return ResourceManager.GetString("id_form3_Comm_Writing_Message", resourceCulture);
            }
        }
        
        public static string id_form3_Control_Code {
            get {
                return ResourceManager.GetString("id_form3_Control_Code", resourceCulture);
            }
        }
        
        public static string id_form3_Data_Length {
            get {
                return ResourceManager.GetString("id_form3_Data_Length", resourceCulture);
            }
        }
        
        public static string id_form3_Initialization {
            get {
                return ResourceManager.GetString("id_form3_Initialization", resourceCulture);
            }
        }
        
        public static string id_form3_Input_Code_Error_Message {
            get {
                return ResourceManager.GetString("id_form3_Input_Code_Error_Message", resourceCulture);
            }
        }
        
        public static string id_form3_Parity {
            get {
                return ResourceManager.GetString("id_form3_Parity", resourceCulture);
            }
        }
        
        public static string id_form3_Port_Number {
            get {
                return ResourceManager.GetString("id_form3_Port_Number", resourceCulture);
            }
        }
        
        public static string id_form3_Port_Settings {
            get {
                return ResourceManager.GetString("id_form3_Port_Settings", resourceCulture);
            }
        }
        
        public static string id_form3_Protocol {
            get {
                return ResourceManager.GetString("id_form3_Protocol", resourceCulture);
            }
        }
        
        public static string id_form3_Save_Comm_Settings_Completed_Message {
            get {
                return ResourceManager.GetString("id_form3_Save_Comm_Settings_Completed_Message", resourceCulture);
            }
        }
        
        public static string id_form3_Save_Settings {
            get {
                return ResourceManager.GetString("id_form3_Save_Settings", resourceCulture);
            }
        }
        
        public static string id_form3_Series_Code_Error_Message_01 {
            get {
                return ResourceManager.GetString("id_form3_Series_Code_Error_Message_01", resourceCulture);
            }
        }
        
        public static string id_form3_Series_Code_Error_Message_02 {
            get {
                return ResourceManager.GetString("id_form3_Series_Code_Error_Message_02", resourceCulture);
            }
        }
        
        public static string id_form3_Series_Code_Error_Message_03 {
            get {
                return ResourceManager.GetString("id_form3_Series_Code_Error_Message_03", resourceCulture);
            }
        }
        
        public static string id_form3_Series_Code_Error_Message_04 {
            get {
                return ResourceManager.GetString("id_form3_Series_Code_Error_Message_04", resourceCulture);
            }
        }
        
        public static string id_form3_Series_Code_Error_Message_05_HB {
            get {
                return ResourceManager.GetString("id_form3_Series_Code_Error_Message_05_HB", resourceCulture);
            }
        }
        
        public static string id_form3_Series_Code_Error_Message_05_REM {
            get {
                return ResourceManager.GetString("id_form3_Series_Code_Error_Message_05_REM", resourceCulture);
            }
        }
        
        public static string id_form3_Series_Code_Error_Message_06 {
            get {
                return ResourceManager.GetString("id_form3_Series_Code_Error_Message_06", resourceCulture);
            }
        }
        
        public static string id_form3_Series_Code_Error_Message_07 {
            get {
                return ResourceManager.GetString("id_form3_Series_Code_Error_Message_07", resourceCulture);
            }
        }
        
        public static string id_form3_Series_Code_Error_Message_08 {
            get {
                return ResourceManager.GetString("id_form3_Series_Code_Error_Message_08", resourceCulture);
            }
        }
        
        public static string id_Form3_Series_Model_Error_Message {
            get {
                return ResourceManager.GetString("id_Form3_Series_Model_Error_Message", resourceCulture);
            }
        }
        
        public static string id_form3_Stop_Bit {
            get {
                return ResourceManager.GetString("id_form3_Stop_Bit", resourceCulture);
            }
        }
        
        public static string id_form3_Time_Out {
            get {
                return ResourceManager.GetString("id_form3_Time_Out", resourceCulture);
            }
        }
        
        public static string id_form4_Print {
            get {
                return ResourceManager.GetString("id_form4_Print", resourceCulture);
            }
        }
        
        public static string id_form4_Print_Cancel_Messsage {
            get {
                return ResourceManager.GetString("id_form4_Print_Cancel_Messsage", resourceCulture);
            }
        }
        
        public static string id_form4_Print_Preview {
            get {
                return ResourceManager.GetString("id_form4_Print_Preview", resourceCulture);
            }
        }
        
        public static string id_form4_Product_Model_Code {
            get {
                return ResourceManager.GetString("id_form4_Product_Model_Code", resourceCulture);
            }
        }
        
        public static string id_form4_View_All {
            get {
                return ResourceManager.GetString("id_form4_View_All", resourceCulture);
            }
        }
        
        public static string id_form4_View_on_Width {
            get {
                return ResourceManager.GetString("id_form4_View_on_Width", resourceCulture);
            }
        }
        
        public static string id_form5_Print {
            get {
                return ResourceManager.GetString("id_form5_Print", resourceCulture);
            }
        }
        
        public static string id_form5_Print_Cancel_Messsage {
            get {
                return ResourceManager.GetString("id_form5_Print_Cancel_Messsage", resourceCulture);
            }
        }
        
        public static string id_form5_Print_Preview {
            get {
                return ResourceManager.GetString("id_form5_Print_Preview", resourceCulture);
            }
        }
        
        public static string id_form5_Settings {
            get {
                return ResourceManager.GetString("id_form5_Settings", resourceCulture);
            }
        }
        
        public static string id_form5_View_all {
            get {
                return ResourceManager.GetString("id_form5_View_all", resourceCulture);
            }
        }
        
        public static string id_form5_View_on_Width {
            get {
                return ResourceManager.GetString("id_form5_View_on_Width", resourceCulture);
            }
        }
        
        public static string id_form6_Cancel {
            get {
                return ResourceManager.GetString("id_form6_Cancel", resourceCulture);
            }
        }
        
        public static string id_form6_Footer_Aadjustment {
            get {
                return ResourceManager.GetString("id_form6_Footer_Aadjustment", resourceCulture);
            }
        }
        
        public static string id_form6_Height {
            get {
                return ResourceManager.GetString("id_form6_Height", resourceCulture);
            }
        }
        
        public static string id_form6_Landscape {
            get {
                return ResourceManager.GetString("id_form6_Landscape", resourceCulture);
            }
        }
        
        public static string id_form6_Left {
            get {
                return ResourceManager.GetString("id_form6_Left", resourceCulture);
            }
        }
        
        public static string id_form6_Margin_Adjustment {
            get {
                return ResourceManager.GetString("id_form6_Margin_Adjustment", resourceCulture);
            }
        }
        
        public static string id_form6_Orientation {
            get {
                return ResourceManager.GetString("id_form6_Orientation", resourceCulture);
            }
        }
        
        public static string id_form6_Portrait {
            get {
                return ResourceManager.GetString("id_form6_Portrait", resourceCulture);
            }
        }
        
        public static string id_form6_Print_Settings {
            get {
                return ResourceManager.GetString("id_form6_Print_Settings", resourceCulture);
            }
        }
        
        public static string id_form6_Ratio {
            get {
                return ResourceManager.GetString("id_form6_Ratio", resourceCulture);
            }
        }
        
        public static string id_form6_Reduced_Image {
            get {
                return ResourceManager.GetString("id_form6_Reduced_Image", resourceCulture);
            }
        }
        
        public static string id_form6_Save {
            get {
                return ResourceManager.GetString("id_form6_Save", resourceCulture);
            }
        }
        
        public static string id_form6_Up {
            get {
                return ResourceManager.GetString("id_form6_Up", resourceCulture);
            }
        }
        
        public static System.Drawing.Icon ParameterAssistant {
            get {
                object obj = ResourceManager.GetObject("ParameterAssistant", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
}
