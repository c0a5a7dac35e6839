namespace Project
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ConnectButton = new System.Windows.Forms.Button();
            DisconnectButton = new System.Windows.Forms.Button();
            Enter_IPADD = new System.Windows.Forms.TextBox();
            feedback_label = new System.Windows.Forms.Label();
            radioIsTCPIP = new System.Windows.Forms.RadioButton();
            groupBox1 = new System.Windows.Forms.GroupBox();
            label2 = new System.Windows.Forms.Label();
            Enter_BaudRate = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            Enter_NetID = new System.Windows.Forms.TextBox();
            Enter_SerialPort = new System.Windows.Forms.TextBox();
            radioIsUSB = new System.Windows.Forms.RadioButton();
            groupBox2 = new System.Windows.Forms.GroupBox();
            butWiegandDisable = new System.Windows.Forms.Button();
            butWiegandEnable = new System.Windows.Forms.Button();
            groupBox3 = new System.Windows.Forms.GroupBox();
            label3 = new System.Windows.Forms.Label();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // ConnectButton
            // 
            ConnectButton.Location = new System.Drawing.Point(271, 24);
            ConnectButton.Name = "ConnectButton";
            ConnectButton.Size = new System.Drawing.Size(75, 23);
            ConnectButton.TabIndex = 0;
            ConnectButton.Text = "Connect";
            ConnectButton.UseVisualStyleBackColor = true;
            ConnectButton.Click += ConnectButton_Click;
            // 
            // DisconnectButton
            // 
            DisconnectButton.Location = new System.Drawing.Point(271, 53);
            DisconnectButton.Name = "DisconnectButton";
            DisconnectButton.Size = new System.Drawing.Size(75, 23);
            DisconnectButton.TabIndex = 1;
            DisconnectButton.Text = "Disconnect";
            DisconnectButton.UseVisualStyleBackColor = true;
            DisconnectButton.Click += DisconnectButton_Click;
            // 
            // Enter_IPADD
            // 
            Enter_IPADD.Location = new System.Drawing.Point(122, 27);
            Enter_IPADD.Name = "Enter_IPADD";
            Enter_IPADD.Size = new System.Drawing.Size(121, 20);
            Enter_IPADD.TabIndex = 2;
            // 
            // feedback_label
            // 
            feedback_label.AutoSize = true;
            feedback_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            feedback_label.Location = new System.Drawing.Point(82, 276);
            feedback_label.MinimumSize = new System.Drawing.Size(260, 15);
            feedback_label.Name = "feedback_label";
            feedback_label.Size = new System.Drawing.Size(260, 16);
            feedback_label.TabIndex = 3;
            feedback_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radioIsTCPIP
            // 
            radioIsTCPIP.AutoSize = true;
            radioIsTCPIP.Location = new System.Drawing.Point(27, 28);
            radioIsTCPIP.Name = "radioIsTCPIP";
            radioIsTCPIP.Size = new System.Drawing.Size(78, 17);
            radioIsTCPIP.TabIndex = 5;
            radioIsTCPIP.TabStop = true;
            radioIsTCPIP.Text = "Ethernet IP";
            radioIsTCPIP.UseVisualStyleBackColor = true;
            radioIsTCPIP.CheckedChanged += radioIsTCPIP_CheckedChanged;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(Enter_BaudRate);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(Enter_NetID);
            groupBox1.Controls.Add(Enter_SerialPort);
            groupBox1.Controls.Add(radioIsUSB);
            groupBox1.Controls.Add(radioIsTCPIP);
            groupBox1.Controls.Add(DisconnectButton);
            groupBox1.Controls.Add(Enter_IPADD);
            groupBox1.Controls.Add(ConnectButton);
            groupBox1.Location = new System.Drawing.Point(13, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(379, 162);
            groupBox1.TabIndex = 6;
            groupBox1.TabStop = false;
            groupBox1.Text = "Device Connection";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(48, 110);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(58, 13);
            label2.TabIndex = 11;
            label2.Text = "Baud Rate";
            // 
            // Enter_BaudRate
            // 
            Enter_BaudRate.FormattingEnabled = true;
            Enter_BaudRate.Location = new System.Drawing.Point(122, 107);
            Enter_BaudRate.Name = "Enter_BaudRate";
            Enter_BaudRate.Size = new System.Drawing.Size(121, 21);
            Enter_BaudRate.TabIndex = 10;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(48, 84);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(52, 13);
            label1.TabIndex = 9;
            label1.Text = "DeviceID";
            // 
            // Enter_NetID
            // 
            Enter_NetID.Location = new System.Drawing.Point(122, 81);
            Enter_NetID.Name = "Enter_NetID";
            Enter_NetID.Size = new System.Drawing.Size(121, 20);
            Enter_NetID.TabIndex = 8;
            // 
            // Enter_SerialPort
            // 
            Enter_SerialPort.Location = new System.Drawing.Point(122, 54);
            Enter_SerialPort.Name = "Enter_SerialPort";
            Enter_SerialPort.Size = new System.Drawing.Size(121, 20);
            Enter_SerialPort.TabIndex = 7;
            // 
            // radioIsUSB
            // 
            radioIsUSB.AutoSize = true;
            radioIsUSB.Location = new System.Drawing.Point(27, 55);
            radioIsUSB.Name = "radioIsUSB";
            radioIsUSB.Size = new System.Drawing.Size(73, 17);
            radioIsUSB.TabIndex = 6;
            radioIsUSB.TabStop = true;
            radioIsUSB.Text = "Serial Port";
            radioIsUSB.UseVisualStyleBackColor = true;
            radioIsUSB.CheckedChanged += radioIsUSB_CheckedChanged;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(butWiegandDisable);
            groupBox2.Controls.Add(butWiegandEnable);
            groupBox2.Location = new System.Drawing.Point(13, 181);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(379, 68);
            groupBox2.TabIndex = 7;
            groupBox2.TabStop = false;
            groupBox2.Text = "Wiegand Polling Mode";
            // 
            // butWiegandDisable
            // 
            butWiegandDisable.Location = new System.Drawing.Point(200, 28);
            butWiegandDisable.Name = "butWiegandDisable";
            butWiegandDisable.Size = new System.Drawing.Size(75, 23);
            butWiegandDisable.TabIndex = 1;
            butWiegandDisable.Text = "Disable";
            butWiegandDisable.UseVisualStyleBackColor = true;
            butWiegandDisable.Click += butWiegandDisable_Click;
            // 
            // butWiegandEnable
            // 
            butWiegandEnable.Location = new System.Drawing.Point(103, 28);
            butWiegandEnable.Name = "butWiegandEnable";
            butWiegandEnable.Size = new System.Drawing.Size(75, 23);
            butWiegandEnable.TabIndex = 0;
            butWiegandEnable.Text = "Enable";
            butWiegandEnable.UseVisualStyleBackColor = true;
            butWiegandEnable.Click += butWiegandEnable_Click;
            // 
            // groupBox3
            // 
            groupBox3.Location = new System.Drawing.Point(13, 256);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(379, 51);
            groupBox3.TabIndex = 8;
            groupBox3.TabStop = false;
            groupBox3.Text = "Feedback";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(261, 314);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(140, 13);
            label3.TabIndex = 9;
            label3.Text = "written by J.Sample v1.0";
            // 
            // Form1
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(404, 327);
            Controls.Add(label3);
            Controls.Add(groupBox2);
            Controls.Add(feedback_label);
            Controls.Add(groupBox1);
            Controls.Add(groupBox3);
            Name = "Form1";
            Text = "Application to set Wiegand Polling Mode";
            Load += Form1_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button ConnectButton;
        private System.Windows.Forms.Button DisconnectButton;
        private System.Windows.Forms.TextBox Enter_IPADD;
        private System.Windows.Forms.Label feedback_label;
        private System.Windows.Forms.RadioButton radioIsTCPIP;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioIsUSB;
        private System.Windows.Forms.TextBox Enter_SerialPort;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox Enter_NetID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox Enter_BaudRate;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button butWiegandDisable;
        private System.Windows.Forms.Button butWiegandEnable;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label3;
    }
}
