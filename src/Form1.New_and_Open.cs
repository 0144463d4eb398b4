/*
 * Handles product selection, form start-up and file opening for the main form. Confirming a
 * product compares the previous cs51_ProductType_Value with the chosen radio button and combo
 * index, and records the kind of switch in four flags. It then writes the new type and spec
 * number. Finally it either rebuilds all parameters from defaults or keeps the current values and
 * converts the input range indexes and polyline modes of both sub units. Start_Operation builds
 * the tool strip, menu strip, main window, tree view and first panel in that order.
 * Refresh_Base_Panel_with_Open_File rebuilds only the window, tree and panel after Open_Menu_Work
 * has read a file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ParameterAssistant.Properties;

namespace ParameterAssistant
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 製品選択決定ボタンを押した場合の動作
        /// </summary>
        public void Select_Product_OK_Button_Click(object sender,EventArgs e)
        {
            // All four flags are cleared first, so the conversions later in this method react only
            // to the switch detected by this click.
            oldSR23_to_newSR23_flg = false;
            newSR23_to_oldSR23_flg = false;
            ON_OFF_to_MultiBias_flg = false;
            MultiBias_to_ON_OFF_flg = false;

            // 初印刷時に必要なファイル名セット
            if (_Select_Product.cs51_SR_RadioButton.Checked == true)
            {
                // The previous cs51_ProductType_Value is tested in every case before it is
                // overwritten, so the flags describe a move from the old type to the new one.
                switch (_Select_Product.cs51_23_Model_Code_ComboBox.SelectedIndex)
                {
                    case 0: // 新仕様SR23            

                        if (cs51_ProductType_Value == 0)
                        {
                            // 01
                        }
                        else
                        {
                            // Any previous type other than 0 sets this flag. For example, moving
                            // from type 4 to index 0 later turns multi-bias polyline modes off.
                            MultiBias_to_ON_OFF_flg = true;
                        }

                        // Only a previous type of 2 sets the flag that later shifts input range
                        // indexes above 46 down by 2.
                        if (cs51_ProductType_Value == 2)
                        {
                            // 01 or 11
                            newSR23_to_oldSR23_flg = true;
                        }
                        else
                        {
                            // 無し or 03.10.13.20
                        }

                        // Index 0 always maps to type 0 with spec number 0.
                        cs51_ProductType_Value = 0;
                        cs51_Spec_Number_Value = 0;

                        break;

                    case 1: // 旧仕様
                        if (cs51_ProductType_Value == 0)
                        {
                            // Coming from type 0, an ON polyline mode is later renamed Linearizer.
                            ON_OFF_to_MultiBias_flg = true;
                        }
                        else
                        {
                            // 03.10.13.20
                        }

                        if (cs51_ProductType_Value == 2)
                        {
                            // 01 or 11
                        }
                        else
                        {
                            // Any previous type other than 2, such as 0, 4 or 5, sets the flag
                            // that shifts input range indexes above 46 up by 2.
                            oldSR23_to_newSR23_flg= true;
                        }

                        // Index 1 always maps to type 2.
                        cs51_ProductType_Value = 2;
                        cs51_Spec_Number_Value = 0;

                        break;

                    case 2: // SR23-A2

                        if (cs51_ProductType_Value == 0)
                        {
                            ON_OFF_to_MultiBias_flg = true;
                        }
                        else
                        {
                            // 03.10.13.20
                        }

                        // Unlike index 1, index 2 coming from type 2 sets the downward shift flag.
                        if (cs51_ProductType_Value == 2)
                        {
                            // 01 or 11
                            newSR23_to_oldSR23_flg = true;
                        }
                        else
                        {
                            // 無し or 03.10.13.20
                        }


                        // The option flag picks type 4 or type 5. Because it is a bool, one of the
                        // two branches always runs.
                        if ( option_SR23_A2_flg  == false )
                        {
                            cs51_ProductType_Value = 4;
                        }
                        else if ( option_SR23_A2_flg  == true )
                        {
                            cs51_ProductType_Value = 5;
                        }
                        cs51_Spec_Number_Value = 0;
                        break;
                }
            }
            else  // FP23-A or FP23-B
            {
                // On this branch the range index flags are never set. Indexes 0 to 3 map to types
                // 1, 3, 6 and 7.
                switch (_Select_Product.cs51_23_Model_Code_ComboBox.SelectedIndex)
                {
                    case 0: // FP23-A
                        cs51_ProductType_Value = 1;
                        cs51_Spec_Number_Value = 0;
                        break;
                    case 1: // FP23-A2
                        cs51_ProductType_Value = 3;
                        // The spec number is taken from the option text. Text that is not a whole
                        // number gives 0.
                        if ( int.TryParse( option_FP23A_Spec_txt, out int temp0) == true)
                        {
                            cs51_Spec_Number_Value = temp0;
                        }
                        else
                        {
                            cs51_Spec_Number_Value = 0;
                        }
                        break;
                    case 2: // FP23-B
                        // Only a previous type of 1 or 3 marks the change that renames ON polyline
                        // modes.
                        if (cs51_ProductType_Value == 1 || cs51_ProductType_Value == 3)  // 01.03
                        {
                            ON_OFF_to_MultiBias_flg = true;
                        }
                        else
                        {
                            // 無し or 07.06
                        }

                        cs51_ProductType_Value = 6;
                        cs51_Spec_Number_Value = 0;
                        break;
                    case 3: // FP23-H

                        if (cs51_ProductType_Value == 1 || cs51_ProductType_Value == 3)  // 01.03
                        {
                            ON_OFF_to_MultiBias_flg = true;
                        }
                        else
                        {
                            // 無し or 07.06
                        }
                        cs51_ProductType_Value = 7;
                        cs51_Spec_Number_Value = 0;

                        break;
                }
            }

            //オプション情報の再読み込み
            chk_function();

            // When this flag is false, every parameter is rebuilt from defaults and the
            // conversions below are skipped. Otherwise the current values are kept and converted
            // to the new type.
            if (Start_up_Without_Initialization_flg == false)
            {
                // 初期化用の設定パラメータファイルを作る
                Reset_Setting_Parameter();

                // 初期化する
                Initialize_Parameter(100, 99);

                // タイトルが度々印刷されない様に
                File_Name_for_Print = "";
            }
            else
            {
                Initialize_Input_Range();

                if (oldSR23_to_newSR23_flg == true)
                {                   
                    // Only indexes above 46 move, so 47 becomes 49 while 46 stays. Both sub units
                    // are converted the same way.
                    if (cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange > 46) cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange += 2;
                    if (cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange > 46) cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange += 2;
                }

                if (newSR23_to_oldSR23_flg == true)
                {
                    // This is the reverse shift: 49 becomes 47, and 47 or 48 become 45 or 46.
                    if (cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange > 46) cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_InputRange -= 2;
                    if (cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange > 46) cs03_Sub_UNIT_RANGE[1].ComboBox_SelectIndex_InputRange -= 2;
                }

                if (ON_OFF_to_MultiBias_flg == true)
                {
                    // Only the exact text ON is renamed; any other mode is left unchanged.
                    if (cs03_Sub_UNIT_RANGE[0].ComboBox_Text_Polyline_Mode == "ON") cs03_Sub_UNIT_RANGE[0].ComboBox_Text_Polyline_Mode = "Linearizer";
                    if (cs03_Sub_UNIT_RANGE[1].ComboBox_Text_Polyline_Mode == "ON") cs03_Sub_UNIT_RANGE[1].ComboBox_Text_Polyline_Mode = "Linearizer";
                }

                if (MultiBias_to_ON_OFF_flg == true)
                {
                    // Any of the three multi-bias modes is reset to OFF, and the first 22 polyline
                    // values are set to their default. Array.Clear throws if the array holds fewer
                    // than 22 elements.
                    if ( cs03_Sub_UNIT_RANGE[0].ComboBox_Text_Polyline_Mode == "PV_MBIAS(PV)" || cs03_Sub_UNIT_RANGE[0].ComboBox_Text_Polyline_Mode == "PV_MBIAS(SV)" || cs03_Sub_UNIT_RANGE[0].ComboBox_Text_Polyline_Mode  == "RSV_MBIAS(SV)" )
                    {
                        cs03_Sub_UNIT_RANGE[0].ComboBox_Text_Polyline_Mode = "OFF";
                        Array.Clear(cs03_Sub_UNIT_RANGE[0].TextBox_Value_Polyline, 0, 22);
                    }

                    if (cs03_Sub_UNIT_RANGE[1].ComboBox_Text_Polyline_Mode == "PV_MBIAS(PV)" || cs03_Sub_UNIT_RANGE[1].ComboBox_Text_Polyline_Mode == "PV_MBIAS(SV)" || cs03_Sub_UNIT_RANGE[1].ComboBox_Text_Polyline_Mode == "RSV_MBIAS(SV)")
                    {
                        cs03_Sub_UNIT_RANGE[1].ComboBox_Text_Polyline_Mode = "OFF";
                        Array.Clear(cs03_Sub_UNIT_RANGE[1].TextBox_Value_Polyline, 0, 22);
                    }
                }
            }


            // The selection panel is disposed before Start_Operation builds the main screen in its
            // place.
            _Select_Product.Select_Product_Panel.Dispose();
            Start_Operation();
        }

        /// <summary>
        /// 製品選択画面で戻るを押した場合の動作
        /// </summary>
        public void Select_Product_Back_Button_Click(object sender,EventArgs e)
        {
            // The flag is set before Close, so it is already true while the form closes.
            Select_Product_Back_Button_Click_flg = true;
            this.Close();
        }

        /// <summary>
        /// OpenForm１が終えてツール、メニューストリップを再描画する為
        /// </summary>
        public void Restart_Operation_by_Comm_Read()
        {
            // This flag makes Start_Operation keep the current window position. Start_Operation
            // clears it again.
            Restart_Operation_by_Comm_Read_flg = true;

            // The old menu strip, tool strip and base panel are disposed because Start_Operation
            // creates new ones. Option and function data are reloaded before the new ones are
            // built.
            _cs91_MenuStrip.MenuStrip1.Dispose();
            _cs92_ToolStrip._ToolStrip.Dispose();
            Base_Panel.Dispose();

            chk_option();
            chk_function();

            Start_Operation();
        }


        /// <summary>
        /// フォームが起動された時の動作
        /// </summary>
        public void Start_Operation()
        {
            SelectedPanelName = "cs01_01";

            // タイトルと保存機能のセット
            this.Text = "Parameter Assistant SR23 FP23";
            // Clearing the save path means a later save does not reuse a file name from before
            // this start.
            Save_File_Name_Path = "";

            this.MinimizeBox = true;
            this.MaximizeBox = true;
            this.ControlBox = true;

            this.FormBorderStyle = FormBorderStyle.Sizable;

            this.Icon = Resources.ParameterAssistant;

            // サイズを初期化　初回のみ
            if (Start_up_Completed_flg == false)
            {
                // On first start-up and on a normal restart, the size is set before Height is
                // read. Each time, the window is moved 290 pixels left and centred vertically. On
                // a 1080-high screen, Y is 540 - 355 = 185.
                this.Size = new Size(900, 710);
                this.MinimumSize = new Size(900, 710);
                // 位置を修正
                this.Location = new Point(this.Location.X - 290, (Screen.FromControl(this).Bounds.Height / 2) - (this.Height / 2));
            }
            else
            {
                if (Restart_Operation_by_Comm_Read_flg == false)
                {
                    this.Size = new Size(900, 710);
                    this.MinimumSize = new Size(900, 710);
                    // 位置を修正
                    this.Location = new Point(this.Location.X - 290, (Screen.FromControl(this).Bounds.Height / 2) - (this.Height / 2));
                }
                else
                {
                    // After a restart by communication read, the window keeps its place and the
                    // flag is reset for the next restart.
                    this.Size = new Size(900, 710);
                    this.MinimumSize = new Size(900, 710);
                    // 位置を修正
                    this.Location = new Point(this.Location.X , this.Location.Y);
                    Restart_Operation_by_Comm_Read_flg = false;
                }
            }


            // ツールストリップ作成
            _cs92_ToolStrip = new cs92_ToolStrip(this);
            _cs92_ToolStrip.Create_ToolStrip();

            // メニューストリップ作成
            _cs91_MenuStrip = new cs91_MenuStrip(this);
            _cs91_MenuStrip.Create_MenuStrip();


            // 見た目領域Paternを生成
            Create_Main_Window();
            // The base panel is sized to the whole client area.
            Base_Panel.Size = new Size(ClientSize.Width, ClientSize.Height);

            // ツリービューを生成
            Create_TreeView();
            TreeView1.Size = new Size(200, 586);

            // ツリーノードを生成
            Create_TreeNode();

            // 選択ノードを消して
            TreeView1.SelectedNode = null;

            // 製品名を編集
            TreeNode_Product_Name.BackColor = Color.LightGray;
            TreeNode_Product_Name.Expand();

            // 基本セットを作る
            _cs01_Product_Name = new cs01_Product_Name(this);
            _cs01_Product_Name.CreatePanel_SR23_FP23();
            // The panel width leaves room beside the 200-pixel tree view. For example, a 900-wide
            // form gives 687.
            _cs01_Product_Name.SR23_FP23_Panel.Size = new Size(this.Width - 213, 605);

            // 配置が出来たらツリービューにフォーカスを移す
            TreeView1.Focus();

            // ウィンドウサイズをテキストボックスにセットする
            _cs92_ToolStrip.Form1_Width_TextBox.Text = (this.Bounds.Width - SystemInformation.FrameBorderSize.Width * 2).ToString();
            _cs92_ToolStrip.Form1_Height_TextBox.Text = (this.Bounds.Height - SystemInformation.FrameBorderSize.Height * 2).ToString();

            // Once this is set, later calls take the restart branch above instead of the
            // first-start branch.
            Start_up_Completed_flg = true;
        }


        /// <summary>
        /// 新規作成メニューを押した場合の動作
        /// </summary>
        public void New_Menu_Click(object sender,EventArgs e)
        {
            // フォーム２の動作モードを識別
            Form2_Mode = 0;

            // Form2_Mode is set before Form2 is built. ShowDialog blocks until Form2 closes, and
            // then the form is disposed.
            Form2 _Form2 = new Form2(this);
            _Form2.ShowDialog(this);
            _Form2.Dispose();
        }


        /// <summary>
        /// 開くメニューを押した場合の動作
        /// </summary>
        public void Open_Menu_Click(object sender,EventArgs e)
        {
            // フォームにフォーカスしないとイベント検知しない
            Base_Panel.Focus();

            // Open_Menu_Work returns 1 only when a file was read without an exception. A cancel or
            // a failed read leaves the current panels in place.
            // 読み込みが完了した場合のみ
            if (Open_Menu_Work(0) == 1)
            {
                Refresh_Base_Panel_with_Open_File();
            }
        }


        /// <summary>
        /// ファイルからの読み込みであれば base pannel を再生する
        /// </summary>
        void Refresh_Base_Panel_with_Open_File()
        {
            // 見た目領域Paternを再生成
            Base_Panel.Dispose();
            // The panel is rebuilt in the same steps as Start_Operation, but the tool strip and
            // menu strip are kept.
            Create_Main_Window();
            Base_Panel.Size = new Size(ClientSize.Width, ClientSize.Height);

            // ツリービューを生成
            Create_TreeView();
            TreeView1.Size = new Size(200, 586);

            // ツリーノードを生成
            Create_TreeNode();

            // 選択ノードを消して
            TreeView1.SelectedNode = null;

            // 製品名を編集
            TreeNode_Product_Name.BackColor = Color.LightGray;
            TreeNode_Product_Name.Expand();

            // 基本セットを作る
            _cs01_Product_Name = new cs01_Product_Name(this);
            _cs01_Product_Name.CreatePanel_SR23_FP23();
            _cs01_Product_Name.SR23_FP23_Panel.Size = new Size(this.Width - 213, 605);

            // The selected panel name is reset to match the freshly built first panel.
            SelectedPanelName = "cs01_01";       
        }


        /// <summary>
        /// Openメニューを押した場合の動作
        /// </summary>
        public int Open_Menu_Work(int Mode)
        {
            // The result stays 0 unless a file is read without an exception.
            int temp = 0;

            int Array_Counter = 0;

            // The folder is created if it is missing, so the dialog can open in it.
            if (!Directory.Exists(MyDocument_Dratelio_Path))
                System.IO.Directory.CreateDirectory(MyDocument_Dratelio_Path);

            OpenFileDialog Open_File_Dialog = new OpenFileDialog();
            Open_File_Dialog.InitialDirectory = MyDocument_Dratelio_Path;
            Open_File_Dialog.Filter = Resources.id_form1_23p_File;
            dummy_txt = "23pファイル(*.23p)|*.23p";
            Open_File_Dialog.Title = Resources.id_form1_Open_File_Message;
            dummy_txt = "開くファイルを選択してください";
            // After the dialog closes, the process's current directory is restored.
            Open_File_Dialog.RestoreDirectory = true;

            // Only an OK result reads the file. Mode is passed through, and Array_Counter is
            // passed by ref so the catch can report how far reading got. Any exception from
            // reading, chk_option or chk_function leaves the result at 0.
            if (Open_File_Dialog.ShowDialog() == DialogResult.OK)
            {
                // データ解析
                try
                {
                    // Mode=0:ファイル読込030:定値出力031:プリント用読込032:定値出力+プリント用
                    // 030,031,032で読み込みファイルを置き換えるとき
                    Open_File_Work(Open_File_Dialog.FileName, Mode, ref Array_Counter);

                    // オプション情報の再読み込み
                    chk_option();

                    chk_function();

                    // The window title becomes the full path of the opened file. The result 1
                    // tells Open_Menu_Click to rebuild the panels.
                    this.Text = Open_File_Dialog.FileName;
                    temp = 1;
                }
                catch
                {
                    // Array_Counter is filled in by Open_File_Work as it reads. The message adds 1 to
                    // it, so a value of 9 is reported as line 10.
                    MessageBox.Show(Resources.id_form1_Open_File_Error_Message + " Line : " + (Array_Counter + 1).ToString(), Resources.id__Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dummy_txt = "ファイルの読み込みに失敗しました";
                }
            }
            else
            {
                // A cancelled dialog also returns 0, so the caller treats it like a failed read.
                temp = 0;
            }

            return temp;
        }
        
    }
}
