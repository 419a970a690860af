/*
 * Keeps the form's connection settings, control states, command log and step-list checks in step
 * with each other. Settings are written to a text file as one "KEY,value" line each. COM ports are
 * found through WMI and held, with LAN addresses, in a connection table of fixed-width text
 * entries. Commands are sent through Send_TestCommand and logged, and a test program is started by
 * polling its sequence state until it reports WAIT. The step grid is checked row by row for values
 * out of range. Set_EnableGroup is called after most changes so that control states match
 * s_ConectState and the current selections.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Management;
using System.Text.RegularExpressions;
using System.IO;
using System.Text;

namespace PSW_TestMode_Writing
{
    // MainForm
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region ----------  Fucntion 

        /// <summary>
        /// Overwrites the settings file with one "KEY,value" line per setting, in a fixed order. If
        /// any write throws, the writer is closed in the catch and a message is shown. When
        /// s_LanguageSet is 1 the message is a text from the s_MsgData table plus the file name;
        /// otherwise it is the exception text.
        /// </summary>
        private void Save_StgFile()
        {
            // The path depends on the process's current directory, not on where the program file
            // lives, so a different working directory reads and writes a different file.
            string fname = SetupInitFileName();

            System.IO.StreamWriter fp = null;
            try
            {
                // Passing false for append truncates any existing file. The text is encoded as
                // Shift-JIS.
                fp = new System.IO.StreamWriter(fname, false, System.Text.Encoding.GetEncoding("shift_jis"));
                fp.WriteLine("EFO," + EditFolerName_txt.Text);
                fp.WriteLine("EFN," + EditFileName_txt.Text);
                fp.WriteLine("TFO," + t0xxFolerName_txt.Text);
                // Only a checked radio button writes a line. An unchecked one leaves no line at
                // all, so the file never holds a "0" value for these keys.
                if (Connect_Usb_rd.Checked)
                {
                    fp.WriteLine("IFU,1");
                }
                if (Connect_Lan_rd.Checked)
                {
                    fp.WriteLine("IFL,1");
                }

                // Each octet is the decimal Value of its NumericUpDown turned into text, so 192 is
                // written as "IPB,192"-style lines with no padding.
                fp.WriteLine("IPA," + IpAddr_0_nud.Value.ToString());
                fp.WriteLine("IPB," + IpAddr_1_nud.Value.ToString());
                fp.WriteLine("IPC," + IpAddr_2_nud.Value.ToString());
                fp.WriteLine("IPD," + IpAddr_3_nud.Value.ToString());
                // This is -1 when nothing is selected in the combo box.
                fp.WriteLine("DLS," + LanguageSelect_cmb.SelectedIndex.ToString());
                // Entries are written exactly as displayed, in list order, including their padded
                // key and the " | " separators, giving one IPL line per entry.
                for (int ii = 0; ii < ConnectTbl_lst.Items.Count; ii++)
                {
                    fp.WriteLine("IPL," + ConnectTbl_lst.Items[ii].ToString());
                }

                // Closing flushes the buffered text. Any exception thrown before this point is
                // handled in the catch, which closes the writer instead.
                fp.Close();

            }
            catch (System.Exception e)
            {
                if (fp != null)
                {
                    fp.Close();
                }
                if (s_LanguageSet == 1) Disp_ErrorMsg(0, s_MsgData[42, s_LanguageSet] + fname);
                else Disp_ErrorMsg(0, e.Message);
            }
        }

        /// <summary>
        /// Joins the path by hand with a backslash. The file name is fixed, so there is only one
        /// settings file per working directory.
        /// </summary>
        private string SetupInitFileName()
        {
            return System.IO.Directory.GetCurrentDirectory() + "\\psw_tmw.stg";
        }

        /// <summary>
        /// Recomputes every dependent Enabled, ReadOnly, Visible and colour setting from
        /// s_ConectState and the current selections. It holds no state of its own, so calling it
        /// again is harmless. Handlers call it after each change. Connection controls are enabled
        /// only while disconnected, and the test, CSV, direct I/O and memory groups only while
        /// connected.
        /// </summary>
        private void Set_EnableGroup()
        {
            bool disconnected = !s_ConectState;
            Interface_gb.Enabled = disconnected;
            // The USB and LAN groups are each enabled only when their own mode is chosen and there
            // is no connection.
            Usb_gb.Enabled = Connect_Usb_rd.Checked ? disconnected : false;
            Lan_gb.Enabled = Connect_Lan_rd.Checked ? disconnected : false;
            // In USB mode Open also needs a selected COM port. In LAN mode the only condition is
            // being disconnected.
            Open_bt.Enabled = (Connect_Usb_rd.Checked && (ComPort_lst.SelectedIndex < 0)) ? false : disconnected;
            Close_bt.Enabled = s_ConectState;

            TestControl_gb.Enabled = s_ConectState;
            t0xxCsvFile_gb.Enabled = s_ConectState;
            DirectReadWrite_gb.Enabled = s_ConectState;
            PswMemAccess_gb.Enabled = s_ConectState;
            Graph_Ovp_lbl.Enabled = s_ConectState;
            Graph_Ovp_txt.Enabled = s_ConectState;
            Graph_Ocp_lbl.Enabled = s_ConectState;
            Graph_Ocp_txt.Enabled = s_ConectState;

            ConnectTbl_lst.Enabled = disconnected;
            IpAddr_Del_bt.Enabled = (ConnectTbl_lst.SelectedIndex < 0) ? false : disconnected;
            // In LAN mode this button stays enabled whatever the connection state. In USB mode it
            // needs a selected port, because Set_AddrList_bt_Click builds the key from that port.
            Set_AddrList_bt.Enabled = Connect_Usb_rd.Checked ? (0 <= ComPort_lst.SelectedIndex) : true;

            int stepRow = SelectDataGridViewRow(StepList_dgv);
            // Insert needs a selected row past row 0, so the Start row stays first. It also needs
            // Rows.Count - 1 below Cycle_End_nud.Maximum. With Maximum 10: 10 rows gives 9 < 10,
            // so Insert is enabled; 11 rows gives 10 < 10, so it is disabled.
            EditStep_Ins_bt.Enabled = (0 < stepRow) && (StepList_dgv.Rows.Count - 1 < (int)Cycle_End_nud.Maximum);
            // Delete needs more than three rows and a selected row that is neither the first nor
            // the last. With four rows, only rows 1 and 2 can be deleted.
            EditStep_Del_bt.Enabled = (3 < StepList_dgv.Rows.Count) && (0 < stepRow) && (stepRow < StepList_dgv.Rows.Count - 1);

            // The lock box is enabled only while it is checked. Once unlocked it cannot be ticked
            // again here; Set_EditStep_DefaultData and other code set it.
            MemoLock_chk.Enabled = MemoLock_chk.Checked;
            CondMemo_txt.ReadOnly = MemoLock_chk.Checked;
            // The background colour is taken from other controls, so a locked memo looks like the
            // receive label and an unlocked one looks like the editable command combo.
            CondMemo_txt.BackColor = MemoLock_chk.Checked ? Lan_ReciveData_lbl.BackColor : CommSend_cmb.BackColor;
            EditFolerName_txt.Visible = EditFolerName_rd.Checked;
            t0xxFolerName_txt.Visible = t0xxFolerName_rd.Checked;

            // The label is tinted orange while connected and WhiteSmoke while disconnected. The
            // direct-write label copies the same colour.
            t0xxCsvFile_lbl.BackColor = s_ConectState ? Color.FromArgb(255, 224, 192) : Color.WhiteSmoke;
            DirectWrite_lbl.BackColor = t0xxCsvFile_lbl.BackColor;
        }


        /// <summary>
        /// Clears the highlight on all rows in columns 0 and 1, then tints the row of the selected
        /// memory. Get_SelectMemory is 1-based, so memory 3 maps to row 2. One memory radio button
        /// must be checked; with none, the row would be -1.
        /// </summary>
        private void SetCursol_PswMemory_dgv()
        {
            for (int ii = 0; ii < PswMemory_dgv.Rows.Count; ii++)
            {
                PswMemory_dgv[0, ii].Style.BackColor = Color.White;
                PswMemory_dgv[0, ii].Style.SelectionBackColor = Color.White;
                PswMemory_dgv[1, ii].Style.BackColor = Color.White;
            }
            int row = Get_SelectMemory() - 1;
            PswMemory_dgv[0, row].Style.BackColor = Color.FromArgb(192, 255, 255);
            // SelectionBackColor is set to match BackColor so the tint stays visible when the cell
            // is selected. Column 1 only gets BackColor.
            PswMemory_dgv[0, row].Style.SelectionBackColor = PswMemory_dgv[0, row].Style.BackColor;
            PswMemory_dgv[1, row].Style.BackColor = PswMemory_dgv[0, row].Style.BackColor;
            // Forces a repaint so the new colours show at once.
            PswMemory_dgv.Invalidate();
        }

        /// <summary>
        /// Resets the box to the base size in s_CondMemo_txt_W and s_CondMemo_txt_H before scaling.
        /// This keeps repeated toggles from compounding: a 200x100 base always becomes 600x400,
        /// never larger.
        /// </summary>
        private void SetView_CondMemo_txt()
        {
            CondMemo_txt.Width = s_CondMemo_txt_W;
            CondMemo_txt.Height = s_CondMemo_txt_H;
            if (MemoPriorityDisp_chk.Checked)
            {
                CondMemo_txt.Width *= 3;
                CondMemo_txt.Height *= 4;
                CondMemo_txt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            }
            else
            {
                CondMemo_txt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            }
        }

        #endregion

        #region ----------  Direct I/O contral

        private void SelectIfMode_rd_CheckedChanged(object sender, System.EventArgs e)
        {
            Set_EnableGroup();
        }

        /// <summary>
        /// Clearing the table selection makes the next Set_AddrList_bt_Click work from the ports or
        /// octets rather than a table entry. It also disables the Delete button through
        /// Set_EnableGroup.
        /// </summary>
        private void ComPort_lst_Click(object sender, System.EventArgs e)
        {
            ConnectTbl_lst.SelectedIndex = -1;
            Set_EnableGroup();
        }

        private void ComPortSearch_bt_Click(object sender, System.EventArgs e)
        {
            Setup_ComPortList();
            Set_EnableGroup();
        }

        /// <summary>
        /// Rebuilds the port list from WMI device names. Each name is expected to end in "(COMn)"
        /// with a space before the "(". For "USB Serial Port (COM3)", the text inside the
        /// parentheses, "COM3", is padded to 7 characters, giving "COM3   ", and then followed by
        /// "： " and "USB Serial Port". The first 6 characters of each item act as its port key.
        /// </summary>
        private void Setup_ComPortList()
        {
            string[] ComDev;

            ComPort_lst.Items.Clear();
            ComDev = GetDeviceNames();
            if (ComDev != null)
            {
                for (int ii = 0; ii < ComDev.Length; ii++)
                {
                    string buf = ComDev[ii];
                    int Pos = buf.LastIndexOf("(");
                    ComPort_lst.Items.Add(
                        (buf.Substring(Pos + 1, buf.Length - Pos - 2) + "    ").Substring(0, 7) + "： " +
                        buf.Substring(0, Pos - 1));
                }
            }
        }

        /// <summary>
        /// Lists every Win32_PnPEntity whose Name contains COM followed by one to three digits,
        /// with the first digit non-zero. Names come back in the order WMI returns them. The result
        /// is null, not an empty array, when nothing matches, and Setup_ComPortList checks for
        /// that.
        /// </summary>
        public string[] GetDeviceNames()
        {
            ArrayList namelist = new ArrayList();
            Regex r = new Regex(@"(COM[1-9][0-9]?[0-9]?)");
            ManagementClass mc = new ManagementClass("Win32_PnPEntity");
            ManagementObjectCollection moc = mc.GetInstances();
            foreach (ManagementObject mo in moc)
            {
                object name = mo.GetPropertyValue("Name");
                if (name != null)
                {
                    string str = name.ToString();
                    if (r.IsMatch(str))
                    {
                        namelist.Add(str);
                    }
                }
            }
            // Copies the ArrayList into a string[] in the same order.
            if (namelist.Count > 0)
            {
                string[] ret = new string[namelist.Count];
                int i = 0;
                foreach (object lst in namelist)
                {
                    ret[i++] = lst.ToString();
                }
                return ret;
            }
            return null;
        }

        /// <summary>
        /// Compares the first 6 characters of each port item with buf, which callers take from a
        /// table entry. Table key "COM3   ..." gives "COM3  ", which matches the item "COM3   ：
        /// ...". Returns the first match, or -1 if there is none.
        /// </summary>
        private int Select_ComPortIndex(string buf)
        {
            for (int ii = 0; ii < ComPort_lst.Items.Count; ii++)
            {
                if (ComPort_lst.Items[ii].ToString().Substring(0, 6) == buf)
                {
                    return ii;
                }
            }
            return (-1);
        }

        /// <summary>
        /// Builds a 15-character key, then the entry "key | name(19) | serial". An entry with the
        /// same key is replaced in place; otherwise the new entry is appended and the list is
        /// sorted once. In USB mode the key comes from the selected port. In LAN mode it comes from
        /// the selected table entry if there is one, else from the four octet boxes.
        /// </summary>
        private void Set_AddrList_bt_Click(object sender, System.EventArgs e)
        {
            string key = "";
            if (Connect_Usb_rd.Checked)
            {
                if (ComPort_lst.SelectedIndex < 0) { return; }
                // The key is padded to 15 characters so that COM entries have the same
                // width as IP keys such as "192.168.  1. 10". All entries then compare and sort
                // alike.
                key = (ComPort_lst.Text.Substring(0, 7) + "           ").Substring(0, 15);
            }
            else if (ConnectTbl_lst.SelectedIndex < 0)
            {
                // Each octet is right-aligned to 3 characters, so 192, 168, 1, 10 gives "192.168.
                // 1. 10", which is exactly 15 characters like the COM keys.
                key = Get_IpAddrString((int)IpAddr_0_nud.Value);
                key = key + "." + Get_IpAddrString((int)IpAddr_1_nud.Value);
                key = key + "." + Get_IpAddrString((int)IpAddr_2_nud.Value);
                key = key + "." + Get_IpAddrString((int)IpAddr_3_nud.Value);
            }
            else
            {
                // Reusing the selected entry's key makes the loop below overwrite that entry, even
                // if the octet boxes now hold other values.
                key = ConnectTbl_lst.Items[ConnectTbl_lst.SelectedIndex].ToString().Substring(0, 15);
            }
            // Layout: the key is at 0-14, " | " at 15-17, and the unit name starts at 18, padded
            // or cut to 19 characters. The serial number follows after a second " | ".
            string data = key + " | " +
                          (UnitName_lbl.Text + "                    ").Substring(0, 19) + " | " +
                          UnitSerial_no_lbl.Text;
            for (int ii = 0; ii < ConnectTbl_lst.Items.Count; ii++)
            {
                string buf = ConnectTbl_lst.Items[ii].ToString();
                if (key == buf.Substring(0, 15))
                {
                    // Position 18 is the first character of the unit name. If the new entry has a
                    // blank name and the stored one has a name, the user is asked before
                    // overwriting. Answering No keeps the old entry.
                    if ((data.Substring(18, 1) == " ") && (buf.Substring(18, 1) != " "))
                    {
                        buf = buf + s_MsgData[61, s_LanguageSet];
                        if (MessageBox.Show(buf, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    ConnectTbl_lst.Items[ii] = data;
                    return;
                }
            }
            ConnectTbl_lst.Items.Add(data);
            // Setting Sorted to true sorts the current items once. Setting it back to false leaves
            // them in that order, so later in-place replacements do not reorder the list.
            ConnectTbl_lst.Sorted = true;
            ConnectTbl_lst.Sorted = false;
        }

        /// <summary>
        /// Right-aligns a number in 3 characters by adding two spaces and keeping the last three: 5
        /// becomes "  5", 10 becomes " 10", 192 stays "192". Values above 999 would lose their
        /// leading digits.
        /// </summary>
        private string Get_IpAddrString(int no)
        {
            //    000 ~ 255
            string buf = "  " + no.ToString();
            return buf.Substring(buf.Length - 3, 3);
        }

        private void IpAddr_Del_bt_Click(object sender, System.EventArgs e)
        {
            if (0 <= ConnectTbl_lst.SelectedIndex)
            {
                ConnectTbl_lst.Items.RemoveAt(ConnectTbl_lst.SelectedIndex);
            }
            Set_EnableGroup();
        }

        /// <summary>
        /// Entering an octet box drops the table selection, so Set_AddrList_bt_Click builds the key
        /// from the octets rather than from an entry.
        /// </summary>
        private void IpAddr_nud_Enter(object sender, System.EventArgs e)
        {
            ConnectTbl_lst.SelectedIndex = (-1);
        }

        /// <summary>
        /// While connected, this only refreshes control states and never switches the interface.
        /// When disconnected, choosing a COM entry switches to USB and selects its port, rescanning
        /// the ports once if it is not listed. If the port is still missing, the index stays -1 and
        /// no port is selected. Choosing a LAN entry switches to LAN and clears the port selection;
        /// the octet boxes are left unchanged.
        /// </summary>
        private void IpAddr_lst_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (s_ConectState)
            {
                Set_EnableGroup();
                return;
            }
            int index = ConnectTbl_lst.SelectedIndex;
            if (0 <= index)
            {
                if (ConnectTbl_lst.Items[index].ToString().Substring(0, 3) == "COM")
                {
                    Connect_Usb_rd.Checked = true;
                    // The first 6 characters of the key, such as "COM3  ", match the 6-character
                    // prefix that Select_ComPortIndex compares.
                    string port = ConnectTbl_lst.Items[index].ToString().Substring(0, 6);
                    index = Select_ComPortIndex(port);
                    if (index < 0) {
                        Setup_ComPortList();
                        index = Select_ComPortIndex(port);
                    }
                    ComPort_lst.SelectedIndex = index;
                }
                else
                {
                    Connect_Lan_rd.Checked = true;
                    ComPort_lst.SelectedIndex = (-1);
                }
            }
            Set_EnableGroup();
        }

        private void Cont_Cls_bt_Click(object sender, System.EventArgs e)
        {
            Send_TestCommand("*CLS");
        }

        private void Cont_OutputOn_bt_Click(object sender, System.EventArgs e)
        {
            Send_TestCommand("OUTPut ON");
        }

        private void Cont_OutputOff_bt_Click(object sender, System.EventArgs e)
        {
            Send_TestCommand("OUTPut OFF");
        }

        private void Cont_SetVolt_bt_Click(object sender, System.EventArgs e)
        {
            // The text box content is appended as it stands, without any numeric check.
            Send_TestCommand("VOLTage " + Cont_SetVolt_txt.Text);
        }

        private void Cont_SetCurr_bt_Click(object sender, System.EventArgs e)
        {
            Send_TestCommand("CURRent " + Cont_SetCurr_txt.Text);
        }

        private void Cont_MeasVolt_bt_Click(object sender, System.EventArgs e)
        {
            Send_TestCommand("MEASure:VOLTage?");
        }

        private void Cont_MeasCurr_bt_Click(object sender, System.EventArgs e)
        {
            Send_TestCommand("MEASure:CURRent?");
        }

        private void Cont_MeasWatt_bt_Click(object sender, System.EventArgs e)
        {
            Send_TestCommand("MEASure:POWer?");
        }

        private void Cont_Q_TestMode_bt_Click(object sender, System.EventArgs e)
        {
            Send_TestCommand("PROGram:STATe?");
        }

        private void Cont_Q_TestRun_bt_Click(object sender, System.EventArgs e)
        {
            Send_TestCommand("PROGram:SEQuence?");
        }

        private void Cont_Error_bt_Click(object sender, System.EventArgs e)
        {
            Send_TestCommand("SYSTem:ERRor?");
        }

        /// <summary>
        /// Start_TestMode can return early after disabling the tabs or showing the progress bar.
        /// Running these two lines after every return restores the panel whether the start
        /// succeeded, failed or timed out.
        /// </summary>
        private void Cont_TestOn_bt_Click(object sender, System.EventArgs e)
        {
            Start_TestMode();
            Set_EnablePanel(true);
            Cont_TestOn_pgb.Visible = false;
        }

        private void Set_EnablePanel(bool enb)
        {
            tabControl1.Enabled         = enb;
            FileLoad_bt.Enabled         = enb;
            EditFileName_txt.Enabled    = enb;
            FileSave_bt.Enabled         = enb;
        }

        /// <summary>
        /// Starts the selected test program and waits for its sequence to be ready. First, memory
        /// access is switched on and the memory table must read back "3". Then the program state
        /// and sequence are queried; a sequence already running aborts. If needed, the selected
        /// program is named and run. Finally PROG:SEQ? is polled until its reply starts with WAIT,
        /// and the sequence is then run. The whole wait times out after 30 seconds.
        /// </summary>
        private void Start_TestMode()
        {
            int  sel = 0;

            Lan_ReciveData_lst.Items.Clear();
            for (int ii = 0; ii < s_SelectTest_rd.Length; ii++)
            {
                if (s_SelectTest_rd[ii].Checked)
                {
                    // The loop does not break, so if several radio buttons were checked, the
                    // highest index would win.
                    sel = ii + 1;
                }
            }
            if (sel < 1) { return; }

            try 
            {
                MemoryAccsessON();
                // A 150 ms pause after switching on memory access, before the memory table is
                // read.
                System.Threading.Thread.Sleep(150);

                string buf = Update_PswMemoryTable(sel);
                // Any reply other than "3" stops here, before any program state is changed.
                if (buf != "3")
                {
                    // PSW Parameter Read Error
                    Disp_ErrorMsg(0, 34);
                    return;
                }

                tabControl1.Enabled = false;
                string[] retMode, retSeq;
                // The state reply is split on commas: field 0 is the state and field 1 is the
                // quoted program name. A reply with no comma makes field 1 throw, and the catch
                // below reports it.
                retMode = Query_IfData("PROG:STATe?").Split(',');
                retSeq = Query_IfData("PROG:SEQ?").Split(',');

                if (retSeq[0] == "RUN")
                {
                    Disp_ErrorMsg(1, 49);
                    return;
                }
                // For sel 3 the expected name is "\"3\"". If it differs, a running program is
                // stopped, the name is set and the program run. If it already matches, the program
                // is only started when it is not running.
                if (("\"" + sel.ToString().Trim() + "\"") != retMode[1])
                {
                    if (retMode[0] == "RUN")
                    {
                        Send_TestCommand("PROG:STATe STOP");
                        // A 500 ms wait after STOP before renaming the program.
                        System.Threading.Thread.Sleep(500);
                    }
                    Send_TestCommand("PROG:NAME \"" + sel.ToString("##")   + "\"");
                    System.Threading.Thread.Sleep(150);
                    Send_TestCommand("PROG:STAT RUN");
                }
                else if (retMode[0] != "RUN")
                {
                    Send_TestCommand("PROG:STAT RUN");
                }
                Message_lst.Refresh();

                string ret = "";
                int i = 0;
                int cnt = 0;

                // 300 ticks of 100 ms each give the 30-second timeout.
                Cont_TestOn_pgb.Maximum = 300;
                System.Diagnostics.Stopwatch SW = new System.Diagnostics.Stopwatch();
                SW.Start();
                
                do
                {   
                    System.Threading.Thread.Sleep(150);
                    // cnt is the elapsed time in tenths of a second. With the 150 ms sleep it
                    // grows by about 1 or 2 on each pass.
                    cnt = (int)(SW.ElapsedMilliseconds / 100);
                    ret = Query_IfData("PROG:SEQ?");
                    // 最大タイム　<= 経過タイム
                    if (Cont_TestOn_pgb.Maximum <= cnt)
                    {
                        // StepTestを強制終了
                        Send_TestCommand("PROG:STAT STOP");

                        // Timeout Error exit
                        Disp_ErrorMsg(0, 0);
                        SW.Stop();
                        Add_MessageList("Stop on timeout");
                        return;
                    }
                    // This is set only after the timeout check, so cnt is always below Maximum
                    // here; a ProgressBar Value above Maximum would throw.
                    Cont_TestOn_pgb.Value = cnt;
                    // 12 tenths of a second are allowed before the reply is checked for
                    // STOP and the progress bar is shown.
                    if (12 < cnt)
                    {
                        if (ret.Substring(0, 4) == "STOP")
                        {
                            Disp_ErrorMsg(0, 0);
                            SW.Stop();
                            Add_MessageList("Stop on Test file error");
                            return;
                        }
                        // The panel is locked and the bar shown only once, on the first pass after
                        // 1.2 s, so fast starts never disable the panel.
                        if (!Cont_TestOn_pgb.Visible)
                        {
                            //progressBar 表示  / tabControl1にロック
                            Set_EnablePanel(false);
                            Cont_TestOn_pgb.Visible = true;
                        }
                        // The loop runs on the UI thread. Calling DoEvents every fifth pass, about
                        // every 0.75 s, lets the form repaint and the progress bar move.
                        if ((i++ % 5) == 0)
                        {
                            System.Windows.Forms.Application.DoEvents();
                        }
                    }
                }
                while (ret.Substring(0, 4) != "WAIT");

                SW.Stop();
                // The sequence is started only after the reply reads WAIT. The logged count is the
                // elapsed time in tenths of a second.
                Send_TestCommand("PROG:SEQ RUN");
                Add_MessageList("Start Count = " + cnt.ToString());

            }
            catch (Exception ex)
            {
                // Errors from queries or short replies end up here. Re-enabling the panel is left
                // to the caller.
                Disp_ErrorMsg(0, ex.Message);
            }
        }

        private void Cont_TestOff_bt_Click(object sender, System.EventArgs e)
        {
            // The sequence is stopped before the program state, with 300 ms between commands.
            Send_TestCommand("PROG:SEQ STOP");
            System.Threading.Thread.Sleep(300);
            Send_TestCommand("PROG:STATe STOP");
            System.Threading.Thread.Sleep(300);
        }

        private void CommSend_bt_Click(object sender, System.EventArgs e)
        {
            Send_TestCommand(CommSend_cmb.Text);
        }

        /// <summary>
        /// Ignores empty text. The command is moved to the top of the history combo, dropping any
        /// earlier copy, and the history is capped at 25. The command is then sent and logged. It
        /// counts as a query only when "?" appears after the first character. "MEASure:VOLTage?" is
        /// padded to 18 characters and logged as "... &lt;- reply"; "OUTPut ON" is logged with "
        /// -&gt;".
        /// </summary>
        private void Send_TestCommand(string msg)
        {
            if (msg == "") { return; }

            Lan_ReciveData_lst.Items.Clear();
            // ComboBoxの最新化
            CommSend_cmb.Items.Remove(msg);
            CommSend_cmb.Items.Insert(0, msg);
            // After the insert the count can be 26, and the oldest item, at index 25, is removed.
            if (25 < CommSend_cmb.Items.Count)
            {
                CommSend_cmb.Items.RemoveAt(25);
            }
            CommSend_cmb.Text = msg;

            // 送受信 log表示
            string buf = msg;
            // Commands of 18 characters or more are not padded, so their arrows do not line up
            // with the shorter ones.
            if (buf.Length < 18) { buf = (buf + "                      ").Substring(0, 18); }
            if (0 < msg.IndexOf("?"))
            {
                buf = buf + " <- " + Query_IfData(msg);
            }
            else
            {
                buf += " ->";
                Send_IfData(msg);
            }
            Add_MessageList(buf);
        }

        /// <summary>
        /// Keeps at most 150 lines by dropping the oldest. The newest line is then selected so the
        /// list scrolls to it.
        /// </summary>
        private void Add_MessageList(string msg)
        {
            // max 150
            Message_lst.Items.Add(msg);
            if (150 < Message_lst.Items.Count)
            {
                Message_lst.Items.RemoveAt(0);
            }
            Message_lst.SelectedIndex = Message_lst.Items.Count - 1;
        }

        private void Cont_DeleteResult_bt_Click(object sender, System.EventArgs e)
        {
            Message_lst.Items.Clear();
        }

        private void SelectMemory_rd_Click(object sender, System.EventArgs e)
        {
            SetCursol_PswMemory_dgv();
        }

        private void MemoPriorityDisp_chk_CheckedChanged(object sender, System.EventArgs e)
        {
            SetView_CondMemo_txt();
        }

        /// <summary>
        /// Runs only when the user unchecks a memo that looks locked. Yes strips the text down to
        /// its memo lines; No sets the lock back on. Set_EnableGroup then disables the box if it is
        /// unchecked.
        /// </summary>
        private void MemoLock_chk_Click(object sender, System.EventArgs e)
        {
            if (!MemoLock_chk.Checked && Check_LockCondMemo())
            {
                if (Disp_QuestionMsg(1) == DialogResult.Yes)
                {
                    Memo_UnlockManage();
                }
                else
                {
                    MemoLock_chk.Checked = true;
                }
            }
            Set_EnableGroup();
        }

        /// <summary>
        /// "memo," is matched case-sensitively, while "cycle," is matched in any case. Both must be
        /// present.
        /// </summary>
        private bool Check_LockCondMemo()
        {
            if ((0 <= CondMemo_txt.Text.IndexOf("memo,")) &&
                (0 <= CondMemo_txt.Text.ToLower().IndexOf("cycle,")))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Keeps only lines whose first field is "memo" and joins their text with CRLF. If the
        /// second field contains a quote, the text between the first pair of quotes is used
        /// instead, so `memo,"a,b"` yields "a,b" rather than "\"a". The lines are split on '\n',
        /// and Trim removes the leftover '\r'.
        /// </summary>
        private void Memo_UnlockManage()
        {
            string[] lines = CondMemo_txt.Text.Split('\n');
            string[] items, ff;
            CondMemo_txt.Text = "";

            for (int ii = 0; ii < lines.Length; ii++)
            {
                items = lines[ii].Split(',');
                if (items[0].Trim() == "memo")
                {
                    if (0 <= items[1].IndexOf('"'))
                    {
                        ff = lines[ii].Split('"');
                        items[1] = ff[1];
                    }
                    if (CondMemo_txt.Text == "")
                    {
                        CondMemo_txt.Text = items[1].Trim();
                    }
                    else
                    {
                        CondMemo_txt.Text = CondMemo_txt.Text + "\r\n" + items[1].Trim();
                    }
                }
            }

            CondMemo_txt.SelectionStart = 0;
        }

        #endregion

        #region ----------  Select Test contral

        /// <summary>
        /// Returns the 1-based index of the first checked memory radio button, or 0 when none is
        /// checked.
        /// </summary>
        private int Get_SelectMemory()
        {
            for (int ii = 0; ii < s_SelectMemory_rd.Length; ii++)
            {
                if (s_SelectMemory_rd[ii].Checked)
                {
                    return (ii + 1);
                }
            }
            return 0;
        }

        private void Cycle_Start_bt_Click(object sender, System.EventArgs e)
        {
            int err = 0;
            Set_Position_StartEnd(false, ref err);
            // The value is clamped into the control's range first, because assigning a
            // NumericUpDown Value outside Minimum and Maximum throws.
            decimal val = s_Execute_Start;
            if (val < Cycle_Start_nud.Minimum) { val = Cycle_Start_nud.Minimum; }
            if (val > Cycle_Start_nud.Maximum) { val = Cycle_Start_nud.Maximum; }
            Cycle_Start_nud.Value = val;
        }

        private void Cycle_End_bt_Click(object sender, System.EventArgs e)
        {
            int err = 0;
            Set_Position_StartEnd(false, ref err);
            decimal val = s_Execute_End;
            if (val < Cycle_End_nud.Minimum) { val = Cycle_End_nud.Minimum; }
            if (val > Cycle_End_nud.Maximum) { val = Cycle_End_nud.Maximum; }
            Cycle_End_nud.Value = val;
        }

        /// <summary>
        /// Inserts a blank row at the selected row, pushing the selected row down. The new row is
        /// filled with ON and a duration of 1. Set_EnableGroup only enables this button for rows
        /// past 0, so Start stays first.
        /// </summary>
        private void EditStep_Ins_bt_Click(object sender, System.EventArgs e)
        {
            int row = SelectDataGridViewRow(StepList_dgv);
            StepList_dgv.Rows.Insert(row, 1);
            StepList_dgv[1, row].Value = "ON";          // setup state
            StepList_dgv[2, row].Value = "1";           // duration
            SetNo_StepList_dgv();
            View_StepListData();
            Set_EnableGroup();
        }

        private void EditStep_Del_bt_Click(object sender, System.EventArgs e)
        {
            int row = SelectDataGridViewRow(StepList_dgv);
            // The last row is never removed here.
            if (row < StepList_dgv.Rows.Count - 1)
            {
                StepList_dgv.Rows.RemoveAt(row);
                SetNo_StepList_dgv();
                View_StepListData();
                Set_EnableGroup();
            }
        }

        private void EditStep_Default_bt_Click(object sender, System.EventArgs e)
        {
            Set_EditStep_DefaultData();
            Set_EnableGroup();
        }

        /// <summary>
        /// Resets the editor to a two-row list, Start then End, with execution range 1-2, one
        /// cycle, the memo cleared and unlocked, and s_StepListRow set to 0.
        /// </summary>
        private void Set_EditStep_DefaultData()
        {
            s_Execute_Start = 1;
            s_Execute_End   = 2;
            CondCycle_nud.Value = 1;
            Cycle_Start_nud.Value = 1;
            Cycle_End_nud.Value = 2;
            CondVI_rd.Checked = true;
            CondMemo_txt.Text = "";
            MemoLock_chk.Checked = false;
            MemoPriorityDisp_chk.Checked = false;

            //グリッドデータ初期化
            s_StepListRow = 0;
            StepList_dgv.Rows.Clear();
            StepList_dgv.Rows.Add();
            StepList_dgv.Rows.Add();
            StepList_dgv.CurrentCell = StepList_dgv[0, 0];
            StepList_dgv[0, 0].Value = "Start";         // Start-END
            StepList_dgv[1, 0].Value = "ON";            // ON-OFF
            StepList_dgv[2, 0].Value = "1";             // duration
            StepList_dgv[3, 0].Value = "0";             // V
            StepList_dgv[4, 0].Value = "0";             // I
            StepList_dgv[5, 0].Value = "MAX";
            StepList_dgv[6, 0].Value = "MAX";
            StepList_dgv[7, 0].Value = "ON";            // ON-OFF
            StepList_dgv[8, 0].Value = "CVHS";          // CVHS-CCHS-CVLS-CCLS
            StepList_dgv[9, 0].Value = "MAX";
            StepList_dgv[SLD_VSR_D, 0].Value = "MAX";
            StepList_dgv[SLD_ISR_U, 0].Value = "MAX";
            StepList_dgv[SLD_ISR_D, 0].Value = "MAX";

            StepList_dgv[0, 1].Value = "End";           // Start-END
            StepList_dgv[1, 1].Value = "OFF";           // ON-OFF
            StepList_dgv[2, 1].Value = "0.1";           // duration
            SetNo_StepList_dgv();
            View_StepListData();
            // Row 0 is written as Start again after View_StepListData runs, so the cell ends as
            // "Start" whatever that call wrote.
            StepList_dgv[0, 0].Value = "Start";         // Start-END
            Set_Execute_StartEnd_lbl();
            StepData_Point_txt.Enabled = false;
        }

        private void Set_Execute_StartEnd_lbl()
        {
            Execute_Start_lbl.Text = s_Execute_Start.ToString();
            Execute_End_lbl.Text = s_Execute_End.ToString();
        }

        /// <summary>
        /// Numbers the row headers 1 to Count-1. The last row gets no number: with 3 rows, rows 0
        /// and 1 get "1" and "2".
        /// </summary>
        private void SetNo_StepList_dgv()
        {
            for (int ii = 1; ii < StepList_dgv.Rows.Count; ii++)
            {
                StepList_dgv.Rows[ii - 1].HeaderCell.Value = ii.ToString();
            }
        }

        #endregion

        /// <summary>
        /// The page is disabled during the check. If any errors are found, the tab control switches
        /// to the tab at index 3.
        /// </summary>
        private void Edit_Check_bt_Click(object sender, System.EventArgs e)
        {
            tabPage2.Enabled = false;
            int ret = Check_StepListFormat(0);
            tabPage2.Enabled = true;
            if (0 < ret)
            {
                tabControl1.SelectedIndex = 3;
            }
        }

        /// <summary>
        /// Checks the global step positions and then each of the first Rows.Count-1 rows. err is
        /// passed by reference through Set_StepDataErrorMsg and Chk_StepLineData, and callers treat
        /// any positive return as a failed check.
        /// </summary>
        private int Check_StepListFormat(int func)
        {
            int err = 0;

            StepDataErrorMsg_txt.Text = "";
            int cnt = StepList_dgv.Rows.Count - 1;
            if (cnt < 2)
            {
                Set_StepDataErrorMsg(ref err, s_MsgData[2, s_LanguageSet]);
            }

            //ステップ位置のチェック
            Set_Position_StartEnd(true, ref err);
            // The execution range must be at least one step long, and its end must lie within the
            // checked rows: with cnt 5, an End of 6 is an error.
            if (s_Execute_Start >= s_Execute_End)
            {
                Set_StepDataErrorMsg(ref err, s_MsgData[4, s_LanguageSet]);
            }
            if (cnt < s_Execute_End)
            {
                Set_StepDataErrorMsg(ref err, s_MsgData[5, s_LanguageSet]);
            }
            if ((int)Cycle_End_nud.Maximum < s_Execute_End)
            {
                Set_StepDataErrorMsg(ref err, s_MsgData[46, s_LanguageSet]);
            }
            // The cycle range must lie inside the execution range: start at or after Execute
            // Start, end at or before Execute End. The two outer bounds share message 3.
            if (s_Execute_Start > (int)Cycle_Start_nud.Value)
            {
                Set_StepDataErrorMsg(ref err, s_MsgData[3, s_LanguageSet]);
            }
            if (s_Execute_Start > (int)Cycle_End_nud.Value)
            {
                Set_StepDataErrorMsg(ref err, s_MsgData[50, s_LanguageSet]);
            }
            if (s_Execute_End < (int)Cycle_End_nud.Value)
            {
                Set_StepDataErrorMsg(ref err, s_MsgData[3, s_LanguageSet]);
            }
            // A blank line separates the global messages from the per-row messages.
            if (0 < err) { StepDataErrorMsg_txt.Text += "\r\n"; }

            // The row scan stops once err reaches 50, which limits how long the error
            // text can grow.
            for (int ii = 0; (ii < cnt) && (err < 50); ii++)
            {
                Chk_StepLineData(func, ref err, ii);
            }
            StepDataErrorMsg_txt.SelectionStart = 0;

            return err;
        }

        /// <summary>
        /// Reads the option code from column 0 and checks the row's cells for that kind of step.
        /// Messages build up in msg, and a non-empty msg is added once, headed "Step n )", with n
        /// 1-based.
        /// </summary>
        private void Chk_StepLineData(int func, ref int err, int row)
        {
            string buf = "";
            string msg = "";

            buf = Get_DataGridViewStr(0, row, StepList_dgv);
            int data = Get_OptionCode(buf);
            buf = Get_DataGridViewStr(1, row, StepList_dgv);            // ON-OFF
            // Rows whose option code is above OPT_CODE_NONE skip the ON/OFF check on column 1.
            if ((data <= OPT_CODE_NONE) && (buf != "ON") && (buf != "OFF"))
            {
                msg = msg + s_MsgData[6, s_LanguageSet];
            }
            buf = Get_DataGridViewStr(2, row, StepList_dgv);
            // duration check
            switch (data & 0xf0)
            {
                // The high nibble picks the step family and the low nibble the variant. Only
                // OPT_CODE_LOG_1 checks its duration; other log variants pass unchecked.
                case OPT_CODE_LOG:
                    if (data == OPT_CODE_LOG_1)
                    {
                        Chk_Option_FuncData(OPT_CODE_LOG_1, buf, ref msg);
                    }
                    if (0 < msg.Length) { Set_StepDataErrorMsg(ref err, "Step " + (row + 1).ToString() + " )\r\n" + msg); }
                    break;
                // Under-voltage rows: the duration may be blank. Column 3 must lie in 0.1-60, and
                // column 4 must be at least 0.1 and no more than the limit read from the spec
                // grid.
                case OPT_CODE_UVP:
                    Chk_Option_FuncData(1, buf, ref msg);
                    buf = Get_DataGridViewStr(3, row, StepList_dgv);
                    Chk_Option_FuncData(OPT_CODE_UVP, buf, ref msg);
                    buf = Get_DataGridViewStr(4, row, StepList_dgv);
                    Chk_Option_FuncData(OPT_CODE_UVP_S, buf, ref msg);
                    if (0 < msg.Length) { Set_StepDataErrorMsg(ref err, "Step " + (row + 1).ToString() + " )\r\n" + msg); }
                    break;
                // Capacitor rows check the duration. The CAP_C variant also checks columns 3 and 4
                // against 0.001-999999999.999.
                case OPT_CODE_CAP:
                    Chk_Option_FuncData(1, buf, ref msg);
                    if (data == OPT_CODE_CAP_C)
                    {
                        buf = Get_DataGridViewStr(3, row, StepList_dgv);
                        Chk_Option_FuncData(2, buf, ref msg);
                        buf = Get_DataGridViewStr(4, row, StepList_dgv);
                        Chk_Option_FuncData(3, buf, ref msg);
                    }
                    if (0 < msg.Length) { Set_StepDataErrorMsg(ref err, "Step " + (row + 1).ToString() + " )\r\n" + msg); }
                    break;
                default:
                    // Normal rows: the duration must be a number from 0.05 to 1000000, with no MAX
                    // or MIN allowed. The other columns go to Chk_SelectData with indexes 0-7.
                    Chk_Option_FuncData(0, buf, ref msg);
                    Chk_SelectData(3, row, 0, func, ref msg);
                    Chk_SelectData(4, row, 1, func, ref msg);
                    Chk_SelectData(5, row, 2, func, ref msg);
                    Chk_SelectData(6, row, 3, func, ref msg);
                    buf = Get_DataGridViewStr(7, row, StepList_dgv);            // ON-OFF
                    if ((buf != "ON") && (buf != "OFF")) 
                    {
                        // A blank ON/OFF or mode cell is an error only on row 0; later rows may
                        // leave it blank.
                        if (buf == "") 
                        {
                            if (row == 0) 
                            {
                                msg += s_MsgData[9, s_LanguageSet];
                            }
                        }
                        else
                        {
                            msg += s_MsgData[10, s_LanguageSet];
                        }
                    }
                    buf = Get_DataGridViewStr(8, row, StepList_dgv);            // CVHS-CCHS-CVLS-CCLS
                    if ((buf != "CVHS") && (buf != "CCHS") && (buf != "CVLS") && (buf != "CCLS"))
                    {
                        if (buf == "")
                        {
                            if (row == 0)
                            {
                                msg += s_MsgData[11, s_LanguageSet];
                            }
                        }
                        else
                        {
                            msg += s_MsgData[12, s_LanguageSet];
                        }
                    }
                    Chk_SelectData(9, row, 4, func, ref msg);
                    Chk_SelectData(SLD_VSR_D, row, 5, func, ref msg);
                    Chk_SelectData(SLD_ISR_U, row, 6, func, ref msg);
                    Chk_SelectData(SLD_ISR_D, row, 7, func, ref msg);
                    if (0 < msg.Length) { Set_StepDataErrorMsg(ref err, "Step " + (row + 1).ToString() + " )\r\n" + msg); }
                    break;
            }
        }

        /// <summary>
        /// code selects the valid range and the message indexes: below range or not a number uses
        /// err, and above range uses err2. Codes 2, 3 and the LOG_1, UVP and UVP_S codes also
        /// accept MAX or MIN in any case. Code 1 accepts a blank value. Code 0 falls to default, so
        /// under the defaults "0.01" gets message 7, "2000000" gets 8, and "max" gets 7.
        /// </summary>
        private void Chk_Option_FuncData(int code, string buf, ref string msg)
        {
            double min = 0.05;
            double max = 1000000.0;
            int err = 7;
            int err2 = 8;

            bool rslt = true;
            double val = 0;
            bool flag = false;
            switch (code)
            {
                case 1:
                    rslt = false;
                    if (buf.Length == 0) { return; }
                    break;
                case 2:                min = 0.001; max = 999999999.999; err = err2 = 53;
                    break;
                case 3:               min = 0.001; max = 999999999.999; err = err2 = 54;
                    break;
                case OPT_CODE_LOG_1: min = 0.1; max = 999.9; err = err2 = 55;
                    break;
                case OPT_CODE_UVP: min = 0.1; max = 60.0; err = err2 = 56;
                    break;
                case OPT_CODE_UVP_S: min = 0.1; err = err2 = 62;
                    // The upper limit is row 0, column 2 of the spec grid, or 1000000 if that cell
                    // is not a number.
                    if (!double.TryParse(Get_DataGridViewStr(2, 0, PswSpec_dgv), out max))
                    {
                        max = 1000000.0;
                    }
                    break;
                default:
                    rslt = false;
                    break;
            }
            if (rslt)
            {
                buf = buf.ToUpper();
                if ((buf == "MAX") || (buf == "MIN")) { return; }
            }
            // A value that does not parse is reported with the below-range message, and each value
            // adds at most one message.
            flag = double.TryParse(buf, out val);
            if (!flag || val < min)
            {
                msg = msg + s_MsgData[err, s_LanguageSet]; return;
            }
            if (max < val)
            {
                msg = msg + s_MsgData[err2, s_LanguageSet];
            }
        }
    }
}
