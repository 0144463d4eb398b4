/*
 * Builds the product-selection screen as a panel on Form1. It keeps the SR/FP radio buttons, the
 * model-code combo box and the "start without initialization" check box in line with Form1's
 * product type value and version flag. Create_Select_Product_Window must run first: it creates
 * every control, applies the defaults while no handlers are attached, and then wires the handlers.
 * After that, the radio, check box and combo handlers rebuild the combo list through shared
 * helpers, and they read and write Form1 fields such as cs51_ProductType_Value, option_ver0A_flg
 * and Start_up_Without_Initialization_flg. Form1 itself handles the OK and Cancel clicks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ParameterAssistant
{
	class cs51_Select_Product
	{
		/// <summary>
		/// The owning form. The panel is added to its Controls, and almost every decision here
		/// reads or writes its fields, so it must be set before any other method runs.
		/// </summary>
		Form1 _form1;

		public Panel		Select_Product_Panel;

		public RadioButton	cs51_SR_RadioButton;			//ラジオボタンSR
		public RadioButton	cs51_FP_RadioButton;			//ラジオボタンFP

		private int Maximum_Number_of_Product_Types = 8;

		public ComboBoxEx cs51_23_Model_Code_ComboBox;	//製品型式コード指定用コンボボックス

		private Button		Select_Product_OK_Button;		//Fn操作OKボタン
		private Button		Select_Product_Back_Button;		//OK戻るボタン

		private CheckBox	Start_up_Without_Initialization_CheckBox;	//初期化せずに起動

		/// <summary>
		/// True only after a check of the box has been accepted, meaning the checked radio matched
		/// the product family. The unchecked branch uses it to tell a user clearing an accepted
		/// check, which restores defaults, from the handler clearing a refused check itself.
		/// </summary>
		private bool CheckBox_Checked_flg = false;

		public cs51_Select_Product(Form1 form1)
		{
			_form1 = form1;
		}


		/// <summary>
		/// Button_Mode 0 shows OK and Cancel, and 1 shows one wide OK and makes the form and panel
		/// taller. Any other value leaves OK at its default size and shows no Cancel. Each call
		/// creates a new panel and controls and adds them to Form1.
		/// </summary>
		public void Create_Select_Product_Window(int Button_Mode)
		{
			//********************
			// パネルの作成
			//********************
			this.Select_Product_Panel		= new Panel();

			this.Select_Product_Panel.Location  = new System.Drawing.Point(0,0);
			// The panel fills the client area less 15 pixels at the bottom; for example, a 400x200
			// client area gives a 400x185 panel.
			this.Select_Product_Panel.Size		= new Size(_form1.ClientSize.Width, _form1.ClientSize.Height - 15);
			this.Select_Product_Panel.BorderStyle = BorderStyle.None;

			_form1.Controls.Add(Select_Product_Panel);
			//********************


			//---Create SR Radio button
			this.cs51_SR_RadioButton = new RadioButton();

			this.cs51_SR_RadioButton.Location = new System.Drawing.Point(70,30);
			this.cs51_SR_RadioButton.Size	  = new System.Drawing.Size(50, 16);
			this.cs51_SR_RadioButton.Text	  = "SR";

			Select_Product_Panel.Controls.Add(this.cs51_SR_RadioButton);

			//---Create FP Radio button
			this.cs51_FP_RadioButton = new RadioButton();

			this.cs51_FP_RadioButton.Location = new System.Drawing.Point(70,50);
			this.cs51_FP_RadioButton.Size	  = new System.Drawing.Size(50, 16);
			this.cs51_FP_RadioButton.Text	  = "FP";

			Select_Product_Panel.Controls.Add(this.cs51_FP_RadioButton);

			// The defaults are applied before the CheckedChanged handlers are attached further
			// down, so these assignments do not start the list rebuilding in those handlers.
			Set_RadioButton_Default_Checked();

			//---Create combo box for product model code
			this.cs51_23_Model_Code_ComboBox = new ComboBoxEx();
			this.cs51_23_Model_Code_ComboBox.Location = new System.Drawing.Point(130, 38);
			this.cs51_23_Model_Code_ComboBox.Size = new System.Drawing.Size(110, 20);
			this.cs51_23_Model_Code_ComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cs51_23_Model_Code_ComboBox.BorderColor = System.Drawing.Color.Gray;
			this.cs51_23_Model_Code_ComboBox.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;	//ボーダーを表示させる
			// DropDownList limits the value to listed items, so a SelectedIndex of -1 means no
			// model is chosen.
			this.cs51_23_Model_Code_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;

			Select_Product_Panel.Controls.Add(this.cs51_23_Model_Code_ComboBox);

			// Fills the list for the product type before any handler exists, so this runs exactly
			// once here and not again through the radio handlers.
			Set_ComboBox_Default_Item();			//Combo Box set default item

			// The handlers are attached only after every default is set. If these lines moved
			// above the default calls, those calls would also rebuild the list through the
			// handlers.
			this.cs51_23_Model_Code_ComboBox.DropDownClosed += new System.EventHandler(this.cs51_23_Model_Code_ComboBox_DropDownClosed);
			this.cs51_SR_RadioButton.CheckedChanged += new System.EventHandler(this.cs51_SR_RadioButton_CheckedChanged);
			this.cs51_FP_RadioButton.CheckedChanged += new System.EventHandler(this.cs51_FP_RadioButton_CheckedChanged);


			//----------------------------------------------
			this.Start_up_Without_Initialization_CheckBox = new CheckBox();
 			this.Start_up_Without_Initialization_CheckBox.Text = Properties.Resources.id_cs51_Start_Without_Initialization;	//初期化せずに起動
			_form1.dummy_txt = "初期化せずに起動";
 			this.Start_up_Without_Initialization_CheckBox.Location = new System.Drawing.Point(135,125);
			this.Start_up_Without_Initialization_CheckBox.Size = new System.Drawing.Size(180, 16);

			this.Start_up_Without_Initialization_CheckBox.TabStop = false;
			this.Select_Product_Panel.Controls.Add(this.Start_up_Without_Initialization_CheckBox);
			// The box starts cleared and Form1's flag is reset to match. The change handler is
			// attached afterwards, so neither assignment runs it.
			this.Start_up_Without_Initialization_CheckBox.Checked = false;
			_form1.Start_up_Without_Initialization_flg = false;

			this.Start_up_Without_Initialization_CheckBox.CheckedChanged += new System.EventHandler(this.Start_up_Without_Initialization_CheckBox_CheckedChanged);
			//----------------------------------------------


			//--------------------------------
			//      Create OK Button 
			//--------------------------------
			this.Select_Product_OK_Button = new Button();
			this.Select_Product_OK_Button.Text = "OK";
			// Both buttons are placed from the form's outer width: OK starts 115 pixels left of
			// centre and Cancel 5 pixels right of it. With a width of 400, OK spans 85 to 185 in
			// mode 0 and Cancel spans 205 to 305, leaving a 20-pixel gap. In mode 1 the 220-wide
			// OK spans 85 to 305, covering both slots.
			this.Select_Product_OK_Button.Location = new System.Drawing.Point(this._form1.Width/2-115, 85);
			this.Select_Product_OK_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Select_Product_OK_Button.BackColor = System.Drawing.Color.White;
			Select_Product_OK_Button.Click += new System.EventHandler(_form1.Select_Product_OK_Button_Click); 

			this.Select_Product_Panel.Controls.Add(this.Select_Product_OK_Button);
			//--------------------------------


			//--------------------------------
			//      Create Back Button
			//--------------------------------
			this.Select_Product_Back_Button = new Button();

			this.Select_Product_Back_Button.Text = "Cancel";
			this.Select_Product_Back_Button.Location = new System.Drawing.Point(this._form1.Width/2+5, 85);
			this.Select_Product_Back_Button.Size = new System.Drawing.Size(100,30);
			this.Select_Product_Back_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Select_Product_Back_Button.BackColor = System.Drawing.Color.White;
			// Cancel is always created and wired, but it is added to the panel only in mode 0, so
			// it is not shown in the other modes.
			Select_Product_Back_Button.Click += new System.EventHandler(_form1.Select_Product_Back_Button_Click); 



			switch( Button_Mode )
			{
			case 0:	//OK or Cancel Mode
				this.Select_Product_OK_Button.Size = new System.Drawing.Size(100,30);
				Select_Product_Panel.Controls.Add(this.Select_Product_Back_Button);
				break;
			case 1:	//OK Only
				this.Select_Product_OK_Button.Size = new System.Drawing.Size(220,30);
				// Mode 1 makes the form 15 pixels taller and the panel 30 pixels taller.
				_form1.Size = new System.Drawing.Size(_form1.Width, _form1.Height + 15);
				Select_Product_Panel.Size = new Size(Select_Product_Panel.Width, Select_Product_Panel.Height + 15+15);
				break;
			}

			// Resets Form1 state for a fresh selection: the restart flag is cleared and entries 0
			// to 10 of Specification_ComboBox_Enable_flg are enabled, so that array needs at least
			// 11 elements.
			_form1.Restart_Command_Occurred_flg = false;

			for(int i=0; i<11; i++)
			{
				_form1.Specification_ComboBox_Enable_flg[i] = true;
			}

		}

		private void cs51_23_Model_Code_ComboBox_DropDownClosed(object sender, System.EventArgs e)
		{
			Select_Product_Panel.Focus();		//（チラツキ防止用）
		}
		/// <summary>
		/// Runs whenever SR becomes checked or unchecked. For FP product types (1, 3, 6, 7), a
		/// checked SR gives the SR list, with SR23_LGT added when option_ver0A_flg is set, and the
		/// first item selected. In every other case the product's default list is rebuilt. For
		/// example, with type 3, SR checked and the flag off, the list is SR23, SR23A with SR23
		/// selected.
		/// </summary>
		private void cs51_SR_RadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			// The selection is cleared before the items, so the list is empty with nothing chosen
			// when the switch below rebuilds it.
			this.cs51_23_Model_Code_ComboBox.SelectedIndex = -1;
			this.cs51_23_Model_Code_ComboBox.Items.Clear();

			switch( _form1.cs51_ProductType_Value )
			{
				case 1: case 3:
				case 6: case 7:
					if( this.cs51_SR_RadioButton.Checked )
					{
						if(! _form1.option_ver0A_flg)
						{
							this.cs51_23_Model_Code_ComboBox.Items.Add("SR23");
							this.cs51_23_Model_Code_ComboBox.Items.Add("SR23A");
						}
						else
						{
							this.cs51_23_Model_Code_ComboBox.Items.Add("SR23");
							this.cs51_23_Model_Code_ComboBox.Items.Add("SR23A");
							this.cs51_23_Model_Code_ComboBox.Items.Add("SR23_LGT");
						}
						this.cs51_23_Model_Code_ComboBox.SelectedIndex = 0;
					}
					else
						Set_ComboBox_Default_Item();
					break;

				default:
					Set_ComboBox_Default_Item();
					break;
			}
		}

		/// <summary>
		/// Mirrors the SR handler. For SR product types (0, 2, 4, 5), a checked FP gives the FP
		/// list (two items, or four with option_ver0A_flg) with the first item selected; otherwise
		/// the default list is rebuilt.
		/// </summary>
		private void cs51_FP_RadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			this.cs51_23_Model_Code_ComboBox.SelectedIndex = -1;
			this.cs51_23_Model_Code_ComboBox.Items.Clear();

			switch( _form1.cs51_ProductType_Value )
			{
				case 0: case 2:
				case 4: case 5:
					if( this.cs51_FP_RadioButton.Checked )
					{
						if(! _form1.option_ver0A_flg)
						{
							this.cs51_23_Model_Code_ComboBox.Items.Add("FP23");
							this.cs51_23_Model_Code_ComboBox.Items.Add("FP23A");
						}
						else
						{
							this.cs51_23_Model_Code_ComboBox.Items.Add("FP23");
							this.cs51_23_Model_Code_ComboBox.Items.Add("FP23A");
							this.cs51_23_Model_Code_ComboBox.Items.Add("FP23_LG");
							this.cs51_23_Model_Code_ComboBox.Items.Add("FP23A_G");
						}
						this.cs51_23_Model_Code_ComboBox.SelectedIndex = 0;
					}
					else
						Set_ComboBox_Default_Item();
					break;

				default:
					Set_ComboBox_Default_Item();
					break;
			}
		}



		/// <summary>
		/// A check is accepted only when the checked radio button matches the product family: SR
		/// for 0, 2, 4, 5 and FP for 1, 3, 6, 7. A type outside 0 to 7 matches neither case, so the
		/// box stays checked and no flag changes.
		/// </summary>
		private void Start_up_Without_Initialization_CheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if( this.Start_up_Without_Initialization_CheckBox.Checked )
			{
				//Startup without initilize.
				switch( _form1.cs51_ProductType_Value )
				{
					case 0: case 2: case 4: case 5:
						if( this.cs51_SR_RadioButton.Checked )
						{
							_form1.Start_up_Without_Initialization_flg = true;
							// Locks the radio buttons to the product family and narrows the list
							// to match it.
							Reset_ComboBox_Item_at_Startup_Without_Initialization();
							CheckBox_Checked_flg = true;
						}
						else
						{
							// Refusing the check runs this handler again with Checked false.
							// CheckBox_Checked_flg is still false at that point, so the second run
							// only clears Form1's flag.
							Start_up_Without_Initialization_CheckBox.Checked = false;
							CheckBox_Checked_flg = false;
						}
						break;

					case 1: case 3: case 6: case 7:
						if( this.cs51_FP_RadioButton.Checked )
						{
							_form1.Start_up_Without_Initialization_flg = true;
							Reset_ComboBox_Item_at_Startup_Without_Initialization();
							CheckBox_Checked_flg = true;
						}
						else
						{
							Start_up_Without_Initialization_CheckBox.Checked = false;
							CheckBox_Checked_flg = false;
						}
						break;
				}
			}
			else
			{
				//When initialization
				if(CheckBox_Checked_flg)
				{
					_form1.Start_up_Without_Initialization_flg = false;
					cs51_SR_RadioButton.Enabled = true;
					cs51_FP_RadioButton.Enabled = true;
					Set_RadioButton_Default_Checked();
					///After initialization, set ComboBox default item.
					Set_ComboBox_Default_Item();

					CheckBox_Checked_flg = false;
				}
				else
				{
					//In case of "Emerging Requirement"
					_form1.Start_up_Without_Initialization_flg = false;
				}
			}
		}



		/// <summary>
		/// Rebuilds the list for the product type and selects the product's own model. Type 0
		/// selects SR23, 2 SR23A, 4 and 5 SR23_LGT, 1 FP23, 3 FP23A, 6 FP23_LG and 7 FP23A_G. Any
		/// other type leaves the list empty with nothing selected.
		/// </summary>
		private void Set_ComboBox_Default_Item()
		{
			this.cs51_23_Model_Code_ComboBox.SelectedIndex = -1;
			this.cs51_23_Model_Code_ComboBox.Items.Clear();
		
			switch (_form1.cs51_ProductType_Value)
			{
				case 0:		//SR(Item_Number_For_SR & G_ver). Instrumentation type 'SR,FP', Isolation Mode 'I/R', Mount type 'Din', Power supply 'AC'
					if (!_form1.option_ver0A_flg)					//in case of not ver0A_flg
					{
						this.cs51_23_Model_Code_ComboBox.Items.Add("SR23");
						this.cs51_23_Model_Code_ComboBox.Items.Add("SR23A");
					}
					else			//in case of ver0A_flg
					{																				//通信上L/G用製品型式を対応するためLに
						this.cs51_23_Model_Code_ComboBox.Items.Add("SR23");
						this.cs51_23_Model_Code_ComboBox.Items.Add("SR23A");
						this.cs51_23_Model_Code_ComboBox.Items.Add("SR23_LGT");
					}
					this.cs51_23_Model_Code_ComboBox.SelectedIndex = 0;
					break;

				case 2:		//SR(Item_Number_For_SR & G_ver). Instrumentation type 'SR,FP', Isolation Mode 'I/R', Mount type 'Rail', Power supply 'AC'
					if (!_form1.option_ver0A_flg)					//in case of not ver0A_flg
					{
						this.cs51_23_Model_Code_ComboBox.Items.Add("SR23");
						this.cs51_23_Model_Code_ComboBox.Items.Add("SR23A");
					}
					else			//in case of ver0A_flg
					{																				//通信上L/G用製品型式を対応するためLに
						this.cs51_23_Model_Code_ComboBox.Items.Add("SR23");
						this.cs51_23_Model_Code_ComboBox.Items.Add("SR23A");
						this.cs51_23_Model_Code_ComboBox.Items.Add("SR23_LGT");
					}
					this.cs51_23_Model_Code_ComboBox.SelectedIndex = 1;
					break;

				case 4: case 5:	//SR(Item_Number_For_LGT & L_ver). Isolation Mode 'I/R/S', Mount type 'Any', Power supply 'Any'
					// Types 4 to 7 set option_ver0A_flg on Form1. From then on, the radio handlers
					// and the reset helper also use the extended lists.
					_form1.option_ver0A_flg = true;
					this.cs51_23_Model_Code_ComboBox.Items.Add("SR23");
					this.cs51_23_Model_Code_ComboBox.Items.Add("SR23A");
					this.cs51_23_Model_Code_ComboBox.Items.Add("SR23_LGT");					//通信上L/G用製品型式を対応するためLに
					this.cs51_23_Model_Code_ComboBox.SelectedIndex = 2;
					break;

				case 1:		//FP(Item_Number_For_FP & G_ver). Instrumentation type 'SR,FP', Isolation Mode 'I/R', Mount type 'Din', Power supply 'AC'
					if (!_form1.option_ver0A_flg)					//in case of not ver0A_flg
					{
						this.cs51_23_Model_Code_ComboBox.Items.Add("FP23");
						this.cs51_23_Model_Code_ComboBox.Items.Add("FP23A");
					}
					else			//in case of ver0A_flg
					{																				//通信上L/G用製品型式を対応するためLに
						this.cs51_23_Model_Code_ComboBox.Items.Add("FP23");
						this.cs51_23_Model_Code_ComboBox.Items.Add("FP23A");
						this.cs51_23_Model_Code_ComboBox.Items.Add("FP23_LG");
						this.cs51_23_Model_Code_ComboBox.Items.Add("FP23A_G");
					}
					this.cs51_23_Model_Code_ComboBox.SelectedIndex = 0;
					break;

				case 3:		//FP(Item_Number_For_FP & G_ver). Instrumentation type 'SR,FP', Isolation Mode 'I/R', Mount type 'Rail', Power supply 'AC'
					if (!_form1.option_ver0A_flg)					//in case of not ver0A_flg
					{
						this.cs51_23_Model_Code_ComboBox.Items.Add("FP23");
						this.cs51_23_Model_Code_ComboBox.Items.Add("FP23A");
					}
					else			//in case of ver0A_flg
					{																				//通信上L/G用製品型式を対応するためLに
						this.cs51_23_Model_Code_ComboBox.Items.Add("FP23");
						this.cs51_23_Model_Code_ComboBox.Items.Add("FP23A");
						this.cs51_23_Model_Code_ComboBox.Items.Add("FP23_LG");
						this.cs51_23_Model_Code_ComboBox.Items.Add("FP23A_G");
					}
					this.cs51_23_Model_Code_ComboBox.SelectedIndex = 1;
					break;

				case 6:		//FP(Item_Number_For_LGT & L_ver). Instrumentation type 'SR,FP', Isolation Mode 'I/R/S', Mount type 'Din', Power supply 'AC'
					_form1.option_ver0A_flg = true;
					this.cs51_23_Model_Code_ComboBox.Items.Add("FP23");
					this.cs51_23_Model_Code_ComboBox.Items.Add("FP23A");
					this.cs51_23_Model_Code_ComboBox.Items.Add("FP23_LG");
					this.cs51_23_Model_Code_ComboBox.Items.Add("FP23A_G");
					this.cs51_23_Model_Code_ComboBox.SelectedIndex = 2;
					break;

				case 7:		//FP(Item_Number_For_LGT & L_ver). Instrumentation type 'SR,FP', Isolation Mode 'I/R/S', Mount type 'Rail', Power supply 'AC'
					_form1.option_ver0A_flg = true;
					this.cs51_23_Model_Code_ComboBox.Items.Add("FP23");
					this.cs51_23_Model_Code_ComboBox.Items.Add("FP23A");
					this.cs51_23_Model_Code_ComboBox.Items.Add("FP23_LG");
					this.cs51_23_Model_Code_ComboBox.Items.Add("FP23A_G");
					this.cs51_23_Model_Code_ComboBox.SelectedIndex = 3;
					break;

			}
		}

		/// <summary>
		/// Checks the family match again with the same rule as the check box handler and does
		/// nothing when it fails. On a match it disables the other family's radio, fills the list
		/// and selects the product's model.
		/// </summary>
		private void Reset_ComboBox_Item_at_Startup_Without_Initialization()
		{
			bool Flag = false;

			switch( _form1.cs51_ProductType_Value )
			{
				case 0: case 2: case 4: case 5:
					if(cs51_SR_RadioButton.Checked)
						Flag = true;
					else
						Flag = false;
					break;

				case 1: case 3: case 6: case 7:
					if(cs51_FP_RadioButton.Checked)
						Flag = true;
					else
						Flag = false;
					break;
			}

			if(Flag)
			{
				this.cs51_23_Model_Code_ComboBox.SelectedIndex = -1;
				this.cs51_23_Model_Code_ComboBox.Items.Clear();

				// With option_ver0A_flg off, only types 0 to 3 are handled, each with the two
				// basic models; types 4 to 7 leave the list empty.
				if(!_form1.option_ver0A_flg)
				{
					switch( _form1.cs51_ProductType_Value )
					{
						case 0: case 2:
							cs51_SR_RadioButton.Enabled = true;
							cs51_FP_RadioButton.Enabled = false;
							this.cs51_23_Model_Code_ComboBox.Items.Add("SR23");
							this.cs51_23_Model_Code_ComboBox.Items.Add("SR23A");
							switch( _form1.cs51_ProductType_Value )
							{
								case 0: this.cs51_23_Model_Code_ComboBox.SelectedIndex = 0; break;
								case 2: this.cs51_23_Model_Code_ComboBox.SelectedIndex = 1; break;
							}
							break;

						case 1: case 3:
							cs51_SR_RadioButton.Enabled = false;
							cs51_FP_RadioButton.Enabled = true;
							this.cs51_23_Model_Code_ComboBox.Items.Add("FP23");
							this.cs51_23_Model_Code_ComboBox.Items.Add("FP23A");
							switch( _form1.cs51_ProductType_Value )
							{
								case 1: this.cs51_23_Model_Code_ComboBox.SelectedIndex = 0; break;
								case 3: this.cs51_23_Model_Code_ComboBox.SelectedIndex = 1; break;
							}
							break;
					}
				}
				else
				{
					switch( _form1.cs51_ProductType_Value )
					{
						case 0: case 2: case 4: case 5:
							cs51_SR_RadioButton.Enabled = true;
							cs51_FP_RadioButton.Enabled = false;
							this.cs51_23_Model_Code_ComboBox.Items.Add("SR23");
							this.cs51_23_Model_Code_ComboBox.Items.Add("SR23A");
							this.cs51_23_Model_Code_ComboBox.Items.Add("SR23_LGT");
							switch( _form1.cs51_ProductType_Value )
							{
								case 0: this.cs51_23_Model_Code_ComboBox.SelectedIndex = 0; break;
								case 2: this.cs51_23_Model_Code_ComboBox.SelectedIndex = 1; break;
								case 4: case 5: this.cs51_23_Model_Code_ComboBox.SelectedIndex = 2; break;
							}
							break;

						case 1: case 3:
							cs51_SR_RadioButton.Enabled = false;
							cs51_FP_RadioButton.Enabled = true;
							this.cs51_23_Model_Code_ComboBox.Items.Add("FP23");
							this.cs51_23_Model_Code_ComboBox.Items.Add("FP23A");
							switch( _form1.cs51_ProductType_Value )
							{
								case 1: this.cs51_23_Model_Code_ComboBox.SelectedIndex = 0; break;
								case 3: this.cs51_23_Model_Code_ComboBox.SelectedIndex = 1; break;
							}
							break;

						// Types 6 and 7 get only the two extended FP items, but the index still
						// picks the same model as the default list. For example, type 7 selects
						// FP23A_G at index 1 here and at index 3 in Set_ComboBox_Default_Item.
						case 6: case 7:
							cs51_SR_RadioButton.Enabled = false;
							cs51_FP_RadioButton.Enabled = true;
							this.cs51_23_Model_Code_ComboBox.Items.Add("FP23_LG");
							this.cs51_23_Model_Code_ComboBox.Items.Add("FP23A_G");
							switch( _form1.cs51_ProductType_Value )
							{
								case 6: this.cs51_23_Model_Code_ComboBox.SelectedIndex = 0; break;
								case 7: this.cs51_23_Model_Code_ComboBox.SelectedIndex = 1; break;
							}
							break;
					}
				}
			}
		}



		/// <summary>
		/// SR is checked for types 0, 2, 4, 5 and FP for 1, 3, 6, 7; any other value leaves both
		/// buttons as they were. Once the handlers are attached, each change made here also runs
		/// the radio handlers.
		/// </summary>
		private void Set_RadioButton_Default_Checked()
		{
			switch(_form1.cs51_ProductType_Value)
			{
			case 0: case 2:
			case 4: case 5:	
							cs51_SR_RadioButton.Checked = true;
							cs51_FP_RadioButton.Checked = false;
							break;
			case 1: case 3: 
			case 6: case 7:	cs51_SR_RadioButton.Checked = false;
							cs51_FP_RadioButton.Checked = true;
							break;
			}

		}

	}
}
