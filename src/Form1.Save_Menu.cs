/*
 * Handles the Save and Save As menu commands for the form. Save writes to the stored path when one
 * is set and otherwise falls back to the Save As dialog. Save As proposes a timestamped file name,
 * stores the chosen path, calls Save_File and shows that path in the title bar. Both work methods
 * return 1 when Save_File finished without throwing and 0 when the user cancelled or the write
 * failed, and a failure also shows an error box.
 */
using System;
using System.Windows.Forms;
using System.IO;

using System.Windows.Forms.DataVisualization.Charting; // グラフ追加

namespace ParameterAssistant
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// An empty stored path means no file has been named yet, so only the dialog can supply
        /// one.
        /// </summary>
        public void Save_Menu_Click(System.Object sender, System.EventArgs e)
        {
            if (Save_File_Name_Path != "")
            {
                Save_File_Work();
            }
            else
            {
                SaveAs_File_Work();
            }
        }

        public void SaveAs_Menu_Click(System.Object sender, System.EventArgs e)
        {
            SaveAs_File_Work();
        }

        /// <summary>
        /// An exception from Save_File is caught here, reported in a message box and turned into a
        /// return of 0. An empty path defers to SaveAs_File_Work and passes its result on
        /// unchanged.
        /// </summary>
        public int Save_File_Work()
        {
            int temp = 0;

            if (Save_File_Name_Path != "")
            {
                try
                {
                    Save_File();
                    temp = 1;
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show(ParameterAssistant.Properties.Resources.id_form1_Save_File_Error_Message, ParameterAssistant.Properties.Resources.id__Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                temp = SaveAs_File_Work();
            }

            return temp;
        }

        public int SaveAs_File_Work()
        {
            int temp = 0;
            // These two values are captured before the dialog opens, so the catch block can put
            // them back if the write fails.
            string last_Save_File_Name_Path = Save_File_Name_Path;
            string last_File_Name_for_Print = File_Name_for_Print;

            // The dialog opens in this folder, so it is created first if it does not exist.
            if (!(Directory.Exists(MyDocument_Dratelio_Path)))
                Directory.CreateDirectory(MyDocument_Dratelio_Path);

            // The proposed name follows the pattern yyyyMMdd-HHmmss_Name.23p; for example, product
            // node text "Model X 2" becomes ModelX2 in the name.
            System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();

            // 現在の日付を取得
            DateTime dt = DateTime.Now;

            //はじめのファイル名を指定する
            //はじめに「ファイル名」で表示される文字列を指定する
            sfd.FileName = dt.Year.ToString("0000") + dt.Month.ToString("00") + dt.Day.ToString("00") + "-" + dt.Hour.ToString("00") + dt.Minute.ToString("00") + dt.Second.ToString("00") + "_" + TreeNode_Product_Name.Text.Replace(" ","") + ".23p";
            //はじめに表示されるフォルダを指定する
            //指定しない（空の文字列）の時は、現在のディレクトリが表示される
            sfd.InitialDirectory = MyDocument_Dratelio_Path;

            //[ファイルの種類]に表示される選択肢を指定する
            //指定しないとすべてのファイルが表示される
            sfd.Filter = ParameterAssistant.Properties.Resources.id_form1_23p_File;

            dummy_txt = "23pファイル(*.23p)|*.23p";

            //タイトルを設定する
            sfd.Title = ParameterAssistant.Properties.Resources.id_form1_Save_File_Message;

            dummy_txt = "保存するファイル名を入力してください";

            //ダイアログボックスを閉じる前に
            // 現在のディレクトリを復元するようにする
            sfd.RestoreDirectory = true;

            //ダイアログを表示する
            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // Save_File writes to the stored path; if it throws, the last saved path and
                    // the print name are put back below, so later plain saves and prints use the
                    // name the title shows.
                    Save_File_Name_Path = sfd.FileName;
                    Save_File();

                    //"ファイル名で保存"ダイアログボックスを閉じたときに
                    //表示されるフォーム
                    this.Text = Save_File_Name_Path;
                    // This is reached only when Save_File did not throw, so the title is set only
                    // after a successful write.
                    temp = 1;
                }
                catch
                {
                    Save_File_Name_Path = last_Save_File_Name_Path;
                    File_Name_for_Print = last_File_Name_for_Print;
                    System.Windows.Forms.MessageBox.Show(ParameterAssistant.Properties.Resources.id_form1_Save_File_Error_Message, ParameterAssistant.Properties.Resources.id__Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dummy_txt = "ファイルの書込みに失敗しました";
                }
            }
            else
            {
                // A cancelled dialog leaves the stored path and the title unchanged.
                temp = 0;
            }

            return temp;
        }
    }
}
