// Stands in for the controller attached to the program's serial port. It serves one end of a
// pseudo-terminal whose other end the program opens as "COM1", e.g.
//   socat pty,raw,echo=0,link=COM1 pty,raw,echo=0,link=controller &
//   mono Controller.exe controller [controller.txt]
// It keeps a register memory (channel and register -> 16-bit word), loaded from the data file
// (controller.txt beside the exe unless one is named) with every other register at 0000. It
// answers each read frame from that memory and stores each write frame, in the frames Form3
// builds (Comm_Read_Operation, Send_Write_Command) and parses (_SerialPort_DataReceived):
//   read:  STX addr(2) ch(1) 'R' register(4) n(1, count - 1) ETX BCC(2) CR
//   write: STX addr(2) ch(1) 'W' register(4) word(4) ETX BCC(2) CR
//   reply: STX addr(2) ch(1) 'R'|'W' code(2) [the words read, 4 hex each] ETX BCC(2) CR
// BCC is the low byte of the sum of the characters from STX to ETX, as two uppercase hex digits.
// Registers 0902..094F belong to the pattern last written to 0900 and 0950..0962 to that
// pattern's step last written to 0901, as Form3 selects them before it reads or writes a
// pattern or a step. Code 00 is success. A frame for another controller address gets no
// reply; a frame for this address that is malformed gets code 01 and one whose BCC is wrong
// gets code 02, which Form3 reports as a communication error. Each write, and each frame it
// rejects, is logged to stdout.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace ControllerStandIn
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: Controller.exe <pty end> [data file]");
                return 2;
            }

            string data_Path = (args.Length > 1) ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "controller.txt");
            Controller controller = Controller.Load(data_Path);

            using (FileStream line = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
            {
                Console.WriteLine("ready " + args[0] + " address " + controller.Address);
                Console.Out.Flush();
                controller.Serve(line);
            }
            return 0;
        }
    }

    internal class Controller
    {
        private const char STX = '\u0002';
        private const char ETX = '\u0003';
        private const char CR = '\r';

        // Reply codes: success, a frame it cannot take, a frame whose BCC is wrong.
        private const string Code_OK = "00";
        private const string Code_Bad_Frame = "01";
        private const string Code_Bad_BCC = "02";

        private readonly Dictionary<long, ushort> registers = new Dictionary<long, ushort>();

        public string Address = "01";

        public static Controller Load(string path)
        {
            Controller controller = new Controller();

            foreach (string raw in File.ReadAllLines(path))
            {
                int comment = raw.IndexOf('#');
                string text = (comment >= 0 ? raw.Substring(0, comment) : raw).Trim();
                if (text.Length == 0)
                {
                    continue;
                }

                string[] words = text.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (words[0] == "address")
                {
                    controller.Address = words[1];
                }
                else
                {
                    controller.registers[Key(words[0][0], int.Parse(words[1], NumberStyles.HexNumber))] = ushort.Parse(words[2], NumberStyles.HexNumber);
                }
            }
            return controller;
        }

        private static long Key(char ch, int register)
        {
            return ((long)ch << 48) | (long)register;
        }

        /// <summary>The memory cell of a register: pattern and step registers by the selection.</summary>
        private long Cell(char ch, int register)
        {
            long pattern = ((register >= 0x0902) && (register <= 0x0962)) ? this.Get_Word(Key(ch, 0x0900)) : 0;
            long step = ((register >= 0x0950) && (register <= 0x0962)) ? this.Get_Word(Key(ch, 0x0901)) : 0;
            return Key(ch, register) | (pattern << 32) | (step << 16);
        }

        private ushort Get_Word(long cell)
        {
            ushort word;
            return this.registers.TryGetValue(cell, out word) ? word : (ushort)0;
        }

        private ushort Get(char ch, int register)
        {
            return this.Get_Word(this.Cell(ch, register));
        }

        public void Serve(Stream line)
        {
            byte[] buffer = new byte[256];
            StringBuilder pending = new StringBuilder();
            int count;

            while ((count = line.Read(buffer, 0, buffer.Length)) > 0)
            {
                pending.Append(Encoding.ASCII.GetString(buffer, 0, count));

                int end;
                while ((end = pending.ToString().IndexOf(CR)) >= 0)
                {
                    string frame = pending.ToString(0, end);
                    pending.Remove(0, end + 1);

                    string reply = this.Answer(frame);
                    if (reply != null)
                    {
                        byte[] bytes = Encoding.ASCII.GetBytes(reply);
                        line.Write(bytes, 0, bytes.Length);
                        line.Flush();
                    }
                }
            }
        }

        private static string BCC(string text)
        {
            int sum = 0;
            foreach (char c in text)
            {
                sum += c;
            }
            return (sum % 256).ToString("X2");
        }

        private static string Reply(string address, char ch, char command, string code, string data)
        {
            string text = STX + address + ch + command + code + data + ETX;
            return text + BCC(text) + CR;
        }

        /// <summary>The reply to one frame (without its CR), or null when none is due.</summary>
        private string Answer(string frame)
        {
            int stx = frame.LastIndexOf(STX);
            int etx = frame.LastIndexOf(ETX);

            // Shorter than STX, address, channel and command: nothing to answer to.
            if ((stx < 0) || (frame.Length < stx + 5))
            {
                this.Log("ignored", frame);
                return null;
            }

            string address = frame.Substring(stx + 1, 2);
            char ch = frame[stx + 3];
            char command = frame[stx + 4];

            if (address != this.Address)
            {
                return null;
            }

            if ((etx < stx) || (frame.Length != etx + 3))
            {
                this.Log("bad frame", frame);
                return Reply(address, ch, command, Code_Bad_Frame, "");
            }

            if (BCC(frame.Substring(stx, etx - stx + 1)) != frame.Substring(etx + 1, 2))
            {
                this.Log("bad BCC", frame);
                return Reply(address, ch, command, Code_Bad_BCC, "");
            }

            string body = frame.Substring(stx + 5, etx - stx - 5);
            int register;
            int number;
            ushort word;

            if (((ch != '1') && (ch != '2')) ||
                (body.Length < 4) || !int.TryParse(body.Substring(0, 4), NumberStyles.HexNumber, null, out register))
            {
                this.Log("bad frame", frame);
                return Reply(address, ch, command, Code_Bad_Frame, "");
            }

            if ((command == 'R') && (body.Length == 5) && int.TryParse(body.Substring(4, 1), NumberStyles.HexNumber, null, out number))
            {
                StringBuilder data = new StringBuilder();
                for (int i = 0; i <= number; i++)
                {
                    data.Append(this.Get(ch, register + i).ToString("X4"));
                }
                return Reply(address, ch, command, Code_OK, data.ToString());
            }

            if ((command == 'W') && (body.Length == 8) && ushort.TryParse(body.Substring(4, 4), NumberStyles.HexNumber, null, out word))
            {
                this.registers[this.Cell(ch, register)] = word;
                Console.WriteLine("W " + ch + " " + register.ToString("X4") + " " + word.ToString("X4"));

                // After an I/O mode written to 070D the controller restarts in that mode and
                // reports it in 0060, which Form3's restart loop reads back.
                if ((ch == '1') && (register == 0x070D))
                {
                    this.registers[Key(ch, 0x0060)] = word;
                }
                Console.Out.Flush();
                return Reply(address, ch, command, Code_OK, "");
            }

            this.Log("bad frame", frame);
            return Reply(address, ch, command, Code_Bad_Frame, "");
        }

        private void Log(string what, string frame)
        {
            Console.WriteLine(what + " " + frame.Replace(STX, '<').Replace(ETX, '>'));
            Console.Out.Flush();
        }
    }
}
