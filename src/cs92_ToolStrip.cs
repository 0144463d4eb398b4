/*
 * Builds the form's top tool strip, with file, print and communication buttons followed by two
 * text boxes for the screen width and height, and hands each button's activation to a handler on
 * the owning form. The constructor only stores the form; Create_ToolStrip then creates every item,
 * adds the strip to the form's controls and wires events, so the public strip and text box fields
 * stay null until it runs. The two text boxes share key handling here that commits an entry on
 * Return and moves focus between them with the arrow keys.
 */
namespace ParameterAssistant
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;

    /// <summary>
    /// Holds the strip and its items for one form; each call to Create_ToolStrip builds a fresh
    /// strip and adds it to the form, so it is meant to be called once.
    /// </summary>
    class cs92_ToolStrip
    {
        /// <summary>
        /// Owning form, used for the font, the event handlers, Base_Panel, and as the parent
        /// control of the strip.
        /// </summary>
        private Form1 _form1;
        /// <summary>
        /// Public so the form can reach the strip after it has been created.
        /// </summary>
        public ToolStrip _ToolStrip;
        private ToolStripButton new_Button;
        private ToolStripButton open_Button;
        private ToolStripButton save_Button;
        private ToolStripButton print_Button;
        private ToolStripButton Comm_Read_Button;
        private ToolStripButton Comm_Write_Button;
        private ToolStripButton Comm_d_Write_Button;
        private ToolStripLabel Form1_Width_Label;
        private ToolStripLabel Form1_Height_Label;
        /// <summary>
        /// Public so the form's handlers can read and set the size values; both text boxes are null
        /// until Create_ToolStrip has run.
        /// </summary>
        public ToolStripTextBox Form1_Width_TextBox;
        public ToolStripTextBox Form1_Height_TextBox;

        /// <summary>
        /// Only keeps the form reference; no control exists until Create_ToolStrip is called.
        /// </summary>
        public cs92_ToolStrip(Form1 form1)
        {
            _form1 = form1;
        }

        public void Create_ToolStrip()
        {
            this._ToolStrip = new ToolStrip();
            // The strip takes the form's font, so the labels and text boxes match the rest of the
            // form.
            this._ToolStrip.Font = _form1.Font;
            ToolStripProfessionalRenderer renderer = new ToolStripProfessionalRenderer();
            // Square corners for the professional renderer instead of its default rounded ends.
            renderer.RoundedEdges = false;
            this._ToolStrip.Renderer = renderer;


            // new_Button
            this.new_Button = new ToolStripButton();
            // With AutoSize off, the explicit 40 by 40 size holds, and ImageScaling None draws the
            // image at its own size inside that box; the same three settings are repeated for
            // every button.
            this.new_Button.AutoSize = false;
            this.new_Button.ImageScaling = ToolStripItemImageScaling.None;
            this.new_Button.Size = new System.Drawing.Size(40, 40);
            // The text is never drawn because DisplayStyle is Image, but a ToolStripButton shows
            // its Text as the tooltip by default.
            this.new_Button.Text = ParameterAssistant.Properties.Resources.id_cs92_New;
            _form1.dummy_txt = "新規作成";
            this.new_Button.Image = Properties.Resources._new_Document_32;
            this.new_Button.DisplayStyle = ToolStripItemDisplayStyle.Image;
            // New and the three communication buttons use Click, which fires when the button is
            // released or activated.
            this.new_Button.Click += new EventHandler(_form1.New_Menu_Click);
            this._ToolStrip.Items.Add(this.new_Button);

            // open_Button
            this.open_Button = new ToolStripButton();
            this.open_Button.AutoSize = false;
            this.open_Button.ImageScaling = ToolStripItemImageScaling.None;
            this.open_Button.Size = new System.Drawing.Size(40, 40);
            this.open_Button.Text = ParameterAssistant.Properties.Resources.id_cs92_Open;
            _form1.dummy_txt = "ファイルを開く";
            this.open_Button.Image = Properties.Resources._Folder_32;
            this.open_Button.DisplayStyle = ToolStripItemDisplayStyle.Image;
            // Open, Save and Print are wired to MouseDown instead, so their form handlers run as
            // soon as any mouse button is pressed on them and receive MouseEventArgs.
            this.open_Button.MouseDown += new MouseEventHandler(_form1.Open_Menu_Click);
            this._ToolStrip.Items.Add(this.open_Button);

            // save_Button
            this.save_Button = new ToolStripButton();
            this.save_Button.AutoSize = false;
            this.save_Button.ImageScaling = ToolStripItemImageScaling.None;
            this.save_Button.Size = new System.Drawing.Size(40, 40);
            this.save_Button.Text = ParameterAssistant.Properties.Resources.id_cs92_Save;
            _form1.dummy_txt = "ファイルに保存";
            this.save_Button.Image = Properties.Resources._base_floppydisk_32;
            this.save_Button.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.save_Button.MouseDown += new MouseEventHandler(_form1.Save_Menu_Click);
            this._ToolStrip.Items.Add(this.save_Button);

            // Separators split the strip into groups: file buttons, print, communication buttons,
            // then the size fields.
            this._ToolStrip.Items.Add(new ToolStripSeparator());


            // print_Button
            this.print_Button = new ToolStripButton();
            this.print_Button.AutoSize = false;
            this.print_Button.ImageScaling = ToolStripItemImageScaling.None;
            this.print_Button.Size = new System.Drawing.Size(40, 40);
            this.print_Button.Text = ParameterAssistant.Properties.Resources.id_cs92_Param_Print;
            _form1.dummy_txt = "パラメータ印刷";
            this.print_Button.Image = Properties.Resources._Printer_32;
            this.print_Button.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.print_Button.MouseDown += new MouseEventHandler(_form1.Param_Print_Menu_Click);
            this._ToolStrip.Items.Add(this.print_Button);

            this._ToolStrip.Items.Add(new ToolStripSeparator());


            // Comm_Read_Button
            this.Comm_Read_Button = new ToolStripButton();
            this.Comm_Read_Button.AutoSize = false;
            this.Comm_Read_Button.ImageScaling = ToolStripItemImageScaling.None;
            this.Comm_Read_Button.Size = new System.Drawing.Size(40, 40);
            this.Comm_Read_Button.Text = ParameterAssistant.Properties.Resources.id_cs92_Comm_Read;
            _form1.dummy_txt = "通信READ";
            this.Comm_Read_Button.Image = Properties.Resources._comm_read;
            this.Comm_Read_Button.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.Comm_Read_Button.Click += new EventHandler(_form1.Comm_Read_Menu_Click);
            this._ToolStrip.Items.Add(this.Comm_Read_Button);

            // Comm_Write_Button
            this.Comm_Write_Button = new ToolStripButton();
            this.Comm_Write_Button.AutoSize = false;
            this.Comm_Write_Button.ImageScaling = ToolStripItemImageScaling.None;
            this.Comm_Write_Button.Size = new System.Drawing.Size(40, 40);
            this.Comm_Write_Button.Text = ParameterAssistant.Properties.Resources.id_cs92_Comm_Write;
            _form1.dummy_txt = "通信WRITE";
            this.Comm_Write_Button.Image = Properties.Resources._comm_write;
            this.Comm_Write_Button.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.Comm_Write_Button.Click += new EventHandler(_form1.Comm_Write_Menu_Click);
            this._ToolStrip.Items.Add(this.Comm_Write_Button);

            // Comm_d_Write_Button
            this.Comm_d_Write_Button = new ToolStripButton();
            this.Comm_d_Write_Button.AutoSize = false;
            this.Comm_d_Write_Button.ImageScaling = ToolStripItemImageScaling.None;
            this.Comm_d_Write_Button.Size = new System.Drawing.Size(40, 40);
            this.Comm_d_Write_Button.Text = ParameterAssistant.Properties.Resources.id_cs92_Comm_Diff_Write;
            _form1.dummy_txt = "変更値のみ通信WRITE";
            this.Comm_d_Write_Button.Image = Properties.Resources._comm_d_write;
            this.Comm_d_Write_Button.DisplayStyle = ToolStripItemDisplayStyle.Image;
            // The differential write button goes to its own form handler, separate from the full
            // write wired just above.
            this.Comm_d_Write_Button.Click += new EventHandler(_form1.Comm_Defferential_Value_Write_Menu_Click);
            this._ToolStrip.Items.Add(this.Comm_d_Write_Button);

            this._ToolStrip.Items.Add(new ToolStripSeparator());

            // Form1_Width_Label
            this.Form1_Width_Label = new ToolStripLabel();
            this.Form1_Width_Label.Text = ParameterAssistant.Properties.Resources.id_cs92_Screen_Width;
            _form1.dummy_txt = "  画面の幅";
            this._ToolStrip.Items.Add(this.Form1_Width_Label);

            // Form1_Width_TextBox
            this.Form1_Width_TextBox = new ToolStripTextBox();
            // Only the text boxes get a border; the labels next to them stay plain.
            this.Form1_Width_TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // Mono's tool strip layout shrinks a hosted text box to zero width. A minimum width
            // keeps the box at the 100 pixels .NET gives a ToolStripTextBox by default.
            this.Form1_Width_TextBox.TextBox.MinimumSize = new System.Drawing.Size(100, 0);
            this._ToolStrip.Items.Add(this.Form1_Width_TextBox);

            this.Form1_Height_Label = new ToolStripLabel();
            this.Form1_Height_Label.Text = ParameterAssistant.Properties.Resources.id_cs92_Screen_Height;
            _form1.dummy_txt = "  画面の高さ";
            this._ToolStrip.Items.Add(this.Form1_Height_Label);

            // Form1_Height_TextBox
            this.Form1_Height_TextBox = new ToolStripTextBox();
            this.Form1_Height_TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // Same minimum width as the width box, for the same layout reason.
            this.Form1_Height_TextBox.TextBox.MinimumSize = new System.Drawing.Size(100, 0);
            this._ToolStrip.Items.Add(this.Form1_Height_TextBox);

            // The strip joins the form's controls only after all its items have been added.
            this._form1.Controls.Add(this._ToolStrip);
            // Leaving either text box runs the form's handler for that dimension; the Return key
            // cases below rely on this to commit a typed value.
            this.Form1_Width_TextBox.LostFocus += new EventHandler(_form1.cs92_Width_TexoBox_LostFocus);
            this.Form1_Height_TextBox.LostFocus += new EventHandler(_form1.cs92_Height_TexoBox_LostFocus);

            // Key handling stays in this class because it only moves the caret or focus between
            // the two boxes.
            this.Form1_Width_TextBox.KeyDown += new KeyEventHandler(cs92_Width_TextBox_KeyDown);
            this.Form1_Height_TextBox.KeyDown += new KeyEventHandler(cs92_Height_TextBox_KeyDown);
        }

        /// <summary>
        /// Keyboard behaviour for the width box; the key event is never marked handled, so the text
        /// box still processes every key normally.
        /// </summary>
        private void cs92_Width_TextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.F2:
                    // F2 moves the caret to the end of the text, for example to position 4 in
                    // "1024".
                    this.Form1_Width_TextBox.SelectionStart = this.Form1_Width_TextBox.TextLength;
                    break;

                case System.Windows.Forms.Keys.Return:
                    // Briefly moving focus to the form's panel makes the width box raise
                    // LostFocus, which runs the form's width handler, and focus then returns so
                    // typing can continue.
                    _form1.Base_Panel.Focus();
                    this.Form1_Width_TextBox.Focus();
                    break;

                case System.Windows.Forms.Keys.Right:
                    // Right leaves the box only when the caret is already at the end or the whole
                    // text is selected; with "800" and the caret at 3, focus moves, and an empty
                    // box always passes because both sides are 0.
                    if (this.Form1_Width_TextBox.SelectionStart == this.Form1_Width_TextBox.TextLength ||
                        this.Form1_Width_TextBox.SelectedText.Length == this.Form1_Width_TextBox.TextLength)
                    {
                        this.Form1_Height_TextBox.Focus();
                    }
                    break;

                case System.Windows.Forms.Keys.Left:
                    // Left leaves at the start or with everything selected; with only two boxes,
                    // both arrows go to the height box.
                    if (this.Form1_Width_TextBox.SelectionStart == 0 ||
                        this.Form1_Width_TextBox.SelectedText.Length == this.Form1_Width_TextBox.TextLength)
                    {
                        this.Form1_Height_TextBox.Focus();
                    }
                    break;

                case System.Windows.Forms.Keys.Up:
                    // Up does nothing, and any key not listed, Down included, falls through with
                    // no action.
                    break;
            }
        }

        /// <summary>
        /// Mirror of the width handler for the height box, with the width box as the focus target
        /// for both arrows.
        /// </summary>
        private void cs92_Height_TextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.F2:
                    this.Form1_Height_TextBox.SelectionStart = this.Form1_Height_TextBox.TextLength;
                    break;

                case System.Windows.Forms.Keys.Return:
                    // The same focus bounce raises LostFocus so the form's height handler applies
                    // the entry.
                    _form1.Base_Panel.Focus();
                    this.Form1_Height_TextBox.Focus();
                    break;

                case System.Windows.Forms.Keys.Right:
                    if (this.Form1_Height_TextBox.SelectionStart == this.Form1_Height_TextBox.TextLength ||
                        this.Form1_Height_TextBox.SelectedText.Length == this.Form1_Height_TextBox.TextLength)
                    {
                        // With the caret at the end or the whole text selected, Right returns
                        // focus to the width box.
                        this.Form1_Width_TextBox.Focus();
                    }
                    break;

                case System.Windows.Forms.Keys.Left:
                    if (this.Form1_Height_TextBox.SelectionStart == 0 ||
                        this.Form1_Height_TextBox.SelectedText.Length == this.Form1_Height_TextBox.TextLength)
                    {
                        this.Form1_Width_TextBox.Focus();
                    }
                    break;

                case System.Windows.Forms.Keys.Up:
                    break;
            }
        }
    }
}
