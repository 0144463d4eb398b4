/*
 * Edits the guarantee soak time kept in the current sub pattern entry. On focus loss the text,
 * with colons removed, is parsed as minutes and seconds, normalized and stored, then the box is
 * redisplayed. The key handler sets a shared Escape flag that makes the next focus loss skip
 * storing, and moves focus for F2, Enter and the arrow keys.
 */
using System;
using System.Windows.Forms;

namespace ParameterAssistant
{
    partial class cs15_Sub_PTN
    {
// コモンの並びNo.は０始まりです

        /// <summary>
        /// 保証浸漬時間テキストボックス フォーカス喪失の処理
        /// </summary>
        private void cs15_Sub_PTN_Guarantee_Soak_Time_TextBox_LostFocus(object sender, EventArgs e)
        {
            int d;
            int h = 0;
            int m = 0;

            if (Key_Escape_Pushed_flg == false)
            {
                // Example: 12:75 parses to 1275, giving 12 and 75, which carries to 13 and 15 and
                // is stored as 1315; unparsable text leaves both at 0, so 0 is stored.
                if (Int32.TryParse(Guarantee_Soak_Time_TextBox.Text.Replace(":", ""), out d))
                {
                    // 保証浸漬時間 を 分,秒に分解する
                    h = d / 100; // 分下の整数を切り捨て
                    m = d % 100; // 分の余り

                    if (m > 59) // 秒は５９を超えているか
                    {
                        h++; // 分へ桁上がり
                        m = m - 60; // 秒は余り分へ
                    }
                }                                        

                // Results of 100 minutes or more are not stored, so the earlier value is kept.
                if (h < 100)
                {
                    _form1.cs15_Sub_PTN[sub_num].TextBox_Value_Guarantee_Soak_Time = (h * 100) + m;
                }
            }            
            else
            {
                // Reset so that only the one focus loss caused by Escape is skipped.
                Key_Escape_Pushed_flg = false;
            }

            Show_Guarantee_Soak_Time_TextBox();
        }

        /// <summary>
        /// 保証浸漬時間テキストボックスのプレキーダウンの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cs15_Sub_PTN_Guarantee_Soak_Time_TextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.Shift == false)
            {
                switch (e.KeyCode)
                {
                    case Keys.F2:
                        Guarantee_Soak_Time_TextBox.SelectionStart = Guarantee_Soak_Time_TextBox.TextLength;
                        break;

                    case Keys.Escape:
                        // Moving focus away and back fires LostFocus, which sees the flag and
                        // discards the typed text.
                        Key_Escape_Pushed_flg = true;
                        _form1.Base_Panel.Focus();
                        Guarantee_Soak_Time_TextBox.Focus();
                        break;

                    case Keys.Enter:
                        // Same focus bounce without the flag, so the text is stored before it is
                        // selected.
                        _form1.Base_Panel.Focus();
                        Guarantee_Soak_Time_TextBox.Focus();
                        Guarantee_Soak_Time_TextBox.SelectAll();
                        break;

                    case Keys.Down:
                        // コモンの最初へ
                        Common_TextBox[0].Focus();
                        break;

                    case Keys.Up:
                        // コモンの最後へ
                        Common_TextBox[6].Focus();
                        break;

                    case Keys.Left:
                        break;

                    case Keys.Right:
                        break;
                }
            }
        }


    }
}
