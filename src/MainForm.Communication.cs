/*
 * Sends test data files from this form to a connected device over a serial port or a TCP socket,
 * and also holds shared dialog, grid, drawing and debug-panel helpers. Files that are picked,
 * dropped or saved from the step list are validated, copied into the shared work file, and read by
 * Write_PswMemoryData into s_WorkBuf488. That method wraps the bytes in a MEMory:DATA command and
 * hands them to the transport chosen by s_IF_Mode (1 serial, 2 socket). Afterwards
 * Update_PswMemoryTable reads back the memory state to confirm the write. s_WorkBuf488 is shared:
 * it holds outgoing file bytes and also incoming binary data that BinaryData_IfData consumes, so
 * senders clear it once done. Text commands go through Send_IfData and Query_IfData, and socket
 * replies are queued line by line in a list box.
 */
using System;
using System.Text;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.Threading;
using System.Management;
using System.Net.Sockets;

namespace PSW_TestMode_Writing
{   
	/// <summary>
	/// Windows Form
	/// </summary>
	public partial class MainForm : Form
	{
		#region	ファイル共通

		/// <summary>
		/// ドラスタ＆ドロップ処理部
		/// </summary>
		private void DirectWrite_lbl_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop) == true) 
			{	
				// The device state is checked first, so a drop while a program runs only shows the
				// warning and sends nothing.
				if (Check_PseTestMode() == false)
				{
					return;		
				}
				Set_ActiveForm();

				foreach (string fname in (string[])e.Data.GetData(DataFormats.FileDrop))
				{
					// Only the first dropped file for which Check_TestFile in mode 0 returns 1 is
					// sent; the break ends the loop, so any later files are ignored.
					if (Check_TestFile(0, fname) == 1)
					{
						DirectWrite_CsvCopy(fname);
						break;
					}
				}
			}
		}
		/// <summary>
		/// ファイルの２次元表付加情報を読み込んでPSWの各メモリへデータを
		/// 送信する
		/// </summary>
		private void DirectWrite_CsvCopy(string fname)
		{
			// The tab is disabled while the data goes out and re-enabled after
			// Write_SelectPswMemory returns, including when the user declines to overwrite.
			tabPage2.Enabled = false;
			// The dropped file overwrites the shared work file, which is the only file
			// Write_PswMemoryData reads.
			System.IO.File.Copy(fname, WorkDataFileName(), true);

			Write_SelectPswMemory();
			tabPage2.Enabled = true;
		}
		/// <summary>
		/// PSWの各メモリへCSVファイル付加情報を送信するボタン処理部
		/// </summary>
		private void t0xxCsvFile_lbl_Click(object sender, EventArgs e)
		{
			if (Check_PseTestMode() == false)
			{
				return;		
			}
            //---------------------------
            // 付加情報ファイル選択ダイアログ
            //---------------------------
            string recentDir = t0xxFolerName_txt.Text.Trim();
            string[] fnamae = null;

            // A folder text shorter than two characters falls back to "c:" as the dialog's start
            // folder.
            if (recentDir.Length < 2)
            {
                recentDir = "c:";
            }
            // Open_t0xxFilename fills fnamae; files are sent only when it returns true.
            if (Open_t0xxFilename(recentDir, ref fnamae) == true)
            {
                MemoryAccsessON();
                
                //---------------------------
                // 付加情報ファイルをPSW本体へ送信
                //---------------------------
                for (int ii = 0; ii < fnamae.Length; ii++)
                {
                    t0xxFile_Copy(fnamae[ii]);
                }
                // The memory table is refreshed once after the whole batch, not after each file.
                Set_PswMemoryTable();
            }
		}
		/// <summary>
		/// ドラスタ＆ドロップ処理部
		/// </summary>
		private void t0xxCsvFile_lbl_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop) == true)
			{
				if (Check_PseTestMode() == false)
				{
					return;
				}
				// The group is disabled during the batch so no second drop or click can start
				// while files are being sent.
				t0xxCsvFile_gb.Enabled = false;

                MemoryAccsessON();
                Set_ActiveForm();
                
                //---------------------------
                // 付加情報ファイルをPSW本体へ送信
                //---------------------------
                foreach (string fname in (string[])e.Data.GetData(DataFormats.FileDrop))
				{
					// Each dropped file goes through t0xxFile_Copy, which skips files that fail
					// Check_TestFile.
					t0xxFile_Copy(fname);
				}

				t0xxCsvFile_gb.Enabled = true;
				Set_PswMemoryTable();
			}
		}
        /// <summary>
        /// 選択された付加情報ファイルをPSW本体へ送信
        /// </summary>
		private void t0xxFile_Copy(string fname)
		{
			// A result below 1 skips the file. A result of 1 sends it in mode 0 (CSV), followed by
			// the matching TST file; a result of 2 sends it in mode 1 (TST). So chk - 1 is the
			// send mode.
			int chk = Check_TestFile(1, fname);
			if (chk < 1)
			{
				return;
			}

			// The folder of the last sent file (cut at its last '\' or '/') is remembered as the
			// start folder for the next open dialog.
			t0xxFolerName_txt.Text = fname.Substring(0, fname.LastIndexOfAny(@"\/".ToCharArray()));
			// The memory number comes from the file name: for a name ending in "t005.csv", the
			// four characters starting eight from the end are "t005".
			string mem_str = fname.Substring((fname.Length - 8), 4);
			System.IO.File.Copy(fname, WorkDataFileName(), true);

			// Substring(2) of "t005" is "05", which parses to memory 5.
			int mem = Int32.Parse(mem_str.Substring(2));
			// The log line shows the last eight characters of the name, for example "   t005.csv
			// => ", followed by the result.
			Send_WorkFile2Psw((chk - 1), mem, ("   " + fname.Substring((fname.Length - 8)) + "  => "));

			//---------------------------
			// TSTファイルの同名ファイルがあったら同時に送信する
			//---------------------------
			if (chk == 1)
			{
				// For a CSV file, the TST file named by TstDataFileName, if it exists, is copied
				// over the work file and sent to the same memory in mode 1. The copy is needed
				// because sending always reads the work file.
				string tstfile = TstDataFileName();
				if (File.Exists(tstfile) == true)
				{
					System.IO.File.Copy(tstfile, WorkDataFileName(), true);
					Send_WorkFile2Psw(1, mem, ("  [" + mem_str + ".tst] => "));
				}
			}
        }
        /// <summary>
        /// 選択された付加情報ファイルをPSW本体へ送信
        /// </summary>
        private void Send_WorkFile2Psw(int mode, int mem, string tmsg)
        {
	        string errmsg = "";
	        // Write_PswMemoryData leaves errmsg empty only when the bytes were handed to a
	        // transport; otherwise it holds the error text that ends up in the log.
	        Write_PswMemoryData(mode, mem, ref errmsg);
	        if (errmsg == "")
	        {
		        // A 20 ms pause lets the device update before its memory state is read back.
		        Thread.Sleep(20);
		        string rec = Update_PswMemoryTable(mem);
		        if (mode == 1)
		        {
			        // After a TST write, state "2" or "3" counts as success; after a CSV write
			        // (below), "1" or "3" does. Only "3" satisfies both.
			        errmsg = ((rec == "2") || (rec == "3")) ? "OK" : "Failed";
		        }
		        else
		        {
			        errmsg = ((rec == "1") || (rec == "3")) ? "OK" : "Failed";
		        }
	        }
	        // One log line is added per file, ending in "OK", "Failed" or the error text.
	        Add_MessageList(tmsg + errmsg);
	        System.Threading.Thread.Sleep(20);
        }
        #endregion

		#region	PSWメモリアクセス系
        /// <summary>
        /// メモリに選択されているメモリのデータでPSTのCSVデータを送信するボタン処理部
        /// </summary>
        private void Write_PswMemory_bt_Click(object sender, EventArgs e)
        {
            // If Check_StepListFormat returns 1 or more, nothing is sent and the view switches to
            // the tab at index 3.
            if (Check_StepListFormat(0) >= 1)
            {
                tabControl1.SelectedIndex = 3;
                return;
            }
            if (Check_PseTestMode() == false)
            {
                return;
            }
            tabPage2.Enabled = false;

            // The step list is saved straight into the work file, and the send happens only if the
            // save succeeds.
            if (Save_StepListCsvFile(false, WorkDataFileName()) == true)
            {
                Write_SelectPswMemory();
            }
            tabPage2.Enabled = true;
        }
        /// <summary>
        /// 選択してるメモリへデータを送信する
        /// </summary>
		private void Write_SelectPswMemory()
		{
			MemoryAccsessON();
			int mem = Get_SelectMemory();
            // The "##" format drops leading zeros, so memory 5 gives "5" and 12 gives "12" in the
            // confirmation text.
            string mem_str = mem.ToString("##");
 
			// The state is read before writing. Any of "1", "2" or "3" means the memory already
			// holds data, so the user must confirm the overwrite with messages 37 and 38 placed
			// around the number.
			string state = Update_PswMemoryTable(mem);
			if ((state == "1")||
				(state == "2")||
				(state == "3"))
			{
				if (Disp_QuestionMsg(s_MsgData[37, s_LanguageSet] + mem_str + s_MsgData[38, s_LanguageSet]) == DialogResult.No)
				{
					return;	
				}
			}
			string errmsg = "";
			// The work file goes out first as CSV data (mode 0).
			Write_PswMemoryData(0, mem, ref errmsg);

			// Write_PswMemoryData leaves the file bytes in s_WorkBuf488, and BinaryData_IfData
			// treats a non-null buffer as received data. Clearing it here keeps those bytes from
			// being read as a reply.
			s_WorkBuf488 = null;
			if (errmsg == "")
			{
				// The TST follow-up is sent only when the state read before the write was "0" or
				// "1".
				if ((state == "0")||(state == "1"))
				{
                    //--------------------
                    // メモリーモード=0 or 使用中メモリ => TST file送信
                    //--------------------
                    state = Update_PswMemoryTable(mem);
					Thread.Sleep(20);
					string tstfile = TstDataFileName();
					if (File.Exists(tstfile) == true)
					{
						System.IO.File.Copy(tstfile, WorkDataFileName(), true);
						Write_PswMemoryData(1, mem, ref errmsg);
						// errmsg is cleared whatever the TST send returned. A TST failure
						// therefore raises no dialog here and shows up only through the final
						// state check.
						errmsg = "";
					}
                    else
                    {
                        // A missing TST file shows message 64, and the non-empty errmsg then
                        // suppresses message 39 below.
                        errmsg = s_MsgData[64, s_LanguageSet];
                        Disp_ErrorMsg(0, errmsg);
                    }
                 }
			}
			else
			{
				Disp_ErrorMsg(0, errmsg);
			}
			// After 100 ms the state is read again. Anything other than "3" shows message 39,
			// unless an error dialog was already shown.
			System.Threading.Thread.Sleep(100);
			state = Update_PswMemoryTable(mem);
			if ((state != "3")&&(errmsg == ""))
			{
				Disp_ErrorMsg(0, 39);
			}
		}
        /// <summary>
        /// 指定のメモリへ付加情報を送信する
        /// </summary>
		private void Write_PswMemoryData(int mode, int mem, ref string msg)
		{
			MemoryAccsessON();
			// The memory number is quoted for the command; memory 5 becomes "\"5\"".
			string memName = ("\"" + mem.ToString("##") + "\"");

			s_WorkBuf488 = null;
			// msg is preset to message 40, so every early return reports a failure; only the last
			// line clears it.
			msg = s_MsgData[40, s_LanguageSet];

            //--------------------
            // 転送ファイルの存在チェック
            //--------------------
            try 
			{
				// The whole work file is read into s_WorkBuf488. Any exception, such as a missing
				// or locked file, returns with the exception text in msg.
				FileStream fStream = new FileStream(WorkDataFileName(), FileMode.Open, FileAccess.Read);
				s_WorkBuf488 = new byte[fStream.Length];
				fStream.Read(s_WorkBuf488, 0, s_WorkBuf488.Length);
				fStream.Close();
			}
			catch (System.Exception e)
			{
				msg = e.Message;
				return;
			}

			// Mode 1 selects the TST command and any other mode the CSV command. For mode 0 and
			// memory 5 the header is MEMory:DATA:CSV "5",#.
			string sendTitle = ((mode == 1) ? "MEMory:DATA:TST " : "MEMory:DATA:CSV ");
			byte[] send1 = Encoding.ASCII.GetBytes(sendTitle + memName + ",#");

			// The length field is the decimal byte count of the file as ASCII text.
			byte[] lengthDigits = Encoding.ASCII.GetBytes(s_WorkBuf488.Length.ToString().Trim());
			// The buffer holds the header, the length digits and the file bytes, plus two more:
			// one for the digit-count byte and one for the closing line feed.
			byte[] sedBuf = new byte[send1.Length + lengthDigits.Length + s_WorkBuf488.Length + 2];

			int ii, pos = 0;
			for (ii = 0; ii < send1.Length;ii++)
			{
				sedBuf[pos] = send1[ii];
				pos++;
			}
			// The byte after '#' is the digit count of the length field, written as an ASCII digit,
			// as in an IEEE 488.2 definite-length block. A 1234-byte file gives the length text
			// "1234", so this byte encodes 4 digits; the device reads those digits and then
			// exactly 1234 data bytes.
			sedBuf[pos++] = (byte)(lengthDigits.Length + '0');
			for (ii = 0; ii < lengthDigits.Length;ii++)
			{
				sedBuf[pos] = lengthDigits[ii];
				pos++;
			}
			for (ii = 0; ii < s_WorkBuf488.Length; ii++)
			{
				sedBuf[pos] = s_WorkBuf488[ii];
				pos++;
			}
			// The block ends with a line feed, the same byte that Socket_ReadScan treats as the end
			// of a reply line.
			sedBuf[pos] = (byte)'\n';
			
			// With an s_IF_Mode other than 1 or 2 nothing is sent and msg keeps message 40.
			switch (s_IF_Mode)
			{
			case 1:
				SendByte_SerialData(ref sedBuf);
				break;
			case 2:
				SendByte_SocketData(ref sedBuf);
				break;
			default:
				return;
			}
			msg = "";
		}
		/// <summary>
		/// PSWの動作状態のチェック処理
		/// </summary>
		private bool Check_PseTestMode()
		{
            // The reply is split on commas and only the first field is checked. An empty reply, as
            // Query_IfData returns on failure or timeout, is not "RUN", so the check passes.
            string state = Query_IfData("PROG:STATe?");

			string[] divs = state.Split(',');
			if (divs[0] == "RUN")
			{
				// While the device reports RUN, warning 49 is shown and the caller must not send.
				Disp_ErrorMsg(1, 49);
				return false;
			}
			return true;
		}
        /// <summary>
        /// 指定文字列をNLD(\n)を付加してPSWへ送信する
        /// </summary>
        /// <param name="msg">送信文字列</param>
		private bool Send_IfData(string msg)
		{
            // An empty command sends nothing and counts as success.
            if (msg == "")
            {
                //　送信文字列が無し。正常扱い
                return true;
            }

            // A line feed is appended unless the text already ends with one, so callers may pass
            // commands with or without it.
            if (msg.Substring(msg.Length - 1) != "\n")
            {
                msg += "\n";
            }

			// Mode 1 sends over the serial port and mode 2 over the socket; any other mode returns
			// false.
			switch (s_IF_Mode)
			{
			case 1:
				return Send_SerialData(msg);
			case 2:
				return Send_SocketData(msg);
			default:
				return false;
			}
		}
        /// <summary>
        /// 指定文字列をNLD(\n)を付加してPSWへ送信し受信文字列を返却
        /// </summary>
        /// <param name="msg">送信文字列</param>
        private string Query_IfData(string msg)
		{
            // An empty string comes back for an empty command, an unknown interface mode, a failed
            // send or no reply, so callers cannot tell these cases apart.
            if (msg == "")
            {
                //　送信文字列が無し
                return "";
            }

            if (msg.Substring(msg.Length - 1) != "\n")
            {
                msg += "\n";
            }

			switch (s_IF_Mode)
			{
			case 1:
				return Query_SerialData(msg);
			case 2:
				return Query_SocketData(msg);
			default:
				return "";
			}
		}
		/// <summary>
		/// Fills lbuf with exactly size bytes from s_WorkBuf488, using s_WorkPos488 as the read
		/// cursor, and refills the buffer from the interface whenever it is null. Bytes left over
		/// stay in the buffer for the next call. Each empty read waits 25 ms, and these are counted
		/// across the whole call: the 102nd empty read returns false, about 2.5 s of waiting. lbuf
		/// must hold at least size bytes.
		/// </summary>
		private bool BinaryData_IfData(int size, ref byte [] lbuf)
		{
			int count = 0;
			int proc  = 0;
			while (count < size)
			{
				if (s_WorkBuf488 == null)
				{
					s_WorkPos488 = 0;
                    switch (s_IF_Mode)
                    {
                    case 1:
                        ReadByte_SerialData();
                        break;
                    case 2:
                        ReadByte_SocketData();
                        break;
                    default:
                        return false;
                     }
					if (s_WorkBuf488 == null)
					{
						System.Threading.Thread.Sleep(25);
						if (100 < proc++)
						{
							return false;
						}
					}
				}
				else
				{
                    if (s_WorkBuf488.Length <= s_WorkPos488)
					{
						// A fully consumed buffer is dropped so the next pass fetches fresh bytes.
						s_WorkBuf488 = null;
					}
					else
					{
						lbuf[count] = s_WorkBuf488[s_WorkPos488];
						s_WorkPos488++;
                        count++;
                    }
                }
			}
			// The buffer is released when this call used up exactly its last byte, so the next
			// call reads again from the interface.
			if (s_WorkBuf488.Length <= s_WorkPos488)
			{
				s_WorkBuf488 = null;
			}
			return true;
		}
		#endregion
		#region	COMポート通信
		/// <summary>
		/// COM接続のインターフェース設定
		/// </summary>
		private int SerialOpen(int rate)
		{
			// The port name is the first six characters of the selected list entry, trimmed; an
			// entry "COM4   ： ..." gives "COM4". The method returns 1 on success and 0 otherwise.
			if (Open_SerialPort(ComPort_lst.Items[ComPort_lst.SelectedIndex].ToString().Substring(0,6).Trim(), rate) == true)
			{
				return 1;
			}
			return 0;
		}
		/// <summary>
		/// RS232Cデバイスをオープンする
		/// </summary>
		private bool Open_SerialPort(string com, int rate)
		{
			try 
			{
				// The port settings are 8 data bits, no parity and one stop bit, with a 500 ms
				// read timeout that bounds Get_SerialData.
				serialPort1.PortName = com;
				serialPort1.BaudRate = rate;
				serialPort1.Parity = Parity.None;
				serialPort1.DataBits = 8;
				serialPort1.StopBits = StopBits.One;
				serialPort1.ReadTimeout = 500;
	
				serialPort1.Open();
				// s_ComState becomes true only after Open succeeds and the 100 ms settle time has
				// passed; on an exception the error is shown and the current flag is returned.
				System.Threading.Thread.Sleep(100);
				s_ComState = true;
			}
			catch (System.Exception e)
			{
				Disp_ErrorMsg(0, e.Message);
			}
			return s_ComState;
		}
		/// <summary>
		/// RS232Cデバイスをクローズする
		/// </summary>
		private void Close_SerialPort()
		{
			if (s_ComState)
			{
                // The closing commands go out while the port is still open, and the 250 ms wait
                // gives them time to leave before Close.
                Send_SerialData("*CLS\n");
                Send_SerialData(":SYST:COMM:RLST LOC\n");
                System.Threading.Thread.Sleep(250);
                serialPort1.Close();
			}
		}
		/// <summary>
		/// RS232Cのデータを送信する
		/// </summary>
		private bool Send_SerialData(string str)
		{
			try 
			{
				serialPort1.Write(str);
                // Each text write is followed by a pause: 50 ms below 50000 baud and 25 ms at
                // faster rates.
                System.Threading.Thread.Sleep((serialPort1.BaudRate < 50000 ? 50 : 25));
                return true;
			}
			catch 
			{
				return false;
			}
		}
		/// <summary>
		/// 指定のコマンドを送信して応答を１行受信する
		/// </summary>
		/// <param name="com">送信コマンド</param>
		/// <returns>受信文字列(CR以降は除く)</returns>
		private string Query_SerialData(string com)
		{
			if (Send_SerialData(com) == false)
			{
				return "";
			}
			string buff = "";
			if (Get_SerialData(ref buff) == true)
			{
				// ReadLine stops at the port's newline, and anything from the first carriage
				// return onward is removed from the reply.
				int pos = buff.IndexOf("\r");
				if (0 <= pos)
				{
					return buff.Substring(0, pos);
				}
				else
				{
					return buff;
				}
			}
			return "";
		}
        /// <summary>
        /// RS232Cのデータを１行受信する
        /// </summary>
        private bool Get_SerialData(ref string rec)
		{
			// ReadLine blocks for up to ReadTimeout waiting for a line. A timeout or a closed port
			// lands in the empty catch and returns false.
			try 
			{
				//--------------
				// 受信データを取得
				//--------------
				rec = serialPort1.ReadLine();
				return true;
			}
			catch 
			{
            }
            return false;
        }
		/// <summary>
		/// RS232Cのデータを受信する
		/// </summary>
		private int ReadByte_SerialData()
		{
			int leng = 0;
			int count = 0;
			try
			{
				// Only the bytes already buffered are read, and the loop repeats Read until all of
				// them are copied. s_WorkBuf488 is replaced only when at least one byte arrived.
				// The method returns the count, 0 when nothing is waiting, or -1 on an exception.
				leng = serialPort1.BytesToRead;
				if (0 < leng)
				{
					s_WorkBuf488 = new byte[leng];
					while (count < leng)
					{
						count += serialPort1.Read(s_WorkBuf488, count, (leng - count));
					}
				}
				return leng;
			}
			catch
			{
				return -1;
			}
		}
        /// <summary>
        /// RS232Cのデータをバイナリ形式で送信する
        /// </summary>
		private bool SendByte_SerialData(ref byte[] buf)
		{
			Stopwatch stopwatch1 = new Stopwatch();
			stopwatch1.Start();
			try 
			{
				serialPort1.Write(buf, 0, buf.Length);
				stopwatch1.Stop();
				int elapsed = (int)stopwatch1.ElapsedMilliseconds;
                // The wait is twice the time Write took plus 200 ms; a write that took 300 ms is
                // followed by 800 ms of sleep.
                System.Threading.Thread.Sleep((elapsed * 2) + 200);
				return true;
			}
			catch 
			{
				stopwatch1.Stop();
				return false;
			}
		}
		#endregion
		#region	Soket通信
		#region	共通
		/// <summary>
		/// TCP/IP接続のインターフェース設定
		/// </summary>
		private bool Open_SocketPort(string addr, string port)
		{
			// A throwaway client tries to connect asynchronously and gets 150 ms. Only if
			// ConnectCallBack sets s_TcpState in that window does the method go on to the blocking
			// Connect, so an unreachable address fails quickly.
			s_TcpState = false;

			TcpClient tcpClient = new TcpClient();
			tcpClient.BeginConnect(addr, Convert.ToInt32(port), 
				new AsyncCallback(ConnectCallBack), tcpClient);
			System.Threading.Thread.Sleep(150);
			tcpClient.Close();

			if (s_TcpState == false)
			{
				return false;
			}
			// The real connection is made with a new client, and its stream is used for all later
			// socket traffic.
			m_NetworkStream = null;
			m_TcpClient  = null;
			try 
			{
                m_TcpClient = new TcpClient();
				m_TcpClient.Connect(addr, Convert.ToInt32(port));

                m_TcpClient.SendTimeout    = 1500;    // 送信時のタイムアウトを1.5秒に設定する
                m_TcpClient.ReceiveTimeout = 3000;    // 受信時のタイムアウトを3秒に設定する

				m_NetworkStream = m_TcpClient.GetStream();
				return true;
			}
			catch (System.Exception e)
			{
				m_NetworkStream = null;
				m_TcpClient  = null;
				s_TcpState = false;
				Disp_ErrorMsg(0, e.Message);	
				return false;
			}
		}

		private void ConnectCallBack(System.IAsyncResult ar)
		{
			try
			{
				TcpClient tcpClient = ar.AsyncState as TcpClient;
				// After the probe client is closed its Client is null, so a late callback does
				// nothing. A refused connection throws from EndConnect and is caught, which leaves
				// s_TcpState false.
				if (tcpClient.Client != null)
				{
					tcpClient.EndConnect(ar);
					s_TcpState = true;
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// TPC/IPデバイスをクローズする
		/// </summary>
		private void SocketClose()
		{
			if (s_TcpState == false)
			{
				return;
			}
			// Cleared before the sends, so a send that fails and calls back here returns at once.
			s_TcpState = false;
            Send_SocketData("*CLS\n");
            Send_SocketData(":SYST:COMM:RLST LOC\n");
            System.Threading.Thread.Sleep(250);
            // The stream is closed before its client, and both fields are nulled so
            // Socket_ReadScan and ReadByte_SocketData see no connection.
            if (m_TcpClient != null)
			{
				m_NetworkStream.Close();
				m_TcpClient.Close();
			}
			m_NetworkStream = null;
			m_TcpClient = null;
            
		}
		#endregion

		#region [LAN通信] 
		/// <summary>
		/// TPC/IPデータを送信する
		/// </summary>
		private bool Send_SocketData(string msg)
		{
			byte[] send;
			// An empty message sends nothing and reports success.
			if (0 < msg.Length)
			{
				send = Encoding.ASCII.GetBytes(msg);
				try
				{
					m_NetworkStream.Write(send, 0, send.GetLength(0));
				}
				catch
				{
					// A failed write closes the whole connection through SocketClose before
					// returning false.
					SocketClose();
					return false;
				}
			}
			return true;
		}
        /// <summary>
        /// LAN経由でPSWへコマンドを送信してPSWからのクエリデータを受信
        /// </summary>
		private string Query_SocketData(string com)
		{
			if (Send_SocketData(com) == false)
			{
				return "";
			}
			// The reply is polled every 25 ms for up to 3 s; after that an empty string is
			// returned.
			Stopwatch stpwatch1 = new Stopwatch();
			string rstr;

			stpwatch1.Start();
			while (stpwatch1.ElapsedMilliseconds < 3000)
			{
				System.Threading.Thread.Sleep(25);
				Socket_ReadScan();
				if (0 < Lan_ReciveData_lst.Items.Count)
				{
					// Lan_ReciveData_lst works as a first-in, first-out queue of completed lines.
					// Any line still waiting from an earlier exchange is returned before the new
					// reply.
					rstr = Lan_ReciveData_lst.Items[0].ToString();
					Lan_ReciveData_lst.Items.RemoveAt(0);
					stpwatch1.Stop();
					return rstr;
				}
			}
			stpwatch1.Stop();
			return "";
		}
        /// <summary>
        /// 受信バッファを走査
        /// </summary>
        private void Socket_ReadScan()
		{
			if (m_NetworkStream == null)
			{
				return;
			}
			// Only the bytes already received are read, so one call may end in the middle of a
			// line, which then waits in the label.
			int leng = m_TcpClient.Available;

			if (leng < 1)
			{
				return;
			}
			int pos;
			byte[] recv1 = new byte[leng];
			byte[] conv1 = new byte[1];
			m_NetworkStream.Read(recv1, 0, leng);
			for (pos = 0; pos < leng; pos++)
			{
				Byte cir = recv1[pos];
				// A line feed ends a line. The collected text moves to the list and the label
				// restarts empty.
				if (cir == '\n')
				{	
					Lan_ReciveData_lst.Items.Add(Lan_ReciveData_lbl.Text);
					Lan_ReciveData_lbl.Text = "";		
				}
				else
				{
					conv1[0] = cir;
					// Every byte other than a line feed is decoded with code page 932 and appended
					// to the label text.
					Lan_ReciveData_lbl.Text += Encoding.GetEncoding(932).GetString(conv1);
				}
			}
		}
        /// <summary>
        /// PSWからのバイナリデータを受信する
        /// </summary>
		private int ReadByte_SocketData()
		{
			if (m_NetworkStream == null)
			{
				return -1;
			}
			// s_WorkBuf488 is replaced only when bytes are waiting. The method returns their
			// count, 0 when none are waiting, or -1 when there is no connection.
			int leng = m_TcpClient.Available;
			if (0 < leng)
			{
				s_WorkBuf488 = new byte[leng];
				m_NetworkStream.Read(s_WorkBuf488, 0, leng);
			}
			return leng;
		}
        /// <summary>
        /// PSWへバイナリデータを送信する
        /// </summary>
		private bool SendByte_SocketData(ref byte[] buf)
		{
			// Unlike the serial path, no pause follows a binary socket write.
			if (0 < buf.Length)
			{
				try
				{
					m_NetworkStream.Write(buf, 0, buf.GetLength(0));
				}
				catch
				{
					return false;
				}
			}
			return true;
		}
		#endregion
		#region	共通関数
        /// <summary>
        /// ファイルを渡す部分のためにメインウィンドウを最前面へ持ってくる
        /// </summary>
		private void Set_ActiveForm()
		{
			this.Activate();					//フォームをアクティブ化（前面に来る）
			this.TopMost = true;				//アクティブ化してもすぐに見えるように「最前面フラグ」を一時的に立てる
			this.TopMost = false;				//「最前面フラグ」を元に戻す
		}
		#endregion
		#endregion

		#region	無料ソフト

		/// <summary>
		/// 選択してるDataGridViewの「行」を返す
		/// </summary>
		private int SelectDataGridViewRow(DataGridView dgv)
		{
			// An empty grid or a grid with no current cell gives -1; otherwise the result is the
			// current cell's row index.
			if (dgv.RowCount == 0)
			{
				return -1; //Listが空なら-1を返す
			}

			if (dgv.CurrentCell != null) //CurrentCellがnullでないか調べる
			{
				return dgv.CurrentCell.RowIndex;
			}

			return -1;
		}
        /// <summary>
        /// 選択してるDataGridViewの「列」を返す
        /// </summary>
		private int SelectDataGridViewCol(DataGridView dgv)
		{
			// The same rules as the row version apply, but the result is the current cell's column
			// index.
			if (dgv.RowCount == 0)
			{
				return -1; //Listが空なら-1を返す
			}

			if (dgv.CurrentCell != null) //CurrentCellがnullでないか調べる
			{
				return dgv.CurrentCell.ColumnIndex;
			}

			return -1;
		}
        /// <summary>
        /// 指定箇所の「セル」データを返す
        /// </summary>
        private string Get_DataGridViewStr(int col, int row, DataGridView dgv)
        {
            // Negative indexes and empty cells both give an empty string instead of an exception.
            if (col < 0 || row < 0)
            {
                return "";
            }
            if (dgv[col, row].Value == null)
            {
                return "";
            }
            return dgv[col, row].Value.ToString();
        }
        /// <summary>
        /// エラーメッセージを表示する。 mode:0=Error 1=warning
        /// </summary>
		private void Disp_ErrorMsg(int mode, int code)
		{
            // The message text is taken from s_MsgData by code for the current language; a mode
            // other than 0 or 1 shows nothing.
            switch (mode)
			{
				case 0:
                    System.Windows.Forms.MessageBox.Show(s_MsgData[code, s_LanguageSet], this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    break;
				case 1:
                    System.Windows.Forms.MessageBox.Show(s_MsgData[code, s_LanguageSet], this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    break;
				default:
					break;
			}

        }
        /// <summary>
        /// エラーメッセージ指定の表示する。 mode:0=Error 1=warning
        /// </summary>
		private void Disp_ErrorMsg(int mode, string msg)
		{
			switch (mode)
			{
				case 0:
					System.Windows.Forms.MessageBox.Show(msg, this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					break;
				case 1:
					System.Windows.Forms.MessageBox.Show(msg, this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					break;
				default:
					break;
			}

		}
        /// <summary>
        /// 質問ダイアログを表示してその結果を返す
        /// </summary>
        private DialogResult Disp_QuestionMsg(int code)
        {
            // The question text is looked up in s_MsgData by code for the current language, and
            // the Yes or No choice is returned.
            return System.Windows.Forms.MessageBox.Show(s_MsgData[code, s_LanguageSet], this.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
        }
        /// <summary>
        /// 質問ダイアログを表示してその結果を返す
        /// </summary>
		private DialogResult Disp_QuestionMsg(string msg)
		{
			return System.Windows.Forms.MessageBox.Show(msg, this.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
		}
        /// <summary>
        /// フォルダ管理用の各メソッド
        /// </summary>
		private bool Check_Folder(string fpath)
		{
			return System.IO.Directory.Exists(fpath);
		}
        /// <summary>
        /// フォルダ管理用の各メソッド
        /// </summary>
		private string FolderMakeManage(string fpath, string name)
		{
			// The name is joined with a backslash, and the folder is created only if missing. The
			// path is returned either way.
			string buff = fpath + "\\" + name;
			if (!System.IO.Directory.Exists(buff))
			{
				System.IO.Directory.CreateDirectory(buff);
			}
			return buff;
		}

        #region Graphパート
        /// <summary>
        /// 矩形・円の描画
        /// param[]:XPosition	X座標
        /// param[]:YPosition	Y座標
        /// param[]:XWidth		横幅
        /// param[]:YWidth		縦幅
        /// param[]:LineWidth	線の太さ(0:ベタ 1-99:四角 100-999:円(100の位:線の種類 0-9:線の太さ))
        /// param[]:FillColor	塗りつぶし色(0：黒 1：青 2：赤 3：ピンク 4：緑 5：水色 6：黄 7：白 8：橙 9：灰 10：薄灰 11:深桃 12:茶 13:紫 14:深緑 15:紫２)
        /// </summary>
        private void GraphPaint(double xp, double yp, double xw, double yw, int line, int color)
        {
            // Line code 0 fills a rectangle and 100 fills an ellipse. Any other code draws an
            // outline with the pen built from line % 100: a rectangle below 100 and an ellipse
            // above.
            if (line == 0)
            {
                s_GraphBVcont.FillRectangle(GraphColor(color), (float)xp, (float)yp, (float)xw, (float)yw);
            }
            else if (line == 100)
            {
                s_GraphBVcont.FillEllipse(GraphColor(color), (float)xp, (float)yp, (float)xw, (float)yw);
            }
            else
            {
                GraphPenSet(line % 100, color);
                if (line < 100)
                {
                    s_GraphBVcont.DrawRectangle(s_SelectPen, (float)xp, (float)yp, (float)xw, (float)yw);
                }
                else
                {
                    s_GraphBVcont.DrawEllipse(s_SelectPen, (float)xp, (float)yp, (float)xw, (float)yw);
                }
            }
        }
        //
        //    直線描画
        //
        //    param[]:XPosition1		X座標開始
        //    param[]:YPosition1		Y座標開始
        //    param[]:XPosition2		X座標終了
        //    param[]:YPosition2		Y座標終了
        //    param[]:LineWidth			線の太さ(0:ベタ 1-99:四角 100-999:円(100の位:線の種類 0-9:線の太さ))
        //    param[]:FillColor			塗りつぶし色(0：黒 1：青 2：赤 3：ピンク 4：緑 5：水色 6：黄 7：白 8：橙 9：灰 10：薄灰 11:深桃 12:茶 13:紫 14:深緑 15:紫２)
        //
        private void GraphLine(double xsp, double ysp, double xep, double yep, int line, int color)
        {
            // Unlike GraphPaint, the full line code goes to GraphPenSet; 31 gives a width-1
            // dash-dot line.
            GraphPenSet(line, color);
            s_GraphBVcont.DrawLine(s_SelectPen, (float)xsp, (float)ysp, (float)xep, (float)yep);
        }
        private void GraphPenSet(int line, int color)
        {
            // The shared s_SelectPen is changed in place: the ones digit sets the width and the
            // tens digit the dash style. Every call sets all three properties, so no earlier style
            // carries over.
            s_SelectPen.Width = line % 10;
            s_SelectPen.Brush = GraphColor(color);
            switch (line/10)
            {
                case 1:
                    s_SelectPen.DashStyle = DashStyle.Dash;
                    break;
                case 2:
                    s_SelectPen.DashStyle = DashStyle.Dot;
                    break;
                case 3:
                    s_SelectPen.DashStyle = DashStyle.DashDot;
                    break;
                case 4:
                    s_SelectPen.DashStyle = DashStyle.DashDotDot;
                    break;
                default:
                    s_SelectPen.DashStyle = DashStyle.Solid;
                    break;
            }
        }
        //------------
        //	色設定
        //
        //    param[]:FillColor			塗りつぶし色(0:黒 1:青 2:赤 3:ピンク 4:緑 5:水色 6:黄 7:白 8:橙 9:灰 10:薄灰 11:深桃 12:茶 13:紫 14:深緑 15:紫２)
        //------------
        private Brush GraphColor(int color)
        {
            // Codes outside 0 to 15 fall back to black.
            switch (color)
            {
                case 0:
                    return Brushes.Black;
                case 1:
                    return Brushes.Blue;
                case 2:
                    return Brushes.Red;
                case 3:
                    return Brushes.Magenta;
                case 4:
                    return Brushes.Green;
                case 5:
                    return Brushes.Cyan;
                case 6:
                    return Brushes.Yellow;
                case 7:
                    return Brushes.White;
                case 8:
                    return Brushes.Orange;
                case 9:
                    return Brushes.Gray;
                case 10:
                    return Brushes.LightGray;
                case 11:
                    return Brushes.DeepPink;
                case 12:
                    return Brushes.Brown;
                case 13:
                    return Brushes.Purple;
                case 14:
                    return Brushes.DarkGreen;
                case 15:
                    return Brushes.BlueViolet;
                default:
                    return Brushes.Black;
            }
        }
        //
        //    描画文字列
        //
        //    param[]:XPosition			X座標
        //    param[]:YPosition			Y座標
        //    param[]:FillColor			色(0：黒 1：青 2：赤 3：ピンク 4：緑 5：水色 6：黄 7：白 8：橙 9：灰 10：薄灰 11:深桃 12:茶 13:紫 14:深緑 15:紫２)
        //    param[]:Angle				方向(0:通常 1:縦書き 2:90° 3:180° 4:270°)
        //    param[]:Size				サイズ(文字単位)
        //    param[]:Msg				文字列
        //
        private void GraphStringSet(int xp, int yp, int color, int angle, int size, string msg)
        {
            float xx = xp;
            float yy = yp;
            double rad;
            // The font size is in points, and the font is disposed on every return path.
            Font fnt = new Font("MS UI Gothic", size);

            // Angle 1 draws vertical text and angles 2 to 4 go through the rotated-bitmap path
            // below; any other value draws plain text at (xp, yp).
            switch (angle)
            {
                case 1:
                    StringFormat strFmt = new StringFormat();
                    strFmt.FormatFlags = StringFormatFlags.DirectionVertical;
                    s_GraphBVcont.DrawString(msg, fnt, GraphColor(color), xx, yy, strFmt);
                    fnt.Dispose();
                    return;
                case 2:
                   rad = 90;
                    break;
                case 3:
                    rad = 180;
                    break;
                case 4:
                    rad = 270;
                    break;
                default:
                    s_GraphBVcont.DrawString(msg, fnt, GraphColor(color), xp, yp);
                    fnt.Dispose();
                    return;
            }
            // ｢ Create Matrix Image Bitmap
            Bitmap bmptmp1 = new Bitmap(1, 1);
            // The text is measured on a 1x1 scratch bitmap, since only a Graphics object is needed
            // to measure it.
            Graphics grptmp1 = Graphics.FromImage(bmptmp1);
            SizeF mstr1 = grptmp1.MeasureString(msg, fnt);
            int wd1 = (int)mstr1.Width;
            int ht1 = (int)fnt.GetHeight(grptmp1);

            // ｢ Create Spin Image
            Bitmap bmptmp = new Bitmap(wd1, ht1);
            // The text is drawn at the origin of an off-screen bitmap sized to the measured width
            // and the font height.
            Graphics grptmp = Graphics.FromImage(bmptmp);
            grptmp.DrawString(msg, fnt, GraphColor(color), 0, 0);

            // ｢ Caliculate Angle position
            rad = rad / 57.29577951308232;
            // The angle is converted to radians by dividing by 180/π. The bitmap's upper-right
            // corner lies one width along that angle, and its lower-left corner one height along
            // the perpendicular.
            float p1x = xx + bmptmp.Width * (float)Math.Cos(rad);
            float p1y = yy + bmptmp.Width * (float)Math.Sin(rad);
            float p2x = xx - bmptmp.Height * (float)Math.Sin(rad);
            float p2y = yy + bmptmp.Height * (float)Math.Cos(rad);
            // DrawImage maps the bitmap's upper-left, upper-right and lower-left corners to these
            // three points. At 90° they are (x, y), (x, y + width) and (x − height, y), so the
            // text runs downward.
            PointF[] DestinationPoints = new PointF[]{
                new PointF (xx, yy),
                new PointF (p1x, p1y),
                new PointF (p2x, p2y)};

            s_GraphBVcont.DrawImage(bmptmp, DestinationPoints);
            fnt.Dispose();
            grptmp1.Dispose();
            bmptmp1.Dispose();
            bmptmp.Dispose();
            grptmp.Dispose();
        }
        #endregion
        #endregion

        #region	一時的なデバッグディスプレイの有り無し切り替え
        private void EditFolerName_txt_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Typing Ctrl+Q (character 17) in this box shows or hides the debug checkbox.
			if (e.KeyChar == 17)
			{
				Debug_chk.Visible = !Debug_chk.Visible;
			}
		}

		private void Debug_chk_CheckedChanged(object sender, System.EventArgs e)
		{
			// The debug panel's visibility follows the checkbox, and the test control group is
			// enabled whenever the checkbox changes.
			DebugPanel_gb.Visible = Debug_chk.Checked;
            TestControl_gb.Enabled = true;
        }

		private void OpenDebug_bt_Click(object sender, System.EventArgs e)
		{
			// Marks the form as connected without opening any interface, then lets Set_EnableGroup
			// update the controls.
			s_ConectState = true;
            Set_EnableGroup();
		}
		
		/// <summary>
		/// Enables every interface, file and memory group at once, whatever the connection state.
		/// </summary>
		private void Debug_ContOn_bt_Click(object sender, System.EventArgs e)
		{
			//コントロール表示切り替え
            Open_bt.Enabled = true;
            Lan_gb.Enabled = true;
            IpAddr_Del_bt.Enabled = true;
            Set_AddrList_bt.Enabled = true;
            TestControl_gb.Enabled = true;
            t0xxCsvFile_gb.Enabled = true;
            PswMemAccess_gb.Enabled = true;
            DirectReadWrite_gb.Enabled = true;
            Close_bt.Enabled = true;
        }

        
        /// <summary>
        /// Dumps the port list, connection table, unit labels and the spec grid's columns 1 and 2
        /// into the debug text box, with a blank line between sections.
        /// </summary>
        private void DebugListSet_bt_Click(object sender, System.EventArgs e)
        {
            int rr;
            DebugData_txt.Text = "";
            for (rr = 0; rr < ComPort_lst.Items.Count; rr++)
            {
                DebugData_txt.Text += ComPort_lst.Items[rr].ToString() + "\r\n";
            }
            DebugData_txt.Text += "\r\n";
            for (rr = 0; rr < ConnectTbl_lst.Items.Count; rr++)
            {
                DebugData_txt.Text += ConnectTbl_lst.Items[rr].ToString() + "\r\n";
            }
            DebugData_txt.Text += "\r\n";

            DebugData_txt.Text += UnitSerial_no_lbl.Text + "\r\n";
            DebugData_txt.Text += UnitVer_no_lbl.Text + "\r\n";
            DebugData_txt.Text += "\r\n";

            for (rr = 0; rr < PswSpec_dgv.RowCount; rr++)
            {
                DebugData_txt.Text += Get_DataGridViewStr(1, rr, PswSpec_dgv) + Get_DataGridViewStr(2, rr, PswSpec_dgv) + "\r\n";
            }
        }

        private void Debug_ManualDataSet_bt_Click(object sender, EventArgs e)
        {
            int ii;
            // Fills the form with fixed sample data so the screens can be checked without a
            // device. The switch reads the name set on this line, so its first case is the one
            // that runs here.
            UnitName_lbl.Text = "PSW80-27";
            ComPort_lst.Items.Clear();
            ComPort_lst.Items.Add("COM4   ： ATEN USB to Serial Bridge");
            ComPort_lst.Items.Add("COM18  ： USB-CDC");

            ConnectTbl_lst.Items.Clear();
            ConnectTbl_lst.Items.Add("172. 22. 47.151 | PSW800-4.32         | GEO222191");
            ConnectTbl_lst.Items.Add("172. 22. 47.157 | PSW80-27            | GEN210043");
            ConnectTbl_lst.Items.Add("COM18           | PSW80-27            | GEN210043");
            
            switch (UnitName_lbl.Text)
            {
                case "PSW80-27":
                    UnitSerial_no_lbl.Text = "GEO222191";
                    UnitVer_no_lbl.Text = "01.60.20141201";

                    PswSpec_dgv[1, 0].Value = "0.000 ";
                    PswSpec_dgv[2, 0].Value = "84.000 ";
                    PswSpec_dgv[1, 1].Value = "0.000 ";
                    PswSpec_dgv[2, 1].Value = "28.350 ";
                    PswSpec_dgv[1, 2].Value = "8.000 ";
                    PswSpec_dgv[2, 2].Value = "88.000 ";
                    PswSpec_dgv[1, 3].Value = "2.700 ";
                    PswSpec_dgv[2, 3].Value = "29.700 ";
                    PswSpec_dgv[1, 4].Value = "0.100 ";
                    PswSpec_dgv[2, 4].Value = "160.000 ";
                    PswSpec_dgv[1, 5].Value = "0.100 ";
                    PswSpec_dgv[2, 5].Value = "160.000 ";
                    PswSpec_dgv[1, 6].Value = "0.010 ";
                    PswSpec_dgv[2, 6].Value = "54.000 ";
                    PswSpec_dgv[1, 7].Value = "0.010 ";
                    PswSpec_dgv[2, 7].Value = "54.000 ";
                    break;
                case "PSW800-4.32":
                    UnitSerial_no_lbl.Text = "GEO222191";
                    UnitVer_no_lbl.Text = "01.60.20141201";
                    
                    PswSpec_dgv[1, 0].Value = "0.000 ";
                    PswSpec_dgv[2, 0].Value = "840.000 ";
                    PswSpec_dgv[1, 1].Value = "0.000 ";
                    PswSpec_dgv[2, 1].Value = "4.536 ";
                    PswSpec_dgv[1, 2].Value = "20.000 ";
                    PswSpec_dgv[2, 2].Value = "880.000 ";
                    PswSpec_dgv[1, 3].Value = "0.432 ";
                    PswSpec_dgv[2, 3].Value = "4.752 ";
                    PswSpec_dgv[1, 4].Value = "1.000 ";
                    PswSpec_dgv[2, 4].Value = "600.000 ";
                    PswSpec_dgv[1, 5].Value = "1.000 ";
                    PswSpec_dgv[2, 5].Value = "600.000 ";
                    PswSpec_dgv[1, 6].Value = "0.001 ";
                    PswSpec_dgv[2, 6].Value = "8.640 ";
                    PswSpec_dgv[1, 7].Value = "0.001 ";
                    PswSpec_dgv[2, 7].Value = "8.640 ";
                    break;
                default:
                    break;
            }
            // All ten memory rows are set to "N".
            for (ii = 0; ii < 10; ii++)
            {
                PswMemory_dgv[0, ii].Value = "N";
                PswMemory_dgv[1, ii].Value = "N";
            }
            // Only row 1 is then switched to "Y" in both columns.
            for (ii = 1; ii < 2; ii++)
            {
                PswMemory_dgv[0, ii].Value = "Y";
                PswMemory_dgv[1, ii].Value = "Y";
            }
        }

        private void Debug_ManualDataNoSet_bt_Click(object sender, EventArgs e)
        {
            // Resets both columns of the first ten memory rows to "N"; the grid must have at least
            // ten rows.
            for (int ii = 0; ii < 10; ii++)
            {
                PswMemory_dgv[0, ii].Value = "N";
                PswMemory_dgv[1, ii].Value = "N";
            }
        }
        #endregion
    }
}
