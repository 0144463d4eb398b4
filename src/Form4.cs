/*
 * Shows a print preview of the parameter pages for the product type held by Form1, and prints
 * them. Form4_Load builds the toolbar and two PrintPreviewControl/PrintDocument/PrintDialog sets,
 * one for the visible preview and one for printing, then wires the events. Both PrintPage handlers
 * dispatch on the shared _Page_Number to the same page-drawing methods and Add_Footer, and each
 * handler advances it once per page. When step pages overflow, the preview handler grows
 * MAX_Page_Number and both dialogs' MaximumPage and ToPage, and the print handler uses those grown
 * counts. The page buttons and the mouse wheel move Page_Counter, which sets the preview's
 * StartPage, and the zoom combo box applies its choice when it loses focus.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ParameterAssistant
{
    public partial class Form4 : Form
    {
        private System.Drawing.Font _font_Large;//印刷用フォント
        private System.Drawing.Font _font_Middle;//印刷用フォント
        private System.Drawing.Font _font_Middle_Minus;//印刷用フォント
        private System.Drawing.Font _font_Small;//印刷用フォント
        private System.Drawing.Font _font_Small_Minus;//印刷用フォント
        private System.Drawing.Font _font_Very_Small;//印刷用フォント
        private System.Windows.Forms.Panel _panel;
        private System.Windows.Forms.Panel _Preview_Panel;
        private System.Windows.Forms.Panel _Print_Panel;
        private System.Windows.Forms.PrintPreviewControl _Preview_Control;
        private System.Drawing.Printing.PrintDocument _Preview_Document;
        private System.Windows.Forms.PrintDialog _Preview_Dialog;
        private System.Windows.Forms.PrintPreviewControl _Print_Control;
        private System.Drawing.Printing.PrintDocument _Print_Document;
        private System.Windows.Forms.PrintDialog _Print_Dialog;
        private System.Windows.Forms.Button Print_Button;
        private System.Windows.Forms.Label Page_Label;
        /// <summary>
        /// Has six slots, but Form4_Load fills only indexes 0 (back) and 1 (next). Their Name, "0"
        /// or "1", is what Page_Button_Click parses to tell them apart.
        /// </summary>
        private System.Windows.Forms.Button[] Page_Button;
        private ComboBoxEx Zoom_ComboBox;
        private Form1 _form1;
        /// <summary>
        /// 0 while the whole page is fitted and 1 while the page is zoomed to the panel width; set
        /// in Zoom_ComboBox_LostFocus.
        /// </summary>
        private int Zoom_Mode = 0;
        /// <summary>
        /// Page being drawn, shared by both PrintPage handlers. The preview handler treats 0 as the
        /// first page and the print handler treats 1 as the first page. Each handler adds one per
        /// page it draws, and Print_Button_Click sets it before printing.
        /// </summary>
        private int _Page_Number = 0;
        private Boolean form4_Loaded_flg = false;
        /// <summary>
        /// Zero-based page shown in the preview, kept in 0..MAX_Page_Number-1 by the page buttons
        /// and the wheel. The label shows it plus one.
        /// </summary>
        private int Page_Counter = 0;
        private DateTime dt;
        /// <summary>
        /// Page count chosen in Form4_Load from the product type. The preview handler adds one to
        /// it each time a step page reports that another page is needed.
        /// </summary>
        private int MAX_Page_Number;
        /// <summary>
        /// Pattern that a step page starts from. It is reset to 0 on the first step page and
        /// carried over to each continuation page.
        /// </summary>
        private int Start_PTN_Number;
        private int PTN_Number;
        private int Draw_Line_Number;
        private int End_of_Line_Number;
        private const int dummy_Value = 0;
        private int Ref_Pos_X;//基準座標X
        private int Ref_Pos_Y;//基準座標Y
        private int Pos_X;//現在座標X
        private int Pos_Y;//現在座標Y
        /// <summary>
        /// Read by the preview handler after a step page to decide whether one more page is needed,
        /// and cleared there once read.
        /// </summary>
        private Boolean Next_Page_Exist_flg = false;
        private int Extra_X;
        /// <summary>
        /// Date, time and file name ending in "P.", built once when the form loads rather than for
        /// each page.
        /// </summary>
        private string Footer_Text;
        private int Footer_PosX;
        private int Footer_PosY;
        private string tmp_Text = "";
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Takes the form font and the print font family from Form1, and sizes the window to the
        /// screen's working area.
        /// </summary>
        public Form4(Form1 form1)
        {
            InitializeComponent();
            _form1 = form1;

            this.Font = _form1.Font;

            // The Font(string, float) constructor measures sizes in points, so these are 20, 12,
            // 11, 8, 7 and 5 pt in Form1's Label_Font family.
            _font_Large = new System.Drawing.Font(_form1.Label_Font, 20);      
            _font_Middle = new System.Drawing.Font(_form1.Label_Font, 12);
            _font_Middle_Minus = new System.Drawing.Font(_form1.Label_Font, 11);
            _font_Small = new System.Drawing.Font(_form1.Label_Font, 8);
            _font_Small_Minus = new System.Drawing.Font(_form1.Label_Font, 7);
            _font_Very_Small = new System.Drawing.Font(_form1.Label_Font, 5);
          
            // On a landscape screen the window is two thirds as wide as the working area is tall,
            // giving a portrait shape like a page. For example, a height of 1040 gives 1040 / 3 *
            // 2 = 346 * 2 = 692 in integer arithmetic. On a portrait screen the window fills the
            // working area.
            if (Screen.GetWorkingArea(this).Width > Screen.GetWorkingArea(this).Height)
            {//印刷範囲に合わせたフォームサイズに変更(PrintForm)
                this.Size = new System.Drawing.Size(Screen.GetWorkingArea(this).Height / 3 * 2, Screen.GetWorkingArea(this).Height);
            }
            else
            {
                this.Size = new System.Drawing.Size(Screen.GetWorkingArea(this).Width, Screen.GetWorkingArea(this).Height);
            }
            this.StartPosition = FormStartPosition.CenterScreen;//フォームの表示場所をデスクトップの中央に表示
            this.MinimizeBox = false;
            this.Text = Properties.Resources.id_form4_Print_Preview;
            _form1.dummy_txt = "パラメータ印刷プレビュー";
            this.MinimumSize = new System.Drawing.Size(400, 600);
        }

        //フォームロード
        private void Form4_Load(object sender, EventArgs e)
        {
            int Index;

            string File_Name = _form1.File_Name_for_Print;

            // _panel fills the client area and holds the toolbar (y 4 to 30) plus the preview and
            // print panels below it.
            _panel = new Panel();
            _panel.Location = new Point(0, 0);
            _panel.Size = new Size(this.ClientSize.Width, this.ClientSize.Height);

            this.Controls.Add(_panel);

            // Page count per product type. A value not listed here leaves MAX_Page_Number at 0, so
            // both dialogs below get a MaximumPage of 0.
            switch (_form1.cs51_ProductType_Value)
            {
                case 0://spr2-50a
                case 2://spr2-75
                case 4://spr2-100
                case 5://spr2-150
                    MAX_Page_Number = 5;
                    break;
                case 1://mpr2-3phase
                case 3://mpr2-3phase
                    MAX_Page_Number = 11;
                    break;
                case 6://solar navi
                case 7://solar navi plus
                    MAX_Page_Number = 9;
                    break;
            }

            // Sits 30 pixels down, below the toolbar. AutoScroll lets it scroll the preview
            // control when the width zoom makes the control taller than the panel.
            _Preview_Panel = new Panel();

            _Preview_Panel.AutoScroll = true;
            _Preview_Panel.Location = new Point(0, 30);
            _Preview_Panel.Size = new Size(this.ClientSize.Width, this.ClientSize.Height);
            _Preview_Panel.BackColor = Color.LightGray;
            _Preview_Panel.VerticalScroll.Visible = false;
            _panel.Controls.Add(_Preview_Panel);
            _Preview_Panel.Visible = true;

            // Same place and size as the preview panel but hidden. Only its document is used, and
            // only for printing.
            _Print_Panel = new Panel();
            _Print_Panel.AutoScroll = true;
            _Print_Panel.Location = new Point(0, 30);
            _Print_Panel.Size = new Size(this.ClientSize.Width, this.ClientSize.Height);
            _Print_Panel.BackColor = Color.LightGray;
            _Print_Panel.VerticalScroll.Visible = false;
            _panel.Controls.Add(_Print_Panel);
            _Print_Panel.Visible = false;

            // Two separate documents: the preview one draws through _Preview_PrintPage and the
            // printed one through _Print_PrintPage, both wired at the end of this method.
            _Preview_Document = new PrintDocument();
            _Print_Document = new PrintDocument();
            _Print_Document.DocumentName = "Parameter Assistant SR23 FP23";

            _Preview_Control = new PrintPreviewControl();
            _Preview_Control.Document = _Preview_Document;
            _Preview_Control.Location = new Point(0, 0);
            // 30 pixels shorter than the panel, because the panel starts 30 pixels down yet is as
            // tall as the whole client area.
            _Preview_Control.Size = new Size(_Preview_Panel.Width, _Preview_Panel.Height - 30);
            // StartPage is zero-based, like Page_Counter, so the preview opens on the first page.
            _Preview_Control.StartPage = 0;
            _Preview_Control.BackColor = Color.LightGray;
            _Preview_Panel.Controls.Add(_Preview_Control);

            _Print_Control = new PrintPreviewControl();
            _Print_Control.Document = _Print_Document;
            _Print_Control.Location = new Point(0, 0);
            _Print_Control.Size = new Size(_Print_Panel.Width, _Print_Panel.Height - 30);
            _Print_Control.StartPage = 0;
            _Print_Control.BackColor = Color.LightGray;
            _Print_Panel.Controls.Add(_Print_Control);

            // Both dialogs offer a range from 1 to MAX_Page_Number with all pages selected. The
            // preview handler later raises MaximumPage and ToPage when step pages overflow.
            _Preview_Dialog = new PrintDialog();
            _Preview_Dialog.Document = _Preview_Document;
            _Preview_Dialog.AllowSomePages = true;
            _Preview_Dialog.PrinterSettings.MinimumPage = 1;
            _Preview_Dialog.PrinterSettings.MaximumPage = MAX_Page_Number;
            _Preview_Dialog.PrinterSettings.FromPage = _Preview_Dialog.PrinterSettings.MinimumPage;
            _Preview_Dialog.PrinterSettings.ToPage = _Preview_Dialog.PrinterSettings.MaximumPage;

            _Print_Dialog = new PrintDialog();
            _Print_Dialog.Document = _Print_Document;
            _Print_Dialog.AllowSomePages = true;
            _Print_Dialog.PrinterSettings.MinimumPage = 1;
            _Print_Dialog.PrinterSettings.MaximumPage = MAX_Page_Number;
            _Print_Dialog.PrinterSettings.FromPage = _Print_Dialog.PrinterSettings.MinimumPage;
            _Print_Dialog.PrinterSettings.ToPage = _Print_Dialog.PrinterSettings.MaximumPage;

            form4_Loaded_flg = true;//form4_loaded

            _panel.Focus();//TextBoxからフォーカスをはずす

            //印刷ボタン
            Print_Button = new Button();
            Print_Button.Location = new Point(10, 4);
            Print_Button.Size = new Size(70, 25);
            Print_Button.FlatStyle = FlatStyle.Flat;
            Print_Button.Text = Properties.Resources.id_form4_Print;
            _form1.dummy_txt = "印刷";
            _panel.Controls.Add(Print_Button);

            // Index 0 fits the whole page and index 1 fits the width; Zoom_ComboBox_LostFocus acts
            // on the selected index.
            Zoom_ComboBox = new ComboBoxEx();
            Zoom_ComboBox.Location = new System.Drawing.Point(90, 5);
            Zoom_ComboBox.Size = new Size(140, 25);
            Zoom_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            Zoom_ComboBox.BorderStyle = ButtonBorderStyle.Solid;
            Zoom_ComboBox.Items.Add(Properties.Resources.id_form4_View_All);
            _form1.dummy_txt = "全体を表示";
            Zoom_ComboBox.Items.Add(Properties.Resources.id_form4_View_on_Width);
            _form1.dummy_txt = "幅を基準に表示";
            Zoom_ComboBox.SelectedIndex = 0;
            _panel.Controls.Add(Zoom_ComboBox);

            Page_Button = new Button[6];
            for (Index = 0; Index < 2; Index++)
            {
                Page_Button[Index] = new Button();
                // The name "0" or "1" is parsed in Page_Button_Click to choose back or next.
                Page_Button[Index].Name = Index.ToString("0");
                switch (Index)
                {
                    case 0:
                        // The back button sits at x 240, the page label at 265 to 345, and the
                        // next button at 350, all in one toolbar row.
                        Page_Button[Index].Location = new System.Drawing.Point(240, 5);
                        Page_Button[Index].Size = new Size(20, 25);
                        Page_Button[Index].Text = "<";
                        break;
                    case 1:
                        Page_Button[Index].Location = new System.Drawing.Point(350, 5);
                        Page_Button[Index].Size = new Size(20, 25);
                        Page_Button[Index].Text = ">";
                        break;
                }
                Page_Button[Index].FlatStyle = FlatStyle.Flat;
                _panel.Controls.Add(Page_Button[Index]);
            }

            Page_Label = new System.Windows.Forms.Label();
            Page_Label.Location = new System.Drawing.Point(265, 5);
            Page_Label.BorderStyle = BorderStyle.FixedSingle;
            Page_Label.BackColor = Color.White;
            Page_Label.TextAlign = ContentAlignment.MiddleCenter;
            Page_Label.Size = new Size(80, 20);
            _panel.Controls.Add(Page_Label);
            // The label shows Page_Counter plus one, so page index 0 reads "P.1".
            Page_Label.Text = "P." + (Page_Counter + 1).ToString();

            dt = DateTime.Now;
            // Reads year/month/day(hour:minute:second)_[file name] P., with zero-padded fields.
            Footer_Text = dt.Year.ToString("0000") + "/" + dt.Month.ToString("00") + "/" + dt.Day.ToString("00") + "(" + dt.Hour.ToString("00") + ":" + dt.Minute.ToString("00") + ":" + dt.Second.ToString("00") + ")_[" + File_Name + "] P.";
            // Centres the footer by estimating each character as (12 - 3) = 9 units wide. With a
            // page 827 wide and a 50-character text, this gives (827 - 450) / 2 = 188. If the text
            // is estimated wider than the page, the footer starts at 0.
            if (((_Preview_Document.DefaultPageSettings.Bounds.Width - Footer_Text.Length * (_font_Middle.Size - 3)) / 2) > 0)
                Footer_PosX = (int)((_Preview_Document.DefaultPageSettings.Bounds.Width - Footer_Text.Length * (_font_Middle.Size - 3)) / 2);
            else
                Footer_PosX = 0;
            // Fixed vertical footer position, in the same 1/100-inch units as the rest of the page
            // drawing.
            Footer_PosY = 1110;

            Print_Button.Click += new EventHandler(Print_Button_Click);
            // The zoom choice is applied on LostFocus. DropDownClosed moves focus to _panel, which
            // takes focus from the combo box and so runs that handler right after a choice is
            // made.
            Zoom_ComboBox.LostFocus += new EventHandler(Zoom_ComboBox_LostFocus);
            Zoom_ComboBox.DropDownClosed += new EventHandler(_ComboBox_DropDownClosed);
            Page_Button[0].Click += new EventHandler(Page_Button_Click);
            Page_Button[1].Click += new EventHandler(Page_Button_Click);

            _Preview_Document.PrintPage += new PrintPageEventHandler(this._Preview_PrintPage);
            _Print_Document.PrintPage += new PrintPageEventHandler(this._Print_PrintPage);

            _Preview_Control.MouseEnter += new EventHandler(this._printPreview_MouseEnter);
            _Preview_Control.MouseLeave += new EventHandler(this._printPreview_MouseLeave);
            // WinForms sends wheel events to the focused control, so the enter and leave handlers
            // move focus to make the wheel turn preview pages.
            _Preview_Control.MouseWheel += new MouseEventHandler(this._printPreview_MouseWheel);
        }

        //ページ移動
        private void Page_Button_Click(object sender, EventArgs e)
        {
            // The first character of the button's Name selects the direction: "0" goes back and
            // "1" goes forward.
            switch (int.Parse(_form1.Get_SubString(((Button)sender).Name, 0, 1)))
            {
                case 0://Back
                    // Clamped, so the counter never goes below 0 or past MAX_Page_Number - 1; a
                    // click at either end only refreshes the label.
                    if (Page_Counter > 0)
                    {
                        Page_Counter--;
                    }
                    break;
                case 1://Next
                    if (Page_Counter < MAX_Page_Number - 1)
                    {
                        Page_Counter++;
                    }
                    break;
            }
            _panel.Focus();

            Page_Label.Text = "P." + (Page_Counter + 1).ToString();

            // Shows the chosen page; StartPage and Page_Counter share the zero-based numbering.
            _Preview_Control.StartPage = Page_Counter;
        }

        /// <summary>
        /// Takes focus while the pointer is over the preview, so _printPreview_MouseWheel receives
        /// the wheel events.
        /// </summary>
        private void _printPreview_MouseEnter(object sender, System.EventArgs e)
        {

            if (this._Preview_Control.Focused == false)
            {
                this._Preview_Control.Focus();
            }
        }

        /// <summary>
        /// Hands focus back to the preview's parent, _Preview_Panel, so the wheel stops turning
        /// pages once the pointer leaves.
        /// </summary>
        private void _printPreview_MouseLeave(object sender, System.EventArgs e)
        {
            if (this._Preview_Control.Focused == true)
            {
                this._Preview_Control.Parent.Focus();
            }
        }

        /// <summary>
        /// The wheel turns pages only in the whole-page view (index 0). Wheel up (positive Delta)
        /// goes back and wheel down goes forward, clamped to 0..MAX_Page_Number-1. In the width
        /// view Page_Counter stays the same, and the label and StartPage are only set again.
        /// </summary>
        private void _printPreview_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (Zoom_ComboBox.SelectedIndex == 0)
            {
                if (e.Delta > 0)
                {
                    if (Page_Counter > 0)
                    {
                        Page_Counter--;
                    }
                }
                else
                {
                    if (Page_Counter < MAX_Page_Number - 1)
                    {
                        Page_Counter++;
                    }
                }
            }
            Page_Label.Text = "P." + (Page_Counter + 1).ToString();

            _Preview_Control.StartPage = Page_Counter;
        }

        private void _ComboBox_DropDown(object sender, EventArgs e)
        {
            _panel.Focus();
        }

        /// <summary>
        /// Zoom ComboBoxのイベント処理
        /// </summary>
        private void Zoom_ComboBox_LostFocus(object sender, EventArgs e)
        {
            // The panels are resized to the current client area here, so the zoom uses the window
            // size at the moment the setting is applied.
            _panel.Size = new Size(this.ClientSize.Width, this.ClientSize.Height);
            // 30 pixels are left for the toolbar above the preview.
            _Preview_Panel.Size = new Size(_panel.Width, _panel.Height - 30);
            switch (((ComboBoxEx)sender).SelectedIndex)
            {
                case 0:
                    // AutoZoom scales the preview so the whole page fits the control.
                    _Preview_Control.Size = new System.Drawing.Size(_Preview_Panel.Width, _Preview_Panel.Height);
                    _Preview_Control.AutoZoom = true;
                    Zoom_Mode = 0;
                    break;
                case 1:
                    // The control is 17 pixels narrower than the panel and 1.4 times as tall as it
                    // is wide, so the panel scrolls vertically. Zoom is the panel width divided by
                    // 900. For example, a 700-pixel panel gives a 683 × 980 control at zoom 0.78.
                    _Preview_Control.Size = new System.Drawing.Size(_Preview_Panel.Width - 17, (_Preview_Panel.Width * 14 / 10));
                    _Preview_Control.Zoom = _panel.Width / 900.0;
                    Zoom_Mode = 1;
                    break;
            }
        }

        private void _ComboBox_DropDownClosed(object sender, EventArgs e)
        {
            _panel.Focus();
        }

        //印刷
        private void Print_Button_Click(object sender, EventArgs e)
        {
            // Nothing is printed unless the dialog is confirmed with OK.
            if (_Print_Dialog.ShowDialog() == DialogResult.OK)
            {
                switch (_Print_Dialog.PrinterSettings.PrintRange)
                {
                    // Printing all pages restarts at page 1 over the full range, including any
                    // pages the preview added for step overflow.
                    case PrintRange.AllPages:
                        _Page_Number = 1;
                        _Print_Dialog.PrinterSettings.FromPage = _Print_Dialog.PrinterSettings.MinimumPage;
                        _Print_Dialog.PrinterSettings.ToPage = _Print_Dialog.PrinterSettings.MaximumPage;
                        break;
                    case PrintRange.SomePages:
                        // For a partial range, printing starts at the chosen FromPage; the
                        // PrintPage handler draws pages from there onward. A step page goes on
                        // from the pattern and row where the page before it stopped, so the pages
                        // before FromPage are first drawn on a scratch page that is not printed.
                        using (Bitmap scratch_Page = new Bitmap(1, 1))
                        using (Graphics scratch_Graphics = Graphics.FromImage(scratch_Page))
                        {
                            // The loop has no step of its own: each _Print_PrintPage call adds one
                            // to _Page_Number. It therefore draws pages 1 to FromPage - 1. For
                            // example, FromPage 4 draws pages 1, 2 and 3 and leaves _Page_Number
                            // at 4.
                            for (_Page_Number = 1; _Page_Number < _Print_Dialog.PrinterSettings.FromPage; )
                            {
                                _Print_PrintPage(this, new PrintPageEventArgs(scratch_Graphics, Rectangle.Empty, Rectangle.Empty, _Print_Dialog.PrinterSettings.DefaultPageSettings));
                            }
                        }
                        break;
                    case PrintRange.Selection:
                        break;
                }
                // The document takes the dialog's settings, including the page range, before Print
                // raises PrintPage once for each page.
                _Print_Document.PrinterSettings = _Print_Dialog.PrinterSettings;

                try
                {
                    _Print_Document.Print();
                }
                catch
                {
                    // Any exception from Print shows this cancel warning instead of leaving the
                    // click handler.
                    MessageBox.Show(Properties.Resources.id_form4_Print_Cancel_Messsage, Properties.Resources.id__Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    _form1.dummy_txt = "印刷が中止されました";
                }
            }
        }

        //印刷画面
        private void _Preview_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Preview pages count from 0. Indexes 0 to 4 are common to every product type. Later
            // indexes depend on the type, and the step pages can repeat.
            switch (_Page_Number)
            {
                case 0:
                    Common_Page_00(e);
                    e.HasMorePages = true;
                    break;
                case 1:
                    Common_Page_01(e);
                    e.HasMorePages = true;
                    break;
                case 2:
                    Common_Page_02(e);
                    e.HasMorePages = true;
                    break;
                case 3:
                    Common_Page_03(e);
                    e.HasMorePages = true;
                    break;
                case 4:
                    Common_Page_04(e);
                    // After the fifth page, product types 0, 2, 4 and 5 end; types 1, 3, 6 and 7
                    // go on.
                    switch (_form1.cs51_ProductType_Value)
                    {
                        case 0://spr2-50a
                        case 2://spr2-75
                        case 4://spr2-100
                        case 5://spr2-150
                            e.HasMorePages = false;
                            break;
                        case 1://mpr2-3phase
                        case 3://mpr2-3phase
                        case 6://solar navi
                        case 7://solar navi plus
                            e.HasMorePages = true;
                            break;
                    }
                    break;
                case 5:
                    FP23_Page_05(e);
                    e.HasMorePages = true;
                    break;
                case 6:
                    FP23_Page_06(e);
                    e.HasMorePages = true;
                    break;
                case 7:
                    FP23_Page_07(e);
                    e.HasMorePages = true;
                    break;
                case 8:
                    // At index 8, types 1 and 3 draw another fixed page. Types 6 and 7 start the
                    // step pages from pattern 0 at 75, whereas continuation pages pass the Pos_Y
                    // left by the page before.
                    switch (_form1.cs51_ProductType_Value)
                    {
                        case 1://mpr2-3phase
                        case 3://mpr2-3phase
                            FP23_Page_08(e);
                            break;
                        case 6://solar navi
                        case 7://solar navi plus
                            Start_PTN_Number = 0;
                            FP23_Page_Step_Work(e, Start_PTN_Number, 75);
                            // If no further page is needed, the page count stays as it is.
                            if (Next_Page_Exist_flg == false)
                            {
                                e.HasMorePages = false;
                            }
                            else
                            {
                                // A further page is needed: the page count and both dialogs'
                                // MaximumPage and ToPage grow by one, which lets the check at the
                                // end of this method allow one more page. The flag is cleared so
                                // the next page decides afresh.
                                Next_Page_Exist_flg = false;
                                this.MAX_Page_Number++;
                                this._Preview_Dialog.PrinterSettings.MaximumPage += 1;
                                this._Print_Dialog.PrinterSettings.MaximumPage += 1;
                                this._Preview_Dialog.PrinterSettings.ToPage += 1;
                                this._Print_Dialog.PrinterSettings.ToPage += 1;
                                e.HasMorePages = true;
                            }
                            break;
                    }
                    // The check at the end of this method overwrites HasMorePages in every case,
                    // so the preview ends when _Page_Number reaches ToPage.
                    e.HasMorePages = true;
                    break;
                case 9:
                    switch (_form1.cs51_ProductType_Value)
                    {
                        case 1://mpr2-3phase
                        case 3://mpr2-3phase
                            FP23_Page_09(e);
                            break;
                        case 6://solar navi
                        case 7://solar navi plus
                            // Continuation page: FP23_Page_Step_Leftover_work runs first, then
                            // FP23_Page_Step_Work goes on from Start_PTN_Number at Pos_Y, both as
                            // the previous page left them.
                            FP23_Page_Step_Leftover_work(e);
                            FP23_Page_Step_Work(e, Start_PTN_Number, Pos_Y);
                            if (Next_Page_Exist_flg == false)
                            {
                               e.HasMorePages = false;
                            }
                            else
                            {
                                Next_Page_Exist_flg = false;
                                this.MAX_Page_Number++;
                                this._Preview_Dialog.PrinterSettings.MaximumPage += 1;
                                this._Print_Dialog.PrinterSettings.MaximumPage += 1;
                                this._Preview_Dialog.PrinterSettings.ToPage += 1;
                                this._Print_Dialog.PrinterSettings.ToPage += 1;
                                e.HasMorePages = true;
                            }
                            break;
                    }
                    e.HasMorePages = true;
                    break;
                case 10:
                    switch (_form1.cs51_ProductType_Value)
                    {
                        case 1://mpr2-3phase
                        case 3://mpr2-3phase
                            // Types 1 and 3 start the step pages at index 10, two pages later than
                            // types 6 and 7, because of their two extra fixed pages.
                            Start_PTN_Number = 0;
                            FP23_Page_Step_Work(e, Start_PTN_Number, 75);
                            if (Next_Page_Exist_flg == false)
                            {
                                e.HasMorePages = false;
                            }
                            else
                            {
                                Next_Page_Exist_flg = false;
                                this.MAX_Page_Number++;
                                this._Preview_Dialog.PrinterSettings.MaximumPage += 1;
                                this._Print_Dialog.PrinterSettings.MaximumPage += 1;
                                this._Preview_Dialog.PrinterSettings.ToPage += 1;
                                this._Print_Dialog.PrinterSettings.ToPage += 1;
                                e.HasMorePages = true;
                            }
                            break;
                        case 6://solar navi
                        case 7://solar navi plus
                            // Index 10 is the last continuation page for types 6 and 7.
                            // Next_Page_Exist_flg is not checked here, so the page count grows no
                            // further.
                            FP23_Page_Step_Leftover_work(e);
                            FP23_Page_Step_Work(e, Start_PTN_Number, Pos_Y);
                            e.HasMorePages = false;
                            break;
                    }
                    break;
                case 11:
                    switch (_form1.cs51_ProductType_Value)
                    {
                        case 1://mpr2-3phase
                        case 3://mpr2-3phase
                            FP23_Page_Step_Leftover_work(e);
                            FP23_Page_Step_Work(e, Start_PTN_Number, Pos_Y);
                            if (Next_Page_Exist_flg == false)
                            {
                                e.HasMorePages = false;
                            }
                            else
                            {
                                Next_Page_Exist_flg = false;
                                this.MAX_Page_Number++;
                                this._Preview_Dialog.PrinterSettings.MaximumPage += 1;
                                this._Print_Dialog.PrinterSettings.MaximumPage += 1;
                                this._Preview_Dialog.PrinterSettings.ToPage += 1;
                                this._Print_Dialog.PrinterSettings.ToPage += 1;
                                e.HasMorePages = true;
                            }
                            break;
                        case 6://solar navi
                        case 7://solar navi plus
                            // At indexes 11 and 12, types 6 and 7 draw nothing.
                            e.HasMorePages = false;
                            break;
                    }
                    break;
                case 12:
                    switch (_form1.cs51_ProductType_Value)
                    {
                        case 1://mpr2-3phase
                        case 3://mpr2-3phase
                            // Index 12 is the last continuation page for types 1 and 3, and again
                            // the page count does not grow.
                            FP23_Page_Step_Leftover_work(e);
                            FP23_Page_Step_Work(e, Start_PTN_Number, Pos_Y);
                            e.HasMorePages = false;
                            break;
                        case 6://solar navi
                        case 7://solar navi plus
                            e.HasMorePages = false;
                            break;
                    }
                    break;
            }
            // Incremented before the footer is drawn, so Add_Footer receives the one-based page
            // number: index 0 prints as page 1.
            this._Page_Number++;

            Add_Footer(e, _Page_Number);//フッタ追加

            // With ToPage 5 (types 0, 2, 4 and 5), indexes 0 to 4 are drawn. After index 4
            // _Page_Number is 5, and 5 < 5 ends the preview.
            if (this._Page_Number < _Preview_Dialog.PrinterSettings.ToPage)
                e.HasMorePages = true;
            else
                e.HasMorePages = false;
        }



        //印刷画面
        private void _Print_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The drawing is in 1/100 inch, which libgdiplus keeps for text only in points; the
            // same Graphics serves every page.
            e.Graphics.ResetTransform(); e.Graphics.PageUnit = GraphicsUnit.Point; e.Graphics.ScaleTransform(0.72f, 0.72f);
            // The scale of 0.72 turns 100 drawing units into 72 points, one inch. Printed pages
            // count from 1, one ahead of the preview indexes: page 1 is Common_Page_00, page 6 is
            // FP23_Page_05, and so on.
            switch (_Page_Number)
            {
                case 1:
                    Common_Page_00(e);
                    break;
                case 2:
                    Common_Page_01(e);
                    break;
                case 3:
                    Common_Page_02(e);
                    break;
                case 4:
                    Common_Page_03(e);
                    break;
                case 5:
                    Common_Page_04(e);
                    break;
                case 6:
                    FP23_Page_05(e);
                    break;
                case 7:
                    FP23_Page_06(e);
                    break;
                case 8:
                    FP23_Page_07(e);
                    break;
                case 9:
                    // Page 9 starts the step pages for types 6 and 7 from pattern 0 at 75, and
                    // page 10 continues them. This handler never grows the page count; it relies
                    // on the ToPage and MaximumPage already raised while the preview was drawn.
                    switch (_form1.cs51_ProductType_Value)
                    {
                        case 1://mpr2-3phase
                        case 3://mpr2-3phase
                            FP23_Page_08(e);
                            break;
                        case 6://solar navi
                        case 7://solar navi plus
                            Start_PTN_Number = 0;
                            FP23_Page_Step_Work(e, Start_PTN_Number, 75);
                            break;
                    }
                    break;
                case 10:
                    switch (_form1.cs51_ProductType_Value)
                    {
                        case 1://mpr2-3phase
                        case 3://mpr2-3phase
                            FP23_Page_09(e);
                            break;
                        case 6://solar navi
                        case 7://solar navi plus
                            FP23_Page_Step_Leftover_work(e);
                            FP23_Page_Step_Work(e, Start_PTN_Number, Pos_Y);
                            break;
                    }
                    break;
                case 11:
                    switch (_form1.cs51_ProductType_Value)
                    {
                        case 1://mpr2-3phase
                        case 3://mpr2-3phase
                            // Types 1 and 3 start their step pages at page 11 and continue them on
                            // pages 12 and 13.
                            Start_PTN_Number = 0;
                            FP23_Page_Step_Work(e, Start_PTN_Number, 75);
                            break;
                        // Types 6 and 7 have no content from page 11 onward.
                        case 6:
                            break;
                        case 7:
                            break;
                    }
                    break;
                case 12:
                    switch (_form1.cs51_ProductType_Value)
                    {
                        case 1://mpr2-3phase
                        case 3://mpr2-3phase
                            FP23_Page_Step_Leftover_work(e);
                            FP23_Page_Step_Work(e, Start_PTN_Number, Pos_Y);
                            break;
                        case 6:
                            break;
                        case 7:
                            break;
                    }
                    break;
                case 13:
                    switch (_form1.cs51_ProductType_Value)
                    {
                        case 1://mpr2-3phase
                        case 3://mpr2-3phase
                            FP23_Page_Step_Leftover_work(e);
                            FP23_Page_Step_Work(e, Start_PTN_Number, Pos_Y);
                            break;
                        case 6:
                            break;
                        case 7:
                            break;
                    }
                    break;
            }

            // The footer gets _Page_Number before it is incremented, which in this handler is
            // already the one-based page number.
            Add_Footer(e, _Page_Number);//フッタ追加

            this._Page_Number++;
            // Prints through ToPage itself. For example, with ToPage 5, after page 5 _Page_Number
            // is 6, and 6 < 6 stops printing.
            if (this._Page_Number < _Print_Dialog.PrinterSettings.ToPage + 1)
                e.HasMorePages = true;
            else
                e.HasMorePages = false;
        }
    }
}
