/*
 * Starts the Windows Forms application by enabling visual styles and running Form1 as the main
 * window on a single-threaded apartment thread. It also holds integer codes 0 to 7 as public
 * constants.
 */
using System;
using System.Windows.Forms;

//'---------
//' Main Function
//'---------

namespace ParameterAssistant {
    static class Program {

        /* Version 1.1.0.1 2014/1/7 */
        public const int SR_01 = 0;
        public const int FP_01 = 1;
        public const int SRA02 = 2;
        public const int FPA02 = 3;
        public const int SR_0A = 4;     //.1.1.0.34 2022/7/25追加
        public const int SR_0A2 = 5;    //.1.1.0.34 2022/7/25追加
        public const int FP_0A = 6;     //.1.1.0.34 2022/7/25追加
        public const int FPA0B = 7;     //.1.1.0.34 2022/7/25追加 未使用

        //'------------------------------------------------------ Main
        //'description   
        //'parameter     
        //'
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            // Must run before any window is created; passing false keeps TextRenderer (GDI)
            // rendering as the default for controls.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
