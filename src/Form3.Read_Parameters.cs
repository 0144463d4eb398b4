/*
 * Runs on a background worker thread and reads a parameter set from one or two channels of the
 * connected device as a strictly sequential series of request and reply exchanges. Each
 * Comm_Read_Operation or Comm_Write_Operation call is followed by a spin on Comm_Next_Message_flg,
 * which only another thread can set, and the flag is cleared before the next request, so exchanges
 * never overlap. Replies fill Comm_Read_Message_Array one slot per read in call order. When
 * channel 2 is off, an empty string takes its slot so that the slots after it keep their
 * positions. Indices captured into the array_num_ fields, plus a fixed eight-slot stride, let
 * later steps find groups of replies. Product type and channel count from _form1 decide which
 * blocks run, and the method ends by writing back DI mode entries and bits of tmp_EXE_FLG_Value.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;

namespace ParameterAssistant
{
    public partial class Form3 : Form
    {

        /// <summary>
        /// The order of calls here is the order of slots in Comm_Read_Message_Array. Inserting,
        /// removing or reordering any read or placeholder shifts every later slot and every index
        /// captured from Comm_Read_Message_Counter after it. Writes add no slot, which both the PV
        /// mode index and the eight-slot pattern stride depend on.
        /// </summary>
        private void _BackgroundWorker_3_DoWork(object sender, DoWorkEventArgs e)
        {

            //============================================================
            // Common
            //============================================================
            //Mode
            Comm_Read_Operation("1", "0110", "6");
            // This empty loop only ends when another thread sets Comm_Next_Message_flg, because
            // nothing in its body changes the flag. The whole worker thread stays here until the
            // reply to the request above is handled.
            while (Comm_Next_Message_flg == false)
            {
            }
            // Clearing the flag arms the next wait. If it stayed true, the next empty loop would
            // fall straight through before its own reply arrived, and the slot order would no
            // longer match the request order.
            Comm_Next_Message_flg = false;
            // Channel 2 is read only when Comm_2CH_Enable_flg is true. Otherwise one empty string
            // fills the slot its reply would have taken, so the Mode group is two slots in both
            // configurations.
            if (Comm_2CH_Enable_flg == true)
            {
                Comm_Read_Operation("2", "0110", "6");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
            }
            else
            {
                // No request goes out on this path, but the counter still advances by exactly one,
                // as a real read would.
                Comm_Read_Message_Array[Comm_Read_Message_Counter] = "";
                Comm_Read_Message_Counter = Comm_Read_Message_Counter + 1;

            }
            //EXE
            Comm_Read_Operation("1", "0300", "9");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            // The EXE group follows the same pattern as Mode: the channel 1 reply first, then the
            // channel 2 reply or a placeholder, two slots either way.
            if (Comm_2CH_Enable_flg == true)
            {
                Comm_Read_Operation("2", "0300", "9");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
            }
            else
            {
                Comm_Read_Message_Array[Comm_Read_Message_Counter] = "";
                Comm_Read_Message_Counter = Comm_Read_Message_Counter + 1;
            }


            //Cmd
            Comm_Read_Operation("1", "030A", "5");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            // The Cmd group is also two slots: channel 1, then channel 2 or a placeholder.
            if (Comm_2CH_Enable_flg == true)
            {
                Comm_Read_Operation("2", "030A", "5");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
            }
            else
            {
                Comm_Read_Message_Array[Comm_Read_Message_Counter] = "";
                Comm_Read_Message_Counter = Comm_Read_Message_Counter + 1;
            }

            //Pulse 
            Comm_Read_Operation("1", "0314", "6");
            // The Pulse group is read from channel 1 only and has no placeholder branch. Its two
            // slots (0314 and 031F) sit at the same positions in one- and two-channel runs.
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;


            Comm_Read_Operation("1", "031F", "4");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;

            //Regenerative resistance
            Comm_Read_Operation("1", "0329", "6");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;

            // Channel 1 was read at 0329, but channel 2 is read at 032E with third argument 1. The
            // two slots of this group therefore do not come from the same address on each channel.
            if (Comm_2CH_Enable_flg == true)
            {
                Comm_Read_Operation("2", "032E", "1");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
            }
            else
            {
                Comm_Read_Message_Array[Comm_Read_Message_Counter] = "";
                Comm_Read_Message_Counter = Comm_Read_Message_Counter + 1;

            }

            //Binary Input
            Comm_Read_Operation("1", "0380", "6");
            // The Binary Input group is 24 channel-1 reads from 0380 up to 04A8, each adding one
            // slot. The first three pass 6 as the third argument and the rest pass 7. There is no
            // channel 2 counterpart and no placeholder here.
            while (Comm_Next_Message_flg == false)
            {
            }

            Comm_Next_Message_flg = false;

            Comm_Read_Operation("1", "0388", "6");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;

            Comm_Read_Operation("1", "0390", "6");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;


            Comm_Read_Operation("1", "0398", "7");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "0400", "7");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "0408", "7");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;


            Comm_Read_Operation("1", "0410", "7");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "0418", "7");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "0420", "7");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;


            Comm_Read_Operation("1", "0428", "7");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "0430", "7");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "0438", "7");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;


            Comm_Read_Operation("1", "0440", "7");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "0448", "7");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;

            Comm_Read_Operation("1", "0460", "7");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "0468", "7");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "0470", "7");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;


            Comm_Read_Operation("1", "0478", "7");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "0480", "7");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "0488", "7");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;


            Comm_Read_Operation("1", "0490", "7");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "0498", "7");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "04A0", "7");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "04A8", "7");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;


            //Binary Input filter
            Comm_Read_Operation("1", "04C0", "9");
            // The Binary Input filter group is four channel-1 reads (04C0, 04CA, 04CC, 04D6), so
            // it is always four slots regardless of channel setup.
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "04CA", "1");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "04CC", "9");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "04D6", "1");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            // 04DF is read only for product type 3 with a non-zero cs51_Spec_Number_Value. Unlike
            // the other channel-2 branches there is no placeholder, so on other types, on spec
            // number 0, or with channel 2 off, every later slot sits one or two positions earlier.
            // Later groups are found through array_num_ indices captured at run time, which follow
            // such shifts; a fixed offset would not.
            if (_form1.cs51_ProductType_Value == 3)
            {//EV-HD
                if (_form1.cs51_Spec_Number_Value != 0)
                {
                    Comm_Read_Operation("1", "04DF", "0");
                    while (Comm_Next_Message_flg == false)
                    {
                    }
                    Comm_Next_Message_flg = false;
                    if (Comm_2CH_Enable_flg == true)
                    {
                        // Within the EV-HD case, channel 2 adds a second 04DF slot only when
                        // Comm_2CH_Enable_flg is true; the count is one or two slots with nothing
                        // added otherwise.
                        Comm_Read_Operation("2", "04DF", "0");
                        while (Comm_Next_Message_flg == false)
                        {
                        }
                        Comm_Next_Message_flg = false;
                    }
                }
            }



            //============================================================
            // EthernetIP
            //============================================================
            //EV_DO CH1
            array_num_EV_DO_CH1 = Comm_Read_Message_Counter;
            // The index saved in array_num_EV_DO_CH1 just before this read marks the first of
            // sixteen channel-1 slots, addresses 0500 to 0578 in steps of 8. For example, the
            // fifth read, 0520, lands at array_num_EV_DO_CH1 + 4.
            Comm_Read_Operation("1", "0500", "6");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "0508", "6");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "0510", "6");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "0518", "6");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;

            Comm_Read_Operation("1", "0520", "6");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "0528", "6");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "0530", "6");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "0538", "6");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            
            Comm_Read_Operation("1", "0540", "6");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "0548", "6");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "0550", "6");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "0558", "6");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;

            Comm_Read_Operation("1", "0560", "6");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "0568", "6");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "0570", "6");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "0578", "6");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            //EV_DO CH2
            if (Comm_2CH_Enable_flg == true)
            {
                // array_num_EV_DO_CH2 is only assigned on this branch. In a one-channel run it
                // keeps whatever value it held before this method ran, while the sixteen
                // placeholders below take the slots.
                array_num_EV_DO_CH2 = Comm_Read_Message_Counter;
                Comm_Read_Operation("2", "0500", "6");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
                Comm_Read_Operation("2", "0508", "6");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
                Comm_Read_Operation("2", "0510", "6");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
                Comm_Read_Operation("2", "0518", "6");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;

                Comm_Read_Operation("2", "0520", "6");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
                Comm_Read_Operation("2", "0528", "6");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
                Comm_Read_Operation("2", "0530", "6");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
                Comm_Read_Operation("2", "0538", "6");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;

                Comm_Read_Operation("2", "0540", "6");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
                Comm_Read_Operation("2", "0548", "6");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
                Comm_Read_Operation("2", "0550", "6");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
                Comm_Read_Operation("2", "0558", "6");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;

                Comm_Read_Operation("2", "0560", "6");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
                Comm_Read_Operation("2", "0568", "6");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
                Comm_Read_Operation("2", "0570", "6");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
                Comm_Read_Operation("2", "0578", "6");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
            }
            else
            {
                // Sixteen placeholders match the sixteen channel-2 reads of the other branch. This
                // keeps the DI mode slot and everything after it at the same position whether or
                // not channel 2 is on.
                for (int i = 0; i < 16; i++)
                {
                    Comm_Read_Message_Array[Comm_Read_Message_Counter] = "";
                    Comm_Read_Message_Counter = Comm_Read_Message_Counter + 1;
                }
            }

            //DI mode
            Comm_Read_Message_Array[Comm_Read_Message_Counter] = Comm_Check_Message_Array[array_num_DI_Mode];
            // The DI mode slot is filled by copying the string already held at
            // Comm_Check_Message_Array[array_num_DI_Mode], not by a device read, so the counter is
            // advanced by hand to keep it in step. The same stored string is parsed again near the
            // end for the DI mode writes.
            Comm_Read_Message_Counter = Comm_Read_Message_Counter + 1;

            //============================================================
            // Motor
            //============================================================
            Comm_Read_Operation("1", "0590", "7");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            // The Motor group is channel 1 only: 0590, 05A0 and 05B0 give three slots in every
            // configuration.
            Comm_Read_Operation("1", "05A0", "6");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "05B0", "1");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;

            //============================================================
            // Encoder
            //============================================================
            Comm_Read_Operation("1", "0600", "9");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            // The Encoder group reads 0610 on channel 1 with third argument 4 but on channel 2
            // with 0. Counting the placeholder branch, the encoder group is always four slots:
            // 0600, 0610, the channel 2 slot and 0619.
            Comm_Read_Operation("1", "0610", "4");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            if (Comm_2CH_Enable_flg == true)
            {
                Comm_Read_Operation("2", "0610", "0");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
            }
            else
            {
                Comm_Read_Message_Array[Comm_Read_Message_Counter] = "";
                Comm_Read_Message_Counter = Comm_Read_Message_Counter + 1;

            }
            Comm_Read_Operation("1", "0619", "5");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;

            //============================================================
            // FB Servo
            //============================================================
            array_num_FB_Servo = Comm_Read_Message_Counter;
            // array_num_FB_Servo, captured just before this read, marks the 064F slot. The 0659
            // and 066A replies follow at +1 and +2.
            Comm_Read_Operation("1", "064F", "6");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "0659", "0");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "066A", "6");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;

            //============================================================
            // Limit value
            //============================================================
            Comm_Read_Operation("1", "0700", "6");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            // The channel-2 choice here follows _form1.cs01_RadioButton_SelectIndex_Input > 1
            // rather than Comm_2CH_Enable_flg. Both branches add one slot, so the Limit value
            // group stays at two slots.
            if (_form1.cs01_RadioButton_SelectIndex_Input > 1) //2-CH
            {
                Comm_Read_Operation("2", "0700", "6");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
            }
            else
            {
                Comm_Read_Message_Array[Comm_Read_Message_Counter] = "";
                Comm_Read_Message_Counter = Comm_Read_Message_Counter + 1;

            }


            //============================================================
            // P-V Polyline
            //============================================================
            tmp_Address = "0999";
            // 0999 is written with 0001 on channel 1 before the 070E read and with 0000 after it,
            // so 070E is read while 0999 holds 0001. Because writes take no slot,
            // array_num_PV_Mode, saved right after the first write, is the 070E slot.
            tmp_Write_Data = "0001";
            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            array_num_PV_Mode = Comm_Read_Message_Counter;


            Comm_Read_Operation("1", "070E", "0");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;


            tmp_Address = "0999";
            tmp_Write_Data = "0000";
            Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;

            // 070F is read only after 0999 has been set back to 0000.
            Comm_Read_Operation("1", "070F", "0");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;

            // 0714 is read only when _form1.cs01_RadioButton_SelectIndex_Input is exactly 1. Any
            // other value, including 0 or values above 1, stores a placeholder instead, so this is
            // always one slot.
            if (_form1.cs01_RadioButton_SelectIndex_Input == 1) //1-CH 
            {
                Comm_Read_Operation("1", "0714", "2");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
            }
            else
            {
                Comm_Read_Message_Array[Comm_Read_Message_Counter] = "";
                Comm_Read_Message_Counter = Comm_Read_Message_Counter + 1;

            }

            // 0720 and 072A are read on channel 1 here. Their channel-2 counterparts come later,
            // after the 0734 read, not interleaved as in the earlier groups.
            Comm_Read_Operation("1", "0720", "9");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            Comm_Read_Operation("1", "072A", "9");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;

            // array_num_Polyline_Mode_CH1 marks the channel-1 0734 slot, which follows the
            // channel-1 0720 and 072A slots.
            array_num_Polyline_Mode_CH1 = Comm_Read_Message_Counter;
            Comm_Read_Operation("1", "0734", "4");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;


            // The channel-2 0720, 072A and 0734 reads each add one slot, or one placeholder each
            // when channel 2 is off, so the polyline block always has the same size.
            if (Comm_2CH_Enable_flg == true) //2-CH 
            {
                Comm_Read_Operation("2", "0720", "9");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
            }
            else
            {
                Comm_Read_Message_Array[Comm_Read_Message_Counter] = "";
                Comm_Read_Message_Counter = Comm_Read_Message_Counter + 1;
            }

            if (Comm_2CH_Enable_flg == true) //2-CH 
            {
                Comm_Read_Operation("2", "072A", "9");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
            }
            else
            {
                Comm_Read_Message_Array[Comm_Read_Message_Counter] = "";
                Comm_Read_Message_Counter = Comm_Read_Message_Counter + 1;
            }


            if (Comm_2CH_Enable_flg == true) //2-CH 
            {
                // array_num_Polyline_Mode_CH2 is updated only when channel 2 is on; in a
                // one-channel run it keeps its earlier value.
                array_num_Polyline_Mode_CH2 = Comm_Read_Message_Counter;
                Comm_Read_Operation("2", "0734", "4");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
            }
            else
            {
                Comm_Read_Message_Array[Comm_Read_Message_Counter] = "";
                Comm_Read_Message_Counter = Comm_Read_Message_Counter + 1;

            }


            //============================================================
            //PTN
            //============================================================
            switch(_form1.cs51_ProductType_Value)
            {
            // The pattern section runs only for product types 1, 3, 6 and 7. The switch has no
            // default, so any other type adds no slots here and goes straight to the DI mode
            // handling below.
            case 1://EV-SR
            case 3://EV-HD
            case 6://EV-PC
            case 7://EV-PKR

                // 071E, 0800, 0806 and 0810 are each read on channel 1 and then on channel 2 or
                // replaced by a placeholder, two slots per address in any configuration.
                Comm_Read_Operation("1", "071E", "0");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
                if (Comm_2CH_Enable_flg == true)
                {
                    Comm_Read_Operation("2", "071E", "0");
                    while (Comm_Next_Message_flg == false)
                    {
                    }
                    Comm_Next_Message_flg = false;
                }
                else
                {
                    Comm_Read_Message_Array[Comm_Read_Message_Counter] = "";
                    Comm_Read_Message_Counter = Comm_Read_Message_Counter + 1;
                }

                Comm_Read_Operation("1", "0800", "5");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
                if (Comm_2CH_Enable_flg == true)
                {
                    Comm_Read_Operation("2", "0800", "5");
                    while (Comm_Next_Message_flg == false)
                    {
                    }
                    Comm_Next_Message_flg = false;
                }
                else
                {
                    Comm_Read_Message_Array[Comm_Read_Message_Counter] = "";
                    Comm_Read_Message_Counter = Comm_Read_Message_Counter + 1;
                }

                Comm_Read_Operation("1", "0806", "9");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
                if (Comm_2CH_Enable_flg == true)
                {
                    Comm_Read_Operation("2", "0806", "9");
                    while (Comm_Next_Message_flg == false)
                    {
                    }
                    Comm_Next_Message_flg = false;
                }
                else
                {
                    Comm_Read_Message_Array[Comm_Read_Message_Counter] = "";
                    Comm_Read_Message_Counter = Comm_Read_Message_Counter + 1;
                }

                Comm_Read_Operation("1", "0810", "2");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
                if (Comm_2CH_Enable_flg == true)
                {
                    Comm_Read_Operation("2", "0810", "2");
                    while (Comm_Next_Message_flg == false)
                    {
                    }
                    Comm_Next_Message_flg = false;
                }
                else
                {
                    Comm_Read_Message_Array[Comm_Read_Message_Counter] = "";
                    Comm_Read_Message_Counter = Comm_Read_Message_Counter + 1;
                }

                //Number of pattern
                Comm_Read_Operation("1", "0813", "0");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
                // The 0813 reply was read on channel 1 only, with no placeholder, so it is the
                // slot at Comm_Read_Message_Counter - 1. With channel 2 off, that reply is not
                // used and channel 1 is given all cs14_MAX_Number_of_Pattern_Value patterns.
                if (Comm_2CH_Enable_flg == false)
                {
                    tmp_Number_Of_Pattern_CH1 = _form1.cs14_MAX_Number_of_Pattern_Value;
                }
                else
                {
                    // Parses the first four characters of the 0813 reply as hexadecimal Int16; for
                    // example, 000A gives 10. Values from 8000 to FFFF parse as negative numbers,
                    // which leaves the channel-1 pattern loops below without iterations.
                    tmp_Number_Of_Pattern_CH1 = Int16.Parse(_form1.Get_SubString(Comm_Read_Message_Array[Comm_Read_Message_Counter - 1], 0, 4), System.Globalization.NumberStyles.HexNumber);
                }
                // Entries 0 to tmp_Number_Of_Pattern_CH1 - 1 of cs15_Sub_PTN are tagged with
                // my_CH_Number 0.
                for (int i = 0; i < tmp_Number_Of_Pattern_CH1; i++)
                {
                    _form1.cs15_Sub_PTN[i].my_CH_Number = 0;
                }
                if (Comm_2CH_Enable_flg == true) //2-CH 
                {
                    // The patterns left up to the maximum belong to channel 2 and are tagged with
                    // my_CH_Number 1. With a maximum of 16 and a channel-1 count of 10,
                    // tmp_Number_Of_Pattern_CH2 is 6 and entries 10 to 15 are tagged 1. In a
                    // one-channel run tmp_Number_Of_Pattern_CH2 is not assigned here.
                    tmp_Number_Of_Pattern_CH2 = _form1.cs14_MAX_Number_of_Pattern_Value - tmp_Number_Of_Pattern_CH1;
                    for (int i = tmp_Number_Of_Pattern_CH1; i < _form1.cs14_MAX_Number_of_Pattern_Value; i++)
                    {
                        _form1.cs15_Sub_PTN[i].my_CH_Number = 1;
                    }
                }

                // 0815 is read on channel 1, then on channel 2 or replaced by a placeholder.
                Comm_Read_Operation("1", "0815", "0");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
                if (Comm_2CH_Enable_flg == true)
                {
                    Comm_Read_Operation("2", "0815", "0");
                    while (Comm_Next_Message_flg == false)
                    {
                    }
                    Comm_Next_Message_flg = false;
                }
                else
                {
                    Comm_Read_Message_Array[Comm_Read_Message_Counter] = "";
                    Comm_Read_Message_Counter = Comm_Read_Message_Counter + 1;
                }


                //Repeat speed
                Comm_Read_Operation("1", "0819", "2");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
                // Repeat speed: 0819 and then 0820 each give two slots, a channel 1 reply followed
                // by a channel 2 reply or a placeholder.
                if (Comm_2CH_Enable_flg == true)
                {
                    Comm_Read_Operation("2", "0819", "2");
                    while (Comm_Next_Message_flg == false)
                    {
                    }
                    Comm_Next_Message_flg = false;
                }
                else
                {
                    Comm_Read_Message_Array[Comm_Read_Message_Counter] = "";
                    Comm_Read_Message_Counter = Comm_Read_Message_Counter + 1;
                }
                Comm_Read_Operation("1", "0820", "1");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
                if (Comm_2CH_Enable_flg == true)
                {
                    Comm_Read_Operation("2", "0820", "1");
                    while (Comm_Next_Message_flg == false)
                    {
                    }
                    Comm_Next_Message_flg = false;
                }
                else
                {
                    Comm_Read_Message_Array[Comm_Read_Message_Counter] = "";
                    Comm_Read_Message_Counter = Comm_Read_Message_Counter + 1;
                }
                //Step group setting  
                Comm_Read_Operation("1", "0830", "7");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;

                // In the step group, both channel-1 reads (0830, 0838) come first, then both
                // channel-2 reads or two placeholders, giving four slots.
                Comm_Read_Operation("1", "0838", "7");
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
                if (Comm_2CH_Enable_flg == true)
                {
                    Comm_Read_Operation("2", "0830", "7");
                    while (Comm_Next_Message_flg == false)
                    {
                    }
                    Comm_Next_Message_flg = false;
                }
                else
                {
                    Comm_Read_Message_Array[Comm_Read_Message_Counter] = "";
                    Comm_Read_Message_Counter = Comm_Read_Message_Counter + 1;
                }
                if (Comm_2CH_Enable_flg == true)
                {
                    Comm_Read_Operation("2", "0838", "7");
                    while (Comm_Next_Message_flg == false)
                    {
                    }
                    Comm_Next_Message_flg = false;
                }
                else
                {
                    Comm_Read_Message_Array[Comm_Read_Message_Counter] = "";
                    Comm_Read_Message_Counter = Comm_Read_Message_Counter + 1;
                }
                // array_num_Number_of_Step_CH1 marks the first header slot of pattern 0. Every
                // pattern then adds exactly eight slots: 0902, 0907, 0912, 091A and four
                // type-dependent slots. The step-count lookup further down relies on that stride
                // of 8.
                array_num_Number_of_Step_CH1 = Comm_Read_Message_Counter;

                // The header loop runs over all cs14_MAX_Number_of_Pattern_Value patterns on
                // channel 1, not just the tmp_Number_Of_Pattern_CH1 patterns assigned to it. This
                // makes the eight-slot table cover every pattern index.
                for (PTN_Counter = 0; PTN_Counter < _form1.cs14_MAX_Number_of_Pattern_Value; PTN_Counter++)
                {
                    // Comm_Write_Diff_Check_PTN_Value receives the zero-based pattern index before
                    // the write; this method does not read it back.
                    Comm_Write_Diff_Check_PTN_Value = PTN_Counter;
                    tmp_Address = "0900";
                    // Writes the one-based pattern number to 0900 as four uppercase hex digits;
                    // for example, PTN_Counter 10 writes 000B. The reads that follow in this
                    // iteration are all taken after that write.
                    tmp_Write_Data = ((PTN_Counter + 1).ToString("X4"));
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg == false)
                    {
                    }
                    Comm_Next_Message_flg = false;

                    // 0902 is the first of the eight slots of this pattern. The step count is
                    // later taken from its second four-character field.
                    Comm_Read_Operation("1", "0902", "4");
                    while (Comm_Next_Message_flg == false)
                    {
                    }
                    Comm_Next_Message_flg = false;

                    Comm_Read_Operation("1", "0907", "5");
                    while (Comm_Next_Message_flg == false)
                    {
                    }
                    Comm_Next_Message_flg = false;

                    Comm_Read_Operation("1", "0912", "7");
                    while (Comm_Next_Message_flg == false)
                    {
                    }
                    Comm_Next_Message_flg = false;

                    Comm_Read_Operation("1", "091A", "7");
                    while (Comm_Next_Message_flg == false)
                    {
                    }
                    Comm_Next_Message_flg = false;

                    // Types 1 and 3 read 0922, 092A, 0932 and 093A. Types 6 and 7 store a
                    // placeholder for each instead, so every pattern still fills eight slots and
                    // the stride of 8 holds for all four types that reach this loop.
                    switch (_form1.cs51_ProductType_Value)
                    {
                    case 1://EV-SR
                    case 3://EV-HD
                        Comm_Read_Operation("1", "0922", "7");
                        while (Comm_Next_Message_flg == false)
                        {
                        }
                        Comm_Next_Message_flg = false;
                        break;
                    default:
                        Comm_Read_Message_Array[Comm_Read_Message_Counter] = "";
                        Comm_Read_Message_Counter = Comm_Read_Message_Counter + 1;
                        break;
                    }

                    switch (_form1.cs51_ProductType_Value)
                    {
                    case 1://EV-SR
                    case 3://EV-HD
                        Comm_Read_Operation("1", "092A", "7");
                        while (Comm_Next_Message_flg == false)
                        {
                        }
                        Comm_Next_Message_flg = false;
                        break;
                    default:
                        Comm_Read_Message_Array[Comm_Read_Message_Counter] = "";
                        Comm_Read_Message_Counter = Comm_Read_Message_Counter + 1;
                        break;
                    }

                    switch (_form1.cs51_ProductType_Value)
                    {
                    case 1://EV-SR
                    case 3://EV-HD
                        Comm_Read_Operation("1", "0932", "7");
                        while (Comm_Next_Message_flg == false)
                        {
                        }
                        Comm_Next_Message_flg = false;
                        break;

                    default:
                        Comm_Read_Message_Array[Comm_Read_Message_Counter] = "";
                        Comm_Read_Message_Counter = Comm_Read_Message_Counter + 1;
                        break;
                    }

                    switch (_form1.cs51_ProductType_Value)
                    {
                    case 1://EV-SR
                    case 3://EV-HD
                        Comm_Read_Operation("1", "093A", "7");
                        while (Comm_Next_Message_flg == false)
                        {
                        }
                        Comm_Next_Message_flg = false;
                        break;
                    default:
                        Comm_Read_Message_Array[Comm_Read_Message_Counter] = "";
                        Comm_Read_Message_Counter = Comm_Read_Message_Counter + 1;
                        break;
                    }
                }


                // array_num_Number_of_Step_CH2 is assigned even in a one-channel run. In that case
                // no channel-2 header slots follow it and the channel-2 step loop that uses it
                // does not run.
                array_num_Number_of_Step_CH2 = Comm_Read_Message_Counter;
                if (Comm_2CH_Enable_flg == true) //2-CH 
                {
                    // The channel-2 header loop makes the same eight-slot sequence per pattern on
                    // channel 2, also over the full maximum pattern count, with pattern numbers
                    // written to 0900 again starting at 0001.
                    for (PTN_Counter = 0; PTN_Counter < _form1.cs14_MAX_Number_of_Pattern_Value; PTN_Counter++)
                    {
                        Comm_Write_Diff_Check_PTN_Value = PTN_Counter;
                        tmp_Address = "0900";
                        tmp_Write_Data = ((PTN_Counter + 1).ToString("X4"));
                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg == false)
                        {
                        }
                        Comm_Next_Message_flg = false;

                        Comm_Read_Operation("2", "0902", "4");
                        while (Comm_Next_Message_flg == false)
                        {
                        }
                        Comm_Next_Message_flg = false;

                        Comm_Read_Operation("2", "0907", "5");
                        while (Comm_Next_Message_flg == false)
                        {
                        }
                        Comm_Next_Message_flg = false;

                        Comm_Read_Operation("2", "0912", "7");
                        while (Comm_Next_Message_flg == false)
                        {
                        }
                        Comm_Next_Message_flg = false;

                        Comm_Read_Operation("2", "091A", "7");
                        while (Comm_Next_Message_flg == false)
                        {
                        }
                        Comm_Next_Message_flg = false;
                        // The same type rule as in the channel-1 header loop applies: types 1 and
                        // 3 read four more addresses, and types 6 and 7 get four placeholders,
                        // keeping eight slots per channel-2 pattern.
                        switch (_form1.cs51_ProductType_Value)
                        {
                        case 1://EV-SR
                        case 3://EV-HD
                            Comm_Read_Operation("2", "0922", "7");
                            while (Comm_Next_Message_flg == false)
                            {
                            }
                            Comm_Next_Message_flg = false;
                            break;
                        default:
                            Comm_Read_Message_Array[Comm_Read_Message_Counter] = "";
                            Comm_Read_Message_Counter = Comm_Read_Message_Counter + 1;
                            break;
                        }

                        switch (_form1.cs51_ProductType_Value)
                        {
                        case 1://EV-SR
                        case 3://EV-HD
                            Comm_Read_Operation("2", "092A", "7");
                            while (Comm_Next_Message_flg == false)
                            {
                            }
                            Comm_Next_Message_flg = false;
                            break;
                        default:
                            Comm_Read_Message_Array[Comm_Read_Message_Counter] = "";
                            Comm_Read_Message_Counter = Comm_Read_Message_Counter + 1;
                            break;
                        }
                        switch (_form1.cs51_ProductType_Value)
                        {
                        case 1://EV-SR
                        case 3://EV-HD
                            Comm_Read_Operation("2", "0932", "7");
                            while (Comm_Next_Message_flg == false)
                            {
                            }
                            Comm_Next_Message_flg = false;
                            break;
                        default:
                            Comm_Read_Message_Array[Comm_Read_Message_Counter] = "";
                            Comm_Read_Message_Counter = Comm_Read_Message_Counter + 1;
                            break;
                        }

                        switch (_form1.cs51_ProductType_Value)
                        {
                        case 1://EV-SR
                        case 3://EV-HD
                            Comm_Read_Operation("2", "093A", "7");
                            while (Comm_Next_Message_flg == false)
                            {
                            }
                            Comm_Next_Message_flg = false;
                            break;
                        default:
                            Comm_Read_Message_Array[Comm_Read_Message_Counter] = "";
                            Comm_Read_Message_Counter = Comm_Read_Message_Counter + 1;
                            break;
                        }
                    }
                }




                // Step reads for channel 1 cover only the patterns assigned to channel 1, using
                // the header slots collected above to learn how many steps each pattern has.
                for (PTN_Counter = 0; PTN_Counter < tmp_Number_Of_Pattern_CH1; PTN_Counter++)
                {
                    // Turning a running timer off and on again starts its interval over, so the
                    // interval is counted from the start of each pattern rather than across the
                    // whole step read. A timer that is already off is left off.
                    if (_Time_Out_Timer.Enabled == true)
                    {
                        _Time_Out_Timer.Enabled = false;
                        _Time_Out_Timer.Enabled = true;
                    }
                    Comm_Write_Diff_Check_PTN_Value = PTN_Counter;
                    // The step count comes from this pattern's 0902 slot at
                    // array_num_Number_of_Step_CH1 + PTN_Counter * 8; pattern 2, for example, uses
                    // base + 16. The four characters at offset 4 are parsed as hexadecimal, so
                    // 00050003 would give 3.
                    _form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Number_Of_Step = Int16.Parse(_form1.Get_SubString(Comm_Read_Message_Array[array_num_Number_of_Step_CH1 + PTN_Counter * 8], 4, 4), System.Globalization.NumberStyles.HexNumber);

                    tmp_Address = "0900";
                    tmp_Write_Data = ((PTN_Counter + 1).ToString("X4"));
                    // The pattern is selected again with a 0900 write, because the most recent
                    // 0900 write came from the header loops and named a different pattern. Each
                    // step is then chosen by a 0901 write with its one-based number, for example
                    // step index 0 writes 0001.
                    Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                    while (Comm_Next_Message_flg == false)
                    {
                    }
                    Comm_Next_Message_flg = false;

                    // The loop runs TextBox_Value_Number_Of_Step times. A parsed count of zero or
                    // less reads no steps, but the 0900 write for the pattern has already gone
                    // out.
                    for (int tmp_Step_Counter = 0; tmp_Step_Counter < _form1.cs15_Sub_PTN[PTN_Counter].TextBox_Value_Number_Of_Step; tmp_Step_Counter++)
                    {
                        Comm_Write_Diff_Check_Step_Value = tmp_Step_Counter;
                        tmp_Address = "0901";
                        tmp_Write_Data = ((tmp_Step_Counter + 1).ToString("X4"));
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg == false)
                        {
                        }
                        Comm_Next_Message_flg = false;



                        // 0950 is read for every step.
                        Comm_Read_Operation("1", "0950", "2");
                        while (Comm_Next_Message_flg == false)
                        {
                        }
                        Comm_Next_Message_flg = false;


                        // Types 6 and 7 add the 0953 and 095B reads per step. Other types add
                        // nothing and no placeholder, so the number of step slots varies by type;
                        // this method indexes none of them by stride.
                        switch (_form1.cs51_ProductType_Value)
                        {
                        case 6:
                        case 7:
                            Comm_Read_Operation("1", "0953", "7");
                            while (Comm_Next_Message_flg == false)
                            {
                            }
                            Comm_Next_Message_flg = false;

                            Comm_Read_Operation("1", "095B", "7");
                            while (Comm_Next_Message_flg == false)
                            {
                            }
                            Comm_Next_Message_flg = false;
                            break;
                        }
                    }
                }

                if (Comm_2CH_Enable_flg == true) //2-CH 
                {
                    // The channel-2 step loop covers tmp_Number_Of_Pattern_CH2 patterns. Results
                    // go to cs15_Sub_PTN at CH2_PTN_Counter = tmp_Number_Of_Pattern_CH1 +
                    // PTN_Counter; with 10 channel-1 patterns, channel-2 pattern 0 lands in entry
                    // 10.
                    for (PTN_Counter = 0; PTN_Counter < tmp_Number_Of_Pattern_CH2; PTN_Counter++)
                    {
                        CH2_PTN_Counter = tmp_Number_Of_Pattern_CH1 + PTN_Counter;
                        // Unlike the CH1 loop, this one does not restart _Time_Out_Timer per
                        // pattern. Comm_Write_Diff_Check_PTN_Value receives the channel-local
                        // index, not CH2_PTN_Counter.
                        Comm_Write_Diff_Check_PTN_Value = PTN_Counter;
                        // The step count is read from the channel-2 header table at
                        // array_num_Number_of_Step_CH2 + PTN_Counter * 8. The index is
                        // channel-local, matching the channel-2 header loop, which also started at
                        // pattern 0.
                        _form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Number_Of_Step = Int16.Parse(_form1.Get_SubString(Comm_Read_Message_Array[array_num_Number_of_Step_CH2 + PTN_Counter * 8], 4, 4), System.Globalization.NumberStyles.HexNumber);
                        tmp_Address = "0900";
                        tmp_Write_Data = ((PTN_Counter + 1).ToString("X4"));
                        // On channel 2 the device pattern number restarts at 0001: local pattern 0
                        // writes 0001 even though its results are stored at
                        // cs15_Sub_PTN[tmp_Number_Of_Pattern_CH1].
                        Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg == false)
                        {
                        }
                        Comm_Next_Message_flg = false;

                        for (int tmp_Step_Counter = 0; tmp_Step_Counter < _form1.cs15_Sub_PTN[CH2_PTN_Counter].TextBox_Value_Number_Of_Step; tmp_Step_Counter++)
                        {
                            Comm_Write_Diff_Check_Step_Value = tmp_Step_Counter;
                            tmp_Address = "0901";
                            tmp_Write_Data = ((tmp_Step_Counter + 1).ToString("X4"));
                            Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                            while (Comm_Next_Message_flg == false)
                            {
                            }
                            Comm_Next_Message_flg = false;

                            // Each channel-2 step reads 0950, plus 0953 and 095B for types 6 and
                            // 7, the same as on channel 1.
                            Comm_Read_Operation("2", "0950", "2");
                            while (Comm_Next_Message_flg == false)
                            {
                            }
                            Comm_Next_Message_flg = false;

                            switch (_form1.cs51_ProductType_Value)
                            {
                            case 6:
                            case 7:
                                Comm_Read_Operation("2", "0953", "7");
                                while (Comm_Next_Message_flg == false)
                                {
                                }
                                Comm_Next_Message_flg = false;

                                Comm_Read_Operation("2", "095B", "7");
                                while (Comm_Next_Message_flg == false)
                                {
                                }
                                Comm_Next_Message_flg = false;
                                break;
                            default:
                                break;
                            }
                        }

                    }
                }
                break;
            }

            // The timeout timer is stopped once all reads of the collection are done, before any
            // of the writes below.
            _Time_Out_Timer.Enabled = false;
            switch (_form1.cs51_ProductType_Value)
            {
            // Types 0, 2, 4 and 5, which skip the pattern section, write back DI mode entries and
            // set 0186. Types 1, 3, 6 and 7 and any other value do nothing in this switch.
            case 0://CHA
            case 2://CHA-HD
            case 4://AMC
            case 5://FP
                tmp_STBY_exist_at_DI_Mode_CH1_flg = false;
                tmp_STBY_exist_at_DI_Mode_CH2_flg = false;
                // The DI mode string is treated as ten four-character entries. For entry i, the
                // two characters at i*4+2 are tested against 04 and the two at i*4 choose the
                // flag: 00 sets channel 1, 01 channel 2, 02 both, anything else neither. For
                // example, entry 3 reading 0104 sets the channel-2 flag and writes 0104 to 0583.
                for (int i = 0; i < 10; i++)
                {
                    if (_form1.Get_SubString(Comm_Check_Message_Array[array_num_DI_Mode], i * 4 + 2, 2) == "04")
                    {
                        switch (_form1.Get_SubString(Comm_Check_Message_Array[array_num_DI_Mode], i * 4, 2))
                        {
                        case"00":
                            tmp_STBY_exist_at_DI_Mode_CH1_flg = true;
                            break;
                        case"01":
                            tmp_STBY_exist_at_DI_Mode_CH2_flg = true;
                            break;
                        case"02":
                            tmp_STBY_exist_at_DI_Mode_CH1_flg = true;
                            tmp_STBY_exist_at_DI_Mode_CH2_flg = true;
                            break;
                        }
                        // The address is 0580 plus the entry index in four-digit hex. Each
                        // matching entry is written back unchanged on channel 1 only, whichever
                        // channel its first two characters name. Entries without 04 are not
                        // written.
                        tmp_Address = (0x0580 + i).ToString("X4");
                        tmp_Write_Data = _form1.Get_SubString(Comm_Check_Message_Array[array_num_DI_Mode], i * 4, 4);
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg == false)
                        {
                        }
                        Comm_Next_Message_flg = false;
                    }
                }
                // 0186 is written on channel 1 only when no entry named channel 1. Shifting right
                // by 2 and taking the remainder mod 2 isolates bit 2 of tmp_EXE_FLG_Value[0], so
                // 0x0005 writes 0001 and 0x0003 writes 0000.
                if (tmp_STBY_exist_at_DI_Mode_CH1_flg == false)
                {
                    if ((tmp_EXE_FLG_Value[0] >> 2) % 2 == 1)
                    {
                        tmp_Address = "0186";
                        tmp_Write_Data = "0001";
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg == false)
                        {
                        }
                        Comm_Next_Message_flg = false;
                        // The 500 ms sleep holds the worker thread after the write before anything
                        // else is sent.
                        System.Threading.Thread.Sleep(500);
                    }
                    else
                    {
                        tmp_Address = "0186";
                        tmp_Write_Data = "0000";
                        Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                        while (Comm_Next_Message_flg == false)
                        {
                        }
                        Comm_Next_Message_flg = false;
                        System.Threading.Thread.Sleep(500);
                    }
                }
                // Channel 2 gets the same treatment from bit 2 of tmp_EXE_FLG_Value[1], but only
                // when channel 2 is on and no DI mode entry named channel 2.
                if (tmp_STBY_exist_at_DI_Mode_CH2_flg == false)
                {
                    if (Comm_2CH_Enable_flg == true) //2-CH 
                    {
                        if ((tmp_EXE_FLG_Value[1] >> 2) % 2 == 1)
                        {
                            tmp_Address = "0186";
                            tmp_Write_Data = "0001";
                            Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                            while (Comm_Next_Message_flg == false)
                            {
                            }
                            Comm_Next_Message_flg = false;
                            System.Threading.Thread.Sleep(500);
                        }
                        else
                        {
                            tmp_Address = "0186";
                            tmp_Write_Data = "0000";
                            Comm_Write_Operation("2", tmp_Address, tmp_Write_Data);
                            while (Comm_Next_Message_flg == false)
                            {
                            }
                            Comm_Next_Message_flg = false;
                            System.Threading.Thread.Sleep(500);
                        }
                    }
                }
                break;
            case 1://EV-SR
                break;
            case 3://EV-HD
                break;
            case 6://EV-PC
                break;
            case 7://EV-PKR
                break;
            default:
                break;
            }
            // Comm_Complete_flg is raised before the final 0999 read and 018C write. Anything
            // watching this flag sees completion while those two exchanges are still to come, and
            // _Time_Out_Timer, stopped above, is not running during them.
            Comm_Complete_flg = true;

            //============================================================================
            //E/D alarm 
            //============================================================================
            Comm_Read_Operation("1", "0999", "0");
            while (Comm_Next_Message_flg == false)
            {
            }
            Comm_Next_Message_flg = false;
            // After the 0999 reply the worker sleeps 500 ms before the closing write.
            System.Threading.Thread.Sleep(500);


            // 018C on channel 1 takes bit 8 of tmp_EXE_FLG_Value[0]: 0x0100 writes 0001, and
            // 0x00FF writes 0000. Unlike 0186, this write is made for every product type and
            // channel setting.
            if ((tmp_EXE_FLG_Value[0] >> 8) % 2 == 1)
            {
                tmp_Address = "018C";
                tmp_Write_Data = "0001";
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
            }
            else
            {
                tmp_Address = "018C";
                tmp_Write_Data = "0000";
                Comm_Write_Operation("1", tmp_Address, tmp_Write_Data);
                while (Comm_Next_Message_flg == false)
                {
                }
                Comm_Next_Message_flg = false;
            }            
        }
    }
}
