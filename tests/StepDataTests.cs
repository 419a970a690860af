/*
 * Exercises MainForm through FormHarness, each test in its own working directory: start-up state,
 * captions, stored settings, step grid editing, CSV loading and saving, memo handling, data check,
 * graph preview and a few small controls. Most tests load Sample through Identification_CsvFile
 * and then compare grid cells read with the form's own Get_DataGridViewStr. Expected message texts
 * are not written out but taken from s_MsgData by index, so they follow the form's message table.
 * Boxes the form opens are answered through FormHarness.Answer, which also returns their texts for
 * assertions.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PSW_TestMode_Writing.Tests
{
    public class StepDataTests
    {
        // Four steps: a full first row, Start on step 2, End on step 4, cycle 2 to 3.
        public static readonly string[] Sample = {
            "memo,first line,,,,,,,,,,,,",
            "memo,\"a, b\",,,,,,,,,,,,",
            "DisplayItems,PI,,,,,,,,,,,,",
            "CycleItems,Number,Start Step,End Step,,,,,,,,,,",
            "Cycle,3,2,3,,,,,,,,,,",
            "Step,Point,Output,Time(sec),Voltage(V),Current(A),OVP(V),OCP(A),Bleeder,IV Mode,Vsr up(V/s),Vsr down(V/s),Isr up(A/s),Isr down(A/s)",
            "1,,ON,1,10,2,MAX,MAX,ON,CVHS,MAX,MAX,MAX,MAX",
            "2,Start,ON,2,20,1,,,,,,,,",
            "3,,OFF,1,5,3,,,,,,,,",
            "4,End,OFF,0.5,0,0,,,,,,,,",
        };

        /// <summary>
        /// Writes Sample into Dir and loads it through the form's CSV loader, requiring that no box
        /// opens.
        /// </summary>
        static string LoadSample(FormHarness h)
        {
            string path = FormHarness.WriteFile(h.Dir, "sample.csv", Sample);
            Assert.Empty(FormHarness.Answer(DialogResult.OK, () => h.Call("Identification_CsvFile", path)));
            return path;
        }

        [Fact]
        public void Start_ShowsTabsDefaultStepsJapaneseAndStoredSettings()
        {
            // The directory is built here so psw_tmw.stg exists before the form is created and
            // read at start. The asserts below pair EFN with the file name, IPA and IPD with the
            // first and last IP octets, and IFU,1 with the USB radio.
            string dir = Path.Combine(Path.GetTempPath(), "psw_test_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllLines(Path.Combine(dir, "psw_tmw.stg"), new[] { "EFN,kept.csv", "IPA,192", "IPD,7", "IFU,1" });
            using (FormHarness h = new FormHarness(dir))
            {
                TabControl tabs = h.Get<TabControl>("tabControl1");
                Assert.Equal(new[] { "接  続", "ステップデータ 編集", "ステップデータ 表示", "ステップデータ 確認結果", "リモート 制御" },
                             new[] { tabs.TabPages[0].Text, tabs.TabPages[1].Text, tabs.TabPages[2].Text, tabs.TabPages[3].Text, tabs.TabPages[4].Text });
                // A new form holds the two default steps, Start on row 0 and End on row 1.
                Assert.Equal(2, h.Steps);
                Assert.Equal("Start", h.Cell(0, 0));
                Assert.Equal("End", h.Cell(0, 1));
                Assert.Equal("kept.csv", h.Text("EditFileName_txt"));
                Assert.Equal(192m, h.Get<NumericUpDown>("IpAddr_0_nud").Value);
                Assert.Equal(7m, h.Get<NumericUpDown>("IpAddr_3_nud").Value);
                Assert.True(h.Get<RadioButton>("Connect_Usb_rd").Checked);
                // The form creates a Form folder in its working directory at start.
                Assert.True(Directory.Exists(Path.Combine(dir, "Form")));
            }
        }

        [Fact]
        public void Language_SwitchesCaptions()
        {
            using (FormHarness h = new FormHarness())
            {
                ComboBox lang = h.Get<ComboBox>("LanguageSelect_cmb");
                // Setting SelectedIndex raises the change event itself: index 1 gives English
                // captions and index 0 Japanese.
                lang.SelectedIndex = 1;
                Assert.Equal("Connect", h.Get<TabControl>("tabControl1").TabPages[0].Text);
                Assert.Equal("Load", h.Text("FileLoad_bt"));
                lang.SelectedIndex = 0;
                Assert.Equal("開 く", h.Text("FileLoad_bt"));
            }
        }

        [Fact]
        public void Settings_AreWrittenOnCloseAndReadAtStart()
        {
            string dir;
            using (FormHarness h = new FormHarness())
            {
                dir = h.Dir;
                h.Get<NumericUpDown>("IpAddr_0_nud").Value = 127;
                h.Get<NumericUpDown>("IpAddr_3_nud").Value = 1;
                h.Get<TextBox>("EditFileName_txt").Text = "a.csv";
                h.Get<ListBox>("ConnectTbl_lst").Items.Add("127.  0.  0.  1 | M | S");
                h.Get<ComboBox>("LanguageSelect_cmb").SelectedIndex = 1;
                // The end button writes psw_tmw.stg into the working directory and closes the
                // form.
                h.Fire("EndApplication_bt_Click");
                Assert.True(h.Form.IsDisposed);
            }
            string[] stg = File.ReadAllLines(Path.Combine(dir, "psw_tmw.stg"));
            Assert.Contains("IFL,1", stg);
            Assert.Contains("IPA,127", stg);
            Assert.Contains("DLS,1", stg);
            // A second form on the same directory must read back the values the first one wrote,
            // including the LAN table entry and English captions.
            using (FormHarness h = new FormHarness(dir))
            {
                Assert.Equal("127.0.0.1", string.Join(".", h.Get<NumericUpDown>("IpAddr_0_nud").Value, h.Get<NumericUpDown>("IpAddr_1_nud").Value,
                                                            h.Get<NumericUpDown>("IpAddr_2_nud").Value, h.Get<NumericUpDown>("IpAddr_3_nud").Value));
                Assert.Equal("a.csv", h.Text("EditFileName_txt"));
                Assert.Equal("Connect", h.Get<TabControl>("tabControl1").TabPages[0].Text);
                Assert.Equal("127.  0.  0.  1 | M | S", h.Get<ListBox>("ConnectTbl_lst").Items[0]);
            }
        }

        [Fact]
        public void StepEditing_PanelsWriteTheSelectedCell()
        {
            using (FormHarness h = new FormHarness())
            {
                // Columns are 0 Point, 1 Output, 2 Time, 3 Voltage and 8 IV Mode, and each
                // selection shows that column's own panel.
                h.Get<TabControl>("tabControl1").SelectedIndex = 1;
                h.Select(1, 1);
                Assert.True(h.Get<GroupBox>("StepData_OnOff_gb").Visible);
                h.Fire("StepData_On_rd_Click");
                Assert.Equal("ON", h.Cell(1, 1));

                h.Select(2, 1);
                Assert.True(h.Get<GroupBox>("StepData_Time_gb").Visible);
                h.Get<TextBox>("StepData_Time_txt").Text = "2.5";
                // Setting Text raises no KeyUp, so the handler is fired by hand to copy the typed
                // value into the cell.
                h.Fire("StepData_Time_txt_KeyUp", new KeyEventArgs(Keys.D5));
                Assert.Equal("2.5", h.Cell(2, 1));

                h.Select(3, 0);
                Assert.True(h.Get<GroupBox>("StepData_Value_gb").Visible);
                // In the value combo, index 2 writes MAX directly, while index 1 switches to the
                // text box, whose value then reaches the cell through KeyUp.
                h.Get<ComboBox>("StepData_Value_cmb").SelectedIndex = 2;
                Assert.Equal("MAX", h.Cell(3, 0));
                h.Get<ComboBox>("StepData_Value_cmb").SelectedIndex = 1;
                h.Get<TextBox>("StepData_Value_txt").Text = "12.5";
                h.Fire("StepData_Value_txt_KeyUp", new KeyEventArgs(Keys.D5));
                Assert.Equal("12.5", h.Cell(3, 0));

                h.Select(8, 0);
                h.Get<ComboBox>("StepData_IvMode_cmb").SelectedIndex = 3;
                Assert.Equal("CVLS", h.Cell(8, 0));

                h.Select(0, 1);
                Assert.True(h.Get<GroupBox>("StepData_Point_gb").Visible);
                ComboBox point = h.Get<ComboBox>("StepData_Point_cmb");
                // Choosing a named point writes it at once. Index 0 switches to free text, which
                // is then written through KeyUp.
                point.SelectedIndex = point.Items.IndexOf("Log0");
                Assert.Equal("Log0", h.Cell(0, 1));
                point.SelectedIndex = 0;
                h.Get<TextBox>("StepData_Point_txt").Text = "P1";
                h.Fire("StepData_Point_txt_KeyUp", new KeyEventArgs(Keys.D1));
                Assert.Equal("P1", h.Cell(0, 1));
            }
        }

        [Fact]
        public void StepEditing_NewRowInsertDeleteDefault()
        {
            using (FormHarness h = new FormHarness())
            {
                h.Get<TabControl>("tabControl1").SelectedIndex = 1;
                // With two steps, row 2 is the new row. Editing it adds a step, moves End onto it,
                // clears row 1's point and fills defaults ON, 1 and, from value index 3, MIN.
                h.Select(3, 2);   // the new row
                h.Get<ComboBox>("StepData_Value_cmb").SelectedIndex = 3;
                Assert.Equal(3, h.Steps);
                Assert.Equal(new[] { "", "End", "ON", "1", "MIN" }, new[] { h.Cell(0, 1), h.Cell(0, 2), h.Cell(1, 2), h.Cell(2, 2), h.Cell(3, 2) });

                h.Select(2, 1);
                h.Fire("EditStep_Ins_bt_Click");
                Assert.Equal(4, h.Steps);
                Assert.Equal(new[] { "ON", "1", "OFF" }, new[] { h.Cell(1, 1), h.Cell(2, 1), h.Cell(1, 2) });
                // Row headers are renumbered 1-based after the insert, so row index 2 shows 3.
                Assert.Equal("3", h.Grid.Rows[2].HeaderCell.Value);

                h.Select(2, 2);
                h.Fire("EditStep_Del_bt_Click");
                Assert.Equal(3, h.Steps);
                // After the delete, End is again on the last step, row 2.
                Assert.Equal("End", h.Cell(0, 2));

                // The Default button returns to the two default steps, with End's time at 0.1.
                h.Fire("EditStep_Default_bt_Click");
                Assert.Equal(2, h.Steps);
                Assert.Equal("0.1", h.Cell(2, 1));
            }
        }

        [Fact]
        public void LoadCsv_FillsGridCycleDisplayMemoAndNames()
        {
            using (FormHarness h = new FormHarness())
            {
                LoadSample(h);
                // Row 1 is step 2 of Sample. The cycle boxes take 3, 2 and 3 from the Cycle line,
                // and the PI radio comes from DisplayItems.
                Assert.Equal(4, h.Steps);
                Assert.Equal(new[] { "Start", "ON", "2", "20", "1" }, new[] { h.Cell(0, 1), h.Cell(1, 1), h.Cell(2, 1), h.Cell(3, 1), h.Cell(4, 1) });
                Assert.Equal(new[] { 3m, 2m, 3m }, new[] { h.Get<NumericUpDown>("CondCycle_nud").Value, h.Get<NumericUpDown>("Cycle_Start_nud").Value, h.Get<NumericUpDown>("Cycle_End_nud").Value });
                Assert.True(h.Get<RadioButton>("CondPI_rd").Checked);
                Assert.True(h.Get<CheckBox>("MemoLock_chk").Checked);
                // A locked memo shows the six raw header lines joined with CRLF.
                Assert.Equal(string.Join("\r\n", Sample, 0, 6), h.Text("CondMemo_txt"));
                // The loaded path is split into its folder and file name.
                Assert.Equal(h.Dir, h.Text("EditFolerName_txt"));
                Assert.Equal("sample.csv", h.Text("EditFileName_txt"));
                // Start and End labels show the 1-based step numbers of the Start and End points,
                // 2 and 4.
                Assert.Equal("2", h.Text("Execute_Start_lbl"));
                Assert.Equal("4", h.Text("Execute_End_lbl"));
            }
        }

        [Fact]
        public void LoadCsv_ByDropOnFormAndNameBox()
        {
            using (FormHarness h = new FormHarness())
            {
                string path = FormHarness.WriteFile(h.Dir, "drop.csv", Sample);
                // A drop on the form loads the file. A drop on the name box only takes the name,
                // because other.csv is never created.
                h.Drop("DragDropFileRead", path);
                Assert.Equal(4, h.Steps);
                h.Get<TextBox>("EditFileName_txt").Text = "";
                h.Drop("EditFileName_txt_DragDrop", Path.Combine(h.Dir, "other.csv"));
                Assert.Equal("other.csv", h.Text("EditFileName_txt"));
            }
        }

        /// <summary>
        /// A step line before the Cycle line must raise message 60, and a Parser,SAS line message
        /// 52. In both cases exactly one box is shown, the grid keeps its two default steps and no
        /// file name is taken.
        /// </summary>
        [Theory]
        [InlineData("1,Start,ON,1,0,0", "Cycle,1,1,2", 60)]
        [InlineData("Parser,SAS", "Cycle,1,1,2", 52)]
        public void LoadCsv_RefusesStepBeforeCycleAndSasFiles(string first, string second, int message)
        {
            using (FormHarness h = new FormHarness())
            {
                string path = FormHarness.WriteFile(h.Dir, "bad.csv", first, second, "2,End,OFF,1,0,0");
                var shown = FormHarness.Answer(DialogResult.OK, () => h.Call("Identification_CsvFile", path));
                Assert.Equal(new[] { h.Get<string[,]>("s_MsgData")[message, 0] }, shown);
                Assert.Equal(2, h.Steps);
                Assert.Equal("", h.Text("EditFileName_txt"));
            }
        }

        /// <summary>
        /// Whether the memo is locked or unlocked, the saved file must keep the Cycle line and the
        /// quoted memo line, and must load back into the same grid.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void SaveCsv_AndLoadAgainGivesTheSameGrid(bool locked)
        {
            using (FormHarness h = new FormHarness())
            {
                LoadSample(h);
                // Unlocking asks a question, which is answered Yes here.
                if (!locked) FormHarness.Answer(DialogResult.Yes, () => { h.Get<CheckBox>("MemoLock_chk").Checked = false; h.Fire("MemoLock_chk_Click"); });
                string[,] before = Snapshot(h);
                string saved = Path.Combine(h.Dir, "saved.csv");
                // Save_StepListCsvFile returns true on success and puts the saved name into the
                // name box.
                Assert.True((bool)h.Call("Save_StepListCsvFile", true, saved));
                Assert.Equal("saved.csv", h.Text("EditFileName_txt"));
                string[] lines = File.ReadAllLines(saved);
                Assert.Contains("Cycle,3,2,3,,,,,,,,,,", lines);
                Assert.Contains("memo,\"a, b\",,,,,,,,,,,,", lines);
                // The grid is reset before reloading, so equal snapshots prove the file restored
                // every cell.
                h.Fire("EditStep_Default_bt_Click");
                h.Call("Identification_CsvFile", saved);
                Assert.Equal(before, Snapshot(h));
                Assert.Equal(3m, h.Get<NumericUpDown>("CondCycle_nud").Value);
            }
        }

        static string[,] Snapshot(FormHarness h)
        {
            // 13 columns, Point through Isr down, over the steps only, leaving out the new row.
            string[,] s = new string[h.Steps, 13];
            for (int r = 0; r < h.Steps; r++) for (int c = 0; c < 13; c++) s[r, c] = h.Cell(c, r);
            return s;
        }

        [Fact]
        public void Memo_UnlockKeepsMemoTextAndPriorityDisplayEnlarges()
        {
            using (FormHarness h = new FormHarness())
            {
                LoadSample(h);
                TextBox memo = h.Get<TextBox>("CondMemo_txt");
                Assert.True(memo.ReadOnly);
                h.Get<CheckBox>("MemoLock_chk").Checked = false;
                var asked = FormHarness.Answer(DialogResult.Yes, () => h.Fire("MemoLock_chk_Click"));
                // Unlocking asks exactly one question.
                Assert.Single(asked);
                // Unlocked, the memo shows only the memo fields, unquoted and joined with CRLF.
                Assert.Equal("first line\r\na, b", memo.Text);
                Assert.False(memo.ReadOnly);

                Size size = memo.Size;
                h.Get<CheckBox>("MemoPriorityDisp_chk").Checked = true;
                // Priority display enlarges the box to three times its width and four times its
                // height, and unchecking restores the earlier size.
                Assert.Equal(new Size(size.Width * 3, size.Height * 4), memo.Size);
                h.Get<CheckBox>("MemoPriorityDisp_chk").Checked = false;
                Assert.Equal(size, memo.Size);
            }
        }

        [Fact]
        public void DataCheck_ListsErrorsOnTheCheckTab()
        {
            using (FormHarness h = new FormHarness())
            {
                LoadSample(h);
                h.Fire("Edit_Check_bt_Click");
                // The unchanged Sample passes the check with no error text.
                Assert.Equal("", h.Text("StepDataErrorMsg_txt"));

                h.Grid[2, 2].Value = "0.01";      // time below 0.05
                h.Grid[8, 2].Value = "XX";        // IV mode
                h.Grid[0, 3].Value = "";          // no End
                h.Grid[0, 0].Value = "Start";     // a second Start
                h.Fire("Edit_Check_bt_Click");
                string[,] msg = h.Get<string[,]>("s_MsgData");
                string text = h.Text("StepDataErrorMsg_txt");
                // The check switches to tab 3, the check result tab named in the start test.
                Assert.Equal(3, h.Get<TabControl>("tabControl1").SelectedIndex);
                // Stored texts may carry padding, so each is trimmed before searching the error
                // text.
                foreach (int m in new[] { 7, 12, 58, 66 }) Assert.Contains(msg[m, 0].Trim(), text);
            }
        }

        /// <summary>
        /// Full range covers steps 1 to 4, with 1 + 2 + 1 + 0.5 = 4.5 s. The Execution range, Start
        /// to End, is steps 2 to 4, with 2 + 1 + 0.5 = 3.5 s. The Cycle range is steps 2 to 3, with
        /// 2 + 1 = 3.0 s. The maxima 20 V and 3 A come from steps 2 and 3.
        /// </summary>
        [Theory]
        [InlineData(true, "", "1", "4", "4", "4.5", 340, 530)]
        [InlineData(false, "", "1", "4", "4", "4.5", 290, 640)]
        [InlineData(true, "Graph_Execution_chk", "2", "4", "3", "3.5", 200, 435)]
        [InlineData(true, "Graph_Cycle_chk", "2", "3", "2", "3.0", 240, 620)]
        public void Preview_DrawsTracesAndLabels(bool stepMode, string range, string start, string end, string steps, string sec, int voltX, int currX)
        {
            using (FormHarness h = new FormHarness())
            {
                LoadSample(h);
                h.Get<RadioButton>(stepMode ? "Graph_Step_rd" : "Graph_Time_rd").Checked = true;
                if (range != "") h.Get<CheckBox>(range).Checked = true;
                // Drawing the preview must open no box.
                Assert.Empty(FormHarness.Answer(DialogResult.OK, () => h.Fire("Graph_Update_bt_Click")));
                Assert.Equal(new[] { "20", "3", start, end, steps, sec },
                             new[] { h.Text("Graph_Volt_txt"), h.Text("Graph_Curr_txt"), h.Text("Graph_Start_txt"), h.Text("Graph_End_txt"), h.Text("Graph_Step_txt"), h.Text("Graph_Sec_txt") });
                // voltX has to fall inside step 2, the only 20 V step. currX has to fall inside
                // step 3, the only 3 A step, which is also OFF.
                Bitmap bmp = h.Get<Bitmap>("s_GraphDataBoxBmp");
                // 20 V is drawn at y 35 of the voltage area (15..135, 0..24 V).
                Assert.Equal(Color.DarkGreen.ToArgb(), bmp.GetPixel(voltX, 35).ToArgb());
                // 3 A is drawn at y 180 of the current area (160..280, 0..3.6 A).
                Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(currX, 180).ToArgb());
                // Output OFF on step 3 is drawn at y 345 of the output area.
                Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(currX, 345).ToArgb());
            }
        }

        [Fact]
        public void CycleButtons_TakeTheStartAndEndPositions()
        {
            using (FormHarness h = new FormHarness())
            {
                LoadSample(h);
                // The buttons replace the file's 2 and 3 with the positions of the Start and End
                // points, 2 and 4.
                h.Fire("Cycle_Start_bt_Click");
                h.Fire("Cycle_End_bt_Click");
                Assert.Equal(2m, h.Get<NumericUpDown>("Cycle_Start_nud").Value);
                Assert.Equal(4m, h.Get<NumericUpDown>("Cycle_End_nud").Value);
            }
        }

        [Fact]
        public void Folders_EachRadioShowsItsOwnBox()
        {
            using (FormHarness h = new FormHarness())
            {
                h.Get<RadioButton>("t0xxFolerName_rd").Checked = true;
                Assert.True(h.Get<TextBox>("t0xxFolerName_txt").Visible);
                Assert.False(h.Get<TextBox>("EditFolerName_txt").Visible);
                h.Get<TextBox>("EditFolerName_txt").Text = "/";
                h.Get<TextBox>("t0xxFolerName_txt").Text = h.Dir;
                // Any dialog the button opens is closed with OK, and both folder texts must stay
                // as set.
                FormHarness.Answer(DialogResult.OK, () => h.Fire("EditFolderName_bt_Click"));
                Assert.Equal(h.Dir, h.Text("t0xxFolerName_txt"));
                Assert.Equal("/", h.Text("EditFolerName_txt"));
                h.Get<RadioButton>("EditFolerName_rd").Checked = true;
                Assert.True(h.Get<TextBox>("EditFolerName_txt").Visible);
                Assert.False(h.Get<TextBox>("t0xxFolerName_txt").Visible);
            }
        }

        [Fact]
        public void DebugPanel_OpensWithCtrlQAndFillsData()
        {
            using (FormHarness h = new FormHarness())
            {
                // Character 17 is Ctrl+Q. Pressing it in the folder box reveals the debug check
                // box.
                h.Fire("EditFolerName_txt_KeyPress", new KeyPressEventArgs((char)17));
                Assert.True(h.Get<CheckBox>("Debug_chk").Visible);
                h.Get<CheckBox>("Debug_chk").Checked = true;
                Assert.True(h.Get<GroupBox>("DebugPanel_gb").Visible);
                h.Fire("Debug_ManualDataSet_bt_Click");
                Assert.Equal(2, h.Get<ListBox>("ComPort_lst").Items.Count);
                // Manual data fills two COM ports and the spec table, whose text keeps a trailing
                // space.
                Assert.Equal("84.000 ", h.Get<DataGridView>("PswSpec_dgv")[2, 0].Value);
                h.Fire("DebugListSet_bt_Click");
                Assert.Contains("COM18  ： USB-CDC", h.Text("DebugData_txt"));
                h.Fire("OpenDebug_bt_Click");
                // Opening in debug mode enables memory access and Close without any device
                // attached.
                Assert.True(h.Get<GroupBox>("PswMemAccess_gb").Enabled);
                Assert.True(h.Get<Button>("Close_bt").Enabled);
            }
        }

        [Fact]
        public void VersionLabel_ShowsTheNumberUnderTheMouse()
        {
            using (FormHarness h = new FormHarness())
            {
                // The version number shows only while the mouse is over the name label.
                h.Fire("VersionName_lbl_MouseEnter");
                Assert.True(h.Get<Label>("VersionNumber_lbl").Visible);
                h.Fire("VersionName_lbl_MouseLeave");
                Assert.False(h.Get<Label>("VersionNumber_lbl").Visible);
            }
        }
    }
}
