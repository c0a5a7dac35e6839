/*
 * Starts the WinForms message loop on an STA thread with Form1 as its main window. DeviceCommands
 * declares the reader library's entry points and keeps one unit handle plus serial and Ethernet
 * flags. The connection settings must be set before one of the two open methods fills the handle.
 * The status and polling-mode calls then use that handle, and DisconnectReader closes it.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Project
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }


    /// <summary>
    /// Returns the library's integer codes unchanged, except for CheckPollingModeStatus, so Form1
    /// does its own interpretation of success and failure.
    /// </summary>
    class DeviceCommands
    {

        /// <summary>
        /// All entry points use StdCall and ANSI strings. The host goes out as a null-terminated
        /// single-byte string, and err is passed by reference so the library can report the open
        /// result.
        /// </summary>
        [DllImport("VSeries.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "BII_Open_TCPIP_Unit_MT")]

        public static extern IntPtr BII_Open_TCPIP_Unit_MT([MarshalAs(UnmanagedType.LPStr)] string host, ushort port, int connTimeout, ref int err);

        [DllImport("VSeries.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "BII_Status_MT")]
        public static extern Int32 BII_Status_MT(IntPtr pUnitHandle);

        [DllImport("VSeries.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "BII_Open_COM_Unit_MT")]
        public static extern IntPtr BII_Open_COM_Unit_MT(int commport, int net_id, ref int error);

        [DllImport("VSeries.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "BII_Set_Baud_Rate_MT")]
        public static extern Int32 BII_Set_Baud_Rate_MT(IntPtr pUnitHandle, Int32 baud_rate);

        [DllImport("VSeries.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "BII_Close_Unit_MT")]
        public static extern Int32 BII_Close_Unit_MT(IntPtr pUnitHandle);

        [DllImport("VSeries.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "BII_Get_Polling_Mode_MT")]
        public static extern Int32 BII_Get_Polling_Mode_MT(IntPtr pUnitHandle, ref uint wiegandInput, ref uint keypadInput, ref uint reserved1, ref uint reserved2);

        [DllImport("VSeries.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "BII_Set_Polling_Mode_MT")]
        public static extern Int32 BII_Set_Polling_Mode_MT(IntPtr pUnitHandle, uint wiegandInput, uint keypadInput, uint reserved1, uint reserved2, Int32 async);


        /// <summary>
        /// Each open call replaces it, and the close call does not reset it. The flags, not this
        /// value, tell the form whether a unit is open.
        /// </summary>
        private IntPtr pUnitHandle = IntPtr.Zero;
        /// <summary>
        /// Set only by the open methods and cleared together with IsEthernet when the close call
        /// returns 1.
        /// </summary>
        private bool IsSerial;
        private bool IsEthernet;
        /// <summary>
        /// These settings are only stored here; the open methods read them, so they must be set
        /// before either open is called.
        /// </summary>
        private int SerialPort;
        private int NetID;
        private int BaudRate;
        private string IPAddress;

        public DeviceCommands()
        {
            // Setup the class variables and make the initial unit NOT Online.
            IsSerial = false;
            IsEthernet = false;
        }

        public bool EthernetCommunication
        {
            get { return IsEthernet; }
            set { IsEthernet = value; }
        }

        public bool SerialCommunication
        {
            get { return IsSerial; }
            set { IsSerial = value; }
        }

        public int DeviceSerialPort
        {
            get { return SerialPort; }
            set { SerialPort = value; }
        }

        public int DeviceNetID
        {
            set { NetID = value; }
        }

        public int DeviceBaudRate
        {
            set { BaudRate = value; }
        }

        public string DeviceIPAddress
        {
            set { IPAddress = value; }
        }


        /// <summary>
        /// Opens the unit at IPAddress on port 10001 with 1000 as the connTimeout argument. The
        /// returned error code decides IsEthernet, and IsSerial is not touched. For example, a
        /// result of -3 sets IsEthernet to false, and Form1 shows "Error Opening port: -3".
        /// </summary>
        public int EthernetConnection()
        {
            int iErrorCode = -1;


            pUnitHandle = BII_Open_TCPIP_Unit_MT(IPAddress, 10001, 1000, ref iErrorCode);


            if (iErrorCode <= -1)
            {
                IsEthernet = false;
            }
            else
            {
                IsEthernet = true;
            }

            return iErrorCode;

        }

        /// <summary>
        /// Opens the unit with SerialPort and NetID. Only after a non-negative code does it apply
        /// BaudRate and set IsSerial, so IsSerial depends on the open result alone.
        /// </summary>
        public int OpenSerialConnection()
        {
            // Setup Variable Handles for the communication object
            int iErrorCode = 0;

            pUnitHandle = BII_Open_COM_Unit_MT(SerialPort, NetID, ref iErrorCode);

            if (iErrorCode > -1)
            {
                BII_Set_Baud_Rate_MT(pUnitHandle, BaudRate);
                IsSerial = true;
            }
            else
            {
                IsSerial = false;
            }

            return iErrorCode;

        }

        /// <summary>
        /// Closes whatever handle is stored and clears both flags only on a return of 1, so a
        /// failed close leaves the form in its connected state.
        /// </summary>
        public int DisconnectReader()
        {
            int iErrorCode = BII_Close_Unit_MT(pUnitHandle);

            if (iErrorCode == 1)
            {
                IsSerial = false;
                IsEthernet = false;
            }

            return iErrorCode;
        }

        public int CheckReaderStatus()
        {
            return BII_Status_MT(pUnitHandle);

        }

        /// <summary>
        /// On a return of 1 it gives back the Wiegand input value, which Form1 reads as 0 for off
        /// and 1 for on. Any other return is passed through as the error code. The keypad and
        /// reserved outputs are read and then discarded.
        /// </summary>
        public int CheckPollingModeStatus()
        {
            uint iWiegandStatus = 0;
            uint iKeypadStatus = 0;
            uint reserved1 = 0;
            uint reserved2 = 0;
           
            int iErrorCode = BII_Get_Polling_Mode_MT(pUnitHandle, ref iWiegandStatus, ref iKeypadStatus, ref reserved1, ref reserved2);

            if (iErrorCode == 1)
            {
                return Convert.ToInt16(iWiegandStatus);
            }
            else
            {
                return iErrorCode;
            }


        }

        /// <summary>
        /// Sends the requested Wiegand and keypad values with both reserved values and the async
        /// argument set to 0, and returns the library's code, which Form1 treats as success only
        /// when it is 1.
        /// </summary>
        public int SetPollingModeStatus(uint WiegandStatus, uint KeyboardStatus)
        {
            uint reserved1 = 0;
            uint reserved2 = 0;

            return BII_Set_Polling_Mode_MT(pUnitHandle, WiegandStatus, KeyboardStatus, reserved1, reserved2, 0);
        }


    }


}
