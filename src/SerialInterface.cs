/*
 * Holds one static SerialPort that the whole program shares, and provides instance constructors
 * and methods that only write its settings. Every instance therefore configures the same port, and
 * the most recent call sets its speed, framing and name.
 */
namespace Footpressuremeasurement
{
    public class SerialInterface
    {
        static public System.IO.Ports.SerialPort myPort = new System.IO.Ports.SerialPort();

        public SerialInterface()
        {
            SetSerPort();
        }
        public SerialInterface(int BaudRate,int DataBits, System.IO.Ports.StopBits StopBits, System.IO.Ports.Parity Parity, string PortName)
        {
            SetSerPort(BaudRate, DataBits, StopBits, Parity, PortName);
        }

        public void SetSerPort()
        {
            // Uses 9600 baud, 8 data bits, no parity, one stop bit, on COM1.
            SetSerPort(9600, 8, System.IO.Ports.StopBits.One, System.IO.Ports.Parity.None, "COM1");
        }

        /// <summary>
        /// Only assigns settings and does not open the port.
        /// </summary>
        public void SetSerPort(int baudRate, int dataBits, System.IO.Ports.StopBits stopBits, System.IO.Ports.Parity parity, string portName)
        {
            myPort.BaudRate = baudRate;
            myPort.DataBits = dataBits;
            myPort.StopBits = stopBits;
            myPort.Parity = parity;
            myPort.PortName = portName;
        }

   
    }
}
