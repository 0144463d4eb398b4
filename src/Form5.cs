/*
 * Shows a print preview of the screen image held by the given Form1 (Capture_Image) and prints it
 * as one page with a footer of the load time and file name. Load builds every control in code: a
 * host panel, a shown preview set and a hidden print set (panel, PrintPreviewControl,
 * PrintDocument, PrintDialog), a zoom box and slider kept in step, and Print and Settings buttons.
 * Both PrintPage handlers go through Common_Page_00, which scales the image from Screen_Print[0]'s
 * orientation, margins and ratio and then calls Add_Footer, which places the footer through
 * Draw_Text. Screen_Print[0] is read again on every draw and resize, so a change made through
 * Form6 shows once Refresh_Print_Setting runs. Form5_Resize sizes the preview from panel width and
 * zoom, but only after form5_Loaded_flg is set at the end of Load.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace ParameterAssistant
{
    public class Form5 : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Fonts that Draw_Text picks by its Mode argument; _font_Middle also gives Add_Footer its
        /// per-character width estimate, and _font_Small is used only when mode 10 text is too
        /// wide.
        /// </summary>
        private Font _font_Large = new Font("MS Gothic", 20);
        private Font _font_Middle = new Font("MS Gothic", 12);
        private Font _font_Middle_Minus = new Font("MS Gothic", 11);
        private Font _font_Small = new Font("MS Gothic", 9);
        private Font _font_Small_Minus = new Font("MS Gothic", 7);
        private Font _font_Very_Small = new Font("MS Gothic", 5);
        /// <summary>
        /// Guards Form5_Resize: the Resize handler is wired in InitializeComponent, and the
        /// constructor sets Size, which raises Resize before any panel exists.
        /// </summary>
        private bool form5_Loaded_flg = false;

        /// <summary>
        /// Set by Print_Button_Click from the chosen range and handed to Add_Footer; it stays 0 for
        /// previews until a print has run.
        /// </summary>
        int _Page_Number = 0;
        const int dummy_Value = 0;

        // Values of Screen_Print[0].Orientation, as Form6 and the ini's "orientation" key set it.
        private static class ORIENTATION_OF_PRINTER_PAGE
        {
            public const int PRINTER_PAGE_PORTLAIT = 0;
            public const int PRINTER_PAGE_LANDSCAPE = 1;
        }

        /// <summary>
        /// Supplies the image, the file name, the shared Screen_Print[0] settings and the font;
        /// this form keeps none of these itself.
        /// </summary>
        private Form1 _form1;

        private System.Windows.Forms.Panel _panel;
        /// <summary>
        /// The preview document is drawn on screen and the print document goes to the printer; both
        /// draw through Common_Page_00, but only the print handler changes the Graphics units.
        /// </summary>
        private System.Windows.Forms.Panel _Preview_Panel;
        private System.Windows.Forms.Panel _Print_Panel;
        private System.Windows.Forms.PrintPreviewControl _Preview_Control;
        private System.Drawing.Printing.PrintDocument _Preview_Document;
        private System.Windows.Forms.PrintDialog _Preview_Dialog;
        private System.Windows.Forms.PrintPreviewControl _Print_Control;
        private System.Drawing.Printing.PrintDocument _Print_Document;
        private System.Windows.Forms.PrintDialog _Print_Dialog;

        /// <summary>
        /// Invisible and skipped by Tab; after Form6 closes it takes ActiveControl.
        /// </summary>
        private System.Windows.Forms.Button dummy_Button;

        private System.Windows.Forms.Button Print_Button;
        private System.Windows.Forms.Button Setting_Button;

        private System.Windows.Forms.Label Zoom_Label;
        private System.Windows.Forms.NumericUpDown Zoom_UpDown;
        private System.Windows.Forms.TrackBar Zoom_TrackBar;

        /// <summary>
        /// Set to 1 in Load before the dialogs read it, so both dialogs offer only the page range 1
        /// to 1.
        /// </summary>
        int MAX_Page_Number;
        /// <summary>
        /// Written by Add_Footer; Draw_Text has parameters with the same names that hide these
        /// fields inside it.
        /// </summary>
        int Pos_X;
        int Pos_Y;

        /// <summary>
        /// Built once in Load as year, month and day, then the time in brackets, then the file
        /// name: 23 characters plus the name's length.
        /// </summary>
        string Footer_Text;
        DateTime dt;
       
        
        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Name = "Form5";
            this.Text = "Form5";
            this.Load += new System.EventHandler(this.Form5_Load);
            this.Resize += new System.EventHandler(this.Form5_Resize);
            this.ResumeLayout(false);

        }
        #endregion

        #region Constructor
        /// <summary>
        /// Every later step reads its settings from form1, so the caller must pass a Form1 whose
        /// Screen_Print and Capture_Image are filled.
        /// </summary>
        public Form5(Form1 form1)
        {
            //初期化
            InitializeComponent();

            _form1 = form1;

            //フォントの設定                       
            this.Font = _form1.Font;

            //フォームの設定
            //モニターの作業領域を取得して、フォームの大きさを調整する。

            if (System.Windows.Forms.Screen.GetWorkingArea(this).Width >
                System.Windows.Forms.Screen.GetWorkingArea(this).Height)
            {
                // On a wide work area the form is two thirds as wide as it is high, dividing
                // before multiplying: a height of 1040 gives 1040 / 3 = 346, then 692 wide.
                this.Size = new System.Drawing.Size(
                System.Windows.Forms.Screen.GetWorkingArea(this).Height / 3 * 2,
                System.Windows.Forms.Screen.GetWorkingArea(this).Height);
            }
            else
            {
                this.Size = new System.Drawing.Size(
                         System.Windows.Forms.Screen.GetWorkingArea(this).Width,
                         System.Windows.Forms.Screen.GetWorkingArea(this).Height);
            }

            this.StartPosition = FormStartPosition.CenterScreen;

            this.MinimizeBox = false;

            Text = Properties.Resources.id_form5_Print_Preview;

            //フォーム遷移先画面テキスト描画
            _form1.dummy_txt = "画面印刷プレビュー";

            // Set after Size, so a smaller work area still yields at least 400 by 600: a height of
            // 540 gives 360 wide, which is raised to 400 by 600.
            this.MinimumSize = new Size(400, 600);
        }
        #endregion
        #region 画面Load

        private void Form5_Load(object sender, System.EventArgs e)
        {
            //印刷
            string fname = _form1.File_Name_for_Print;
            // Taken once, so every preview and print made from this window shows the time it
            // opened, not the time of printing.
            dt = System.DateTime.Now;
            Footer_Text =
             dt.Year.ToString("0000") + "/" +
             dt.Month.ToString("00") + "/" +
            dt.Day.ToString("00") + "(" +
             dt.Hour.ToString("00") + ":" +
             dt.Minute.ToString("00") + ":" +
             dt.Second.ToString("00") + ")_[" +
             fname + "]";

            //このパネルに他の全てを追加していく.こうしないとPreview_Conrolにフォーカスせずプレビューできない
            _panel = new System.Windows.Forms.Panel();
            _panel.Location = new System.Drawing.Point(0, 0);
            // Sized to the client area here and kept so by Form5_Resize.
            _panel.Size = new System.Drawing.Size(ClientSize.Width, ClientSize.Height);
            Controls.Add(_panel);

            MAX_Page_Number = 1;

            //プレビュー
            _Preview_Panel = new System.Windows.Forms.Panel();
            //ドキュメント全体で見ると、Print_Panelの大きさを超えている場合スクロール
            _Preview_Panel.AutoScroll = true;
            // Starts below the toolbar row at y = 30 (the buttons sit at y = 4 and are 25 high);
            // Form5_Resize later cuts its height by 30.
            _Preview_Panel.Location = new System.Drawing.Point(0, 30);
            _Preview_Panel.Size = new System.Drawing.Size(ClientSize.Width, ClientSize.Height);
            _Preview_Panel.BackColor = System.Drawing.Color.LightGray;
            _Preview_Panel.VerticalScroll.Visible = false;
            _panel.Controls.Add(_Preview_Panel);
            _Preview_Panel.Visible = true;

            //印刷
            _Print_Panel = new System.Windows.Forms.Panel();
            //ドキュメント全体で見ると、Print_Panelの大きさを超えている場合スクロール
            _Print_Panel.AutoScroll = true;
            _Print_Panel.Location = new System.Drawing.Point(0, 30);
            _Print_Panel.Size = new System.Drawing.Size(ClientSize.Width, ClientSize.Height);
            _Print_Panel.BackColor = System.Drawing.Color.LightGray;
            _Print_Panel.VerticalScroll.Visible = false;
            _panel.Controls.Add(_Print_Panel);
            // Kept hidden; only its document is used, by Print_Button_Click.
            _Print_Panel.Visible = false;

            _Preview_Document = new System.Drawing.Printing.PrintDocument();
            _Print_Document = new System.Drawing.Printing.PrintDocument();

            // The name the print queue lists for the job; the preview document keeps the default
            // name.
            _Print_Document.DocumentName = "Parameter Assistant SR23 FP23";

            _Preview_Control = new System.Windows.Forms.PrintPreviewControl();
            _Preview_Control.Document = _Preview_Document;
            _Preview_Control.Location = new System.Drawing.Point(0, 0);
            // Temporary size; Form5_Resize replaces it with the zoom-based size once the form has
            // loaded.
            _Preview_Control.Size = new System.Drawing.Size(_Preview_Panel.Width, _Preview_Panel.Height - 30);
            _Preview_Control.StartPage = 0;
            _Preview_Control.BackColor = System.Drawing.Color.LightGray;
            _Preview_Panel.Controls.Add(_Preview_Control);

            _Print_Control = new System.Windows.Forms.PrintPreviewControl();
            _Print_Control.Document = _Print_Document;
            _Print_Control.Location = new System.Drawing.Point(0, 0);
            _Print_Control.Size = new System.Drawing.Size(_Print_Panel.Width, _Print_Panel.Height - 30);
            _Print_Control.StartPage = 0;
            _Print_Control.BackColor = System.Drawing.Color.LightGray;
            _Print_Panel.Controls.Add(_Print_Control);

            _Preview_Dialog = new System.Windows.Forms.PrintDialog();
            _Preview_Dialog.Document = _Preview_Document;
            _Preview_Dialog.AllowSomePages = true;
            _Preview_Dialog.PrinterSettings.MinimumPage = 1;
            _Preview_Dialog.PrinterSettings.MaximumPage = MAX_Page_Number;
            // With MAX_Page_Number at 1, the starting range is page 1 to page 1.
            _Preview_Dialog.PrinterSettings.FromPage = _Preview_Dialog.PrinterSettings.MinimumPage;
            _Preview_Dialog.PrinterSettings.ToPage = _Preview_Dialog.PrinterSettings.MaximumPage;

            _Print_Dialog = new System.Windows.Forms.PrintDialog();
            _Print_Dialog.Document = _Print_Document;
            _Print_Dialog.AllowSomePages = true;
            _Print_Dialog.PrinterSettings.MinimumPage = 1;
            _Print_Dialog.PrinterSettings.MaximumPage = MAX_Page_Number;
            _Print_Dialog.PrinterSettings.FromPage = _Print_Dialog.PrinterSettings.MinimumPage;
            _Print_Dialog.PrinterSettings.ToPage = _Print_Dialog.PrinterSettings.MaximumPage;

            dummy_Button = new System.Windows.Forms.Button();
            dummy_Button.Location = new System.Drawing.Point(0, 0);
            dummy_Button.Size = new System.Drawing.Size(10, 10);
            dummy_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            dummy_Button.BackColor = System.Drawing.Color.White;
            dummy_Button.Visible = false;
            _panel.Controls.Add(dummy_Button);
            dummy_Button.TabStop = false;

            Print_Button = new System.Windows.Forms.Button();
            Print_Button.Location = new System.Drawing.Point(10, 4);
            Print_Button.Size = new System.Drawing.Size(70, 25);
            Print_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Print_Button.Text = Properties.Resources.id_form5_Print;
            //フォーム遷移先画面テキスト描画
            _form1.dummy_txt = "印刷";
            Print_Button.BackColor = System.Drawing.Color.White;
            _panel.Controls.Add(Print_Button);

            //ズーム
            Zoom_UpDown = new System.Windows.Forms.NumericUpDown();
            Zoom_UpDown.Location = new System.Drawing.Point(100, 5);
            Zoom_UpDown.Size = new System.Drawing.Size(70, 19);
            // Zoom is a percentage from 50 to 300 and starts at 100.
            Zoom_UpDown.Minimum = 50;
            Zoom_UpDown.Maximum = 300;
            Zoom_UpDown.Value = 100;
            _panel.Controls.Add(Zoom_UpDown);

            Zoom_Label = new System.Windows.Forms.Label();
            Zoom_Label.Location = new System.Drawing.Point(170, 9);
            Zoom_Label.Size = new System.Drawing.Size(25, 19);
            Zoom_Label.Text = "[%]";
            _panel.Controls.Add(Zoom_Label);
            Zoom_Label.BringToFront();

            Zoom_TrackBar = new System.Windows.Forms.TrackBar();
            Zoom_TrackBar.Location = new System.Drawing.Point(190, 1);
            Zoom_TrackBar.Size = new System.Drawing.Size(150, 21);
            // The slider copies the box's range and value before either ValueChanged handler is
            // attached, so these assignments start no sizing.
            Zoom_TrackBar.Minimum = (int)Zoom_UpDown.Minimum;
            Zoom_TrackBar.Maximum = (int)Zoom_UpDown.Maximum;
            Zoom_TrackBar.SmallChange = 1;
            Zoom_TrackBar.LargeChange = 10;
            Zoom_TrackBar.Value = (int)Zoom_UpDown.Value;
            Zoom_TrackBar.TickFrequency = 50;
            _panel.Controls.Add(Zoom_TrackBar);

            Setting_Button = new System.Windows.Forms.Button();
            Setting_Button.Location = new System.Drawing.Point(350, 4);
            Setting_Button.Size = new System.Drawing.Size(70, 25);
            Setting_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Setting_Button.Text = Properties.Resources.id_form5_Settings;
            //フォーム遷移先画面テキスト描画
            _form1.dummy_txt = "設定";
            Setting_Button.BackColor = System.Drawing.Color.White;
            _panel.Controls.Add(Setting_Button);

            // Applies the orientation to both documents now; its call to Form5_Resize does nothing
            // yet because form5_Loaded_flg is still false.
            Refresh_Print_Setting(sender, e);

            //フォーム表示完了
            form5_Loaded_flg = true;

            //フォーカスの設定
            _panel.Focus();

            //プレビュー制御
            Print_Button.Click += new System.EventHandler(Print_Button_Click);
            Setting_Button.Click += new System.EventHandler(Setting_Button_Click);

            // Attached only after the starting values are set, so building the controls raised no
            // handler.
            Zoom_UpDown.ValueChanged += new System.EventHandler(Zoom_UpDown_ValueChanged);
            Zoom_TrackBar.ValueChanged += new System.EventHandler(Zoom_TrackBar_ValueChanged);

            //プレビューをPrintPageイベントに結びつけ
            _Preview_Document.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(_Preview_PrintPage);

            //印刷をPrintPageイベントに結びつけ
            _Print_Document.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(_Print_PrintPage);

            // Moves focus to the preview when the pointer enters it, unless the zoom box or slider
            // holds focus, so a zoom being typed or dragged keeps its focus.
            _Preview_Control.MouseEnter += new EventHandler(_printPreview_MouseEnter);

            _Preview_Control.Click += new System.EventHandler(_Preview_Control_Click);
        }

        #endregion

        private void _Preview_Control_Click(object sender, System.EventArgs e)
        {
            _Preview_Control.Focus();
        }


        /// <summary>
        /// The two zoom handlers copy into each other; the copy back sets the same value and raises
        /// no further ValueChanged, so one user change ends after two Form5_Resize calls.
        /// </summary>
        private void Zoom_TrackBar_ValueChanged(object sender, System.EventArgs e)
        {
            Zoom_UpDown.Value = Zoom_TrackBar.Value;
            Form5_Resize(sender, e);
        }

        private void Zoom_UpDown_ValueChanged(object sender, System.EventArgs e)
        {
            // NumericUpDown.Value is decimal; the cast is exact because the default of no decimal
            // places rounds input to whole numbers.
            Zoom_TrackBar.Value = (int)Zoom_UpDown.Value;
            Form5_Resize(sender, e);
        }

        private void _printPreview_MouseEnter(object sender, EventArgs e)
        {
            if (!_Preview_Control.Focused)
            {
                if ((!Zoom_UpDown.Focused) && (!Zoom_TrackBar.Focused))
                {
                    _Preview_Control.Focus();
                }
            }
        }

        private void _printPreview_MouseLeave(object sender, EventArgs e)
        {
            if (_Preview_Control.Focused)
            {
                if ((!Zoom_UpDown.Focused) && (!Zoom_TrackBar.Focused))
                {
                    _Preview_Control.Parent.Focus();
                }
            }
        }

        private void Print_Button_Click(object sender, System.EventArgs e)
        {
            // Nothing is printed unless the dialog returns OK.
            if (_Print_Dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)           //印刷ボタンが押された
            {

                switch (_Print_Dialog.PrinterSettings.PrintRange)
                {
                    case System.Drawing.Printing.PrintRange.AllPages:
                        // Whole-document printing resets the range to MinimumPage..MaximumPage,
                        // which is 1..1 here.
                        _Page_Number = 1;
                        _Print_Dialog.PrinterSettings.FromPage = _Print_Dialog.PrinterSettings.MinimumPage;
                        _Print_Dialog.PrinterSettings.ToPage = _Print_Dialog.PrinterSettings.MaximumPage;
                        break;
                    case System.Drawing.Printing.PrintRange.SomePages:
                        // For a page range, numbering starts at the first page the user chose.
                        _Page_Number = _Print_Dialog.PrinterSettings.FromPage;
                        break;
                    // A selection leaves _Page_Number at the value the previous print left, or 0.
                    case System.Drawing.Printing.PrintRange.Selection:
                        break;
                }

                // The document prints with exactly the printer, range and copies the dialog
                // returned.
                _Print_Document.PrinterSettings = _Print_Dialog.PrinterSettings;
                try
                {
                    // Print raises PrintPage on _Print_PrintPage, which always sets HasMorePages
                    // to false, so one page is printed.
                    _Print_Document.Print();
                }
                catch
                {
                    // Any exception from Print, whatever its cause, ends here with the same
                    // message, and nothing is retried.
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.id_form5_Print_Cancel_Messsage,
                        Properties.Resources.id__Message, System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Exclamation);
                    _form1.dummy_txt = "印刷が中止されました";

                }
            }
        }

        private void Setting_Button_Click(object sender, System.EventArgs e)
        {
            // Form6 gets the same Form1, so the flag read below comes from the shared
            // Screen_Print[0].
            Form6 myForm = new Form6(_form1);

            myForm.ShowDialog();

            // ShowDialog does not dispose a form, so it is disposed here once closed.
            myForm.Dispose();

            // A cancelled settings dialog leaves both documents and the preview as they were.
            if (_form1.Screen_Print[0].Cancel_Button_Clicked_flg == false)
            {
                Refresh_Print_Setting(sender, e);
            }

            // Focus leaves the Settings button for the hidden button.
            ActiveControl = dummy_Button;
        }


        private void Refresh_Print_Setting(object sender, System.EventArgs e)
        {
            // An Orientation other than 0 or 1 leaves both documents' Landscape as it was.
            switch (_form1.Screen_Print[0].Orientation)
            {
                case ORIENTATION_OF_PRINTER_PAGE.PRINTER_PAGE_PORTLAIT:
                    _Preview_Document.DefaultPageSettings.Landscape = false;
                    _Print_Document.DefaultPageSettings.Landscape = false;
                    break;
                case ORIENTATION_OF_PRINTER_PAGE.PRINTER_PAGE_LANDSCAPE:
                    _Preview_Document.DefaultPageSettings.Landscape = true;
                    _Print_Document.DefaultPageSettings.Landscape = true;
                    break;
            }

            //プレビュー画面に反映させる
            _Preview_Control.Document = _Preview_Document;
            // Setting the same document again keeps the pages already drawn; the preview is drawn
            // again with the new settings only once it is invalidated.
            _Preview_Control.InvalidatePreview();
            // The dialog is bound again to the print document so its PrinterSettings follow any
            // change made to that document.
            _Print_Dialog.Document = _Print_Document;

            // Needed because the preview's height ratio depends on the orientation just applied.
            Form5_Resize(sender, e);
        }
        private void _Preview_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The preview Graphics keeps its default units; only the print path rescales.
            Common_Page_00(e);
            //印刷するページが他に存在しないという設定
            e.HasMorePages = false;
            // Each preview rendering also runs the sizing; e can be passed because
            // PrintPageEventArgs derives from EventArgs.
            Form5_Resize(sender, e);
        }

        private void _Print_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The drawing is in 1/100 inch, which libgdiplus keeps for text only in points; the
            // same Graphics serves every page.
            e.Graphics.ResetTransform(); e.Graphics.PageUnit = GraphicsUnit.Point; e.Graphics.ScaleTransform(0.72f, 0.72f);
            Common_Page_00(e);
            //印刷するページが他に存在しないという設定
            e.HasMorePages = false;
        }

        /// <summary>
        /// Draws the image at the margins plus 10 in a box of 750 by 1060 units (portrait) or 1060
        /// by 750 (landscape), shrunk by the percentage Reduced_Image_Ratio.
        /// </summary>
        private void Common_Page_00(System.Drawing.Printing.PrintPageEventArgs e)
        {
            switch (_form1.Screen_Print[0].Orientation)
            {
                case ORIENTATION_OF_PRINTER_PAGE.PRINTER_PAGE_PORTLAIT:
                    // 0.7 is about the box's shape, 750 / 1060, so wider images fill the width:
                    // 1200 by 900 at ratio 100 is drawn 750 wide and 900 * 750 / 1200 = 562 high,
                    // at ratio 80 it is 600 by 450.
                    if ((double)_form1.Capture_Image.Width / _form1.Capture_Image.Height > 0.7)
                        //Fit to width
                        e.Graphics.DrawImage(_form1.Capture_Image,
                            _form1.Screen_Print[0].Left_Margin + 10,
                            _form1.Screen_Print[0].Up_Margin + 10,
                            (int)(750.0 * _form1.Screen_Print[0].Reduced_Image_Ratio / 100.0),
                            (int)(_form1.Capture_Image.Height * 750 * _form1.Screen_Print[0].Reduced_Image_Ratio / (_form1.Capture_Image.Width * 100)));

                    else
                        //else Fit to Height
                        e.Graphics.DrawImage(_form1.Capture_Image,
                            _form1.Screen_Print[0].Left_Margin + 10,
                            _form1.Screen_Print[0].Up_Margin + 10,
                            (int)(_form1.Capture_Image.Width * 1060 * _form1.Screen_Print[0].Reduced_Image_Ratio / (_form1.Capture_Image.Height * 100)),
                            (int)(1060.0 * _form1.Screen_Print[0].Reduced_Image_Ratio / 100.0));
                    break;
                case ORIENTATION_OF_PRINTER_PAGE.PRINTER_PAGE_LANDSCAPE:
                    // 1.41 is about 1060 / 750; 1920 by 1080 at ratio 100 is 1.78, so it is drawn
                    // 1060 wide and 1080 * 1060 / 1920 = 596 high.
                    if ((double)_form1.Capture_Image.Width / _form1.Capture_Image.Height > 1.41)
                        //Fit to width
                        e.Graphics.DrawImage(_form1.Capture_Image,
                            _form1.Screen_Print[0].Left_Margin + 10,
                            _form1.Screen_Print[0].Up_Margin + 10,
                            (int)(1060.0 * _form1.Screen_Print[0].Reduced_Image_Ratio / 100.0),
                            (int)(_form1.Capture_Image.Height * 1060 * _form1.Screen_Print[0].Reduced_Image_Ratio / (_form1.Capture_Image.Width * 100)));
                    else
                        //else Fit to Height
                        e.Graphics.DrawImage(_form1.Capture_Image,
                            _form1.Screen_Print[0].Left_Margin + 10,
                            _form1.Screen_Print[0].Up_Margin + 10,
                            (int)(_form1.Capture_Image.Width * 750 * _form1.Screen_Print[0].Reduced_Image_Ratio / (_form1.Capture_Image.Height * 100)),
                            (int)(750.0 * _form1.Screen_Print[0].Reduced_Image_Ratio / 100.0));
                    break;
                // Any other orientation draws no image, but the footer below is still drawn.
                default:
                    break;
            }

            Add_Footer(e, _Page_Number);
        }

        /// <summary>
        /// Centres the footer by estimating each character as the middle font's size minus 3, that
        /// is 9 units, across the preview document's page width; the print path reuses that width.
        /// </summary>
        private void Add_Footer(System.Drawing.Printing.PrintPageEventArgs e, int Page_Number)
        {
            switch (_form1.Screen_Print[0].Orientation)
            {
                case ORIENTATION_OF_PRINTER_PAGE.PRINTER_PAGE_PORTLAIT:
                    // For a page 827 wide and a 10-character name, 33 characters * 9 = 297, so
                    // Pos_X = (827 - 297) / 2 = 265; a footer wider than the page starts at 0.
                    if ((_Preview_Document.DefaultPageSettings.Bounds.Width - Footer_Text.Length * (_font_Middle.Size - 3)) / 2 > 0)
                        Pos_X = (int)((_Preview_Document.DefaultPageSettings.Bounds.Width - Footer_Text.Length * (_font_Middle.Size - 3)) / 2);
                    else
                        Pos_X = 0;

                    // Portrait baseline; Footer_Height from the settings raises the footer by that
                    // amount.
                    Pos_Y = 1110;
                    break;
                case ORIENTATION_OF_PRINTER_PAGE.PRINTER_PAGE_LANDSCAPE:
                    if ((_Preview_Document.DefaultPageSettings.Bounds.Width - Footer_Text.Length * (_font_Middle.Size - 3)) / 2 > 0)
                        Pos_X = (int)((_Preview_Document.DefaultPageSettings.Bounds.Width - Footer_Text.Length * (_font_Middle.Size - 3)) / 2);
                    else
                        Pos_X = 0;

                    // Landscape baseline, lower than portrait's because the page is shorter in
                    // this direction.
                    Pos_Y = 760;
                    break;
            }
            // With any other orientation value, Pos_X and Pos_Y keep what the last call left, 0
            // before any; width 100 is ignored by mode 1.
            Draw_Text(Footer_Text,
                      Pos_X,
                      Pos_Y - _form1.Screen_Print[0].Footer_Height,
                      100,
                      e, 1);
        }

        /// <summary>
        /// Mode selects the font and whether a box is drawn around the text; any mode not listed
        /// draws nothing, and txt_Width is read only by modes 10, 13 and 14.
        /// </summary>
        private void Draw_Text(string txt, int Pos_X, int Pos_Y, int txt_Width, System.Drawing.Printing.PrintPageEventArgs e, int Mode)
        {
            SizeF size;

            switch (Mode)
            {
                case 0:
                    e.Graphics.DrawString(txt, _font_Large, Brushes.Black, Pos_X, Pos_Y);
                    break;

                case 1:
                    e.Graphics.DrawString(txt, _font_Middle, Brushes.Black, Pos_X, Pos_Y);
                    break;

                case 2:
                    e.Graphics.DrawString(txt, _font_Middle_Minus, Brushes.Black, Pos_X, Pos_Y);
                    break;

                case 3:
                    e.Graphics.DrawString(txt, _font_Small_Minus, Brushes.Black, Pos_X, Pos_Y);
                    break;

                case 4:
                    e.Graphics.DrawString(txt, _font_Very_Small, Brushes.Black, Pos_X, Pos_Y);
                    break;

                //文字の位置Middle Textのためだけの特別仕様,長辺に枠線
                case 10:
                    // The box height comes from this middle-font measurement even when the small
                    // font is used below.
                    size = e.Graphics.MeasureString(txt, _font_Middle);
                    if (size.Width > txt_Width)
                    {
                        // Text wider than txt_Width switches to the small font, moved down 3 to
                        // sit inside the same box.
                        e.Graphics.DrawString(txt, _font_Small, Brushes.Black, Pos_X, Pos_Y + 3);
                    }
                    else
                    {
                        e.Graphics.DrawString(txt, _font_Middle, Brushes.Black, Pos_X, Pos_Y);
                    }

                    // The box starts 3 units up and left of the text and is txt_Width + 5 wide, so
                    // it frames the text with a small gap.
                    e.Graphics.DrawRectangle(new Pen(Color.Black, 1), Pos_X - 3, Pos_Y - 3, txt_Width + 5, size.Height + 3);
                    break;


                case 13:
                    e.Graphics.DrawString(txt, _font_Small_Minus, Brushes.Black, Pos_X, Pos_Y);
                    size = e.Graphics.MeasureString(txt, _font_Small_Minus);
                    e.Graphics.DrawRectangle(new Pen(Color.Black, 1), Pos_X - 3, Pos_Y - 3, txt_Width + 5, size.Height + 4); //枠線4
                    break;

                case 14:
                    e.Graphics.DrawString(txt, _font_Small_Minus, Brushes.Black, Pos_X, Pos_Y);
                    // The text is drawn in the small-minus font, but the box height comes from the
                    // very-small font.
                    size = e.Graphics.MeasureString(txt, _font_Very_Small);
                    e.Graphics.DrawRectangle(new Pen(Color.Black, 1), Pos_X - 3, Pos_Y, txt_Width + 5, size.Height + 2);
                    break;

                case 20:
                    e.Graphics.DrawString(txt, _font_Middle, Brushes.Black, Pos_X, Pos_Y);
                    size = e.Graphics.MeasureString(txt, _font_Middle);
                    // Unlike modes 10, 13 and 14, this box is as wide as the measured text, not
                    // txt_Width.
                    e.Graphics.DrawRectangle(new Pen(Color.Black, 1), Pos_X - 3, Pos_Y - 3, size.Width + 5, size.Height + 3);
                    break;
            }
        }

        private void Form5_Resize(object sender, System.EventArgs e)
        {
            // Skipped before Load ends and when the client area is 0 wide, as it is while
            // minimized.
            if (form5_Loaded_flg && ClientSize.Width > 0)
            {
                _panel.Size = new System.Drawing.Size(ClientSize.Width, ClientSize.Height);
                // The preview panel fills the panel below the 30-unit toolbar row; a larger
                // preview control makes its AutoScroll show scroll bars.
                _Preview_Panel.Size = new System.Drawing.Size(_panel.Width, _panel.Height - 30);

                int Width1;
                int Height1;

                switch (_form1.Screen_Print[0].Orientation)
                {
                    case ORIENTATION_OF_PRINTER_PAGE.PRINTER_PAGE_PORTLAIT:
                        // Portrait height is 1.41 times the panel width at 100% zoom: a panel 600
                        // wide gives 583 by 846, and at 150% 874 by 1269, truncated to whole
                        // units.
                        Width1 = (int)((_Preview_Panel.Width - 17) * Zoom_UpDown.Value / 100);
                        Height1 = (int)(_Preview_Panel.Width * 141 / 100 * Zoom_UpDown.Value / 100);
                        _Preview_Control.Size = new Size(Width1, Height1);
                        break;

                    case ORIENTATION_OF_PRINTER_PAGE.PRINTER_PAGE_LANDSCAPE:
                        Width1 = (int)((_Preview_Panel.Width - 17) * Zoom_UpDown.Value / 100);
                        // Landscape height is 0.7 times the panel width, so a panel 600 wide at
                        // 100% gives 583 by 420; any other orientation leaves the size as it was.
                        Height1 = (int)(_Preview_Panel.Width * 70 / 100 * Zoom_UpDown.Value / 100);
                        _Preview_Control.Size = new Size(Width1, Height1);
                        break;
                }
            }
        }

    }
}
