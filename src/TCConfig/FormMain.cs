/*
 * Lists devices found by UDP broadcast and runs configuration, password, restart, firmware update
 * and connection tests on the one selected. StartSearch arms SearchTicks, Search sends GET_CONFIG
 * broadcasts from the constructor and from the tSearch timer, and tRX_Tick turns each reply into a
 * new row or refreshes the row whose MAC text in column 2 matches. Each row keeps the raw reply
 * bytes in its Tag, and EnableControls, the action handlers and the terminal starters parse those
 * bytes again instead of asking the device. All network traffic goes through the one shared Port,
 * and actions on a selected device catch their exceptions and write the messages to the on-screen
 * log.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
namespace TCConfig
{
	public class FormMain : System.Windows.Forms.Form
	{
		// Logger for info/error output on screen
		Dallatix.ListBoxLogger Log;

		// ethernet connection object
		Dallatix.UDPPort Port;

		// Messenger for broadcast telegram
		Dallatix.UDPMessenger BroadcastMessenger;

		// search ticks
		int SearchTicks;
		

		
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Log is created before EnableControls so a parse error caught there can be written. If
		/// building Port or the messenger throws, the message is logged and BroadcastMessenger
		/// stays null, which makes Search and tRX_Tick return at once.
		/// </summary>
		public FormMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Log = new Dallatix.ListBoxLogger(lbLog);
			EnableControls();

			try 
			{
				SearchTicks       = 0;
				Port              = new Dallatix.UDPPort();
				// Replies to these broadcasts are read back through this same messenger in
				// tRX_Tick.
				BroadcastMessenger= new Dallatix.UDPMessenger(Port,new Dallatix.MACAddress(Dallatix.UDPMessenger.BroadcastMAC));
				
				StartSearch();
			}
			catch (Exception ex) 
			{
				Log.WriteLine(ex.Message);
			}
		}


		/// <summary>
		/// Text is column 0, so the four adds put firmware, MAC, IP and name at indexes 1 to 4,
		/// matching the five column headers. FindItem and tRX_Tick rely on the MAC being at index
		/// 2.
		/// </summary>
		void UpdateItem(ListViewItem Item, Byte[] Data)
		{
			Item.SubItems.Clear();

			// Telegrams shorter than 13 bytes are not parsed; the item gets only the text "Invalid".
			if (Data.Length<13) 
			{
				Item.Text       = "Invalid";
				return;
			}
			
			Dallatix.BitStreamReader TelegramReader = new Dallatix.BitStreamReader(Data);
			Dallatix.DeviceInfo DevInfo             = new Dallatix.DeviceInfo(TelegramReader);

			String DeviceTypeName     = "Unknown";
			switch (DevInfo.DeviceType)
			{
			case Dallatix.DeviceInfo.DEVICETYPE_AVRNETIO : DeviceTypeName = "Testboard"; break;
			case Dallatix.DeviceInfo.DEVICETYPE_ITCHTS : DeviceTypeName = "ITC-Controller HTS"; break;
			case Dallatix.DeviceInfo.DEVICETYPE_TCPCONV : DeviceTypeName = "TCPConv"; break;
			case Dallatix.DeviceInfo.DEVICETYPE_TCPCONVBOOT : DeviceTypeName = "TCPConv (Bootloader)"; break;
			}
			Item.Text = DeviceTypeName;
			
			String Version = "Unknown";
			// The high byte prints as at least one hex digit and the low byte as two. For example,
			// 0x0104 gives 1 and 04, so "V1.04", and 0x1234 gives "V12.34". A value of 0 or one
			// above 0x9999 stays "Unknown".
			if ((DevInfo.Firmware>0) && (DevInfo.Firmware<=0x9999))	Version = "V"+(DevInfo.Firmware/0x100).ToString("X1")+"."+((DevInfo.Firmware % 0x100).ToString("X2"));
			Item.SubItems.Add(Version);

			Item.SubItems.Add(DevInfo.MACAddress.ToString());
			Item.SubItems.Add(DevInfo.IPAddress.ToString());
			
			if (DevInfo.DeviceType==Dallatix.DeviceInfo.DEVICETYPE_TCPCONV)
			{
				try
				{
					// DeviceInfo has already advanced the reader, so it must start again because
					// TCPConvConfig parses the whole telegram from its first bit. If that parse
					// fails, the row still gets a name column, so its column count stays the same
					// as for a good parse.
					TelegramReader.Rewind();
					Dallatix.TCPConvConfig     TCPConvConfig  = new Dallatix.TCPConvConfig(TelegramReader);
					Item.SubItems.Add(TCPConvConfig.Name.Name);
				}
				catch(Exception)
				{
					Item.SubItems.Add("N/A");
				}
			}
			else
			{
				Item.SubItems.Add("N/A");
			}

			// Other methods re-parse the raw bytes kept here, so this is the only copy of the
			// device data that the form holds.
			Item.Tag = Data;
		}


		/// <summary>
		/// Scans rows in order and returns the index of the first one whose MAC column equals MAC,
		/// or -1 if none matches.
		/// </summary>
		int FindItemIndex(String MAC)
		{
			for (int Loop=0;Loop<lvDevices.Items.Count;Loop+=1)
			{
				if (MAC == lvDevices.Items[Loop].SubItems[2].Text) return Loop;
			}
			return -1;
		}


		/// <summary>
		/// Returns the first matching row itself, or null, so repeated answers from the same device
		/// merge into one row.
		/// </summary>
		ListViewItem FindItem(String MAC)
		{
			for (int Loop=0;Loop<lvDevices.Items.Count;Loop+=1)
			{
				if (MAC == lvDevices.Items[Loop].SubItems[2].Text) return lvDevices.Items[Loop];
			}
			return null;
		}


		void DeleteItem(int Index)
		{
			lvDevices.Items.RemoveAt(Index);

		}


		/// <summary>
		/// Each tick empties the receive queue until RX returns null. Because a search sends up to
		/// six broadcasts, one device answers several times, and the MAC lookup keeps this from
		/// adding duplicate rows.
		/// </summary>
		private void tRX_Tick(object sender, System.EventArgs e)
		{
			// evaluate incomming telegrams

			if (BroadcastMessenger==null) return;

			Dallatix.Telegram Telegram;
			while (true) // Receive all incomming jobs
			{
				Telegram = BroadcastMessenger.RX();
				if (Telegram==null) return;

				switch (Telegram.RequestCode)
				{
				case Dallatix.Message.RequestCodes.RESTART : // firmware restart
					Log.WriteLine("Device is restarting.");
					break;

				case Dallatix.Message.RequestCodes.GET_CONFIG : // identify
				{
					// A scratch item is parsed first only to learn the MAC. If the device is
					// already listed, its existing row is parsed again in place and the scratch
					// item is dropped.
					ListViewItem Item = new ListViewItem();
					UpdateItem(Item,Telegram.Data);
					// An invalid answer has no MAC column to be found or listed by.
					if (Item.SubItems.Count<3) break;
					ListViewItem OldItem = FindItem(Item.SubItems[2].Text);
					if (OldItem==null)
					{
						lvDevices.Items.Add(Item);
					}
					else
					{
						UpdateItem(OldItem,Telegram.Data);
					}
					break;
				}
					
				case Dallatix.Message.RequestCodes.SET_CONFIG : // set configuration
					Log.WriteLine("Configuration has been written to device.");
					break;

				default :
					Log.WriteLine("Unexpected response from device.");
					break;
				}
			}
		}


		/// <summary>
		/// Buttons are enabled only when exactly one row is selected and its Tag parses as a
		/// TCPConv application or its bootloader. No selection, any other device type, or a parse
		/// exception (which is logged) all fall through to the block at the end that disables every
		/// action button.
		/// </summary>
		public void EnableControls()
		{
			try 
			{

				// test selection
				if (lvDevices.SelectedItems.Count==1)
				{
					Dallatix.BitStreamReader       TelegramReader = new Dallatix.BitStreamReader ((Byte[])lvDevices.SelectedItems[0].Tag);
					TelegramReader.Rewind();
					Dallatix.DeviceInfo DevInfo     = new Dallatix.DeviceInfo(TelegramReader);
					
					if (DevInfo.DeviceType==Dallatix.DeviceInfo.DEVICETYPE_TCPCONV)
					{
						TelegramReader.Rewind();
						Dallatix.TCPConvConfig TCPConvConfig  = new Dallatix.TCPConvConfig(TelegramReader);

						btSetup           .Enabled = true;
						btUpdateFirmware  .Enabled = true;
						// Name and password changes are offered only from firmware 0x0104, the
						// same threshold GetDeviceInfo and GetDeviceConfig use for logging in.
						if (TCPConvConfig.Device.Firmware>=0x0104) btChangePassword .Enabled = true;
						btRestart         .Enabled = true;

						// The Server test is offered when the V24 link entry is CLIENT0 and the
						// Client test when it is SERVER0. StartTerminalV24 checks the same
						// pairing, and the USB buttons do likewise with CLIENT1 and SERVER1.
						btV24Server  .Enabled =  TCPConvConfig.Ports.Links[(int)Dallatix.PortIndex.V24] == Dallatix.PortIndex.CLIENT0;
						btV24Client  .Enabled =  TCPConvConfig.Ports.Links[(int)Dallatix.PortIndex.V24] == Dallatix.PortIndex.SERVER0;
						btUSBServer  .Enabled =  TCPConvConfig.Ports.Links[(int)Dallatix.PortIndex.USB] == Dallatix.PortIndex.CLIENT1;
						btUSBClient  .Enabled =  TCPConvConfig.Ports.Links[(int)Dallatix.PortIndex.USB] == Dallatix.PortIndex.SERVER1;
						
						return;
					}

					if (DevInfo.DeviceType==Dallatix.DeviceInfo.DEVICETYPE_TCPCONVBOOT)
					{
						// A device in its bootloader can only take new firmware or be restarted.
						btSetup           .Enabled = false;
						btUpdateFirmware  .Enabled = true;
						btChangePassword  .Enabled = false;
						btRestart         .Enabled = true;

						btV24Client  .Enabled = false;
						btUSBClient  .Enabled = false;
						btV24Server  .Enabled = false;
						btUSBServer  .Enabled = false;

						return;
					}

				}
			}
			catch (Exception ex) 
			{
				Log.WriteLine(ex.Message);
			}

			btSetup           .Enabled = false;
			btUpdateFirmware  .Enabled = false;
			btChangePassword  .Enabled = false;
			btRestart         .Enabled = false;

			btV24Client.Enabled = false;
			btUSBClient.Enabled = false;
			btV24Server.Enabled = false;
			btUSBServer.Enabled = false;
		}

		// search routines

		void StartSearch()
		{
			SearchTicks = 6;// broadcast telegram will be send 6 times over the next seconds
			Search();
		}


		/// <summary>
		/// Each call sends one broadcast while SearchTicks is above zero. With tSearch firing every
		/// 2000 ms, StartSearch's 6 gives one immediate broadcast and five more over about 10
		/// seconds. After that, the timer ticks do nothing until StartSearch runs again.
		/// </summary>
		void Search()
		{
			if ((SearchTicks==0) || (BroadcastMessenger==null)) return;

			BroadcastMessenger.TX(new Dallatix.Telegram(Dallatix.Message.RequestCodes.GET_CONFIG));

			SearchTicks -= 1;
		}


		private void tSearch_Tick(object sender, System.EventArgs e)
		{
			// search for lost devices

			Search();
		}

		private void btSearch_Click(object sender, System.EventArgs e)
		{
			// Clearing first drops rows of devices that no longer answer. Clearing also removes
			// the selection, so EnableControls disables the action buttons.
			lvDevices.Items.Clear();
			EnableControls();

			StartSearch();
		}


		ListViewItem GetItem()
		{
			// The exception message ends up in the log through the caller's catch block.
			if (lvDevices.SelectedItems.Count!=1) throw new ApplicationException("No device selected.");

			return lvDevices.SelectedItems[0];
		}

		/// <summary>
		/// The Programmer is local to this method, and callers open their own connection
		/// afterwards. A cancelled login dialog throws, which aborts the whole action before
		/// anything is sent to the device.
		/// </summary>
		void Login(Dallatix.MACAddress MACAddress)
		{
			Dallatix.Programmer Programmer = new Dallatix.Programmer(new Dallatix.UDPConnector(Port,MACAddress));
			Programmer.Conn.Connect();
			if (!Programmer.TestLoggedOn())
			{
				FormLogin Login = new FormLogin();
				if (Login.ShowDialog()!=DialogResult.OK) throw new ApplicationException("Operation canceled.");
				Programmer.Login(MACAddress, Login.tbName.Text, Login.tbPassword.Text);
			}
		}
		
		/// <summary>
		/// Devices reporting firmware 0x0104 or later are logged in before the caller acts on them,
		/// and older devices are used without a login.
		/// </summary>
		Dallatix.DeviceInfo GetDeviceInfo(ListViewItem Item)
		{
			Dallatix.BitStreamReader TelegramReader = new Dallatix.BitStreamReader ((Byte[])Item.Tag);
            Dallatix.DeviceInfo DeviceInfo          = new Dallatix.DeviceInfo(TelegramReader);
			
			if (DeviceInfo.Firmware>=0x0104) Login(DeviceInfo.MACAddress);

			return DeviceInfo;
		}


		Dallatix.TCPConvConfig GetDeviceConfig(ListViewItem Item)
		{
			Dallatix.BitStreamReader TelegramReader = new Dallatix.BitStreamReader ((Byte[])Item.Tag);
			// A fresh reader starts at the first bit, so no Rewind is needed before TCPConvConfig
			// parses the telegram.
			Dallatix.TCPConvConfig   TCPConvConfig  = new Dallatix.TCPConvConfig(TelegramReader);

			if (TCPConvConfig.Device.Firmware>=0x0104) Login(TCPConvConfig.Device.MACAddress);

			return TCPConvConfig;
		}

		private void btSetup_Click(object sender, System.EventArgs e)
		{
			try 
			{
				ListViewItem           Item            = GetItem();
				Dallatix.TCPConvConfig   TCPConvConfig   = GetDeviceConfig(Item);

				// open setup dialog with the selected TCPConv configuration 
				FormSetup Setup = new FormSetup();
				// The dialog edits the configuration parsed from the Tag. Cancel returns before
				// any connection is made, leaving the device and the row unchanged.
				Setup.PutData(TCPConvConfig);
				if (Setup.ShowDialog()!=DialogResult.OK) return;
				TCPConvConfig          = Setup.GetData();

				// write the modified configuration to the TCPConv
				Dallatix.BitStreamWriter Writer         = new Dallatix.BitStreamWriter();
				// The configuration is serialized in the same layout as a GET_CONFIG reply, which
				// is what allows UpdateItem below to parse the written bytes.
				TCPConvConfig.Serialize(Writer);
				Byte[] Data     = Writer.GetData();
				
				Log.Write("Writing new configuration: ");
				Dallatix.Programmer Programmer = new Dallatix.Programmer(new Dallatix.UDPConnector(Port,TCPConvConfig.Device.MACAddress));
				Programmer.Conn.Connect();
				Programmer.SetConfig(Data);
				// The row and its Tag are rebuilt from the edited configuration once the device
				// has taken it.
				UpdateItem(Item, Data);
				Log.WriteLine("OK");

			}
			catch (Exception ex) 
			{
				Log.WriteLine(ex.Message);
			}
		}


		/// <summary>
		/// The click is routed through btSetup only while that button is enabled, so
		/// double-clicking any row other than a TCPConv application does nothing.
		/// </summary>
		private void lvDevices_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// double click invokes configuration

			if (btSetup.Enabled) btSetup_Click(sender,e);
		}


		private void btChangePassword_Click(object sender, System.EventArgs e)
		{
			try 
			{
				// GetDeviceInfo performs the login, so a cancelled login stops the change before
				// the password dialog opens.
				Dallatix.DeviceInfo      DeviceInfo     = GetDeviceInfo(GetItem());

				// open password dialog
				FormPassword Setup = new FormPassword();
				if (Setup.ShowDialog()!=DialogResult.OK) throw new ApplicationException("Operation canceled.");
				
				Log.Write("Writing new password: ");
				Dallatix.Programmer Programmer = new Dallatix.Programmer(new Dallatix.UDPConnector(Port,DeviceInfo.MACAddress));
				Programmer.Conn.Connect();
				Programmer.SetPassword(DeviceInfo.MACAddress, Setup.tbName.Text, Setup.tbPassword1.Text);
				Log.WriteLine("OK");

			}
			catch (Exception ex) 
			{
				Log.WriteLine(ex.Message);
			}
		}

		private void btRestart_Click(object sender, System.EventArgs e)
		{
			try 
			{
				ListViewItem           Item            = GetItem();
				Dallatix.DeviceInfo      DeviceInfo      = GetDeviceInfo(Item);
				
				// send restart telegram
				Dallatix.UDPMessenger Messenger = new Dallatix.UDPMessenger(Port,DeviceInfo.MACAddress);
				Messenger.TX(new Dallatix.Telegram(Dallatix.Message.RequestCodes.RESTART));
				
				// The row is removed and the search is restarted so the device is listed again
				// with fresh data after its reboot.
				lvDevices.Items.Remove(Item);

				StartSearch();
			}
			catch (Exception ex) 
			{
				Log.WriteLine(ex.Message);
			}
		}

		private void btUpdateFirmware_Click(object sender, System.EventArgs e)
		{
			try 
			{
				// get item
				ListViewItem           Item            = GetItem();
				Dallatix.DeviceInfo      DeviceInfo      = GetDeviceInfo(Item);

				// reload with boot
				OpenFileDialog OpenFileDialog = new OpenFileDialog();
				OpenFileDialog.DefaultExt  = "bix";
				OpenFileDialog.Filter      = "Firmware Images (*.bix)|*.bix|All Files (*.*)|*.*";
				if (OpenFileDialog.ShowDialog()!=DialogResult.OK) throw new ApplicationException("Operation aborted by user.");
				
				// read the image file
				Log.WriteLine("Programming image "+OpenFileDialog.FileName);
				// The image is loaded before the row is removed, so an unreadable file aborts the
				// update with the list unchanged.
				Dallatix.FlashImage FlashImage = new Dallatix.FlashImage(OpenFileDialog.FileName);
				
				lvDevices.Items.Remove(Item);

				Dallatix.UDPMessenger Messenger = new Dallatix.UDPMessenger(Port,DeviceInfo.MACAddress);
				Dallatix.Programmer Programmer = new Dallatix.Programmer(new Dallatix.UDPConnector(Port,DeviceInfo.MACAddress));
				

				// A running application must first be switched into its bootloader. A device
				// already listed as a bootloader skips this block and goes straight to writing.
				if (DeviceInfo.DeviceType==Dallatix.DeviceInfo.DEVICETYPE_TCPCONV)
				{
				
					// connect device
					Log.Write("Connecting device: ");
					Programmer.Conn.Connect();
					Log.WriteLine("OK");

					// test compatibility
					Log.Write("Checking compatibility: ");
					// This check runs before the EEPROM write and restart that follow, so an
					// incompatible image leaves the device running unchanged.
					if (Programmer.ReadEEPROM(120) != FlashImage.Compatibility) throw new ApplicationException("The selected image is not compatible to the device.");
					Log.WriteLine("OK");
	
					// switch to bootloader
					Log.Write("Starting boot loader: ");
					// EEPROM byte 127 is set to 0x00 here before the restart, and the end of this
					// handler sets it to 0xFF before the next restart.
					Programmer.WriteEEPROM(127,0x00);
					Programmer.Restart();
					Thread.Sleep(500);
		
					// wait for the boot loader
					bool Ready = false;
					// This makes up to 4 rounds, each sending one GET_CONFIG to the device and
					// then polling up to 200 times at 10 ms, or about 8 seconds in all. A reply
					// that reports the bootloader type replaces DeviceInfo, so the type check
					// below passes.
					for (int Loop=4;(Loop>0) && !Ready;Loop-=1) 
					{
						Messenger.TX(new Dallatix.Telegram(Dallatix.Message.RequestCodes.GET_CONFIG));
						for (int Tries=200;(Tries>0) && !Ready;Tries-=1) 
						{
							Thread.Sleep(10);
							Dallatix.Telegram Response = Messenger.RX(); 
							if ((Response!=null) && (Response.RequestCode==Dallatix.Message.RequestCodes.GET_CONFIG)) 
							{
								DeviceInfo = new Dallatix.DeviceInfo(new Dallatix.BitStreamReader(Response.Data));
								if (DeviceInfo.DeviceType==Dallatix.DeviceInfo.DEVICETYPE_TCPCONVBOOT) Ready = true;
							}
						}
					}
					if (!Ready) throw new ApplicationException("Failed");
					Log.WriteLine("OK");
				}

				// check device penality
				if (DeviceInfo.DeviceType!=Dallatix.DeviceInfo.DEVICETYPE_TCPCONVBOOT)
				{
					throw new ApplicationException("No valid device found for firmware update");
				}

				// write the firmware
				Dallatix.Tools.WriteFirmware(FlashImage,Log,Programmer);

				// switch from bootloader
				Log.WriteLine("Returning device to normal operation.");
				// The device's row was removed earlier, so it reappears only through the search
				// started next.
				Programmer.WriteEEPROM(127,0xFF);
				Programmer.Restart();
				Thread.Sleep(500);

				// find the new device
				StartSearch();
			}
			catch (Exception ex) 
			{
				Log.WriteLine(ex.Message);
			}
		}


		/// <summary>
		/// This is the handler for a hidden button. It switches a TCPConv into its bootloader
		/// without a login or compatibility check, then searches so the device reappears as a
		/// bootloader row.
		/// </summary>
		private void btTest_Click(object sender, System.EventArgs e)
		{
			try 
			{
				if (lvDevices.SelectedItems.Count!=1) throw new ApplicationException("No device selected.");
			
				ListViewItem           Item            = lvDevices.SelectedItems[0];
				Dallatix.BitStreamReader TelegramReader  = new Dallatix.BitStreamReader((Byte[])Item.Tag);
				Dallatix.DeviceInfo      DeviceInfo      = new Dallatix.DeviceInfo(TelegramReader);

				lvDevices.Items.Remove(Item);
				
				Dallatix.Programmer Programmer = new Dallatix.Programmer(new Dallatix.UDPConnector(Port,DeviceInfo.MACAddress));
				if (DeviceInfo.DeviceType==Dallatix.DeviceInfo.DEVICETYPE_TCPCONV)
				{
					Log.Write("Starting boot loader: ");
					Programmer.Conn.Connect();
					Programmer.WriteEEPROM(127,0x00);
					Programmer.Restart();
					Thread.Sleep(500);
					Log.WriteLine("OK");
				}
							 
				StartSearch();


			}
			catch (Exception ex) 
			{
				Log.WriteLine(ex.Message);
			}
		}


		private void lvDevices_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			EnableControls();
		}


		/// <summary>
		/// The Tag is parsed without a login. If the V24 link no longer matches the requested role,
		/// the method returns silently. The inner catch closes a partly built terminal and shows
		/// the error in a message box, while the outer catch logs selection and parse errors.
		/// </summary>
		void StartTerminalV24(bool AsServer, String Text)
		{
			try 
			{
				Dallatix.BitStreamReader TelegramReader  = new Dallatix.BitStreamReader((Byte[])GetItem().Tag);
				Dallatix.TCPConvConfig   TCPConvConfig   = new Dallatix.TCPConvConfig(TelegramReader);

				FormTerminal Terminal = null;
				try 
				{
					if (AsServer)
					{
						if (TCPConvConfig.Ports.Links[(int)Dallatix.PortIndex.V24] != Dallatix.PortIndex.CLIENT0) return;
						// The Server test receives only the port from the client settings and no
						// address. The Client test receives the server port together with the
						// device's own IP address.
						Terminal = new FormTerminal(TCPConvConfig.Ports.ClientV24.RemoteIPPort, null, Text);
					}
					else 
					{
						if (TCPConvConfig.Ports.Links[(int)Dallatix.PortIndex.V24] != Dallatix.PortIndex.SERVER0) return;
						Terminal = new FormTerminal(TCPConvConfig.Ports.ServerV24.Port, TCPConvConfig.Device.IPAddress, Text);
					}
					Terminal.Show();
				}
				catch (Exception ex) 
				{
					if (Terminal!=null) Terminal.Close();
					MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
			catch (Exception ex) 
			{
				Log.WriteLine(ex.Message);
			}
			
		}

		/// <summary>
		/// Works the same as StartTerminalV24, but reads the USB link entry, expects CLIENT1 or
		/// SERVER1, and uses the USB client and server settings.
		/// </summary>
		void StartTerminalUSB(bool AsServer, String Text)
		{
			try 
			{
				Dallatix.BitStreamReader TelegramReader  = new Dallatix.BitStreamReader((Byte[])GetItem().Tag);
				Dallatix.TCPConvConfig   TCPConvConfig   = new Dallatix.TCPConvConfig(TelegramReader);

				FormTerminal Terminal = null;
				try 
				{
					if (AsServer)
					{
						if (TCPConvConfig.Ports.Links[(int)Dallatix.PortIndex.USB] != Dallatix.PortIndex.CLIENT1) return;
						Terminal = new FormTerminal(TCPConvConfig.Ports.ClientUSB.RemoteIPPort, null, Text);
					}
					else 
					{
						if (TCPConvConfig.Ports.Links[(int)Dallatix.PortIndex.USB] != Dallatix.PortIndex.SERVER1) return;
						Terminal = new FormTerminal(TCPConvConfig.Ports.ServerUSB.Port, TCPConvConfig.Device.IPAddress, Text);
					}
					Terminal.Show();
				}
				catch (Exception ex) 
				{
					if (Terminal!=null) Terminal.Close();
					MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
			catch (Exception ex) 
			{
				Log.WriteLine(ex.Message);
			}
			
		}
		
		
		private void btV24Server_Click(object sender, System.EventArgs e)
		{
			StartTerminalV24(true,"RS232 Server");
		}

		private void btUSBServer_Click(object sender, System.EventArgs e)
		{
			StartTerminalUSB(true,"USB Server");
		}

		private void btV24Client_Click(object sender, System.EventArgs e)
		{
			StartTerminalV24(false,"RS232 Client");
		}

		private void btUSBClient_Click(object sender, System.EventArgs e)
		{
			StartTerminalUSB(false,"USB Client");
		}
		#region Windows Form Designer generated code
		
		private System.Windows.Forms.Button btSearch;
		private System.Windows.Forms.GroupBox gbDevices;
		private System.Windows.Forms.ListView lvDevices;
        private System.Windows.Forms.GroupBox gbLog;
        private System.Windows.Forms.ListBox lbLog;
		private System.Windows.Forms.GroupBox gbActivity;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.Button btSetup;
		private System.Windows.Forms.Button btRestart;
		/// <summary>
		/// This timer fires every 2000 ms and drives Search. tRX sets no interval, so it uses the
		/// Windows Forms default of 100 ms.
		/// </summary>
		private System.Windows.Forms.Timer tSearch;
		private System.Windows.Forms.GroupBox gbTestServer;
		private System.Windows.Forms.Button btUSBServer;
		private System.Windows.Forms.Button btV24Server;
		private System.Windows.Forms.Button btUSBClient;
		private System.Windows.Forms.Button btV24Client;
		private System.Windows.Forms.Button btUpdateFirmware;
		private System.Windows.Forms.Button btTest;
		private System.Windows.Forms.Timer tRX;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.Button btChangePassword;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					// Both timers were created with this container, so disposing it also disposes
					// them.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.btSearch = new System.Windows.Forms.Button();
            this.gbDevices = new System.Windows.Forms.GroupBox();
            this.lvDevices = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.gbLog = new System.Windows.Forms.GroupBox();
            this.lbLog = new System.Windows.Forms.ListBox();
            this.gbActivity = new System.Windows.Forms.GroupBox();
            this.btChangePassword = new System.Windows.Forms.Button();
            this.btUpdateFirmware = new System.Windows.Forms.Button();
            this.btRestart = new System.Windows.Forms.Button();
            this.btSetup = new System.Windows.Forms.Button();
            this.btTest = new System.Windows.Forms.Button();
            this.tSearch = new System.Windows.Forms.Timer(this.components);
            this.gbTestServer = new System.Windows.Forms.GroupBox();
            this.btUSBClient = new System.Windows.Forms.Button();
            this.btUSBServer = new System.Windows.Forms.Button();
            this.btV24Client = new System.Windows.Forms.Button();
            this.btV24Server = new System.Windows.Forms.Button();
            this.tRX = new System.Windows.Forms.Timer(this.components);
            this.gbDevices.SuspendLayout();
            this.gbLog.SuspendLayout();
            this.gbActivity.SuspendLayout();
            this.gbTestServer.SuspendLayout();
            this.SuspendLayout();
            // 
            // btSearch
            // 
            this.btSearch.Location = new System.Drawing.Point(6, 19);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(100, 40);
            this.btSearch.TabIndex = 0;
            this.btSearch.Text = "Search";
            this.btSearch.UseVisualStyleBackColor = true;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // gbDevices
            // 
            this.gbDevices.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDevices.Controls.Add(this.lvDevices);
            this.gbDevices.Location = new System.Drawing.Point(12, 12);
            this.gbDevices.Name = "gbDevices";
            this.gbDevices.Size = new System.Drawing.Size(526, 206);
            this.gbDevices.TabIndex = 4;
            this.gbDevices.TabStop = false;
            this.gbDevices.Text = "Devices";
            // 
            // lvDevices
            // 
            this.lvDevices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvDevices.BackgroundImageTiled = true;
            this.lvDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lvDevices.FullRowSelect = true;
            this.lvDevices.GridLines = true;
            this.lvDevices.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvDevices.HideSelection = false;
            this.lvDevices.Location = new System.Drawing.Point(6, 19);
            this.lvDevices.MultiSelect = false;
            this.lvDevices.Name = "lvDevices";
            this.lvDevices.Size = new System.Drawing.Size(514, 181);
            this.lvDevices.TabIndex = 0;
            this.lvDevices.UseCompatibleStateImageBehavior = false;
            this.lvDevices.View = System.Windows.Forms.View.Details;
            this.lvDevices.SelectedIndexChanged += new System.EventHandler(this.lvDevices_SelectedIndexChanged);
            this.lvDevices.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvDevices_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Device Type";
            this.columnHeader1.Width = 120;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Firmware";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "MAC Address";
            this.columnHeader3.Width = 110;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "IP Address";
            this.columnHeader4.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Name";
            this.columnHeader5.Width = 120;
            // 
            // gbLog
            // 
            this.gbLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbLog.Controls.Add(this.lbLog);
            this.gbLog.Location = new System.Drawing.Point(12, 224);
            this.gbLog.Name = "gbLog";
            this.gbLog.Size = new System.Drawing.Size(526, 198);
            this.gbLog.TabIndex = 5;
            this.gbLog.TabStop = false;
            this.gbLog.Text = "Protocol";
            // 
            // lbLog
            // 
            this.lbLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLog.FormattingEnabled = true;
            this.lbLog.HorizontalExtent = 10000;
            this.lbLog.HorizontalScrollbar = true;
            this.lbLog.IntegralHeight = false;
            this.lbLog.Location = new System.Drawing.Point(6, 19);
            this.lbLog.Name = "lbLog";
            this.lbLog.Size = new System.Drawing.Size(514, 172);
            this.lbLog.TabIndex = 2;
            // 
            // gbActivity
            // 
            this.gbActivity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbActivity.Controls.Add(this.btChangePassword);
            this.gbActivity.Controls.Add(this.btUpdateFirmware);
            this.gbActivity.Controls.Add(this.btRestart);
            this.gbActivity.Controls.Add(this.btSetup);
            this.gbActivity.Controls.Add(this.btSearch);
            this.gbActivity.Location = new System.Drawing.Point(544, 12);
            this.gbActivity.Name = "gbActivity";
            this.gbActivity.Size = new System.Drawing.Size(112, 251);
            this.gbActivity.TabIndex = 6;
            this.gbActivity.TabStop = false;
            this.gbActivity.Text = "Activity";
            // 
            // btChangePassword
            // 
            this.btChangePassword.Location = new System.Drawing.Point(6, 157);
            this.btChangePassword.Name = "btChangePassword";
            this.btChangePassword.Size = new System.Drawing.Size(100, 40);
            this.btChangePassword.TabIndex = 5;
            this.btChangePassword.Text = "Change Name/Password";
            this.btChangePassword.UseVisualStyleBackColor = true;
            this.btChangePassword.Click += new System.EventHandler(this.btChangePassword_Click);
            // 
            // btUpdateFirmware
            // 
            this.btUpdateFirmware.Location = new System.Drawing.Point(6, 111);
            this.btUpdateFirmware.Name = "btUpdateFirmware";
            this.btUpdateFirmware.Size = new System.Drawing.Size(100, 40);
            this.btUpdateFirmware.TabIndex = 4;
            this.btUpdateFirmware.Text = "Update Firmware";
            this.btUpdateFirmware.UseVisualStyleBackColor = true;
            this.btUpdateFirmware.Click += new System.EventHandler(this.btUpdateFirmware_Click);
            // 
            // btRestart
            // 
            this.btRestart.Location = new System.Drawing.Point(6, 203);
            this.btRestart.Name = "btRestart";
            this.btRestart.Size = new System.Drawing.Size(100, 40);
            this.btRestart.TabIndex = 3;
            this.btRestart.Text = "Restart";
            this.btRestart.UseVisualStyleBackColor = true;
            this.btRestart.Click += new System.EventHandler(this.btRestart_Click);
            // 
            // btSetup
            // 
            this.btSetup.Location = new System.Drawing.Point(6, 65);
            this.btSetup.Name = "btSetup";
            this.btSetup.Size = new System.Drawing.Size(100, 40);
            this.btSetup.TabIndex = 2;
            this.btSetup.Text = "Configuration";
            this.btSetup.UseVisualStyleBackColor = true;
            this.btSetup.Click += new System.EventHandler(this.btSetup_Click);
            // 
            // btTest
            // 
            this.btTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btTest.Location = new System.Drawing.Point(550, 387);
            this.btTest.Name = "btTest";
            this.btTest.Size = new System.Drawing.Size(100, 22);
            this.btTest.TabIndex = 5;
            this.btTest.Text = " Start Bootloader";
            this.btTest.UseVisualStyleBackColor = true;
            this.btTest.Visible = false;
            this.btTest.Click += new System.EventHandler(this.btTest_Click);
            // 
            // tSearch
            // 
            this.tSearch.Enabled = true;
            this.tSearch.Interval = 2000;
            this.tSearch.Tick += new System.EventHandler(this.tSearch_Tick);
            // 
            // gbTestServer
            // 
            this.gbTestServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbTestServer.Controls.Add(this.btUSBClient);
            this.gbTestServer.Controls.Add(this.btUSBServer);
            this.gbTestServer.Controls.Add(this.btV24Client);
            this.gbTestServer.Controls.Add(this.btV24Server);
            this.gbTestServer.Location = new System.Drawing.Point(544, 269);
            this.gbTestServer.Name = "gbTestServer";
            this.gbTestServer.Size = new System.Drawing.Size(112, 112);
            this.gbTestServer.TabIndex = 7;
            this.gbTestServer.TabStop = false;
            this.gbTestServer.Text = "Test Connection";
            // 
            // btUSBClient
            // 
            this.btUSBClient.Location = new System.Drawing.Point(57, 65);
            this.btUSBClient.Name = "btUSBClient";
            this.btUSBClient.Size = new System.Drawing.Size(49, 40);
            this.btUSBClient.TabIndex = 6;
            this.btUSBClient.Text = "USB Client";
            this.btUSBClient.UseVisualStyleBackColor = true;
            this.btUSBClient.Click += new System.EventHandler(this.btUSBClient_Click);
            // 
            // btUSBServer
            // 
            this.btUSBServer.Location = new System.Drawing.Point(57, 19);
            this.btUSBServer.Name = "btUSBServer";
            this.btUSBServer.Size = new System.Drawing.Size(49, 40);
            this.btUSBServer.TabIndex = 5;
            this.btUSBServer.Text = "USB Server";
            this.btUSBServer.UseVisualStyleBackColor = true;
            this.btUSBServer.Click += new System.EventHandler(this.btUSBServer_Click);
            // 
            // btV24Client
            // 
            this.btV24Client.Location = new System.Drawing.Point(6, 65);
            this.btV24Client.Name = "btV24Client";
            this.btV24Client.Size = new System.Drawing.Size(49, 40);
            this.btV24Client.TabIndex = 5;
            this.btV24Client.Text = "RS232 Client";
            this.btV24Client.UseVisualStyleBackColor = true;
            this.btV24Client.Click += new System.EventHandler(this.btV24Client_Click);
            // 
            // btV24Server
            // 
            this.btV24Server.Location = new System.Drawing.Point(6, 19);
            this.btV24Server.Name = "btV24Server";
            this.btV24Server.Size = new System.Drawing.Size(49, 40);
            this.btV24Server.TabIndex = 4;
            this.btV24Server.Text = "RS232 Server";
            this.btV24Server.UseVisualStyleBackColor = true;
            this.btV24Server.Click += new System.EventHandler(this.btV24Server_Click);
            // 
            // tRX
            // 
            this.tRX.Enabled = true;
            this.tRX.Tick += new System.EventHandler(this.tRX_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(668, 434);
            this.Controls.Add(this.btTest);
            this.Controls.Add(this.gbTestServer);
            this.Controls.Add(this.gbActivity);
            this.Controls.Add(this.gbLog);
            this.Controls.Add(this.gbDevices);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TCConfig V1.04 - Configuration Program for TCPConv ";
            this.gbDevices.ResumeLayout(false);
            this.gbLog.ResumeLayout(false);
            this.gbActivity.ResumeLayout(false);
            this.gbTestServer.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
