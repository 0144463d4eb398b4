/*
 * Shows a small dialog asking whether to save the parameters before starting something new or
 * before quitting. Form1's Form2_Mode picks the wording: 0 gives the "New" texts and 1 gives the
 * "Quit" texts. The constructor sets the window style and copies Form1's font. The Load handler
 * builds a warning icon, two message labels, a bottom panel with three action buttons and a hidden
 * dummy button. A click reads the button's one-digit Name, optionally saves through Form1, sets
 * Form1's restart or closing-cancel flag, closes this form and, in mode 0, asks Form1 to open the
 * product selection dialog.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.IO;
using ParameterAssistant.Properties;

namespace ParameterAssistant
{
  public class Form2 : Form
  {
    // メインフォーム (Form1) のクラスオブジェクト
    private Form1 _form1;
    /// <summary>
    /// Built in Form2_Load, not in InitializeComponent, so these controls stay null until the form
    /// is loaded.
    /// </summary>
    private Panel _Panel;
    private PictureBox _PictureBox;
    private Label[] _Label;
    private Button[] _Button;

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Captured once, when the form instance is constructed.
    /// </summary>
    private string Current_File_Path = Directory.GetCurrentDirectory();

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.AutoScaleDimensions = new SizeF(6F, 12F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(284, 261);
      this.Name = "Form2";
      this.Text = "Form2";
      this.Load += new System.EventHandler(this.Form2_Load);
      this.ResumeLayout(false);
    }

    // -----------------------------------------------------
    // Class Constructor
    // -----------------------------------------------------
    public Form2(Form1 form1)
    {
      // Properties.Resources supplies the window icon.
      this.Icon = Properties.Resources.ParameterAssistant;
      // Sets ClientSize to 284x261, which the Size assignment below replaces.
      InitializeComponent();

       // Form2 configuration:
      // -Set the size of the form in pixels.
      this.Size = new Size(360, 160);

      // -Disable maximizing and minimizing windows.
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MinimizeBox = false;
      this.MaximizeBox = false;
      // With ControlBox off there are no title-bar buttons, so the dialog is meant to be left
      // through its own buttons.
      ControlBox = false;

      // -Set the title of the form.
      this.Text = "Parameter Assistant SR23 FP23";

      // -Set the background color of the form to white.
      this.BackColor = Color.White;

      //  -Set the start position of the form to 'CenterParent'.
      this.StartPosition = FormStartPosition.CenterParent;

      // メインフォーム (Form1) のクラスオブジェクトを取得
      _form1 = form1;

      // メインフォーム (Form1) のフォント指定を取得
      this.Font = _form1.Font;
    }

    // -----------------------------------------------------
    // "Form2" フォーム: ロードメソッド
    // -----------------------------------------------------
    private void Form2_Load(object sender, EventArgs e)
    {
      // 警告アイコン "SystemIcons.Warning" を PictureBox に描画

      _PictureBox = new PictureBox();
      _PictureBox.Location = new Point(80, 17);
      // Sized exactly to the system warning icon, so the bitmap below fits the icon with no
      // scaling.
      _PictureBox.Size = new Size(SystemIcons.Warning.Width, SystemIcons.Warning.Height);
      this.Controls.Add(_PictureBox);

      // Drawing the icon to the control
      Bitmap image = new Bitmap(_PictureBox.Width, _PictureBox.Height);
      // The icon is drawn once into a bitmap the PictureBox displays. The Graphics object is
      // disposed before the image is assigned, so only the finished bitmap is kept.
      Graphics g = Graphics.FromImage(image);
      g.DrawIcon(SystemIcons.Warning, 0, 0);
      g.Dispose();
      _PictureBox.Image = image;

      // Form2 用の "Label" を生成する (Form2)

      _Label = new Label[2];
      for (int i = 0; i < 2; i++)
      {
        _Label[i] = new Label();
        // The two labels sit one line pitch apart, at y = 20 and y = 35.
        _Label[i].Location = new Point(130, 20 + i * 15);
        // Each label runs from x = 130 to the right edge of the client area, as tall as the 15 px
        // line pitch: a label shorter than one line of its font draws no text under Mono.
        _Label[i].Size = new Size(this.ClientSize.Width - _Label[i].Location.X, 15);
        _Label[i].TextAlign = ContentAlignment.MiddleLeft;
        this.Controls.Add(_Label[i]);
      }

      // Only modes 0 and 1 are handled. Any other value leaves both labels blank.
      switch (_form1.Form2_Mode)
      {
        case 0:
          _Label[0].Text = Properties.Resources.id_form2_New_Message_01;
          // Each dummy_txt write replaces the previous one, so Form1 ends up holding the last
          // literal assigned in this method.
          _form1.dummy_txt = "新規作成の前に";
          _Label[1].Text = Properties.Resources.id_form2_New_Message_02;
          _form1.dummy_txt = "パラメータを保存しますか？";
          break;

        case 1:
          _Label[0].Text = Properties.Resources.id_form2_Quit_Message_01;
          _form1.dummy_txt = "終了します";
          _Label[1].Text = Properties.Resources.id_form2_Quit_Message_02;
          _form1.dummy_txt = "パラメータを保存しますか？";
          break;
      }

      // フォーム "Panel"

      _Panel = new Panel();
      _Panel.Size = new Size(this.ClientSize.Width, 55);
      // Anchors the panel to the bottom of the client area by subtracting its 55 px height from
      // the client height.
      _Panel.Location = new Point(0, (this.ClientSize.Height - _Panel.Height));

      // Mode 0 gives a neutral panel color; the quit prompt gets red. Other modes leave the
      // default color.
      switch (_form1.Form2_Mode)
      {
        case 0:
          _Panel.BackColor = Color.WhiteSmoke;
          break;

        case 1:
          _Panel.BackColor = Color.Red;
          break;
      }

      this.Controls.Add(_Panel);

      // Form2 用の "Button" を生成する (Form2 Panel)

      _Button = new Button[4];
      // Only indexes 0 to 2 become visible action buttons. Slot 3 is filled separately as the
      // dummy.
      for (int i = 0; i < 3; i++)
      {
        _Button[i] = new Button();
        // The Names "0", "1" and "2" are what Form2_Button_Click parses back into its selection
        // index.
        _Button[i].Name = i.ToString("0");

        switch (i)
        {
          case 0:
            switch (_form1.Form2_Mode)
            {
              case 0:
                _Button[i].Text = Properties.Resources.id_form2_Save_and_New;
                _form1.dummy_txt = "保存する";
                break;

              case 1:
                _Button[i].Text = Properties.Resources.id_form2_Save_and_Quit;
                _form1.dummy_txt = "保存して終了";
                break;
            }
            break;

          case 1:
            switch (_form1.Form2_Mode)
            {
              case 0:
                _Button[i].Text = Properties.Resources.id_form2_not_Save_and_New;
                _form1.dummy_txt = "保存しない";
                break;

              case 1:
                _Button[i].Text = Properties.Resources.id_form2_not_Save_and_Quit;
                _form1.dummy_txt = "保存せずに終了";
                break;
            }
            break;

          case 2:
            _Button[i].Text = Properties.Resources.id_form2_Back;
            _form1.dummy_txt = "戻る";
            break;
        }

        // With a 110 px step and 100 px width, the buttons start at x = 12, 122 and 232, leaving
        // 10 px gaps.
        _Button[i].Location = new Point((12 + i * 110), 14);
        _Button[i].Size = new Size(100, 28);
        _Button[i].FlatStyle = FlatStyle.Flat;
        _Button[i].Anchor = AnchorStyles.Top | AnchorStyles.Right;
        _Button[i].BackColor = Color.White;
        _Panel.Controls.Add(_Button[i]);
        _Button[i].BringToFront();
      }

      // Create: フォーカス用のダミーボタン
      _Button[3] = new Button();
      _Button[3].Location = new Point(0, 0);
      _Button[3].Size = new Size(10, 10);
      _Button[3].FlatStyle = FlatStyle.Flat;
      _Button[3].Anchor = AnchorStyles.Top | AnchorStyles.Right;
      _Button[3].BackColor = Color.White;
      // Hidden and given no Click handler, so it can never trigger an action.
      _Button[3].Visible = false;
      _Panel.Controls.Add(_Button[3]);
      _Button[3].BringToFront();

      // Initial focus is assigned to the dummy instead of any action button.
      this.ActiveControl = _Button[3];

      // マウスクリックイベント
      _Button[0].Click += new System.EventHandler(this.Form2_Button_Click);
      // All three action buttons share one handler, which tells them apart by Name.
      _Button[1].Click += new System.EventHandler(this.Form2_Button_Click);
      _Button[2].Click += new System.EventHandler(this.Form2_Button_Click);

      // マウスホバーイベント
      _Button[1].MouseEnter += new System.EventHandler(this.Form2_Button_1_MouseEnter);
      // Only the "not save" button gets the hover highlight.
      _Button[1].MouseLeave += new System.EventHandler(this.Form2_Button_1_MouseLeave);
    }

    // -----------------------------------------------------
    // <File menu> Before_Save_and_Form2_Close
    // -----------------------------------------------------
    private void Before_Save_and_Form2_Close(object sender, EventArgs e)
    {
      // The form closes only when Form1 reports success as 1. Any other result keeps the dialog
      // open.
      if (_form1.Save_File_Work() == 1)
      {
        this.Close();
      }
    }

    // -----------------------------------------------------
    // <File menu> Form2_Close
    // -----------------------------------------------------
    private void Form2_Close(object sender, EventArgs e)
    {
      this.Close();
    }

    // -----------------------------------------------------
    // <File menu> "Form2_Button_Click"
    // -----------------------------------------------------
    private void Form2_Button_Click(object sender, EventArgs e)
    {
      int sel;

      // ダイアログ "New", "Quit" の選択判定メソッド

      sel = int.Parse(_form1.Get_SubString(((Button)sender).Name, 0, 1));

      // sel is 0, 1 or 2, following the Names set in Form2_Load.
      switch (sel)
      {
        // "Save and New" or "Save and Quit" Button Click
        case 0:
          // 保存ファイルのサブウィンドウ ("Save File") 呼び出し
          if (_form1.SaveAs_File_Work() == 1)
          {
            // 保存処理終了後
            switch (_form1.Form2_Mode)
            {
              // Close runs before Open_Select_Product_from_Form2, and this.Location is still read
              // afterward so the next dialog can be placed at this form's position.
              case 0:
                // ダムコマンドフラグをオン (_form1の"Form1_FormClosing")
                _form1.Restart_Command_Occurred_flg = true;
                // フォーム (2) クローズ
                this.Close();
                // サブウインドウ (3) : 品番選択ダイアログを起動
                _form1.Open_Select_Product_from_Form2(this.Location);
                break;

              // Clearing the flag lets the pending quit go ahead in Form1_FormClosing, after the
              // save has finished.
              case 1:
                // オフ (_form1の"Form1_FormClosing")
                _form1.FormClosing_Cancel_flg = false;
                // フォーム (2) クローズ
                this.Close();
                break;
            }
          }
          // If SaveAs_File_Work does not return 1, nothing is changed and the dialog stays open
          // for another choice.
          break;

        // "Not Save and New" or "Not Save and Quit" Button Click
        case 1:
          // Same transitions as the save branch, but nothing is written first.
          switch (_form1.Form2_Mode)
          {
            case 0:
              // ダムコマンドフラグをオン (_form1の"Form1_FormClosing")
              _form1.Restart_Command_Occurred_flg = true;
              // フォーム (2) クローズ
              this.Close();
              // サブウインドウ (3) : 品番選択ダイアログを起動
              _form1.Open_Select_Product_from_Form2(this.Location);
              break;

            case 1:
              // オフ (_form1の"Form1_FormClosing")
              _form1.FormClosing_Cancel_flg = false;
              // フォーム (2) クローズ
              this.Close();
              break;
          }
          break;

        // "Back" Button Click
        case 2:
          // Back in mode 0 only closes. In mode 1 it sets the cancel flag so Form1's pending close
          // is stopped.
          switch (_form1.Form2_Mode)
          {
            case 0:
              // フォーム (2) クローズ
              this.Close();
              break;

            case 1:
              // オン (_form1の"Form1_FormClosing")
              _form1.FormClosing_Cancel_flg = true;
              // フォーム (2) クローズ
              this.Close();
              break;
          }
          break;
      }
    }

    // -----------------------------------------------------
    // "Form2_Button_1_MouseEnter" :  [Event Handler]
    // -----------------------------------------------------
    // マウスカーソルがボタンに入ったときの動作を処理
    private void Form2_Button_1_MouseEnter(object sender, EventArgs e)
    {
      // Turns the button yellow while the pointer is over it.
      this._Button[1].BackColor = Color.FromArgb(230, 230, 000);
    }

    // -----------------------------------------------------
    // "Form2_Button_1_MouseLeave" :  [Event Handler]
    // -----------------------------------------------------
    // マウスカーソルがボタンから離れたときの動作を処理
    private void Form2_Button_1_MouseLeave(object sender, EventArgs e)
    {
      // Goes back to white, the same color given to the button in Form2_Load.
      this._Button[1].BackColor = Color.White;
    }
  }
}
