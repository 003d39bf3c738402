// Stand-in for the DataReceived event that Windows' serial driver raises: Mono's SerialPort never
// raises it. This launcher polls SerialInterface.myPort on the UI thread and, while it is open and
// has bytes to read, raises its DataReceived (SerialData.Chars) through SerialPort's internal
// OnDataReceived; then it runs the program's own entry point with the same arguments.
using System;
using System.IO.Ports;
using System.Reflection;
using System.Windows.Forms;
using Footpressuremeasurement;

namespace SerialEvents
{
    public static class Launcher
    {
        public static void RaiseDataReceived()
        {
            var args = (SerialDataReceivedEventArgs)Activator.CreateInstance(typeof(SerialDataReceivedEventArgs),
                BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { SerialData.Chars }, null);
            typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.Instance | BindingFlags.NonPublic, null,
                new[] { typeof(SerialDataReceivedEventArgs) }, null).Invoke(SerialInterface.myPort, new object[] { args });
        }

        [STAThread]
        static void Main(string[] args)
        {
            var poll = new Timer { Interval = 5 };
            poll.Tick += delegate
            {
                if (SerialInterface.myPort.IsOpen && SerialInterface.myPort.BytesToRead > 0)
                    RaiseDataReceived();
            };
            poll.Start();
            typeof(SerialInterface).Assembly.EntryPoint.Invoke(null, new object[] { args });
        }
    }
}
