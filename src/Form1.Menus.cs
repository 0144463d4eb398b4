/*
 * Handles the main form's menu and toolbar actions: printing, screen capture, communication
 * dialogs, opening a PDF manual, the version box, and resizing the form from typed width and
 * height values. It also rebuilds the product label and child nodes in TreeView1, and the PV
 * limits, from the current product settings. Each dialog is a modal Form3, Form4 or Form5 built
 * with a reference to this form, then disposed once it closes. The communication menus set
 * Comm_Setting_Mode (0, 1 or 2) and, for writes, Diff_Param_only_Comm_Write_Mode on this form
 * before creating Form3. Screen printing takes two steps: the menu enables ScreenCapture_Timer,
 * and its tick stores the capture in Capture_Image before opening Form5.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;

using System.Resources;
using System.Runtime.InteropServices;
using System.IO;
using System.IO.Ports;
using System.Drawing.Printing;


namespace ParameterAssistant
{
    public partial class Form1 : Form
    {
        #region 変数エリア

        #region お絵描きに関する変数

        /// <summary>
        /// Sequential layout makes the four ints marshal in the order left, top, right, bottom,
        /// which is the layout of the native rectangle filled by GetWindowRect and
        /// DwmGetWindowAttribute.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        #endregion

    #endregion

        #region Printing


        /// <summary>
        /// The print dialog opens only when PrinterSettings reports at least one installed printer;
        /// otherwise a warning is shown and nothing else happens.
        /// </summary>
        public void Param_Print_Menu_Click(object sender, EventArgs e)
        {
            if (PrinterSettings.InstalledPrinters.Count > 0)
            {
                Form4 f4 = new Form4(this);

                f4.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here once the modal loop returns.
                f4.Dispose();
            }
            else
            {
                MessageBox.Show(ParameterAssistant.Properties.Resources.id_form1_printer_Error_Message,
                                ParameterAssistant.Properties.Resources.id__Message,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Records a fixed Japanese note in dummy_txt after the warning is dismissed, as
                // the other error branches in this file do.
                dummy_txt = "プリンタドライバがインストールされていません。";
            }
        }

        /// <summary>
        /// The capture is not taken inside the click handler; enabling the timer defers it to a
        /// later tick on the UI thread.
        /// </summary>
        public void Screen_Print_Menu_Click(object sender, EventArgs e)
        {
            if (PrinterSettings.InstalledPrinters.Count > 0)
            {
                this.ScreenCapture_Timer.Enabled = true;
            }
            else
            {
                MessageBox.Show(ParameterAssistant.Properties.Resources.id_form1_printer_Error_Message,
                                ParameterAssistant.Properties.Resources.id__Message,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                dummy_txt = "プリンタドライバがインストールされていません。";
            }
        }

        private void ScreenCapture_Timer_Tick(object sender, EventArgs e)
        {
            // The timer is disabled first so each menu click gives exactly one capture; a Windows
            // Forms timer keeps ticking during the modal loop of Form5 and would otherwise open
            // further dialogs.
            this.ScreenCapture_Timer.Enabled = false;

            // Capture_Image must be set before Form5 is constructed, since Form5 receives this
            // form rather than the bitmap.
            Capture_Image = CaptureActiveWindow();

            Form5 f5 = new Form5(this);
            f5.ShowDialog();
            f5.Dispose();
        }


        /// <summary>
        /// Copies the primary screen's pixels from the desktop DC (GetDC with a zero window handle)
        /// into a new bitmap of the primary screen's size with BitBlt SRCCOPY. The caller owns the
        /// returned bitmap. The image HDC is released before its Graphics is disposed, and the
        /// desktop DC is released last.
        /// </summary>
        public static Bitmap CaptureScreen()
        {
            //デスクトップ全体のhDCを取得する
            IntPtr desktopHdc = GetDC(IntPtr.Zero);

            //デスクトップ全体のBitmapを作成する
            Bitmap bmp = new Bitmap(
                Screen.PrimaryScreen.Bounds.Width,
                Screen.PrimaryScreen.Bounds.Height);

            //Bitmapの Graphicsを取得する
            Graphics g = Graphics.FromImage(bmp);

            //image全体のhdcを取得する
            IntPtr imageHdc = g.GetHdc();

            //デスクトップ全体のhdcから、
            //Bitmap全体のhdcにBlt(画像を転送)する
            BitBlt(
                imageHdc,
                0, 0, bmp.Width, bmp.Height,
                desktopHdc,
                0, 0, SRCCOPY);

            //hdcを解放する
            g.ReleaseHdc(imageHdc);

            //Graphicsオブジェクトを解放する
            g.Dispose();

            //デスクトップ全体のhDCを解放する
            ReleaseDC(IntPtr.Zero, desktopHdc);
            return bmp;
        }

        /// <summary>
        /// Captures a fixed inner region of whichever window is in the foreground when called, not
        /// necessarily this form. The region is the window rectangle minus fixed margins. Example
        /// with a 1000x700 window and FrameBorderSize 4x4: width 1000-201-6=793, height
        /// 700-93-6=601, copied from x=3+198+2=203, y=99 of the window DC.
        /// </summary>
        public static Bitmap CaptureActiveWindow()
        {
            // Create the image
            Bitmap tmp_Bitmap = null;

            // What window are we taking a screenshot of
            IntPtr Foreground_hwnd = IntPtr.Zero;
            IntPtr Active_Window_hdc = IntPtr.Zero;
            IntPtr ImageHdc = IntPtr.Zero;  // actual image DC

            // The window handle and its whole-window DC are taken at call time, so any window that
            // becomes active before the timer tick is the one captured.
            Foreground_hwnd = GetForegroundWindow();
            //Textが表示されないので、GetDCの代替品（DWM-ON OK）
            Active_Window_hdc = GetWindowDC(Foreground_hwnd);

            int width;
            int height;

            //DWMのお陰でSizeが大きくなっているので補正する為
            RECT DWM_Window_Rect = new RECT();
            RECT Window_Rect = new RECT();
            DwmGetWindowAttribute(Foreground_hwnd, 9, out DWM_Window_Rect, Marshal.SizeOf(typeof(RECT)));
            // Window_Rect is in screen coordinates and includes the frame; only this rectangle is
            // used to size the bitmap.
            GetWindowRect(Foreground_hwnd, ref Window_Rect);

            // Both sizes subtract a fixed margin plus twice (border size minus 1). They are
            // computed first so that windows too small for the margins can be rejected before a
            // Bitmap is created.
            width = Window_Rect.right - Window_Rect.left - 201 - ((SystemInformation.FrameBorderSize.Width - 1) * 2);
            height = Window_Rect.bottom - Window_Rect.top - 93 - ((SystemInformation.FrameBorderSize.Height - 1) * 2);

            // A computed size of 10 or less, which covers zero or negative results, takes the else
            // branch instead of building a bitmap from it.
            if (width > 10 && height > 10)
            {
                // Recomputes the same expressions as width and height, so the bitmap matches the
                // checked sizes.
                tmp_Bitmap
                 = new Bitmap(Window_Rect.right - Window_Rect.left - 201 - ((SystemInformation.FrameBorderSize.Width - 1) * 2)
                    , Window_Rect.bottom - Window_Rect.top - 93 - ((SystemInformation.FrameBorderSize.Height - 1) * 2));

                Graphics gfxBMP = Graphics.FromImage(tmp_Bitmap);

                ImageHdc = gfxBMP.GetHdc();
                // The source offsets are measured from the top-left of the whole window DC, frame
                // included, so the copy skips a fixed strip at the left and top.
                BitBlt(
                    ImageHdc,
                    0, 0, tmp_Bitmap.Width, tmp_Bitmap.Height,
                    Active_Window_hdc,
                    SystemInformation.FrameBorderSize.Width - 1 + 198 + 2, 99,
                    SRCCOPY);
                // The HDC from GetHdc must be released before the Graphics object is disposed.
                gfxBMP.ReleaseHdc(ImageHdc);
                gfxBMP.Dispose();
                ReleaseDC(Foreground_hwnd, Active_Window_hdc);
            }
            else
            {
                // The fallback is a blank 100x100 bitmap, so the caller still gets a non-null
                // image after the error message.
                tmp_Bitmap = new Bitmap(100, 100);
                MessageBox.Show("The print screen has an error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return tmp_Bitmap;
        }

        #endregion

        #region Setting

        /// <summary>
        /// Closing the main form is the only action of the exit menu.
        /// </summary>
        public void Exit_Menu_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public void Comm_Setting_Menu_Click(object sender, EventArgs e)
        {
            // Mode 0 is set on this form before Form3 is constructed with it; the read and write
            // menus use 1 and 2.
            Comm_Setting_Mode = 0;
            Form3 f3 = new Form3(this);

            f3.ShowDialog();
            f3.Dispose();


        }

        public void Comm_Read_Menu_Click(object sender, EventArgs e)
        {
            // Once USB_Disconnection_Occurred_flg is set, every communication menu in this file
            // refuses to open Form3 and shows the restart message instead.
            if (this.USB_Disconnection_Occurred_flg == false)
            {
                Comm_Setting_Mode = 1;
                Form3 f3 = new Form3(this);

                f3.ShowDialog();
                // DialogResult is still readable after Dispose, so the check below works on the
                // disposed dialog.
                f3.Dispose();

                // A completed read closes Form3 with OK: the screens are built again from the
                // values read (not while Form3 is shown: Mono then paints the disposed toolbar).
                if (f3.DialogResult == DialogResult.OK)
                {
                    Restart_Operation_by_Comm_Read();
                }
            }
            else
            {
                MessageBox.Show(ParameterAssistant.Properties.Resources.id_form1_Restart_Message,
                                ParameterAssistant.Properties.Resources.id__Message,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                dummy_txt = "通信ポートを正常化するために" + "\r\n"
                          + "アプリを再起動してください。" + "\r\n"
                          + "必要に応じてデータを保存してください。";
            }

        }

        /// <summary>
        /// Mode 2 with Diff_Param_only_Comm_Write_Mode 0; the next handler differs only by setting
        /// that field to 1.
        /// </summary>
        public void Comm_Write_Menu_Click(object sender, EventArgs e)
        {
            if (this.USB_Disconnection_Occurred_flg == false)
            {
                Comm_Setting_Mode = 2;
                Diff_Param_only_Comm_Write_Mode = 0;
                Form3 f3 = new Form3(this);

                f3.ShowDialog();
                f3.Dispose();
            }
            else
            {
                MessageBox.Show(ParameterAssistant.Properties.Resources.id_form1_Restart_Message,
                                ParameterAssistant.Properties.Resources.id__Message,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                dummy_txt = "通信ポートを正常化するために" + "\r\n"
                          + "アプリを再起動してください。" + "\r\n"
                          + "必要に応じてデータを保存してください。";
            }
        }

        /// <summary>
        /// Identical to Comm_Write_Menu_Click except that Diff_Param_only_Comm_Write_Mode is 1.
        /// </summary>
        public void Comm_Defferential_Value_Write_Menu_Click(object sender, EventArgs e)
        {
            if (this.USB_Disconnection_Occurred_flg == false)
            {
                Comm_Setting_Mode = 2;
                Diff_Param_only_Comm_Write_Mode = 1;
                Form3 f3 = new Form3(this);

                f3.ShowDialog();
                f3.Dispose();
            }
            else
            {
                MessageBox.Show(ParameterAssistant.Properties.Resources.id_form1_Restart_Message,
                                ParameterAssistant.Properties.Resources.id__Message,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                dummy_txt = "通信ポートを正常化するために" + "\r\n"
                          + "アプリを再起動してください。" + "\r\n"
                          + "必要に応じてデータを保存してください。";
            }
        }

        #endregion

        #region Help

        #region マニュアルメニューのクリックイベント

        /// <summary>
        /// Searches Current_work_Path for PDF files, including subfolders, or the second path only
        /// when the first directory does not exist. It opens the first file whose name contains
        /// Manual_Search_Keyword_Text and shows an error when there is no directory, no PDF, or no
        /// name match.
        /// </summary>
        public void Manual_Menu_Click(object sender, EventArgs e)
        {
            IEnumerable<string> fileNameList = null;
            string Search_FileName = "";
            bool Selected_Product_Manual_Search = false;
            bool Directory_Exist_Check = false;

            if (Directory.Exists(Current_work_Path))
            {
                // EnumerateFiles is lazy, so the files are found, and any I/O exception is raised,
                // while the foreach below runs.
                fileNameList = Directory.EnumerateFiles(Current_work_Path, "*.PDF", System.IO.SearchOption.AllDirectories);
                Directory_Exist_Check = true;
            }
            else if(Directory.Exists(Program_Data_Dratelio_Path))
            {
                fileNameList = Directory.EnumerateFiles(Program_Data_Dratelio_Path, "*.PDF", System.IO.SearchOption.AllDirectories);
                Directory_Exist_Check = true;
            }
            else
            {
                Directory_Exist_Check = false;
            }

            if (Directory_Exist_Check)
            {
                foreach (string fileNameTemp in fileNameList)
                {
                    // Only the file name is matched, not the folder path; string.Contains is an
                    // ordinal, case-sensitive comparison.
                    Search_FileName = Path.GetFileName(fileNameTemp);
                    if (Search_FileName.Contains(Manual_Search_Keyword_Text))
                    {
                        Selected_Product_Manual_Search = true;
                        // Mono does not hand a document to the desktop's opener itself.
                        Process process = Environment.OSVersion.Platform == PlatformID.Unix ? Process.Start("xdg-open", "\"" + fileNameTemp + "\"") : Process.Start(fileNameTemp);
                        break;
                    }
                    // Each non-matching file resets the flag, and the break on a match skips this
                    // line, so the flag is true only if a match was opened; an empty list leaves
                    // it false.
                    Selected_Product_Manual_Search = false;
                }
            }
            else
            {
                 Selected_Product_Manual_Search = false;
            }

            // A single error message covers all three failure cases.
            if (Selected_Product_Manual_Search == false)
            {
                MessageBox.Show(ParameterAssistant.Properties.Resources.id_form1_Manual_Error_Message,
                                ParameterAssistant.Properties.Resources.id__Message,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                dummy_txt = "「取扱説明書データ」が見つかりませんでした";
            }
            else
            {
                Selected_Product_Manual_Search = false;
            }
        }
        #endregion

        #region バージョン情報のクリックイベント

        public void Version_Menu_Click(object sender, EventArgs e)
        {
            //変数表示テスト用タッチタイミングを考慮する（変数表示テスト用から抜けた後にメッセージボックス表示をする）

            #region 自画面にフォーカスを持ってくる（変数表示テスト用から抜けた後）

            this._cs91_MenuStrip.MenuStrip1.Focus();
            // The focus moves through the menu strip, Base_Panel and finally TreeView1, which
            // keeps focus.
            this.Base_Panel.Focus();
            this.TreeView1.Focus();
            #endregion

            Assembly myAssembly = Assembly.GetExecutingAssembly();
            string Major_Minor_Build = myAssembly.GetName().Version.Major.ToString() + "." + myAssembly.GetName().Version.Minor.ToString() + "." + myAssembly.GetName().Version.Build.ToString();
            string Revision = myAssembly.GetName().Version.Revision.ToString();

            MessageBox.Show("     Parameter Assistant SR23 FP23" + "\r\n" +
                            "             Version " + Major_Minor_Build + " , Build " + Revision +
                            "\r\n" + "\r\n" + "Copyright(C) 2021 Dratelio Co., Ltd.",
                            ParameterAssistant.Properties.Resources.id_form1_Version,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);

            //変数表示テスト用
            dummy_txt = "バージョン情報";


        }
        #endregion

        #endregion

        #region メニュー非表示状態でのFormサイズ変更処理

        /// <summary>
        /// Parses the width text box, which holds the form width without its two side frame
        /// borders. An accepted value is clamped between MinimumSize.Width minus two borders and
        /// the working area width, then the borders are added back. Text that does not parse leaves
        /// the size as it is.
        /// </summary>
        public void cs92_Width_TexoBox_LostFocus(object sender, EventArgs e)
        {
            int int_dummy;

            if (int.TryParse(this._cs92_ToolStrip.Form1_Width_TextBox.Text, out int_dummy) == true)
            {
                if ((int_dummy >= this.MinimumSize.Width - SystemInformation.FrameBorderSize.Width * 2) && int_dummy <= Screen.GetWorkingArea(this).Width)
                {
                    // The same text is parsed again with int.Parse; it already passed TryParse, so
                    // this cannot throw.
                    this.Size = new Size(int.Parse(this._cs92_ToolStrip.Form1_Width_TextBox.Text) + (SystemInformation.FrameBorderSize.Width * 2), this.Height);
                }
                else if (int_dummy < this.MinimumSize.Width - SystemInformation.FrameBorderSize.Width * 2)
                {
                    // Example with a border of 4 and a minimum width of 800: an input of 500 is
                    // below 792, so the form becomes 800 wide.
                    this.Size = new Size(this.MinimumSize.Width, this.Height);
                }
                else
                {
                    // Above the working area, for example 3000 on a 1920-wide area, the width
                    // requested is 1920 plus two borders.
                    this.Size = new Size(Screen.GetWorkingArea(this).Width + (SystemInformation.FrameBorderSize.Width * 2), this.Height);
                }
            }

            // The text box is always rewritten from the actual bounds, so invalid or clamped input
            // is replaced by the width the form ended up with.
            this._cs92_ToolStrip.Form1_Width_TextBox.Text = (this.Bounds.Width - SystemInformation.FrameBorderSize.Width * 2).ToString();
        }


        /// <summary>
        /// Same clamping as the width handler, applied to Height with the top and bottom frame
        /// borders.
        /// </summary>
        public void cs92_Height_TexoBox_LostFocus(object sender, EventArgs e)
        {
            int int_dummy;

            if (int.TryParse(this._cs92_ToolStrip.Form1_Height_TextBox.Text, out int_dummy) == true)
            {
                if ((int_dummy >= this.MinimumSize.Height - SystemInformation.FrameBorderSize.Height * 2) && int_dummy <= Screen.GetWorkingArea(this).Height)
                {
                    this.Size = new Size(this.Width, int.Parse(this._cs92_ToolStrip.Form1_Height_TextBox.Text) + (SystemInformation.FrameBorderSize.Height * 2));
                }
                else if (int_dummy < this.MinimumSize.Height - SystemInformation.FrameBorderSize.Height * 2)
                {
                    this.Size = new Size(this.Width, this.MinimumSize.Height);
                }
                else
                {
                    this.Size = new Size(this.Width, Screen.GetWorkingArea(this).Height + (SystemInformation.FrameBorderSize.Height * 2));
                }
            }

            // Rewritten from this.Height, so text that did not parse reverts to the current
            // height.
            this._cs92_ToolStrip.Form1_Height_TextBox.Text = (this.Height - SystemInformation.FrameBorderSize.Height * 2).ToString();
        }
        #endregion

        #region 製品性能入力変更時のトレービュー表示更新処理関数

        //1:1/4 2:2/4 3:カスケード 4:3/4

        public void Refresh_Product_Type_Comment()
        {
            // The label is built as "<type name> (" + in + out + loop + ")". Parts left null by an
            // unmatched index concatenate as empty strings.
            string dummy_outnum = null;
            string dummy_innum = null;
            string dummy_loop = null;

            // Only the first element of cs01_ComboBox_Text_ProductCode is checked; the value "MS"
            // gives the fixed suffix "Servo" and ignores the radio buttons.
            if (this.cs01_ComboBox_Text_ProductCode[0] != "MS")
            {
                switch (this.cs01_RadioButton_SelectIndex_Output)
                {
                    case 0:
                        dummy_outnum = "1out_";
                        break;

                    case 1:
                        dummy_outnum = "2out_";
                        break;

                    default:
                        break;
                }

                // The input switch runs after the output switch and can override it: index 2
                // clears the output part and index 3 forces "2out_". With input 1 and output 0 the
                // suffix is "(2in_1out_1loop)".
                switch (this.cs01_RadioButton_SelectIndex_Input)
                {
                    case 0:
                        dummy_innum = "1in_";
                        dummy_loop = "1loop";
                        break;

                    case 1:
                        dummy_innum = "2in_";
                        dummy_loop = "1loop";
                        break;

                    case 2:
                        dummy_innum = "";
                        dummy_outnum = "";
                        dummy_loop = "cascade";
                        break;

                    case 3:
                        dummy_innum = "2in_";
                        dummy_outnum = "2out_";
                        dummy_loop = "2loop";
                        break;

                    default:
                        break;
                }
            }
            else
            {
                //MSの場合
                dummy_innum = "";
                dummy_outnum = "Servo";
                dummy_loop = "";
            }

            // Types 4 and 5 share one label; any other value leaves TreeNode_Product_Name.Text
            // unchanged.
            switch (this.cs51_ProductType_Value)
            {
                case 0:
                    TreeNode_Product_Name.Text = "SR23 (" + dummy_innum + dummy_outnum + dummy_loop + ")";
                    break;

                case 1:
                    TreeNode_Product_Name.Text = "FP23 (" + dummy_innum + dummy_outnum + dummy_loop + ")";
                    break;

                case 2:
                    TreeNode_Product_Name.Text = "SR23A (" + dummy_innum + dummy_outnum + dummy_loop + ")";
                    break;

                case 3:
                    TreeNode_Product_Name.Text = "FP23A (" + dummy_innum + dummy_outnum + dummy_loop + ")";
                    break;

                case 4:
                case 5:
                    TreeNode_Product_Name.Text = "SR23_LGT (" + dummy_innum + dummy_outnum + dummy_loop + ")";
                    break;

                case 6:
                    TreeNode_Product_Name.Text = "FP23_LG (" + dummy_innum + dummy_outnum + dummy_loop + ")";
                    break;

                case 7:
                    TreeNode_Product_Name.Text = "FP23A_G (" + dummy_innum + dummy_outnum + dummy_loop + ")";
                    break;


                default:
                    break;
            }
        }

        //ch1、ch2振り分け
        private void Refresh_Sub_UNIT_RANGE_CH_Number()
        {
            // Input index 0 keeps one child under the first child of the root node, and any other
            // index keeps two. The count checks make repeated calls harmless: the second node is
            // never added twice or removed when absent.
            if (this.cs01_RadioButton_SelectIndex_Input == 0)
            {
                if (TreeView1.Nodes[0].Nodes[0].GetNodeCount(false) == 2)
                    TreeView1.Nodes[0].Nodes[0].Nodes[1].Remove();
            }
            else
            {
                if (TreeView1.Nodes[0].Nodes[0].GetNodeCount(false) == 1)
                    TreeView1.Nodes[0].Nodes[0].Nodes.Add(this.TreeNode_Sub_UNIT_RANGE[1]);
            }
        }


        //out1、out2振り分け
        private void Refresh_Sub_CTRL_OUTPUT_out_Number()
        {
            // The output-node children live under the sixth child of the root node. Inputs 0 and 1
            // follow the output radio button, while inputs 2 and 3 always need the second output
            // node.
            switch (this.cs01_RadioButton_SelectIndex_Input)
            {
                case 0:     //1
                case 1:     //2
                    if (this.cs01_RadioButton_SelectIndex_Output == 0)
                    {
                        if (TreeView1.Nodes[0].Nodes[5].GetNodeCount(false) == 2)
                            TreeView1.Nodes[0].Nodes[5].Nodes[1].Remove();
                    }
                    else
                    {
                        if (TreeView1.Nodes[0].Nodes[5].GetNodeCount(false) == 1)
                            TreeView1.Nodes[0].Nodes[5].Nodes.Add(this.TreeNode_Sub_CTRL_OUTPUT[1]);
                    }
                    break;

                case 2:     //cascade
                case 3:     //3/4
                    if (TreeView1.Nodes[0].Nodes[5].GetNodeCount(false) == 1)
                        TreeView1.Nodes[0].Nodes[5].Nodes.Add(this.TreeNode_Sub_CTRL_OUTPUT[1]);
                    break;

                default:
                    break;
            }
        }


        /// <summary>
        /// For CH1, in the mode where input index is 1 and PV mode is 3, the limits are symmetric
        /// around zero at plus and minus the scale span. Spans of 15000 or more are capped
        /// according to the decimal type. In every other case the limits equal the scale minimum
        /// and maximum.
        /// </summary>
        public void Refresh_PV_Limit(int ch_num)
        {
            double change_dummy;

            switch (ch_num)
            {
                case 0: //CH1
                    if (this.cs01_RadioButton_SelectIndex_Input == 1 && this.cs02_Unit_Range[0].ComboBox_SelectIndex_PV_Mode == 3)
                    {
                        // Example: a scale from -200 to 1300 gives a span of 1500, so the limits
                        // become -1500 to 1500.
                        change_dummy = this.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Max - this.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Min;

                        if (change_dummy >= 15000.0)
                        {
                            // Only decimal types 0 and 1 are handled; any other type with a span
                            // of 15000 or more leaves the previous limits in place.
                            switch (this.cs03_Sub_UNIT_RANGE[0].ComboBox_SelectIndex_DecimalType)
                            {
                                case 0:
                                    // The cap is ±25000 when Check_uShort_Type_without_DEV("CH1")
                                    // is true and ±15000 otherwise.
                                    if (Check_uShort_Type_without_DEV("CH1") == true)
                                    {
                                        this.cs03_Sub_UNIT_RANGE[0].PV_Limit_Min = -25000.0;
                                        this.cs03_Sub_UNIT_RANGE[0].PV_Limit_Max = 25000.0;
                                    }
                                    else
                                    {
                                        this.cs03_Sub_UNIT_RANGE[0].PV_Limit_Min = -15000.0;
                                        this.cs03_Sub_UNIT_RANGE[0].PV_Limit_Max = 15000.0;
                                    }
                                    break;
                                case 1:
                                    if (Check_uShort_Type_without_DEV("CH1") == true)
                                    {
                                        // The decimal type 1 cap is one tenth of the type 0 cap:
                                        // ±2500 or ±1500.
                                        this.cs03_Sub_UNIT_RANGE[0].PV_Limit_Min = -2500;
                                        this.cs03_Sub_UNIT_RANGE[0].PV_Limit_Max = 2500;
                                    }
                                    else
                                    {
                                        this.cs03_Sub_UNIT_RANGE[0].PV_Limit_Min = -1500;
                                        this.cs03_Sub_UNIT_RANGE[0].PV_Limit_Max = 1500;
                                    }
                                    break;
                            }

                        }
                        else
                        {
                            this.cs03_Sub_UNIT_RANGE[0].PV_Limit_Min = change_dummy * (-1.0);
                            this.cs03_Sub_UNIT_RANGE[0].PV_Limit_Max = change_dummy;
                        }

                    }
                    else
                    {
                        this.cs03_Sub_UNIT_RANGE[0].PV_Limit_Min = this.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Min;
                        this.cs03_Sub_UNIT_RANGE[0].PV_Limit_Max = this.cs03_Sub_UNIT_RANGE[0].TextBox_Value_Scale_Max;
                    }
                    break;

                case 1: //CH2
                    if (this.cs01_RadioButton_SelectIndex_Input == 1 && this.cs02_Unit_Range[0].ComboBox_SelectIndex_PV_Mode == 3)
                    {
                        // In that mode CH2 copies CH1's limits, so Refresh_PV_Limit(0) must run
                        // before Refresh_PV_Limit(1) for CH2 to get current values.
                        this.cs03_Sub_UNIT_RANGE[1].PV_Limit_Min = this.cs03_Sub_UNIT_RANGE[0].PV_Limit_Min;
                        this.cs03_Sub_UNIT_RANGE[1].PV_Limit_Max = this.cs03_Sub_UNIT_RANGE[0].PV_Limit_Max;
                    }
                    else
                    {
                        this.cs03_Sub_UNIT_RANGE[1].PV_Limit_Min = this.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Min;
                        this.cs03_Sub_UNIT_RANGE[1].PV_Limit_Max = this.cs03_Sub_UNIT_RANGE[1].TextBox_Value_Scale_Max;
                    }
                    break;
            }
        }


        public bool Check_uShort_Type_without_DEV(string ch)
        {
            bool PV_Limit_Switch_check;
            const int CH_Number_Offset = 1;
            // The channel index is a piece of ch taken by Get_SubString, parsed as an int, minus
            // 1. int.Parse throws if that piece is not numeric, and an index outside
            // cs03_Sub_UNIT_RANGE throws when used.
            int CH_Num = int.Parse(Get_SubString(ch, 2, 1)) - CH_Number_Offset;

            // True only when the product type is 2 or 5 and that channel's input range index is 47
            // or 48.
            if (((this.cs51_ProductType_Value == 2) || (this.cs51_ProductType_Value == 5)) && ((this.cs03_Sub_UNIT_RANGE[CH_Num].ComboBox_SelectIndex_InputRange == 47) || (this.cs03_Sub_UNIT_RANGE[CH_Num].ComboBox_SelectIndex_InputRange == 48)))
            {
                PV_Limit_Switch_check = true;
            }
            else
            {
                PV_Limit_Switch_check = false;
            }
            return PV_Limit_Switch_check;
        }

        public bool Check_uShort_Type_with_DEV(string ch)
        {
            bool PV_Limit_Switch_check;
            const int CH_Number_Offset = 1;
            int CH_Num = int.Parse(Get_SubString(ch, 2, 1)) - CH_Number_Offset;

            // Same test as Check_uShort_Type_without_DEV, but it is also false whenever input
            // index is 1 and PV mode is 3, which is the mode that Refresh_PV_Limit handles
            // separately.
            if (((this.cs51_ProductType_Value == 2) || (this.cs51_ProductType_Value == 5))
                && !(this.cs01_RadioButton_SelectIndex_Input == 1
                && this.cs02_Unit_Range[0].ComboBox_SelectIndex_PV_Mode == 3)
                && ((this.cs03_Sub_UNIT_RANGE[CH_Num].ComboBox_SelectIndex_InputRange == 47)
                || (this.cs03_Sub_UNIT_RANGE[CH_Num].ComboBox_SelectIndex_InputRange == 48)))
            {
                PV_Limit_Switch_check = true;
            }
            else
            {
                PV_Limit_Switch_check = false;
            }
            return PV_Limit_Switch_check;
        }

        #endregion
    }
}
