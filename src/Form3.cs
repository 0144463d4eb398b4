/*
 * Sets up a modal dialog for serial communication with a controller, and opens it for one of three
 * jobs: communication settings, a READ, or a WRITE of all parameters or of changed ones only. The
 * constructor copies the owner form's font and fixes the dialog's size and chrome. The load
 * routine then uses the owner's mode values to pick the title and dummy_txt. It fills ten setting
 * strings from the ini file, or from built-in defaults when the file is missing, and resets
 * out-of-range values. Finally it builds two panels and hands off to Create_com_Setting_Panel. The
 * many private fields hold state for the communication sequence, the values read back and the
 * checks made on them; the shown code only declares most of them.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace ParameterAssistant
{
    public partial class Form3 : System.Windows.Forms.Form
    {
        //-----------------------------------
        // 通信シーケンス処理 0:WRITE返信情報チェック処理未完 1:WRITE返信情報チェック処理完
        //-----------------------------------
        private bool Comm_Read_Enable_flg = false;
        private bool Comm_Write_Enable_flg = false;
        private bool Comm_Error_Check_flg = false;
        /// <summary>
        /// Declared volatile, so a read on any thread sees the latest write rather than a cached
        /// copy; the neighbouring flags lack this guarantee.
        /// </summary>
        private volatile bool Comm_Next_Message_flg = false;


        private string Request_Code = "";
        private string Request_Text = "";

        private int Comm_Read_Message_Counter = 0;
        private bool Check_Comm_Connection_TimeOut_Occurred_flg = false; //タイムアウトチェック用

        private short[] tmp_EXE_FLG_Value = new short[2];
        /// <summary>
        /// This flag starts true while the completion flag below starts false, so a fresh form
        /// treats the write response as OK but not yet complete.
        /// </summary>
        private bool Comm_Write_Response_OK_flg = true; // WRITE返信情報チェック用
        private bool Comm_Complete_flg = false; // 正しくWRITEが処理され返信情報受信完了チェック用
        //-----------------------------------

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Owner form handed to the constructor. It supplies the font, the ini path and the two
        /// mode values that choose the title, and it receives dummy_txt back from the load routine.
        /// </summary>
        private Form1 _form1;
        /// <summary>
        /// Built in the load routine from the owner's ini path even when that file does not exist;
        /// its values are read only when the file exists.
        /// </summary>
        private IniFile ini;
        /// <summary>
        /// Exactly two panels, indexed by FormWindows.Main and FormWindows.Process, both created in
        /// the load routine.
        /// </summary>
        private System.Windows.Forms.Panel[] _Panel;
        private MyGroupBox[] _GroupBox;
        private System.Windows.Forms.Button[] _Button;

        //-----------------------------------
        // 以下、通信設定パネル用
        //-----------------------------------
        private System.Windows.Forms.Label Comm_Comment_Label;
        private System.Windows.Forms.Label Comm_Command_Label;

        private System.Windows.Forms.Label[] Comm_Port_Label;
        private ComboBoxEx[] Comm_Port_ComboBox;

        private System.Windows.Forms.Label[] Comm_Setting_Label;
        private ComboBoxEx[] Comm_Setting_ComboBox;

        private LabelEx[] Comm_Param_Label;
        private ComboBoxEx[] Comm_Param_ComboBox;
        private System.Windows.Forms.CheckBox[] Comm_Param_CheckBox;
        //-----------------------------------

        //-----------------------------------
        // 以下、実行状況パネル用
        //-----------------------------------
        private SafeSerialPort _SerialPort;

        private BackgroundWorker[] _BackgroundWorker;
        private PictureBox[] _PictureBox;
        private ProgressBar _ProgressBar;
        //-----------------------------------

        //-----------------------------------
        // タイマー
        //-----------------------------------
        private System.Windows.Forms.Timer Waiting_for_Change_IO_Mode_Timer;  //動作モード変更からの時間チェック用
        private System.Windows.Forms.Timer _Time_Out_Timer; //タイムアウト時間チェック用
        //-----------------------------------

        //-----------------------------------
        // 通信処理変数
        //-----------------------------------
        private DateTime dt;


        /// <summary>
        /// Ten strings in this index order: port, bps, data_bit, parity, stop_bit, address,
        /// timeout, stby1, stby2, comm_mode. Each value is kept as text; the range checks in the
        /// load routine treat the first seven as small integers.
        /// </summary>
        private string[] Comm_Setting_Data_Text;

        private string Controller_Address_Number; //（調節計のアドレスは"80"なので。Comm_Setting_Data_Text[5]と値については同じになる）

        private string tmp_Address;
        private string tmp_Write_Data;
        private string tmp_Error_Code_Text;
        private int Comm_Counter;
        private int Retry_0D_Counter;

        //-----------------------------------
        // 受信用
        //-----------------------------------
        private string[] Comm_Read_Message_Array;

        //-----------------------------------
        // パラメータチェック用
        //-----------------------------------
        private string[] Comm_Check_Message_Array;
        private int Comm_Step_Number;
        //-----------------------------------

        //-----------------------------------
        // 動作状態
        //-----------------------------------
        private int Comm_Mode_Read_or_Write; // Read or Write or Diff Write
        private int Comm_Command_Type;       // 45H or 5DH or 5EH or 5FH or 60H
        //-----------------------------------

        //-----------------------------------
        // 読み込んだ表示項目
        //-----------------------------------
        private string tmp_0x0040_Text;
        private string tmp_0x0045_Text;
        private string tmp_0x0045_half_Text;
        private string tmp_0x005D_Text;
        private string tmp_0x005E_Text;
        private ushort tmp_0x005F_Value;
        private string tmp_0x0060_Text;
        private string tmp_0x0061_Text;
        private string tmp_0x0062_Text;
        private string tmp_0x070D_Text;
        //-----------------------------------

        //-----------------------------------
        // STBY検出、高分解能検出用
        //-----------------------------------
        private ushort Result_of_Check_Product_Type;
        private ushort Result_of_Check_Option_Value;
        private bool tmp_0x005D_flg;
        private bool tmp_0x005E_flg;
        //-----------------------------------

        //-----------------------------------
        // WRITE返信情報チェック用
        //-----------------------------------
        private string Comm_Write_Error_Message_Text; //エラーメッセージ表示用
        //-----------------------------------

        //-----------------------------------
        // UiMes対応用
        //-----------------------------------
        private bool Comm_out2_Enable_flg;
        private bool Comm_2CH_Enable_flg;
        private bool Comm_HB_Enable_flg;
        private bool Comm_Ao1_Enable_flg;
        private bool Comm_Ao2_Enable_flg;

        private int Read_Value_of_InputRange_Number;
        private int Max_EV_DO_Number;
        private int Max_DI_Number;
        //-----------------------------------

        //-----------------------------------
        // ADDRESS、DATA文字列を数値化、加算変換等する用
        //-----------------------------------
        private int Base_Address_Number; //For Write : 0x0060 or 0x0073
        //-----------------------------------

        //-----------------------------------
        // Number (1 or 2) of the BackgroundWorker that runs the model check
        //-----------------------------------
        private int BackgroundWorker_Number;
        //-----------------------------------


        //-----------------------------------
        // 通信確立確認用
        //-----------------------------------
        private int Check_Comm_Connection_Value;
        //-----------------------------------

        //-----------------------------------
        // Ch1, Ch2パターン数用
        //-----------------------------------
        private int PTN_Counter;
        private int CH2_PTN_Counter;
        //-----------------------------------

        //-----------------------------------
        // Number_of_Pattern in one Step for Ch1, Ch2
        // 1ステップ内のパターン数（記録用）
        //-----------------------------------
        private int tmp_Number_Of_Pattern_CH1;
        private int tmp_Number_Of_Pattern_CH2;
        //-----------------------------------

        //-----------------------------------
        // Reset用
        //-----------------------------------
        private bool Result_of_Restart_Controller_Checked_flg;
        //-----------------------------------

        //-----------------------------------
        // 差分データWRITE用変数
        //-----------------------------------
        private string Comm_Write_Diff_Check_CH;
        private string Comm_Write_Diff_Check_Address;
        private string Comm_Write_Diff_Check_Data;
        private int Comm_Write_Diff_Check_PTN_Value;
        private int Comm_Write_Diff_Check_Step_Value;
        private bool Comm_Write_Differential_Value_flg;
        private bool Comm_Write_Differential_Value_Forced_flg;
        //-----------------------------------

        //-----------------------------------
        // 複数WRITEデータ変数
        //-----------------------------------
        private string CH_Address_Buffer;
        private string Data_Address_Buffer;
        private string Write_Data_Buffer;
        //-----------------------------------

        //-----------------------------------
        // 0Dプロトコル実行変数
        //-----------------------------------
        private string CH_Address_Buffer_for_0D;
        private string Data_Address_Buffer_for_0D;
        private string Write_Data_Buffer_for_0D;
        //-----------------------------------

        private int array_num_DI_Mode;      // 下限値が0以下チェック用

        private int array_num_EV_DO_CH1;    // EV数が7以上をおかしいと言って欲しいのでチェックに使えるように残す
        private int array_num_EV_DO_CH2;    // EV数が7以上をおかしいと言って欲しいのでチェックに使えるように残す

        private int array_num_Number_of_Step_CH1; //ステップ番号のチェック用、上限ステップ数のチェック用
        private int array_num_Number_of_Step_CH2; //ステップ番号のチェック用、上限ステップ数のチェック用

        private int array_num_PV_Mode;

        private int array_num_Polyline_Mode_CH1;
        private int array_num_Polyline_Mode_CH2;

        private int array_num_FB_Servo;

        //---------------------------------
        //FB 有効化用
        //---------------------------------
        private bool tmp_STBY_exist_at_DI_Mode_CH1_flg;
        private bool tmp_STBY_exist_at_DI_Mode_CH2_flg;
        private bool SR23_Cascade_Bug_flg;

        /// <summary>
        /// The owner is stored before anything else because its Font is copied below. With
        /// ControlBox, MinimizeBox and MaximizeBox all false, the dialog shows no title-bar
        /// buttons, so it must be closed from its own controls.
        /// </summary>
        public Form3(Form1 form1)
        {
            _form1 = form1;

            InitializeComponent();

            this.Icon = Properties.Resources.ParameterAssistant;

            // The size is set in code after InitializeComponent, so it overrides whatever size the
            // designer gave. FixedDialog stops the user from resizing, which leaves the minimum
            // size mostly as a floor for programmatic changes.
            this.Size = new Size(500, 400);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ControlBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            
            this.Font = _form1.Font;
            this.MinimumSize = new Size(490, 390);
        }

        /// <summary>
        /// Order matters here: title, then buffers, then settings, then panels, and only then the
        /// settings panel. Each later step relies on state set by the earlier ones being in place,
        /// such as the settings array and the panel array.
        /// </summary>
        private void Form3_Load(object sender, EventArgs e)
        {
            //-----------------------------------
            // 通信文字並べ 定数
            //-----------------------------------
            int d, m;

            // A mode value outside the three cases leaves both the title and dummy_txt untouched,
            // so the form keeps the title set by the designer.
            switch (_form1.Comm_Setting_Mode)
            {
                case (int)Comm_Setting_Mode_Value.Default:
                    this.Text = Properties.Resources.id_form3_Comm_Settings_Message;
                    _form1.dummy_txt = "通信設定";
                    break;
                case (int)Comm_Setting_Mode_Value.Device_COM_Setting_Default:
                    this.Text = Properties.Resources.id_form3_Comm_READ_Message;
                    _form1.dummy_txt = "通信READ (本アプリのパラメータが上書きされます)";
                    break;
                case (int)Comm_Setting_Mode_Value.Device_COM_Setting:
                    {
                        // 0 writes every parameter and 1 writes only changed ones; any other value
                        // again leaves the title unset.
                        switch (_form1.Diff_Param_only_Comm_Write_Mode)
                        {
                            case (int)Diff_Param_only_Comm_Write_Mode_Value.Off:
                                this.Text = Properties.Resources.id_form3_Comm_WRITE_Message;
                                _form1.dummy_txt = "通信WRITE (調節計のパラメータが上書きされます)";
                                break;
                            case (int)Diff_Param_only_Comm_Write_Mode_Value.On:
                                this.Text = Properties.Resources.id_form3_Comm_Diff_WRITE_Message;
                                _form1.dummy_txt = "変更値のみ通信WRITE (調節計のパラメータが上書きされます)";
                                break;
                        }
                    }
                    break;
            }

            //-----------------------------------
            // 通信読出メッセージ用キャラクター数を決める
            //-----------------------------------
            Comm_Read_Message_Array = new string[10000];  //文字数が大きすぎるとエラーが出る（10000以上）

            Comm_Check_Message_Array = new string[1000];  //文字数が大きすぎるとエラーが出る（10000以上）

            // Ten slots, matching the ten keys read from the Communication section below.
            Comm_Setting_Data_Text = new string[10];

            // Created before the existence check; the indexer is used only in the else branch.
            ini = new IniFile(_form1.ini_File_Path);

            //-----------------------------------
            // iniファイルが存在しない場合
            //-----------------------------------
            if (!File.Exists(_form1.ini_File_Path))
            {
                // Defaults for a missing file: bps index 2 and timeout 1, with every other slot,
                // stby1, stby2 and comm_mode included, set to 0. The range checks below fall back
                // to these same values.
                Comm_Setting_Data_Text[0] = "0";
                Comm_Setting_Data_Text[1] = "2";
                Comm_Setting_Data_Text[2] = "0";
                Comm_Setting_Data_Text[3] = "0";
                Comm_Setting_Data_Text[4] = "0";
                Comm_Setting_Data_Text[5] = "0";
                Comm_Setting_Data_Text[6] = "1";
                Comm_Setting_Data_Text[7] = "0";
                Comm_Setting_Data_Text[8] = "0";
                Comm_Setting_Data_Text[9] = "0";
            }
            else //-----------------------------------
            // iniファイルが存在する場合
            //-----------------------------------
            {
                // All ten keys come from the Communication section. Only the first seven are
                // validated afterwards; stby1, stby2 and comm_mode are kept exactly as the ini
                // indexer returns them.
                Comm_Setting_Data_Text[0] = ini["Communication", "port"];
                Comm_Setting_Data_Text[1] = ini["Communication", "bps"];
                Comm_Setting_Data_Text[2] = ini["Communication", "data_bit"];
                Comm_Setting_Data_Text[3] = ini["Communication", "parity"];
                Comm_Setting_Data_Text[4] = ini["Communication", "stop_bit"];
                Comm_Setting_Data_Text[5] = ini["Communication", "address"];
                Comm_Setting_Data_Text[6] = ini["Communication", "timeout"];

                Comm_Setting_Data_Text[7] = ini["Communication", "stby1"];
                Comm_Setting_Data_Text[8] = ini["Communication", "stby2"];

                Comm_Setting_Data_Text[9] = ini["Communication", "comm_mode"];

                // iniファイルに記載してある範囲以外の値が入力された場合

                //Port
                if (int.TryParse(Comm_Setting_Data_Text[0], out m))
                {
                    // Every check follows one pattern: text that does not parse as an int, or that
                    // parses outside the allowed range, is replaced by the missing-file default.
                    // For example, port "12" becomes "0", and port "abc" also becomes "0".
                    if (m < 0 || m > 9)
                    {
                        Comm_Setting_Data_Text[0] = "0";
                    }
                }
                else
                {
                    Comm_Setting_Data_Text[0] = "0";
                }

                //bps
                if (int.TryParse(Comm_Setting_Data_Text[1], out m))
                {
                    // bps accepts 0 to 3 inclusive; "4" or "-1" reverts to "2".
                    if (m < 0 || m > 3)
                    {
                        Comm_Setting_Data_Text[1] = "2";
                    }
                }
                else
                {
                    Comm_Setting_Data_Text[1] = "2";
                }

                //data_bit
                if (int.TryParse(Comm_Setting_Data_Text[2], out m))
                {
                    // data_bit accepts only 0 or 1, and anything else reverts to "0".
                    if (m < 0 || m > 1)
                    {
                        Comm_Setting_Data_Text[2] = "0";
                    }
                }
                else
                {
                    Comm_Setting_Data_Text[2] = "0";
                }

                //parity
                if (int.TryParse(Comm_Setting_Data_Text[3], out m))
                {
                    // parity accepts 0 to 2 inclusive, reverting to "0".
                    if (m < 0 || m > 2)
                    {
                        Comm_Setting_Data_Text[3] = "0";
                    }
                }
                else
                {
                    Comm_Setting_Data_Text[3] = "0";
                }

                //stop_bit
                if (int.TryParse(Comm_Setting_Data_Text[4], out m))
                {
                    // stop_bit accepts only 0 or 1, reverting to "0".
                    if (m < 0 || m > 1)
                    {
                        Comm_Setting_Data_Text[4] = "0";
                    }
                }
                else
                {
                    Comm_Setting_Data_Text[4] = "0";
                }

                //address
                if (int.TryParse(Comm_Setting_Data_Text[5], out m))
                {
                    // address accepts 0 to 97 inclusive; "98" or "-5" reverts to "0". Leading or
                    // trailing spaces are allowed by int.TryParse, so " 12" passes and is stored
                    // unchanged with its spaces.
                    if (m < 0 || m > 97)
                    {
                        Comm_Setting_Data_Text[5] = "0";
                    }
                }
                else
                {
                    Comm_Setting_Data_Text[5] = "0";
                }

                //timeout
                if (int.TryParse(Comm_Setting_Data_Text[6], out m))
                {
                    // timeout accepts only 0 or 1, and unlike the others it falls back to "1".
                    if (m < 0 || m > 1)
                    {
                        Comm_Setting_Data_Text[6] = "1";
                    }
                }
                else
                {
                    Comm_Setting_Data_Text[6] = "1";
                }
            }
            //-----------------------------------

            _Panel = new System.Windows.Forms.Panel[2];
            // Both panels share the same top-left point (5, 5), so they overlap, and only their
            // sizes decide which one is visible.
            for (d = 0; d < 2; d++)
            {
                _Panel[d] = new System.Windows.Forms.Panel();
                _Panel[d].Location = new System.Drawing.Point(5, 5);
                _Panel[d].BorderStyle = BorderStyle.FixedSingle;
                _Panel[d].BackColor = Color.Gainsboro;
                this.Controls.Add(_Panel[d]);
            }

            // The Main panel fills the client area less 5 pixels on each side. A client area of
            // 484 by 361 gives a panel of 474 by 351. The Process panel starts at 0 by 0, so it
            // takes no space until it is resized.
            _Panel[(int)FormWindows.Main].Size = new System.Drawing.Size(ClientSize.Width - 10, ClientSize.Height - 10);
            _Panel[(int)FormWindows.Process].Size = new Size(0, 0);

            // Runs last, once the settings strings and both panels exist.
            Create_com_Setting_Panel();
        }
    }
}
