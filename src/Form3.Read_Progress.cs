namespace ParameterAssistant
{
    partial class Form3
    {
        #region BackgroundWorker Event 區域

        #region Method 區域

        /// <summary>
        /// 回報狀態變更事件
        /// </summary>
        private void _BackgroundWorker_3_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            this.Comm_Counter++;
            if (!this.Comm_Complete_flg)
            {
                if (this.Comm_Counter < this._ProgressBar.Maximum)
                {
                    this._ProgressBar.Value = this.Comm_Counter;
                }
            }
            else
            {
                this._ProgressBar.Value = this._ProgressBar.Maximum;
            }

            switch (this.Comm_Counter % 3)
            {
                case 0:
                    this._PictureBox[1].Visible = true;
                    this._PictureBox[2].Visible = false;
                    this._PictureBox[3].Visible = false;
                    break;
                case 1:
                    this._PictureBox[1].Visible = false;
                    this._PictureBox[2].Visible = true;
                    this._PictureBox[3].Visible = false;
                    break;
                case 2:
                    this._PictureBox[1].Visible = false;
                    this._PictureBox[2].Visible = false;
                    this._PictureBox[3].Visible = true;
                    break;
            }

            if (this._Time_Out_Timer.Enabled == true)
            {
                this._Time_Out_Timer.Enabled = false;
                this._Time_Out_Timer.Enabled = true;
            }

            //回報文字
            this.Comm_Command_Label.Text = this.Comm_Counter.ToString();
        }
        #endregion

        #endregion
    }
}
