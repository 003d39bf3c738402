using System;
using System.Windows.Forms;

namespace Footpressuremeasurement
{
    static class Program
    {
        /// <summary>
        /// The one argument, if given, is the serial port's name; without it the port is COM1.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 1)
                new SerialInterface(9600, 8, System.IO.Ports.StopBits.One, System.IO.Ports.Parity.None, args[0]);
            else
                new SerialInterface();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main_Form());
        }
    }
}
