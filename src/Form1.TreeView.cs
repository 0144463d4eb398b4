/*
 * Builds the parameter navigation tree for the form and turns each node selection into showing the
 * matching settings panel. Create_TreeNode clears TreeView1 and rebuilds a hierarchy under one
 * root node, storing every node in form fields. The number of children each branch gets depends on
 * the input and output radio selections, one product-code entry, the product type value and the
 * channel-1 pattern count. Each node's Name is a prefix plus a two-digit number.
 * TreeView1_AfterSelect switches on that Name to highlight the node, build or reinitialize a
 * panel, and then either move the selection to a child node or call Panel_Dispose_by_TreeView. The
 * handler reads the node fields and arrays that Create_TreeNode fills, so the tree has to be built
 * before any node is selected.
 */
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ParameterAssistant.Properties;

namespace ParameterAssistant
{
    public partial class Form1 : Form
    {

        private void Create_TreeNode()
        {
            // Every rebuild starts from an empty tree. The TreeNode fields below are then
            // reassigned to fresh nodes, so any reference to an old node no longer points into the
            // tree.
            TreeView1.Nodes.Clear();

            // One counter is shared by all the loops below; each loop resets it in its own
            // initializer.
            int I;

            // A new ImageList is attached on every rebuild. The closed image takes index 0, which
            // nodes use by default, and the open image takes index 1, which the root uses when it
            // is selected at the end of this method.
            System.Windows.Forms.ImageList TreeViewImageList = new System.Windows.Forms.ImageList();
            TreeViewImageList.Images.Add(Resources._closed);
            TreeViewImageList.Images.Add(Resources._open);
            TreeView1.ImageList = TreeViewImageList;

            //Product_Name
            TreeNode_Product_Name = new TreeNode();
            // These Name strings are the keys that TreeView1_AfterSelect switches on, so a renamed
            // node would no longer reach its panel. The root's Text is not set anywhere in this
            // method.
            TreeNode_Product_Name.Name = "cs01_01";
            TreeNode_Product_Name.ForeColor = System.Drawing.Color.Black;
            TreeNode_Product_Name.BackColor = System.Drawing.Color.White;
            TreeView1.Nodes.Add(TreeNode_Product_Name);

            //UNIT/RANGE
            TreeNode_UNIT_RANGE = new TreeNode();
            TreeNode_UNIT_RANGE.Name = "cs02_01";
            TreeNode_UNIT_RANGE.Text = "UNIT/RANGE";
            TreeNode_UNIT_RANGE.ForeColor = System.Drawing.Color.Black;
            TreeNode_UNIT_RANGE.BackColor = System.Drawing.Color.White;
            TreeNode_Product_Name.Nodes.Add(TreeNode_UNIT_RANGE);

            // Both channel nodes are always created, even when only one is attached. The handler
            // can then index either entry without a null check.
            TreeNode_Sub_UNIT_RANGE = new TreeNode[2];
            for (I = 0; I < 2; I++)
            {
                TreeNode_Sub_UNIT_RANGE[I] = new TreeNode();
                TreeNode_Sub_UNIT_RANGE[I].Name = "cs03_" + (I + 1).ToString("00");
                TreeNode_Sub_UNIT_RANGE[I].Text = "CH" + (I + 1).ToString();
                TreeNode_Sub_UNIT_RANGE[I].ForeColor = System.Drawing.Color.Black;
                TreeNode_Sub_UNIT_RANGE[I].BackColor = System.Drawing.Color.White;
            }

            // Input selection 0 shows only CH1, and selections 1 to 3 show CH1 and CH2. Any other
            // value leaves UNIT/RANGE with no children.
            switch (cs01_RadioButton_SelectIndex_Input)
            {
                case 0:
                    TreeNode_UNIT_RANGE.Nodes.Add(TreeNode_Sub_UNIT_RANGE[0]);
                    break;
                case 1:
                case 2:
                case 3:
                    TreeNode_UNIT_RANGE.Nodes.Add(TreeNode_Sub_UNIT_RANGE[0]);
                    TreeNode_UNIT_RANGE.Nodes.Add(TreeNode_Sub_UNIT_RANGE[1]);
                    break;
            }

            //SV
            TreeNode_SV = new TreeNode();
            TreeNode_SV.Name = "cs04_01";
            TreeNode_SV.Text = "SV";
            TreeNode_SV.ForeColor = System.Drawing.Color.Black;
            TreeNode_SV.BackColor = System.Drawing.Color.White;
            TreeNode_Product_Name.Nodes.Add(TreeNode_SV);

            //PID
            TreeNode_PID = new TreeNode();
            TreeNode_PID.Name = "cs05_01";
            TreeNode_PID.Text = "PID";
            TreeNode_PID.ForeColor = System.Drawing.Color.Black;
            TreeNode_PID.BackColor = System.Drawing.Color.White;
            TreeNode_Product_Name.Nodes.Add(TreeNode_PID);

            // PID1 to PID10 are always attached, named cs06_01 to cs06_10, regardless of the
            // product settings.
            TreeNode_Sub_PID = new TreeNode[10];
            for (I = 0; I < 10; I++)
            {
                TreeNode_Sub_PID[I] = new TreeNode();
                TreeNode_Sub_PID[I].Name = "cs06_" + (I + 1).ToString("00");
                TreeNode_Sub_PID[I].Text = "PID" + (I + 1).ToString();
                TreeNode_Sub_PID[I].ForeColor = System.Drawing.Color.Black;
                TreeNode_Sub_PID[I].BackColor = System.Drawing.Color.White;

                TreeNode_PID.Nodes.Add(TreeNode_Sub_PID[I]);
            }

            //EVENT/DO
            TreeNode_EVENT_DO = new TreeNode();
            // The dd prefix marks a grouping node with no panel of its own. AfterSelect sends a
            // selection of it on to the first child.
            TreeNode_EVENT_DO.Name = "dd07_00";
            TreeNode_EVENT_DO.Text = "EVENT/DO";
            TreeNode_EVENT_DO.ForeColor = System.Drawing.Color.Black;
            TreeNode_EVENT_DO.BackColor = System.Drawing.Color.White;
            TreeNode_Product_Name.Nodes.Add(TreeNode_EVENT_DO);

            // The seventh product-code entry sets how many EVENT/DO children are shown: "0" gives
            // 8, "1" gives 12 and "2" gives 16. Any other value leaves Sub_EVENT_DO_Node_Number at
            // whatever it held before this call.
            switch (cs01_ComboBox_Text_ProductCode[6])
            {
                case "0":
                    Sub_EVENT_DO_Node_Number = 8;
                    break;

                case "1":
                    Sub_EVENT_DO_Node_Number = 12;
                    break;

                case "2":
                    Sub_EVENT_DO_Node_Number = 16;
                    break;

            }


            // All 16 nodes are always created, so the cs07_01 to cs07_16 cases in AfterSelect can
            // index any of them. Only the first Sub_EVENT_DO_Node_Number nodes are attached to the
            // tree.
            TreeNode_Sub_EVENT_DO = new TreeNode[16];
            for (I = 0; I < 16; I++)
            {
                TreeNode_Sub_EVENT_DO[I] = new TreeNode();
                TreeNode_Sub_EVENT_DO[I].Name = "cs07_" + (I + 1).ToString("00");

                // The first three nodes are events and the rest are digital outputs numbered from
                // 1. For example, I = 3 gives DO1 and I = 15 gives DO13.
                if (I < 3)
                {
                    TreeNode_Sub_EVENT_DO[I].Text = "EV" + (I + 1).ToString();
                }
                else
                {
                    TreeNode_Sub_EVENT_DO[I].Text = "DO" + (I - 2).ToString();
                }

                TreeNode_Sub_EVENT_DO[I].ForeColor = System.Drawing.Color.Black;
                TreeNode_Sub_EVENT_DO[I].BackColor = System.Drawing.Color.White;

                // With the count at 12, nodes 0 to 11 are attached, which gives EV1 to EV3 and DO1
                // to DO9. DO10 to DO13 exist but stay out of the tree.
                if (I < Sub_EVENT_DO_Node_Number)
                {
                    TreeNode_EVENT_DO.Nodes.Add(TreeNode_Sub_EVENT_DO[I]);
                }
            }


            //DI_OPTION
            TreeNode_DI_OPTION = new TreeNode();
            TreeNode_DI_OPTION.Name = "cs08_01";
            TreeNode_DI_OPTION.Text = "DI/OPTION";
            TreeNode_DI_OPTION.ForeColor = System.Drawing.Color.Black;
            TreeNode_DI_OPTION.BackColor = System.Drawing.Color.White;
            TreeNode_Product_Name.Nodes.Add(TreeNode_DI_OPTION);

            //CTRL_OUTPUT
            TreeNode_CTRL_OUTPUT = new TreeNode();
            TreeNode_CTRL_OUTPUT.Name = "cs09_01";
            TreeNode_CTRL_OUTPUT.Text = "CTRL_OUTPUT";
            TreeNode_CTRL_OUTPUT.ForeColor = System.Drawing.Color.Black;
            TreeNode_CTRL_OUTPUT.BackColor = System.Drawing.Color.White;
            TreeNode_Product_Name.Nodes.Add(TreeNode_CTRL_OUTPUT);

            TreeNode_Sub_CTRL_OUTPUT = new TreeNode[2];
            for (I = 0; I < 2; I++)
            {
                TreeNode_Sub_CTRL_OUTPUT[I] = new TreeNode();
                TreeNode_Sub_CTRL_OUTPUT[I].Name = "cs10_" + (I + 1).ToString("00");
                TreeNode_Sub_CTRL_OUTPUT[I].Text = "OUT" + (I + 1).ToString();
                TreeNode_Sub_CTRL_OUTPUT[I].ForeColor = System.Drawing.Color.Black;
                TreeNode_Sub_CTRL_OUTPUT[I].BackColor = System.Drawing.Color.White;
            }

            // Output channels depend on both radio groups. Input selection 0 or 1 shows OUT1 alone
            // when the output selection is 0, and shows OUT1 and OUT2 otherwise. Input selection 2
            // or 3 always shows both. Any other input value shows neither.
            switch (cs01_RadioButton_SelectIndex_Input)
            {
                case 0:
                case 1:
                    if (cs01_RadioButton_SelectIndex_Output == 0)
                    {
                        TreeNode_CTRL_OUTPUT.Nodes.Add(TreeNode_Sub_CTRL_OUTPUT[0]);
                    }
                    else
                    {
                        TreeNode_CTRL_OUTPUT.Nodes.Add(TreeNode_Sub_CTRL_OUTPUT[0]);
                        TreeNode_CTRL_OUTPUT.Nodes.Add(TreeNode_Sub_CTRL_OUTPUT[1]);
                    }
                    break;
                case 2:
                case 3:
                    TreeNode_CTRL_OUTPUT.Nodes.Add(TreeNode_Sub_CTRL_OUTPUT[0]);
                    TreeNode_CTRL_OUTPUT.Nodes.Add(TreeNode_Sub_CTRL_OUTPUT[1]);
                    break;
            }

            // FIX_MODE and PROGRAM exist only for product type values 1, 3, 6 and 7. For any other
            // value their fields are not reassigned here, and the tree has no cs12 to cs15 nodes
            // to select.
            switch (cs51_ProductType_Value)
            {
                case 1:
                case 3:
                case 6:
                case 7:
                    //FIX_MODE
                    TreeNode_FIX_MODE = new TreeNode();
                    TreeNode_FIX_MODE.Name = "dd12_00";
                    TreeNode_FIX_MODE.Text = "FIX_MODE";
                    TreeNode_FIX_MODE.ForeColor = System.Drawing.Color.Black;
                    TreeNode_FIX_MODE.BackColor = System.Drawing.Color.White;
                    TreeNode_Product_Name.Nodes.Add(TreeNode_FIX_MODE);

                    TreeNode_Sub_FIX_MODE = new TreeNode[2];
                    for (I = 0; I < 2; I++)
                    {
                        TreeNode_Sub_FIX_MODE[I] = new TreeNode();
                        TreeNode_Sub_FIX_MODE[I].Name = "cs12_" + (I + 1).ToString("00");
                        TreeNode_Sub_FIX_MODE[I].Text = "CH" + (I + 1).ToString();
                        TreeNode_Sub_FIX_MODE[I].ForeColor = System.Drawing.Color.Black;
                        TreeNode_Sub_FIX_MODE[I].BackColor = System.Drawing.Color.White;
                    }

                    // Only input selection 3 attaches the second FIX_MODE channel; selections 0 to
                    // 2 attach CH1 alone.
                    switch (cs01_RadioButton_SelectIndex_Input)
                    {
                        case 0:
                        case 1:
                        case 2:
                            TreeNode_FIX_MODE.Nodes.Add(TreeNode_Sub_FIX_MODE[0]);
                            break;
                        case 3:
                            TreeNode_FIX_MODE.Nodes.Add(TreeNode_Sub_FIX_MODE[0]);
                            TreeNode_FIX_MODE.Nodes.Add(TreeNode_Sub_FIX_MODE[1]);
                            break;
                    }

                    //PROGRAM
                    TreeNode_PROGRAM = new TreeNode();
                    TreeNode_PROGRAM.Name = "cs13_01";
                    TreeNode_PROGRAM.Text = "PROGRAM";
                    TreeNode_PROGRAM.ForeColor = System.Drawing.Color.Black;
                    TreeNode_PROGRAM.BackColor = System.Drawing.Color.White;
                    TreeNode_Product_Name.Nodes.Add(TreeNode_PROGRAM);

                    TreeNode_Sub_CH = new TreeNode[2];
                    for (I = 0; I < 2; I++)
                    {
                        TreeNode_Sub_CH[I] = new TreeNode();
                        TreeNode_Sub_CH[I].Name = "cs14_" + (I + 1).ToString("00");
                        TreeNode_Sub_CH[I].Text = "CH" + (I + 1).ToString();
                        TreeNode_Sub_CH[I].ForeColor = System.Drawing.Color.Black;
                        TreeNode_Sub_CH[I].BackColor = System.Drawing.Color.White;
                    }

                    // This follows the same channel rule as FIX_MODE. TreeNode_Sub_CH[1] still
                    // receives pattern nodes below, but those stay out of the tree unless input
                    // selection 3 attached CH2.
                    switch (cs01_RadioButton_SelectIndex_Input)
                    {
                        case 0:
                        case 1:
                        case 2:
                            TreeNode_PROGRAM.Nodes.Add(TreeNode_Sub_CH[0]);
                            break;
                        case 3:
                            TreeNode_PROGRAM.Nodes.Add(TreeNode_Sub_CH[0]);
                            TreeNode_PROGRAM.Nodes.Add(TreeNode_Sub_CH[1]);
                            break;
                    }

                    // Pattern nodes are numbered across both channels. The first N, where N is
                    // channel 1's selected pattern count, go under CH1; the rest go under CH2 with
                    // their label restarted at 01.
                    TreeNode_Sub_PTN = new TreeNode[20];
                    for (I = 0; I < cs14_MAX_Number_of_Pattern_Value; I++)
                    {

                        TreeNode_Sub_PTN[I] = new TreeNode();
                        TreeNode_Sub_PTN[I].Name = "cs15_" + (I + 1).ToString("00");

                        // For example, with N = 12 and a maximum of 20, I = 0 to 11 become PTN_01
                        // to PTN_12 under CH1. I = 12 gives 12 + 1 - 12 = 1, so it becomes PTN_01
                        // under CH2, and I = 19 becomes PTN_08. Names stay cs15_01 to cs15_20
                        // regardless, so AfterSelect indexes by the overall position.
                        if (I < cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern)
                        {
                            TreeNode_Sub_PTN[I].Text = "PTN_" + (I + 1).ToString("00");
                            TreeNode_Sub_PTN[I].ForeColor = System.Drawing.Color.Black;
                            TreeNode_Sub_PTN[I].BackColor = System.Drawing.Color.White;
                            TreeNode_Sub_CH[0].Nodes.Add(TreeNode_Sub_PTN[I]);
                        }
                        else
                        {
                            TreeNode_Sub_PTN[I].Text = "PTN_" + (I + 1 - cs14_Sub_CH[0].ComboBox_SelectIndex_Number_Of_Pattern).ToString("00");
                            TreeNode_Sub_PTN[I].ForeColor = System.Drawing.Color.Black;
                            TreeNode_Sub_PTN[I].BackColor = System.Drawing.Color.White;
                            TreeNode_Sub_CH[1].Nodes.Add(TreeNode_Sub_PTN[I]);
                        }
                    }
                    break;

            }


            //LOCK
            TreeNode_LOCK = new TreeNode();
            // LOCK is added after the optional branches, so it is always the root's last child.
            TreeNode_LOCK.Name = "cs11_01";
            TreeNode_LOCK.Text = "LOCK";
            TreeNode_LOCK.ForeColor = System.Drawing.Color.Black;
            TreeNode_LOCK.BackColor = System.Drawing.Color.White;
            TreeNode_Product_Name.Nodes.Add(TreeNode_LOCK);

            // Clearing the selection lets the next click on any node, including the one selected
            // before the rebuild, raise AfterSelect. Expanding the root shows the first level of
            // branches.
            Refresh_Product_Type_Comment();
            TreeView1.SelectedNode = null;
            TreeNode_Product_Name.Expand();
            TreeNode_Product_Name.SelectedImageIndex = 1;

        }

        /// <summary>
        /// Left empty, so no selection is cancelled before it happens.
        /// </summary>
        private void TreeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
        }

        /// <summary>
        /// Runs only when the selected node's Name differs from SelectedPanelName, so reselecting
        /// the current node does nothing. The first switch marks the chosen node LightGray and
        /// prepares its panel. Within a family of sibling nodes (same four-character prefix as
        /// SelectedPanelName), it only reinitializes the existing panel with the new index;
        /// otherwise it creates the panel first and sizes it to the form width minus 213 by 605.
        /// The second switch then either sets TreeView1.SelectedNode to a child, which raises this
        /// handler again for that child, or calls Panel_Dispose_by_TreeView with the event.
        /// </summary>
        protected void TreeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {

            //Panel
            if (e.Node.Name != SelectedPanelName)
            {

                switch (e.Node.Name)
                {

                    #region "Back_Color変更(変更時処理)"


                    // The root is the only top-level branch whose panel comes from
                    // CreatePanel_SR23_FP23.
                    case "cs01_01":
                        TreeNode_Product_Name.BackColor = System.Drawing.Color.LightGray;
                        _cs01_Product_Name.CreatePanel_SR23_FP23();
                        _cs01_Product_Name.SR23_FP23_Panel.Size = new Size(this.Width - 213, 605);
                        break;

                    case "cs02_01":

                        // UNIT/RANGE has its own panel only for input selections 1 and 2. For 0
                        // and 3, the second switch moves the selection to CH1 instead.
                        switch (cs01_RadioButton_SelectIndex_Input)
                        {
                            case 1:
                            case 2:
                                TreeNode_UNIT_RANGE.Expand();
                                TreeNode_UNIT_RANGE.BackColor = System.Drawing.Color.LightGray;
                                _cs02_UNIT_RANGE.CreatePanel_UNIT_RANGE();
                                _cs02_UNIT_RANGE._Panel.Size = new Size(this.Width - 213, 605);
                                break;
                        }
                        break;


                    case "cs03_01":
                    case "cs03_02":

                        // The number in the node's name minus one is used as the array index,
                        // matching how Create_TreeNode built the names: cs03_02 came from I = 1,
                        // so it is expected to map back to TreeNode_Sub_UNIT_RANGE[1].
                        TreeNode_Sub_UNIT_RANGE[int.Parse(Get_SubString(e.Node.Name, 5, 2)) - 1].BackColor = System.Drawing.Color.LightGray;

                        //リスト間の移動
                        if (Get_SubString(SelectedPanelName, 0, 4) == "cs03")
                        {
                            // Moving between CH1 and CH2 keeps the existing panel and only reloads
                            // it for the other channel index.
                            _cs03_Sub_UNIT_RANGE.Initialize_Sub_UNIT_RANGE(int.Parse(Get_SubString(e.Node.Name, 5, 2)) - 1);
                        }

                        else
                        {
                            // Arriving from another family needs the panel built before it can be
                            // initialized and resized; initializing first would act on a panel
                            // that does not exist yet.
                            _cs03_Sub_UNIT_RANGE.CreatePanel_Sub_UNIT_RANGE();
                            _cs03_Sub_UNIT_RANGE.Initialize_Sub_UNIT_RANGE(int.Parse(Get_SubString(e.Node.Name, 5, 2)) - 1);
                            _cs03_Sub_UNIT_RANGE._Panel.Size = new Size(this.Width - 213, 605);
                        }

                        break;


                    case "cs04_01":
                        TreeNode_SV.Expand();
                        TreeNode_SV.BackColor = System.Drawing.Color.LightGray;
                        _cs04_SV.CreatePanel_SV();
                        _cs04_SV.SV_Panel.Size = new Size(this.Width - 213, 605);
                        break;


                    case "cs05_01":
                        TreeNode_PID.Expand();
                        TreeNode_PID.BackColor = System.Drawing.Color.LightGray;
                        _cs05_PID.CreatePanel_PID();
                        _cs05_PID.PID_Panel.Size = new Size(this.Width - 213, 605);
                        break;

                    //Sub_PID
                    case "cs06_01":
                    case "cs06_02":
                    case "cs06_03":
                    case "cs06_04":
                    case "cs06_05":
                    case "cs06_06":
                    case "cs06_07":
                    case "cs06_08":
                    case "cs06_09":
                    case "cs06_10":

                        // This follows the same pattern as UNIT/RANGE channels, for PID1 to PID10.
                        TreeNode_Sub_PID[int.Parse(Get_SubString(e.Node.Name, 5, 2)) - 1].BackColor = System.Drawing.Color.LightGray;

                        //画面件移動
                        if (Get_SubString(SelectedPanelName, 0, 4) == "cs06")
                        {
                            _cs06_Sub_PID.Initialize_Sub_PID(int.Parse(Get_SubString(e.Node.Name, 5, 2)) - 1);
                        }

                        else
                        {
                            _cs06_Sub_PID.CreatePanel_SubPID();
                            _cs06_Sub_PID.Initialize_Sub_PID(int.Parse(Get_SubString(e.Node.Name, 5, 2)) - 1);
                            _cs06_Sub_PID.Sub_PID_Panel.Size = new Size(this.Width - 213, 605);
                        }

                        break;

                    //EVENT_DO
                    case "dd07_00":
                        //画面切り替え無し
                        break;

                    case "cs07_01":
                    case "cs07_02":
                    case "cs07_03":
                    case "cs07_04":
                    case "cs07_05":
                    case "cs07_06":
                    case "cs07_07":
                    case "cs07_08":
                    case "cs07_09":
                    case "cs07_10":
                    case "cs07_11":
                    case "cs07_12":
                    case "cs07_13":
                    case "cs07_14":
                    case "cs07_15":
                    case "cs07_16":

                        TreeNode_Sub_EVENT_DO[int.Parse(Get_SubString(e.Node.Name, 5, 2)) - 1].BackColor = System.Drawing.Color.LightGray;

                        //画面件移動
                        if (Get_SubString(SelectedPanelName, 0, 4) == "cs07")
                        {
                            // Moving between EVENT/DO children only reloads the panel for the new
                            // index.
                            _cs07_Sub_EVENT_DO.Initialize_Sub_EVENT_DO(int.Parse(Get_SubString(e.Node.Name, 5, 2)) - 1);
                        }

                        else
                        {
                            // Unlike the other families, the EVENT/DO panel takes the index when
                            // it is created as well as when it is initialized.
                            _cs07_Sub_EVENT_DO.CreatePanel_Sub_EVENT_DO(int.Parse(Get_SubString(e.Node.Name, 5, 2)) - 1);
                            _cs07_Sub_EVENT_DO.Initialize_Sub_EVENT_DO(int.Parse(Get_SubString(e.Node.Name, 5, 2)) - 1);
                            _cs07_Sub_EVENT_DO.Sub_EVENT_DO_Panel.Size = new Size(this.Width - 213, 605);
                        }

                        break;


                    case "cs08_01":
                        TreeNode_DI_OPTION.BackColor = System.Drawing.Color.LightGray;
                        _cs08_DI_OPTION.CreatePanel_DI_OPTION();
                        _cs08_DI_OPTION.DI_OPTION_Panel.Size = new Size(this.Width - 213, 605);
                        break;

                    case "cs09_01":
                        // CTRL_OUTPUT has its own panel only when the first product-code entry is
                        // "MS". For other codes, the second switch moves the selection to OUT1.
                        if (cs01_ComboBox_Text_ProductCode[0] == "MS")
                        {
                            TreeNode_CTRL_OUTPUT.Expand();
                            TreeNode_CTRL_OUTPUT.BackColor = System.Drawing.Color.LightGray;
                            _cs09_CTRL_OUTPUT.CreatePanel_CTRL_OUTPUT();
                            _cs09_CTRL_OUTPUT.CTRL_OUTPUT_Panel.Size = new Size(this.Width - 213, 605);
                        }
                        break;

                    case "cs10_01":
                    case "cs10_02":


                        TreeNode_Sub_CTRL_OUTPUT[int.Parse(Get_SubString(e.Node.Name, 5, 2)) - 1].BackColor = System.Drawing.Color.LightGray;

                        //リスト間の移動
                        if (Get_SubString(SelectedPanelName, 0, 4) == "cs10")
                        {
                            _cs10_Sub_CTRL_OUTPUT.Initialize_Sub_CTRL_OUTPUT(int.Parse(Get_SubString(e.Node.Name, 5, 2)) - 1);
                        }

                        else
                        {
                            _cs10_Sub_CTRL_OUTPUT.CreatePanel_Sub_CTRL_OUTPUT();
                            _cs10_Sub_CTRL_OUTPUT.Initialize_Sub_CTRL_OUTPUT(int.Parse(Get_SubString(e.Node.Name, 5, 2)) - 1);
                            _cs10_Sub_CTRL_OUTPUT.Sub_CTRL_OUTPUT_Panel.Size = new Size(this.Width - 213, 605);
                        }

                        break;

                    case "cs11_01":
                        TreeNode_LOCK.BackColor = System.Drawing.Color.LightGray;
                        _cs11_LOCK.CreatePanel_LOCK();
                        _cs11_LOCK._Panel.Size = new Size(this.Width - 213, 605);
                        break;


                    //FIX_MODE
                    case "dd12_00":
                        //画面切り替え無し
                        break;

                    case "cs12_01":
                    case "cs12_02":

                        TreeNode_Sub_FIX_MODE[int.Parse(Get_SubString(e.Node.Name, 5, 2)) - 1].BackColor = System.Drawing.Color.LightGray;

                        //リスト間の移動
                        if (Get_SubString(SelectedPanelName, 0, 4) == "cs12")
                        {
                            _cs12_Sub_FIX_MODE.Initialize_Sub_FIX_MODE(int.Parse(Get_SubString(e.Node.Name, 5, 2)) - 1);
                        }

                        else
                        {
                            _cs12_Sub_FIX_MODE.CreatePanel_Sub_FIX_MODE();
                            _cs12_Sub_FIX_MODE.Initialize_Sub_FIX_MODE(int.Parse(Get_SubString(e.Node.Name, 5, 2)) - 1);
                            _cs12_Sub_FIX_MODE.Sub_FIX_MODE_Panel.Size = new Size(this.Width - 213, 605);
                        }

                        break;

                    //PROGRAM
                    case "cs13_01":
                        TreeNode_PROGRAM.Expand();
                        TreeNode_PROGRAM.BackColor = System.Drawing.Color.LightGray;
                        _cs13_PROGRAM.CreatePanel_PROGRAM();
                        _cs13_PROGRAM.Initialize_PROGRAM();
                        _cs13_PROGRAM._Panel.Size = new Size(this.Width - 213, 605);
                        break;

                    //Sub_CH
                    case "cs14_01":
                    case "cs14_02":
                        TreeNode_Sub_CH[int.Parse(Get_SubString(e.Node.Name, 5, 2)) - 1].BackColor = System.Drawing.Color.LightGray;

                        //画面件移動
                        if (Get_SubString(SelectedPanelName, 0, 4) == "cs14")
                        {
                            // A second expression reads one character at offset 6 for the Expand
                            // index. Unlike the offset 5, length 2 read used for the other index,
                            // this single-digit form covers only cs14_01 and cs14_02. Expanding
                            // the channel shows its pattern nodes.
                            _cs14_Sub_CH.Initialize_Sub_PROGRAM(int.Parse(Get_SubString(e.Node.Name, 5, 2)) - 1);
                            TreeNode_Sub_CH[int.Parse(Get_SubString(e.Node.Name, 6, 1)) - 1].Expand();
                        }

                        else
                        {

                            _cs14_Sub_CH.CreatePanel_Sub_CH();
                            _cs14_Sub_CH.Initialize_Sub_PROGRAM(int.Parse(Get_SubString(e.Node.Name, 5, 2)) - 1);
                            TreeNode_Sub_CH[int.Parse(Get_SubString(e.Node.Name, 6, 1)) - 1].Expand();
                            _cs14_Sub_CH._Panel.Size = new Size(this.Width - 213, 605);
                        }

                        break;



                    //Sub_PTN
                    case "cs15_01":
                    case "cs15_02":
                    case "cs15_03":
                    case "cs15_04":
                    case "cs15_05":
                    case "cs15_06":
                    case "cs15_07":
                    case "cs15_08":
                    case "cs15_09":
                    case "cs15_10":
                    case "cs15_11":
                    case "cs15_12":
                    case "cs15_13":
                    case "cs15_14":
                    case "cs15_15":
                    case "cs15_16":
                    case "cs15_17":
                    case "cs15_18":
                    case "cs15_19":
                    case "cs15_20":

                        // Pattern nodes use their overall position 0 to 19 as the index, not the
                        // per-channel label. For example, with 12 patterns on CH1, the CH2 node
                        // shown as PTN_01 is cs15_13 and indexes entry 12.
                        TreeNode_Sub_PTN[int.Parse(Get_SubString(e.Node.Name, 5, 2)) - 1].BackColor = System.Drawing.Color.LightGray;

                        //画面件移動
                        if (Get_SubString(SelectedPanelName, 0, 4) == "cs15")
                        {
                            _cs15_Sub_PTN.Initialize_Sub_PTN_Common(int.Parse(Get_SubString(e.Node.Name, 5, 2)) - 1);
                        }
                        else
                        {
                            // The pattern page is assembled in order: the outer panel, its size,
                            // the common settings panel, that panel's values, and then the chart
                            // panel.
                            _cs15_Sub_PTN.CreatePanel_Sub_PTN_Panel(int.Parse(Get_SubString(e.Node.Name, 5, 2)) - 1);
                            _cs15_Sub_PTN._Panel.Size = new Size(this.Width - 213, 605);
                            _cs15_Sub_PTN.CreatePanel_Sub_PTN_Common_Panel(int.Parse(Get_SubString(e.Node.Name, 5, 2)) - 1);
                            _cs15_Sub_PTN.Initialize_Sub_PTN_Common(int.Parse(Get_SubString(e.Node.Name, 5, 2)) - 1);
                            _cs15_Sub_PTN.CreatePanel_Sub_PTN_Chart_Panel(int.Parse(Get_SubString(e.Node.Name, 5, 2)) - 1);
                        }

                        // This runs on both paths, so the view mode stored for the chosen pattern
                        // is applied whether the panel was just built or reused.
                        _cs15_Sub_PTN.Sub_PTN_Panel_Switching_Work(cs15_Sub_PTN[int.Parse(Get_SubString(e.Node.Name, 5, 2)) - 1]._Panel_Mode);

                        break;

                    #endregion

                }

                // This second pass decides what follows the panel work. Grouping nodes, and
                // branches whose panel depends on the product, hand the selection to their first
                // child. Every other node goes to Panel_Dispose_by_TreeView with the event.
                switch (e.Node.Name)
                {

                    #region "再選択時の処理"

                    case "cs02_01":

                        switch (cs01_RadioButton_SelectIndex_Input)
                        {
                            // Input selection 0 and 3 have no UNIT/RANGE panel, so the selection
                            // jumps to CH1. The resulting AfterSelect call takes the cs03 path and
                            // builds that panel.
                            case 0:

                                TreeView1.SelectedNode = TreeNode_Sub_UNIT_RANGE[0];

                                break;

                            case 1:
                            case 2:

                                // Input selection 1 and 2 built the UNIT/RANGE panel in the first
                                // switch, so the normal panel handling applies.
                                Panel_Dispose_by_TreeView(e);

                                break;


                            // Input selections outside 0 to 3 fall through both switches with no
                            // panel and no redirection.
                            case 3:


                                TreeView1.SelectedNode = TreeNode_Sub_UNIT_RANGE[0];
                                break;
                        }

                        break;

                    case "dd07_00":

                        // EVENT/DO has no panel, so selecting it always opens its first child
                        // (EV1). That node is attached whenever the count is 8, 12 or 16.
                        TreeView1.SelectedNode = TreeNode_Sub_EVENT_DO[0];


                        break;


                    case "cs09_01":

                        if (cs01_ComboBox_Text_ProductCode[0] == "MS")
                        {
                            Panel_Dispose_by_TreeView(e);
                        }

                        else
                        {
                            // For product codes other than "MS", no CTRL_OUTPUT panel was built,
                            // so OUT1 is selected instead.
                            TreeView1.SelectedNode = TreeNode_Sub_CTRL_OUTPUT[0];

                        }

                        break;

                    case "dd12_00":

                        // FIX_MODE has no panel, so selecting it always opens channel CH1.
                        TreeView1.SelectedNode = TreeNode_Sub_FIX_MODE[0];

                        break;


                    default:

                        // This covers the root, SV, PID, PROGRAM, LOCK, DI/OPTION and every child
                        // node, each of which prepared its panel in the first switch.
                        Panel_Dispose_by_TreeView(e);

                        break;


                        #endregion

                }
            }
        }
    }
}
