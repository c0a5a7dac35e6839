/*
 * Tests Form1 by showing it, finding its controls by name, clicking them and checking which
 * controls are enabled and what the feedback label said. Each test gets a fresh form whose label
 * changes are recorded in order. Helpers wrap control lookup, clicks and the Ethernet connect
 * sequence. Dispose turns polling off and then disconnects after every test.
 * CaptureNativeStandardError points the process's file descriptor 2 at a temp file so native
 * output can be checked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace Project.Tests
{
    /// <summary>
    /// Drives the real Form1, shown as Program.Main shows it, against the stand-in unit in stubs/.
    /// The stand-in keeps one unit for the whole run, so each test leaves it disconnected with
    /// Wiegand polling off.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the form and feedback list are never
        /// shared between tests.
        /// </summary>
        private readonly Form1 form = new Form1();
        /// <summary>
        /// Every text the feedback label takes, in the order set; tests compare this sequence whole
        /// or after skipping its first entry.
        /// </summary>
        private readonly List<string> feedback = new List<string>();

        public Form1Tests()
        {
            form.Show();
            Label label = Find<Label>("feedback_label");
            // The handler reads label.Text when each change fires, so it stores the new text, not
            // the text at subscription time.
            label.TextChanged += (sender, e) => feedback.Add(label.Text);
        }

        public void Dispose()
        {
            // Disable is clicked before disconnect, while the unit may still be reachable; both
            // clicks run whatever state the test ended in.
            Click("butWiegandDisable");
            Click("DisconnectButton");
            form.Close();
        }

        private T Find<T>(string name) where T : Control
        {
            // Searches nested controls too; Single throws if the name matches none or several, and
            // the cast throws if the control is another type.
            return (T)form.Controls.Find(name, true).Single();
        }

        private void Click(string name)
        {
            Control control = Find<Control>(name);
            // RadioButton and Button each have their own PerformClick; any other control type
            // fails the Button cast.
            if (control is RadioButton)
                ((RadioButton)control).PerformClick();
            else
                ((Button)control).PerformClick();
        }

        private bool Enabled(string name)
        {
            return Find<Control>(name).Enabled;
        }

        private void ConnectEthernet()
        {
            // A full four-part loopback address; the malformed-address test uses a three-part one
            // to force an error.
            Find<TextBox>("Enter_IPADD").Text = "127.0.0.1";
            Click("ConnectButton");
        }

        [Fact]
        public void StartOpensWithEthernetChosenAndOnlyConnectOffered()
        {
            ComboBox baudRate = Find<ComboBox>("Enter_BaudRate");

            Assert.Equal("Application to set Wiegand Polling Mode", form.Text);
            Assert.True(Find<RadioButton>("radioIsTCPIP").Checked);
            Assert.True(Enabled("Enter_IPADD"));
            Assert.Equal("1", Find<TextBox>("Enter_SerialPort").Text);
            Assert.Equal("0", Find<TextBox>("Enter_NetID").Text);
            // Expected order is fastest first, with 57600 chosen by default.
            Assert.Equal(new[] { "460800", "115200", "57600", "38400", "19200", "9600" }, baudRate.Items.Cast<string>());
            Assert.Equal("57600", baudRate.Text);
            Assert.False(Enabled("Enter_SerialPort") || Enabled("Enter_NetID") || Enabled("Enter_BaudRate"));
            Assert.True(Enabled("ConnectButton"));
            Assert.False(Enabled("DisconnectButton") || Enabled("butWiegandEnable") || Enabled("butWiegandDisable"));
        }

        [Fact]
        public void ChoosingATransportUnlocksOnlyItsOwnInputs()
        {
            Click("radioIsUSB");
            Assert.True(Enabled("Enter_SerialPort") && Enabled("Enter_NetID") && Enabled("Enter_BaudRate"));
            Assert.False(Enabled("Enter_IPADD"));

            Click("radioIsTCPIP");
            Assert.True(Enabled("Enter_IPADD"));
            Assert.False(Enabled("Enter_SerialPort") || Enabled("Enter_NetID") || Enabled("Enter_BaudRate"));
        }

        [Fact]
        public void EthernetConnectReadsStatusAndPollingModeThenLocksInputs()
        {
            ConnectEthernet();

            // Skip(1) drops the first text set during the connect, which this test does not check.
            Assert.Equal(new[] { "Ethernet Port Open", "The unit is idle: 0", "Wiegand Polling mode not set" }, feedback.Skip(1));
            Assert.True(Enabled("butWiegandEnable") && Enabled("DisconnectButton"));
            Assert.False(Enabled("butWiegandDisable") || Enabled("ConnectButton") || Enabled("Enter_IPADD"));
        }

        [Fact]
        public void SerialConnectHandsTheChosenBaudRateToTheUnit()
        {
            Click("radioIsUSB");
            Find<ComboBox>("Enter_BaudRate").Text = "9600";

            // The chosen baud rate is checked in the unit's native error output, since the
            // feedback label does not report it.
            string unitLog = CaptureNativeStandardError(() => Click("ConnectButton"));

            Assert.Equal(new[] { "Serial Port Open", "The unit is idle: 0", "Wiegand Polling mode not set" }, feedback.Skip(1));
            Assert.Contains("baud rate 9600", unitLog);
            Assert.True(Enabled("butWiegandEnable") && Enabled("DisconnectButton"));
            Assert.False(Enabled("ConnectButton") || Enabled("Enter_SerialPort") || Enabled("Enter_NetID") || Enabled("Enter_BaudRate"));
        }

        [Fact]
        public void ConnectWithAMalformedAddressOrSerialEntryLeavesTheFormOffline()
        {
            Find<TextBox>("Enter_IPADD").Text = "127.0.0";
            Click("ConnectButton");
            // Only the prefix is fixed; the text after the hyphen is not checked.
            Assert.StartsWith("Error Opening port: -", feedback.Last());

            Click("radioIsUSB");
            Find<TextBox>("Enter_SerialPort").Text = "0";
            Click("ConnectButton");
            Assert.StartsWith("Error opening Serial Port: -", feedback.Last());

            Find<TextBox>("Enter_SerialPort").Text = "1";
            // An empty net ID cannot be read as a number, so the form reports that before reaching
            // the unit.
            Find<TextBox>("Enter_NetID").Text = "";
            Click("ConnectButton");
            Assert.Equal("Serial settings must be numbers", feedback.Last());

            Assert.True(Enabled("ConnectButton") && Enabled("Enter_SerialPort"));
            Assert.False(Enabled("DisconnectButton") || Enabled("butWiegandEnable"));
        }

        [Fact]
        public void EnableSetsWiegandPollingAndOffersDisable()
        {
            ConnectEthernet();
            // Cleared after connecting so only the messages from the enable click are compared.
            feedback.Clear();

            Click("butWiegandEnable");

            Assert.Equal(new[] { "Setting Polling mode", "Wiegand Polling mode set" }, feedback);
            Assert.True(Enabled("butWiegandDisable"));
            Assert.False(Enabled("butWiegandEnable"));
        }

        [Fact]
        public void DisableClearsWiegandPollingAndOffersEnable()
        {
            ConnectEthernet();
            Click("butWiegandEnable");
            feedback.Clear();

            Click("butWiegandDisable");

            // After disabling, the polling mode is read back again, giving the third message.
            Assert.Equal(new[] { "Disabling Polling mode", "Disabled Polling mode", "Wiegand Polling mode not set" }, feedback);
            Assert.True(Enabled("butWiegandEnable"));
            Assert.False(Enabled("butWiegandDisable"));
        }

        [Fact]
        public void DisconnectUnlocksTheChosenTransportAndLocksTheUnitButtons()
        {
            ConnectEthernet();

            Click("DisconnectButton");

            Assert.Equal("Reader has been disconnected", feedback.Last());
            Assert.True(Enabled("ConnectButton") && Enabled("Enter_IPADD"));
            Assert.False(Enabled("DisconnectButton") || Enabled("butWiegandEnable") || Enabled("butWiegandDisable") || Enabled("Enter_SerialPort"));
        }

        /// <summary>
        /// Native C library calls; the "libc" name resolves only where such a library exists, such
        /// as Linux.
        /// </summary>
        [DllImport("libc")]
        private static extern int dup(int fd);

        [DllImport("libc")]
        private static extern int dup2(int fd, int fd2);

        /// <summary>What the stand-in unit writes to standard error while the action runs.</summary>
        private static string CaptureNativeStandardError(Action action)
        {
            string path = Path.GetTempFileName();
            // Keeps a duplicate of the current standard error so it can be put back afterwards.
            int saved = dup(2);
            using (FileStream file = File.OpenWrite(path))
            {
                // Descriptor 2 now refers to the temp file, so native writes to standard error
                // land there while the action runs.
                dup2(file.SafeFileHandle.DangerousGetHandle().ToInt32(), 2);
                try
                {
                    action();
                }
                finally
                {
                    // Restored in finally so a throwing action does not leave standard error
                    // pointed at the file.
                    dup2(saved, 2);
                }
            }
            // Read only after the using block has closed the file stream; the file is then
            // deleted.
            string log = File.ReadAllText(path);
            File.Delete(path);
            return log;
        }
    }
}
