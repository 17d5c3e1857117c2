/*
 * Edits a TCPConvConfig in place through a modal dialog. The constructor fills the seven link
 * drop-downs with the PortIndex names. PutData keeps a reference to the given object and copies
 * its fields into controls. GetData copies the control values back onto that same reference and
 * returns it. PutData must therefore run before GetData, because GetData writes through the stored
 * reference. The RS232 and USB groups mirror each other field for field, and the Maximum limits
 * set in InitializeComponent bound the integer casts that GetData performs.
 */
namespace TCConfig
{
    /// <summary>
    /// Modal configuration dialog. PutData shows a configuration and GetData writes the edited
    /// values back into the same object, so the device header and Version stay as they were.
    /// </summary>
    public class FormSetup : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Holds the object handed to PutData and stays null until then. GetData assigns into it
        /// directly, so the caller's own object changes, not a copy.
        /// </summary>
        private Dallatix.TCPConvConfig Config;

        // The targets of the seven link sources, in PortIndex order.
        private System.Windows.Forms.ComboBox[] LinkTargets;

        public FormSetup()
        {
            InitializeComponent();

            // The array order has to match the positions in Ports.Links, because PutData and
            // GetData use the same index i for both. Swapping two entries here would move each
            // link onto the other source.
            LinkTargets = new System.Windows.Forms.ComboBox[] { cbLinkDEBUG, cbLinkSERVER0, cbLinkSERVER1, cbLinkCLIENT0, cbLinkCLIENT1, cbLinkV24, cbLinkUSB };
            foreach (System.Windows.Forms.ComboBox Target in LinkTargets)
            {
                // Enum.GetNames lists names by underlying value, so item 0 is the lowest
                // PortIndex. The casts between SelectedIndex and PortIndex in PutData and GetData
                // take item index and enum value as equal, which holds while the enum values run
                // 0, 1, 2 and so on without gaps.
                Target.Items.AddRange(System.Enum.GetNames(typeof(Dallatix.PortIndex)));
            }
        }

        public void PutData(Dallatix.TCPConvConfig Config)
        {
            // Only the reference is kept; the later lines copy values from it into the controls.
            this.Config = Config;

            tbName.Text = Config.Name.Name;
            cbDHCP.Checked = Config.IP.UseDHCP;
            // The control receives the address as a byte array from GetAddressBytes, and GetData
            // rebuilds an IPAddress from the array the control hands back.
            eipAddress.Address = Config.IP.Address.GetAddressBytes();
            eipNetmask.Address = Config.IP.Netmask.GetAddressBytes();
            eipGateway.Address = Config.IP.Gateway.GetAddressBytes();

            // Setting NumericUpDown.Value outside Minimum..Maximum throws
            // ArgumentOutOfRangeException. A configuration whose stored value exceeds a designer
            // limit therefore fails here before the dialog opens; for example, a Baudrate code of
            // 16 against a Maximum of 15.
            nudServerV24Port.Value = Config.Ports.ServerV24.Port;
            cbClientV24AutoConnect.Checked = Config.Ports.ClientV24.AutoConnect;
            cbClientV24UseConnectChar.Checked = Config.Ports.ClientV24.UseConnectChar;
            cbClientV24SendConnectChar.Checked = Config.Ports.ClientV24.SendConnectChar;
            cbClientV24UseDisconnectChar.Checked = Config.Ports.ClientV24.UseDisconnectChar;
            cbClientV24SendDisconnectChar.Checked = Config.Ports.ClientV24.SendDisconnectChar;
            nudClientV24ConnectChar.Value = Config.Ports.ClientV24.ConnectChar;
            nudClientV24DisconnectChar.Value = Config.Ports.ClientV24.DisconnectChar;
            nudClientV24DisconnectTimeout.Value = Config.Ports.ClientV24.DisconnectTimeout;
            nudClientV24KeepAliveTimeout.Value = Config.Ports.ClientV24.KeepAliveTimeout;
            eipClientV24RemoteIPAddress.Address = Config.Ports.ClientV24.RemoteIPAddress.GetAddressBytes();
            nudClientV24RemoteIPPort.Value = Config.Ports.ClientV24.RemoteIPPort;
            // These four fields are small codes, not literal rates or bit counts; their ranges are
            // capped at 15, 1, 3 and 1 in InitializeComponent.
            nudV24Baudrate.Value = Config.Ports.V24.Baudrate;
            nudV24Databits.Value = Config.Ports.V24.Databits;
            nudV24Parity.Value = Config.Ports.V24.Parity;
            nudV24Stopbits.Value = Config.Ports.V24.Stopbits;

            nudServerUSBPort.Value = Config.Ports.ServerUSB.Port;
            cbClientUSBAutoConnect.Checked = Config.Ports.ClientUSB.AutoConnect;
            cbClientUSBUseConnectChar.Checked = Config.Ports.ClientUSB.UseConnectChar;
            cbClientUSBSendConnectChar.Checked = Config.Ports.ClientUSB.SendConnectChar;
            cbClientUSBUseDisconnectChar.Checked = Config.Ports.ClientUSB.UseDisconnectChar;
            cbClientUSBSendDisconnectChar.Checked = Config.Ports.ClientUSB.SendDisconnectChar;
            nudClientUSBConnectChar.Value = Config.Ports.ClientUSB.ConnectChar;
            nudClientUSBDisconnectChar.Value = Config.Ports.ClientUSB.DisconnectChar;
            nudClientUSBDisconnectTimeout.Value = Config.Ports.ClientUSB.DisconnectTimeout;
            nudClientUSBKeepAliveTimeout.Value = Config.Ports.ClientUSB.KeepAliveTimeout;
            eipClientUSBRemoteIPAddress.Address = Config.Ports.ClientUSB.RemoteIPAddress.GetAddressBytes();
            nudClientUSBRemoteIPPort.Value = Config.Ports.ClientUSB.RemoteIPPort;
            nudUSBBaudrate.Value = Config.Ports.USB.V24.Baudrate;
            nudUSBDatabits.Value = Config.Ports.USB.V24.Databits;
            nudUSBParity.Value = Config.Ports.USB.V24.Parity;
            nudUSBStopbits.Value = Config.Ports.USB.V24.Stopbits;
            // Version 1 has no VID and PID on the wire.
            nudUSBVID.Value = Config.Ports.USB.VID;
            nudUSBPID.Value = Config.Ports.USB.PID;
            // Below version 2 the fields stay visible but locked. Their values are still loaded
            // above and written back by GetData, so they pass through unchanged.
            nudUSBVID.Enabled = Config.Version >= 2;
            nudUSBPID.Enabled = Config.Version >= 2;

            for (int i = 0; i < LinkTargets.Length; i++)
            {
                // ComboBox.SelectedIndex throws if the value is not below the item count, so each
                // stored link must be a defined PortIndex. Links must also hold at least seven
                // entries, one per source.
                LinkTargets[i].SelectedIndex = (int)Config.Ports.Links[i];
            }
        }

        /// <summary>
        /// A value that cannot be taken, such as an emptied IP field, throws.
        /// </summary>
        public Dallatix.TCPConvConfig GetData()
        {
            // Each assignment lands in the stored object as soon as it runs. If a later conversion
            // throws, the fields already assigned keep their new values.
            Config.Name.Name = tbName.Text;
            Config.IP.UseDHCP = cbDHCP.Checked;
            // The IPAddress byte-array constructor accepts four bytes for IPv4 or sixteen for
            // IPv6. It throws ArgumentException for other lengths and ArgumentNullException for
            // null.
            Config.IP.Address = new System.Net.IPAddress(eipAddress.Address);
            Config.IP.Netmask = new System.Net.IPAddress(eipNetmask.Address);
            Config.IP.Gateway = new System.Net.IPAddress(eipGateway.Address);

            // The explicit decimal-to-UInt16 cast would overflow above 65535. The control's
            // Maximum of 65535 keeps it in range, so 8080 shown becomes 8080 stored.
            Config.Ports.ServerV24.Port = (System.UInt16)nudServerV24Port.Value;
            Config.Ports.ClientV24.AutoConnect = cbClientV24AutoConnect.Checked;
            Config.Ports.ClientV24.UseConnectChar = cbClientV24UseConnectChar.Checked;
            Config.Ports.ClientV24.SendConnectChar = cbClientV24SendConnectChar.Checked;
            Config.Ports.ClientV24.UseDisconnectChar = cbClientV24UseDisconnectChar.Checked;
            Config.Ports.ClientV24.SendDisconnectChar = cbClientV24SendDisconnectChar.Checked;
            // The byte cast stays in range because both character controls cap at 255.
            Config.Ports.ClientV24.ConnectChar = (byte)nudClientV24ConnectChar.Value;
            Config.Ports.ClientV24.DisconnectChar = (byte)nudClientV24DisconnectChar.Value;
            Config.Ports.ClientV24.DisconnectTimeout = (System.UInt16)nudClientV24DisconnectTimeout.Value;
            Config.Ports.ClientV24.KeepAliveTimeout = (System.UInt16)nudClientV24KeepAliveTimeout.Value;
            Config.Ports.ClientV24.RemoteIPAddress = new System.Net.IPAddress(eipClientV24RemoteIPAddress.Address);
            Config.Ports.ClientV24.RemoteIPPort = (System.UInt16)nudClientV24RemoteIPPort.Value;
            // The codes are widened to int. Their controls cap them at 15, 1, 3 and 1, so the
            // stored values stay within those ranges.
            Config.Ports.V24.Baudrate = (int)nudV24Baudrate.Value;
            Config.Ports.V24.Databits = (int)nudV24Databits.Value;
            Config.Ports.V24.Parity = (int)nudV24Parity.Value;
            Config.Ports.V24.Stopbits = (int)nudV24Stopbits.Value;

            Config.Ports.ServerUSB.Port = (System.UInt16)nudServerUSBPort.Value;
            Config.Ports.ClientUSB.AutoConnect = cbClientUSBAutoConnect.Checked;
            Config.Ports.ClientUSB.UseConnectChar = cbClientUSBUseConnectChar.Checked;
            Config.Ports.ClientUSB.SendConnectChar = cbClientUSBSendConnectChar.Checked;
            Config.Ports.ClientUSB.UseDisconnectChar = cbClientUSBUseDisconnectChar.Checked;
            Config.Ports.ClientUSB.SendDisconnectChar = cbClientUSBSendDisconnectChar.Checked;
            Config.Ports.ClientUSB.ConnectChar = (byte)nudClientUSBConnectChar.Value;
            Config.Ports.ClientUSB.DisconnectChar = (byte)nudClientUSBDisconnectChar.Value;
            Config.Ports.ClientUSB.DisconnectTimeout = (System.UInt16)nudClientUSBDisconnectTimeout.Value;
            Config.Ports.ClientUSB.KeepAliveTimeout = (System.UInt16)nudClientUSBKeepAliveTimeout.Value;
            Config.Ports.ClientUSB.RemoteIPAddress = new System.Net.IPAddress(eipClientUSBRemoteIPAddress.Address);
            Config.Ports.ClientUSB.RemoteIPPort = (System.UInt16)nudClientUSBRemoteIPPort.Value;
            Config.Ports.USB.V24.Baudrate = (int)nudUSBBaudrate.Value;
            Config.Ports.USB.V24.Databits = (int)nudUSBDatabits.Value;
            Config.Ports.USB.V24.Parity = (int)nudUSBParity.Value;
            Config.Ports.USB.V24.Stopbits = (int)nudUSBStopbits.Value;
            // Written even when the control is disabled for version 1, which stores back the same
            // value PutData loaded.
            Config.Ports.USB.VID = (System.UInt16)nudUSBVID.Value;
            Config.Ports.USB.PID = (System.UInt16)nudUSBPID.Value;

            for (int i = 0; i < LinkTargets.Length; i++)
            {
                // Reverses the mapping used in PutData: the chosen item's index becomes the
                // PortIndex for source i. DropDownList style prevents typed entries, so the index
                // always refers to one of the enum names.
                Config.Ports.Links[i] = (Dallatix.PortIndex)LinkTargets[i].SelectedIndex;
            }
            // Returns the same instance passed to PutData, now updated; callers holding the
            // original reference already see the changes.
            return Config;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates a components container, so this stays null and
            // only the base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Form disposal also disposes the child controls added through Controls.Add.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbDevice = new System.Windows.Forms.GroupBox();
            this.lName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.cbDHCP = new System.Windows.Forms.CheckBox();
            this.lAddress = new System.Windows.Forms.Label();
            this.eipAddress = new TCConfig.EditIPAddress();
            this.lNetmask = new System.Windows.Forms.Label();
            this.eipNetmask = new TCConfig.EditIPAddress();
            this.lGateway = new System.Windows.Forms.Label();
            this.eipGateway = new TCConfig.EditIPAddress();
            this.gbLinks = new System.Windows.Forms.GroupBox();
            this.lLinkDEBUG = new System.Windows.Forms.Label();
            this.cbLinkDEBUG = new System.Windows.Forms.ComboBox();
            this.lLinkSERVER0 = new System.Windows.Forms.Label();
            this.cbLinkSERVER0 = new System.Windows.Forms.ComboBox();
            this.lLinkSERVER1 = new System.Windows.Forms.Label();
            this.cbLinkSERVER1 = new System.Windows.Forms.ComboBox();
            this.lLinkCLIENT0 = new System.Windows.Forms.Label();
            this.cbLinkCLIENT0 = new System.Windows.Forms.ComboBox();
            this.lLinkCLIENT1 = new System.Windows.Forms.Label();
            this.cbLinkCLIENT1 = new System.Windows.Forms.ComboBox();
            this.lLinkV24 = new System.Windows.Forms.Label();
            this.cbLinkV24 = new System.Windows.Forms.ComboBox();
            this.lLinkUSB = new System.Windows.Forms.Label();
            this.cbLinkUSB = new System.Windows.Forms.ComboBox();
            this.gbV24 = new System.Windows.Forms.GroupBox();
            this.lServerV24Port = new System.Windows.Forms.Label();
            this.nudServerV24Port = new System.Windows.Forms.NumericUpDown();
            this.lClientV24RemoteIPAddress = new System.Windows.Forms.Label();
            this.eipClientV24RemoteIPAddress = new TCConfig.EditIPAddress();
            this.lClientV24RemoteIPPort = new System.Windows.Forms.Label();
            this.nudClientV24RemoteIPPort = new System.Windows.Forms.NumericUpDown();
            this.lClientV24ConnectChar = new System.Windows.Forms.Label();
            this.nudClientV24ConnectChar = new System.Windows.Forms.NumericUpDown();
            this.lClientV24DisconnectChar = new System.Windows.Forms.Label();
            this.nudClientV24DisconnectChar = new System.Windows.Forms.NumericUpDown();
            this.lClientV24DisconnectTimeout = new System.Windows.Forms.Label();
            this.nudClientV24DisconnectTimeout = new System.Windows.Forms.NumericUpDown();
            this.lClientV24KeepAliveTimeout = new System.Windows.Forms.Label();
            this.nudClientV24KeepAliveTimeout = new System.Windows.Forms.NumericUpDown();
            this.cbClientV24AutoConnect = new System.Windows.Forms.CheckBox();
            this.cbClientV24UseConnectChar = new System.Windows.Forms.CheckBox();
            this.cbClientV24SendConnectChar = new System.Windows.Forms.CheckBox();
            this.cbClientV24UseDisconnectChar = new System.Windows.Forms.CheckBox();
            this.cbClientV24SendDisconnectChar = new System.Windows.Forms.CheckBox();
            this.lV24Baudrate = new System.Windows.Forms.Label();
            this.nudV24Baudrate = new System.Windows.Forms.NumericUpDown();
            this.lV24Databits = new System.Windows.Forms.Label();
            this.nudV24Databits = new System.Windows.Forms.NumericUpDown();
            this.lV24Parity = new System.Windows.Forms.Label();
            this.nudV24Parity = new System.Windows.Forms.NumericUpDown();
            this.lV24Stopbits = new System.Windows.Forms.Label();
            this.nudV24Stopbits = new System.Windows.Forms.NumericUpDown();
            this.gbUSB = new System.Windows.Forms.GroupBox();
            this.lServerUSBPort = new System.Windows.Forms.Label();
            this.nudServerUSBPort = new System.Windows.Forms.NumericUpDown();
            this.lClientUSBRemoteIPAddress = new System.Windows.Forms.Label();
            this.eipClientUSBRemoteIPAddress = new TCConfig.EditIPAddress();
            this.lClientUSBRemoteIPPort = new System.Windows.Forms.Label();
            this.nudClientUSBRemoteIPPort = new System.Windows.Forms.NumericUpDown();
            this.lClientUSBConnectChar = new System.Windows.Forms.Label();
            this.nudClientUSBConnectChar = new System.Windows.Forms.NumericUpDown();
            this.lClientUSBDisconnectChar = new System.Windows.Forms.Label();
            this.nudClientUSBDisconnectChar = new System.Windows.Forms.NumericUpDown();
            this.lClientUSBDisconnectTimeout = new System.Windows.Forms.Label();
            this.nudClientUSBDisconnectTimeout = new System.Windows.Forms.NumericUpDown();
            this.lClientUSBKeepAliveTimeout = new System.Windows.Forms.Label();
            this.nudClientUSBKeepAliveTimeout = new System.Windows.Forms.NumericUpDown();
            this.cbClientUSBAutoConnect = new System.Windows.Forms.CheckBox();
            this.cbClientUSBUseConnectChar = new System.Windows.Forms.CheckBox();
            this.cbClientUSBSendConnectChar = new System.Windows.Forms.CheckBox();
            this.cbClientUSBUseDisconnectChar = new System.Windows.Forms.CheckBox();
            this.cbClientUSBSendDisconnectChar = new System.Windows.Forms.CheckBox();
            this.lUSBBaudrate = new System.Windows.Forms.Label();
            this.nudUSBBaudrate = new System.Windows.Forms.NumericUpDown();
            this.lUSBDatabits = new System.Windows.Forms.Label();
            this.nudUSBDatabits = new System.Windows.Forms.NumericUpDown();
            this.lUSBParity = new System.Windows.Forms.Label();
            this.nudUSBParity = new System.Windows.Forms.NumericUpDown();
            this.lUSBStopbits = new System.Windows.Forms.Label();
            this.nudUSBStopbits = new System.Windows.Forms.NumericUpDown();
            this.lUSBVID = new System.Windows.Forms.Label();
            this.nudUSBVID = new System.Windows.Forms.NumericUpDown();
            this.lUSBPID = new System.Windows.Forms.Label();
            this.nudUSBPID = new System.Windows.Forms.NumericUpDown();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.gbDevice.SuspendLayout();
            this.gbLinks.SuspendLayout();
            this.gbV24.SuspendLayout();
            this.gbUSB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudServerV24Port)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudClientV24RemoteIPPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudClientV24ConnectChar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudClientV24DisconnectChar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudClientV24DisconnectTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudClientV24KeepAliveTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudV24Baudrate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudV24Databits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudV24Parity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudV24Stopbits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudServerUSBPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudClientUSBRemoteIPPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudClientUSBConnectChar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudClientUSBDisconnectChar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudClientUSBDisconnectTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudClientUSBKeepAliveTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUSBBaudrate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUSBDatabits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUSBParity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUSBStopbits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUSBVID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUSBPID)).BeginInit();
            this.SuspendLayout();
            // 
            // gbDevice
            // 
            this.gbDevice.Controls.Add(this.lName);
            this.gbDevice.Controls.Add(this.tbName);
            this.gbDevice.Controls.Add(this.cbDHCP);
            this.gbDevice.Controls.Add(this.lAddress);
            this.gbDevice.Controls.Add(this.eipAddress);
            this.gbDevice.Controls.Add(this.lNetmask);
            this.gbDevice.Controls.Add(this.eipNetmask);
            this.gbDevice.Controls.Add(this.lGateway);
            this.gbDevice.Controls.Add(this.eipGateway);
            this.gbDevice.Location = new System.Drawing.Point(12, 12);
            this.gbDevice.Name = "gbDevice";
            this.gbDevice.Size = new System.Drawing.Size(360, 150);
            this.gbDevice.TabIndex = 1;
            this.gbDevice.TabStop = false;
            this.gbDevice.Text = "Device";
            // 
            // lName
            // 
            this.lName.AutoSize = true;
            this.lName.Location = new System.Drawing.Point(6, 24);
            this.lName.Name = "lName";
            this.lName.TabIndex = 2;
            this.lName.Text = "Name:";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(130, 19);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(158, 20);
            this.tbName.TabIndex = 3;
            // 
            // cbDHCP
            // 
            this.cbDHCP.AutoSize = true;
            this.cbDHCP.Location = new System.Drawing.Point(130, 45);
            this.cbDHCP.Name = "cbDHCP";
            this.cbDHCP.TabIndex = 4;
            this.cbDHCP.Text = "Use DHCP";
            this.cbDHCP.UseVisualStyleBackColor = true;
            // 
            // lAddress
            // 
            this.lAddress.AutoSize = true;
            this.lAddress.Location = new System.Drawing.Point(6, 73);
            this.lAddress.Name = "lAddress";
            this.lAddress.TabIndex = 5;
            this.lAddress.Text = "IP Address:";
            // 
            // eipAddress
            // 
            this.eipAddress.Location = new System.Drawing.Point(130, 71);
            this.eipAddress.Name = "eipAddress";
            this.eipAddress.Size = new System.Drawing.Size(186, 20);
            this.eipAddress.TabIndex = 6;
            // 
            // lNetmask
            // 
            this.lNetmask.AutoSize = true;
            this.lNetmask.Location = new System.Drawing.Point(6, 99);
            this.lNetmask.Name = "lNetmask";
            this.lNetmask.TabIndex = 7;
            this.lNetmask.Text = "Netmask:";
            // 
            // eipNetmask
            // 
            this.eipNetmask.Location = new System.Drawing.Point(130, 97);
            this.eipNetmask.Name = "eipNetmask";
            this.eipNetmask.Size = new System.Drawing.Size(186, 20);
            this.eipNetmask.TabIndex = 8;
            // 
            // lGateway
            // 
            this.lGateway.AutoSize = true;
            this.lGateway.Location = new System.Drawing.Point(6, 125);
            this.lGateway.Name = "lGateway";
            this.lGateway.TabIndex = 9;
            this.lGateway.Text = "Gateway:";
            // 
            // eipGateway
            // 
            this.eipGateway.Location = new System.Drawing.Point(130, 123);
            this.eipGateway.Name = "eipGateway";
            this.eipGateway.Size = new System.Drawing.Size(186, 20);
            this.eipGateway.TabIndex = 10;
            // 
            // gbLinks
            // 
            this.gbLinks.Controls.Add(this.lLinkDEBUG);
            this.gbLinks.Controls.Add(this.cbLinkDEBUG);
            this.gbLinks.Controls.Add(this.lLinkSERVER0);
            this.gbLinks.Controls.Add(this.cbLinkSERVER0);
            this.gbLinks.Controls.Add(this.lLinkSERVER1);
            this.gbLinks.Controls.Add(this.cbLinkSERVER1);
            this.gbLinks.Controls.Add(this.lLinkCLIENT0);
            this.gbLinks.Controls.Add(this.cbLinkCLIENT0);
            this.gbLinks.Controls.Add(this.lLinkCLIENT1);
            this.gbLinks.Controls.Add(this.cbLinkCLIENT1);
            this.gbLinks.Controls.Add(this.lLinkV24);
            this.gbLinks.Controls.Add(this.cbLinkV24);
            this.gbLinks.Controls.Add(this.lLinkUSB);
            this.gbLinks.Controls.Add(this.cbLinkUSB);
            this.gbLinks.Location = new System.Drawing.Point(384, 12);
            this.gbLinks.Name = "gbLinks";
            this.gbLinks.Size = new System.Drawing.Size(360, 150);
            this.gbLinks.TabIndex = 11;
            this.gbLinks.TabStop = false;
            this.gbLinks.Text = "Links";
            // 
            // lLinkDEBUG
            // 
            this.lLinkDEBUG.AutoSize = true;
            this.lLinkDEBUG.Location = new System.Drawing.Point(6, 21);
            this.lLinkDEBUG.Name = "lLinkDEBUG";
            this.lLinkDEBUG.TabIndex = 12;
            this.lLinkDEBUG.Text = "DEBUG:";
            // 
            // cbLinkDEBUG
            // 
            this.cbLinkDEBUG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLinkDEBUG.Location = new System.Drawing.Point(70, 19);
            this.cbLinkDEBUG.Name = "cbLinkDEBUG";
            this.cbLinkDEBUG.Size = new System.Drawing.Size(90, 21);
            this.cbLinkDEBUG.TabIndex = 13;
            // 
            // lLinkSERVER0
            // 
            this.lLinkSERVER0.AutoSize = true;
            this.lLinkSERVER0.Location = new System.Drawing.Point(6, 47);
            this.lLinkSERVER0.Name = "lLinkSERVER0";
            this.lLinkSERVER0.TabIndex = 14;
            this.lLinkSERVER0.Text = "SERVER0:";
            // 
            // cbLinkSERVER0
            // 
            this.cbLinkSERVER0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLinkSERVER0.Location = new System.Drawing.Point(70, 45);
            this.cbLinkSERVER0.Name = "cbLinkSERVER0";
            this.cbLinkSERVER0.Size = new System.Drawing.Size(90, 21);
            this.cbLinkSERVER0.TabIndex = 15;
            // 
            // lLinkSERVER1
            // 
            this.lLinkSERVER1.AutoSize = true;
            this.lLinkSERVER1.Location = new System.Drawing.Point(6, 73);
            this.lLinkSERVER1.Name = "lLinkSERVER1";
            this.lLinkSERVER1.TabIndex = 16;
            this.lLinkSERVER1.Text = "SERVER1:";
            // 
            // cbLinkSERVER1
            // 
            this.cbLinkSERVER1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLinkSERVER1.Location = new System.Drawing.Point(70, 71);
            this.cbLinkSERVER1.Name = "cbLinkSERVER1";
            this.cbLinkSERVER1.Size = new System.Drawing.Size(90, 21);
            this.cbLinkSERVER1.TabIndex = 17;
            // 
            // lLinkCLIENT0
            // 
            this.lLinkCLIENT0.AutoSize = true;
            this.lLinkCLIENT0.Location = new System.Drawing.Point(6, 99);
            this.lLinkCLIENT0.Name = "lLinkCLIENT0";
            this.lLinkCLIENT0.TabIndex = 18;
            this.lLinkCLIENT0.Text = "CLIENT0:";
            // 
            // cbLinkCLIENT0
            // 
            this.cbLinkCLIENT0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLinkCLIENT0.Location = new System.Drawing.Point(70, 97);
            this.cbLinkCLIENT0.Name = "cbLinkCLIENT0";
            this.cbLinkCLIENT0.Size = new System.Drawing.Size(90, 21);
            this.cbLinkCLIENT0.TabIndex = 19;
            // 
            // lLinkCLIENT1
            // 
            this.lLinkCLIENT1.AutoSize = true;
            this.lLinkCLIENT1.Location = new System.Drawing.Point(186, 21);
            this.lLinkCLIENT1.Name = "lLinkCLIENT1";
            this.lLinkCLIENT1.TabIndex = 20;
            this.lLinkCLIENT1.Text = "CLIENT1:";
            // 
            // cbLinkCLIENT1
            // 
            this.cbLinkCLIENT1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLinkCLIENT1.Location = new System.Drawing.Point(250, 19);
            this.cbLinkCLIENT1.Name = "cbLinkCLIENT1";
            this.cbLinkCLIENT1.Size = new System.Drawing.Size(90, 21);
            this.cbLinkCLIENT1.TabIndex = 21;
            // 
            // lLinkV24
            // 
            this.lLinkV24.AutoSize = true;
            this.lLinkV24.Location = new System.Drawing.Point(186, 47);
            this.lLinkV24.Name = "lLinkV24";
            this.lLinkV24.TabIndex = 22;
            this.lLinkV24.Text = "V24:";
            // 
            // cbLinkV24
            // 
            this.cbLinkV24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLinkV24.Location = new System.Drawing.Point(250, 45);
            this.cbLinkV24.Name = "cbLinkV24";
            this.cbLinkV24.Size = new System.Drawing.Size(90, 21);
            this.cbLinkV24.TabIndex = 23;
            // 
            // lLinkUSB
            // 
            this.lLinkUSB.AutoSize = true;
            this.lLinkUSB.Location = new System.Drawing.Point(186, 73);
            this.lLinkUSB.Name = "lLinkUSB";
            this.lLinkUSB.TabIndex = 24;
            this.lLinkUSB.Text = "USB:";
            // 
            // cbLinkUSB
            // 
            this.cbLinkUSB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLinkUSB.Location = new System.Drawing.Point(250, 71);
            this.cbLinkUSB.Name = "cbLinkUSB";
            this.cbLinkUSB.Size = new System.Drawing.Size(90, 21);
            this.cbLinkUSB.TabIndex = 25;
            // 
            // gbV24
            // 
            this.gbV24.Controls.Add(this.lServerV24Port);
            this.gbV24.Controls.Add(this.nudServerV24Port);
            this.gbV24.Controls.Add(this.lClientV24RemoteIPAddress);
            this.gbV24.Controls.Add(this.eipClientV24RemoteIPAddress);
            this.gbV24.Controls.Add(this.lClientV24RemoteIPPort);
            this.gbV24.Controls.Add(this.nudClientV24RemoteIPPort);
            this.gbV24.Controls.Add(this.lClientV24ConnectChar);
            this.gbV24.Controls.Add(this.nudClientV24ConnectChar);
            this.gbV24.Controls.Add(this.lClientV24DisconnectChar);
            this.gbV24.Controls.Add(this.nudClientV24DisconnectChar);
            this.gbV24.Controls.Add(this.lClientV24DisconnectTimeout);
            this.gbV24.Controls.Add(this.nudClientV24DisconnectTimeout);
            this.gbV24.Controls.Add(this.lClientV24KeepAliveTimeout);
            this.gbV24.Controls.Add(this.nudClientV24KeepAliveTimeout);
            this.gbV24.Controls.Add(this.cbClientV24AutoConnect);
            this.gbV24.Controls.Add(this.cbClientV24UseConnectChar);
            this.gbV24.Controls.Add(this.cbClientV24SendConnectChar);
            this.gbV24.Controls.Add(this.cbClientV24UseDisconnectChar);
            this.gbV24.Controls.Add(this.cbClientV24SendDisconnectChar);
            this.gbV24.Controls.Add(this.lV24Baudrate);
            this.gbV24.Controls.Add(this.nudV24Baudrate);
            this.gbV24.Controls.Add(this.lV24Databits);
            this.gbV24.Controls.Add(this.nudV24Databits);
            this.gbV24.Controls.Add(this.lV24Parity);
            this.gbV24.Controls.Add(this.nudV24Parity);
            this.gbV24.Controls.Add(this.lV24Stopbits);
            this.gbV24.Controls.Add(this.nudV24Stopbits);
            this.gbV24.Location = new System.Drawing.Point(12, 168);
            this.gbV24.Name = "gbV24";
            this.gbV24.Size = new System.Drawing.Size(360, 364);
            this.gbV24.TabIndex = 26;
            this.gbV24.TabStop = false;
            this.gbV24.Text = "RS232";
            // 
            // lServerV24Port
            // 
            this.lServerV24Port.AutoSize = true;
            this.lServerV24Port.Location = new System.Drawing.Point(6, 21);
            this.lServerV24Port.Name = "lServerV24Port";
            this.lServerV24Port.TabIndex = 27;
            this.lServerV24Port.Text = "Server Port:";
            // 
            // nudServerV24Port
            // 
            this.nudServerV24Port.Location = new System.Drawing.Point(130, 19);
            this.nudServerV24Port.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudServerV24Port.Name = "nudServerV24Port";
            this.nudServerV24Port.Size = new System.Drawing.Size(70, 20);
            this.nudServerV24Port.TabIndex = 28;
            // 
            // lClientV24RemoteIPAddress
            // 
            this.lClientV24RemoteIPAddress.AutoSize = true;
            this.lClientV24RemoteIPAddress.Location = new System.Drawing.Point(6, 47);
            this.lClientV24RemoteIPAddress.Name = "lClientV24RemoteIPAddress";
            this.lClientV24RemoteIPAddress.TabIndex = 29;
            this.lClientV24RemoteIPAddress.Text = "Remote IP Address:";
            // 
            // eipClientV24RemoteIPAddress
            // 
            this.eipClientV24RemoteIPAddress.Location = new System.Drawing.Point(130, 45);
            this.eipClientV24RemoteIPAddress.Name = "eipClientV24RemoteIPAddress";
            this.eipClientV24RemoteIPAddress.Size = new System.Drawing.Size(186, 20);
            this.eipClientV24RemoteIPAddress.TabIndex = 30;
            // 
            // lClientV24RemoteIPPort
            // 
            this.lClientV24RemoteIPPort.AutoSize = true;
            this.lClientV24RemoteIPPort.Location = new System.Drawing.Point(6, 73);
            this.lClientV24RemoteIPPort.Name = "lClientV24RemoteIPPort";
            this.lClientV24RemoteIPPort.TabIndex = 31;
            this.lClientV24RemoteIPPort.Text = "Remote Port:";
            // 
            // nudClientV24RemoteIPPort
            // 
            this.nudClientV24RemoteIPPort.Location = new System.Drawing.Point(130, 71);
            this.nudClientV24RemoteIPPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudClientV24RemoteIPPort.Name = "nudClientV24RemoteIPPort";
            this.nudClientV24RemoteIPPort.Size = new System.Drawing.Size(70, 20);
            this.nudClientV24RemoteIPPort.TabIndex = 32;
            // 
            // lClientV24ConnectChar
            // 
            this.lClientV24ConnectChar.AutoSize = true;
            this.lClientV24ConnectChar.Location = new System.Drawing.Point(6, 99);
            this.lClientV24ConnectChar.Name = "lClientV24ConnectChar";
            this.lClientV24ConnectChar.TabIndex = 33;
            this.lClientV24ConnectChar.Text = "Connect Char:";
            // 
            // nudClientV24ConnectChar
            // 
            this.nudClientV24ConnectChar.Location = new System.Drawing.Point(130, 97);
            this.nudClientV24ConnectChar.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudClientV24ConnectChar.Name = "nudClientV24ConnectChar";
            this.nudClientV24ConnectChar.Size = new System.Drawing.Size(70, 20);
            this.nudClientV24ConnectChar.TabIndex = 34;
            // 
            // lClientV24DisconnectChar
            // 
            this.lClientV24DisconnectChar.AutoSize = true;
            this.lClientV24DisconnectChar.Location = new System.Drawing.Point(6, 125);
            this.lClientV24DisconnectChar.Name = "lClientV24DisconnectChar";
            this.lClientV24DisconnectChar.TabIndex = 35;
            this.lClientV24DisconnectChar.Text = "Disconnect Char:";
            // 
            // nudClientV24DisconnectChar
            // 
            this.nudClientV24DisconnectChar.Location = new System.Drawing.Point(130, 123);
            this.nudClientV24DisconnectChar.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudClientV24DisconnectChar.Name = "nudClientV24DisconnectChar";
            this.nudClientV24DisconnectChar.Size = new System.Drawing.Size(70, 20);
            this.nudClientV24DisconnectChar.TabIndex = 36;
            // 
            // lClientV24DisconnectTimeout
            // 
            this.lClientV24DisconnectTimeout.AutoSize = true;
            this.lClientV24DisconnectTimeout.Location = new System.Drawing.Point(6, 151);
            this.lClientV24DisconnectTimeout.Name = "lClientV24DisconnectTimeout";
            this.lClientV24DisconnectTimeout.TabIndex = 37;
            this.lClientV24DisconnectTimeout.Text = "Disconnect Timeout:";
            // 
            // nudClientV24DisconnectTimeout
            // 
            this.nudClientV24DisconnectTimeout.Location = new System.Drawing.Point(130, 149);
            this.nudClientV24DisconnectTimeout.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudClientV24DisconnectTimeout.Name = "nudClientV24DisconnectTimeout";
            this.nudClientV24DisconnectTimeout.Size = new System.Drawing.Size(70, 20);
            this.nudClientV24DisconnectTimeout.TabIndex = 38;
            // 
            // lClientV24KeepAliveTimeout
            // 
            this.lClientV24KeepAliveTimeout.AutoSize = true;
            this.lClientV24KeepAliveTimeout.Location = new System.Drawing.Point(6, 177);
            this.lClientV24KeepAliveTimeout.Name = "lClientV24KeepAliveTimeout";
            this.lClientV24KeepAliveTimeout.TabIndex = 39;
            this.lClientV24KeepAliveTimeout.Text = "Keep Alive Timeout:";
            // 
            // nudClientV24KeepAliveTimeout
            // 
            this.nudClientV24KeepAliveTimeout.Location = new System.Drawing.Point(130, 175);
            this.nudClientV24KeepAliveTimeout.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudClientV24KeepAliveTimeout.Name = "nudClientV24KeepAliveTimeout";
            this.nudClientV24KeepAliveTimeout.Size = new System.Drawing.Size(70, 20);
            this.nudClientV24KeepAliveTimeout.TabIndex = 40;
            // 
            // cbClientV24AutoConnect
            // 
            this.cbClientV24AutoConnect.AutoSize = true;
            this.cbClientV24AutoConnect.Location = new System.Drawing.Point(215, 71);
            this.cbClientV24AutoConnect.Name = "cbClientV24AutoConnect";
            this.cbClientV24AutoConnect.TabIndex = 41;
            this.cbClientV24AutoConnect.Text = "Auto Connect";
            this.cbClientV24AutoConnect.UseVisualStyleBackColor = true;
            // 
            // cbClientV24UseConnectChar
            // 
            this.cbClientV24UseConnectChar.AutoSize = true;
            this.cbClientV24UseConnectChar.Location = new System.Drawing.Point(215, 97);
            this.cbClientV24UseConnectChar.Name = "cbClientV24UseConnectChar";
            this.cbClientV24UseConnectChar.TabIndex = 42;
            this.cbClientV24UseConnectChar.Text = "Use Connect Char";
            this.cbClientV24UseConnectChar.UseVisualStyleBackColor = true;
            // 
            // cbClientV24SendConnectChar
            // 
            this.cbClientV24SendConnectChar.AutoSize = true;
            this.cbClientV24SendConnectChar.Location = new System.Drawing.Point(215, 123);
            this.cbClientV24SendConnectChar.Name = "cbClientV24SendConnectChar";
            this.cbClientV24SendConnectChar.TabIndex = 43;
            this.cbClientV24SendConnectChar.Text = "Send Connect Char";
            this.cbClientV24SendConnectChar.UseVisualStyleBackColor = true;
            // 
            // cbClientV24UseDisconnectChar
            // 
            this.cbClientV24UseDisconnectChar.AutoSize = true;
            this.cbClientV24UseDisconnectChar.Location = new System.Drawing.Point(215, 149);
            this.cbClientV24UseDisconnectChar.Name = "cbClientV24UseDisconnectChar";
            this.cbClientV24UseDisconnectChar.TabIndex = 44;
            this.cbClientV24UseDisconnectChar.Text = "Use Disconnect Char";
            this.cbClientV24UseDisconnectChar.UseVisualStyleBackColor = true;
            // 
            // cbClientV24SendDisconnectChar
            // 
            this.cbClientV24SendDisconnectChar.AutoSize = true;
            this.cbClientV24SendDisconnectChar.Location = new System.Drawing.Point(215, 175);
            this.cbClientV24SendDisconnectChar.Name = "cbClientV24SendDisconnectChar";
            this.cbClientV24SendDisconnectChar.TabIndex = 45;
            this.cbClientV24SendDisconnectChar.Text = "Send Disconnect Char";
            this.cbClientV24SendDisconnectChar.UseVisualStyleBackColor = true;
            // 
            // lV24Baudrate
            // 
            this.lV24Baudrate.AutoSize = true;
            this.lV24Baudrate.Location = new System.Drawing.Point(6, 203);
            this.lV24Baudrate.Name = "lV24Baudrate";
            this.lV24Baudrate.TabIndex = 46;
            this.lV24Baudrate.Text = "Baudrate Code:";
            // 
            // nudV24Baudrate
            // 
            this.nudV24Baudrate.Location = new System.Drawing.Point(130, 201);
            this.nudV24Baudrate.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nudV24Baudrate.Name = "nudV24Baudrate";
            this.nudV24Baudrate.Size = new System.Drawing.Size(70, 20);
            this.nudV24Baudrate.TabIndex = 47;
            // 
            // lV24Databits
            // 
            this.lV24Databits.AutoSize = true;
            this.lV24Databits.Location = new System.Drawing.Point(6, 229);
            this.lV24Databits.Name = "lV24Databits";
            this.lV24Databits.TabIndex = 48;
            this.lV24Databits.Text = "Databits Code:";
            // 
            // nudV24Databits
            // 
            this.nudV24Databits.Location = new System.Drawing.Point(130, 227);
            this.nudV24Databits.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudV24Databits.Name = "nudV24Databits";
            this.nudV24Databits.Size = new System.Drawing.Size(70, 20);
            this.nudV24Databits.TabIndex = 49;
            // 
            // lV24Parity
            // 
            this.lV24Parity.AutoSize = true;
            this.lV24Parity.Location = new System.Drawing.Point(6, 255);
            this.lV24Parity.Name = "lV24Parity";
            this.lV24Parity.TabIndex = 50;
            this.lV24Parity.Text = "Parity Code:";
            // 
            // nudV24Parity
            // 
            this.nudV24Parity.Location = new System.Drawing.Point(130, 253);
            this.nudV24Parity.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudV24Parity.Name = "nudV24Parity";
            this.nudV24Parity.Size = new System.Drawing.Size(70, 20);
            this.nudV24Parity.TabIndex = 51;
            // 
            // lV24Stopbits
            // 
            this.lV24Stopbits.AutoSize = true;
            this.lV24Stopbits.Location = new System.Drawing.Point(6, 281);
            this.lV24Stopbits.Name = "lV24Stopbits";
            this.lV24Stopbits.TabIndex = 52;
            this.lV24Stopbits.Text = "Stopbits Code:";
            // 
            // nudV24Stopbits
            // 
            this.nudV24Stopbits.Location = new System.Drawing.Point(130, 279);
            this.nudV24Stopbits.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudV24Stopbits.Name = "nudV24Stopbits";
            this.nudV24Stopbits.Size = new System.Drawing.Size(70, 20);
            this.nudV24Stopbits.TabIndex = 53;
            // 
            // gbUSB
            // 
            this.gbUSB.Controls.Add(this.lServerUSBPort);
            this.gbUSB.Controls.Add(this.nudServerUSBPort);
            this.gbUSB.Controls.Add(this.lClientUSBRemoteIPAddress);
            this.gbUSB.Controls.Add(this.eipClientUSBRemoteIPAddress);
            this.gbUSB.Controls.Add(this.lClientUSBRemoteIPPort);
            this.gbUSB.Controls.Add(this.nudClientUSBRemoteIPPort);
            this.gbUSB.Controls.Add(this.lClientUSBConnectChar);
            this.gbUSB.Controls.Add(this.nudClientUSBConnectChar);
            this.gbUSB.Controls.Add(this.lClientUSBDisconnectChar);
            this.gbUSB.Controls.Add(this.nudClientUSBDisconnectChar);
            this.gbUSB.Controls.Add(this.lClientUSBDisconnectTimeout);
            this.gbUSB.Controls.Add(this.nudClientUSBDisconnectTimeout);
            this.gbUSB.Controls.Add(this.lClientUSBKeepAliveTimeout);
            this.gbUSB.Controls.Add(this.nudClientUSBKeepAliveTimeout);
            this.gbUSB.Controls.Add(this.cbClientUSBAutoConnect);
            this.gbUSB.Controls.Add(this.cbClientUSBUseConnectChar);
            this.gbUSB.Controls.Add(this.cbClientUSBSendConnectChar);
            this.gbUSB.Controls.Add(this.cbClientUSBUseDisconnectChar);
            this.gbUSB.Controls.Add(this.cbClientUSBSendDisconnectChar);
            this.gbUSB.Controls.Add(this.lUSBBaudrate);
            this.gbUSB.Controls.Add(this.nudUSBBaudrate);
            this.gbUSB.Controls.Add(this.lUSBDatabits);
            this.gbUSB.Controls.Add(this.nudUSBDatabits);
            this.gbUSB.Controls.Add(this.lUSBParity);
            this.gbUSB.Controls.Add(this.nudUSBParity);
            this.gbUSB.Controls.Add(this.lUSBStopbits);
            this.gbUSB.Controls.Add(this.nudUSBStopbits);
            this.gbUSB.Controls.Add(this.lUSBVID);
            this.gbUSB.Controls.Add(this.nudUSBVID);
            this.gbUSB.Controls.Add(this.lUSBPID);
            this.gbUSB.Controls.Add(this.nudUSBPID);
            this.gbUSB.Location = new System.Drawing.Point(384, 168);
            this.gbUSB.Name = "gbUSB";
            this.gbUSB.Size = new System.Drawing.Size(360, 364);
            this.gbUSB.TabIndex = 54;
            this.gbUSB.TabStop = false;
            this.gbUSB.Text = "USB";
            // 
            // lServerUSBPort
            // 
            this.lServerUSBPort.AutoSize = true;
            this.lServerUSBPort.Location = new System.Drawing.Point(6, 21);
            this.lServerUSBPort.Name = "lServerUSBPort";
            this.lServerUSBPort.TabIndex = 55;
            this.lServerUSBPort.Text = "Server Port:";
            // 
            // nudServerUSBPort
            // 
            this.nudServerUSBPort.Location = new System.Drawing.Point(130, 19);
            this.nudServerUSBPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudServerUSBPort.Name = "nudServerUSBPort";
            this.nudServerUSBPort.Size = new System.Drawing.Size(70, 20);
            this.nudServerUSBPort.TabIndex = 56;
            // 
            // lClientUSBRemoteIPAddress
            // 
            this.lClientUSBRemoteIPAddress.AutoSize = true;
            this.lClientUSBRemoteIPAddress.Location = new System.Drawing.Point(6, 47);
            this.lClientUSBRemoteIPAddress.Name = "lClientUSBRemoteIPAddress";
            this.lClientUSBRemoteIPAddress.TabIndex = 57;
            this.lClientUSBRemoteIPAddress.Text = "Remote IP Address:";
            // 
            // eipClientUSBRemoteIPAddress
            // 
            this.eipClientUSBRemoteIPAddress.Location = new System.Drawing.Point(130, 45);
            this.eipClientUSBRemoteIPAddress.Name = "eipClientUSBRemoteIPAddress";
            this.eipClientUSBRemoteIPAddress.Size = new System.Drawing.Size(186, 20);
            this.eipClientUSBRemoteIPAddress.TabIndex = 58;
            // 
            // lClientUSBRemoteIPPort
            // 
            this.lClientUSBRemoteIPPort.AutoSize = true;
            this.lClientUSBRemoteIPPort.Location = new System.Drawing.Point(6, 73);
            this.lClientUSBRemoteIPPort.Name = "lClientUSBRemoteIPPort";
            this.lClientUSBRemoteIPPort.TabIndex = 59;
            this.lClientUSBRemoteIPPort.Text = "Remote Port:";
            // 
            // nudClientUSBRemoteIPPort
            // 
            this.nudClientUSBRemoteIPPort.Location = new System.Drawing.Point(130, 71);
            this.nudClientUSBRemoteIPPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudClientUSBRemoteIPPort.Name = "nudClientUSBRemoteIPPort";
            this.nudClientUSBRemoteIPPort.Size = new System.Drawing.Size(70, 20);
            this.nudClientUSBRemoteIPPort.TabIndex = 60;
            // 
            // lClientUSBConnectChar
            // 
            this.lClientUSBConnectChar.AutoSize = true;
            this.lClientUSBConnectChar.Location = new System.Drawing.Point(6, 99);
            this.lClientUSBConnectChar.Name = "lClientUSBConnectChar";
            this.lClientUSBConnectChar.TabIndex = 61;
            this.lClientUSBConnectChar.Text = "Connect Char:";
            // 
            // nudClientUSBConnectChar
            // 
            this.nudClientUSBConnectChar.Location = new System.Drawing.Point(130, 97);
            this.nudClientUSBConnectChar.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudClientUSBConnectChar.Name = "nudClientUSBConnectChar";
            this.nudClientUSBConnectChar.Size = new System.Drawing.Size(70, 20);
            this.nudClientUSBConnectChar.TabIndex = 62;
            // 
            // lClientUSBDisconnectChar
            // 
            this.lClientUSBDisconnectChar.AutoSize = true;
            this.lClientUSBDisconnectChar.Location = new System.Drawing.Point(6, 125);
            this.lClientUSBDisconnectChar.Name = "lClientUSBDisconnectChar";
            this.lClientUSBDisconnectChar.TabIndex = 63;
            this.lClientUSBDisconnectChar.Text = "Disconnect Char:";
            // 
            // nudClientUSBDisconnectChar
            // 
            this.nudClientUSBDisconnectChar.Location = new System.Drawing.Point(130, 123);
            this.nudClientUSBDisconnectChar.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudClientUSBDisconnectChar.Name = "nudClientUSBDisconnectChar";
            this.nudClientUSBDisconnectChar.Size = new System.Drawing.Size(70, 20);
            this.nudClientUSBDisconnectChar.TabIndex = 64;
            // 
            // lClientUSBDisconnectTimeout
            // 
            this.lClientUSBDisconnectTimeout.AutoSize = true;
            this.lClientUSBDisconnectTimeout.Location = new System.Drawing.Point(6, 151);
            this.lClientUSBDisconnectTimeout.Name = "lClientUSBDisconnectTimeout";
            this.lClientUSBDisconnectTimeout.TabIndex = 65;
            this.lClientUSBDisconnectTimeout.Text = "Disconnect Timeout:";
            // 
            // nudClientUSBDisconnectTimeout
            // 
            this.nudClientUSBDisconnectTimeout.Location = new System.Drawing.Point(130, 149);
            this.nudClientUSBDisconnectTimeout.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudClientUSBDisconnectTimeout.Name = "nudClientUSBDisconnectTimeout";
            this.nudClientUSBDisconnectTimeout.Size = new System.Drawing.Size(70, 20);
            this.nudClientUSBDisconnectTimeout.TabIndex = 66;
            // 
            // lClientUSBKeepAliveTimeout
            // 
            this.lClientUSBKeepAliveTimeout.AutoSize = true;
            this.lClientUSBKeepAliveTimeout.Location = new System.Drawing.Point(6, 177);
            this.lClientUSBKeepAliveTimeout.Name = "lClientUSBKeepAliveTimeout";
            this.lClientUSBKeepAliveTimeout.TabIndex = 67;
            this.lClientUSBKeepAliveTimeout.Text = "Keep Alive Timeout:";
            // 
            // nudClientUSBKeepAliveTimeout
            // 
            this.nudClientUSBKeepAliveTimeout.Location = new System.Drawing.Point(130, 175);
            this.nudClientUSBKeepAliveTimeout.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudClientUSBKeepAliveTimeout.Name = "nudClientUSBKeepAliveTimeout";
            this.nudClientUSBKeepAliveTimeout.Size = new System.Drawing.Size(70, 20);
            this.nudClientUSBKeepAliveTimeout.TabIndex = 68;
            // 
            // cbClientUSBAutoConnect
            // 
            this.cbClientUSBAutoConnect.AutoSize = true;
            this.cbClientUSBAutoConnect.Location = new System.Drawing.Point(215, 71);
            this.cbClientUSBAutoConnect.Name = "cbClientUSBAutoConnect";
            this.cbClientUSBAutoConnect.TabIndex = 69;
            this.cbClientUSBAutoConnect.Text = "Auto Connect";
            this.cbClientUSBAutoConnect.UseVisualStyleBackColor = true;
            // 
            // cbClientUSBUseConnectChar
            // 
            this.cbClientUSBUseConnectChar.AutoSize = true;
            this.cbClientUSBUseConnectChar.Location = new System.Drawing.Point(215, 97);
            this.cbClientUSBUseConnectChar.Name = "cbClientUSBUseConnectChar";
            this.cbClientUSBUseConnectChar.TabIndex = 70;
            this.cbClientUSBUseConnectChar.Text = "Use Connect Char";
            this.cbClientUSBUseConnectChar.UseVisualStyleBackColor = true;
            // 
            // cbClientUSBSendConnectChar
            // 
            this.cbClientUSBSendConnectChar.AutoSize = true;
            this.cbClientUSBSendConnectChar.Location = new System.Drawing.Point(215, 123);
            this.cbClientUSBSendConnectChar.Name = "cbClientUSBSendConnectChar";
            this.cbClientUSBSendConnectChar.TabIndex = 71;
            this.cbClientUSBSendConnectChar.Text = "Send Connect Char";
            this.cbClientUSBSendConnectChar.UseVisualStyleBackColor = true;
            // 
            // cbClientUSBUseDisconnectChar
            // 
            this.cbClientUSBUseDisconnectChar.AutoSize = true;
            this.cbClientUSBUseDisconnectChar.Location = new System.Drawing.Point(215, 149);
            this.cbClientUSBUseDisconnectChar.Name = "cbClientUSBUseDisconnectChar";
            this.cbClientUSBUseDisconnectChar.TabIndex = 72;
            this.cbClientUSBUseDisconnectChar.Text = "Use Disconnect Char";
            this.cbClientUSBUseDisconnectChar.UseVisualStyleBackColor = true;
            // 
            // cbClientUSBSendDisconnectChar
            // 
            this.cbClientUSBSendDisconnectChar.AutoSize = true;
            this.cbClientUSBSendDisconnectChar.Location = new System.Drawing.Point(215, 175);
            this.cbClientUSBSendDisconnectChar.Name = "cbClientUSBSendDisconnectChar";
            this.cbClientUSBSendDisconnectChar.TabIndex = 73;
            this.cbClientUSBSendDisconnectChar.Text = "Send Disconnect Char";
            this.cbClientUSBSendDisconnectChar.UseVisualStyleBackColor = true;
            // 
            // lUSBBaudrate
            // 
            this.lUSBBaudrate.AutoSize = true;
            this.lUSBBaudrate.Location = new System.Drawing.Point(6, 203);
            this.lUSBBaudrate.Name = "lUSBBaudrate";
            this.lUSBBaudrate.TabIndex = 74;
            this.lUSBBaudrate.Text = "Baudrate Code:";
            // 
            // nudUSBBaudrate
            // 
            this.nudUSBBaudrate.Location = new System.Drawing.Point(130, 201);
            this.nudUSBBaudrate.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nudUSBBaudrate.Name = "nudUSBBaudrate";
            this.nudUSBBaudrate.Size = new System.Drawing.Size(70, 20);
            this.nudUSBBaudrate.TabIndex = 75;
            // 
            // lUSBDatabits
            // 
            this.lUSBDatabits.AutoSize = true;
            this.lUSBDatabits.Location = new System.Drawing.Point(6, 229);
            this.lUSBDatabits.Name = "lUSBDatabits";
            this.lUSBDatabits.TabIndex = 76;
            this.lUSBDatabits.Text = "Databits Code:";
            // 
            // nudUSBDatabits
            // 
            this.nudUSBDatabits.Location = new System.Drawing.Point(130, 227);
            this.nudUSBDatabits.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudUSBDatabits.Name = "nudUSBDatabits";
            this.nudUSBDatabits.Size = new System.Drawing.Size(70, 20);
            this.nudUSBDatabits.TabIndex = 77;
            // 
            // lUSBParity
            // 
            this.lUSBParity.AutoSize = true;
            this.lUSBParity.Location = new System.Drawing.Point(6, 255);
            this.lUSBParity.Name = "lUSBParity";
            this.lUSBParity.TabIndex = 78;
            this.lUSBParity.Text = "Parity Code:";
            // 
            // nudUSBParity
            // 
            this.nudUSBParity.Location = new System.Drawing.Point(130, 253);
            this.nudUSBParity.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudUSBParity.Name = "nudUSBParity";
            this.nudUSBParity.Size = new System.Drawing.Size(70, 20);
            this.nudUSBParity.TabIndex = 79;
            // 
            // lUSBStopbits
            // 
            this.lUSBStopbits.AutoSize = true;
            this.lUSBStopbits.Location = new System.Drawing.Point(6, 281);
            this.lUSBStopbits.Name = "lUSBStopbits";
            this.lUSBStopbits.TabIndex = 80;
            this.lUSBStopbits.Text = "Stopbits Code:";
            // 
            // nudUSBStopbits
            // 
            this.nudUSBStopbits.Location = new System.Drawing.Point(130, 279);
            this.nudUSBStopbits.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudUSBStopbits.Name = "nudUSBStopbits";
            this.nudUSBStopbits.Size = new System.Drawing.Size(70, 20);
            this.nudUSBStopbits.TabIndex = 81;
            // 
            // lUSBVID
            // 
            this.lUSBVID.AutoSize = true;
            this.lUSBVID.Location = new System.Drawing.Point(6, 307);
            this.lUSBVID.Name = "lUSBVID";
            this.lUSBVID.TabIndex = 82;
            this.lUSBVID.Text = "VID:";
            // 
            // nudUSBVID
            // 
            this.nudUSBVID.Hexadecimal = true;
            this.nudUSBVID.Location = new System.Drawing.Point(130, 305);
            this.nudUSBVID.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudUSBVID.Name = "nudUSBVID";
            this.nudUSBVID.Size = new System.Drawing.Size(70, 20);
            this.nudUSBVID.TabIndex = 83;
            // 
            // lUSBPID
            // 
            this.lUSBPID.AutoSize = true;
            this.lUSBPID.Location = new System.Drawing.Point(6, 333);
            this.lUSBPID.Name = "lUSBPID";
            this.lUSBPID.TabIndex = 84;
            this.lUSBPID.Text = "PID:";
            // 
            // nudUSBPID
            // 
            this.nudUSBPID.Hexadecimal = true;
            this.nudUSBPID.Location = new System.Drawing.Point(130, 331);
            this.nudUSBPID.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudUSBPID.Name = "nudUSBPID";
            this.nudUSBPID.Size = new System.Drawing.Size(70, 20);
            this.nudUSBPID.TabIndex = 85;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(644, 544);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(100, 30);
            this.btCancel.TabIndex = 87;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(538, 544);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(100, 30);
            this.btOK.TabIndex = 86;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // FormSetup
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(756, 586);
            this.Controls.Add(this.gbDevice);
            this.Controls.Add(this.gbLinks);
            this.Controls.Add(this.gbV24);
            this.Controls.Add(this.gbUSB);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configuration";
            this.gbDevice.ResumeLayout(false);
            this.gbDevice.PerformLayout();
            this.gbLinks.ResumeLayout(false);
            this.gbLinks.PerformLayout();
            this.gbV24.ResumeLayout(false);
            this.gbV24.PerformLayout();
            this.gbUSB.ResumeLayout(false);
            this.gbUSB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudServerV24Port)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudClientV24RemoteIPPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudClientV24ConnectChar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudClientV24DisconnectChar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudClientV24DisconnectTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudClientV24KeepAliveTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudV24Baudrate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudV24Databits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudV24Parity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudV24Stopbits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudServerUSBPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudClientUSBRemoteIPPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudClientUSBConnectChar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudClientUSBDisconnectChar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudClientUSBDisconnectTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudClientUSBKeepAliveTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUSBBaudrate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUSBDatabits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUSBParity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUSBStopbits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUSBVID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUSBPID)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbDevice;
        private System.Windows.Forms.Label lName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.CheckBox cbDHCP;
        private System.Windows.Forms.Label lAddress;
        /// <summary>
        /// A project control; PutData and GetData move data through its Address property as a byte
        /// array.
        /// </summary>
        private TCConfig.EditIPAddress eipAddress;
        private System.Windows.Forms.Label lNetmask;
        private TCConfig.EditIPAddress eipNetmask;
        private System.Windows.Forms.Label lGateway;
        private TCConfig.EditIPAddress eipGateway;
        private System.Windows.Forms.GroupBox gbLinks;
        private System.Windows.Forms.Label lLinkDEBUG;
        private System.Windows.Forms.ComboBox cbLinkDEBUG;
        private System.Windows.Forms.Label lLinkSERVER0;
        private System.Windows.Forms.ComboBox cbLinkSERVER0;
        private System.Windows.Forms.Label lLinkSERVER1;
        private System.Windows.Forms.ComboBox cbLinkSERVER1;
        private System.Windows.Forms.Label lLinkCLIENT0;
        private System.Windows.Forms.ComboBox cbLinkCLIENT0;
        private System.Windows.Forms.Label lLinkCLIENT1;
        private System.Windows.Forms.ComboBox cbLinkCLIENT1;
        private System.Windows.Forms.Label lLinkV24;
        private System.Windows.Forms.ComboBox cbLinkV24;
        private System.Windows.Forms.Label lLinkUSB;
        private System.Windows.Forms.ComboBox cbLinkUSB;
        private System.Windows.Forms.GroupBox gbV24;
        private System.Windows.Forms.Label lServerV24Port;
        /// <summary>
        /// Maximum 65535 matches the UInt16 port field, so any value shown fits the cast in
        /// GetData.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudServerV24Port;
        private System.Windows.Forms.Label lClientV24RemoteIPAddress;
        private TCConfig.EditIPAddress eipClientV24RemoteIPAddress;
        private System.Windows.Forms.Label lClientV24RemoteIPPort;
        private System.Windows.Forms.NumericUpDown nudClientV24RemoteIPPort;
        private System.Windows.Forms.Label lClientV24ConnectChar;
        /// <summary>
        /// Maximum 255 keeps the character within the byte range used by the cast in GetData.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudClientV24ConnectChar;
        private System.Windows.Forms.Label lClientV24DisconnectChar;
        private System.Windows.Forms.NumericUpDown nudClientV24DisconnectChar;
        private System.Windows.Forms.Label lClientV24DisconnectTimeout;
        private System.Windows.Forms.NumericUpDown nudClientV24DisconnectTimeout;
        private System.Windows.Forms.Label lClientV24KeepAliveTimeout;
        private System.Windows.Forms.NumericUpDown nudClientV24KeepAliveTimeout;
        private System.Windows.Forms.CheckBox cbClientV24AutoConnect;
        private System.Windows.Forms.CheckBox cbClientV24UseConnectChar;
        private System.Windows.Forms.CheckBox cbClientV24SendConnectChar;
        private System.Windows.Forms.CheckBox cbClientV24UseDisconnectChar;
        private System.Windows.Forms.CheckBox cbClientV24SendDisconnectChar;
        private System.Windows.Forms.Label lV24Baudrate;
        /// <summary>
        /// Range 0 to 15; this holds a code, not a rate in bits per second.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudV24Baudrate;
        private System.Windows.Forms.Label lV24Databits;
        /// <summary>
        /// Range 0 to 1; databits and stopbits are one-bit codes, parity a code from 0 to 3.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudV24Databits;
        private System.Windows.Forms.Label lV24Parity;
        private System.Windows.Forms.NumericUpDown nudV24Parity;
        private System.Windows.Forms.Label lV24Stopbits;
        private System.Windows.Forms.NumericUpDown nudV24Stopbits;
        private System.Windows.Forms.GroupBox gbUSB;
        private System.Windows.Forms.Label lServerUSBPort;
        private System.Windows.Forms.NumericUpDown nudServerUSBPort;
        private System.Windows.Forms.Label lClientUSBRemoteIPAddress;
        private TCConfig.EditIPAddress eipClientUSBRemoteIPAddress;
        private System.Windows.Forms.Label lClientUSBRemoteIPPort;
        private System.Windows.Forms.NumericUpDown nudClientUSBRemoteIPPort;
        private System.Windows.Forms.Label lClientUSBConnectChar;
        private System.Windows.Forms.NumericUpDown nudClientUSBConnectChar;
        private System.Windows.Forms.Label lClientUSBDisconnectChar;
        private System.Windows.Forms.NumericUpDown nudClientUSBDisconnectChar;
        private System.Windows.Forms.Label lClientUSBDisconnectTimeout;
        private System.Windows.Forms.NumericUpDown nudClientUSBDisconnectTimeout;
        private System.Windows.Forms.Label lClientUSBKeepAliveTimeout;
        private System.Windows.Forms.NumericUpDown nudClientUSBKeepAliveTimeout;
        private System.Windows.Forms.CheckBox cbClientUSBAutoConnect;
        private System.Windows.Forms.CheckBox cbClientUSBUseConnectChar;
        private System.Windows.Forms.CheckBox cbClientUSBSendConnectChar;
        private System.Windows.Forms.CheckBox cbClientUSBUseDisconnectChar;
        private System.Windows.Forms.CheckBox cbClientUSBSendDisconnectChar;
        private System.Windows.Forms.Label lUSBBaudrate;
        private System.Windows.Forms.NumericUpDown nudUSBBaudrate;
        private System.Windows.Forms.Label lUSBDatabits;
        private System.Windows.Forms.NumericUpDown nudUSBDatabits;
        private System.Windows.Forms.Label lUSBParity;
        private System.Windows.Forms.NumericUpDown nudUSBParity;
        private System.Windows.Forms.Label lUSBStopbits;
        private System.Windows.Forms.NumericUpDown nudUSBStopbits;
        private System.Windows.Forms.Label lUSBVID;
        /// <summary>
        /// Hexadecimal is set, so the control shows and accepts hex digits while Value stays an
        /// ordinary number. For example, typing 1234 stores decimal 4660, which GetData casts to
        /// UInt16.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudUSBVID;
        private System.Windows.Forms.Label lUSBPID;
        private System.Windows.Forms.NumericUpDown nudUSBPID;
        private System.Windows.Forms.Button btCancel;
        /// <summary>
        /// OK is the AcceptButton and Cancel the CancelButton, so Enter and Escape close the dialog
        /// with DialogResult.OK or Cancel. Neither button reads the controls; GetData does that
        /// whenever it is called.
        /// </summary>
        private System.Windows.Forms.Button btOK;
    }
}
