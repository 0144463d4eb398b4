namespace ParameterAssistant 
{
public partial class Form4 : System.Windows.Forms.Form
{
		/// <summary>リソースをクリーンアップします。</summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、それ以外の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
				if (disposing && (components != null)) {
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
			// Form4
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 261);
			this.Name = "Form4";
			this.Text = "Form4";
			this.Load += new System.EventHandler(this.Form4_Load);
			this.Resize += new System.EventHandler(this.Form4_Resize);
			this.ResumeLayout(false);
		}	
#endregion
}//Form4
}//Namespace
