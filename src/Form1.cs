/*
 * Sets up the main window and the shared state for a set of section classes (cs01 to cs15, cs51,
 * cs92), each constructed with this form. The constructor decides which ini settings file to use
 * and records whether it is missing. The Load handler then creates a default ini file if needed,
 * applies the language and fonts, optionally blocks a second running copy through a named mutex,
 * builds the section objects and opens the product selection window. Edited values live in this
 * form's public arrays and fields. Reset_Setting_Parameter puts the channel, pattern and copy
 * buffers back to their reset values and reallocates the communication scratch arrays.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using System.Windows.Forms.DataVisualization.Charting;
using System.Security.Cryptography;

namespace ParameterAssistant
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Returns a device context for the client area of a window. A context from GetDC or
        /// GetWindowDC has to be given back with ReleaseDC on the same window handle.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern IntPtr GetDC(IntPtr hwnd);
        /// <summary>
        /// Copies a pixel block from one device context to another. The last argument is a raster
        /// operation code such as SRCCOPY, optionally OR-ed with CAPTUREBLT.
        /// </summary>
        [DllImport("Gdi32.dll")]
        private static extern int BitBlt(IntPtr hDestDC, int x, int y, int nWidth, int nHeight, IntPtr hSrcDC, int xSrc, int ySrc, int dwRop);
        /// <summary>
        /// Standard Win32 raster operation values for BitBlt: a plain source copy, and the flag
        /// that also takes in layered windows.
        /// </summary>
        const int SRCCOPY = 0x00CC0020;
        const int CAPTUREBLT = 0x40000000;
        /// <summary>
        /// Releases a device context obtained from GetDC or GetWindowDC for the same window.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern IntPtr ReleaseDC(IntPtr hwnd, IntPtr hdc);
        /// <summary>
        /// Like GetDC, but the context covers the whole window, including the title bar and
        /// borders.
        /// </summary>
        [DllImport("User32.dll")]
        private extern static IntPtr GetWindowDC(IntPtr hwnd);
        [DllImport("user32.dll")]
        static extern IntPtr GetForegroundWindow();
        /// <summary>
        /// Reads a Desktop Window Manager attribute of a window into a RECT. cbAttribute must be
        /// the size of RECT.
        /// </summary>
        [DllImport("dwmapi.dll")]
        static extern int DwmGetWindowAttribute(IntPtr hwnd, int dwAttribute, out RECT pvAttribute, int cbAttribute);
        /// <summary>
        /// Fills lpRect with the window's outer bounds in screen coordinates.
        /// </summary>
        [DllImport("user32.dll")]
        static extern int GetWindowRect(IntPtr hwnd, ref RECT lpRect);
        public Panel Base_Panel;
        /// <summary>
        /// Section objects, one per settings area, all built in Form1_Load with this form passed
        /// in. They stay null until Load runs.
        /// </summary>
        cs01_Product_Name _cs01_Product_Name;
        cs02_UNIT_RANGE _cs02_UNIT_RANGE;
        cs03_Sub_UNIT_RANGE _cs03_Sub_UNIT_RANGE;
        cs04_SV _cs04_SV;
        cs05_PID _cs05_PID;
        cs06_Sub_PID _cs06_Sub_PID;
        cs07_Sub_EVENT_DO _cs07_Sub_EVENT_DO;
        cs08_DI_OPTION _cs08_DI_OPTION;
        cs09_CTRL_OUTPUT _cs09_CTRL_OUTPUT;
        cs10_Sub_CTRL_OUTPUT _cs10_Sub_CTRL_OUTPUT;
        cs11_LOCK _cs11_LOCK;
        cs12_Sub_FIX_MODE _cs12_Sub_FIX_MODE;
        cs13_PROGRAM _cs13_PROGRAM;
        cs14_Sub_CH _cs14_Sub_CH;
        cs15_Sub_PTN _cs15_Sub_PTN;
        cs51_Select_Product _Select_Product;
        cs91_MenuStrip _cs91_MenuStrip;
        cs92_ToolStrip _cs92_ToolStrip;
        /// <summary>
        /// Context-menu items and the stored click event used for pattern copy, paste and
        /// initialization in the tree view.
        /// </summary>
        TreeNodeMouseClickEventArgs Selected_TreeNode;
        ToolStripMenuItem PTN_Copy_to_Memory;
        ToolStripMenuItem PTN_Paste_from_Memory;
        ToolStripMenuItem PTN_Copy_to_File;
        ToolStripMenuItem PTN_Paste_from_File;
        ToolStripMenuItem PTN_Initialization;
        Label TreeViewTitleLabel;
        public TreeView TreeView1;
        ContextMenuStrip TreeView_Menu;
        TreeNode TreeNode_Product_Name;
        TreeNode TreeNode_UNIT_RANGE;
        /// <summary>
        /// Array-valued nodes hold one child node per sub-item of the parent node, for example per
        /// channel or per pattern.
        /// </summary>
        TreeNode[] TreeNode_Sub_UNIT_RANGE;
        TreeNode TreeNode_SV;
        TreeNode TreeNode_PID;
        TreeNode[] TreeNode_Sub_PID;
        TreeNode TreeNode_EVENT_DO;
        TreeNode[] TreeNode_Sub_EVENT_DO;
        TreeNode TreeNode_DI_OPTION;
        TreeNode TreeNode_CTRL_OUTPUT;
        TreeNode[] TreeNode_Sub_CTRL_OUTPUT;
        TreeNode TreeNode_LOCK;
        TreeNode TreeNode_FIX_MODE;
        TreeNode[] TreeNode_Sub_FIX_MODE;
        TreeNode TreeNode_PROGRAM;
        TreeNode[] TreeNode_Sub_CH;
        TreeNode[] TreeNode_Sub_PTN;
        /// <summary>
        /// Runs at 100 ms, is created disabled in Form1_Load, and raises ScreenCapture_Timer_Tick.
        /// </summary>
        System.Windows.Forms.Timer ScreenCapture_Timer;

        /// <summary>
        /// Created in Form1_Load only when a default ini file has to be written.
        /// </summary>
        private IniFile ini;

        public string dummy_txt;

        /// <summary>
        /// Base folders searched for the ini file. They are derived from the process current
        /// directory and from the ProgramData and Documents special folders.
        /// </summary>
        private string Current_work_Path; //exeﾌｫﾙﾀﾞより
        private string Program_Data_Dratelio_Path; //ProgramDataﾌｫﾙﾀﾞより
        private string MyDocument_Dratelio_Path; //MyDocumentﾌｫﾙﾀﾞより
        public string ini_File_Path;
        public string Manual_Search_Keyword_Text;
        private string[] Read_File_All;
        private string[] Read_File_Value_Item;

        public Image Capture_Image;
        public string Title_Font;
        public string Label_Font;
        public string Param_Font;
        public int Title_Font_Size;
        public int Label_Font_Size;
        public int Param_Font_Size;
        /// <summary>
        /// Value kept between calls on the tree nodes for the sub event/DO items.
        /// </summary>
        private int Sub_EVENT_DO_Node_Number;

        public bool Restart_Command_Occurred_flg = false;
        public bool oldSR23_to_newSR23_flg = false;
        public bool newSR23_to_oldSR23_flg = false;
        public bool ON_OFF_to_MultiBias_flg = false;
        public bool MultiBias_to_ON_OFF_flg = false;
        public bool option_ver0A_flg;
        public bool option_ADD_MS_SSR_flg;
        public bool option_Multi_Start_flg;
        public bool option_Show_Comm_Command_flg;
        public bool option_SR23_A2_flg;
        public string option_FP23A_Spec_txt;
        public string option_Culture_Mode_txt;
        public bool function_Remort_07_flg;
        public bool function_Remort_17_flg;
        public bool function_Aout1_5_flg;
        public bool function_Aout1_7_flg;
        public bool function_Aout2_5_flg;
        public bool function_Aout2_7_flg;
        public bool function_Comm_3_flg;
        public bool function_Comm_6_flg;
        public int Form2_Mode;
        private bool Restart_Operation_by_Comm_Read_flg = false;
        public bool FormClosing_Cancel_flg;
        private bool Select_Product_Back_Button_Click_flg;

        /// <summary>
        /// Set in Form1_Load when the single-instance check fails, either because the mutex is held
        /// elsewhere or because waiting on it throws.
        /// </summary>
        bool Multi_Start_Occurred_flg;
        /// <summary>
        /// Kept as a field so the named mutex stays referenced while this process runs. Other
        /// copies then keep seeing it as taken.
        /// </summary>
        private System.Threading.Mutex single_Instance_Mutex;
        /// <summary>
        /// 0 = ini file found; 1 = missing while running under Program Files, so ProgramData is
        /// used; 2 = missing elsewhere, so the _work folder is used. Form1_Load acts on this value
        /// and sets it back to 0.
        /// </summary>
        int ini_File_Error_Mode;

        public string File_Name_for_Print;

        public Color lbl_Color = Color.Gainsboro;
        public Color Label_Disable_ForeColor = Color.LightGray;
        /// <summary>
        /// Evaluated once when the form is created, so it reflects the process current directory at
        /// that moment, not the folder of the executable.
        /// </summary>
        public string Current_Path = Directory.GetCurrentDirectory();
        public string ProgramData_Path = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
        public string MyDocument_Path = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
        /// <summary>
        /// Shift_JIS encoding object. The ini rewrite in Form1_Load uses UTF-8 instead.
        /// </summary>
        Encoding enc = Encoding.GetEncoding("shift_jis");
        public string Save_File_Name_Path = "";
        public string SelectedPanelName = "DUMMY";
        /// <summary>
        /// Set only after startup finishes. Flags in this block steer startup, closing and the
        /// reaction to a lost USB link.
        /// </summary>
        private bool Start_up_Completed_flg = false;
        //ここから
        public bool Form_MaximizeBox_flg = false;
        public bool Start_up_Without_Initialization_flg = false; 
        private bool Start_from_Windows_Folder_flg = false;
        public bool USB_Disconnection_Occurred_flg = false;
        //ここまで
        private int Copied_PTN_Number = 99;

        public int cs51_ProductType_Value;
        public int cs51_Spec_Number_Value;

        /// <summary>
        /// Fixed-size shared tables that the section classes read and write. The lengths here set
        /// how many entries every loop over them may touch; for example, Reset_Setting_Parameter
        /// walks all 10 cs06_Sub_PID and all 20 cs15_Sub_PTN entries.
        /// </summary>
        public Input_Range_Structure[] Input_Range = new Input_Range_Structure[63];
        public bool[] Specification_ComboBox_Enable_flg = new bool[11];
        public string[] cs01_ComboBox_Text_ProductCode = new string[9];
        public string cs01_TextBox_Comment_Text;
        public string cs01_Label_Text_Remarks;
        public int cs01_RadioButton_SelectIndex_Input;
        public int cs01_RadioButton_SelectIndex_Output;
        public cs02_Unit_Range_Structure[] cs02_Unit_Range = new cs02_Unit_Range_Structure[1];
        public double[] cs02_TextBox_Value_Cascade_Option = new double[3];
        public int[] Real_DecimalPoint_CH = new int[2];
        public cs03_Sub_UNIT_RANGE_Structure[] cs03_Sub_UNIT_RANGE = new cs03_Sub_UNIT_RANGE_Structure[2];
        public double[] cs04_TextBox_Value_SV = new double[20];
        public cs04_Control_Structure[] cs04_Control = new cs04_Control_Structure[2];
        public int[] cs04_ComboBox_SelectIndex_RemoteSV = new int[4];
        public double[] cs04_TextBox_Value_RemoteSV = new double[6];
        public cs04_SV_Limit_Structure[] cs04_SV_Limit = new cs04_SV_Limit_Structure[2];
        public cs05_ZonePID_Structure[] cs05_ZonePID = new cs05_ZonePID_Structure[2];
        public double[] cs05_TextBox_Value_Zone = new double[20];
        public cs05_AutoTuning_Structure[] cs05_AutoTuning = new cs05_AutoTuning_Structure[2];
        public int[] cs05_ComboBox_SelectIndex_DF_Mode = new int[2];
        public cs06_Sub_PID_Structure[] cs06_Sub_PID = new cs06_Sub_PID_Structure[10];
        public cs07_Sub_EVENT_DO_Structure[] cs07_Sub_EVENT_DO = new cs07_Sub_EVENT_DO_Structure[16];
        public int cs08_Check_HB_Y_P_Status_Value;
        public string[] cs08_ComboBox_Text_DI_Mode = new string[10];
        public string[] cs08_ComboBox_Text_CH = new string[10];
        public int cs08_Check_Start_Pattern_Conditions_CH1_Value_by_DI_Mode;
        public int cs08_Check_Start_Pattern_Conditions_CH2_Value_by_DI_Mode;
        public int cs08_Check_Start_Pattern_Conditions_CH1_Value_by_Number_of_Pattern;
        public int cs08_Check_Start_Pattern_Conditions_CH2_Value_by_Number_of_Pattern;
        public double cs08_TextBox_Value_HB_Alarm;
        public double cs08_TextBox_Value_HL_Alarm;
        public cs08_Analog_Output_Structure[] cs08_Analog_Output = new cs08_Analog_Output_Structure[2];
        public cs08_RUN_RST_Structure[] cs08_RUN_RST = new cs08_RUN_RST_Structure[2];
        public int cs08_ComboBox_SelectIndex_HB_Mode;
        public int cs08_ComboBox_SelectIndex_Select_Output_Number;
        public int cs08_ComboBox_SelectIndex_COM_Memory_Mode;
        public int cs08_ComboBox_SelectIndex_Kind_of_COM_Mode;
        public int cs09_ComboBox_SelectIndex_Servo_FB_POT;
        public double cs09_TextBox_Value_Servo_Dead_Band;
        public double cs09_TextBox_Value_Servo_Motor_Operating_Time;
        public int cs09_ComboBox_Selectindex_Servo_Boot;
        public double[] cs09_TextBox_Value_Servo_Preset_Value = new double[7];
        public cs10_CTRL_OUTPUT_Structure[] cs10_CTRL_OUTPUT = new cs10_CTRL_OUTPUT_Structure[2];
        public int cs10_ComboBox_SelectIndex_Servo_Output_Characteristics;
        public int cs10_ComboBox_SelectIndex_Servo_Standby_Preset_FB_on;
        public int cs10_ComboBox_SelectIndex_Servo_Standby_Preset_FB_off;
        public int cs10_ComboBox_SelectIndex_Servo_Error_Output_FB_on;
        public int cs10_ComboBox_SelectIndex_Servo_Error_Output_FB_off;
        public int cs10_ComboBox_SelectIndex_Servo_POT_ERR;
        public double cs10_TextBox_Value_Servo_Rate_Of_Change_Limiter;
        public cs11_LOCK_Structure[] cs11_LOCK = new cs11_LOCK_Structure[1];
        public cs12_Sub_FIX_MODE_Structure[] cs12_Sub_FIX_MODE = new cs12_Sub_FIX_MODE_Structure[2];
        public double[] cs12_Sub_FIX_MODE_TextBox_Value_EV_DO = new double[16];
        public cs14_Sub_CH_Structure[] cs14_Sub_CH = new cs14_Sub_CH_Structure[2];
        public int cs14_MAX_Number_of_Pattern_Value;
        public cs15_Sub_PTN_Structure[] cs15_Sub_PTN = new cs15_Sub_PTN_Structure[20];
        public int cs15_MAX_Number_of_Step_Value;
        public int cs15_Remaining_Number_of_Step_Value;
        /// <summary>
        /// Separate working buffers for one pattern. Copied_PTN_Params holds the pattern kept for
        /// paste, and Tmp_PTN_Params is a scratch copy. Both are cleared in
        /// Reset_Setting_Parameter.
        /// </summary>
        private cs15_Sub_PTN_Structure Copied_PTN_Params = new cs15_Sub_PTN_Structure();
        private cs15_Sub_PTN_Structure Tmp_PTN_Params = new cs15_Sub_PTN_Structure();

        public bool Diff_Param_only_Comm_Write_but_All_Write_flg = false; //運転(RUN)/STBYモードで[差のみ通信書込]の時、すべてのパラメータを書き込むか否か
        public int Comm_Setting_Mode;
        public int Diff_Param_only_Comm_Write_Mode;
        public int Comm_ComboBox_SelectIndex_STBY_CH1;
        public int Comm_ComboBox_SelectIndex_STBY_CH2;
        public int Comm_ComboBox_SelectIndex_COM_Mode;
        /// <summary>
        /// Scratch tables of strings for communication transfers. They are null until
        /// Comm_Tmp_Param_Reset first runs.
        /// </summary>
        public string[,] Comm_Tmp_Normal_Param;
        public string[,,] Comm_Tmp_PRG_Common_Param;
        public string[,,,] Comm_Tmp_PRG_STEP_Param;
        public string[,,,] Comm_Tmp_PRG_Time_Signal_CHS_Param;
        public int Comm_Tmp_Pattern;
        public int Comm_Tmp_Step;

        /// <summary>
        /// Replaces all four scratch tables with new arrays whose elements are all null, dropping
        /// whatever an earlier transfer left. The first dimension is 2 in each table. The other
        /// sizes fix the largest indexes, for example up to 2304 normal entries per first index.
        /// </summary>
        public void Comm_Tmp_Param_Reset()
        {
            Comm_Tmp_Normal_Param = new string[2, 2304];
            Comm_Tmp_PRG_Common_Param = new string[2, 20, 80];
            Comm_Tmp_PRG_STEP_Param = new string[2, 20, 400, 3];
            Comm_Tmp_PRG_Time_Signal_CHS_Param = new string[2, 10, 16, 150];
        }

        public Screen_Print_Structure[] Screen_Print = new Screen_Print_Structure[1];

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sets a small fixed dialog frame, then resolves ini_File_Path without touching the disk
        /// beyond existence checks. Folder creation and writing the defaults happen later in
        /// Form1_Load.
        /// </summary>
        public Form1()
        {
            // Assigned before InitializeComponent so the form has its icon from the start.
            Icon = global::ParameterAssistant.Properties.Resources.ParameterAssistant;

            InitializeComponent();

            // The frame has no control box, so the user cannot close or resize it from the title
            // bar at this stage. Form1_Load shrinks it again once the selection window is built.
            this.Size = new Size(330, 210);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;

            // Sets the private static default icon of Form by reflection, so forms created later
            // without their own icon show the application icon too. It depends on the field name
            // "defaultIcon" inside Windows Forms; where that name is absent (Mono), nothing is set.
            typeof(Form)
            .GetField("defaultIcon", BindingFlags.NonPublic | BindingFlags.Static)
                ?.SetValue(null, global::ParameterAssistant.Properties.Resources.ParameterAssistant);


            Current_work_Path = Path.Combine(Current_Path, @"_work");
            Program_Data_Dratelio_Path = Path.Combine(ProgramData_Path, "Dratelio", "ParameterAssistant_SR23_FP23");
            MyDocument_Dratelio_Path = Path.Combine(MyDocument_Path, "Dratelio", "ParameterAssistant_SR23_FP23");

            // A current directory under Program Files always takes the ini file from ProgramData.
            // It is not looked for next to the program, and if it is missing, mode 1 makes Load
            // create the ProgramData folder.
            if (Current_Path.Contains(@"Program Files"))
            {
                ini_File_Path = Path.Combine(Program_Data_Dratelio_Path, "ParameterAssistant_SR23_FP23.ini"); //iniﾌｧｲﾙをProgramDataに格納

                if (File.Exists(ini_File_Path))
                {
                    ini_File_Error_Mode = 0;
                }
                else //iniﾌｧｲﾙがない場合
                {
                    ini_File_Error_Mode = 1;
                }
            }
            else
            {
                // Outside Program Files, a file in _work wins over one in ProgramData. If neither
                // exists, a new file is planned in _work (mode 2).
                if (File.Exists(Path.Combine(Current_work_Path, "ParameterAssistant_SR23_FP23.ini")))//__workの下を優先する
                {
                    ini_File_Path = Path.Combine(Current_work_Path, "ParameterAssistant_SR23_FP23.ini");
                    ini_File_Error_Mode = 0;
                }
                else if (File.Exists(Path.Combine(Program_Data_Dratelio_Path, "ParameterAssistant_SR23_FP23.ini")))
                {
                    ini_File_Path = Path.Combine(Program_Data_Dratelio_Path, "ParameterAssistant_SR23_FP23.ini"); //iniﾌｧｲﾙをProgramDataに格納
                    ini_File_Error_Mode = 0;
                }
                else //どちらにも無い場合
                {
                    ini_File_Path = Path.Combine(Current_work_Path, @"ParameterAssistant_SR23_FP23.ini"); //iniﾌｧｲﾙを__workに格納
                    ini_File_Error_Mode = 2;
                }
            }

        }

        /// <summary>
        /// Startup sequence. The order matters: the ini file must exist before chk_option, the
        /// culture must be set before any localized resource string is read, and all section
        /// objects must exist before the product selection window is created.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Any current directory whose path contains "Windows" sets the flag and requests a
            // close. No return follows, so the remaining steps of this handler still run.
            if (Current_Path.Contains(@"Windows"))
            {
                Start_from_Windows_Folder_flg = true;
                Close();
            }

            // Creates only the folder that the constructor chose for the missing file, so the ini
            // writes below have a place to go.
            switch (ini_File_Error_Mode)
            {
                case 0:
                    break;

                case 1:
                    if (!Directory.Exists(Program_Data_Dratelio_Path)) Directory.CreateDirectory(Program_Data_Dratelio_Path);
                    break;

                case 2:
                    if (!Directory.Exists(Current_work_Path)) Directory.CreateDirectory(Current_work_Path);
                    break;
            }

            // Writes default values for every key. Each section ends with an empty "return" key
            // that serves as a line break.
            if (ini_File_Error_Mode > 0) //iniﾌｧｲﾙがない場合　要はModeが1か2の時
            {
                ini_File_Error_Mode = 0;

                // Each indexer assignment stores one key in the file at ini_File_Path.
                ini = new IniFile(ini_File_Path);
                ini["Communication", "port"] = "0"; //IniFile.cs
                ini["Communication", "bps"] = "2";
                ini["Communication", "data_bit"] = "0";
                ini["Communication", "parity"] = "0";
                ini["Communication", "stop_bit"] = "0";
                ini["Communication", "address"] = "0"; //TextBox
                ini["Communication", "timeout"] = "1"; //TextBox
                ini["Communication", "stby1"] = "0";
                ini["Communication", "stby2"] = "0";
                ini["Communication", "comm_mode"] = "0";
                ini["Communication", "return"] = ""; //return＝改行
                ini["option", "ver0A"] = "0";
                ini["option", "ms_ssr"] = "0";
                ini["option", "multi_start"] = "1";
                ini["option", "show_Comm_status"] = "0";
                ini["option", "sr23_A2"] = "0";
                ini["option", "fp23a_spec_num"] = "201";
                ini["option", "culture"] = "0";
                ini["option", "return"] = "";
                ini["function", "sra02_rem"] = "0";
                ini["function", "fpa02_rem"] = "0";
                ini["function", "fpa0b_rem"] = "0";
                ini["function", "sra02_ao1"] = "0";
                ini["function", "fpa02_ao1"] = "0";
                ini["function", "fpa0b_ao1"] = "0";
                ini["function", "sra02_ao2"] = "0";
                ini["function", "fpa02_ao2"] = "0"; 
                ini["function", "fpa0b_ao2"] = "0";
                ini["function", "sra02_com"] = "0";
                ini["function", "fpa02_com"] = "0";
                ini["function", "fpa0b_com"] = "0";
                ini["function", "return"] = "";
                ini["screen_print", "orientation"] = "1";
                ini["screen_print", "ratio"] = "100";
                ini["screen_print", "left"] = "0";
                ini["screen_print", "up"] = "0";
                ini["screen_print", "height"] = "0";

                // Post-processing of the new file as UTF-8 text. Any line containing "return="
                // becomes an empty line, so the empty keys turn into blank separators between
                // sections.
                string[] WriteText = System.IO.File.ReadAllLines(ini_File_Path, Encoding.UTF8);

                for (int r = 0; r < WriteText.Length; r++)
                {
                    if (WriteText[r].Contains("return="))
                    {
                        WriteText[r] = "";
                    }
                }

                //iniﾌｧｲﾙの先頭行に改行挿入
                System.Array.Resize(ref WriteText, WriteText.Length + 1);
                // Inserts an empty first line by shifting every line down one slot, starting from
                // the end so nothing is overwritten. For example, [a, b, c] grows to [a, b, c,
                // null], then becomes ["", a, b, c].
                for (int Line_Index = WriteText.Length - 1; Line_Index > 0; Line_Index--)
                {
                    WriteText[Line_Index] = WriteText[Line_Index - 1];
                }
                WriteText[0] = "";

                System.IO.File.WriteAllLines(ini_File_Path, WriteText, Encoding.UTF8);
            }

            // Runs before the culture and mutex steps, which read option_Culture_Mode_txt and
            // option_Multi_Start_flg.
            chk_option();

            // Sets both the formatting culture and the UI culture, and records a keyword (JPN, CHS
            // or ENG). A value other than the four cases changes neither the culture nor the
            // keyword.
            switch (option_Culture_Mode_txt)
            {
                case "Auto":
                    // "Auto" maps the system language: Japanese and Chinese keep their language,
                    // and anything else falls back to English.
                    switch (Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName)
                    {
                        case "ja":
                            Thread.CurrentThread.CurrentCulture = new CultureInfo("ja");
                            Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja");
                            Manual_Search_Keyword_Text = "JPN";
                            break;

                        case "zh":
                            Thread.CurrentThread.CurrentCulture = new CultureInfo("zh");
                            Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh");
                            Manual_Search_Keyword_Text = "CHS";
                            break;

                        default:
                            Thread.CurrentThread.CurrentCulture = new CultureInfo("en");
                            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                            Manual_Search_Keyword_Text = "ENG";
                            break;
                    }
                    break;

                case "en":
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en");
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                    Manual_Search_Keyword_Text = "ENG";
                    break;

                case "ja":
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("ja");
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja");
                    Manual_Search_Keyword_Text = "JPN";
                    break;

                case "zh":
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("zh");
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh");
                    Manual_Search_Keyword_Text = "CHS";
                    break;
            }

            // The fonts follow the keyword: CHS uses simsun for all three roles, and both JPN and
            // any other value, including a keyword never set, get the Japanese font set. Titles
            // use 14 points; labels and parameters use 9.
            switch (Manual_Search_Keyword_Text)
            {
                case "JPN":
                    Title_Font = "MS P Gothic";
                    Title_Font_Size = 14;
                    Label_Font = "MS UI Gothic";
                    Label_Font_Size = 9;
                    Param_Font = "MS Gothic";
                    Param_Font_Size = 9;
                    break;

                case "CHS":
                    Title_Font = "simsun";
                    Title_Font_Size = 14;
                    Label_Font = "simsun";
                    Label_Font_Size = 9;
                    Param_Font = "simsun";
                    Param_Font_Size = 9;
                    break;

                default:
                    Title_Font = "MS P Gothic";
                    Title_Font_Size = 14;
                    Label_Font = "MS UI Gothic";
                    Label_Font_Size = 9;
                    Param_Font = "MS Gothic";
                    Param_Font_Size = 9;
                    break;
            }

            // Set on the form so that child controls without their own font take the label font.
            Font = new Font(Label_Font, Label_Font_Size, FontStyle.Regular);

            // Used only when multi_start is off. Because the mutex is named, every copy of the
            // program on the session sees the same one.
            string mutex_Name = "ParameterAssistant_for_SR23_FP23";
            if (!option_Multi_Start_flg)
            {
                // Created without initial ownership. The WaitOne(0) below tries to take it without
                // blocking.
                single_Instance_Mutex = new System.Threading.Mutex(false, mutex_Name);

                try
                {
                    // アプリケーションの多重起動をチェック
                    if (!single_Instance_Mutex.WaitOne(0, false))
                    {
                        // Another process holds the mutex. The message is shown and the form is
                        // asked to close.
                        Multi_Start_Occurred_flg = true;

                        MessageBox.Show(ParameterAssistant.Properties.Resources.id_form1_Multi_Start_Message, ParameterAssistant.Properties.Resources.id__Message, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        dummy_txt = "すでにアプリケーションが起動しています";

                        Close();
                    }
                }
                catch
                {
                    // Any exception during the wait, such as a mutex abandoned by a copy that
                    // ended without releasing it, is handled like a second running copy.
                    Multi_Start_Occurred_flg = true;
                    MessageBox.Show(ParameterAssistant.Properties.Resources.id_form1_Multi_Start_Message, ParameterAssistant.Properties.Resources.id__Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                }
            }

            //Formの表示内容のテーブルレイアウト設定（次からは再設定不要）
            _Select_Product = new cs51_Select_Product(this); //FormをLoadしたらcs51だけはnewしてSelectProductFormと支度しておく
            // Each section object gets this form so it can read and write the shared fields above.
            // All of them must exist before the selection window is opened below.
            _cs01_Product_Name = new cs01_Product_Name(this); //FormをLoadしたらすべてのCSをnewしてSelectProductFormと支度しておく
            _cs02_UNIT_RANGE = new cs02_UNIT_RANGE(this);
            _cs03_Sub_UNIT_RANGE = new cs03_Sub_UNIT_RANGE(this);
            _cs04_SV = new cs04_SV(this);
            _cs05_PID = new cs05_PID(this);
            _cs06_Sub_PID = new cs06_Sub_PID(this);
            _cs07_Sub_EVENT_DO = new cs07_Sub_EVENT_DO(this);
            _cs08_DI_OPTION = new cs08_DI_OPTION(this);
            _cs09_CTRL_OUTPUT = new cs09_CTRL_OUTPUT(this);
            _cs10_Sub_CTRL_OUTPUT = new cs10_Sub_CTRL_OUTPUT(this);
            _cs11_LOCK = new cs11_LOCK(this);
            _cs12_Sub_FIX_MODE = new cs12_Sub_FIX_MODE(this);
            _cs13_PROGRAM = new cs13_PROGRAM(this);
            _cs14_Sub_CH = new cs14_Sub_CH(this);
            _cs15_Sub_PTN = new cs15_Sub_PTN(this);
            _cs92_ToolStrip = new cs92_ToolStrip(this);

            // This title is read after the culture switch, so it comes from the resources of the
            // chosen language.
            this.Text = ParameterAssistant.Properties.Resources.id_form1_Series_selection;
            dummy_txt = "シリーズ選択";
            //なんかFormBorderStyle.FixedDialogの時に不自然に大きいから
            this.Size = new Size(320, 165);//320

            // Builds the first window, the series selection, inside this form.
            _Select_Product.Create_Select_Product_Window(0);

            // Created disabled. Something else must set Enabled before any Tick arrives.
            ScreenCapture_Timer = new System.Windows.Forms.Timer();
            ScreenCapture_Timer.Interval = 100;
            ScreenCapture_Timer.Enabled = false;

            // Subscribed after the size changes above, so those startup resizes do not raise
            // Form1_SizeChanged.
            SizeChanged += Form1_SizeChanged;
            ScreenCapture_Timer.Tick += ScreenCapture_Timer_Tick;
        }

        /// <summary>
        /// Returns the parameters held in the shared arrays to their reset state. It covers every
        /// sub-PID entry (10), both unit-range and channel entries (2 each), every pattern (20),
        /// and the copy and scratch pattern buffers. It ends by reallocating the communication
        /// scratch tables.
        /// </summary>
        private void Reset_Setting_Parameter()
        {
            // Each index resets P, I, D, the operating gap, both manual-reset variants, the target
            // function and both output limits.
            for (int i = 0; i < 10; i++)
            {
                this.cs06_Sub_PID[i].TextBox_Value_P_Reset();
                this.cs06_Sub_PID[i].TextBox_Value_I_Reset();
                this.cs06_Sub_PID[i].TextBox_Value_D_Reset();
                this.cs06_Sub_PID[i].TextBox_Value_OperatingGap_Reset();
                this.cs06_Sub_PID[i].TextBox_Value_ManualReset_without_2out_1loop_Reset();
                this.cs06_Sub_PID[i].TextBox_Value_ManualReset_with_2out_1loop_Reset();
                this.cs06_Sub_PID[i].TextBox_Value_TargetFunction_Reset();
                this.cs06_Sub_PID[i].TextBox_Value_Min_OutLimiter_Reset();
                this.cs06_Sub_PID[i].TextBox_Value_Max_OutLimiter_Reset();
            }
            // Only the polyline values are reset here. The other unit-range fields keep their
            // values.
            for (int i = 0; i < 2; i++)
            {
                this.cs03_Sub_UNIT_RANGE[i]._TextBox_Value_Polyline_Reset();
            }

            for (int i = 0; i < 2; i++)
            {
                this.cs14_Sub_CH[i].TextBox_Value_Pattern_Reset();
            }

            // Per pattern: event/DO, SV, time, dSV, PID selection, chart X interval, on/off step
            // and time, and the ver0A on/off times.
            for (int i = 0; i < 20; i++)
            {
                this.cs15_Sub_PTN[i].TextBox_Value_EV_DO_Reset();
                this.cs15_Sub_PTN[i].TextBox_Value_SV_Reset();
                this.cs15_Sub_PTN[i].TextBox_Value_Time_Reset();
                this.cs15_Sub_PTN[i].TextBox_Value_dSV_Reset();
                this.cs15_Sub_PTN[i].ComboBox_SelectedIndex_PID_Reset();
                this.cs15_Sub_PTN[i].Time_Chart_X_Interval_Value_Reset();
                this.cs15_Sub_PTN[i].TextBox_Value_On_Step_Reset();
                this.cs15_Sub_PTN[i].TextBox_Value_On_Time_Reset();
                this.cs15_Sub_PTN[i].TextBox_Value_Off_Step_Reset();
                this.cs15_Sub_PTN[i].TextBox_Value_Off_Time_Reset();
                this.cs15_Sub_PTN[i].TextBox_Value_Ver0A_On_Time_Reset();
                this.cs15_Sub_PTN[i].TextBox_Value_Ver0A_Off_Time_Reset();
            }

            // The stored copy is cleared too, so a paste after a reset gives reset values rather
            // than an older pattern.
            Copied_PTN_Params.TextBox_Value_EV_DO_Reset();
            Copied_PTN_Params.TextBox_Value_SV_Reset();
            Copied_PTN_Params.TextBox_Value_Time_Reset();
            Copied_PTN_Params.TextBox_Value_dSV_Reset();
            Copied_PTN_Params.ComboBox_SelectedIndex_PID_Reset();
            Copied_PTN_Params.Time_Chart_X_Interval_Value_Reset();
            Copied_PTN_Params.TextBox_Value_On_Step_Reset();
            Copied_PTN_Params.TextBox_Value_On_Time_Reset();
            Copied_PTN_Params.TextBox_Value_Off_Step_Reset();
            Copied_PTN_Params.TextBox_Value_Off_Time_Reset();
            Copied_PTN_Params.TextBox_Value_Ver0A_On_Time_Reset();
            Copied_PTN_Params.TextBox_Value_Ver0A_Off_Time_Reset();

            Tmp_PTN_Params.TextBox_Value_EV_DO_Reset();
            Tmp_PTN_Params.TextBox_Value_SV_Reset();
            Tmp_PTN_Params.TextBox_Value_Time_Reset();
            Tmp_PTN_Params.TextBox_Value_dSV_Reset();
            Tmp_PTN_Params.ComboBox_SelectedIndex_PID_Reset();
            Tmp_PTN_Params.Time_Chart_X_Interval_Value_Reset();
            Tmp_PTN_Params.TextBox_Value_On_Step_Reset();
            Tmp_PTN_Params.TextBox_Value_On_Time_Reset();
            Tmp_PTN_Params.TextBox_Value_Off_Step_Reset();
            Tmp_PTN_Params.TextBox_Value_Off_Time_Reset();
            Tmp_PTN_Params.TextBox_Value_Ver0A_On_Time_Reset();
            Tmp_PTN_Params.TextBox_Value_Ver0A_Off_Time_Reset();

            // Replaces the communication tables with new null-filled arrays.
            Comm_Tmp_Param_Reset();

        }
    }
}
