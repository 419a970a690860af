// Stand-in for the programmable power supply (a device, not rebuilt): a small SCPI server on
// 127.0.0.1 that answers the commands PSW_TestMode_Writing sends, from its own state.
// Usage: mono PswStandIn.exe [port]   (default 5025, the port SocketNo_lbl shows)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace PswStandIn
{
    public class PswStandIn
    {
        // One model's limits for the 8 items the program asks MIN and MAX of.
        static readonly Dictionary<string, double[]> Spec = new Dictionary<string, double[]> {
            { "VOLT", new[] { 0.0, 84.0 } }, { "CURR", new[] { 0.0, 28.35 } },
            { "VOLT:PROT", new[] { 8.0, 88.0 } }, { "CURR:PROT", new[] { 2.7, 29.7 } },
            { "VOLT:SLEW:RIS", new[] { 0.1, 160.0 } }, { "VOLT:SLEW:FALL", new[] { 0.1, 160.0 } },
            { "CURR:SLEW:RIS", new[] { 0.01, 54.0 } }, { "CURR:SLEW:FALL", new[] { 0.01, 54.0 } },
        };
        /// <summary>
        /// Measurements here are computed from the setpoints through this fixed 10 ohm load rather
        /// than read at an output: with output on, voltage is min(volt, curr × 10), so 20 V and 1 A
        /// give +10.000 V, +1.000 A and +10.000 W; with output off all three are +0.000.
        /// </summary>
        const double LoadOhm = 10.0;    // the load the measurements are computed with

        readonly byte[][] csv = new byte[11][];
        readonly byte[][] tst = new byte[11][];
        readonly Queue<string> errors = new Queue<string>();
        string program = "STOP", name = "1", sequence = "STOP";
        bool output;
        double volt, curr;

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5025;
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port);
            PswStandIn supply = new PswStandIn();
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    supply.Serve(client.GetStream());
                }
            }
        }

        // One connection: commands end in "\n"; a memory data block is read by its length.
        void Serve(Stream stream)
        {
            List<byte> line = new List<byte>();
            int b;
            try
            {
                while ((b = stream.ReadByte()) >= 0)
                {
                    if (b == '#' && IsBlockHeader(Encoding.ASCII.GetString(line.ToArray())))
                    {
                        int digits = stream.ReadByte() - '0';
                        int length = int.Parse(Encoding.ASCII.GetString(ReadBytes(stream, digits)));
                        Execute(Encoding.ASCII.GetString(line.ToArray()), ReadBytes(stream, length), stream);
                        line.Clear();
                        stream.ReadByte();      // the "\n" after the block
                    }
                    else if (b == '\n')
                    {
                        Execute(Encoding.ASCII.GetString(line.ToArray()).Trim(), null, stream);
                        line.Clear();
                    }
                    else line.Add((byte)b);
                }
            }
            catch (IOException) { }
        }

        static byte[] ReadBytes(Stream stream, int count)
        {
            byte[] buf = new byte[count];
            for (int pos = 0; pos < count; )
            {
                int n = stream.Read(buf, pos, count - pos);
                if (n <= 0) throw new IOException("connection closed inside a block");
                pos += n;
            }
            return buf;
        }

        static bool IsBlockHeader(string text)
        {
            string[] parts = text.Split(new[] { ' ' }, 2);
            return parts.Length == 2 && (Is(parts[0], "MEMory:DATA:CSV") || Is(parts[0], "MEMory:DATA:TST"));
        }

        // SCPI keyword match: each part is either its short (upper-case) or its long form.
        static bool Is(string header, string pattern)
        {
            string[] have = header.TrimStart(':').ToUpperInvariant().Split(':');
            string[] want = pattern.Split(':');
            if (have.Length != want.Length) return false;
            for (int i = 0; i < want.Length; i++)
            {
                string query = want[i].EndsWith("?") ? "?" : "";
                string longForm = want[i].ToUpperInvariant();
                string shortForm = new string(Array.FindAll(want[i].TrimEnd('?').ToCharArray(), char.IsUpper)) + query;
                if (have[i] != longForm && have[i] != shortForm) return false;
            }
            return true;
        }

        void Execute(string command, byte[] block, Stream stream)
        {
            if (command.Length == 0) return;
            string[] parts = command.Split(new[] { ' ' }, 2);
            string head = parts[0];
            string arg = parts.Length > 1 ? parts[1].Trim() : "";
            string reply = null;
            int mem = Memory(arg);

            // *IDN? always returns one fixed identity here. *CLS only empties the error queue,
            // because this stub keeps no IEEE 488.2 status registers for it to clear as well.
            if (head == "*IDN?") reply = "NORRIRIX,STANDIN-80-27,SN000001,01.00.0000";
            else if (head == "*CLS") errors.Clear();
            else if (Is(head, "SYSTem:COMMunicate:RLSTate") || Is(head, "SYSTem:PASSword")) { }
            else if (Is(head, "SYSTem:ERRor?")) reply = errors.Count > 0 ? errors.Dequeue() : "0,\"No error\"";
            else if (SpecQuery(head, arg, ref reply)) { }
            else if (Is(head, "VOLTage")) volt = Number(arg, volt);
            else if (Is(head, "CURRent")) curr = Number(arg, curr);
            else if (Is(head, "OUTPut")) output = arg.ToUpperInvariant() == "ON" || arg == "1";
            else if (Is(head, "MEASure:VOLTage?")) reply = Format(output ? Math.Min(volt, curr * LoadOhm) : 0);
            else if (Is(head, "MEASure:CURRent?")) reply = Format(output ? Math.Min(volt, curr * LoadOhm) / LoadOhm : 0);
            else if (Is(head, "MEASure:POWer?")) reply = Format(output ? Math.Pow(Math.Min(volt, curr * LoadOhm), 2) / LoadOhm : 0);
            else if (Is(head, "MEMory:STATe?") && mem > 0) reply = ((csv[mem] != null ? 1 : 0) + (tst[mem] != null ? 2 : 0)).ToString();
            else if (Is(head, "MEMory:DELete:ALL")) { Array.Clear(csv, 0, csv.Length); Array.Clear(tst, 0, tst.Length); }
            else if (Is(head, "MEMory:DELete") && mem > 0) csv[mem] = tst[mem] = null;
            else if (Is(head, "MEMory:DATA:CSV?") && mem > 0) { SendBlock(stream, csv[mem]); return; }
            else if (Is(head, "MEMory:DATA:TST?") && mem > 0) { SendBlock(stream, tst[mem]); return; }
            else if (Is(head, "MEMory:DATA:CSV") && mem > 0 && block != null) csv[mem] = block;
            else if (Is(head, "MEMory:DATA:TST") && mem > 0 && block != null) tst[mem] = block;
            else if (Is(head, "PROGram:STATe?")) reply = program + ",\"" + name + "\"";
            else if (Is(head, "PROGram:NAME") && mem > 0) name = mem.ToString();
            else if (Is(head, "PROGram:STATe") && arg.ToUpperInvariant() == "RUN") StartProgram();
            else if (Is(head, "PROGram:STATe") && arg.ToUpperInvariant() == "STOP") program = sequence = "STOP";
            else if (Is(head, "PROGram:SEQuence?")) reply = sequence;
            else if (Is(head, "PROGram:SEQuence") && arg.ToUpperInvariant() == "RUN" && sequence == "WAIT") sequence = "RUN";
            else if (Is(head, "PROGram:SEQuence") && arg.ToUpperInvariant() == "STOP") sequence = "STOP";
            else Error("-113,\"Undefined header\"");

            if (reply != null)
            {
                byte[] bytes = Encoding.ASCII.GetBytes(reply + "\n");
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        // "VOLT? MIN" and the like: the model's limits; without MIN or MAX, the setting.
        bool SpecQuery(string head, string arg, ref string reply)
        {
            foreach (KeyValuePair<string, double[]> item in Spec)
            {
                if (!Is(head, item.Key.Replace("VOLT", "VOLTage").Replace("CURR", "CURRent").Replace("PROT", "PROTection")
                                      .Replace("SLEW", "SLEWrate").Replace("RIS", "RISing").Replace("FALL", "FALLing") + "?")) continue;
                string which = arg.ToUpperInvariant();
                if (which == "MIN" || which == "MINIMUM") reply = Format(item.Value[0]);
                else if (which == "MAX" || which == "MAXIMUM") reply = Format(item.Value[1]);
                else if (item.Key == "VOLT") reply = Format(volt);
                else if (item.Key == "CURR") reply = Format(curr);
                else { Error("-109,\"Missing parameter\""); return true; }
                return true;
            }
            return false;
        }

        void StartProgram()
        {
            int mem = int.Parse(name);
            if (csv[mem] == null || tst[mem] == null)
            {
                Error("-221,\"Settings conflict\"");
                return;
            }
            program = "RUN";
            sequence = "WAIT";
        }

        static void SendBlock(Stream stream, byte[] data)
        {
            data = data ?? new byte[0];
            string length = data.Length.ToString();
            byte[] head = Encoding.ASCII.GetBytes("#" + length.Length + length);
            stream.Write(head, 0, head.Length);
            stream.Write(data, 0, data.Length);
            stream.WriteByte((byte)'\n');
        }

        // The memory number of an argument such as "3" or "3",#...; 0 when it is none of 1..10.
        static int Memory(string arg)
        {
            string[] quoted = arg.Split('"');
            int mem;
            return quoted.Length > 1 && int.TryParse(quoted[1], out mem) && 1 <= mem && mem <= 10 ? mem : 0;
        }

        double Number(string arg, double old)
        {
            double value;
            if (double.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out value)) return value;
            Error("-224,\"Illegal parameter value\"");
            return old;
        }

        void Error(string text)
        {
            errors.Enqueue(text);
        }

        static string Format(double value)
        {
            return (value >= 0 ? "+" : "") + value.ToString("0.000", CultureInfo.InvariantCulture);
        }
    }
}
