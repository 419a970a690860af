/*
 * Drives the form through FormHarness against a supply reached over LAN, firing button handlers by
 * name and reading controls and private fields back. Each test builds its own harness in a using
 * block and connects first where it needs a unit. It then exercises one area: connect and close,
 * the saved connection list, memory write/read/erase, direct and t0xx file transfer, test run
 * control, or remote commands. FormHarness.Answer gives the reply to any message boxes shown
 * during an action and returns their texts, so tests can check both dialogs and form state.
 * Memory(n) yields a slash-separated pair for slot n, such as "N/N", "Y/Y", or "/" once cleared.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PSW_TestMode_Writing.Tests
{
    public class SupplyTests
    {
        /// <summary>
        /// Fires the memory write handler and answers its confirmation with overwrite. The default
        /// Yes lets a write replace an occupied memory, which later tests rely on when writing the
        /// same slot twice.
        /// </summary>
        static void Write(FormHarness h, DialogResult overwrite = DialogResult.Yes)
        {
            FormHarness.Answer(overwrite, () => h.Fire("Write_PswMemory_bt_Click"));
        }

        [Fact]
        public void ConnectOverLan_FillsUnitSpecAndMemoryTables_CloseClears()
        {
            using (FormHarness h = new FormHarness())
            {
                h.Connect();
                // Connecting fills the name, serial and version labels from the unit's identity
                // reply.
                Assert.Equal(new[] { "STANDIN-80-27", "SN000001", "01.00.0000" }, new[] { h.Text("UnitName_lbl"), h.Text("UnitSerial_no_lbl"), h.Text("UnitVer_no_lbl") });
                DataGridView spec = h.Get<DataGridView>("PswSpec_dgv");
                // Spec cells keep a trailing space after the value, so the expected strings
                // include it.
                Assert.Equal("84.000 ", spec[2, 0].Value);
                Assert.Equal("0.010 ", spec[1, 7].Value);
                // Slot 10 already has an entry right after connecting, so the memory table is
                // populated beyond the first slot.
                Assert.Equal("N/N", h.Memory(10));
                Assert.True(h.Get<GroupBox>("PswMemAccess_gb").Enabled);
                Assert.True(h.Get<GroupBox>("TestControl_gb").Enabled);

                // Close empties the labels and spec cells, resets memory entries to "/" and
                // disables memory access. spec is the same grid object as before, so it still
                // reflects the cleared state.
                h.Fire("Close_bt_Click");
                Assert.Equal("", h.Text("UnitName_lbl"));
                Assert.Equal("", spec[2, 0].Value);
                Assert.Equal("/", h.Memory(1));
                Assert.False(h.Get<GroupBox>("PswMemAccess_gb").Enabled);
            }
        }

        [Fact]
        public void ConnectOverLan_NothingListening_FailsAndStaysClosed()
        {
            using (FormHarness h = new FormHarness())
            {
                // Octets 0 and 3 and socket number 1 point the open attempt at a local port with
                // nothing listening.
                h.Get<NumericUpDown>("IpAddr_0_nud").Value = 127;
                h.Get<NumericUpDown>("IpAddr_3_nud").Value = 1;
                h.Get<Label>("SocketNo_lbl").Text = "1";
                var shown = FormHarness.Answer(DialogResult.OK, () => h.Fire("Open_bt_Click"));
                // The last dialog must be entry [27,0] of the form's s_MsgData table, compared
                // against the table itself rather than a literal.
                Assert.Equal(h.Get<string[,]>("s_MsgData")[27, 0], shown[shown.Count - 1]);
                Assert.False(h.Get<GroupBox>("PswMemAccess_gb").Enabled);
                // Open stays enabled and memory access stays disabled, so the form remains in its
                // closed state for a retry.
                Assert.True(h.Get<Button>("Open_bt").Enabled);
            }
        }

        [Fact]
        public void ConnectList_AddReplaceSelectAndDelete()
        {
            using (FormHarness h = new FormHarness())
            {
                h.Connect();
                ListBox list = h.Get<ListBox>("ConnectTbl_lst");
                h.Fire("Set_AddrList_bt_Click");
                // Adding the same connection twice leaves a single entry: the second add replaces
                // the first instead of duplicating it.
                h.Fire("Set_AddrList_bt_Click");
                // Each octet is right-aligned to three characters, followed by the padded name and
                // serial separated by " | ".
                Assert.Equal(new object[] { "127.  0.  0.  1 | STANDIN-80-27       | SN000001" }, new object[] { list.Items[0] });
                Assert.Single(list.Items);
                h.Fire("Close_bt_Click");

                // Octet 0 becomes 10 and USB is chosen before selecting the entry. Open then still
                // succeeds with no dialog, which shows that selection restores LAN mode and the
                // stored address.
                h.Get<NumericUpDown>("IpAddr_0_nud").Value = 10;     // the list entry's address is used
                h.Get<RadioButton>("Connect_Usb_rd").Checked = true;
                list.SelectedIndex = 0;
                Assert.True(h.Get<RadioButton>("Connect_Lan_rd").Checked);
                Assert.Empty(FormHarness.Answer(DialogResult.OK, () => h.Fire("Open_bt_Click")));
                Assert.Equal("STANDIN-80-27", h.Text("UnitName_lbl"));
                h.Fire("Close_bt_Click");

                list.SelectedIndex = 0;
                h.Fire("IpAddr_Del_bt_Click");
                Assert.Empty(list.Items);
            }
        }

        [Fact]
        public void WriteAndRead_TheSelectedMemory()
        {
            using (FormHarness h = new FormHarness())
            {
                h.Connect();
                // Moves the selection from memory 1 to memory 4, so the write lands in slot 4 and
                // only that slot shows Y/Y.
                h.Get<RadioButton>("SelectMemory_01_rd").Checked = false;
                h.Get<RadioButton>("SelectMemory_04_rd").Checked = true;
                h.Grid[2, 0].Value = "12";
                Write(h);
                Assert.Equal("Y/Y", h.Memory(4));

                // Resetting the editor to defaults first proves that the 12 seen afterwards came
                // back from memory.
                h.Fire("EditStep_Default_bt_Click");
                FormHarness.Answer(DialogResult.OK, () => h.Fire("Read_PswMemory_bt_Click"));
                Assert.Equal("12", h.Cell(2, 0));
                // Row 1 column 0 reads "End", so the read-back list has exactly the one edited
                // step.
                Assert.Equal("End", h.Cell(0, 1));

                h.Grid[2, 0].Value = "7";                      // overwrite asks first: No keeps 12
                // Exactly one dialog, the overwrite question, appears; answering No sends nothing,
                // so the following read still gives 12.
                Assert.Single(FormHarness.Answer(DialogResult.No, () => h.Fire("Write_PswMemory_bt_Click")));
                FormHarness.Answer(DialogResult.OK, () => h.Fire("Read_PswMemory_bt_Click"));
                Assert.Equal("12", h.Cell(2, 0));
            }
        }

        [Fact]
        public void Write_BadListGoesToTheCheckTabAndSendsNothing()
        {
            using (FormHarness h = new FormHarness())
            {
                h.Connect();
                // A 0 in the first step makes the list invalid. No dialog is shown, the tab
                // control jumps to index 3, and after a table refresh memory 1 is still N/N.
                h.Grid[2, 0].Value = "0";
                Assert.Empty(FormHarness.Answer(DialogResult.OK, () => h.Fire("Write_PswMemory_bt_Click")));
                Assert.Equal(3, h.Get<TabControl>("tabControl1").SelectedIndex);
                h.Fire("Update_PswMemory_bt_Click");
                Assert.Equal("N/N", h.Memory(1));
            }
        }

        [Fact]
        public void MemoryTable_EraseAndAllClear()
        {
            using (FormHarness h = new FormHarness())
            {
                h.Connect();
                // Memories 1 and 2 are both written so the erase can be shown to affect only the
                // selected slot.
                Write(h);
                h.Get<RadioButton>("SelectMemory_01_rd").Checked = false;
                h.Get<RadioButton>("SelectMemory_02_rd").Checked = true;
                Write(h);
                Assert.Equal("Y/Y", h.Memory(2));
                // Erase asks once; Yes clears memory 2 while memory 1 stays Y/Y. AllClear also
                // asks once and then clears memory 1.
                Assert.Single(FormHarness.Answer(DialogResult.Yes, () => h.Fire("Erase_PswMemory_bt_Click")));
                Assert.Equal("N/N", h.Memory(2));
                Assert.Equal("Y/Y", h.Memory(1));
                Assert.Single(FormHarness.Answer(DialogResult.Yes, () => h.Fire("AllClear_PswMemory_bt_Click")));
                Assert.Equal("N/N", h.Memory(1));
            }
        }

        [Fact]
        public void DirectReadAndWrite()
        {
            using (FormHarness h = new FormHarness())
            {
                h.Connect();
                // Writes StepDataTests.Sample to direct.csv and drops it on the direct-write
                // label, which stores it in memory 1.
                string file = FormHarness.WriteFile(h.Dir, "direct.csv", StepDataTests.Sample);
                h.Drop("DirectWrite_lbl_DragDrop", file);
                Assert.Equal("Y/Y", h.Memory(1));
                // work.dt is deleted first so the comparison proves DirectRead recreated it.
                // Cancel answers the dialog it shows, and the result must match the dropped csv
                // byte for byte.
                File.Delete(Path.Combine(h.Dir, "work.dt"));
                FormHarness.Answer(DialogResult.Cancel, () => h.Fire("DirectRead_bt_Click"));
                Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Path.Combine(h.Dir, "work.dt")));
            }
        }

        [Fact]
        public void T0xx_ExportAndImport()
        {
            using (FormHarness h = new FormHarness())
            {
                h.Connect();
                Write(h);
                // Exporting memory 1 creates t001.csv and a t001.tst holding "TST" and CRLF, and
                // logs "OK  <= t001.csv".
                string folder = Directory.CreateDirectory(Path.Combine(h.Dir, "t0xx")).FullName;
                h.Get<TextBox>("t0xxFolerName_txt").Text = folder;
                FormHarness.Answer(DialogResult.OK, () => h.Fire("t0xxCsvFile_bt_Click"));
                Assert.True(File.Exists(Path.Combine(folder, "t001.csv")));
                Assert.Equal("TST\r\n", File.ReadAllText(Path.Combine(folder, "t001.tst")));
                Assert.Contains("OK  <= t001.csv", System.Linq.Enumerable.Cast<object>(h.Get<ListBox>("Message_lst").Items));

                // After renaming to t007.csv, dropping the file imports it into memory 7, the
                // number in its name. The "=> OK" line is second to last in the log, and the
                // folder text box keeps the same folder.
                File.Move(Path.Combine(folder, "t001.csv"), Path.Combine(folder, "t007.csv"));
                h.Drop("t0xxCsvFile_lbl_DragDrop", Path.Combine(folder, "t007.csv"));
                Assert.Equal("Y/Y", h.Memory(7));
                Assert.Equal("   t007.csv  => OK", h.Get<ListBox>("Message_lst").Items[h.Get<ListBox>("Message_lst").Items.Count - 2]);
                Assert.Equal(folder, h.Text("t0xxFolerName_txt"));
            }
        }

        [Fact]
        public void TestRun_StartsAndStops_RefusesWritesAndEmptyMemory()
        {
            using (FormHarness h = new FormHarness())
            {
                h.Connect();
                Write(h);
                ListBox log = h.Get<ListBox>("Message_lst");
                // Starting raises no dialog and logs a "Start Count = " line; the run query then
                // reports RUN.
                Assert.Empty(FormHarness.Answer(DialogResult.OK, () => h.Fire("Cont_TestOn_bt_Click")));
                Assert.StartsWith("Start Count = ", (string)log.Items[log.Items.Count - 1]);
                h.Fire("Cont_Q_TestRun_bt_Click");
                Assert.EndsWith("<- RUN", (string)log.Items[log.Items.Count - 1]);

                // While the test runs, a direct-write drop is refused with exactly message [49,0].
                var refused = FormHarness.Answer(DialogResult.OK, () => h.Drop("DirectWrite_lbl_DragDrop", FormHarness.WriteFile(h.Dir, "x.csv", "1")));
                Assert.Equal(new[] { h.Get<string[,]>("s_MsgData")[49, 0] }, refused);

                // After stopping, the same run query reports STOP.
                h.Fire("Cont_TestOff_bt_Click");
                h.Fire("Cont_Q_TestRun_bt_Click");
                Assert.EndsWith("<- STOP", (string)log.Items[log.Items.Count - 1]);

                // Test 3 has nothing stored in this harness, so starting it shows only message
                // [34,0].
                h.Get<RadioButton>("SelectTest_01_rd").Checked = false;
                h.Get<RadioButton>("SelectTest_03_rd").Checked = true;
                var empty = FormHarness.Answer(DialogResult.OK, () => h.Fire("Cont_TestOn_bt_Click"));
                Assert.Equal(new[] { h.Get<string[,]>("s_MsgData")[34, 0] }, empty);
            }
        }

        [Fact]
        public void RemoteControl_LogsCommandsAndReplies()
        {
            using (FormHarness h = new FormHarness())
            {
                h.Connect();
                ListBox log = h.Get<ListBox>("Message_lst");
                // With 5 set as voltage and 1 as current, the output-on readings are +5.000 and
                // +0.500, and power is their product, 5.000 × 0.500 = +2.500. After output off,
                // voltage measures +0.000.
                h.Get<TextBox>("Cont_SetVolt_txt").Text = "5";
                h.Get<TextBox>("Cont_SetCurr_txt").Text = "1";
                foreach (string b in new[] { "Cont_Cls_bt_Click", "Cont_SetVolt_bt_Click", "Cont_SetCurr_bt_Click", "Cont_OutputOn_bt_Click",
                                             "Cont_MeasVolt_bt_Click", "Cont_MeasCurr_bt_Click", "Cont_MeasWatt_bt_Click", "Cont_OutputOff_bt_Click",
                                             "Cont_MeasVolt_bt_Click", "Cont_Q_TestMode_bt_Click", "Cont_Q_TestRun_bt_Click", "Cont_Error_bt_Click" })
                    h.Fire(b);
                // Text typed in CommSend_cmb is sent as is; the unknown header is sent without
                // complaint, and the error query after it returns -113.
                h.Get<ComboBox>("CommSend_cmb").Text = "BOGus";
                h.Fire("CommSend_bt_Click");
                h.Get<ComboBox>("CommSend_cmb").Text = "SYST:ERR?";
                h.Fire("CommSend_bt_Click");
                // Commands are padded to a fixed column, then "->" for plain commands or "<- "
                // plus the reply for queries.
                Assert.Equal(new object[] {
                    "*CLS               ->", "VOLTage 5          ->", "CURRent 1          ->", "OUTPut ON          ->",
                    "MEASure:VOLTage?   <- +5.000", "MEASure:CURRent?   <- +0.500", "MEASure:POWer?     <- +2.500", "OUTPut OFF         ->",
                    "MEASure:VOLTage?   <- +0.000", "PROGram:STATe?     <- STOP,\"1\"", "PROGram:SEQuence?  <- STOP", "SYSTem:ERRor?      <- 0,\"No error\"",
                    "BOGus              ->", "SYST:ERR?          <- -113,\"Undefined header\"" }, System.Linq.Enumerable.Cast<object>(log.Items));
                // DeleteResult empties the log completely.
                h.Fire("Cont_DeleteResult_bt_Click");
                Assert.Empty(log.Items);

                // The link drops: the failed send closes the socket once, without sending again.
                h.Get<System.Net.Sockets.TcpClient>("m_TcpClient").Client.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                h.Fire("Cont_Cls_bt_Click");
                // m_TcpClient is set to null after the failure, so later commands do not reuse the
                // dead client.
                Assert.Null(h.Get<System.Net.Sockets.TcpClient>("m_TcpClient"));
            }
        }
    }
}
