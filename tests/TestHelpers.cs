using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The views share one display connection, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Magnetic_Rotary_Encoder_GUI.Tests
{
    /// <summary>
    /// A linked pty pair made by socat: the program opens Port, the test plays the board on Board.
    /// Mono needs the LD_PRELOAD shim to open a pty as a serial port.
    /// </summary>
    public sealed class PtyPair : IDisposable
    {
        private static int _i32_count;
        private readonly Process _x_socat;
        private readonly string _str_board;
        public readonly string Port;
        public readonly SerialPort Board;

        public PtyPair(string __str_port = null)
        {
            int n = Interlocked.Increment(ref _i32_count);
            Port = __str_port ?? "/tmp/mre-test-" + Process.GetCurrentProcess().Id + "-" + n;
            string str_board = _str_board = "/tmp/mre-board-" + Process.GetCurrentProcess().Id + "-" + n;
            _x_socat = Process.Start(new ProcessStartInfo("socat",
                "pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + str_board) { UseShellExecute = false });
            for (int i = 0; i < 100 && !(File.Exists(Port) && File.Exists(str_board)); i++)
                Thread.Sleep(20);
            Board = new SerialPort(str_board, 115200) { ReadTimeout = 2000 };
            Board.Open();
        }

        /// <summary>
        /// Reads exactly n bytes the program sent.
        /// </summary>
        public byte[] Read(int n)
        {
            byte[] au8 = new byte[n];
            for (int got = 0; got < n;)
                got += Board.Read(au8, got, n - got);
            return au8;
        }

        public void Dispose()
        {
            Board.Close();
            if (!_x_socat.HasExited) _x_socat.Kill();
            _x_socat.WaitForExit();
            // Killed, socat leaves its links behind
            File.Delete(Port);
            File.Delete(_str_board);
        }
    }

    public static class Priv
    {
        private const BindingFlags ALL = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, ALL);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, ALL).Invoke(o, args);
        }

        /// <summary>
        /// Raises a control's own mouse event, as the user's mouse would.
        /// </summary>
        public static void Mouse(Control c, string onEvent, MouseButtons b, int x, int y, int delta = 0)
        {
            typeof(Control).GetMethod(onEvent, ALL).Invoke(c, new object[] { new MouseEventArgs(b, 1, x, y, delta) });
        }

        /// <summary>
        /// Lets the window's own timers and invokes run until the condition holds.
        /// </summary>
        public static bool Until(Func<bool> cond, int ms = 3000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!cond() && sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return cond();
        }

        public static byte[] Wire(Frame f)
        {
            byte[] au8 = new byte[f._u8_DataLength + 4];
            au8[0] = (byte)f._e_Id;
            au8[1] = f._u8_DataLength;
            Array.Copy(f._au8_Data, 0, au8, 2, f._u8_DataLength);
            ushort crc = CRC16.u16Compute(au8, (byte)(f._u8_DataLength + 2));
            au8[au8.Length - 2] = (byte)crc;
            au8[au8.Length - 1] = (byte)(crc >> 8);
            return au8;
        }
    }
}
