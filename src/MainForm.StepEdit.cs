/*
 * Edits a step list held in a DataGridView and loads step lists from CSV files. Selecting a cell
 * calls View_StepListData, which loads the matching editor group in the side panel, sets the
 * insert and delete buttons and shades the current row's unused columns. Panel edits go back into
 * the grid through Set_SelectCell_StepList_dgv, which can also append a row when the new-row
 * placeholder is the target. Column 0 holds either a point name or an option keyword, and
 * Get_OptionCode turns the keyword into a code that decides which columns the row uses. A CSV load
 * passes each line to Set_StepListCsData with a state value, and Read_StepListCsvFile turns the
 * final state into a message; s_StepListRow, s_Execute_Start and s_Execute_End are shared across
 * these methods.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PSW_TestMode_Writing
{
	public partial class MainForm : Form
	{
        /// <summary>
        /// Appends a localized message to msg when the cell is blank (reported only for row 0), out
        /// of range, or not a number; MAX and MIN pass unchecked. lim picks both the limit header
        /// and the PswSpec_dgv row. Example with the default 0..1000000 range: "2500" passes, "-1"
        /// adds message 14, "abc" adds message 63.
        /// </summary>
        private void Chk_SelectData(int col, int row, int lim, int func, ref string msg)
        {
			string str = Get_DataGridViewStr(col, row, StepList_dgv);
			if (str == "MAX" || str == "MIN") return;
			if (str == "") {
				if (row == 0) msg += s_MsgData[57, s_LanguageSet] + s_PswLimitHeader[lim] + s_MsgData[13, s_LanguageSet];
				return;
			}
			double min = 0;
			double max = 1000000;
			// While connected, the range comes from columns 1 and 2 of the spec grid; double.Parse
			// throws if those cells are not numeric.
			if (s_ConectState) {
				min = double.Parse(Get_DataGridViewStr(1, lim, PswSpec_dgv));
				max = double.Parse(Get_DataGridViewStr(2, lim, PswSpec_dgv));
			}
			double val = 0;
			if (double.TryParse(str, out val)) {
				if (min <= val && val <= max) return;
				msg += s_MsgData[57, s_LanguageSet] + s_PswLimitHeader[lim] + s_MsgData[14, s_LanguageSet];
				return;
			}
			msg += s_MsgData[57, s_LanguageSet] + s_PswLimitHeader[lim] + s_MsgData[63, s_LanguageSet];
        }

        /// <summary>
        /// Scans column 0 of every real row (the last grid row is the new-row placeholder, hence
        /// Count - 1), case-insensitively, for "start" and "end", and stores 1-based step numbers.
        /// Example: rows "", "START", "", "END" plus placeholder give cnt 4, start 2, end 4.
        /// </summary>
        private void Set_Position_StartEnd(bool msgf, ref int err)
		{
			int start = 0;
			int end = 0;
			int cnt = StepList_dgv.Rows.Count - 1;
			for (int i = 0; i < cnt; i++) {
				string str = Get_DataGridViewStr(0, i, StepList_dgv).ToLower();
				if (str == "start") {
					// start and end hold i + 1, so 0 means not seen yet; a later duplicate keeps
					// the first position and is reported only when msgf is true.
					if (0 < start) {
						if (msgf) Set_Position_ErrorMsg(i, ref err, s_MsgData[58, s_LanguageSet]);
					} else start = i + 1;
				}
				if (str == "end") {
					if (0 < end) {
						if (msgf) Set_Position_ErrorMsg(i, ref err, s_MsgData[59, s_LanguageSet]);
					} else end = i + 1;
				}
			}
			// A missing marker is always reported and defaults to step 1 or the last real step.
			if (start == 0) {
				s_Execute_Start = 1;
				Set_StepDataErrorMsg(ref err, s_MsgData[65, s_LanguageSet]);
			} else s_Execute_Start = start;
			if (end == 0) {
				s_Execute_End = cnt;
				Set_StepDataErrorMsg(ref err, s_MsgData[66, s_LanguageSet]);
			} else s_Execute_End = end;
			Set_Execute_StartEnd_lbl();
        }

        /// <summary>
        /// Prefixes the 1-based step number and counts the message, but adds nothing once err has
        /// reached 50.
        /// </summary>
        private void Set_Position_ErrorMsg(int row, ref int err, string msg)
        {
			if (err < 50) {
				err++;
				StepDataErrorMsg_txt.Text += "Step " + (row + 1).ToString() + " : " + msg + "\r\n";
			}
        }

        /// <summary>
        /// Unlike Set_Position_ErrorMsg, this has no 50-message cap and no step prefix.
        /// </summary>
        private void Set_StepDataErrorMsg(ref int err, string msg)
        {
			err++;
			StepDataErrorMsg_txt.Text += msg + "\r\n";
        }

        /// <summary>条件表示欄 ポイントテキストボックス編集</summary>
        private void StepData_Point_cmb_TextChanged(object sender, EventArgs e)
		{
			// Index 0, or -1 when nothing is selected, means a free-typed point name taken from
			// the text box; any other entry writes the combo's own text.
			StepData_Point_txt.Enabled = StepData_Point_cmb.SelectedIndex < 1;
			Set_SelectCell_StepList_dgv(StepData_Point_cmb.SelectedIndex < 1 ? StepData_Point_txt.Text : StepData_Point_cmb.Text);
        }

        /// <summary>条件表示欄 ポイント種類編集</summary>
        private void StepData_Point_cmb_Leave(object sender, EventArgs e)
		{
			// Blanks the cells the row's option does not use, from the first locked column to the
			// last. Row 0 and the placeholder row are skipped, and so are plain rows, which give
			// col 0. Example: a LOG1 row gives col 3, so columns 3 onward are cleared.
			int row = SelectDataGridViewRow(StepList_dgv);
			if (0 < row && row < StepList_dgv.Rows.Count - 1) {
				int col = Get_StepList_NoEditColumn(row);
				if (0 < col) {
					for (; col < StepList_dgv.ColumnCount; col++) StepList_dgv[col, row].Value = "";
				}
			}
        }

        private void StepData_Point_txt_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

        private void StepData_Point_txt_KeyUp(object sender, KeyEventArgs e)
		{
			// Runs on key-up, so the text box already holds the new character when it is copied
			// into the cell.
			Set_SelectCell_StepList_dgv(StepData_Point_txt.Text);
        }

        /// <summary>条件表示欄 制御状態反転 OFF</summary>
        private void StepData_Off_rd_Click(object sender, EventArgs e)
		{
			Set_SelectCell_StepList_dgv("OFF");
        }

        /// <summary>条件表示欄 制御状態反転 ON</summary>
        private void StepData_On_rd_Click(object sender, EventArgs e)
		{
			Set_SelectCell_StepList_dgv("ON");
        }

        /// <summary>条件表示欄 制御状態反転 設定なし</summary>
        private void StepData_None_rd_Click(object sender, EventArgs e)
		{
			// The empty string is stored as null by Set_SelectCell_StepList_dgv, so the cell
			// becomes unset.
			Set_SelectCell_StepList_dgv("");
        }

        /// <summary>条件表示欄 記録間隔時間編集</summary>
        private void StepData_Time_txt_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Keys rejected by Check_DigitKeyTextBox are swallowed before they reach the text box.
			if (!Check_DigitKeyTextBox(e.KeyChar, StepData_Time_txt.Text)) e.Handled = true;
        }

        /// <summary>条件表示欄 記録間隔時間編集</summary>
        private void StepData_Time_txt_KeyUp(object sender, KeyEventArgs e)
		{
			Set_SelectCell_StepList_dgv(StepData_Time_txt.Text);
        }

        /// <summary>条件表示欄 数値モード変更</summary>
        private void StepData_Value_cmb_TextChanged(object sender, EventArgs e)
		{
			// Here index 1 means numeric entry from the text box. Any other entry writes the combo
			// text, and "----" or empty text becomes null.
			StepData_Value_txt.Enabled = StepData_Value_cmb.SelectedIndex == 1;
			Set_SelectCell_StepList_dgv(StepData_Value_cmb.SelectedIndex == 1 ? StepData_Value_txt.Text : StepData_Value_cmb.Text);
        }

        /// <summary>条件表示欄 数値編集</summary>
        private void StepData_Value_txt_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!Check_DigitKeyTextBox(e.KeyChar, StepData_Value_txt.Text)) e.Handled = true;
        }

        /// <summary>条件表示欄 数値編集</summary>
        private void StepData_Value_txt_KeyUp(object sender, KeyEventArgs e)
		{
			Set_SelectCell_StepList_dgv(StepData_Value_txt.Text);
        }

        /// <summary>条件表示欄 IV負荷モード変更</summary>
        private void StepData_IvMode_cmb_TextChanged(object sender, EventArgs e)
		{
			Set_SelectCell_StepList_dgv(StepData_IvMode_cmb.Text);
        }

        /// <summary>
        /// Writes str into the selected cell and stores "----" or empty as null; nothing is written
        /// when col or row is negative. An existing row is updated directly. On the placeholder
        /// row, a row is added only for a non-null value, then numbered, reselected and given
        /// defaults.
        /// </summary>
        private void Set_SelectCell_StepList_dgv(string str)
		{
			int col = SelectDataGridViewCol(StepList_dgv);
			int row = SelectDataGridViewRow(StepList_dgv);
			if (0 <= col && 0 <= row) {
				string val = (str == "----" || str == "") ? null : str;
				if (row < StepList_dgv.Rows.Count - 1) {
					StepList_dgv[col, row].Value = val;
					return;
				}
				if (val != null) {
					// Adding a row moves the placeholder down, so index row now names a real row,
					// and the current cell is moved onto it before writing.
					StepList_dgv.Rows.Add();
					StepList_dgv.Rows[row].HeaderCell.Value = (row + 1).ToString();
					StepList_dgv.CurrentCell = StepList_dgv.Rows[row].Cells[col];
					StepList_dgv[col, row].Value = val;
					Check_StepList_OutTime(row);
				}
			}
        }

        /// <summary>
        /// Accepts ASCII digits 48-57, backspace 8, and '.' (46) only when the text is non-empty
        /// and has no dot yet. Example: "12" accepts '.', while "" and "1.5" reject it. A minus
        /// sign is always rejected.
        /// </summary>
        private bool Check_DigitKeyTextBox(int code, string str)
		{
			if (48 <= code && code <= 57) return true;
			if (8 == code) return true;
			if (46 == code && str.IndexOf('.') < 0 && 0 < str.Length) return true;
			return false;
        }

        private void StepList_dgv_UserAddedRow(object sender, DataGridViewRowEventArgs e)
		{
			// After the user adds a row, the new row sits just above the fresh placeholder, at
			// Count - 2.
			int row = StepList_dgv.Rows.Count - 2;
			StepList_dgv.Rows[row].HeaderCell.Value = (row + 1).ToString();
			Check_StepList_OutTime(row);
        }

        /// <summary>
        /// Fills blank column 1 with "ON" and blank column 2 with "1". When this is the last real
        /// row and the row above holds END in any case, END moves down so it stays on the last
        /// step.
        /// </summary>
        private void Check_StepList_OutTime(int row)
        {
			if (Get_DataGridViewStr(1, row, StepList_dgv) == "") StepList_dgv[1, row].Value = "ON";
			if (Get_DataGridViewStr(2, row, StepList_dgv) == "") StepList_dgv[2, row].Value = "1";
			if (0 < row && row == StepList_dgv.Rows.Count - 2) {
				string pnt = Get_DataGridViewStr(0, row - 1, StepList_dgv);
				if (pnt.ToUpper() == "END") {
					StepList_dgv[0, row - 1].Value = "";
					StepList_dgv[0, row].Value = pnt;
				}
			}
        }

        private void StepList_dgv_MouseClick(object sender, MouseEventArgs e)
		{
			View_StepListData();
        }

        private void StepList_dgv_KeyUp(object sender, KeyEventArgs e)
		{
			// KeyValue 37-40 are the arrow keys; Delete (46) and Backspace (8) clear the selected
			// cell through the normal write path, then refresh the panel.
			if (37 <= e.KeyValue && e.KeyValue <= 40) View_StepListData();
			if (46 == e.KeyValue || 8 == e.KeyValue) {
				Set_SelectCell_StepList_dgv("");
				View_StepListData();
			}
        }

        /// <summary>
        /// The editing control can be reused across cells, so each handler is removed before it is
        /// added; this keeps each handler firing once per key.
        /// </summary>
        private void StepList_dgv_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			if (e.Control is DataGridViewTextBoxEditingControl) {
				DataGridViewTextBoxEditingControl tb = (DataGridViewTextBoxEditingControl)e.Control;
				tb.KeyDown -= new KeyEventHandler(dataGridViewTextBox_KeyDown);
				tb.KeyPress -= new KeyPressEventHandler(dataGridViewTextBox_KeyPress);
				tb.KeyUp -= new KeyEventHandler(dataGridViewTextBox_KeyUp);
				tb.KeyDown += new KeyEventHandler(dataGridViewTextBox_KeyDown);
				tb.KeyPress += new KeyPressEventHandler(dataGridViewTextBox_KeyPress);
				tb.KeyUp += new KeyEventHandler(dataGridViewTextBox_KeyUp);
			}
        }

        private void dataGridViewTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			int col = SelectDataGridViewCol(StepList_dgv);
			int row = SelectDataGridViewRow(StepList_dgv);
			// Toggling ReadOnly per key stops typing into cells that the row's option code locks.
			StepList_dgv.ReadOnly = !Chk_StepEditCell(col, row);
        }

        private void dataGridViewTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			int col = SelectDataGridViewCol(StepList_dgv);
			// Column 0 holds point names and takes any key; every other column accepts only
			// numeric input.
			if (0 < col && !Check_DigitKeyTextBox(e.KeyChar, ((TextBox)sender).Text)) e.Handled = true;
        }

        /// <summary>
        /// Mirrors in-cell typing into the side panel. Column 2 feeds the value box for LOG1 rows
        /// and the time box otherwise; columns 1, 7 and 8 have no text editor to update.
        /// </summary>
        private void dataGridViewTextBox_KeyUp(object sender, KeyEventArgs e)
		{
			string str = ((TextBox)sender).Text;
			switch (SelectDataGridViewCol(StepList_dgv)) {
				case 0:
					StepData_Point_cmb.SelectedIndex = 0;
					StepData_Point_txt.Text = str;
					break;
				case 2:
					if (OPT_CODE_LOG_1 == Get_OptionCode(Get_DataGridViewStr(0, SelectDataGridViewRow(StepList_dgv), StepList_dgv))) {
						StepData_Value_cmb.SelectedIndex = 1;
						StepData_Value_txt.Text = str;
					} else StepData_Time_txt.Text = str;
					break;
				case 1:
				case 7:
				case 8:
					break;
				default:
					StepData_Value_cmb.SelectedIndex = 1;
					StepData_Value_txt.Text = str;
					break;
			}
        }

        private void View_StepListData()
		{
			int col = SelectDataGridViewCol(StepList_dgv);
			int row = SelectDataGridViewRow(StepList_dgv);
			Display_StepData_gb(col, row);
			// Insert needs a row other than row 0 and fewer real rows than Cycle_End_nud's
			// maximum. Delete needs more than two real rows (3 < Count including the placeholder)
			// and a real row other than row 0.
			EditStep_Ins_bt.Enabled = 0 < row && StepList_dgv.Rows.Count - 1 < (int)Cycle_End_nud.Maximum;
			EditStep_Del_bt.Enabled = 3 < StepList_dgv.Rows.Count && 0 < row && row < StepList_dgv.Rows.Count - 1;
			// The old row's shading is cleared before the new row is shaded, so only the current
			// row shows grey columns.
			if (s_StepListRow != row) Clr_StepList_OptViewSet(s_StepListRow);
			s_StepListRow = row;
			Set_StepList_OptViewSet(s_StepListRow);
        }

        private void Clr_StepList_OptViewSet(int row)
		{
			// Column 5 serves as the marker because every shaded row has it grey; the largest
			// first-unused column is 5.
			if (0 < row && StepList_dgv[5, row].Style.BackColor != Color.White) {
				for (int col = 2; col < StepList_dgv.ColumnCount; col++) StepList_dgv[col, row].Style.BackColor = Color.White;
			}
        }

        private void Set_StepList_OptViewSet(int row)
		{
			// Row 0 is never shaded.
			if (row < 1) return;
			int lim = Get_StepList_NoEditColumn(row);
			if (lim == 0) {
				Clr_StepList_OptViewSet(row);
				return;
			}
			for (int col = 2; col < StepList_dgv.ColumnCount; col++) {
				StepList_dgv[col, row].Style.BackColor = col < lim ? Color.White : Color.LightGray;
			}
        }

        /// <summary>
        /// Returns the first unused column of an option row, or 0 for a plain row. Example: LOG0
        /// gives 2, so columns 2 onward are grey; UVP and CAP use columns 2 to 4.
        /// </summary>
        private int Get_StepList_NoEditColumn(int row)
		{
			string str = Get_DataGridViewStr(0, row, StepList_dgv);
			switch (Get_OptionCode(str)) {
				case OPT_CODE_LOG_0: return 2;
				case OPT_CODE_LOG_1: return 3;
				case OPT_CODE_UVP_S: return 5;
				case OPT_CODE_CAP_M: return 3;
				case OPT_CODE_CAP_C: return 5;
			}
			return 0;
        }

        /// <summary>
        /// Shows only the editor group that fits the selected column and loads it from the cell.
        /// Column 0 is the point, 1 and 7 are on/off, 2 is time (value for LOG1 rows) and 8 is IV
        /// mode; the rest are values. A locked cell becomes -1 and hides every group.
        /// </summary>
        private void Display_StepData_gb(int col, int row)
		{
			string str = Get_DataGridViewStr(col, row, StepList_dgv).ToUpper();
			bool pnt = false;
			bool sw = false;
			bool tim = false;
			bool ivm = false;
			bool val = false;
			bool lck = false;
			if (!Chk_StepEditCell(col, row)) col = -1;
			switch (col) {
				case 0:
					// The cell is read again without upper-casing so free point names keep their
					// case.
					str = Get_DataGridViewStr(col, row, StepList_dgv);
					if (Check_OptPointList(str)) {
						StepData_Point_txt.Text = "";
						StepData_Point_cmb.Text = Get_OptionText(str);
					} else {
						StepData_Point_txt.Text = str;
						StepData_Point_cmb.SelectedIndex = 0;
					}
					pnt = StepData_Point_gb.Visible = true;
					break;
				case 1:
				case 7:
					// Columns 1, 7 and 8 are set only through radios or the combo, so the grid is
					// made read-only for them.
					lck = true;
					StepData_OnOff_lbl.Text = s_StepDataHeader[col + 1];
					if (str == "ON") StepData_On_rd.Checked = true;
					else if (str == "OFF") StepData_Off_rd.Checked = true;
					else StepData_None_rd.Checked = true;
					int cod = Get_OptionCode(Get_DataGridViewStr(0, row, StepList_dgv));
					// The None radio is always allowed in column 7, and in column 1 only when bit
					// 0 of the row's option code is clear.
					StepData_None_rd.Enabled = col == 7 || (cod & 1) == 0;
					sw = StepData_OnOff_gb.Visible = true;
					break;
				case 2:
					if (OPT_CODE_LOG_1 == Get_OptionCode(Get_DataGridViewStr(0, row, StepList_dgv))) {
						val = true;
						break;
					}
					StepData_Time_lbl.Text = s_StepDataHeader[col + 1];
					StepData_Time_txt.Text = str;
					tim = StepData_Time_gb.Visible = true;
					break;
				case 8:
					lck = true;
					StepData_IvMode_lbl.Text = s_StepDataHeader[col + 1];
					if (0 < str.Length) StepData_IvMode_cmb.Text = str;
					else StepData_IvMode_cmb.SelectedIndex = 0;
					ivm = StepData_IvMode_gb.Visible = true;
					break;
				case -1:
					break;
				default:
					val = true;
					break;
			}
			// Numeric text enables the box and selects index 1, MIN or MAX are picked by text, and
			// anything else selects index 0.
			if (val) {
				StepData_Value_txt.Enabled = false;
				Set_StepValueLabel(col, row);
				StepData_Value_txt.Text = "";
				double num;
				if (double.TryParse(str, out num)) {
					StepData_Value_txt.Enabled = true;
					StepData_Value_txt.Text = str;
					StepData_Value_cmb.SelectedIndex = 1;
				} else if (str == "MIN" || str == "MAX") StepData_Value_cmb.Text = str;
				else StepData_Value_cmb.SelectedIndex = 0;
				StepData_Value_gb.Visible = val;
			}
			StepData_Point_gb.Visible = pnt;
			StepData_OnOff_gb.Visible = sw;
			StepData_Time_gb.Visible = tim;
			StepData_IvMode_gb.Visible = ivm;
			StepData_Value_gb.Visible = val;
			StepList_dgv.ReadOnly = lck;
        }

        /// <summary>
        /// The option code and column pick a specific label; any other pair falls back to
        /// s_StepDataHeader[col + 1], the same header offset used elsewhere in this file.
        /// </summary>
        private void Set_StepValueLabel(int col, int row)
		{
			string str = "";
			int cod = Get_OptionCode(Get_DataGridViewStr(0, row, StepList_dgv));
			switch (cod) {
				case OPT_CODE_LOG_1:
					switch (col) {
						case 2: str = "Log Interval(sec)"; break;
					}
					break;
				case OPT_CODE_UVP_S:
					switch (col) {
						case 3: str = "Delay(sec)"; break;
						case 4: str = "Voltage(V)"; break;
					}
					break;
				case OPT_CODE_CAP_C:
					switch (col) {
						case 3: str = "Cap A hour(Ah)"; break;
						case 4: str = "Cap W hour(Wh)"; break;
					}
					break;
			}
			if (str.Length == 0) str = s_StepDataHeader[col + 1];
			StepData_Value_lbl.Text = str;
        }

        private bool Chk_StepEditCell(int col, int row)
		{
			int cod = Get_OptionCode(Get_DataGridViewStr(0, row, StepList_dgv));
			// Non-option rows (code below OPT_CODE_LOG) are always editable. For option rows only
			// columns 2 and up are tested: column col is editable when bit (col - 1) is set in the
			// low four bits of the row's code. Columns 0 and 1 are never locked here.
			if (OPT_CODE_LOG <= cod && 1 < col && (cod & 0x00f & (0x001 << (col - 1))) == 0) return false;
			return true;
        }

        /// <summary>ファイルパスのフォルダを選択ダイアログボックス</summary>
        private void EditFolderName_bt_Click(object sender, EventArgs e)
		{
			// The dialog starts from whichever folder box the radio selects, and the result goes
			// back to that same box; a cancel returns "" and changes nothing.
			string path = SaveFolderSelect(t0xxFolerName_rd.Checked ? t0xxFolerName_txt.Text: EditFolerName_txt.Text);
			if (path == "") return;
			if (t0xxFolerName_rd.Checked) t0xxFolerName_txt.Text = path;
			else EditFolerName_txt.Text = path;
        }

        private string SaveFolderSelect(string path)
		{
			// The using block disposes the dialog on every return path.
			using (FolderBrowserDialog fs = new FolderBrowserDialog())
			{
				fs.Description = s_MsgData[44, s_LanguageSet] + "\r\n " + path;
				fs.SelectedPath = path;
				fs.ShowNewFolderButton = true;
				if (fs.ShowDialog(this) != DialogResult.OK) return "";
				return fs.SelectedPath;
			}
        }

        /// <summary>ファイルパスの指定ファイルを開く処理</summary>
        private void FileLoad_bt_Click(object sender, EventArgs e)
		{
			string path= EditFolerName_txt.Text.Trim();
			string stp = EditFileName_txt.Text.Trim();

			// A folder shorter than two characters falls back to "c:". A result of two characters
			// or fewer is treated as no file chosen.
			if (path.Length < 2) path = "c:";
			stp = Open_CsvFilename(0, path, stp);
			if (2 < stp.Length) Identification_CsvFile(stp);
        }

        /// <summary>ドラッグでファイルを開いた時のイベントを制御（DragEnterと共に使用）</summary>
        private void DragEnterAllEffect(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.All;
        }

        private void EditFileName_txt_DragDrop(object sender, DragEventArgs e)
		{
			// Only the first dropped file that is .csv or .tst (mode 0) becomes the file name.
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
				foreach (string file in (string[])e.Data.GetData(DataFormats.FileDrop)) {
					if (1 == Check_TestFile(0, file)) {
						Set_FileName(file);
						break;
					}
				}
			}
        }

        /// <summary>ファイル名チェック</summary>
        private int Check_TestFile(int mode, string fname)
		{
			// Returns 1 for .csv and 2 for .tst, with the extension matched case-insensitively,
			// and 0 otherwise. Other modes also need the name to be "t0" plus a number from 1 to
			// 10 just before the extension. Example: "C:\d\t005.csv" gives wks "\t005" and tno 5,
			// so it is accepted.
			int len = fname.Length;
			if (len <= 4) return 0;
			int cod = 0;
			switch (fname.Substring(len - 4).ToLower()) {
			case ".csv": cod = 1;break;
			case ".tst": cod = 2;break;
			default: return 0;
			}
			if (mode == 0) return cod;

			// PIF対応ファイル名チェック T00 の時に限定 (the folder separator may be '\' or '/')
			string wks = fname.Substring(len - 9, 5).Replace('/', '\\');
			if (wks.Substring(0, 3) == @"\t0") {
				int tno = 0;
				if (int.TryParse(wks.Substring(3), out  tno) && 1 <= tno && tno <= 10) return cod;
			}
			return 0;
        }

        /// <summary>ドラッグファイルを開く処理</summary>
        private void DragDropFileRead(object sender, DragEventArgs e)
		{
			// Stops at the first dropped file that Identification_CsvFile loads, which is the
			// first .csv.
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
				Set_ActiveForm();
				foreach (string file in (string[])e.Data.GetData(DataFormats.FileDrop)) {
					if (Identification_CsvFile(file)) break;
				}
			}
        }

        /// <summary>指定パスのファイルから試験条件データを読み込む処理</summary>
        private bool Identification_CsvFile(string fname)
		{
			// The panels are disabled around the read, so no edits reach the grid while it is
			// being rebuilt.
			string str = fname.ToLower();
			int len = str.Length;
			if (len < 5) return false;
			if (str.Substring(len - 4) != ".csv") return false;
			Set_StepEditWork(false);	// テスト実行範囲の編集を禁止
			Read_StepListCsvFile(true, fname);
			Set_StepEditWork(true);		// テスト実行範囲の編集を許可
			return true;
        }

        /// <summary>ステップリスト編集モードの入力フォーム操作禁止</summary>
        private void Set_StepEditWork(bool enb)
		{
			ExecutionRange_gb.Enabled = enb;
			ConditionEdit_gb.Enabled = enb;
			ConditionDisp_gb.Enabled = enb;
			RowEdit_gb.Enabled = enb;
        }

        /// <summary>
        /// Clears the grid and panel, then ticks memo lock so lines before the first step go raw
        /// into the memo. Result 3 means at least one step loaded, and the file name is kept when
        /// fset is true. Any other result shows a message and resets the defaults. Markers are then
        /// rescanned without messages, and the view is refreshed even if the file was absent.
        /// </summary>
        private void Read_StepListCsvFile(bool fset, string fname)
        {
			int err = 0;
			if (System.IO.File.Exists(fname)) {
				try {
					System.IO.StreamReader fp = new System.IO.StreamReader(fname, System.Text.Encoding.Default);
					s_StepListRow = 0;
					Set_EditStep_DefaultData();
					StepData_Point_gb.Visible = false;
					StepList_dgv.Rows.Clear();
					StepList_dgv.Refresh();
					string msg = "";
					MemoLock_chk.Checked = true;
					switch (Read_StepListData(fp)) {
						case 0: msg = s_MsgData[15, s_LanguageSet]; break;
						case -1: msg = s_MsgData[16, s_LanguageSet]; break;
						case -2: msg = s_MsgData[17, s_LanguageSet]; break;
						case -3: msg = s_MsgData[18, s_LanguageSet]; break;
						case -4: msg = s_MsgData[51, s_LanguageSet] + "\r\n Step : " + s_PointErrNo; break;
						case -5: msg = s_MsgData[52, s_LanguageSet]; break;
						case -6: msg = s_MsgData[60, s_LanguageSet]; break;
						case 1: msg = s_MsgData[19, s_LanguageSet]; break;
						case 2: msg = s_MsgData[20, s_LanguageSet]; break;
						case 3:
							if (fset) Set_FileName(fname);
							break;
						default: msg = "Error"; break;
					}
					if (0 < msg.Length) {
						Disp_ErrorMsg(0, msg);
						Set_EditStep_DefaultData();
						EditFileName_txt.Text = "";
						MemoLock_chk.Checked = false;
					}
				} catch (Exception ex) {
					if (s_LanguageSet == 1) Disp_ErrorMsg(0, s_MsgData[41, s_LanguageSet] + fname);
					else Disp_ErrorMsg(0, ex.Message);
				}
			}
			Set_Position_StartEnd(false, ref err);
			SetNo_StepList_dgv();
			View_StepListData();
			Set_EnableGroup();
        }

        /// <summary>指定ファイルパスからテスト条件データ読み込む</summary>
        private int Read_StepListData(System.IO.StreamReader fp)
		{
			int func = 1;
			try {
				CondMemo_txt.Text = "";
				s_Execute_Start = 0;
				s_Execute_End = 0;
				while (0 < func && 0 <= fp.Peek()) {
					func = Set_StepListCsData(func, fp.ReadLine());
				}
				// Zero means no marker was found, so the range defaults to step 1 through the last
				// real row.
				if (s_Execute_Start == 0) s_Execute_Start = 1;
				if (s_Execute_End == 0) s_Execute_End = StepList_dgv.Rows.Count - 1;
				CondMemo_txt.SelectionStart = 0;
			} catch {
			}
			fp.Close();
			Set_Execute_StartEnd_lbl();
			return func;
        }

        /// <summary>
        /// The state is 1 before a cycle line, 2 after it and 3 after the first step; 0 or a
        /// negative value stops reading. Lines start with memo, cycle, displayitems or parser, or
        /// with an integer for a step row. Example: "1,abc,1,5" after a cycle line gives point
        /// "ABC" and switch "ON".
        /// </summary>
        private int Set_StepListCsData(int func, string buf)
        {
			string[] dat = buf.Split(',');
			int cnt = dat.Length;
			switch (dat[0].Trim().ToLower()) {
				case "memo":
					// Memo lines are gathered here only when memo lock is off and before the first
					// step. A quoted memo takes the text between the first pair of quotes, so
					// commas inside it survive.
					if (func < 3 && !MemoLock_chk.Checked) {
						if (cnt < 2) return 0;
						if (dat[1].Trim().StartsWith("\"")) dat[1] = buf.Split('"')[1];
						if (CondMemo_txt.Text == "") CondMemo_txt.Text = dat[1].Trim();
						else CondMemo_txt.Text += "\r\n" + dat[1].Trim();
					}
					break;
				case "cycle":
					// Only the first cycle line counts; later ones are ignored.
					if (func == 1) {
						if (cnt < 4) return -1;
						CondCycle_nud.Value = decimal.Parse(dat[1]);
						Cycle_Start_nud.Value = decimal.Parse(dat[2]);
						Cycle_End_nud.Value = decimal.Parse(dat[3]);
						func = 2;
					}
					break;
				case "displayitems":
					if (cnt < 2) return -2;
					string mode = dat[1].ToUpper();
					if (0 <= mode.IndexOf("PI")) CondPI_rd.Checked = true;
					else if (0 <= mode.IndexOf("VP")) CondVP_rd.Checked = true;
					else CondVI_rd.Checked = true;
					break;
				case "parser":
					// A parser line that mentions SAS rejects the whole file with -5.
					if (2 <= cnt && 0 <= dat[1].ToUpper().IndexOf("SAS")) return -5;
					break;
				default:
					int no = 0;
					if (int.TryParse(dat[0], out no)) {
						// A step before the cycle line gives -6, and fewer than four fields gives
						// -3.
						if (func < 2) return -6;
						if (cnt < 4) return -3;
						// Step text is upper-cased, so free point names are stored in upper case;
						// option names are recased, so "LOG1" becomes "Log1".
						string[] cel = buf.ToUpper().Split(',');
						StepList_dgv.Rows.Add();
						int row = StepList_dgv.Rows.Count - 2;
						string pnt = cel[1].Trim();
						if (Check_OptPointList(pnt)) pnt = Get_OptionText(pnt);
						StepList_dgv[0, row].Value = pnt;
						int cod = Get_OptionCode(pnt);
						string sw = cel[2].Trim().ToUpper();
						if (sw == "1") sw = "ON";
						if (sw == "0") sw = "OFF";
						StepList_dgv[1, row].Value = sw;
						// Columns 2 to 4 are filled only when bits 1 to 3 of the option code are
						// set. Columns 5 to 12 take fields 6 to 13 for plain rows only.
						if (0 < (cod & 2)) StepList_dgv[2, row].Value = cel[3].Trim();
						if (5 <= cnt && 0 < (cod & 4)) StepList_dgv[3, row].Value = cel[4].Trim();
						if (6 <= cnt && 0 < (cod & 8)) StepList_dgv[4, row].Value = cel[5].Trim();
						if (cod <= OPT_CODE_NONE) {
							for (int col = 5; col <= 12 && col + 1 < cnt; col++) {
								StepList_dgv[col, row].Value = cel[col + 1].Trim();
							}
						}
						func = 3;
					}
					break;
			}
			// With memo lock on, every raw line before the first step, keyword lines included, is
			// appended to the memo.
			if (func < 3 && MemoLock_chk.Checked) Set_MemoLockData(buf);
			return func;
        }

        /// <summary>
        /// Matches case-insensitively; true for start, end and any recognised option keyword.
        /// </summary>
        private bool Check_OptPointList(string str)
		{
			if (str.Length == 0) return false;	/// 文字列なし
			str = str.ToLower();				/// 文字列の大文字を小文字に
			if ("start" == str) return true;	/// "start" 文字列
			if ("end" == str) return true;		/// "end" 文字列
			if (OPT_CODE_NONE < Get_OptionCode(str)) return true;
			return false;
        }

        /// <summary>
        /// Several uvp and meter variants share one code each, and unknown or empty text gives
        /// OPT_CODE_NONE.
        /// </summary>
        private int Get_OptionCode(string str)
		{
			if (str.Length == 0) return OPT_CODE_NONE;
			switch (str.ToLower()) {	/// 指定された文字列の全てを小文字に変換する。
				case "log0": return OPT_CODE_LOG_0;
				case "log1": return OPT_CODE_LOG_1;
				case "uvp0":
				case "uvp1":
				case "uvp2": return OPT_CODE_UVP_S;
				case "meter0":
				case "meter1":
				case "meter2":
				case "meter3": return OPT_CODE_CAP_M;
				case "cap": return OPT_CODE_CAP_C;
			}
			return OPT_CODE_NONE;
        }

        private string Get_OptionText(string str)
		{
			// Makes the first letter upper case and the rest lower case. Callers pass only strings
			// that Check_OptPointList accepted, which are non-empty.
			return str.Substring(0, 1).ToUpper() + str.Substring(1).ToLower();
        }

        /// <summary>データのメモロック用</summary>
        private void Set_MemoLockData(string buf)
		{
			if (CondMemo_txt.Text == "") CondMemo_txt.Text = buf;
			else CondMemo_txt.Text += "\r\n" + buf;
        }

        /// <summary>
        /// Works like loading: the same "c:" fallback, and a result of two characters or fewer
        /// means no save.
        /// </summary>
        private void FileSave_bt_Click(object sender, EventArgs e)
		{
			string path = EditFolerName_txt.Text.Trim();
			string fnam = EditFileName_txt.Text.Trim();
			if (path.Length < 2) path = "c:";
			fnam = Save_CsvFilename(path, fnam);
			if(2 < fnam.Length)Save_StepListCsvFile(true, fnam);
        }
    }
}
