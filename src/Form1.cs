/*
 * Lets the user open a reader over Ethernet or a serial port, then turn its Wiegand polling mode
 * on or off. Every handler shares the single curDevice instance, and its two connection flags
 * decide which controls are enabled. After a connection opens, the reader status is read, and the
 * polling mode is read only if the reader reports idle (0); that result enables one of the two
 * Wiegand buttons. Each Wiegand button writes the mode and then reads it back. All messages go
 * through DisplayFeedback, which holds the UI thread for a short time after each one.
 */
using System;
using System.Windows.Forms;


namespace Project
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Lives as long as the form and holds the unit handle and connection flags that every
        /// handler below reads.
        /// </summary>
        private DeviceCommands curDevice = new DeviceCommands();

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Static text to display on startup... For developer testing this saves time.
            Enter_IPADD.Text = "192.168.50.202";
            Enter_IPADD.Refresh();
            Enter_SerialPort.Text = "1";
            Enter_NetID.Text = "0";

            // Assume Ethernet Port connection
            radioIsTCPIP.Checked = true;
            // The designer sets neither radio as checked, so checking radioIsTCPIP above has
            // already raised its CheckedChanged handler.
            radioIsUSB.Checked = false;

            // Add the string items that can be selected under the Baudrate combobox
            Enter_BaudRate.Items.Add("460800");
            Enter_BaudRate.Items.Add("115200");
            Enter_BaudRate.Items.Add("57600");
            Enter_BaudRate.Items.Add("38400");
            Enter_BaudRate.Items.Add("19200");
            Enter_BaudRate.Items.Add("9600");
            // The combo box's default style also lets the user type a value, which is why
            // ConnectButton_Click parses the text rather than trusting the item list.
            Enter_BaudRate.Text = "57600";

            // Set form objects depending on if we are connected
            SetControlVisibility();
        }

        /// <summary>
        /// Picks serial or Ethernet from the radio state, opens the port through curDevice, and
        /// queries the reader only if one of the connection flags is now set.
        /// </summary>
        private void ConnectButton_Click(object sender, EventArgs e)
        {
            string strMsg;          // Feedback Message

            // Attempt communication with the unit in a serial manner...
            if (radioIsTCPIP.Checked == false)
            {
                strMsg = "Establishing Serial Connection";
                DisplayFeedback(strMsg, 100);

                // Load DeviceCommand Properties with current data; an empty or non-numeric entry
                // is reported and nothing is opened.
                int iSerialPort, iNetID, iBaudRate;
                // The checks short-circuit, so the first bad field ends the click. For example,
                // "COM1" as the port fails, the message is shown, and curDevice keeps whatever
                // values it held before.
                if (!Int32.TryParse(Enter_SerialPort.Text, out iSerialPort) || !Int32.TryParse(Enter_NetID.Text, out iNetID)
                    || !Int32.TryParse(Enter_BaudRate.Text, out iBaudRate))
                {
                    DisplayFeedback("Serial settings must be numbers", 100);
                    return;
                }
                curDevice.DeviceSerialPort = iSerialPort;
                curDevice.DeviceNetID = iNetID;
                curDevice.DeviceBaudRate = iBaudRate;

                // OpenSerialConnection sets SerialCommunication itself, and the flag test further
                // down relies on that.
                int iErrorCode = curDevice.OpenSerialConnection();
                if (iErrorCode <= -1)
                {
                    strMsg = String.Format("Error opening Serial Port: {0}", iErrorCode);
                    DisplayFeedback(strMsg, 100);
                }
                else
                {
                    DisplayFeedback("Serial Port Open", 100);
                }
            }
            else
            {
                // The text is passed on as typed, and the native open call reports any bad address
                // through its error code.
                curDevice.DeviceIPAddress = Enter_IPADD.Text;
                strMsg = "Establishing Ethernet Connection";
                DisplayFeedback(strMsg, 100);

                int iErrorCode = curDevice.EthernetConnection();
                if (iErrorCode <= -1)
                {
                    strMsg = String.Format("Error Opening port: {0}", iErrorCode);
                    DisplayFeedback(strMsg, 100);
                }
                else
                {
                    strMsg = "Ethernet Port Open";
                    // Held for 500 ms instead of the 100 ms used elsewhere.
                    DisplayFeedback(strMsg, 500);
                }
            }
            // Ethernet or Serial IO has opened a port... 
            if ((curDevice.EthernetCommunication) || (curDevice.SerialCommunication))
            {
                // Disables the inputs but leaves the Wiegand buttons alone; only
                // CheckPollingModeStatus turns them on.
                SetControlVisibility();

                // Devices and/or Communication Hardware have been found but they need to be checked
                // to determine if they are functional and operable.
                int status = curDevice.CheckReaderStatus();

                // Only idle (0) goes on to read the polling mode. Busy (1), flash cleanup (2) or
                // an error code leave the Wiegand buttons as they were last set.
                if (status == 0)
                {
                    strMsg = String.Format("The unit is idle: {0}", status);
                    DisplayFeedback(strMsg, 100);
                    CheckPollingModeStatus();
                }
                else if (status == 1)
                {
                    strMsg = String.Format("The unit is busy: {0}", status);
                    DisplayFeedback(strMsg, 100);
                }
                else if (status == 2)
                {
                    strMsg = String.Format("The unit is cleaning up flash: {0}", status);
                    DisplayFeedback(strMsg, 100);
                }
                else
                {
                    strMsg = String.Format("Error getting Status: {0}", status);
                    DisplayFeedback(strMsg, 100);
                }

            }


        }

        /// <summary>
        /// Calls the close routine only while a flag shows an open unit. Any result other than 1
        /// leaves the flags set, so the controls stay in their connected state.
        /// </summary>
        private void DisconnectButton_Click(object sender, EventArgs e)
        {
            string strMsg;  // Feedback Message

            if ((curDevice.SerialCommunication) || (curDevice.EthernetCommunication))
            {
                int iErrorCode = curDevice.DisconnectReader();

                if (iErrorCode == 1)
                {
                    strMsg = "Reader has been disconnected";
                    SetControlVisibility();
                }
                else
                {
                    strMsg = String.Format("Error disconnecting reader: {0}", iErrorCode);
                }
            }
            else
            {
                strMsg = "Unit is already offline";
            }

            DisplayFeedback(strMsg, 100);

        }

        /// <summary>
        /// Sets the enabled state of the controls from the connection flags and, when offline, from
        /// the selected radio button. The offline branch also disables both Wiegand buttons, so
        /// they need a fresh polling read after the next connect.
        /// </summary>
        private void SetControlVisibility()
        {
            // Configure requested buttons based on Online / Offline Device condition
            if ((curDevice.SerialCommunication) || (curDevice.EthernetCommunication))
            {
                ConnectButton.Enabled = false;
                Enter_IPADD.Enabled = false;

                Enter_SerialPort.Enabled = false;
                Enter_NetID.Enabled = false;
                Enter_BaudRate.Enabled = false;

                DisconnectButton.Enabled = true;
            }
            else
            {
                if (radioIsTCPIP.Checked)
                {
                    Enter_IPADD.Enabled = true;

                    Enter_SerialPort.Enabled = false;
                    Enter_NetID.Enabled = false;
                    Enter_BaudRate.Enabled = false;
                }
                else
                {
                    Enter_IPADD.Enabled = false;

                    Enter_SerialPort.Enabled = true;
                    Enter_NetID.Enabled = true;
                    Enter_BaudRate.Enabled = true;
                }
                ConnectButton.Enabled = true;
                DisconnectButton.Enabled = false;

                butWiegandEnable.Enabled = false;
                butWiegandDisable.Enabled = false;
            }

        }

        /// <summary>
        /// The handlers run on the UI thread, so the label would not repaint until they returned;
        /// Refresh paints it at once. Sleep then blocks for timer milliseconds so the text can be
        /// read before the next message replaces it.
        /// </summary>
        public void DisplayFeedback(string Feedback, int timer)
        {
            feedback_label.Text = Feedback;
            feedback_label.Refresh();
            System.Threading.Thread.Sleep(timer);
        }

        /// <summary>
        /// Does not read Checked, so it runs whenever this radio changes state, whether it was
        /// checked or unchecked. It also ignores whether a unit is connected.
        /// </summary>
        private void radioIsTCPIP_CheckedChanged(object sender, EventArgs e)
        {
            Enter_IPADD.Enabled = true;

            Enter_SerialPort.Enabled = false;
            Enter_NetID.Enabled = false;
            Enter_BaudRate.Enabled = false;
        }


        /// <summary>
        /// Like the Ethernet handler, it runs on both check and uncheck and does not look at the
        /// connection flags.
        /// </summary>
        private void radioIsUSB_CheckedChanged(object sender, EventArgs e)
        {
            Enter_IPADD.Enabled = false;
            Enter_SerialPort.Enabled = true;
            Enter_NetID.Enabled = true;
            Enter_BaudRate.Enabled = true;
        }

        /// <summary>
        /// Maps curDevice's result: 0 enables only Enable, 1 enables only Disable, and anything
        /// else leaves both buttons unchanged and shows the value as an error.
        /// </summary>
        private void CheckPollingModeStatus()
        {
            // Check the Reader Configuration Table
            string strMsg;  // feedback message
            int iStatus = curDevice.CheckPollingModeStatus();

            if (iStatus == 0)
            {
                butWiegandEnable.Enabled = true;
                butWiegandDisable.Enabled = false;

                strMsg = "Wiegand Polling mode not set";
            }
            else if (iStatus == 1)
            {
                butWiegandEnable.Enabled = false;
                butWiegandDisable.Enabled = true;
                strMsg = "Wiegand Polling mode set";
            }
            else
            {
                strMsg = String.Format("Error getting Polling Mode status: {0}", iStatus);
            }
            
            DisplayFeedback(strMsg, 100);            

        }

        private void butWiegandEnable_Click(object sender, EventArgs e)
        {
            // Set Wiegand Polling Mode

            uint iWiegandStatus = 1;
            // The keypad input is written as 0 together with the Wiegand value.
            uint iKeypadStatus = 0;

            string strMsg;
            strMsg = "Setting Polling mode";
            DisplayFeedback(strMsg, 100);
            int iStatus = curDevice.SetPollingModeStatus(iWiegandStatus, iKeypadStatus);
            if (iStatus == 1)
            {
                strMsg = "Wiegand Polling mode set";
            }
            else
            {
                strMsg = String.Format("Error setting Polling Mode: {0}", iStatus);
            }
            DisplayFeedback(strMsg, 100);
            // Reads the mode back so the buttons follow what the reader reports, not what was
            // requested.
            CheckPollingModeStatus();
        }

        /// <summary>
        /// Writes 0 for both Wiegand and keypad, then re-reads the mode just as the Enable button
        /// does.
        /// </summary>
        private void butWiegandDisable_Click(object sender, EventArgs e)
        {
            // Set Wiegand Polling Mode

            uint iWiegandStatus = 0;
            uint iKeypadStatus = 0;

            string strMsg;

            strMsg = "Disabling Polling mode";
            DisplayFeedback(strMsg, 100);
            int iStatus = curDevice.SetPollingModeStatus(iWiegandStatus, iKeypadStatus);
            if (iStatus == 1)
            {
                strMsg = "Disabled Polling mode";
            }
            else
            {
                strMsg = String.Format("Error setting Polling Mode: {0}", iStatus);
            }
            DisplayFeedback(strMsg, 100);
            CheckPollingModeStatus();
        }
    }
}
