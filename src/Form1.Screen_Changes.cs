/*
 * Keeps the main form's screen in step with the tree view, the window size and the product
 * settings. When a tree node is picked, the old node's highlight is cleared, its panel is disposed
 * and SelectedPanelName is moved to the new node. On resize, Base_Panel, TreeView1 and the active
 * panel are refitted, and the panel to refit is chosen from that same SelectedPanelName. The
 * handlers for operation mode, channel pattern count and event count detach and re-add TreeNode
 * objects kept in the arrays TreeNode_Sub_PTN, TreeNode_Sub_CH and TreeNode_Sub_EVENT_DO, so the
 * same node objects are reused. Start_up_Completed_flg gates all resize work, and
 * Open_Select_Product_from_Form2 clears it before it disposes the controls that resizing touches.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace ParameterAssistant
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Works on the selection that is being left, so SelectedPanelName must still hold the
        /// previous node name on entry; the new name is stored only at the end. For single-panel
        /// groups the old panel is always disposed. For sub-node groups (03, 06, 07, 10, 12, 14,
        /// 15) one panel object serves every sibling, so it is kept when the new node's name has
        /// the same four-character prefix. A name that matches no case leaves the tree and the
        /// panels untouched.
        /// </summary>
        private void Panel_Dispose_by_TreeView(TreeViewEventArgs e)
        {
            // ▲前回の選択を消す
            switch (SelectedPanelName)
            {
                case ID_WORD.id01_01:
                    TreeNode_Product_Name.BackColor = Color.White;
                    _cs01_Product_Name.SR23_FP23_Panel.Dispose();
                    break;

                case ID_WORD.id02_01:
                    TreeNode_UNIT_RANGE.BackColor = Color.White;
                    _cs02_UNIT_RANGE._Panel.Dispose();
                    break;

                case ID_WORD.id03_01:
                case ID_WORD.id03_02:
                    // The sub-node index comes from the two characters that Get_SubString returns
                    // from position 5, parsed and reduced by one; if that slice is "02", element 1
                    // is reset to white. A slice that is not numeric makes int.Parse throw
                    // FormatException.
                    TreeNode_Sub_UNIT_RANGE[int.Parse(Get_SubString(SelectedPanelName, 5, 2)) - 1].BackColor = Color.White;
                    // Moving to another node of the same group keeps the shared
                    // _cs03_Sub_UNIT_RANGE panel alive, so that panel can be reused for the
                    // sibling; only leaving the group disposes it.
                    if (Get_SubString(e.Node.Name, 0, 4) != "cs03") { _cs03_Sub_UNIT_RANGE._Panel.Dispose(); }
                    break;

                case ID_WORD.id04_01:
                    TreeNode_SV.BackColor = Color.White;
                    _cs04_SV.SV_Panel.Dispose();
                    break;

                case ID_WORD.id05_01:
                    TreeNode_PID.BackColor = Color.White;
                    _cs05_PID.PID_Panel.Dispose();
                    break;

                case ID_WORD.id06_01:
                case ID_WORD.id06_02:
                case ID_WORD.id06_03:
                case ID_WORD.id06_04:
                case ID_WORD.id06_05:
                case ID_WORD.id06_06:
                case ID_WORD.id06_07:
                case ID_WORD.id06_08:
                case ID_WORD.id06_09:
                case ID_WORD.id06_10:
                    TreeNode_Sub_PID[int.Parse(Get_SubString(SelectedPanelName, 5, 2)) - 1].BackColor = Color.White;
                    if (Get_SubString(e.Node.Name, 0, 4) != "cs06") { _cs06_Sub_PID.Sub_PID_Panel.Dispose(); }
                    break;

                // This name resets no highlight and disposes no panel; it only falls through to
                // the SelectedPanelName update below.
                case ID_WORD.dd07_00:
                    break;

                case ID_WORD.id07_01:
                case ID_WORD.id07_02:
                case ID_WORD.id07_03:
                case ID_WORD.id07_04:
                case ID_WORD.id07_05:
                case ID_WORD.id07_06:
                case ID_WORD.id07_07:
                case ID_WORD.id07_08:
                case ID_WORD.id07_09:
                case ID_WORD.id07_10:
                case ID_WORD.id07_11:
                case ID_WORD.id07_12:
                case ID_WORD.id07_13:
                case ID_WORD.id07_14:
                case ID_WORD.id07_15:
                case ID_WORD.id07_16:
                    TreeNode_Sub_EVENT_DO[int.Parse(Get_SubString(SelectedPanelName, 5, 2)) - 1].BackColor = Color.White;
                    if (Get_SubString(e.Node.Name, 0, 4) != "cs07") { _cs07_Sub_EVENT_DO.Sub_EVENT_DO_Panel.Dispose(); }
                    break;

                case ID_WORD.id08_01:
                    TreeNode_DI_OPTION.BackColor = Color.White;
                    _cs08_DI_OPTION.DI_OPTION_Panel.Dispose();
                    break;

                case ID_WORD.id09_01:
                    TreeNode_CTRL_OUTPUT.BackColor = Color.White;
                    _cs09_CTRL_OUTPUT.CTRL_OUTPUT_Panel.Dispose();
                    break;

                case ID_WORD.id10_01:
                case ID_WORD.id10_02:
                    TreeNode_Sub_CTRL_OUTPUT[int.Parse(Get_SubString(SelectedPanelName, 5, 2)) - 1].BackColor = Color.White;
                    if (Get_SubString(e.Node.Name, 0, 4) != "cs10") { _cs10_Sub_CTRL_OUTPUT.Sub_CTRL_OUTPUT_Panel.Dispose(); }
                    break;

                case ID_WORD.id11_01:
                    TreeNode_LOCK.BackColor = Color.White;
                    _cs11_LOCK._Panel.Dispose();
                    break;

                case ID_WORD.dd12_00:
                    break;

                case ID_WORD.id12_01:
                case ID_WORD.id12_02:
                    TreeNode_Sub_FIX_MODE[int.Parse(Get_SubString(SelectedPanelName, 5, 2)) - 1].BackColor = Color.White;
                    if (Get_SubString(e.Node.Name, 0, 4) != "cs12") { _cs12_Sub_FIX_MODE.Sub_FIX_MODE_Panel.Dispose(); }
                    break;

                case ID_WORD.id13_01:
                    TreeNode_PROGRAM.BackColor = Color.White;
                    _cs13_PROGRAM._Panel.Dispose();
                    break;

                case ID_WORD.id14_01:
                case ID_WORD.id14_02:
                    TreeNode_Sub_CH[int.Parse(Get_SubString(SelectedPanelName, 5, 2)) - 1].BackColor = Color.White;
                    if (Get_SubString(e.Node.Name, 0, 4) != "cs14") { _cs14_Sub_CH._Panel.Dispose(); }
                    break;

                case ID_WORD.id15_01:
                case ID_WORD.id15_02:
                case ID_WORD.id15_03:
                case ID_WORD.id15_04:
                case ID_WORD.id15_05:
                case ID_WORD.id15_06:
                case ID_WORD.id15_07:
                case ID_WORD.id15_08:
                case ID_WORD.id15_09:
                case ID_WORD.id15_10:
                case ID_WORD.id15_11:
                case ID_WORD.id15_12:
                case ID_WORD.id15_13:
                case ID_WORD.id15_14:
                case ID_WORD.id15_15:
                case ID_WORD.id15_16:
                case ID_WORD.id15_17:
                case ID_WORD.id15_18:
                case ID_WORD.id15_19:
                case ID_WORD.id15_20:
                    TreeNode_Sub_PTN[int.Parse(Get_SubString(SelectedPanelName, 5, 2)) - 1].BackColor = Color.White;
                    if (Get_SubString(e.Node.Name, 0, 4) != "cs15") { _cs15_Sub_PTN._Panel.Dispose(); }
                    break;
            }

            // ▲変更点
            SelectedPanelName = e.Node.Name;
            // The newly selected node takes image 1 while it is selected; the previous node's
            // image is not touched here.
            e.Node.SelectedImageIndex = 1;
        }

        /// <summary>
        /// Runs on every size change, but does nothing before Start_up_Completed_flg is set. While
        /// a restart triggered by a communication read is under way, the panels are still refitted
        /// but the toolstrip size boxes are left alone.
        /// </summary>
        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            // ▲起動完了後、通信読込による再起動中でなければ、ツールストリップにサイズを表示させる
            if (Start_up_Completed_flg && !Restart_Operation_by_Comm_Read_flg)
            {
                // The toolstrip shows the size without the frame on both sides; with Bounds width
                // 1000 and a frame border of 4, it shows 992.
                _cs92_ToolStrip.Form1_Width_TextBox.Text = (this.Bounds.Width - SystemInformation.FrameBorderSize.Width * 2).ToString();
                _cs92_ToolStrip.Form1_Height_TextBox.Text = (this.Bounds.Height - SystemInformation.FrameBorderSize.Height * 2).ToString();
            }

            // ▲Form1 の起動が終了するまでは、パネルの更新はさせない。
            if (Start_up_Completed_flg)
            {
                // Base_Panel is kept 10 pixels narrower than the form and TreeView1 loses 124
                // pixels of height, so that a 1000x700 form gives a 990x700 base panel and a tree
                // 576 high.
                Base_Panel.Size = new Size(this.Width - 10, this.Height);
                TreeView1.Size = new Size(TreeView1.Width, this.Height - 124);

                // Only the panel of the current selection is resized, each to Width-213 by
                // Height-105; a 1000x700 form gives 787x595. Names not listed here, including the
                // dd placeholders, resize nothing.
                switch (SelectedPanelName)
                {
                    case ID_WORD.id01_01:
                        _cs01_Product_Name.SR23_FP23_Panel.Size = new Size(this.Width - 213, this.Height - 105);
                        break;

                    case ID_WORD.id02_01:
                        _cs02_UNIT_RANGE._Panel.Size = new Size(this.Width - 213, this.Height - 105);
                        break;

                    case ID_WORD.id03_01:
                    case ID_WORD.id03_02:
                        _cs03_Sub_UNIT_RANGE._Panel.Size = new Size(this.Width - 213, this.Height - 105);
                        break;

                    case ID_WORD.id04_01:
                        _cs04_SV.SV_Panel.Size = new Size(this.Width - 213, this.Height - 105);
                        break;

                    case ID_WORD.id05_01:
                        _cs05_PID.PID_Panel.Size = new Size(this.Width - 213, this.Height - 105);
                        break;

                    case ID_WORD.id06_01:
                    case ID_WORD.id06_02:
                    case ID_WORD.id06_03:
                    case ID_WORD.id06_04:
                    case ID_WORD.id06_05:
                    case ID_WORD.id06_06:
                    case ID_WORD.id06_07:
                    case ID_WORD.id06_08:
                    case ID_WORD.id06_09:
                    case ID_WORD.id06_10:
                        _cs06_Sub_PID.Sub_PID_Panel.Size = new Size(this.Width - 213, this.Height - 105);
                        break;

                    case ID_WORD.dd07_00:
                        break;

                    case ID_WORD.id07_01:
                    case ID_WORD.id07_02:
                    case ID_WORD.id07_03:
                    case ID_WORD.id07_04:
                    case ID_WORD.id07_05:
                    case ID_WORD.id07_06:
                    case ID_WORD.id07_07:
                    case ID_WORD.id07_08:
                    case ID_WORD.id07_09:
                    case ID_WORD.id07_10:
                    case ID_WORD.id07_11:
                    case ID_WORD.id07_12:
                    case ID_WORD.id07_13:
                    case ID_WORD.id07_14:
                    case ID_WORD.id07_15:
                    case ID_WORD.id07_16:
                        _cs07_Sub_EVENT_DO.Sub_EVENT_DO_Panel.Size = new Size(this.Width - 213, this.Height - 105);
                        break;

                    case ID_WORD.id08_01:
                        _cs08_DI_OPTION.DI_OPTION_Panel.Size = new Size(this.Width - 213, this.Height - 105);
                        break;

                    case ID_WORD.id09_01:
                        _cs09_CTRL_OUTPUT.CTRL_OUTPUT_Panel.Size = new Size(this.Width - 213, this.Height - 105);
                        break;

                    case ID_WORD.id10_01:
                    case ID_WORD.id10_02:
                        _cs10_Sub_CTRL_OUTPUT.Sub_CTRL_OUTPUT_Panel.Size = new Size(this.Width - 213, this.Height - 105);
                        break;

                    case ID_WORD.dd12_00:
                        break;

                    case ID_WORD.id12_01:
                    case ID_WORD.id12_02:
                        _cs12_Sub_FIX_MODE.Sub_FIX_MODE_Panel.Size = new Size(this.Width - 213, this.Height - 105);
                        break;

                    case ID_WORD.id13_01:
                        _cs13_PROGRAM._Panel.Size = new Size(this.Width - 213, this.Height - 105);
                        break;

                    case ID_WORD.id14_01:
                    case ID_WORD.id14_02:
                        _cs14_Sub_CH._Panel.Size = new Size(this.Width - 213, this.Height - 105);
                        break;

                    case ID_WORD.id15_01:
                    case ID_WORD.id15_02:
                    case ID_WORD.id15_03:
                    case ID_WORD.id15_04:
                    case ID_WORD.id15_05:
                    case ID_WORD.id15_06:
                    case ID_WORD.id15_07:
                    case ID_WORD.id15_08:
                    case ID_WORD.id15_09:
                    case ID_WORD.id15_10:
                    case ID_WORD.id15_11:
                    case ID_WORD.id15_12:
                    case ID_WORD.id15_13:
                    case ID_WORD.id15_14:
                    case ID_WORD.id15_15:
                    case ID_WORD.id15_16:
                    case ID_WORD.id15_17:
                    case ID_WORD.id15_18:
                    case ID_WORD.id15_19:
                    case ID_WORD.id15_20:
                        // Which extra panel to resize depends on the _Panel_Mode of the pattern
                        // element chosen by the same index as in Panel_Dispose_by_TreeView. Mode 0
                        // resizes Common_Panel, mode 1 resizes one chart picked by the step/time
                        // combo box, and mode 2 resizes Chart_Panel. Any other mode resizes
                        // nothing.
                        switch (cs15_Sub_PTN[int.Parse(Get_SubString(SelectedPanelName, 5, 2)) - 1]._Panel_Mode)
                        {
                            // ▲パラメーターのパネル
                            case 0:
                                _cs15_Sub_PTN._Panel.Size = new Size(this.Width - 213, this.Height - 105);
                                _cs15_Sub_PTN.Common_Panel.Size = new Size(this.Width - 213, this.Height - 105);
                                break;

                            // ▲通常モード入力のチャートパネル
                            case 1:
                                _cs15_Sub_PTN._Panel.Size = new Size(this.Width - 213, this.Height - 105);
                                // SelectedIndex 0 picks Chart_Panel and 1 picks Time_Chart_Panel;
                                // -1 or any other index leaves both charts at their old size,
                                // although _Panel is still resized.
                                switch (_cs15_Sub_PTN.Change_STEP_TIME_ComboBox.SelectedIndex)
                                {
                                    case 0:
                                        _cs15_Sub_PTN.Chart_Panel.Size = new Size(this.Width - 213, this.Height - 105);
                                        break;
                                    case 1:
                                        _cs15_Sub_PTN.Time_Chart_Panel.Size = new Size(this.Width - 213, this.Height - 105);
                                        break;
                                }
                                break;

                            // ▲ドット数指定モードのチャートパネル
                            case 2:
                                _cs15_Sub_PTN._Panel.Size = new Size(this.Width - 213, this.Height - 105);
                                _cs15_Sub_PTN.Chart_Panel.Size = new Size(this.Width - 213, this.Height - 105);
                                break;
                        }
                        break;
                }

                // The flag is only ever set here, never cleared; Open_Select_Product_from_Form2
                // reads it to bring the window back to Normal before shrinking it.
                if (this.WindowState == FormWindowState.Maximized) { Form_MaximizeBox_flg = true; }
            }
        }

        /// <summary>
        /// 【設計完了】製品名称で "SR23・FP23" を選択したときに、”入力タイプ - SR23F・FP23F” 、 ”出力タイプ - SR23P・FP23P” を 選択した
        /// ターンに実行する
        /// </summary>
        public void cs01_SR23_FP23_OperationMode_Input_RadioButton_CheckedChanged(Object sender, EventArgs e)
        {
            // üチャンネル、出力関連のプロパティ情報を更新します
            Refresh_Sub_UNIT_RANGE_CH_Number();                     // CH or PTN
            // Both refreshes run before the tree rebuild, for every product type, so they do not
            // depend on the nodes built below.
            Refresh_Sub_CTRL_OUTPUT_out_Number();                   // SV or PTN


            // üプロパティ情報を読み込みます
            switch (cs51_ProductType_Value)
            {
                // The tree rebuild is done only for product types 1, 3, 6 and 7; for any other
                // type only the refreshes and Refresh_Product_Type_Comment run. Node 6 under the
                // root holds the fix-mode sub-nodes and node 7 holds the channel nodes with their
                // patterns. When the input selection is not 3, one channel with all patterns is
                // built; when it is 3, two channels with half each are built.
                case 1:
                case 3:
                case 6:
                case 7:
                    // Mono updates the tree's scroll range only when the rebuild is done as one.
                    TreeView1.BeginUpdate();
                    // ▲プログラム機能が「あり」の場合に実施
                    if (cs01_RadioButton_SelectIndex_Input != 3)
                    {
                        // △固定モードのノード数を変更します。
                        if (TreeView1.Nodes[0].Nodes[6].GetNodeCount(false) == 2) { TreeView1.Nodes[0].Nodes[6].Nodes[1].Remove(); }

                        // △PTN 数を変更します。
                        // ○１CH型
                        if (TreeView1.Nodes[0].Nodes[7].GetNodeCount(false) == 1)
                        {
                            // Patterns are removed from the last index downward so every index
                            // stays valid while the collection shrinks. Removing them first also
                            // detaches the shared TreeNode objects, because WinForms throws
                            // ArgumentException when a node that still has a parent is added again
                            // below.
                            for (int MAX_PTN_Position = TreeView1.Nodes[0].Nodes[7].Nodes[0].GetNodeCount(false); MAX_PTN_Position > 0; MAX_PTN_Position--)
                            {
                                // √PTNを一覧から下のほうから削除を繰り返します
                                TreeView1.Nodes[0].Nodes[7].Nodes[0].Nodes[MAX_PTN_Position - 1].Remove();
                            }

                            // √構築したPTNを包含しているCH側を削除 
                            TreeView1.Nodes[0].Nodes[7].Nodes[0].Remove();
                        }

                        // ○２CH型
                        else if (TreeView1.Nodes[0].Nodes[7].GetNodeCount(false) == 2)
                        {
                            // Both counts are read before either loop runs, so clearing channel 1
                            // cannot change the bound used for channel 2.
                            int MAX_PTN_Number_in_CH1 = TreeView1.Nodes[0].Nodes[7].Nodes[0].GetNodeCount(false);
                            int MAX_PTN_Number_in_CH2 = TreeView1.Nodes[0].Nodes[7].Nodes[1].GetNodeCount(false);

                            // √PTNを一覧から下のほうから削除を繰り返します
                            for (int MAX_PTN_Position = MAX_PTN_Number_in_CH1; MAX_PTN_Position > 0; MAX_PTN_Position--) { TreeView1.Nodes[0].Nodes[7].Nodes[0].Nodes[MAX_PTN_Position - 1].Remove(); }
                            for (int MAX_PTN_Position = MAX_PTN_Number_in_CH2; MAX_PTN_Position > 0; MAX_PTN_Position--) { TreeView1.Nodes[0].Nodes[7].Nodes[1].Nodes[MAX_PTN_Position - 1].Remove(); }
                            // √構築したPTNを包含しているCH側を削除
                            TreeView1.Nodes[0].Nodes[7].Nodes[1].Remove();
                            // Channel 2 (index 1) is removed before channel 1; removing index 0
                            // first would shift the second channel to index 0 and make Nodes[1]
                            // out of range.
                            TreeView1.Nodes[0].Nodes[7].Nodes[0].Remove();
                        }

                        // CH 側を表示
                        TreeView1.Nodes[0].Nodes[7].Nodes.Add(TreeNode_Sub_CH[0]);

                        // ● PTN 数をスタートプログラム編集メニューに反映

                        for (int PTN_Number = 0; PTN_Number < cs14_MAX_Number_of_Pattern_Value; PTN_Number++)
                        {
                            // Every pattern up to cs14_MAX_Number_of_Pattern_Value is placed under
                            // the single channel and numbered from 01; PTN_Number 4 is labelled
                            // "PTN_05". The array entry also records channel 0 as its owner.
                            TreeView1.Nodes[0].Nodes[7].Nodes[0].Nodes.Add(TreeNode_Sub_PTN[PTN_Number]);
                            TreeNode_Sub_PTN[PTN_Number].Text = "PTN_" + (PTN_Number + 1).ToString("00");
                            cs15_Sub_PTN[PTN_Number].my_CH_Number = 0; 

                            // 01 の場合にはステップ数を初期化します(値の変更時に影響を再描画を伴うために、たかだか PTN_1 についてのみ呼ぶようにします)
                            if (PTN_Number == 0)
                            {
                                switch (cs51_ProductType_Value)
                                {
                                    case 1:
                                    case 3:
                                        cs15_Sub_PTN[PTN_Number].TextBox_Value_Number_Of_Step = 20;
                                        break;

                                    case 6:
                                    case 7:
                                        cs15_Sub_PTN[PTN_Number].TextBox_Value_Number_Of_Step = 15;
                                        break;
                                }
                            }

                            // 01以降はステップ数を初期化(0にして利用不可にする)
                            else { cs15_Sub_PTN[PTN_Number].TextBox_Value_Number_Of_Step = 0; }
                            // The time-chart zoom covers 0 up to the step count just set, so
                            // PTN_01 spans 0..20 for types 1 and 3, and every later pattern spans
                            // 0..0.
                            cs15_Sub_PTN[PTN_Number].Time_Chart_xZoom_Start = 0;
                            cs15_Sub_PTN[PTN_Number].Time_Chart_xZoom_End = cs15_Sub_PTN[PTN_Number].TextBox_Value_Number_Of_Step;
                        }
                        TreeView1.Nodes[0].Nodes[7].Expand();
                        TreeView1.Nodes[0].Nodes[7].Nodes[0].Expand();
                        // The channel combo boxes are set after the tree is built: channel 1 gets
                        // the full pattern count and channel 2 gets none.
                        cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern = cs14_MAX_Number_of_Pattern_Value;
                        cs14_Sub_CH[1].ComboBox_SelectIndex_Number_Of_Pattern = 0;
                    }

                    // ●プログラムを機能削除する場合に実施
                    else
                    {
                        // △修正値のノード数を更新 (先頭から修正値を入れているので、末尾にいれるようにします)
                        if (TreeView1.Nodes[0].Nodes[6].GetNodeCount(false) == 1) { TreeView1.Nodes[0].Nodes[6].Nodes.Add(TreeNode_Sub_FIX_MODE[1]); }

                        // △PTN　数を変更します。
                        // ○１CH型
                        if (TreeView1.Nodes[0].Nodes[7].GetNodeCount(false) == 1)
                        {
                            // The same bottom-up detach as in the one-channel branch above, so the
                            // pattern nodes can be re-added under the new channel layout.
                            for (int MAX_PTN_Position = TreeView1.Nodes[0].Nodes[7].Nodes[0].GetNodeCount(false); MAX_PTN_Position > 0; MAX_PTN_Position--) { TreeView1.Nodes[0].Nodes[7].Nodes[0].Nodes[MAX_PTN_Position - 1].Remove(); }

                            // √構築したPTNを包含しているCH側を削除 
                            TreeView1.Nodes[0].Nodes[7].Nodes[0].Remove();
                        }

                        // ○２CH型
                        else if (TreeView1.Nodes[0].Nodes[7].GetNodeCount(false) == 2)
                        {
                            int MAX_PTN_Number_in_CH1 = TreeView1.Nodes[0].Nodes[7].Nodes[0].GetNodeCount(false);
                            int MAX_PTN_Number_in_CH2 = TreeView1.Nodes[0].Nodes[7].Nodes[1].GetNodeCount(false);

                            // √PTNを一覧から下のほうから削除を繰り返します
                            for (int MAX_PTN_Position = MAX_PTN_Number_in_CH1; MAX_PTN_Position > 0; MAX_PTN_Position--) { TreeView1.Nodes[0].Nodes[7].Nodes[0].Nodes[MAX_PTN_Position - 1].Remove(); }
                            for (int MAX_PTN_Position = MAX_PTN_Number_in_CH2; MAX_PTN_Position > 0; MAX_PTN_Position--) { TreeView1.Nodes[0].Nodes[7].Nodes[1].Nodes[MAX_PTN_Position - 1].Remove(); }
                            // √構築したPTNを包含しているCH側を削除
                            TreeView1.Nodes[0].Nodes[7].Nodes[1].Remove();
                            TreeView1.Nodes[0].Nodes[7].Nodes[0].Remove();
                        }

                        // プログラム中のPTN_xx を表示
                        TreeView1.Nodes[0].Nodes[7].Nodes.Add(TreeNode_Sub_CH[0]);
                        // Two channel nodes are added here, in order, so Nodes[0] is channel 1 and
                        // Nodes[1] is channel 2 for the loop below.
                        TreeView1.Nodes[0].Nodes[7].Nodes.Add(TreeNode_Sub_CH[1]);

                        // ● PTN 数をスタートプログラム編集メニューに反映
                        for (int PTN_Number = 0; PTN_Number < cs14_MAX_Number_of_Pattern_Value; PTN_Number++)
                        {
                            // Integer division splits the patterns. With a total of 32, indices
                            // 0–15 go to channel 1 as PTN_01..PTN_16, and indices 16–31 go to
                            // channel 2.
                            if (PTN_Number < cs14_MAX_Number_of_Pattern_Value / 2)
                            {
                                TreeView1.Nodes[0].Nodes[7].Nodes[0].Nodes.Add(TreeNode_Sub_PTN[PTN_Number]);
                                TreeNode_Sub_PTN[PTN_Number].Text = "PTN_" + (PTN_Number + 1).ToString("00");
                                cs15_Sub_PTN[PTN_Number].my_CH_Number = 0;

                                // 01 の場合にはステップ数の対象外であることを除き、ステップ数を初期化します(値の変更時に影響を再描画を伴うために、たかだか PTN_1 についてのみ呼ぶようにします)
                                if (PTN_Number == 0)
                                {
                                    switch (cs51_ProductType_Value)
                                    {
                                        case 1:
                                        case 3:
                                            cs15_Sub_PTN[PTN_Number].TextBox_Value_Number_Of_Step = 20;
                                            break;

                                        case 6:
                                        case 7:
                                            cs15_Sub_PTN[PTN_Number].TextBox_Value_Number_Of_Step = 15;
                                            break;
                                    }
                                }

                                // 01以降はステップ数を初期化(0にして利用不可にする)
                                else { cs15_Sub_PTN[PTN_Number].TextBox_Value_Number_Of_Step = 0; }
                            }
                            else
                            {
                                TreeView1.Nodes[0].Nodes[7].Nodes[1].Nodes.Add(TreeNode_Sub_PTN[PTN_Number]);
                                // Channel 2 labels restart at 01. With a total of 32, index 16
                                // gives 16-(16-1)=1, so "PTN_01", and index 31 gives "PTN_16".
                                TreeNode_Sub_PTN[PTN_Number].Text = "PTN_" + ((PTN_Number - (cs14_MAX_Number_of_Pattern_Value / 2 - 1)).ToString("00"));
                                cs15_Sub_PTN[PTN_Number].my_CH_Number = 1;

                                // CH2 の先頭 PTN 以外はステップ数を初期化(0にして利用不可にする)
                                if (PTN_Number == cs14_MAX_Number_of_Pattern_Value / 2)
                                {
                                    // Only the first pattern of channel 2 (index total/2) gets a
                                    // step count and a start step of 1; the other channel 2
                                    // patterns get 0 steps. The channel 1 branch above sets no
                                    // start step.
                                    switch (cs51_ProductType_Value)
                                    {
                                        case 1:
                                        case 3:
                                            cs15_Sub_PTN[PTN_Number].TextBox_Value_Number_Of_Step = 20;
                                            cs15_Sub_PTN[PTN_Number].TextBox_Value_Start_Step = 1;
                                            break;

                                        case 6:
                                        case 7:
                                            cs15_Sub_PTN[PTN_Number].TextBox_Value_Number_Of_Step = 15;
                                            cs15_Sub_PTN[PTN_Number].TextBox_Value_Start_Step = 1;
                                            break;
                                    }
                                }

                                else { cs15_Sub_PTN[PTN_Number].TextBox_Value_Number_Of_Step = 0; }
                            }
                            // The zoom range is reset for every pattern in both halves, matching
                            // each pattern's new step count.
                            cs15_Sub_PTN[PTN_Number].Time_Chart_xZoom_Start = 0;
                            cs15_Sub_PTN[PTN_Number].Time_Chart_xZoom_End = cs15_Sub_PTN[PTN_Number].TextBox_Value_Number_Of_Step;
                        }
                        // All three levels are expanded, so both channel lists are visible after
                        // the rebuild.
                        TreeView1.Nodes[0].Nodes[7].Expand();
                        TreeView1.Nodes[0].Nodes[7].Nodes[0].Expand();
                        TreeView1.Nodes[0].Nodes[7].Nodes[1].Expand();

                        // √パターン数を各 CH に半分ずつ割り当てます。
                        cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern = cs14_MAX_Number_of_Pattern_Value / 2;
                        cs14_Sub_CH[1].ComboBox_SelectIndex_Number_Of_Pattern = cs14_MAX_Number_of_Pattern_Value / 2;
                    }
                    // EndUpdate is paired with BeginUpdate inside the same case, so product types
                    // that skip the rebuild never suspend tree drawing.
                    TreeView1.EndUpdate();
                    break;
            }

            // Runs for every product type, after any rebuild, so the comment reflects the new
            // tree.
            Refresh_Product_Type_Comment();
        }





        /// <summary>
        /// 【設計完了】製品名称で "SR23・FP23" を選択したときに、”出力タイプ - SR23P・FP23P”を選択したターンに実行する
        /// </summary>
        public void cs01_SR23_FP23_OperationMode_Output_RadioButton_CheckedChanged(Object sender, EventArgs e)
        {
            // üチャンネル、出力関連のプロパティ情報を更新します
            Refresh_Sub_CTRL_OUTPUT_out_Number();
            // Output-mode changes only refresh the output count and the comment; the channel and
            // pattern tree is not rebuilt.
            Refresh_Product_Type_Comment();
        }




        // ▲CH数を変更したとき
        /// <summary>
        /// 【設計完了】CH1 のパターン数の変更に合わせて、CH1・CH2 の PTN ノードを組み直します
        /// </summary>
        public void cs14_Sub_CH_ComboBox_0_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // CH が２つのときだけ組み直す
            int MAX_CH = TreeView1.Nodes[0].Nodes[7].GetNodeCount(false);
            // Acts only when two channel nodes exist, and makes channel 1 hold exactly the
            // selected count while channel 2 takes every remaining pattern. Both branches first
            // clear channel 2 from the bottom, then trim or extend channel 1, then re-add index
            // count..total-1 to channel 2. Equal counts change nothing. Example with total 32,
            // channel 1 at 16 and selection 10: channel 2 is emptied, channel 1 is cut to 10, and
            // indices 10–31 go to channel 2 as PTN_01..PTN_22. Step counts and zoom ranges are not
            // touched.
            if (MAX_CH == 2)
            {
                // ▲PTN　現有数を更新します
                int MAX_PTN_Number_in_CH1 = TreeView1.Nodes[0].Nodes[7].Nodes[0].GetNodeCount(false);

                // ▲CH1 の PTN を減らすとき
                if (MAX_PTN_Number_in_CH1 > cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern)
                {
                    // ▲PTNを一覧から下のほうから削除を繰り返します
                    for (int MAX_PTN_Position = TreeView1.Nodes[0].Nodes[7].Nodes[1].GetNodeCount(false); MAX_PTN_Position > 0; MAX_PTN_Position--) { TreeView1.Nodes[0].Nodes[7].Nodes[1].Nodes[MAX_PTN_Position - 1].Remove(); }

                    // ▲CH1 の PTN 現有数を更新
                    MAX_PTN_Number_in_CH1 = TreeView1.Nodes[0].Nodes[7].Nodes[0].GetNodeCount(false);

                    // ▲選択数を超える PTN を削除
                    if (MAX_PTN_Number_in_CH1 > 0)
                    {
                        // The count is re-read after each removal, so the loop stops exactly at
                        // the selected number. A selection of 0 empties channel 1.
                        while (MAX_PTN_Number_in_CH1 > cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern)
                        {
                            TreeView1.Nodes[0].Nodes[7].Nodes[0].Nodes[MAX_PTN_Number_in_CH1 - 1].Remove();
                            MAX_PTN_Number_in_CH1 = TreeView1.Nodes[0].Nodes[7].Nodes[0].GetNodeCount(false);
                        }
                    }

                    // ▲再度 CH1 の PTN 現有数を更新
                    MAX_PTN_Number_in_CH1 = TreeView1.Nodes[0].Nodes[7].Nodes[0].GetNodeCount(false);

                    // ▲残りの PTN を CH2 に追加
                    if (MAX_PTN_Number_in_CH1 < cs14_MAX_Number_of_Pattern_Value)
                    {
                        for (int PTN_Number = MAX_PTN_Number_in_CH1; PTN_Number < cs14_MAX_Number_of_Pattern_Value; PTN_Number++)
                        {
                            TreeView1.Nodes[0].Nodes[7].Nodes[1].Nodes.Add(TreeNode_Sub_PTN[PTN_Number]);
                            // Channel 2 labels count from that channel's first pattern; with 10
                            // left in channel 1, index 10 becomes PTN_01 and index 31 becomes
                            // PTN_22.
                            TreeNode_Sub_PTN[PTN_Number].Text = "PTN_" + ((PTN_Number - MAX_PTN_Number_in_CH1 + 1).ToString("00"));
                            cs15_Sub_PTN[PTN_Number].my_CH_Number = 1; 
                        }
                    }
                }

                else if (MAX_PTN_Number_in_CH1 < cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern)
                {
                    // ▲PTNを一覧から下のほうから削除を繰り返します
                    for (int MAX_PTN_Position = TreeView1.Nodes[0].Nodes[7].Nodes[1].GetNodeCount(false); MAX_PTN_Position > 0; MAX_PTN_Position--) { TreeView1.Nodes[0].Nodes[7].Nodes[1].Nodes[MAX_PTN_Position - 1].Remove(); }

                    // ▲CH1 の PTN 現有数を更新
                    MAX_PTN_Number_in_CH1 = TreeView1.Nodes[0].Nodes[7].Nodes[0].GetNodeCount(false);

                    //▲CH1 数によってパターンの追加を記述
                    for (int Pattern_Number = MAX_PTN_Number_in_CH1; Pattern_Number < cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern; Pattern_Number++)
                    {
                        // Patterns are taken from TreeNode_Sub_PTN at their global index, so the
                        // selection must not exceed that array's length. Raising channel 1 from 16
                        // to 20 appends indices 16–19 labelled PTN_17..PTN_20.
                        TreeView1.Nodes[0].Nodes[7].Nodes[0].Nodes.Add(TreeNode_Sub_PTN[Pattern_Number]);
                        TreeNode_Sub_PTN[Pattern_Number].Text = "PTN_" + (Pattern_Number + 1).ToString("00");
                        cs15_Sub_PTN[Pattern_Number].my_CH_Number = 0;  
                    }

                    // ▲再度 CH1 の PTN 現有数を更新
                    MAX_PTN_Number_in_CH1 = TreeView1.Nodes[0].Nodes[7].Nodes[0].GetNodeCount(false);

                    // ▲残りの PTN を CH2 に追加
                    if (MAX_PTN_Number_in_CH1 < cs14_MAX_Number_of_Pattern_Value)
                    {
                        for (int PTN_Number = MAX_PTN_Number_in_CH1; PTN_Number < cs14_MAX_Number_of_Pattern_Value; PTN_Number++)
                        {
                            TreeView1.Nodes[0].Nodes[7].Nodes[1].Nodes.Add(TreeNode_Sub_PTN[PTN_Number]);
                            TreeNode_Sub_PTN[PTN_Number].Text = "PTN_" + ((PTN_Number - MAX_PTN_Number_in_CH1 + 1).ToString("00"));
                            // Ownership is reassigned together with the tree move, so each array
                            // entry's my_CH_Number matches the channel node it now sits under.
                            cs15_Sub_PTN[PTN_Number].my_CH_Number = 1; 
                        }
                    }
                }
            }
        }




        /// <summary>
        /// 【設計完了】 製品仕様の６番（イベント信号）のフォーカスが外れたとき、機能をツリービューから消去・挿入を行う
        /// </summary>
        public void Specification_ComboBox_6_LostFocus(Object sender, EventArgs e)
        {
            bool tv_flg = TreeNode_EVENT_DO.IsExpanded;

            // ▲現在の EVENT_DO ノード数
            int count = TreeView1.Nodes[0].Nodes[3].GetNodeCount(false);

            // Counting goes through TreeView1.Nodes[0].Nodes[3] while adding goes through
            // TreeNode_EVENT_DO; the loops assume both are the same node. Index 0 caps the list at
            // 8, index 1 makes it exactly 12, and index 2 fills it up to 16 without trimming. Any
            // other SelectedIndex, including -1, changes nothing.
            switch (_cs01_Product_Name.Specification_ComboBox[6].SelectedIndex)
            {
                // ▲[非対応／０の場合]
                case 0:
                    // This case only trims and never adds; a list already at 8 or fewer is left as
                    // it is. From 16 nodes it removes positions 15 down to 8.
                    if (count > 8)
                    {
                        TreeView1.BeginUpdate();
                        while (count > 8)
                        {
                            TreeView1.Nodes[0].Nodes[3].Nodes[count - 1].Remove();
                            count = TreeView1.Nodes[0].Nodes[3].GetNodeCount(false);
                        }
                        TreeView1.EndUpdate();
                    }
                    break;

                // ▲[12入力] に変更するとき
                case 1:
                    // ▲[12入力]を超える分を削除する
                    if (count > 12)
                    {
                        TreeView1.BeginUpdate();
                        // Removal runs from the end, so the nodes that stay are the
                        // lowest-numbered ones and the array order holds.
                        while (count > 12)
                        {
                            TreeView1.Nodes[0].Nodes[3].Nodes[count - 1].Remove();
                            count = TreeView1.Nodes[0].Nodes[3].GetNodeCount(false);
                        }
                        TreeView1.EndUpdate();
                    }

                    // ▲[12入力] まで追加する
                    else if (count < 12)
                    {
                        TreeView1.BeginUpdate();
                        // New nodes are taken from the array at their own position; growing from 8
                        // appends TreeNode_Sub_EVENT_DO[8] through [11]. This keeps node n equal
                        // to array item n, as long as the existing nodes are the first count
                        // items.
                        for (int position = count; position < 12; position++)
                        { TreeNode_EVENT_DO.Nodes.Add(TreeNode_Sub_EVENT_DO[position]); }
                        TreeView1.EndUpdate();
                    }
                    break;

                case 2:
                    // ▲[16入力]を可視化する
                    if (count < 16)
                    {
                        TreeView1.BeginUpdate();
                        // Growing from 12 appends items 12–15, and a list already at 16 or more is
                        // not touched.
                        for (int position = count; position < 16; position++)
                        { TreeNode_EVENT_DO.Nodes.Add(TreeNode_Sub_EVENT_DO[position]); }
                        TreeView1.EndUpdate();
                    }
                    break;
            }
        }




        /// <summary>
        /// Form2 から新規作成を選んだときに、製品選択用の小さなウィンドウへ切り換えます
        /// </summary>
        public void Open_Select_Product_from_Form2(Point form2_Location)
        {
            // ▲最大化中は通常サイズへ戻す
            if (Form_MaximizeBox_flg) { WindowState = FormWindowState.Normal; }

            // Turns the main form into a small fixed dialog for picking a product. The sizes and
            // flags are set before the menu, toolstrip and base panel are disposed and the
            // selection window is built.
            this.Text = Properties.Resources.id_form1_New;
            dummy_txt = "新規作成";
            // MinimumSize is lowered before Size is set; with a larger minimum still in force, the
            // 320x165 size would be clamped back up.
            this.MinimumSize = new Size(320, 165);
            this.Size = new Size(320, 165);
            // The dialog sits 15 pixels right of Form2's left edge and is centred vertically in
            // the working area, less 8. A working height of 1040 and a form height of 165 give
            // 520-82-8=430.
            Location = new Point(form2_Location.X + 15, Screen.GetWorkingArea(this).Height / 2 - this.Height / 2 - 8);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ControlBox = false;
            // The Size change above still raises Form1_SizeChanged with the flag set while
            // Base_Panel exists. From this point on, size events skip both the toolstrip size
            // boxes and all panel resizing, because those controls are disposed next.
            Start_up_Completed_flg = false;

            // ▲メニュー・ツールストリップ・全体ベースを破棄して、製品選択画面を作ります
            _cs91_MenuStrip.MenuStrip1.Dispose();
            _cs92_ToolStrip._ToolStrip.Dispose();
            Base_Panel.Dispose();
            // The selection window is built only after the old menu, toolstrip and base panel are
            // gone, so the form holds just the new controls.
            _Select_Product.Create_Select_Product_Window(1);
        }
    }
}
