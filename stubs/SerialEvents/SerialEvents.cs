// Stand-in for the DataReceived event that Windows' serial driver raises: Mono's SerialPort never
// raises it. This launcher polls SerialInterface.myPort on a worker thread, as Windows raises it,
// and, while it is open and has bytes to read, raises its DataReceived (SerialData.Chars) through
// SerialPort's internal OnDataReceived; then it runs the program's own entry point with the same
// arguments.
using System;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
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
            new Thread(() =>
            {
                while (true)
                    if (SerialInterface.myPort.IsOpen && SerialInterface.myPort.BytesToRead > 0)
                        RaiseDataReceived();
                    else
                        Thread.Sleep(5);
            }) { IsBackground = true }.Start();
            typeof(SerialInterface).Assembly.EntryPoint.Invoke(null, new object[] { args });
        }
    }
}
