/*
 * Builds a Windows Forms editor window whose captions and messages come from two-column tables,
 * with Japanese in column 0 and English in column 1. The constructor fills those tables, builds
 * the designer controls, then runs SetupInit, which lays out the grids and overlapping group boxes
 * and sets defaults. SetupInit then picks a language, which fires the caption handler, and only
 * after that reads the saved setup file, so any saved folder, interface, address or language
 * replaces the defaults. The setup file is read line by line as Shift-JIS "key,value" pairs.
 * Closing the form, whether from the exit button or the window, closes the serial and socket
 * connections and then saves the settings.
 */
using System;
using System.IO;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO.Ports;
using System.Management;

namespace PSW_TestMode_Writing
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            // Fourteen column captions. SetupInit reuses entries 4 to 7 (Voltage, Current, OVP,
            // OCP) and 10 to 13 (the four slew rates) as row labels for the spec grid, so
            // reordering this array changes those labels.
            s_StepDataHeader = new String[]
                { "Step", "Point", "Output", "Time(sec)", "Voltage(V)", "Current(A)", "OVP(V)", "OCP(A)", "Bleeder", "IV Mode", "Vsr up(V/s)", "Vsr down(V/s)", "Isr up(A/s)", "Isr down(A/s)" };
            // The eight command headers are in the same order as s_PswLimitHeader and as the eight
            // spec-grid rows built in SetupInit. VOLT pairs with Voltage, VOLT:PROT with OVP,
            // CURR:SLEW:FALL with Isr down, and so on.
            s_PswSpecComm = new String[]    // 00～07
                {   "VOLT",        "CURR",        "VOLT:PROT",       "CURR:PROT",
                    "VOLT:SLEW:RIS",   "VOLT:SLEW:FALL",  "CURR:SLEW:RIS",   "CURR:SLEW:FALL"
                      };
            // Eight limit names, parallel position by position to s_PswSpecComm.
            s_PswLimitHeader = new String[]
                    { "Voltage", "Current", "OVP", "OCP", "Vsr_up", "Vsr_down", "Isr_up", "Isr_down" };
            // Twelve point labels. SetupInit appends them to StepData_Point_cmb after the
            // designer's own first entry.
            s_OptPointList = new String[]
                    { "Start", "End", "Log0", "Log1", "Uvp0", "Uvp1", "Uvp2", "Meter0", "Meter1", "Meter2", "Meter3", "Cap" };
            s_PointErrNo = "";
            // This value does not last, because SetupInit sets s_TcpState back to false. The form
            // therefore starts with all three connection flags false.
            s_TcpState = true;
            // Each row is one message: column 0 holds the Japanese text and column 1 the English
            // text. A few rows have only English text, and the last row is empty in both columns.
            s_MsgData = new String[,]{
                { "テストモードの起動に失敗しました。" , "Failed to start the test mode." },
                { "memo 部分のみ抽出します。\r\n実行すると戻せません。\r\n宜しいですか？", "Extract memo portion only.\r\nIt can not be restored when you run.\r\nIs it OK?" },
                { "ステップ数は 2以上です。" , "Number of steps is greater than or equal to two." },
                { "繰返条件の設定範囲は、実行範囲内で設定します。" , "Setting range of cycle conditions sets in the Execution range." },
                { "実行範囲指定が間違っています。(Start Step < End Step)" , "Execution range specification is wrong. (Start Step < End Step)" },
                { "\"End Step\"は範囲外です。", "\"End Step\" is out of range." },
                { " ・Output の設定が必要です。\r\n", " * Output Setting is necessary.\r\n" },
                { " ・Time 設定は 0.05秒以上です。\r\n", " * Time setting is 0.05 seconds or more.\r\n" },
                { " ・Time 設定は 1000000秒以下です。\r\n", " * Time setting is less than 1000000 seconds.\r\n" },
                { " ・Bleeder の設定が必要です。\r\n", " * Bleeder setting is required.\r\n" },
                { " ・Bleeder の設定が間違っています。\r\n", " * Bleeder setting is incorrect.\r\n" },
                { " ・IV Mode の設定が必要です。\r\n", " * IV Mode settings are required.\r\n" },
                { " ・IV Mode の指定が間違っています。\r\n", " * IV Mode setting is incorrect.\r\n" },
                { " の設定は必要です。\r\n", " setting is required.\r\n" },
                { " は設定範囲外です。\r\n", " is outside the set range.\r\n" },
                { "memo のパラメータが不足しています。" , "The parameters of Memo are missing."},
                { "cycle のパラメータが不足しています。" , "The parameters of Cycle are missing."},
                { "DisplayItems のパラメータが不足しています。" , "The parameters of DisplayItems are missing."},
                { "Step data のパラメータが不足しています。" , "The parameters of Step data are missing."},
                { "cycle 設定がありません。" , "cycle does not have a set."},
                { "Step data 設定がありません。" , "Step data does not have a set."},
                { "csv ファイル (*.csv)|*.csv", "csv file (*.csv)|*.csv" },
                { "読み込むファイル名を選択します。", "Select the name of the file to read." },
                { "保存するファイル名を指定します。", "Please specify the file name to save." },
                { "電圧設定の最大値は10mV未満です。", "The maximum of the voltage setting is less than 10mV."},
                { "電流設定の最大値は1mA以下です。", "The maximum of the current setting is less than 1mA."},
                { "データの受信に失敗しました。", "Failed to receive the data."},
                { "接続に失敗しました。", "Failed to connect."},
                { "メモリ番号", "Erase the data of the memory number"},
                { "のデータを消去しますか？", "?"},
                { "メモリ番号", "There is no data in the memory number"},
                { "にはデータがありません。", "."},
                { "全メモリデータを消去しますか？", "Clear all memory data?"},
                { "\r\nフォルダが存在しません。", "\r\nfolder does not exist."},
                { "PSWのメモリにデータはありません。", "PSW does not have the data to memory." },
                { "モード選択の失敗です。", "It is the failure of the mode selection." },
                { "PSWからのデータを読み込みエラーです。", "It has failed to read data from the PSW." },
                { "メモリ番号 ", "Do you want to overwrite the memory number " },
                { " に上書きしますか？", " ?" },
                { "\"Memory Status\"の表示を確認して下さい。", "Check the display of \"Memory Status\"." },
                { "PSWにデータを書き込みエラーです。", "It has failed to write data to the PSW." },
                { "", "The file can not be opened.\r\n" },
                { "", "The file can not be saved.\r\n" },
                { "", "The file failed to write.\r\n" },
                { "以下のフォルダに登録します。処理を継続する場合はOKを選択します。", "It will be registered in the following folder.\r\nIt will choose the OK if you want to continue the process." },
                { "ファイル書き込み失敗", "File write failure." },
                { "実行終了ステップの設定は20,000以下です。", "The execution end step setting is 20,000 or less." },
                { "t0xx.csv ファイル (t0??.csv)|t0??.csv", "csv file (t0??.csv)|t0??.csv" },
                { "PSWに書き込むファイル名を選択します。", "Select the files that it write to the PSW." },
                { "テストモード実行中です。", "Now, it is in test mode execution." },
                { "繰り返し範囲指定が間違っています。(Start Step <= End Step)" , "Cycle conditions range specification is wrong. (Start Step <= End Step)" },
                { "point列のパラメーターエラーで読み込めません。", "Can't read due to a parameter error in the point column." },
                { "テストパターンファイルはSAS用で読み込めません。", "The test pattern file can't be read for SAS." },
                { " ・積算電流値の設定は0.001～999999999.999[Ah] の範囲です。\r\n", " * The accumulated current value setting is in the range of 0.001 to 999999999.999 [Ah].\r\n" },
                { " ・積算電力値の設定は0.001～999999999.999[Wh] の範囲です。\r\n", " * The integrated power value setting is in the range of 0.001 to 999999999.999 [Wh].\r\n" },
                { " ・LOG1の時間設定は0.1～999.9 秒の範囲です。\r\n", " * The time setting for LOG1 is in the range of 0.1 to 999.9 seconds.\r\n" },
                { " ・tUVPの遅延時間設定は0.1～60.0 秒の範囲です。\r\n", " * The delay time setting for tUVP is in the range of 0.1 to 60.0 seconds.\r\n" },
                { " ・", " * " },
                { "Start ラベルが重複しています。" , "Duplicate Start label."},
                { "End ラベルが重複しています。" , "Duplicate End label."},
                { "テストパターンのcsvファイルではありません。", "It is not a csv file of the test pattern." },
                { "\r\nユニット名が削除されます。\r\nよろしいですか？\r\n", "\r\nThe unit name and serial number are deleted.\r\nIs it OK?\r\n" },
                { " ・tUVPの電圧レベル設定は0.1[V]～定格電圧の範囲です。\r\n", " * The voltage level setting for tUVP is in the range of 0.1[V] to the rated voltage.\r\n" },
                { " は無効なラベルです。\r\n", " is an invalid label.\r\n" },
                { "システムフォルダに tstfile.stg ファイルがありません。\r\ntstファイルのコピーを失敗しました。", "There is no \"tstfile.stg\" file in the system folder.\r\ntst file copy failed." },
                { "Start ラベルがありません。" , "There is no Start label."},
                { "End ラベルがありません。", "There is no End label." },
                { "",""}
            };
            // Rows are read by fixed position in LanguageSelect_cmb_TextChanged, so inserting a
            // row shifts every caption after it. Some wording repeats on purpose: rows 33/34 and
            // 50/51 are both Start/End Step, with the first pair used by the cycle controls and
            // the second pair by the graph labels.
            s_ButtonMsg = new String[,]{
                { "ユニット名", "Unit name" },
                { "ファイル名", "File name" },
                { "フォルダ", "Folder" },
                { "編 集", "Edit" },
                { "選 択", "Select" },
                { "インタフェース", "Interface" },
                { "COMポート", "COM Port" },
                { "検 索", "Search" },
                { "アドレス", "Address" },
                { "ポート番号", "Port No." },
                { "削 除", "Delete" },
                { "接続リスト\r\n登録", "Add\r\nconnect list" },
                { "PSW 情報", "PSW Infomation" },
                { "シリアル番号", "Serial No." },
                { "バージョン", "Version" },
                { "ユニット仕様", "Unit spec" },
                { "接  続", "Connect" },
                { "ステップデータ 編集", "Step data Edit" },
                { "ステップデータ 表示", "Step data Preview" },
                { "ステップデータ 確認結果", "Step data check Result" },
                { "リモート 制御", "Remote Control" },
                { "PSW メモリ操作", "PSW Memory access" },
                { "全消去", "All Clear" },
                { "消 去", "Erase" },
                { "書 込", "Write" },
                { "メモリ状態 更新", "Update Memory Status" },
                { "読 込", "Read" },
                { "メモ ロック", "Memo lock" },
                { "メモ 優先表示", "Memo priority display" },
                { "PSW メモリ 状態", "PSW Memory Status" },
                { "選択メモリ", "Select Memory" },
                { "繰返条件", "Cycle condition" },
                { "繰返数", "Cycle" },
                { "開始ステップ", "Start Step" },
                { "終了ステップ", "End Step" },
                { "表示指定", "Display Items" },
                { "ステップデータ", "Step Data" },
                { "行編集", "Row edit" },
                { "挿 入", "Insert" },
                { "初期値", "Default" },
                { "直接 読込/書込", "Direct Read/Write" },
                { "メモ", "Memo" },
                { "データ\r\n確認", "Data\r\nCheck" },
                { "プレビュー", "Preview" },
                { "ステップ", "STEP" },
                { "時間", "TIME" },
                { "実行範囲", "Execution range" },
                { "更 新", "Update" },
                { "電圧 [V]", "Voltage [V]" },
                { "電流 [A]", "Current [A]" },
                { "開始ステップ", "Start Step" },
                { "終了ステップ", "End Step" },
                { "実行ステップ数", "Total Step" },
                { "実行時間", "Total Time" },
                { "[秒]", "[sec]" },
                { "ステップデータのエラー内容", "Error content of the step data" },
                { "実行テスト番号", "Run test number" },
                { "開 く", "Load" },
                { "保 存", "Save" },
                { "電圧 ->", "VOLT ->" },
                { "電流 ->", "CURR ->" },
                { "出力", "OUT" },
                { "時間 ->", "TIME ->" },
                { "ステップ ->", "STEP ->" },
                { "接続リスト", "Connect\r\nlist" },
                { "COM/アドレス    ユニット名            シリアル番号", "COM/Address     Unit name             Serial No." },
                { "結果削除", "Delete result" },
                { "送 信", "Send" },
                { "", "" },
            };

            // The message tables are built before InitializeComponent and SetupInit. SetupInit
            // reads s_StepDataHeader and s_OptPointList, and the language handler it triggers
            // reads s_ButtonMsg.
            InitializeComponent();
            SetupInit();
        }
        //--------------------------------------------------------------------------------
        // 各種初期設定
        //--------------------------------------------------------------------------------
        private void SetupInit()
        {
            // 行編集の選択行高さ
            StepList_dgv.RowTemplate.Height = 15;
            // A RowTemplate height applies only to rows added afterwards. That is why these
            // heights are set before any of the Rows.Add calls below.
            PswMemory_dgv.RowTemplate.Height = 15;
            PswSpec_dgv.RowTemplate.Height = 20;

            // Clearing first ensures the memory grid ends up with exactly ten rows and the step
            // grid with exactly one, whatever rows the designer left in them.
            StepList_dgv.Rows.Clear();
            PswMemory_dgv.Rows.Clear();

            // 選択メモリ
            s_SelectMemory_rd = new RadioButton[]{
                SelectMemory_01_rd, SelectMemory_02_rd,
                SelectMemory_03_rd, SelectMemory_04_rd, SelectMemory_05_rd,
                SelectMemory_06_rd, SelectMemory_07_rd, SelectMemory_08_rd,
                SelectMemory_09_rd, SelectMemory_10_rd
            };

            // 実行テスト番号
            s_SelectTest_rd = new RadioButton[]{
                SelectTest_01_rd, SelectTest_02_rd, SelectTest_03_rd,
                SelectTest_04_rd, SelectTest_05_rd, SelectTest_06_rd,
                SelectTest_07_rd, SelectTest_08_rd, SelectTest_09_rd, SelectTest_10_rd
            };

            // ステップデータ書込の表示先指定
            StepData_Point_gb.Top = StepData_OnOff_gb.Top;
            // The Point, Time, IvMode and Value group boxes are moved onto the OnOff box's
            // position, so all five step editors share one area of the form.
            StepData_Time_gb.Top = StepData_OnOff_gb.Top;
            StepData_IvMode_gb.Top = StepData_OnOff_gb.Top;
            StepData_Value_gb.Top = StepData_OnOff_gb.Top;

            StepData_Point_gb.Left = StepData_OnOff_gb.Left;
            StepData_Time_gb.Left = StepData_OnOff_gb.Left;
            StepData_IvMode_gb.Left = StepData_OnOff_gb.Left;
            StepData_Value_gb.Left = StepData_OnOff_gb.Left;

            //
            // テストモードのメモリに書き込む際の項目分の行(10行)の作成
            //
            for (int iLoopCnt = 1; iLoopCnt <= 10; iLoopCnt++)
            {
                // メモリの行を作成する。
                PswMemory_dgv.Rows.Add();
                // Row index iLoopCnt - 1 runs from 0 to 9, so the header cells read "1" to "10",
                // one per memory number.
                PswMemory_dgv.Rows[iLoopCnt - 1].HeaderCell.Value = iLoopCnt.ToString();
            }

            // This loop and the next add eight spec rows. Column 0 gets a leading space plus a
            // header, giving " Voltage(V)" through " OCP(A)" and then " Vsr up(V/s)" through " Isr
            // down(A/s)". Headers 8 and 9 (Bleeder, IV Mode) are skipped.
            for (int iLoopCnt = 4; iLoopCnt <= 7; iLoopCnt++)
            {
                // ＰＳＷ仕様の行を作成する。
                PswSpec_dgv.Rows.Add();
                PswSpec_dgv[0, PswSpec_dgv.Rows.Count - 1].Value = " " + s_StepDataHeader[iLoopCnt];
            }

            // Indexes 10 to 13 pick up the four slew-rate headers and continue the same spec grid
            // straight after the OCP row.
            for (int iLoopCnt = 10; iLoopCnt <= 13; iLoopCnt++)
            {
                // ＰＳＷ仕様の行を作成する。
                PswSpec_dgv.Rows.Add();
                PswSpec_dgv[0, PswSpec_dgv.Rows.Count - 1].Value = " " + s_StepDataHeader[iLoopCnt];
            }

            // Index 0 is the designer's free-text entry "----", so item index i + 1 holds
            // s_OptPointList[i], for example 1 is Start and 12 is Cap.
            for( int iLoopCnt = 0 ; iLoopCnt < s_OptPointList.Length ; iLoopCnt++ ) {
                // ＯＰＴの選択項目
                StepData_Point_cmb.Items.Add(s_OptPointList[iLoopCnt]);
            }

            Graph_Volt_lbl.ForeColor = Color.DarkGreen;
            Graph_V100p_lbl.ForeColor = Color.DarkGreen;

            Graph_Curr_lbl.ForeColor = Color.Blue;
            Graph_C100p_lbl.ForeColor = Color.Blue;

            // ファイル格納先
            EditFolerName_txt.Text = FolderMakeManage(System.IO.Directory.GetCurrentDirectory(), "Form");
            // The t0xx folder starts out equal to the edit folder. The EFO and TFO lines in the
            // setup file, applied later by Load_StgFile, can set the two folders separately.
            t0xxFolerName_txt.Text = EditFolerName_txt.Text;

            // The step grid starts with a single empty row, and the step editor is shown for
            // position 0, 0.
            StepList_dgv.Rows.Add();
            SetNo_StepList_dgv();
            Display_StepData_gb(0, 0);

            // Records the memo box's size as it is at startup, before any later code changes it.
            s_CondMemo_txt_W = CondMemo_txt.Width;
            s_CondMemo_txt_H = CondMemo_txt.Height;

            // The t0xx folder box is placed exactly over the edit folder box, so the two share one
            // spot on the form.
            t0xxFolerName_txt.Top = EditFolerName_txt.Top;
            t0xxFolerName_txt.Left = EditFolerName_txt.Left;

            // All three connection flags start false, because nothing is connected until the user
            // connects.
            s_ConectState = false;
            s_TcpState = false;
            s_ComState = false;

            Set_EditStep_DefaultData();
            Init_GraphPreview();
            // Setting index 1 and then 0 makes the selection change twice, so the caption handler
            // runs even if the designer had already selected 0. The form ends on column 0, the
            // Japanese captions.
            LanguageSelect_cmb.SelectedIndex = 1;
            LanguageSelect_cmb.SelectedIndex = 0;

            // This runs after every default has been set, so saved values win over the defaults.
            // If there is no file, the defaults stay.
            Load_StgFile();

            Set_EnableGroup();

            SetCursol_PswMemory_dgv();
        }
        //--------------------------------------------------------------------------------
        // アプリケーション終了
        //--------------------------------------------------------------------------------
        private void EndApplication_bt_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so this button goes through the same disconnect-and-save
            // path as closing the window.
            Close();
        }

        //--------------------------------------------------------------------------------
        // アプリケーション終了
        //--------------------------------------------------------------------------------
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //
            // 通信切断
            //
            Close_SerialPort();
            // The connections are closed before the settings are saved. The close is never
            // cancelled here.
            SocketClose();

            Save_StgFile();
        }
        //--------------------------------------------------------------------------------
        // 各ボタンの表示文字列の切り替え
        //--------------------------------------------------------------------------------
        private void LanguageSelect_cmb_TextChanged(object sender, EventArgs e)
        {
            // The selected index is used as the column into s_ButtonMsg, so it must be 0
            // (Japanese) or 1 (English). With no selection the index is -1, and every lookup below
            // would throw IndexOutOfRangeException.
            s_LanguageSet = LanguageSelect_cmb.SelectedIndex;

            UnitNameTop_lbl.Text = s_ButtonMsg[0, s_LanguageSet];
            FileNameTop_lbl.Text = s_ButtonMsg[1, s_LanguageSet];
            ConFolder_gb.Text = s_ButtonMsg[2, s_LanguageSet];
            EditFolerName_rd.Text = s_ButtonMsg[3, s_LanguageSet];
            EditFolderName_bt.Text = s_ButtonMsg[4, s_LanguageSet];
            Interface_gb.Text = s_ButtonMsg[5, s_LanguageSet];
            ComPortCon_lbl.Text = s_ButtonMsg[6, s_LanguageSet];
            ComPortSearch_bt.Text = s_ButtonMsg[7, s_LanguageSet];
            AddressLan_lbl.Text = s_ButtonMsg[8, s_LanguageSet];
            PortNoLan_lbl.Text = s_ButtonMsg[9, s_LanguageSet];
            IpAddr_Del_bt.Text = s_ButtonMsg[10, s_LanguageSet];
            // Some captions are shared. Row 10 labels both delete buttons, and rows 26, 31, 33,
            // 34, 36 and 46 each also label more than one control.
            EditStep_Del_bt.Text = s_ButtonMsg[10, s_LanguageSet];
            Set_AddrList_bt.Text = s_ButtonMsg[11, s_LanguageSet];

            PswIfCon_gb.Text = s_ButtonMsg[12, s_LanguageSet];
            PswIfSer_lbl.Text = s_ButtonMsg[13, s_LanguageSet];
            PswIfVer_lbl.Text = s_ButtonMsg[14, s_LanguageSet];
            PswIfSpec_lbl.Text = s_ButtonMsg[15, s_LanguageSet];

            // The tab pages are addressed by position 0 to 4, so the tab control needs at least
            // five pages in this order.
            tabControl1.TabPages[0].Text = s_ButtonMsg[16, s_LanguageSet];  // "接　続";
            tabControl1.TabPages[1].Text = s_ButtonMsg[17, s_LanguageSet];  // "ステップデータ 編集";
            tabControl1.TabPages[2].Text = s_ButtonMsg[18, s_LanguageSet];  // "ステップデータ 表示";
            tabControl1.TabPages[3].Text = s_ButtonMsg[19, s_LanguageSet];  // "ステップデータ 確認結果";
            tabControl1.TabPages[4].Text = s_ButtonMsg[20, s_LanguageSet];  // "リモート 制御";
            PswMemAccess_gb.Text = s_ButtonMsg[21, s_LanguageSet];
            AllClear_PswMemory_bt.Text = s_ButtonMsg[22, s_LanguageSet];
            Erase_PswMemory_bt.Text = s_ButtonMsg[23, s_LanguageSet];
            Write_PswMemory_bt.Text = s_ButtonMsg[24, s_LanguageSet];
            Update_PswMemory_bt.Text = s_ButtonMsg[25, s_LanguageSet];
            Read_PswMemory_bt.Text = s_ButtonMsg[26, s_LanguageSet];
            MemoLock_chk.Text = s_ButtonMsg[27, s_LanguageSet];
            MemoPriorityDisp_chk.Text = s_ButtonMsg[28, s_LanguageSet];
            MemoryStatus_lbl.Text = s_ButtonMsg[29, s_LanguageSet];
            SelectMemoryEdit_gb.Text = s_ButtonMsg[30, s_LanguageSet];
            ConditionEdit_gb.Text = s_ButtonMsg[31, s_LanguageSet];
            Graph_Cycle_chk.Text = s_ButtonMsg[31, s_LanguageSet];
            ConditionCycle_lbl.Text = s_ButtonMsg[32, s_LanguageSet];
            Execute_StartMsg_lbl.Text = s_ButtonMsg[33, s_LanguageSet];
            Cycle_Start_bt.Text = s_ButtonMsg[33, s_LanguageSet];
            Execute_EndMsg_lbl.Text = s_ButtonMsg[34, s_LanguageSet];
            Cycle_End_bt.Text = s_ButtonMsg[34, s_LanguageSet];
            ConditionDisp_gb.Text = s_ButtonMsg[35, s_LanguageSet];
            StepData_Point_gb.Text = s_ButtonMsg[36, s_LanguageSet];
            StepData_OnOff_gb.Text = s_ButtonMsg[36, s_LanguageSet];
            StepData_Time_gb.Text = s_ButtonMsg[36, s_LanguageSet];
            StepData_Value_gb.Text = s_ButtonMsg[36, s_LanguageSet];
            StepData_IvMode_gb.Text = s_ButtonMsg[36, s_LanguageSet];
            RowEdit_gb.Text = s_ButtonMsg[37, s_LanguageSet];
            EditStep_Ins_bt.Text = s_ButtonMsg[38, s_LanguageSet];
            EditStep_Default_bt.Text = s_ButtonMsg[39, s_LanguageSet];
            DirectReadWrite_gb.Text = s_ButtonMsg[40, s_LanguageSet];
            DirectRead_bt.Text = s_ButtonMsg[26, s_LanguageSet];
            CondMemo_lbl.Text = s_ButtonMsg[41, s_LanguageSet];
            Edit_Check_bt.Text = s_ButtonMsg[42, s_LanguageSet];
            Graph_Preview_gb.Text = s_ButtonMsg[43, s_LanguageSet];
            Graph_Step_rd.Text = s_ButtonMsg[44, s_LanguageSet];
            Graph_Time_rd.Text = s_ButtonMsg[45, s_LanguageSet];
            ExecutionRange_gb.Text = s_ButtonMsg[46, s_LanguageSet];
            Graph_Execution_chk.Text = s_ButtonMsg[46, s_LanguageSet];
            Graph_Update_bt.Text = s_ButtonMsg[47, s_LanguageSet];
            Graph_Volt_lbl.Text = s_ButtonMsg[48, s_LanguageSet];
            Graph_Curr_lbl.Text = s_ButtonMsg[49, s_LanguageSet];
            Graph_Start_lbl.Text = s_ButtonMsg[50, s_LanguageSet];
            Graph_End_lbl.Text = s_ButtonMsg[51, s_LanguageSet];
            Graph_Step_lbl.Text = s_ButtonMsg[52, s_LanguageSet];
            Graph_Time_lbl.Text = s_ButtonMsg[53, s_LanguageSet];
            Graph_Unit_lbl.Text = s_ButtonMsg[54, s_LanguageSet];
            StepDataErrorMsg_lbl.Text = s_ButtonMsg[55, s_LanguageSet];
            RunTestNumber_gb.Text = s_ButtonMsg[56, s_LanguageSet];
            FileLoad_bt.Text = s_ButtonMsg[57, s_LanguageSet];
            FileSave_bt.Text = s_ButtonMsg[58, s_LanguageSet];
            ConnectTbl_lbl.Text = s_ButtonMsg[64, s_LanguageSet];
            ConnectTblHead_txt.Text = s_ButtonMsg[65, s_LanguageSet];
            Cont_DeleteResult_bt.Text = s_ButtonMsg[66, s_LanguageSet];
            CommSend_bt.Text = s_ButtonMsg[67, s_LanguageSet];
            Draw_GraphUnitMassage();
        }
        //--------------------------------------------------------------------------------
        // フォームバージョン
        //--------------------------------------------------------------------------------
        private void VersionName_lbl_MouseEnter(object sender, EventArgs e)
        {
            // The version number is visible only while the pointer is over the version name label.
            VersionNumber_lbl.Visible = true;
        }

        private void VersionName_lbl_MouseLeave(object sender, EventArgs e)
        {
            VersionNumber_lbl.Visible = false;
        }
        //--------------------------------------------------------------------------------
        // ＳＥＴＵＰファイル入力処理
        //--------------------------------------------------------------------------------
        private void Load_StgFile()
        {
            String strFileName = SetupInitFileName();

            // A missing setup file is not an error; the defaults set in SetupInit remain.
            if (!File.Exists(strFileName))
            {
                return;
            }

            StreamReader sReader = null;

            try
            {
                // FileShare.ReadWrite lets the file open even if another process currently has it
                // open for writing.
                FileStream fileStream = new FileStream(
                    strFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                // Shift-JIS decoding lets folder and file names with Japanese characters load as
                // they were saved.
                sReader = new StreamReader(fileStream, Encoding.GetEncoding("shift-jis"));

                // 最後までテキストファイルを読み込む
                while (0 <= sReader.Peek())
                {
                    Read_StgFile(sReader.ReadLine());
                }

                // Lines are applied as they are read, so the settings change in file order. A
                // later line with the same key overwrites an earlier one, except IPL, which adds
                // an entry each time.
                sReader.Close();
            }
            catch
            {
                // Any exception, such as a bad number, an out-of-range value or an I/O error,
                // stops the read without a message. Lines already applied stay applied, and the
                // remaining lines are skipped.
                if (sReader != null)
                {
                    sReader.Close();
                }
            }
        }

        private void Read_StgFile(String str)
        {
            // Only field 1 is used as the value, so a value containing a comma is cut short. For
            // example, "EFO,C:\a,b" sets the folder to "C:\a".
            String[] strArray = str.Split(',');

            // Every key needs at least two fields. Even IFU and IFL, whose value is ignored, need
            // a second field: "IFU" alone is skipped, while "IFU,1" selects USB.
            if (strArray.Length < 2)
            {
                return;
            }

            // The keys are matched case-sensitively, and any unrecognised key is ignored.
            switch (strArray[0])
            {
                case "EFO":
                    this.EditFolerName_txt.Text = strArray[1];
                    break;
                case "EFN":
                    this.EditFileName_txt.Text = strArray[1];
                    break;
                case "TFO":
                    this.t0xxFolerName_txt.Text = strArray[1];
                    break;
                case "IFU":
                    this.Connect_Usb_rd.Checked = true;
                    break;
                case "IFL":
                    this.Connect_Lan_rd.Checked = true;
                    break;
                case "IPA":
                    // Decimal.Parse uses the current culture and throws on text that is not a
                    // number. Assigning a value outside the control's Minimum to Maximum range
                    // also throws. Either exception ends the whole load in Load_StgFile's catch.
                    this.IpAddr_0_nud.Value = Decimal.Parse(strArray[1]);
                    break;
                case "IPB":
                    this.IpAddr_1_nud.Value = Decimal.Parse(strArray[1]);
                    break;
                case "IPC":
                    this.IpAddr_2_nud.Value = Decimal.Parse(strArray[1]);
                    break;
                case "IPD":
                    this.IpAddr_3_nud.Value = Decimal.Parse(strArray[1]);
                    break;
                case "IPL":
                    // Each IPL line appends one entry to the connect list. The list is not cleared
                    // first, and duplicate entries are not checked.
                    this.ConnectTbl_lst.Items.Add(strArray[1]);
                    break;
                case "DLS":
                    // Changing the index re-runs the caption handler, so the saved language
                    // replaces the default chosen in SetupInit. An index beyond the item count
                    // throws and ends the load.
                    this.LanguageSelect_cmb.SelectedIndex = int.Parse(strArray[1]);
                    break;
            }            
        }
    }
}
