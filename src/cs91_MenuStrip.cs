/*
 * Builds Form1's main menu bar with File, Tool and Help menus, and lets a right click on the bar
 * recolor it. Create_MenuStrip is called once after construction. It creates every item, takes
 * each caption from the localized resources, and gives most items a Ctrl shortcut and an icon. It
 * binds each Click to a handler on Form1, so the menu commands themselves run in Form1. The only
 * behavior kept here is the color picker on right click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace ParameterAssistant
{
	class cs91_MenuStrip
	{
		/// <summary>
		/// Read once when the object is constructed, so later changes of the working directory do
		/// not update it.
		/// </summary>
		string Current_File_Path = Directory.GetCurrentDirectory();
		Form1 _form1;
		/// <summary>
		/// A new dialog is created on every right click and stored here, so this field holds the
		/// last one shown.
		/// </summary>
		private ColorDialog cd;


		public MenuStrip	MenuStrip1;



		public cs91_MenuStrip( Form1 form1 )
		{
			_form1 = form1;
		}



		/// <summary>
		/// Must run before MenuStrip1 is used, because the field is null until then. Top-level
		/// menus appear in the order they are added: File, then Tool, then Help.
		/// </summary>
		public void Create_MenuStrip()
		{
			this.MenuStrip1 = new MenuStrip();
			this.MenuStrip1.Font = _form1.Font;
			// Keeps the left, right and bottom padding and sets the top padding to zero.
			this.MenuStrip1.Padding = new Padding( this.MenuStrip1.Padding.Left, 0, this.MenuStrip1.Padding.Right, this.MenuStrip1.Padding.Bottom);

			//----------------------------
			// ファイル
			//----------------------------
			ToolStripMenuItem File_ToolStripMenuItem1 = new ToolStripMenuItem();
			File_ToolStripMenuItem1.Text = Properties.Resources.id_cs91_File;	// "ファイル";
			_form1.dummy_txt = "ファイル(&F)";
			this.MenuStrip1.Items.Add(File_ToolStripMenuItem1);
			// The strip is added to the form as soon as the first menu exists. The later Add calls
			// pass the same instance again.
			_form1.Controls.Add(this.MenuStrip1);


			ToolStripMenuItem New_ToolStripMenuItem = new ToolStripMenuItem();
			New_ToolStripMenuItem.Text				= Properties.Resources.id_cs91_New;				//"&新規作成";
			_form1.dummy_txt						= "新規作成(&N)";
			// The Ctrl shortcuts in use are N, O, S, A, P, G and X under File, and R, W and D
			// under Tool. A new shortcut must avoid these letters so that two items do not share
			// one key.
			New_ToolStripMenuItem.ShortcutKeys		= Keys.N | Keys.Control;
			New_ToolStripMenuItem.ShowShortcutKeys	= true;
			New_ToolStripMenuItem.Image = Properties.Resources._new_Document_16;							
			New_ToolStripMenuItem.Click += new System.EventHandler(_form1.New_Menu_Click); 
			File_ToolStripMenuItem1.DropDownItems.Add(New_ToolStripMenuItem);


			ToolStripMenuItem Open_ToolStripMenuItem = new ToolStripMenuItem();
			Open_ToolStripMenuItem.Text				= Properties.Resources.id_cs91_Open;			//"開く(&O)...";
			_form1.dummy_txt						= "開く(&O)...";
			Open_ToolStripMenuItem.ShortcutKeys		= Keys.O | Keys.Control;
			Open_ToolStripMenuItem.ShowShortcutKeys	= true;
			Open_ToolStripMenuItem.Image = Properties.Resources._Folder_16;
			Open_ToolStripMenuItem.Click += new System.EventHandler(_form1.Open_Menu_Click);
			File_ToolStripMenuItem1.DropDownItems.Add(Open_ToolStripMenuItem);


			ToolStripMenuItem Save_ToolStripMenuItem = new ToolStripMenuItem();
			Save_ToolStripMenuItem.Text				= Properties.Resources.id_cs91_Save;			//"保存";
			_form1.dummy_txt						= "保存(&S)";
			Save_ToolStripMenuItem.ShortcutKeys		= Keys.S | Keys.Control;
			Save_ToolStripMenuItem.ShowShortcutKeys	= true;
			Save_ToolStripMenuItem.Image			= Properties.Resources._base_floppydisk_16;
			Save_ToolStripMenuItem.Click += new System.EventHandler(_form1.Save_Menu_Click);
			File_ToolStripMenuItem1.DropDownItems.Add(Save_ToolStripMenuItem);


			ToolStripMenuItem SaveAs_ToolStripMenuItem = new ToolStripMenuItem();
			SaveAs_ToolStripMenuItem.Text				= Properties.Resources.id_cs91_SaveAs;		//"名前をつけて保存";
			_form1.dummy_txt							= "名前をつけて保存(&A)...";
			SaveAs_ToolStripMenuItem.ShortcutKeys		= Keys.A | Keys.Control;
			SaveAs_ToolStripMenuItem.ShowShortcutKeys	= true;
			SaveAs_ToolStripMenuItem.Click += new System.EventHandler(_form1.SaveAs_Menu_Click);
			File_ToolStripMenuItem1.DropDownItems.Add(SaveAs_ToolStripMenuItem);


			// Separators split the File menu into file handling, printing and exit.
			File_ToolStripMenuItem1.DropDownItems.Add(new ToolStripSeparator());


			ToolStripMenuItem Param_Print_ToolStripMenuItem = new ToolStripMenuItem();
			Param_Print_ToolStripMenuItem.Text				= Properties.Resources.id_cs91_Param_Print;		//"パラメータ印刷";
			_form1.dummy_txt								= "パラメータ印刷(&P)...";
			Param_Print_ToolStripMenuItem.ShortcutKeys		= Keys.P | Keys.Control;
			Param_Print_ToolStripMenuItem.ShowShortcutKeys	= true;
			Param_Print_ToolStripMenuItem.Image = Properties.Resources._Printer_16;
			Param_Print_ToolStripMenuItem.Click += new System.EventHandler(_form1.Param_Print_Menu_Click); 
			File_ToolStripMenuItem1.DropDownItems.Add(Param_Print_ToolStripMenuItem);


			ToolStripMenuItem Gamen_Print_ToolStripMenuItem = new ToolStripMenuItem();
			Gamen_Print_ToolStripMenuItem.Text				= Properties.Resources.id_cs91_Gamen_Print;		//"画面印刷";
			_form1.dummy_txt								= "画面印刷(&G)...";
			Gamen_Print_ToolStripMenuItem.ShortcutKeys		= Keys.G | Keys.Control;
			Gamen_Print_ToolStripMenuItem.ShowShortcutKeys	= true;
			Gamen_Print_ToolStripMenuItem.Click += new System.EventHandler(_form1.Screen_Print_Menu_Click); 
			File_ToolStripMenuItem1.DropDownItems.Add(Gamen_Print_ToolStripMenuItem);


			File_ToolStripMenuItem1.DropDownItems.Add(new ToolStripSeparator());


			ToolStripMenuItem END_ToolStripMenuItem = new ToolStripMenuItem();
			END_ToolStripMenuItem.Text				= Properties.Resources.id_cs91_Quit;								//"終了(&X)";
			_form1.dummy_txt						= "終了(&X)";
			END_ToolStripMenuItem.ShortcutKeys		= Keys.X | Keys.Control;
			END_ToolStripMenuItem.ShowShortcutKeys	= true;
			END_ToolStripMenuItem.Click += new System.EventHandler(_form1.Exit_Menu_Click);
			File_ToolStripMenuItem1.DropDownItems.Add(END_ToolStripMenuItem);


			//----------------------------
			// ツール ==> 通信メニュー
			//----------------------------
			ToolStripMenuItem Tool_ToolStripMenuItem2 = new ToolStripMenuItem();
			Tool_ToolStripMenuItem2.Text = Properties.Resources.id_cs91_Tool;		//"ツール";
			_form1.dummy_txt = "ツール(&T)";
			this.MenuStrip1.Items.Add(Tool_ToolStripMenuItem2);
			_form1.Controls.Add(this.MenuStrip1);


			// Communication settings has no shortcut and no icon, unlike the three transfer items
			// below it.
			ToolStripMenuItem Comm_Setting_ToolStripMenuItem = new ToolStripMenuItem();
			Comm_Setting_ToolStripMenuItem.Text  = Properties.Resources.id_cs91_Comm_Setting;		//"通信設定...";
			_form1.dummy_txt = "通信設定...";
			Comm_Setting_ToolStripMenuItem.Click += new System.EventHandler(_form1.Comm_Setting_Menu_Click); 
			Tool_ToolStripMenuItem2.DropDownItems.Add( Comm_Setting_ToolStripMenuItem );


			ToolStripMenuItem Comm_Read_ToolStripMenuItem = new ToolStripMenuItem();
			Comm_Read_ToolStripMenuItem.Text				= Properties.Resources.id_cs91_Comm_Read;		//"通信READ";
			_form1.dummy_txt								= "通信READ(&R)...";
			Comm_Read_ToolStripMenuItem.ShortcutKeys		= Keys.R | Keys.Control;
			Comm_Read_ToolStripMenuItem.ShowShortcutKeys	= true;
			Comm_Read_ToolStripMenuItem.Image				= Properties.Resources._comm_read_16;
			Comm_Read_ToolStripMenuItem.Click += new System.EventHandler(_form1.Comm_Read_Menu_Click); 
			Tool_ToolStripMenuItem2.DropDownItems.Add( Comm_Read_ToolStripMenuItem );


			ToolStripMenuItem Comm_Write_ToolStripMenuItem = new ToolStripMenuItem();
			Comm_Write_ToolStripMenuItem.Text				= Properties.Resources.id_cs91_Comm_Write;		//"通信WRITE";
			_form1.dummy_txt								= "通信WRITE(&W)...";
			Comm_Write_ToolStripMenuItem.ShortcutKeys		= Keys.W | Keys.Control;
			Comm_Write_ToolStripMenuItem.ShowShortcutKeys	= true;
			Comm_Write_ToolStripMenuItem.Image				= Properties.Resources._comm_write_16;
			Comm_Write_ToolStripMenuItem.Click += new System.EventHandler(_form1.Comm_Write_Menu_Click); 
			Tool_ToolStripMenuItem2.DropDownItems.Add( Comm_Write_ToolStripMenuItem );


			ToolStripMenuItem Comm_Differential_Write_ToolStripMenuItem = new ToolStripMenuItem();
			Comm_Differential_Write_ToolStripMenuItem.Text				= Properties.Resources.id_cs91_Comm_Diff_Write;			//"変更値のみ通信WRITE";
			_form1.dummy_txt											= "変更値のみ通信WRITE(&D)...";
			Comm_Differential_Write_ToolStripMenuItem.ShortcutKeys		= Keys.D | Keys.Control;
			Comm_Differential_Write_ToolStripMenuItem.ShowShortcutKeys	= true;
			Comm_Differential_Write_ToolStripMenuItem.Image				= Properties.Resources._comm_d_write_16;
			// Bound to Form1's handler under the name as it is spelled there.
			Comm_Differential_Write_ToolStripMenuItem.Click += new System.EventHandler(_form1.Comm_Defferential_Value_Write_Menu_Click); 
			Tool_ToolStripMenuItem2.DropDownItems.Add( Comm_Differential_Write_ToolStripMenuItem );



			//----------------------------
			// ヘルプ
			//----------------------------
			ToolStripMenuItem Help_ToolStripMenuItem3 = new ToolStripMenuItem();
			Help_ToolStripMenuItem3.Text			= Properties.Resources.id_cs91_Help;					//"ヘルプ";
			_form1.dummy_txt						= "ヘルプ(&H)";
			this.MenuStrip1.Items.Add(Help_ToolStripMenuItem3);
			_form1.Controls.Add(this.MenuStrip1);


			ToolStripMenuItem Manual_ToolStripMenuItem = new ToolStripMenuItem();
			Manual_ToolStripMenuItem.Text = Properties.Resources.id_cs91_Manual;		//"取扱説明書";
			_form1.dummy_txt = "取扱説明書";
			Manual_ToolStripMenuItem.Image = Properties.Resources._manual_16;
			Manual_ToolStripMenuItem.Click += new System.EventHandler(_form1.Manual_Menu_Click); 
			Help_ToolStripMenuItem3.DropDownItems.Add(Manual_ToolStripMenuItem);


			Help_ToolStripMenuItem3.DropDownItems.Add(new ToolStripSeparator());


			ToolStripMenuItem Version_ToolStripMenuItem = new ToolStripMenuItem();
			Version_ToolStripMenuItem.Text = Properties.Resources.id_cs91_Version;		//"バージョン情報";
			_form1.dummy_txt = "バージョン情報";
			// This icon comes from the system information icon converted to a bitmap, not from the
			// resources.
			Version_ToolStripMenuItem.Image = System.Drawing.SystemIcons.Information.ToBitmap();
			Version_ToolStripMenuItem.Click += new System.EventHandler(_form1.Version_Menu_Click); 
			Help_ToolStripMenuItem3.DropDownItems.Add(Version_ToolStripMenuItem);


			//-----------------------------------
		  	// Right Click Menu Event
			//-----------------------------------
			MenuStrip1.MouseClick += new MouseEventHandler(MenuStrip1_MouseClick);
			//-----------------------------------

			
		}



		/// <summary>
		/// Only the right button does anything. The dialog opens with the custom-color panel
		/// expanded and the current back color preselected. On OK, the new color keeps the strip's
		/// current alpha and takes red, green and blue from the dialog; for example, alpha 255 with
		/// a chosen 0,128,255 gives ARGB 255,0,128,255. Cancel leaves the color unchanged.
		/// </summary>
		private void MenuStrip1_MouseClick(object sender, MouseEventArgs e)
		{
			switch (e.Button){
				case System.Windows.Forms.MouseButtons.Right:
					cd = new ColorDialog();
					cd.Color = this.MenuStrip1.BackColor;
					cd.FullOpen = true;
					if(cd.ShowDialog() == DialogResult.OK){
						this.MenuStrip1.BackColor = Color.FromArgb(this.MenuStrip1.BackColor.A, cd.Color.R, cd.Color.G, cd.Color.B);
					}
					break;
			}
		}

	}
}
